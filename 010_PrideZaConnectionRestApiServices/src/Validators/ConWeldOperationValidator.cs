using System.Collections.Generic;
using System.Linq;
using FluentValidation;
using SyneLin.Connections.Commands;
using PrideZa.Api.Connection.Model.Operations;

namespace PrideZa.ConnectionRestApi.Services.Operations.Validators
{
	/// <summary>FluentValidation for <see cref="ConWeldOperation"/>.</summary>
	public sealed class ConWeldOperationValidator : AbstractValidator<ConWeldOperation>
	{
		/// <summary>Weld types whose plate side is a sized weld, so <c>Weld.Size</c> must be greater than zero.</summary>
		private static readonly HashSet<ConWeldType> SizedWeldTypes = new HashSet<ConWeldType>
		{
			ConWeldType.Fillet,
			ConWeldType.FlareBevel,
			ConWeldType.PartialJointPenetration,
			ConWeldType.Penetration
		};

		public ConWeldOperationValidator()
		{
			// A null list and an empty list both fail; members and member groups may leave edges
			// out.
			RuleFor(x => x.FirstPlateEdgeIndex)
				.NotEmpty()
				.When(x => FirstIsPlate(x))
				.WithMessage("FirstPlateEdgeIndex must list at least one edge of FirstMemberOrPlate. Edge indexes are 1-based.");

			// The null check keeps Must from throwing on a missing list, which the NotEmpty rule
			// already reports. [0] passes only when WeldsAllEdgesToMember holds; a plate welded to
			// a plate with [0] fails because 0 < 1.
			RuleFor(x => x.FirstPlateEdgeIndex)
				.Must(indexes => indexes.All(index => index >= 1))
				.When(x => FirstIsPlate(x) && x.FirstPlateEdgeIndex != null && !WeldsAllEdgesToMember(x))
				.WithMessage(x =>
					$"FirstPlateEdgeIndex [{string.Join(", ", x.FirstPlateEdgeIndex)}] is invalid: edge indexes are 1-based. " +
					$"[0] alone welds all edges and applies only to a plate (PlateId or OperationId) welded to a member (SecondMemberOrPlate.MemberId).");

			// Only OnEdge placement needs the second edge. With the all-edges sentinel no edge is
			// checked, so 0 is accepted there.
			RuleFor(x => x.SecondPlateEdgeIndex)
				.GreaterThanOrEqualTo(1)
				.When(x => x.Placement == ConWeldPlacement.OnEdge && FirstIsPlate(x) && !WeldsAllEdgesToMember(x))
				.WithMessage(x =>
					$"Placement {WireEnum.Name(ConWeldPlacement.OnEdge)} requires SecondPlateEdgeIndex, the 1-based index of the " +
					$"edge of SecondMemberOrPlate; got {x.SecondPlateEdgeIndex}.");

			// The Weld null check in When keeps the Size expression from being read through a null
			// Weld.
			RuleFor(x => x.Weld.Size)
				.GreaterThan(0)
				.When(x => x.Weld != null && SizedWeldTypes.Contains(x.Weld.Type))
				.WithMessage(x => $"Weld.Size must be greater than zero for weld type {WireEnum.Name(x.Weld.Type)}; got {x.Weld.Size}.");
		}

		/// <summary>
		/// Whether <c>FirstMemberOrPlate</c> names a single plate (<c>PlateId</c>/<c>OperationId</c>), the only
		/// case in which <c>FirstPlateEdgeIndex</c> is required (so not also for a member or a member group).
		/// </summary>
		private static bool FirstIsPlate(ConWeldOperation operation)
		{
			return ConnectedItemKinds.IsSinglePlate(ConnectedItemKinds.KindOf(operation.FirstMemberOrPlate));
		}

		/// <summary>
		/// Whether the plate's <c>FirstPlateEdgeIndex</c> is the <c>[0]</c> sentinel welding the whole plate to
		/// a member, which skips edge validation.
		/// </summary>
		private static bool WeldsAllEdgesToMember(ConWeldOperation operation)
		{
			return GeneralWeldCommand2.WeldsAllEdgesToMember(
				operation.FirstPlateEdgeIndex,
				ConnectedItemKinds.IsOfMember(ConnectedItemKinds.KindOf(operation.FirstMemberOrPlate)),
				ConnectedItemKinds.IsOfMember(ConnectedItemKinds.KindOf(operation.SecondMemberOrPlate)));
		}
	}
}
