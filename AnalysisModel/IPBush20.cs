namespace AnalysisModel
{
	/// <summary>
	/// The property of a bush element that models a bolt's shear and friction between plates (forces
	/// in N, displacements in m). The code bridges set the friction law and its limits from the preload.
	/// </summary>
	public interface IPBush20
	{
		/// <summary>Preload force of the bolt.</summary>
		double Fpre { get; set; }

		/// <summary>Friction (slip) coefficient of the faying surfaces.</summary>
		double Mu { get; set; }

		/// <summary>Multiplier of the friction coefficient for the shear surfaces.</summary>
		double Mmm { get; set; }

		/// <summary>Type of the friction law.</summary>
		int Mtype { get; set; }

		/// <summary>Friction is modelled by the friction law (false: slip as a force limit).</summary>
		bool Fric { get; set; }

		/// <summary>Slip force limit.</summary>
		double FLS { get; set; }

		/// <summary>Shear stiffness of the bush.</summary>
		double KS { get; set; }

		/// <summary>Limit slip displacement.</summary>
		double Uls { get; set; }
	}
}
