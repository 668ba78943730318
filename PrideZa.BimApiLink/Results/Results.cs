using System.Collections;
using PrideZa.BimApi;
using PrideZa.BimApiLink;
using PrideZa.BimApi.Results;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.BimApiLink.Importers;
using PrideZa.BimImporter;
using SyneLin.OpenModel.Result;

namespace PrideZa.BimApiLink.Results
{
	/// <summary>Gives the internal forces of many objects at once.</summary>
	public interface IInternalForcesImporter<T>
		where T : IIdeaObject
	{
		IEnumerable<ResultsData<T>> GetResults(IReadOnlyList<T> objects);
	}

	/// <summary>Where a link registers its results importers.</summary>
	public interface IResultsImportersConfiguration
	{
		/// <summary>The importer gives the results of the imported members that are <typeparamref name="T"/>.</summary>
		void RegisterImporter<T>(IInternalForcesImporter<T> importer)
			where T : IIdeaObject;
	}

	/// <summary>
	/// The internal forces of one object: for each load case the forces at positions along it, 0 at its
	/// start and 1 at its end. A load case may be given by its identifier, which the link resolves.
	/// </summary>
	public sealed class ResultsData<T>
		where T : IIdeaObject
	{
		internal ResultsData(T obj, ResultLocalSystemType localSystem)
		{
			Object = obj;
			LocalSystem = localSystem;
		}

		public T Object { get; }

		public ResultLocalSystemType LocalSystem { get; }

		internal List<(object LoadCase, double Position, InternalForcesData Forces)> Sections { get; } = new();

		/// <summary>The results with every load case resolved.</summary>
		internal IIdeaResult Resolve(Func<Identifier<IIdeaLoadCase>, IIdeaLoadCase> loadCaseOf)
		{
			var loadCases = new Dictionary<object, IIdeaLoadCase>();
			IIdeaLoadCase Resolved(object loadCase)
			{
				if (!loadCases.TryGetValue(loadCase, out IIdeaLoadCase resolved))
				{
					resolved = loadCase as IIdeaLoadCase ?? loadCaseOf((Identifier<IIdeaLoadCase>)loadCase);
					loadCases.Add(loadCase, resolved);
				}

				return resolved;
			}

			var sections = Sections
				.Select(s => (LoadCase: s.LoadCase == null ? null : Resolved(s.LoadCase), s.Position, s.Forces))
				.Where(s => s.LoadCase != null)
				.GroupBy(s => s.Position)
				.OrderBy(g => g.Key)
				.Select(g => (IIdeaSection)new Section(g.Key, g.Select(s => (IIdeaSectionResult)new SectionResult(s.LoadCase, s.Forces)).ToList()))
				.ToList();
			return new Result(LocalSystem, sections);
		}

		private sealed record Result(ResultLocalSystemType CoordinateSystemType, IEnumerable<IIdeaSection> Sections) : IIdeaResult;

		private sealed record Section(double Position, IEnumerable<IIdeaSectionResult> Results) : IIdeaSection;

		private sealed record SectionResult(IIdeaLoadCase LoadCase, IIdeaResultData Data) : IIdeaSectionResult;
	}

	/// <summary>Collects internal forces object by object and load case by load case.</summary>
	public class InternalForcesBuilder<T> : IEnumerable<ResultsData<T>>
		where T : IIdeaObject
	{
		private readonly ResultLocalSystemType _localSystem;
		private readonly List<ResultsData<T>> _results = new List<ResultsData<T>>();
		private readonly Dictionary<T, ResultsData<T>> _byObject = new Dictionary<T, ResultsData<T>>();

		public InternalForcesBuilder(ResultLocalSystemType localSystem = ResultLocalSystemType.Local)
		{
			_localSystem = localSystem;
		}

		public Sections For(T obj, IIdeaLoadCase loadCase) => new Sections(DataOf(obj), loadCase);

		public Sections For(T obj, Identifier<IIdeaLoadCase> loadCase) => new Sections(DataOf(obj), loadCase);

		public IEnumerator<ResultsData<T>> GetEnumerator() => _results.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

		private ResultsData<T> DataOf(T obj)
		{
			if (!_byObject.TryGetValue(obj, out ResultsData<T> data))
			{
				data = new ResultsData<T>(obj, _localSystem);
				_byObject.Add(obj, data);
				_results.Add(data);
			}

			return data;
		}

		/// <summary>The sections of one object under one load case.</summary>
		public sealed class Sections
		{
			private readonly ResultsData<T> _data;
			private readonly object _loadCase;

			internal Sections(ResultsData<T> data, object loadCase)
			{
				_data = data;
				// A load case the link could not create stays null; its forces are left out of the model.
				_loadCase = loadCase;
			}

			/// <param name="position">Relative, 0 at the start of the object and 1 at its end.</param>
			public Sections Add(double position, double n, double qy, double qz, double mx, double my, double mz)
			{
				_data.Sections.Add((_loadCase, position, new InternalForcesData { N = n, Qy = qy, Qz = qz, Mx = mx, My = my, Mz = mz }));
				return this;
			}
		}
	}

	/// <summary>The results importers of a link, giving the importer the results of the members it imports.</summary>
	internal sealed class ResultsImportersConfiguration : IResultsImportersConfiguration, IBimResultsProvider
	{
		private readonly List<Func<IReadOnlyList<IIdeaMember1D>, IEnumerable<KeyValuePair<IIdeaObject, IIdeaResult>>>> _importers = new();
		private IBimApiImporter _bimApiImporter;

		public void RegisterImporter<T>(IInternalForcesImporter<T> importer)
			where T : IIdeaObject
		{
			_importers.Add(members =>
			{
				List<T> ofType = members.OfType<T>().ToList();
				if (ofType.Count == 0)
				{
					return Enumerable.Empty<KeyValuePair<IIdeaObject, IIdeaResult>>();
				}

				if (importer is BimLinkObject linkObject && linkObject.BimApiImporter == null)
				{
					linkObject.BimApiImporter = _bimApiImporter;
				}

				return (importer.GetResults(ofType) ?? Enumerable.Empty<ResultsData<T>>())
					.Select(data => new KeyValuePair<IIdeaObject, IIdeaResult>(data.Object, data.Resolve(lc => _bimApiImporter.Get(lc))))
					.ToList();
			});
		}

		public bool IsEmpty => _importers.Count == 0;

		internal void Use(IBimApiImporter bimApiImporter) => _bimApiImporter = bimApiImporter;

		public IEnumerable<KeyValuePair<IIdeaObject, IIdeaResult>> GetResults(IReadOnlyList<IIdeaMember1D> members) =>
			_importers.SelectMany(importer => importer(members)).ToList();
	}
}
