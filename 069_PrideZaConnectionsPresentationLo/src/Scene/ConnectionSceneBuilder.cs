using System.Drawing;
using System.Linq;

namespace PrideZa.Connections.PresentationLogic.Scene
{
	/// <summary>
	/// Builds the connection scene (see <see cref="ConnectionSceneViewModel3D">the connection scene
	/// view model</see>) from a connection model - member and operation plates, rods, member axes,
	/// welds, bolts, pins, anchors, concrete blocks, supports, restraints and loads.
	/// One <see cref="Add(ConnectionSceneViewModel3D, SyneLin.Connections.Model.IConnectionModel, ConModeler.ConnectionPlugIn.ConnectionHeaderData.AnalysisCheckType, ConnectionSceneLoads, PrideZa.SharedSettings.Models.Colors, ConnectionSceneOptions)"/>
	/// call adds the whole content to the scene at once.
	/// </summary>
	public sealed partial class ConnectionSceneBuilder
	{
		/// <summary>
		/// Passed to the support calculator as its displacement; the sign is flipped per beam, so a
		/// beam connected by its end point gets -0.02.
		/// </summary>
		private const double SupportOffset = 0.02;

		private readonly PrideZa.Diagnostics.Core.IIdeaStructuredLogger logger;

		/// <summary>Creates a builder anchored to the given (injected) structured logger.</summary>
		public ConnectionSceneBuilder(PrideZa.Diagnostics.Core.IIdeaStructuredLogger logger)
		{
			this.logger = logger;
		}

		/// <summary>
		/// Fully opaque, so IsTranslucent gives false and the labels of such plates are placed as
		/// on opaque plates.
		/// </summary>
		private static readonly Color NotValidForAnalysisColor = Color.FromArgb(255, 255, 0, 0);
		/// <summary>
		/// Alpha 100 is below 255, so the labels of these plates are placed as on translucent
		/// plates.
		/// </summary>
		private static readonly Color RigidMemberColor = Color.FromArgb(100, 128, 128, 128);

		/// <summary>
		/// Static, unlike the injected logger; only dimension placement failures are written to it.
		/// </summary>
		private static readonly PrideZa.Diagnostics.IIdeaLogger ideaLogger =
			PrideZa.Diagnostics.IdeaDiagnostics.GetLogger(
				"con.report.newscene",
				default(PrideZa.Diagnostics.LoggerCreationOptions));
	}
}
