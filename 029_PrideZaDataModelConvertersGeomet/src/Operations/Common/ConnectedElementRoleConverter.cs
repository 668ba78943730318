using System;
using PrideZa.DataModel.Connection.Operations;
using PhysicalEntities = PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Converters.Geometric.Operations.Common;

public class ConnectedElementRoleConverter
{
    /// <summary>
    /// Not_defined is treated like Main, so both give a free plate, as does False, the role the
    /// open-model plate converter (116) gives every plate that is not a cut. Only Stiffener binds
    /// the plate to the main member. Other values throw.
    /// </summary>
    public StiffeningPlateType Convert(PhysicalEntities.ConnectedElementRole source)
    {
        switch (source)
        {
            case PhysicalEntities.ConnectedElementRole.Not_defined:  return StiffeningPlateType.Free;
            case PhysicalEntities.ConnectedElementRole.Main:         return StiffeningPlateType.Free;
            case PhysicalEntities.ConnectedElementRole.False:        return StiffeningPlateType.Free;
            case PhysicalEntities.ConnectedElementRole.Stiffener:    return StiffeningPlateType.WithMainMember;
            default:
                throw new ArgumentException($"Unsupported value of ConnectedElementRole was detected: {source}", nameof(source));
        }
    }
}
