using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;

namespace SyneLin.Connections.Wrapper
{
	/// <summary>
	/// The parameters of a stiffener operation as its plates carry them (IConnectionPart.Parameters).
	/// </summary>
	public class StiffenerParamWrp : IStiffenerParam
	{
		public int OperationId { get; set; }

		public IConnectedBeam Member { get; set; }

		public double Gap { get; set; }

		public bool IsCapPlate { get; set; }

		public NumberGroups CapPlateOffset { get; set; } = new NumberGroups();

		public double OffsetTop { get; set; }

		public double OffsetBottom { get; set; }

		public double Rotation { get; set; }

		public PlateShapeCode TubeStiffShape { get; set; }
	}
}
