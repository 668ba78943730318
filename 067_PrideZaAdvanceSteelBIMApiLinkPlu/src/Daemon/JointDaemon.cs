using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.Geometry;
using PrideZa.AdvanceSteelBIMApiLinkPlugin.Utils;

namespace PrideZa.AdvanceSteelBIMApiLinkPlugin.Daemon
{
	/// <summary>
	/// The plug-in's worker in the open model: finds the joints of the user's selection and tells the
	/// user about them, the joints it merged, and the selected objects no joint took.
	/// </summary>
	public sealed class JointDaemon
	{
		private readonly AsKernelAccess _kernel;
		private readonly Action<string> _report;

		public JointDaemon(AsKernelAccess kernel, Action<string> report)
		{
			_kernel = kernel;
			_report = report;
		}

		public List<(Point3d location, List<ObjectId> members, List<ObjectId> stiffeningPlates)> FindJoints(List<ObjectId> selection)
		{
			var joints = BulkSelectionHelper.FindJointSelections(selection, _report);
			foreach (var (location, members, parts) in joints)
			{
				_report($"Joint at ({location.x:0}, {location.y:0}, {location.z:0}): members {Handles(members)}; parts {Handles(parts)}");
			}

			var left = BulkSelectionHelper.GetObjectsNoJointTook(selection, joints.SelectMany(j => j.members.Concat(j.stiffeningPlates)));
			if (left.Count > 0)
			{
				_report(BulkSelectionHelper.DescribeObjectsNoJointTook(left, handle => _kernel.GetItemByHandler(handle)?.GetType().Name ?? "Unknown"));
			}

			return joints;
		}

		private static string Handles(IEnumerable<ObjectId> ids) => string.Join(", ", ids.Select(id => id.Handle));
	}
}
