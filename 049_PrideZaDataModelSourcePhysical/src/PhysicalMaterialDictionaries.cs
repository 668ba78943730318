/*
 * Sorts materials into six keyed stores by their runtime type, so a model builder can fill them
 * one item at a time and read each kind separately. Add picks the store for a material; each
 * property converts its store's current contents into an EntityDictionary when read.
 */
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Materials.Concrete;
using PrideZa.DataModel.Source.Materials.Reinforcement;
using PrideZa.DataModel.Source.Materials.Steel;
using PrideZa.DataModel.Source.Materials.Welding;
using PrideZa.DataModel.Source.Materials.BoltGrade;
using PrideZa.DataModel.Source.Materials.HeadedStudGrade;

namespace PrideZa.DataModel.Source.Physical;

public sealed class PhysicalMaterialDictionaries
{
    private readonly Dictionary<int, MaterialBase> _steel = new();
    private readonly Dictionary<int, MaterialBase> _concrete = new();
    private readonly Dictionary<int, MaterialBase> _reinforcement = new();
    private readonly Dictionary<int, MaterialBase> _welding = new();
    private readonly Dictionary<int, MaterialBase> _boltGrades = new();
    private readonly Dictionary<int, MaterialBase> _headedStudGrades = new();

    public bool Add(int key, MaterialBase material)
    {
        // A by-name variant and its full material type share one store, so a SteelMaterialByName
        // and a MaterialSteel land in the same steel dictionary.
        var target = material switch
        {
            SteelMaterialByName or MaterialSteel => _steel,
            ConcreteMaterialByName or MaterialConcrete => _concrete,
            ReinforcementMaterialByName or MaterialReinforcement => _reinforcement,
            WeldingMaterialByName or MaterialWelding => _welding,
            BoltGradeMaterialByName or MaterialBoltGrade => _boltGrades,
            HeadedStudGradeMaterialByName or MaterialHeadedStudGrade => _headedStudGrades,
            _ => null,
        };

        // Any other material type is rejected here and stored nowhere, so callers must check the
        // result to spot dropped materials.
        if (target is null)
        {
            return false;
        }

        // Dictionary.Add throws on a key already in this store, though one key may appear once in
        // each of the six stores.
        target.Add(key, material);
        return true;
    }

    /// <summary>
    /// The conversion runs on every read, so read once and keep the result rather than reading
    /// repeatedly.
    /// </summary>
    public EntityDictionary<int, MaterialBase> SteelMaterials => _steel.ToEntityDictionary();

    public EntityDictionary<int, MaterialBase> ConcreteMaterials => _concrete.ToEntityDictionary();

    public EntityDictionary<int, MaterialBase> ReinforcementMaterials => _reinforcement.ToEntityDictionary();

    public EntityDictionary<int, MaterialBase> WeldingMaterials => _welding.ToEntityDictionary();

    public EntityDictionary<int, MaterialBase> BoltGrades => _boltGrades.ToEntityDictionary();

    public EntityDictionary<int, MaterialBase> HeadedStudGrades => _headedStudGrades.ToEntityDictionary();
}
