using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.ZennefenGrpcLink.Identifiers;
using PrideZa.ZennefenGrpcLink.Importers;

namespace PrideZa.ZennefenGrpcLink.ModelCoordinator;

/// <summary>
/// Divides the internal forces of a member into the elements it consists of.
///
/// One value per section per load case, packed as
/// [loadCase][section][<see cref="ValuesPerSection"/>].
/// </summary>
internal static class ElementForces
{
	/// <summary>N, Qy, Qz, Mx, My and Mz.</summary>
	public const int ValuesPerSection = 6;

	/// <summary>
	/// Positions within this distance of an element end count as lying on that node.
	/// </summary>
	private const double NodeTolerance = 1e-6;

	/// <summary>
	/// Splits one member: for every element the forces of all loads at the union of
	/// the section positions on that element.
	/// </summary>
	public static List<OnElement> Split(
		IReadOnlyList<MemberSegment> segments,
		IReadOnlyList<LoadIdentifier> loads,
		IReadOnlyDictionary<LoadIdentifier, List<SectionForces>> sectionsByLoad)
	{
		var onElements = new List<OnElement>(segments.Count);

		for (var i = 0; i < segments.Count; i++)
		{
			var segment = segments[i];

			// Jump sides only matter at nodes shared by two elements. The member's first start and
			// last end have no neighbouring element to hand a side to.
			var perLoad = loads
				.Select(load => SectionsOn(
					segment,
					sectionsByLoad[load],
					startsAtNode: i > 0,
					endsAtNode: i < segments.Count - 1))
				.ToList();

			var positions = MemberSections.UnionOfPositions(perLoad.Select(o => o.Sections));

			// Every element needs values at both its nodes, so missing end positions are added and
			// later interpolated from the nearest sections.
			if (positions.Count == 0 || positions[0] > segment.Start + NodeTolerance)
			{
				positions.Insert(0, segment.Start);
			}

			if (positions[^1] < segment.End - NodeTolerance)
			{
				positions.Add(segment.End);
			}

			// [loadCase][section][ValuesPerSection]
			var sections = new float[loads.Count * positions.Count * ValuesPerSection];

			for (var load = 0; load < perLoad.Count; load++)
			{
				for (var k = 0; k < positions.Count; k++)
				{
					var section = perLoad[load].At(positions[k]);
					// E.g. 4 positions, load 1, position 2: (1*4+2)*6 = 36, so N sits at index 36
					// and Mz at 41.
					var index = (load * positions.Count + k) * ValuesPerSection;
					sections[index + 0] = (float)section.N;
					sections[index + 1] = (float)section.Qy;
					sections[index + 2] = (float)section.Qz;
					sections[index + 3] = (float)section.Mx;
					sections[index + 4] = (float)section.My;
					sections[index + 5] = (float)section.Mz;
				}
			}

			onElements.Add(new OnElement(
				segment,
				PositionsOnElement(positions, segment),
				sections));
		}

		return onElements;
	}

	/// <summary>
	/// Positions along the element, from 0 at its start node to 1 at its end node.
	/// </summary>
	private static double[] PositionsOnElement(List<double> positions, MemberSegment segment)
	{
		// The first entry stays 0 and the last is set to 1, so the nodes land exactly on the
		// element ends; inner entries are clamped into [0, 1]. For example, 0.5 on an element from
		// 0.25 to 0.75 gives 0.5.
		var length = segment.End - segment.Start;
		var relative = new double[positions.Count];
		for (var k = 1; k < positions.Count - 1; k++)
		{
			relative[k] = Math.Clamp((positions[k] - segment.Start) / length, 0.0, 1.0);
		}

		relative[^1] = 1.0;
		return relative;
	}

	/// <summary>
	/// The sections of one load inside the element, with the nearest section before it
	/// and the nearest one after it where the element has none at its ends.
	/// </summary>
	private static LoadOnElement SectionsOn(
		MemberSegment segment,
		List<SectionForces> sections,
		bool startsAtNode,
		bool endsAtNode)
	{
		var onElement = new List<SectionForces>();
		SectionForces? before = null;
		SectionForces? after = null;

		// before keeps the last section seen in front of the element, and after keeps the first
		// one seen beyond it. At a shared node, the Before side of a jump goes to the previous
		// element and the After side to the next.
		foreach (var section in sections)
		{
			var position = section.RelativeLocation;
			var atStart = Math.Abs(position - segment.Start) <= NodeTolerance;
			var atEnd = Math.Abs(position - segment.End) <= NodeTolerance;

			if (position < segment.Start - NodeTolerance
			    || (atStart && startsAtNode && section.Side == JumpSide.Before))
			{
				before = section;
			}
			else if (position > segment.End + NodeTolerance
			         || (atEnd && endsAtNode && section.Side == JumpSide.After))
			{
				after ??= section;
			}
			else
			{
				onElement.Add(section);
			}
		}

		// An outside neighbour is only kept where the element has no section of its own at that
		// end.
		var startsWithSection = onElement.Count > 0
			&& onElement[0].RelativeLocation <= segment.Start + NodeTolerance;
		var endsWithSection = onElement.Count > 0
			&& onElement[^1].RelativeLocation >= segment.End - NodeTolerance;

		return new LoadOnElement(
			onElement,
			Before: startsWithSection ? null : before,
			After: endsWithSection ? null : after);
	}

	/// <summary>
	/// The sections of one load at an element, as a function along it, including the
	/// nearest sections outside of it on either side.
	/// </summary>
	private sealed record LoadOnElement(
		List<SectionForces> Sections,
		SectionForces? Before,
		SectionForces? After)
	{
		private readonly List<SectionForces> _withSides = WithSides(Before, Sections, After);

		public SectionForces At(double position)
		{
			// Past the last section the last value is returned unchanged. Before the first
			// section, the first is returned, since there is nothing to interpolate from.
			var i = 0;
			while (i < _withSides.Count && _withSides[i].RelativeLocation < position)
			{
				i++;
			}

			if (i == _withSides.Count)
			{
				return _withSides[^1];
			}

			var section = _withSides[i];
			SectionForces? previous = i > 0 ? _withSides[i - 1] : null;
			var distanceRight = section.RelativeLocation - position;

			// Both sections lying where the jump is counts as one; which one is taken
			// then decides which side of the jump the element's node gets.
			if (previous != null
				&& position - previous.Value.RelativeLocation < 1e-7
				&& position - previous.Value.RelativeLocation <= distanceRight)
			{
				return previous.Value;
			}

			if (distanceRight < 1e-7 || previous == null)
			{
				return section;
			}

			return SectionForces.Between(previous.Value, section, position);
		}

		private static List<SectionForces> WithSides(
			SectionForces? before,
			List<SectionForces> sections,
			SectionForces? after)
		{
			var onMember = new List<SectionForces>(sections.Count + 2);
			if (before != null)
			{
				onMember.Add(before.Value);
			}

			onMember.AddRange(sections);
			if (after != null)
			{
				onMember.Add(after.Value);
			}

			return onMember;
		}
	}
}
