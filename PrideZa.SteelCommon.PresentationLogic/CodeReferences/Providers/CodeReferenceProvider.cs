using System.Globalization;
using CI.StructModel.CodeEditions;
using SyneLin.WsLibCssService;

namespace PrideZa.SteelCommon.PresentationLogic.CodeReferences.Providers
{
	/// <summary>The text with which a report cites a clause of a design code.</summary>
	public interface ICodeReferenceProvider
	{
		string GetSteel(ReferenceSteel reference);

		string GetConcrete(ReferenceConcrete reference);

		string GetCommon(ReferenceCommon reference);
	}

	/// <summary>
	/// Cites the clauses for one design code, edition and culture. No part holds the clause texts of the codes, so a
	/// clause is cited by its reference name.
	/// </summary>
	public class CodeReferenceProvider : ICodeReferenceProvider
	{
		public CodeReferenceProvider(CodeType codeType, ICodeEditionData codeEdition, CultureInfo cultureInfo)
		{
			CodeType = codeType;
			CodeEdition = codeEdition;
			CultureInfo = cultureInfo ?? CultureInfo.CurrentUICulture;
		}

		public CodeType CodeType { get; }

		public ICodeEditionData CodeEdition { get; }

		public CultureInfo CultureInfo { get; }

		public string GetSteel(ReferenceSteel reference) => reference.ToString();

		public string GetConcrete(ReferenceConcrete reference) => reference.ToString();

		public string GetCommon(ReferenceCommon reference) => reference.ToString();
	}
}
