using System.Collections.Generic;
using CI.DataModel;
using CI.Geometry3D;
using CI.StructModel.Libraries.CrossSection;

namespace SyneLin.Connections.Model
{
	/// <summary>A member of the connection with its plates, reference line and end supports.</summary>
	public class ConnectedBeam : ModelItem, IConnectedBeam
	{
		private double beginForcesDistance;
		private double endForcesDistance;

		public ConnectedBeam()
		{
			LCS = new Matrix44();
			Plates = new Dictionary<int, IPlate>();
			IsValidForAnalysis = true;
		}

		public int UniqueId
		{
			get => Id;
			set => Id = value;
		}

		public int OperationId { get; set; }

		public int OperationSubId { get; set; }

		public bool IsValidForAnalysis { get; set; }

		public object Parameters { get; set; }

		public IMatrix44 LCS { get; set; }

		public IDictionary<int, IPlate> Plates { get; }

		public bool IsUncoiled { get; set; }

		public BeamType BeamType { get; set; }

		public ICrossSection CrossSection { get; set; }

		public IPolyLine3D ReferenceLine { get; set; }

		public double PositionOnRefLine { get; set; }

		public IPoint3D ConnectionPoint { get; set; }

		public ICircumscribedBox BoundingBoxInLcs { get; set; }

		public bool IsBearingMember { get; set; }

		public BeamSegmentEndFlags StaticBehavior { get; set; }

		public ICompoundConnectionPart Stub { get; set; }

		public double CalculatedPinPosition { get; set; }

		/// <inheritdoc/>
		public IList<SupportedEdge> SupportedEdges { get; set; } = new List<SupportedEdge>();

		/// <summary>Id of the cleat operation the member was made from (0 for other members).</summary>
		public int CleatSourceOperationId { get; set; }

		public int GetCleatSourceOperationId() => CleatSourceOperationId;

		/// <summary>Sets the distances from the connection point to where the end forces act at the begin and the end.</summary>
		public void SetSideForcesDistances(double begin, double end)
		{
			beginForcesDistance = begin;
			endForcesDistance = end;
		}

		public double SideForcesDistance(bool isBegin) => isBegin ? beginForcesDistance : endForcesDistance;
	}
}
