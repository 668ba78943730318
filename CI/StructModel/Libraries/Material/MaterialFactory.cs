using System;
using CI.StructModel.CodeEditions;
using CI.StructModel.Libraries.Material.American;
using CI.StructModel.Libraries.Material.AUS;
using CI.StructModel.Libraries.Material.Canadian;
using CI.StructModel.Libraries.Material.CHN;
using CI.StructModel.Libraries.Material.ECEN;
using CI.StructModel.Libraries.Material.HKG;
using CI.StructModel.Libraries.Material.IND;
using CI.StructModel.Libraries.Material.RUS;
using CI.StructModel.Libraries.Material.SIA;

namespace CI.StructModel.Libraries.Material
{
	/// <summary>
	/// Creates the default materials of one design code: each call a new material with the id given.
	/// </summary>
	public interface IMaterialFactory
	{
		/// <summary>The code's default structural steel, with id <paramref name="id"/>.</summary>
		IMaterial CreateMatSteel(int id);

		/// <summary>The code's default concrete, with id <paramref name="id"/>.</summary>
		IMaterial CreateMatConcrete(int id);

		/// <summary>The default timber (a softwood of strength class C24).</summary>
		IMaterial CreateMatTimber();
	}

	/// <summary>
	/// The material factory of a design code: a steel of the lowest common grade and a concrete of a
	/// common class of that code. Strengths in Pa, unit mass in kg/m3.
	/// </summary>
	public sealed class MaterialFactory : IMaterialFactory
	{
		private readonly CountryCode countryCode;
		private readonly ICodeEditionData codeEditions;

		private MaterialFactory(CountryCode countryCode, ICodeEditionData codeEditions)
		{
			this.countryCode = countryCode;
			this.codeEditions = codeEditions;
		}

		/// <summary>
		/// The factory of <paramref name="countryCode"/>'s code; the concrete of EN follows the concrete
		/// edition of <paramref name="codeEditions"/>. The last two arguments (the model's material
		/// container and the library) are not needed for the defaults and may be null.
		/// </summary>
		public static IMaterialFactory GetMaterialFactory(CountryCode countryCode, ICodeEditionData codeEditions, object materials, object library)
		{
			return new MaterialFactory(countryCode, codeEditions ?? new CodeEditionData());
		}

		/// <inheritdoc/>
		public IMaterial CreateMatSteel(int id)
		{
			MatSteel steel = countryCode switch
			{
				CountryCode.None or CountryCode.ECEN => new MatSteelECEN { Name = "S235", fy = 235e6, fu = 360e6, fy40 = 215e6, fu40 = 360e6, GammaOVfy = 1.25, GammaOVfu = 1.25 },
				CountryCode.American => new MatSteelASTM { Name = "A36", fy = 248e6, fu = 400e6 },
				CountryCode.Canada => new MatSteelCAN { Name = "350W", fy = 350e6, fu = 450e6 },
				CountryCode.Australia => new MatSteelAUS { Name = "300", fy = 300e6, fu = 440e6 },
				CountryCode.RUS => new MatSteelRUS { Name = "C245", fy = 245e6, fu = 370e6 },
				CountryCode.CHN => new MatSteelCHN { Name = "Q235", fy = 235e6, fu = 370e6 },
				CountryCode.India => new MatSteelIND { Name = "E250", fy = 250e6, fu = 410e6 },
				CountryCode.HKG => new MatSteelHKG { Name = "S275", fy = 275e6, fu = 410e6 },
				CountryCode.ch => new MatSteelSIA { Name = "S235", fy = 235e6, fu = 360e6, fy40 = 215e6, fu40 = 360e6 },
				_ => throw new NotSupportedException($"No default steel for {countryCode}."),
			};
			steel.Id = id;
			steel.E = 210e9;
			steel.Poisson = 0.3;
			steel.UnitMass = 7850;
			steel.ThermalExpansion = 1.2e-5;
			steel.IsDefaultMaterial = true;
			return steel;
		}

		/// <inheritdoc/>
		public IMaterial CreateMatConcrete(int id)
		{
			MatConcrete concrete = countryCode switch
			{
				CountryCode.None or CountryCode.ECEN when codeEditions.ConcreteEdition == ConcreteCodeEdition.EC_2_2004
					=> new MatConcreteECEN { Name = "C25/30", Fck = 25e6, Fcm = 33e6, Fctm = 2.6e6, Fctk_0_05 = 1.8e6, Fctk_0_95 = 3.3e6 },
				CountryCode.None or CountryCode.ECEN => new MatConcreteEN2023 { Name = "C25/30", Fck = 25e6, Fck_cube = 30e6, Fcm = 33e6, Fctm = 2.6e6, Fctk_0_05 = 1.8e6, Fctk_0_95 = 3.3e6 },
				CountryCode.American => new MatConcreteACI { Name = "4000 psi", Fcc = 27.6e6 },
				CountryCode.Canada => new MatConcreteCAN { Name = "30 MPa", Fcc = 30e6 },
				CountryCode.Australia => new MatConcreteAUS { Name = "32 MPa", Fcc = 32e6 },
				CountryCode.RUS => new MatConcreteRUS { Name = "B25", Fck = 18.5e6 },
				CountryCode.CHN => new MatConcreteCHN { Name = "C30", Fcc = 20.1e6, FckCube = 30e6 },
				CountryCode.India => new MatConcreteIND { Name = "M25", Fck = 25e6 },
				CountryCode.HKG => new MatConcreteHKG { Name = "C30", Fcu = 30e6 },
				CountryCode.ch => new MatConcreteSIA { Name = "C25/30", Fck = 25e6, Fcm = 33e6, Fctm = 2.6e6, Fctk_0_05 = 1.8e6 },
				_ => throw new NotSupportedException($"No default concrete for {countryCode}."),
			};
			concrete.Id = id;
			concrete.E = 31e9;
			concrete.Poisson = 0.2;
			concrete.UnitMass = 2500;
			concrete.ThermalExpansion = 1e-5;
			concrete.CalculateDependentValues = true;
			concrete.IsDefaultMaterial = true;
			return concrete;
		}

		/// <inheritdoc/>
		public IMaterial CreateMatTimber()
		{
			return new MatTimber { Name = "C24", E = 11e9, G = 0.69e9, Poisson = 0.3, UnitMass = 420, IsDefaultMaterial = true };
		}
	}

	/// <summary>A timber material.</summary>
	public class MatTimber : StructuralMaterial, IMatTimber
	{
		/// <inheritdoc/>
		public override MaterialType MaterialType => MaterialType.cmmTimber;
	}
}
