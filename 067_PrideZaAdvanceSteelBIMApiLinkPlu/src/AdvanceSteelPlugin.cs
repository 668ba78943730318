using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AutoCAD.Runtime;
using PrideZa.AdvanceSteelBIMApiLinkPlugin.Daemon;

namespace PrideZa.AdvanceSteelBIMApiLinkPlugin
{
	/// <summary>
	/// The plug-in's entry, which Advance Steel loads: it starts the daemon on the open model, and its
	/// command finds the joints of the user's selection.
	/// </summary>
	public sealed class AdvanceSteelPlugin : IExtensionApplication
	{
		private static JointDaemon _daemon;

		public void Initialize() => _daemon = new JointDaemon(new AsKernelAccess(), UserInteraction.WriteMessage);

		public void Terminate() => _daemon = null;

		[CommandMethod("PRIDEZA_FINDJOINTS")]
		public void FindJoints() => _daemon.FindJoints(UserInteraction.SelectObjects());
	}
}
