/*
 * Writes a geometric model back into a new open model. Its steel and concrete materials become
 * library materials of the same design code, taken by name, and its members become 1D members by
 * name; both are registered in the GeometricToIom context, where the cross-section mapper finds
 * the materials and the connection mapper the members. Cross-sections are then written as
 * cross-section parameters and connections as connection points. A shape with no open-model
 * counterpart is returned in the result and does not stop the conversion.
 */
using PrideZa.DataModel.Converters.OpenModel.Diagnostics;
using PrideZa.DataModel.Converters.OpenModel.GeometricToIom;
using PrideZa.DataModel.Geometric;
using PrideZa.DataModel.Materials;
using PrideZa.DataModel.Materials.Concrete;
using PrideZa.DataModel.Materials.Steel;
using SyneLin.OpenModel.Material;
using SyneLin.OpenModel.Model;
using OpenMaterial = SyneLin.OpenModel.Material.Material;

namespace PrideZa.DataModel.Converters.OpenModel
{
    /// <summary>
    /// Converts the geometric model of a CheckModel back into SyneLin OpenModel.
    /// </summary>
    public class GeometricModelToOpenModelExporter : IGeometricModelToOpenModelExporter
    {
        IIdeaImportLogger _exporterLogger;

        public GeometricModelToOpenModelExporter(IIdeaImportLogger exporterLogger)
        {
            _exporterLogger = exporterLogger;
        }

        /// <inheritdoc/>
        public GeometricToOpenModelResult Convert(GeometricModel geometricModel)
        {
            try
            {
                GeometricToIomContext ctx = new(new SyneLin.OpenModel.OpenModel());

                // A material of no known design code is not registered, so the mapper drops the
                // cross-sections made of it.
                foreach (MaterialBase material in geometricModel.SteelMaterials.Concat<MaterialBase>(geometricModel.ConcreteMaterials))
                {
                    OpenMaterial? iomMaterial = NewOpenMaterial(material);
                    if (iomMaterial == null)
                        continue;
                    iomMaterial.Name = material.Name;
                    iomMaterial.LoadFromLibrary = true;
                    ctx.Output.AddObject(iomMaterial);
                    ctx.RegisterMaterial(material, iomMaterial);
                }

                foreach (DataModel.Geometric.Entities.Member member in geometricModel.Members)
                {
                    Member1D iomMember = new() { Name = member.Name };
                    ctx.Output.AddObject(iomMember);
                    ctx.RegisterMember1D(member, iomMember);
                }

                CrossSectionMapper.MapAll(geometricModel, ctx);
                ConnectionMapper.MapAll(geometricModel, ctx);
                _exporterLogger.ExportSucceeded(geometricModel.Members.Count, ctx.ConnectionPoints.Count);

                return new GeometricToOpenModelResult(ctx.Output, ctx.UnsupportedShapes);
            }
            catch (Exception ex)
            {
                _exporterLogger.ExportFailed(ex);
                throw;
            }
        }

        /// <summary>The open-model material of the design code <paramref name="material"/> was read from.</summary>
        private static OpenMaterial? NewOpenMaterial(MaterialBase material) => material switch
        {
            MaterialSteelEN => new MatSteelEc2(),
            MaterialSteelUSA => new MatSteelAISC(),
            MaterialSteelAUS => new MatSteelAUS(),
            MaterialSteelCAN => new MatSteelCISC(),
            MaterialSteelIND => new MatSteelIND(),
            MaterialSteelHKG => new MatSteelHKG(),
            MaterialSteelCHN => new MatSteelCHN(),
            MaterialSteelRUS => new MatSteelRUS(),
            MaterialConcreteEN or MaterialConcreteEN2023 => new MatConcreteEc2(),
            MaterialConcreteUSA => new MatConcreteACI(),
            MaterialConcreteAUS => new MatConcreteAUS(),
            MaterialConcreteCAN => new MatConcreteCAN(),
            MaterialConcreteIND => new MatConcreteIND(),
            MaterialConcreteHKG => new MatConcreteHKG(),
            MaterialConcreteCHN => new MatConcreteCHN(),
            MaterialConcreteRUS => new MatConcreteRUS(),
            _ => null,
        };
    }
}
