using PrideZa.DataModel.Serialization.Dto.Materials.Reinforcement;

namespace PrideZa.DataModel.Serialization.Migrations;

/// <summary>
/// v1 to v2 for EN reinforcement: v2 adds the shear modulus G, which a v1 material did not store. It is derived
/// from the stored E and Poisson ratio of the isotropic steel, G = E / (2 (1 + ν)).
/// </summary>
internal sealed class MaterialReinforcementENDtoV1ToV2Migration : IDtoMigration
{
    public string TypeId => "materials-material-reinforcement-en";

    public int FromVersion => 1;

    public IVersionedDto Apply(IVersionedDto source, IDtoMigrationSet set)
    {
        MaterialReinforcementENDto_v1 s = (MaterialReinforcementENDto_v1)source;
        return new MaterialReinforcementENDto_v2
        {
            Id = s.Id,
            G = s.E / (2 * (1 + s.Poisson)),
            Type = s.Type,
            Fabrication = s.Fabrication,
            Class = s.Class,
            Epsuk = s.Epsuk,
            CoeffFtkByFyk = s.CoeffFtkByFyk,
            Ftk = s.Ftk,
            Fyk = s.Fyk,
            DiagramType = s.DiagramType,
            UserDiagram = s.UserDiagram,
            BarSurface = s.BarSurface,
            Name = s.Name,
            E = s.E,
            Poisson = s.Poisson,
            UnitMass = s.UnitMass,
            SpecificHeatCapacity = s.SpecificHeatCapacity,
            ThermalExpansion = s.ThermalExpansion,
            ThermalConductivity = s.ThermalConductivity,
            IsDefaultMaterial = s.IsDefaultMaterial,
            Origin = s.Origin,
        };
    }
}
