/*
 * Converts a CI structural model into an analytical source model in two passes. Convert walks the
 * model's container storage in a fixed order: points, 1D members, 2D members, load cases, then
 * combinations. It imports each item through the shared converter context, then builds the
 * SourceModelAnalytical from everything the context has recorded as processed. Because the map
 * decides what appears, entities reached through nested imports (materials, cross sections,
 * elements, load groups) are collected too. ConvertResults runs afterwards with the same context
 * and the model Convert produced; it reads internal forces from the solver results file and
 * attaches them to matching 1D elements. Both passes log start, success with counts and timing, or
 * failure before rethrowing.
 */
using CI;
using CI.Common;
using CI.DataModel;
using CI.Geometry3D;
using GALVENO.Results.ResultsFile.SolverK2;
using CI.StructModel;
using CI.StructModel.Loading;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Converters.StructuralModel.Diagnostics.Analytical;
using PrideZa.DataModel.Source.Analytical;
using PrideZa.DataModel.Source.Analytical.Entities;
using PrideZa.DataModel.Source.CrossSections;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Entity = PrideZa.DataModel.Entity;
using Loading = PrideZa.DataModel.Source.Analytical.Entities.Loading;
using LoadGroup = PrideZa.DataModel.Source.Analytical.LoadGroup;
using LoadCase = PrideZa.DataModel.Source.Analytical.LoadCase;
using LoadCombination = PrideZa.DataModel.Source.Analytical.LoadCombination;
using MaterialBase = PrideZa.DataModel.Source.Materials.MaterialBase;
using Member1D = PrideZa.DataModel.Source.Analytical.Entities.Member1D;
using Member2D = PrideZa.DataModel.Source.Analytical.Entities.Member2D;
using Node = PrideZa.DataModel.Common.Entities.Node;

namespace PrideZa.DataModel.Converters.StructuralModel.Analytical
{
	// Inside the namespace, so that it wins over the namespace ...StructuralModel.CrossSection.
	using CrossSection = PrideZa.DataModel.Source.CrossSections.CrossSection;

	/// <summary>
	/// Represents a structural model converter class.
	/// </summary>
	public class StructuralModelConverter
	{
        private readonly IAnalyticalModelConverterLogger _logger;
        /// <summary>
        /// Used only by ReadResults to load the solver's internal forces from a file path.
        /// </summary>
        private readonly IInternalForcesReader _resultsReader;

        /// <summary>
        /// Initializes a new instance of the <see cref="StructuralModelConverter" /> class.
        /// </summary>
        /// <param name="resultsReader">Reader of data from analysis solver results.</param>
        /// <param name="logger">Logger.</param>
        public StructuralModelConverter(IInternalForcesReader resultsReader, IAnalyticalModelConverterLogger logger)
        {
            _logger = logger;
            _resultsReader = resultsReader;
        }

