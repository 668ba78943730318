/*
 * Converts a cut method by name: a value takes the internal member of the same name, and a value
 * the internal enum has no namesake for (the open model's Plane, Element and Beams say what cuts,
 * not how the cut surface is made) is Not_defined.
 */
using System;
using SyneLin.OpenModel.Connection;
using PrideZa.DataModel.Common.Enums;
using OldPhysicalEntities = PrideZa.DataModel.Source.Physical.Entities;
using RsConnection = SyneLin.OpenModel.Connection;

namespace PrideZa.DataModel.Converters.Source.Common;
public class CutMethodConverter : ISourceModelConverter<RsConnection.CutMethod, OldPhysicalEntities.CutMethod>
{
    public OldPhysicalEntities.CutMethod Convert(RsConnection.CutMethod source)
    {
        return Enum.TryParse(source.ToString(), out OldPhysicalEntities.CutMethod method) && Enum.IsDefined(method)
            ? method
            : OldPhysicalEntities.CutMethod.Not_defined;
    }
}
