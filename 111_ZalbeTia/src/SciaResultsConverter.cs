using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.BimLinkHub.Contracts;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Model;
using SyneLin.OpenModel.Result;
using ResultLoadingType = SyneLin.OpenModel.Result.LoadingType;

namespace ZalbeTia;

/// <summary>
/// Turns the internal forces an export gave its members into the typed 1D results the hub streams: per
/// member, per element, the loadings and for each loading the six forces (N, Qy, Qz, Mx, My, Mz) at each
/// section, packed [loading][section][force].
/// </summary>
internal static class SciaResultsConverter
{
	private const int ValuesPerSection = 6;

	/// <summary>Sections this close to an element's end (as a fraction of the member) lie on it.</summary>
	private const double Tolerance = 1e-9;

	public static IEnumerable<Member1DResultsItem> ToProtoItems(OpenModel model, OpenModelResult results, ISet<int> members, Action<string> log)
	{
		var onMembers = results.ResultOnMembers
			.SelectMany(r => r.Members)
			.Where(r => r.Member.MemberType == MemberType.Member1D)
			.GroupBy(r => r.Member.Id)
			.ToDictionary(g => g.Key, g => g.First());

		foreach (int id in members)
		{
			Member1D? member = model.Member1D.FirstOrDefault(m => m.Id == id);
			if (member == null || !onMembers.TryGetValue(id, out ResultOnMember? onMember))
			{
				log($"member {id} has no results in the last export");
				continue;
			}

			var item = new Member1DResultsItem { MemberId = id };
			foreach (var (element, start, end) in Spans(model, member))
			{
				item.Elements.Add(ElementItem(element, start, end, onMember));
			}

			yield return item;
		}
	}

	/// <summary>The member's elements with where each starts and ends, as fractions of the member's length.</summary>
	private static List<(Element1D Element, double Start, double End)> Spans(OpenModel model, Member1D member)
	{
		var elements = member.Elements1D.Select(r => model.Element1D.Single(e => e.Id == r.Id)).ToList();
		var lengths = elements.Select(e => Length(model, e)).ToList();
		double total = lengths.Sum();
		var spans = new List<(Element1D, double, double)>();
		double at = 0;
		for (int i = 0; i < elements.Count; i++)
		{
			double next = i == elements.Count - 1 || total <= 0 ? 1 : at + lengths[i] / total;
			spans.Add((elements[i], at, next));
			at = next;
		}

		return spans;
	}

	private static double Length(OpenModel model, Element1D element)
	{
		LineSegment3D segment = model.LineSegment3D.Single(s => s.Id == element.Segment.Id);
		Point3D a = model.Point3D.Single(p => p.Id == segment.StartPoint.Id);
		Point3D b = model.Point3D.Single(p => p.Id == segment.EndPoint.Id);
		return Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y) + (a.Z - b.Z) * (a.Z - b.Z));
	}

	/// <summary>
	/// The sections lying on the element, at their position along it from 0 to 1, under the load cases
	/// that every one of them has.
	/// </summary>
	private static Element1DResultsItem ElementItem(Element1D element, double start, double end, ResultOnMember onMember)
	{
		var sections = onMember.Results
			.Where(s => s.AbsoluteRelative >= start - Tolerance && s.AbsoluteRelative <= end + Tolerance)
			.OrderBy(s => s.AbsoluteRelative)
			.ToList();
		var loadings = sections.Count == 0
			? new List<int>()
			: sections[0].Results.Select(r => r.Loading.Id)
				.Where(loading => sections.All(s => s.Results.Any(r => r.Loading.Id == loading)))
				.Distinct()
				.ToList();

		var item = new Element1DResultsItem
		{
			ElementId = element.Id,
			SectionCount = sections.Count,
			ValueCountInSection = ValuesPerSection,
		};
		item.PositionsOnElement.AddRange(sections.Select(s => end > start ? Math.Clamp((s.AbsoluteRelative - start) / (end - start), 0, 1) : 0));
		foreach (int loading in loadings)
		{
			item.Loadings.Add(new LoadingRef { Type = PrideZa.BimLinkHub.Contracts.LoadingType.LoadCase, Id = loading });
			foreach (ResultOnSection section in sections)
			{
				ResultOfInternalForces forces = section.Results.First(r => r.Loading.Id == loading && r.Loading.LoadingType == ResultLoadingType.LoadCase);
				item.Values.Add((float)forces.N);
				item.Values.Add((float)forces.Qy);
				item.Values.Add((float)forces.Qz);
				item.Values.Add((float)forces.Mx);
				item.Values.Add((float)forces.My);
				item.Values.Add((float)forces.Mz);
			}
		}

		return item;
	}
}
