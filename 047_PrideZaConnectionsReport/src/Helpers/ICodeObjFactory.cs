using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.SteelCommon.PresentationLogic.CodeReferences.Providers;

namespace PrideZa.Connections.Report.Helpers;

/// <summary>The objects of the connection's design code the report sections need: formula generators and code references.</summary>
public interface ICodeObjFactory
{
	/// <summary>The formula generator of the design code for the check that <paramref name="outputType"/> names.</summary>
	FormulasGenerator GetFormulasGenerator(ConnOutputType outputType);

	/// <summary>The code references (clauses) of the design code and edition.</summary>
	ICodeReferenceProvider GetCodeReferenceManager();
}
