/*
 * Presents an IFeaModel to the importer as an IIdeaModel. Origin settings pass straight through,
 * while load-case and combination identifiers become objects through the link's importer, which
 * creates each one once per import.
 */
using PrideZa.BimApi;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.BimApiLink.Importers;
using PrideZa.BimImporter;
using SyneLin.OpenModel;

namespace PrideZa.BimApiLink.Plugin
{
	/// <summary>The FEA model as the importer reads it: its identifiers turned into objects by the link's importers.</summary>
	internal sealed class FeaModelAdapter : IIdeaModel
	{
		private readonly IFeaModel _model;
		private readonly IBimApiImporter _importer;

		public FeaModelAdapter(IFeaModel model, IBimApiImporter importer)
		{
			_model = model;
			_importer = importer;
		}

		public OriginSettings GetOriginSettings() => _model.GetOriginSettings();

		/// <summary>
		/// Only models that also implement IFeaExtendedModel give load cases; others give none.
		/// </summary>
		public IEnumerable<IIdeaLoadCase> GetLoadCases() =>
			_model is IFeaExtendedModel extended ? Resolve(extended.GetAllLoadCases()) : Enumerable.Empty<IIdeaLoadCase>();

		public IEnumerable<IIdeaCombiInput> GetCombinations() => Resolve(_model.GetAllCombinations());

		/// <summary>
		/// A null sequence gives an empty list, and identifiers the importer resolves to null are
		/// dropped.
		/// </summary>
		private List<T> Resolve<T>(IEnumerable<Identifier<T>> identifiers)
			where T : IIdeaObject
			=> (identifiers ?? Enumerable.Empty<Identifier<T>>()).Select(_importer.Get).Where(o => o != null).ToList();
	}
}
