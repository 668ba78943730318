/*
 * Turns an id of the form "modifiedHandle;featureHandle" into a cut record. The object found by
 * the second handle decides the cutting object and which cut settings are filled. Unrecognised or
 * missing objects give null.
 */
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Modelling;
using SyneLin.OpenModel.Connection;
using PrideZa.AdvanceSteelBIMApiLinkPlugin.BimApi;
using PrideZa.BimApi;
using PrideZa.BimApiLink.Utils;

namespace PrideZa.AdvanceSteelBIMApiLinkPlugin.Importers
{
    internal class CutImporter : BaseImporter<IIdeaCut>
    {
        public CutImporter(AsKernelAccess model)
            : base(model)
        { }

        public override IIdeaCut Create(string id)
        {
            // parts[0] is always the modified object. parts[1] must exist, because it is looked up
            // directly.
            string[] parts = id.Split(';');
            FilerObject asObject = this.Model.GetItemByHandler(parts[1]);
            var returnCut = new Cut(id);
            if (asObject != null && asObject.IsKindOf(FilerObject.eObjectType.kBMultiContourNotch))
            {
                var cut = asObject as BeamMultiContourNotch;
                // A plate with the same outline and normal as the notch polygon is searched for,
                // and if found it becomes the cutting object.
                var plate = this.Model.GetSamePlateByPolyline(cut.GetPolygon(), cut.Normal);
                if (plate != null)
                {
                    returnCut.CuttingObjectNo = plate.Handle;
                    returnCut.ModifiedObjectNo = parts[0];
                    returnCut.CutMethod = CutMethod.Beams;
                    returnCut.CutOrientation = SyneLin.OpenModel.Connection.CutOrientation.Part1;
                    returnCut.DistanceComparison = DistanceComparison.High;
                    // The weld number is set only when the model reports a weld between the plate
                    // and the modified object, and is left null otherwise.
                    returnCut.WeldNo = this.Model.IsBeamsWelded(plate.Handle, parts[0])?.Handle;
                    return returnCut;
                }
                else
                {
                    // Without a matching plate, a non-temporary notch driven by a construction
                    // object takes its cutting object from that object's drivers.
                    if (cut.HasDrivingPassiveConstructionObject && cut.Recipe.Type != Autodesk.AdvanceSteel.Modelling.eRecipeType.kTemporary)
                    {
                        var pco = cut.DrivingPassiveConstructionObject as Autodesk.AdvanceSteel.ConstructionTypes.UserAutoConstructionObject;
                        if (pco == null)
                        {
                            return null;
                        }

                        // The first driver other than the modified object is used. If every driver
                        // is the modified object, the loop ends and the method returns null at its
                        // end.
                        foreach (var item in pco.Drivers)
                        {
                            if (item.Handle == parts[0])
                            {
                                continue;
                            }

                            returnCut.CuttingObjectNo = item.Handle;
                            returnCut.ModifiedObjectNo = parts[0];
                            returnCut.CutMethod = CutMethod.Beams;
                            returnCut.CutOrientation = SyneLin.OpenModel.Connection.CutOrientation.Part1;
                            returnCut.DistanceComparison = DistanceComparison.High;
                            returnCut.WeldNo = this.Model.IsBeamsWelded(item.Handle, parts[0])?.Handle;
                            return returnCut;
                        }
                    }
                    else
                    {
                        // With no driver, the full id identifies the cut itself as the cutting
                        // object.
                        returnCut.CuttingObjectNo = id;
                        returnCut.ModifiedObjectNo = parts[0];
                        returnCut.CutMethod = CutMethod.Beams;
                        returnCut.CutOrientation = SyneLin.OpenModel.Connection.CutOrientation.Part1;
                        returnCut.DistanceComparison = DistanceComparison.High;
                        return returnCut;
                    }
                }
            }
            else if (asObject != null && asObject.IsKindOf(FilerObject.eObjectType.kBMSContourNotch))
            {
                // Single-contour notches always use the full id as the cutting object.
                returnCut.CuttingObjectNo = id;
                returnCut.ModifiedObjectNo = parts[0];
                returnCut.CutMethod = CutMethod.Beams;
                returnCut.CutOrientation = SyneLin.OpenModel.Connection.CutOrientation.Part1;
                returnCut.DistanceComparison = DistanceComparison.High;
                return returnCut;
            }
            else if (asObject != null && asObject.IsKindOf(FilerObject.eObjectType.kPlate))
            {
                // For plates, only the two object numbers are set, and the method, orientation and
                // distance settings are left at their defaults.
                returnCut.CuttingObjectNo = id;
                returnCut.ModifiedObjectNo = parts[0];
                return returnCut;
            }

            // Reached for a null lookup, any other object type, or a driver list with no usable
            // entry.
            return null;
        }
    }
}
