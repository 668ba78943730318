/*
 * Maps only Mprl references to named references, and full resolution always yields null. The async
 * variants wrap the synchronous results in completed tasks and do not read the cancellation token.
 */
using System.Threading;
using System.Threading.Tasks;
using PrideZa.CssData.Data;
using PrideZa.CssShapes.Models;
using PrideZa.CssShapes.Services;

namespace PrideZa.LibItemsInProjectEditor.DataModelAdapter.Conversion
{
	/// <summary>
	/// A <see cref="ICssRefResolver"/> that resolves <see cref="CssRef.Mprl"/> references
	/// to named references and resolves nothing else.
	/// </summary>
	public sealed class DataModelCssRefResolver : ICssRefResolver
	{
		public CssRefResult? Resolve(CssRef cssRef) => null;

		public CssRefNamed? ResolveToNamed(CssRef cssRef)
		{
			if (cssRef is CssRef.Mprl mprl)
				return new CssRefNamed(mprl);

			// Any other reference kind ends here, and so does a null argument, because the type
			// pattern does not match null.
			return null;
		}

		public Task<CssRefResult?> ResolveAsync(CssRef cssRef, CancellationToken cancellationToken = default)
			=> Task.FromResult(Resolve(cssRef));

		public Task<CssRefNamed?> ResolveToNamedAsync(CssRef cssRef, CancellationToken cancellationToken = default)
			=> Task.FromResult(ResolveToNamed(cssRef));
	}
}
