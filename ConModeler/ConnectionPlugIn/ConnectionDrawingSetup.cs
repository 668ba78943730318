using PrideZa.ConnectionBasicTypes;

namespace ConModeler.ConnectionPlugIn
{
	/// <summary>
	/// What a connection picture draws: the task and view it is made for, the load case, the open
	/// operation or clipping box, labels, loads and the presented results.
	/// </summary>
	public class ConnectionDrawingSetup
	{
		public TaskIdent ActualTaskID { get; set; } = TaskIdent.Scene;

		public TaskIdent ActualViewType { get; set; } = TaskIdent.Scene;

		public bool AnalysisModelDeformed { get; set; }

		public bool DisplayLoad { get; set; } = true;

		public bool DisplayMemberLabel { get; set; } = true;

		public bool DisplayPlateLabel { get; set; }

		public bool DrawBeamLCS { get; set; }

		public bool PerspectiveProjection { get; set; }

		public int SceneView { get; set; }

		public eSelectedPresentation SelectedPresentation { get; set; } = eSelectedPresentation.NoObjects;

		/// <summary>Transparency of the plates, 0 (opaque) to 100.</summary>
		public int Transparency { get; set; }

		public int ActualIdOfLoadEffect { get; set; }

		public int ActualIdLoadCase { get; set; }

		/// <summary>The id of the operation open for editing.</summary>
		public int ActualIdOfOPCommand { get; set; }

		public bool BoltForces { get; set; }

		public double DeformationIncrease { get; set; } = 1.0;

		public bool DrawMesh { get; set; }

		public bool IsClippingBox { get; set; }

		public int ActualClippingBoxId { get; set; }

		public bool ResultNodesElements { get; set; }

		public bool DisplayInternalForces { get; set; }

		public int InternalForcesComponent { get; set; }
	}
}
