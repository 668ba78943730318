/*
 * Exposes the yield strength of a reinforcement material from one of several national codes, or of
 * a bolt grade, through the embedment steel interface, by testing the wrapped material's runtime
 * type on each read of Fy.
 */
using System;
using CI.ServiceTypes.EmbedmentZone;
using CI.StructModel.Libraries.Material;
using ECEN = CI.StructModel.Libraries.Material.ECEN;
using American = CI.StructModel.Libraries.Material.American;
using AUS = CI.StructModel.Libraries.Material.AUS;
using AASHTO = CI.StructModel.Libraries.Material.AASHTO;
using Canadian = CI.StructModel.Libraries.Material.Canadian;

namespace AnalysisModelCreator.Nla.Embedments;

public class SteelEmbedment: ISteelMaterialEmbedment
{
	private IMaterial mat;

	public SteelEmbedment(IMaterial mat)
	{
		this.mat = mat;
	}

	public double Fy
	{
		get
		{
			// Checks run in this order, so a material implementing several of these interfaces
			// returns the first match.
			if (mat is ECEN.IMatReinforcementECEN)
			{
				return (mat as ECEN.IMatReinforcementECEN).Fyk;
			}
			if (mat is American.IMatReinforcementACI)
			{
				return (mat as American.IMatReinforcementACI).Fy;
			}
			if (mat is AUS.IMatReinforcementAUS)
			{
				return (mat as AUS.IMatReinforcementAUS).Fsy;
			}
			if (mat is AASHTO.IMatReinforcementAASHTO)
			{
				return (mat as AASHTO.IMatReinforcementAASHTO).Fy;
			}
			if (mat is Canadian.IMatReinforcementCAN)
			{
				return (mat as Canadian.IMatReinforcementCAN).Fsy;
			}
			if (mat is IMatBoltGrade)
			{
				return (mat as IMatBoltGrade).fyb;
			}
			// Any other material type throws here, and a null material throws
			// NullReferenceException from GetType.
			throw new NotImplementedException(string.Format("SteelEmbedment.Fy for {0} is not implemented", mat.GetType()));
		}
	}
}