        /// <summary>
        /// Converts the CI structural model to the analytical source model.
        /// </summary>
        /// <param name="ctx">The converter context.</param>
        /// <param name="structuralModel">The structural model to be converted.</param>
        /// <returns>The converted analytical source model.</returns>
        /// <exception cref="ArgumentNullException">Thrown when the structuralModel is null.</exception>
        public SourceModelAnalytical Convert(ConverterContext<IModelItem, Entity, ItemKey, object> ctx, IStructuralModel structuralModel)
		{
            // The null check runs before the stopwatch and the start log, so a null model produces
            // no failure log entry.
            if (structuralModel is null)
            {
                throw new ArgumentNullException(nameof(structuralModel));
            }
            Stopwatch sw = Stopwatch.StartNew();
            try
            {
                _logger.AnalyticalModelStarted();
                IContainerStorage storage = structuralModel.ContainerStorage;
                // These count source items visited, not converted entities; they are logged next
                // to the resulting dictionary sizes so the two can be compared. Nodes are not
                // counted here; the log uses the converted node count instead.
                int member1DCount = 0;
                int member2DCount = 0;
                int loadCaseCount = 0;
                int combinationCount = 0;
                // Only concrete Point3D instances become nodes, so other IPoint3D implementations
                // are skipped; the sequence is materialised into a list before any import runs.
                foreach (Point3D point in storage.GetContainer<CI.Geometry3D.IPoint3D>().OfType<Point3D>().ToList())
                {
                    ctx.Import<PrideZa.DataModel.Common.Entities.Node>(point);
                }

                foreach (CI.StructModel.Structure.IMember1D member1D in storage.GetContainer<CI.StructModel.Structure.IMember1D>())
                {
                    ctx.Import<PrideZa.DataModel.Source.Analytical.Entities.Member1D>(member1D);
                    member1DCount++;
                }

                foreach (CI.StructModel.Structure.IMember2D member2D in storage.GetContainer<CI.StructModel.Structure.IMember2D>())
                {
                    ctx.Import<PrideZa.DataModel.Source.Analytical.Entities.Member2D>(member2D);
                    member2DCount++;
                }

                foreach (ILoadCase loadCase in storage.GetContainer<ILoadCase>())
                {
                    ctx.Import<PrideZa.DataModel.Source.Analytical.LoadCase>(loadCase);
                    loadCaseCount++;
                }

                foreach (ICombiInput combination in storage.GetContainer<ICombiInput>())
                {
                    ctx.Import<PrideZa.DataModel.Source.Analytical.LoadCombination>(combination);
                    combinationCount++;
                }

                // The map holds every item the context has processed, including anything imported
                // earlier with the same context.
                var data = CreateSourceModelAnalyticalFromMap(ctx.GetProcessedItemsMap());

                sw.Stop();
                _logger.AnalyticalModelSucceeded(
                    data.Id, sw.Elapsed, member1DCount,
                    data.Elements1D.Count, member2DCount,
                    data.Elements2D.Count, data.Nodes.Count, loadCaseCount, combinationCount);
                return data;
            }
            catch (Exception ex)
            {
                sw.Stop();
                _logger.AnalyticalModelFailed(ex);
                // A bare throw rethrows the original exception with its stack trace after the
                // failure is logged.
                throw;
            }
        }

        public SourceModelAnalytical ConvertResults(
            ConverterContext<IModelItem, Entity, ItemKey, object> ctx,
            SourceModelAnalytical sourceModelWithoutResults,
            IStructuralModel structuralModel)
        {
            if (structuralModel is null)
            {
                throw new ArgumentNullException(nameof(structuralModel));
            }
            Stopwatch sw = Stopwatch.StartNew();
            try
            {
                _logger.ResultsConversionStarted();
                // This must be the context used by Convert, otherwise the ItemKey lookups below
                // find no Element1D targets.
                var iomMap = ctx.GetProcessedItemsMap();
                var originalLoadCases = structuralModel.ContainerStorage.GetContainer<ILoadCase>().ToList();
                var originalElements = structuralModel.ContainerStorage.GetContainer<CI.StructModel.Structure.IElement1D>().ToList();
                // Loadings are keyed by the original load case Id and include only load cases that
                // also exist in the converted model.
                var loadings = CreateLoadings(originalLoadCases, sourceModelWithoutResults.LoadCases);
                var results = ReadResults(structuralModel.WorkingDirectory);

                // With no results, the input model is returned as is, and no success is logged and
                // the stopwatch is left running.
                if (results == null)
                {
                    return sourceModelWithoutResults;
                }

                // A copy of the element dictionary is made, so the input model is not changed;
                // updated elements replace entries in the copy.
                var element1d = new Dictionary<int, Element1D>(sourceModelWithoutResults.Elements1D);

                foreach (var currentOrigElement in originalElements)
                {
                    // The key is built from the runtime type and Id of the original element,
                    // matching how the context recorded it, and only targets that are Element1D
                    // receive results.
                    if (iomMap.TryGetValue(new ItemKey(currentOrigElement.GetType(), currentOrigElement.Id), out var pair)
                        && pair.Target is Element1D targetElement)
                    {
                        var resOnElement = CreateResultsOnElement(currentOrigElement.Id, loadings, results);

                        if (resOnElement != null)
                        {
                            // This relies on the converted dictionary being keyed by the same Id,
                            // which CreateSourceModelAnalyticalFromMap guarantees by using the
                            // source key's Id. Elements without results keep their original
                            // record.
                            element1d[currentOrigElement.Id] = targetElement with {ResultsOnElement = resOnElement};
                        }
                    }
                }

                sw.Stop();
                // element1d.Count is the total number of 1D elements, not the number that received
                // results.
                _logger.ResultsConversionSucceeded(sw.Elapsed, element1d.Count, loadings.Count);
                return sourceModelWithoutResults with {Elements1D = element1d.ToEntityDictionary()};
            }
            catch (Exception e)
            {
                sw.Stop();
                _logger.ResultsConversionFailed(e);
                throw;
            }
        }

