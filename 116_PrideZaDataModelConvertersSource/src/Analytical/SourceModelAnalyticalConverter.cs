/*
 * Drives the analytical converters over a whole open model (the job OpenModelToAnalyticalModelExporter
 * of 028 hands it): points, 1D and 2D members, load cases and combinations go through the context,
 * which pulls in their elements, nodes, materials, cross-sections and load groups; the model is then
 * built from everything the context converted. ConvertResults lays the open model's results onto the
 * converted 1D elements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Result;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Converters.Source.Diagnostics.Analytical;
using PrideZa.DataModel.Source.Analytical;
using PrideZa.DataModel.Source.Analytical.Entities;
using SourceCrossSection = PrideZa.DataModel.Source.CrossSections.CrossSection;
using PrideZa.DataModel.Source.Materials;
using Node = PrideZa.DataModel.Common.Entities.Node;

namespace PrideZa.DataModel.Converters.Source.Analytical;

/// <summary>
/// Converts a whole open model into a <see cref="SourceModelAnalytical"/> through a converter context
/// over the provider of <see cref="IomToAnalyticalConvProviderFactory"/>.
/// </summary>
public class SourceModelAnalyticalConverter
{
	/// <param name="logger">The converters' logger; this driver writes nothing of its own.</param>
	public SourceModelAnalyticalConverter(IAnalyticalSourceConvertersLoggers logger)
	{
	}

	public SourceModelAnalytical Convert(ConverterContext<OpenElementId, Entity, ItemKey, SyneLin.OpenModel.OpenModel> ctx, SyneLin.OpenModel.OpenModel openModel)
	{
		ArgumentNullException.ThrowIfNull(ctx);
		ArgumentNullException.ThrowIfNull(openModel);

		foreach (var point in openModel.Point3D)
			ctx.Import<Node>(point);
		foreach (var member in openModel.Member1D)
			ctx.Import<Member1D>(member);
		foreach (var member in openModel.Member2D)
			ctx.Import<Member2D>(member);
		foreach (var loadCase in openModel.LoadCase)
			ctx.Import<LoadCase>(loadCase);
		foreach (var combination in openModel.CombiInput)
			ctx.Import<LoadCombination>(combination);

		var nodes = new Dictionary<int, Node>();
		var materials = new Dictionary<int, MaterialBase>();
		var crossSections = new Dictionary<int, SourceCrossSection>();
		var members1D = new Dictionary<int, Member1D>();
		var elements1D = new Dictionary<int, Element1D>();
		var members2D = new Dictionary<int, Member2D>();
		var elements2D = new Dictionary<int, Element2D>();
		var loadGroups = new Dictionary<int, LoadGroup>();
		var loadCases = new Dictionary<int, LoadCase>();
		var combinations = new Dictionary<int, LoadCombination>();
		// Each target lands in the table of its kind under its open-model id.
		foreach (var pair in ctx.GetProcessedItemsMap())
		{
			int id = pair.Key.Id;
			switch (pair.Value.Target)
			{
				case Node node: nodes[id] = node; break;
				case MaterialBase material: materials[id] = material; break;
				case SourceCrossSection css: crossSections[id] = css; break;
				case Element1D element: elements1D[id] = element; break;
				case Member1D member: members1D[id] = member; break;
				case Element2D element: elements2D[id] = element; break;
				case Member2D member: members2D[id] = member; break;
				case LoadGroup group: loadGroups[id] = group; break;
				case LoadCase loadCase: loadCases[id] = loadCase; break;
				case LoadCombination combination: combinations[id] = combination; break;
			}
		}

		return new SourceModelAnalytical
		{
			Nodes = nodes.ToEntityDictionary(),
			Materials = materials.ToEntityDictionary(),
			CrossSections = crossSections.ToEntityDictionary(),
			Members1D = members1D.ToEntityDictionary(),
			Elements1D = elements1D.ToEntityDictionary(),
			Members2D = members2D.ToEntityDictionary(),
			Elements2D = elements2D.ToEntityDictionary(),
			LoadGroups = loadGroups.ToEntityDictionary(),
			LoadCases = loadCases.ToEntityDictionary(),
			LoadCombinations = combinations.ToEntityDictionary(),
		};
	}

	/// <summary>
	/// Gives each 1D element of <paramref name="model"/> the results the open model holds for it (a
	/// member's results go to its element when it has just one). Values are laid out loading by
	/// loading, in the order the loadings first appear, each with one entry per section, sections by
	/// ascending position. Results of an element or loading the model lacks are left out and noted.
	/// </summary>
	public SourceModelAnalytical ConvertResults(SourceModelAnalytical model, OpenModelResult openModelResult, ConversionNotes? notes)
	{
		ArgumentNullException.ThrowIfNull(model);
		if (openModelResult == null)
			return model;

		var elements = new Dictionary<int, Element1D>(model.Elements1D);
		foreach (var result in openModelResult.ResultOnMembers.SelectMany(r => r.Members))
		{
			int? key = ElementKeyOf(model, result.Member);
			if (key == null)
			{
				notes?.Add(new ConversionNote(ConversionNoteKind.ResultsSkipped, $"{result.Member.MemberType} {result.Member.Id}"));
				continue;
			}

			var sections = result.Results.OrderBy(s => s.AbsoluteRelative).ToList();
			var loadings = new List<(LoadingType Type, int Id, Loading Loading)>();
			foreach (var loading in sections.SelectMany(s => s.Results).Select(r => r.Loading).Where(l => l != null))
			{
				if (loadings.Any(l => l.Type == loading.LoadingType && l.Id == loading.Id))
					continue;
				Loading converted = loading.LoadingType == LoadingType.LoadCase
					? model.LoadCases.TryGetValue(loading.Id, out var loadCase) ? loadCase : null
					: model.LoadCombinations.TryGetValue(loading.Id, out var combination) ? combination : null;
				if (converted == null)
				{
					notes?.Add(new ConversionNote(ConversionNoteKind.ResultsSkipped, $"{loading.LoadingType} {loading.Id}"));
					continue;
				}

				loadings.Add((loading.LoadingType, loading.Id, converted));
			}

			if (loadings.Count == 0)
				continue;

			var values = new List<InternalForces>();
			foreach (var loading in loadings)
			{
				foreach (var section in sections)
				{
					var forces = section.Results.FirstOrDefault(r => r.Loading?.LoadingType == loading.Type && r.Loading.Id == loading.Id)
						?? throw new InvalidOperationException($"{result.Member.MemberType} {result.Member.Id} has no result of {loading.Type} {loading.Id} at position {section.AbsoluteRelative}.");
					values.Add(new InternalForces((float)forces.N, (float)forces.Qy, (float)forces.Qz, (float)forces.Mx, (float)forces.My, (float)forces.Mz));
				}
			}

			elements[key.Value] = elements[key.Value] with
			{
				ResultsOnElement = new ResultsOnElement
				{
					Loadings = loadings.Select(l => l.Loading).ToEntityList(),
					SectionCount = sections.Count,
					PositionsOnElement = sections.Select(s => s.AbsoluteRelative).ToList(),
					Values = values,
				},
			};
		}

		return model with { Elements1D = elements.ToEntityDictionary() };
	}

	/// <summary>
	/// The key in <see cref="SourceModelAnalytical.Elements1D"/> of the element the results are for, or
	/// null when the model has no such element.
	/// </summary>
	private static int? ElementKeyOf(SourceModelAnalytical model, ResultMember member)
	{
		if (member == null)
			return null;
		if (member.MemberType == MemberType.Element1D)
			return model.Elements1D.ContainsKey(member.Id) ? member.Id : null;
		if (!model.Members1D.TryGetValue(member.Id, out var member1D) || member1D.Elements.Count != 1)
			return null;
		var element = member1D.Elements[0];
		foreach (var entry in model.Elements1D)
		{
			if (entry.Value.Id == element.Id)
				return entry.Key;
		}

		return null;
	}
}
