using System;
using System.Linq;
using PrideZa.BIM.Common;

namespace PrideZa.AdvanceSteelBIMApiLinkPlugin.Daemon.MergeStages
{
	/// <summary>What the user is told of joints that the sorter merged.</summary>
	public static class MergedJointDescription
	{
		/// <summary>
		/// For example "Merged 2 joints at (0, 0, 3850): member 1A, member 2B + member 1A, member 3C,
		/// joined by plate 4D".
		/// </summary>
		public static string Describe(this MergedJoint merged, Func<Item, string> describeItem)
		{
			var at = merged.Joint.Location;
			var joints = merged.Merged.Select(joint => string.Join(", ", joint.Members.Select(describeItem)));
			return $"Merged {merged.Merged.Count} joints at ({at.X:0}, {at.Y:0}, {at.Z:0}): {string.Join(" + ", joints)}, "
				+ $"joined by {string.Join(", ", merged.SharedItems.Select(describeItem))}";
		}
	}
}
