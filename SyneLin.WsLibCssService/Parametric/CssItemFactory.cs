using System;
using System.Collections.Generic;
using System.Linq;

namespace SyneLin.WsLibCssService
{
	/// <summary>
	/// Creates the library's parametric cross-section shapes by their library id.
	/// </summary>
	public static class CssItemFactory
	{
		private static readonly Func<CssParametricItem>[] Creators =
		{
			() => new CssIw(), () => new CssIwn(), () => new CssTw(),
			() => new CssBoxFl(), () => new CssBoxWeb(), () => new CssBoxDelta(), () => new CssBoxTriangle(),
			() => new CssRolledIPar(), () => new CssRolledUPar(), () => new CssRolledLPar(), () => new CssRolledRhsPar(),
			() => new CssSteelTubeShape(), () => new CssSteelCircle(),
			() => new CssCFC(), () => new CssCFCp(), () => new CssCFL(), () => new CssCFOmega(), () => new CssCFRegPolygon(),
			() => new CssCFSigma(), () => new CssCFU(), () => new CssCFZ(), () => new CssCFZed(), () => new CssCFRhs(),
			() => new CssCF2Co(), () => new CssCF2Cpo(), () => new CssCFLgen(),
		};

		private static readonly Dictionary<Guid, Func<CssParametricItem>> ById =
			Creators.ToDictionary(create => create().Id);

		private static readonly Dictionary<string, Guid> IdByName =
			Creators.Select(create => create()).ToDictionary(item => item.ShapeName, item => item.Id, StringComparer.Ordinal);

		/// <summary>A new instance of the shape with library id <paramref name="id"/>.</summary>
		/// <exception cref="ArgumentException">The library holds no shape of that id.</exception>
		public static CssParametricItem Create(Guid id)
		{
			if (!ById.TryGetValue(id, out Func<CssParametricItem> create))
			{
				throw new ArgumentException($"The cross-section library holds no parametric shape {id}.", nameof(id));
			}

			return create();
		}

		/// <summary>The library id of the shape named <paramref name="shapeName"/> (ordinal match), or null.</summary>
		public static Guid? IdOf(string shapeName)
			=> shapeName != null && IdByName.TryGetValue(shapeName, out Guid id) ? id : null;
	}
}
