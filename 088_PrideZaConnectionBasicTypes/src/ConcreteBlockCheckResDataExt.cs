namespace PrideZa.ConnectionBasicTypes
{
	/// <summary>
	/// Result record for one concrete block check in one load case, also its formula context: the
	/// loaded area under the base plate, the concrete's design bearing strength and the stress in
	/// it, with the factors of each code (_SNIP, _EN ...). Unset values read as 0.
	/// </summary>
	public class ConcreteBlockCheckResDataExt : ConModeler.ConnectionPlugIn.BaseCheckResData, IConcreteBlockCheckResData
	{
		public double AddBearingWidth { get; set; }

		public double Aeff { get; set; }

		public double Aeff2 { get; set; }

		public double AlphaCC { get; set; }

		public double AverageStress { get; set; }

		public double Betaj { get; set; }

		public double CrtBearingStrength { get; set; }

		public double Fck { get; set; }

		public double FckExt { get; set; }

		public double FckExt1 { get; set; }

		public double FckExt2 { get; set; }

		public double FckFactored { get; set; }

		public double Fjd { get; set; }

		public double GammaB_SNIP { get; set; }

		public double GammaC { get; set; }

		public double Kj { get; set; }

		public double Nsd { get; set; }

		public double OmegaCrt { get; set; }

		public double PhiB_SNIP { get; set; }

		public double PhiCrt { get; set; }

		public double Psi_SNIP { get; set; }

		public double UnityCheckStress { get; set; }
	}
}
