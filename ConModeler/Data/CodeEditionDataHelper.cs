using CI.StructModel.CodeEditions;
using SyneLin.WsLibCssService;

namespace ConModeler.Data
{
	/// <summary>Whether code editions can be those of a connection checked by a design code.</summary>
	public static class CodeEditionDataHelper
	{
		/// <summary>
		/// Editions are valid for <paramref name="codeType"/> when their steel edition belongs to the same family as
		/// the code's default editions: an AISC edition (LRFD or ASD) for the American code, a Eurocode edition for
		/// any other code.
		/// </summary>
		public static bool AreValid(CodeEditionData editions, CodeType codeType)
		{
			if (editions == null)
			{
				return false;
			}

			return IsAmerican(editions) == IsAmerican(CodeEditionData.GetDefault(codeType));
		}

		private static bool IsAmerican(CodeEditionData editions) => editions.SteelEdition.IsLRFD() || editions.SteelEdition.IsASD();
	}
}