        /// <summary>
        /// Returns null when the results hold no entry for the element or no load cases for it.
        /// Values is a flat list with one block of SectionCount entries per loading, in ascending
        /// loading Id order. For example, loadings 3 and 7 with 4 sections give 8 values: the first
        /// 4 belong to loading 3 and the last 4 to loading 7.
        /// </summary>
        private static ResultsOnElement CreateResultsOnElement(
            int originalElementId,
            Dictionary<int, Loading> loadings,
            InternalForcesReadResult allResults)
        {
            if (!allResults.Elements.TryGetValue(originalElementId, out var element))
            {
                return null;
            }

            if (element.LoadCases.Count == 0)
            {
                return null;
            }

            List<InternalForces> values = new List<InternalForces>();
            List<double> sections = new List<double>();

            // This lazy ordering is enumerated twice, once for values and once for Loadings, and
            // both passes yield the same order.
            var orderedLoadings = loadings.OrderBy(x => x.Key);

            // The first load case defines the section positions. Every other load case must have
            // the same number of sections, and each position must be equal within 1e-10, or an
            // exception is thrown.
            var firstLoadCase = element.LoadCases.First();
            firstLoadCase.Value.Sections.ForEach(x => sections.Add(x.RelativePosition));
            foreach (var (_, loadCase) in element.LoadCases)
            {
                var positions = loadCase.Sections.Select(x => x.RelativePosition).ToList();
                if (sections.Length() != positions.Length())
                {
                    throw new Exception("There are different count of sections for some load cases on one element");
                }

                for (int i = 0; i < sections.Length(); i++)
                {
                    if (!sections[i].IsEqual(positions[i], 1e-10))
                    {
                        throw new Exception("There are different sections (values) for some load cases on one element");
                    }
                }
            }

            foreach (var idLoading in orderedLoadings)
            {
                // Loadings with no results on this element are skipped, and result load cases with
                // no matching loading are never read.
                if (element.LoadCases.TryGetValue(idLoading.Key, out var loadCase))
                {
                    foreach (var section in loadCase.Sections)
                    {
                        var internalForces = new InternalForces(section.N,
                            section.Vy, section.Vz, section.Mx, section.My, section.Mz);
                        values.Add(internalForces);
                    }
                }
            }

            // Loadings uses the same filter as the values loop, so the k-th loading owns values
            // k*SectionCount through (k+1)*SectionCount-1.
            var ret = new ResultsOnElement
            {
                Loadings = orderedLoadings.Where(x => element.LoadCases.ContainsKey(x.Key)).Select(x => x.Value).ToEntityList(),
                PositionsOnElement = sections,
                SectionCount = sections.Count,
                Values = values
            };

            return ret;
        }

