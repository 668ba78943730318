using SyneLin.Connections.Data;

namespace PrideZa.ConnectionBasicTypes
{
	/// <summary>
	/// Result record for one check of how a base plate passes its shear force to the concrete in one
	/// load case (friction, a shear lug or the anchors): the resistances of each way, the shear lug's
	/// bearing and concrete breakout and their utilisations. Unset values read as 0.
	/// </summary>
	public class BasePlateShearCheckResDataExt : ConModeler.ConnectionPlugIn.BaseCheckResData
	{
		public double alphaV { get; set; }

		public double AvcConeBreakoutArea { get; set; }

		public double ConnectorFy { get; set; }

		public double ConnectorTensileArea { get; set; }

		public double Fc { get; set; }

		public double FrictionCoefficient { get; set; }

		public double Kc { get; set; }

		public double Nsd { get; set; }

		public int NumOfTensionedAnchors { get; set; }

		public double Ny { get; set; }

		public double OmegaC { get; set; }

		public double Pa { get; set; }

		public double Pbr { get; set; }

		public double PhiBr { get; set; }

		public double PhiC { get; set; }

		public double PhiS { get; set; }

		public double psiAlphaV { get; set; }

		public ShearForceTransferMethod ShearForceTransferMethod { get; set; }

		public double ShearLugForce { get; set; }

		public double ShearLugProjectionArea { get; set; }

		public double UnityCheck { get; set; }

		public double UnityCheckBearingCapacity { get; set; }

		public double UnityCheckConeBreakoutResistance { get; set; }

		public double V { get; set; }

		public double Vcb { get; set; }

		public double Vr { get; set; }
	}
}
