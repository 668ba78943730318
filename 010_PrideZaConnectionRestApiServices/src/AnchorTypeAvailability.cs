using System;
using System.Collections.Generic;
using System.Linq;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections;
using SyneLin.Connections.Data;
using SyneLin.WsLibCssService;
using CI.Connections.Data;
using CastInPlaceAnchorType = PrideZa.ConnectionChecks.ConnectionPlugIn.LibCommand.SubItems.CastInPlaceAnchorType;
using ConAnchorType = PrideZa.Api.Connection.Model.Operations.ConAnchorType;
using MaterialType = SyneLin.MprlModel.MaterialType;
using ParamAnchorType = SyneLin.OpenModel.Parameters.AnchorType;

namespace PrideZa.ConnectionRestApi.Services.Operations
{
    /// <summary>
    /// Reasons about an anchor type in client terms: whether the analysis settings offer it, which
    /// operation holds anchors of it, or which anchor type a material can be built of.
    /// </summary>
    public static class AnchorTypeAvailability
    {
        /// <summary>
        /// True when the analysis settings offer <paramref name="anchorType"/>.
        /// </summary>
        public static bool IsOffered(ConAnchorType anchorType, CodeType designCode) => anchorType switch
        {
            ConAnchorType.HookedBar => designCode.IsHookedAnchorEnabled(),
            ConAnchorType.HeadedStud => designCode.IsHeadedStudAnchorEnabled(),
            ConAnchorType.Reinforcement => designCode.IsReinforcementAnchorEnabled(),
            ConAnchorType.GeneralAnchor => designCode.IsGeneralAnchorEnabled(),
            _ => true
        };

        /// <summary>The given anchor types the analysis settings leave out, each once.</summary>
        public static List<ConAnchorType> NotOffered(IEnumerable<ConAnchorType> anchorTypes, CodeType designCode)
            => anchorTypes.Distinct().Where(anchorType => !IsOffered(anchorType, designCode)).ToList();

        /// <summary>
        /// Throws when <paramref name="anchorType"/> is not offered.
        /// </summary>
        public static void Validate(ConAnchorType anchorType, CodeType designCode)
        {
            // Any anchor type outside the four listed cases counts as offered, so only those four
            // can ever fail this check.
            if (!IsOffered(anchorType, designCode))
            {
                throw new ArgumentException($"Anchor type {anchorType} is not available for design code {designCode}.");
            }
        }

        /// <summary>
        /// Throws when one of <paramref name="operations"/> holds anchors of an anchor type the
        /// analysis settings leave out.
        /// </summary>
        public static void ValidateOperations(IEnumerable<OpCommandData> operations, CodeType designCode)
        {
            // Stops at the first operation whose anchor type is not offered, so only that one is
            // named. An empty sequence passes.
            foreach (OpCommandData operation in operations)
            {
                // Operations that hold no anchors give null here and are never rejected, whatever
                // the design code.
                if (AnchorTypeOf(operation) is { } anchorType && !IsOffered(anchorType, designCode))
                {
                    throw new ArgumentException($"Operation '{operation.Name}' holds anchors of anchor type {anchorType}, " +
                                                $"which is not available for design code {designCode}.");
                }
            }
        }

        /// <summary>The anchor type holding <paramref name="operation"/>'s anchors, or <c>null</c> when it holds none.</summary>
        public static ConAnchorType? AnchorTypeOf(OpCommandData operation)
        {
            SyneLin.WsLib.LibItemData data = operation.Data;

            // A base plate counts as holding anchors whatever its item type. A fastener or
            // connector grid counts only when its item type is Anchor. A missing item type reads
            // as FastenerBase, so such a grid holds none.
            bool holdsAnchors = operation.CommandId == ConnectionCmdTypes.CreateBasePlateCommandGuid ||
                                (operation.CommandId == ConnectionCmdTypes.FastenerGridCommandGuid &&
                                 data.ReadEnumOrDefault(ConnectionMemberKeys.ItemType, Fastener.FastenerBase) == Fastener.Anchor) ||
                                (operation.CommandId == ConnectionCmdTypes.ConnectorGridCommandGuid &&
                                 data.ReadEnumOrDefault(ConnectionMemberKeys.ItemType, Fastener.FastenerBase) == Fastener.Anchor);
            if (!holdsAnchors)
            {
                return null;
            }

            // A missing installation value reads as CastInSitu, so the operation is treated as
            // cast-in-place.
            if (data.ReadEnumOrDefault(ConnectionMemberKeys.Installation, InstallationProcessType.CastInSitu) ==
                InstallationProcessType.SetInDrilledHole)
            {
                // A drilled-hole anchor maps only when it is GeneralAnchor. Any other drilled-hole
                // anchor, including a missing value read as Standard, gives null, so validation
                // skips it.
                return data.ReadEnumOrDefault(ConnectionMemberKeys.Anchor, SyneLin.Connections.Data.AnchorType.Standard) ==
                       SyneLin.Connections.Data.AnchorType.GeneralAnchor
                    ? ConAnchorType.GeneralAnchor
                    : null;
            }

            // A missing cast-in-place kind reads as Reinforcement, so that operation is checked
            // against the reinforcement setting. An unlisted kind gives null.
            return data.ReadEnumOrDefault(ConnectionMemberKeys.CastInPlaceAnchor, CastInPlaceAnchorType.Reinforcement) switch
            {
                CastInPlaceAnchorType.HookedBar => ConAnchorType.HookedBar,
                CastInPlaceAnchorType.HeadedStud => ConAnchorType.HeadedStud,
                CastInPlaceAnchorType.Reinforcement => ConAnchorType.Reinforcement,
                _ => null
            };
        }

        /// <summary>
        /// The anchor type a material of <paramref name="materialType"/> can be defined of, or
        /// <c>null</c> when no specific anchor type is made of it.
        /// </summary>
        public static ConAnchorType? AnchorTypeMadeOf(MaterialType materialType) => materialType switch
        {
            MaterialType.Steel => ConAnchorType.Reinforcement,
            MaterialType.Other => ConAnchorType.HeadedStud,
            _ => null
        };

        /// <summary>The client-facing anchor type of an anchor type, or <c>null</c> when it has none.</summary>
        public static ConAnchorType? AnchorTypeOf(ParamAnchorType anchorType) => anchorType switch
        {
            ParamAnchorType.Hook => ConAnchorType.HookedBar,
            ParamAnchorType.Stud => ConAnchorType.HeadedStud,
            ParamAnchorType.Reinforcement => ConAnchorType.Reinforcement,
            ParamAnchorType.Generic => ConAnchorType.GeneralAnchor,
            _ => null
        };
    }
}