        private InternalForcesReadResult ReadResults(string structModelWorkingDirectory)
        {
            // The path is the working directory joined with the analysis model directory and the
            // solver's relative result location.
            var resultsFile = Path.Combine(structModelWorkingDirectory,
                DefaultFileNames.AnalysisModelDirectory, DefaultFileNames.K2SolverRelativeResultLocation);
            // A null return is treated by ConvertResults as "no results" and leaves the model
            // unchanged.
            return _resultsReader.ReadForces(resultsFile);
        }

        /// <summary>
        /// Dictionary.Add throws if the original list contains two load cases with the same Id.
        /// </summary>
        private static Dictionary<int, Loading> CreateLoadings(
            List<ILoadCase> originalLoadCases,
            EntityDictionary<int, LoadCase> convertedLoadCases)
        {
            var ret = new Dictionary<int, Loading>();

            foreach (var loadCase in originalLoadCases)
            {
                if (convertedLoadCases.TryGetValue(loadCase.Id, out LoadCase convertedLC))
                {
                    ret.Add(loadCase.Id, convertedLC);
                }
            }

            return ret;
        }

        /// <summary>
        /// Each processed target is routed by its runtime type into a dictionary keyed by its
        /// source key's Id; targets of any other type are ignored. Add throws if two processed
        /// items whose targets share a type also share an Id, for example items from different
        /// source types.
        /// </summary>
        private static SourceModelAnalytical CreateSourceModelAnalyticalFromMap(
            IReadOnlyDictionary<ItemKey, ConverterContext<IModelItem, Entity, ItemKey, object>.ConvertedPair> iomMap)
        {
            var nodes = new Dictionary<int, Node>();
            var materials = new Dictionary<int, MaterialBase>();
            var csecs = new Dictionary<int, CrossSection>();
            var members1d = new Dictionary<int, Member1D>();
            var elements1d = new Dictionary<int, Element1D>();
            var members2d = new Dictionary<int, Member2D>();
            var elements2d = new Dictionary<int, Element2D>();
            var loadGroups = new Dictionary<int, LoadGroup>();
            var loadCases = new Dictionary<int, LoadCase>();
            var loadCombinations = new Dictionary<int, LoadCombination>();


            foreach (var pair in iomMap)
            {
                // A target that matches several patterns goes only into the first matching case.
                switch (pair.Value.Target)
                {
                    case Node node:
                        nodes.Add(pair.Key.Id, node);
                        break;
                    case MaterialBase material:
                        materials.Add(pair.Key.Id, material);
                        break;
                    case CrossSection crossSection:
                        csecs.Add(pair.Key.Id, crossSection);
                        break;
                    case Element1D element1d:
                        elements1d.Add(pair.Key.Id, element1d);
                        break;
                    case Member1D member1d:
                        members1d.Add(pair.Key.Id, member1d);
                        break;
                    case Element2D element2d:
                        elements2d.Add(pair.Key.Id, element2d);
                        break;
                    case Member2D member2d:
                        members2d.Add(pair.Key.Id, member2d);
                        break;
                    case LoadGroup loadGroup:
                        loadGroups.Add(pair.Key.Id, loadGroup);
                        break;
                    case LoadCase loadCase:
                        loadCases.Add(pair.Key.Id, loadCase);
                        break;
                    case LoadCombination loadCombination:
                        loadCombinations.Add(pair.Key.Id, loadCombination);
                        break;
                }
            }

            // All collections are exposed as entity dictionaries; the model's Id comes from the
            // object initialiser defaults, not from the map.
            return new SourceModelAnalytical
            {
                Nodes = nodes.ToEntityDictionary(),
                Elements1D = elements1d.ToEntityDictionary(),
                Members1D = members1d.ToEntityDictionary(),
                Members2D = members2d.ToEntityDictionary(),
                Elements2D = elements2d.ToEntityDictionary(),
                Materials = materials.ToEntityDictionary(),
                CrossSections = csecs.ToEntityDictionary(),
                LoadGroups = loadGroups.ToEntityDictionary(),
                LoadCases = loadCases.ToEntityDictionary(),
                LoadCombinations = loadCombinations.ToEntityDictionary()
            };
        }
    }
}
