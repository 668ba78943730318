using System.Globalization;
using CI.StructModel.CodeEditions;
using PrideZa.SteelCommon.PresentationLogic.CodeReferences.Providers;
using SyneLin.WsLibCssService;

namespace PrideZa.SteelCommon.PresentationLogic.CodeReferences.Factory
{
	/// <summary>Gives the code reference provider of a design code and its edition in a culture.</summary>
	public interface ICodeReferenceFactory
	{
		ICodeReferenceProvider GetCodeReferenceProvider(CodeType codeType, ICodeEditionData codeEdition, CultureInfo cultureInfo);
	}

	public class CodeReferenceFactory : ICodeReferenceFactory
	{
		public ICodeReferenceProvider GetCodeReferenceProvider(CodeType codeType, ICodeEditionData codeEdition, CultureInfo cultureInfo)
			=> new CodeReferenceProvider(codeType, codeEdition, cultureInfo);
	}
}
