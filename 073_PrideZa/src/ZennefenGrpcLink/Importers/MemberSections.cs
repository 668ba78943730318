using PrideZa.ZennefenGrpcLink.Identifiers;

namespace PrideZa.ZennefenGrpcLink.Importers;

/// <summary>Which side of a jump of the forces a section gives, where two sections share a position.</summary>
internal enum JumpSide
{
	None,
	Before,
	After,
}

/// <summary>The forces of a member at one section, at its position along the member (0 at the start, 1 at the end).</summary>
internal readonly record struct SectionForces(
	double RelativeLocation,
	double N,
	double Qy,
	double Qz,
	double Mx,
	double My,
	double Mz,
	JumpSide Side = JumpSide.None)
{
	public static SectionForces Of(InternalForcesRow row) =>
		new(row.RelativeLocation, row.N, row.Qy, row.Qz, row.Mx, row.My, row.Mz, row.Side);

	/// <summary>A section with no forces known yet at the position.</summary>
	public static SectionForces Missing(double position) =>
		new(position, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN);

	public bool IsMissing => double.IsNaN(N);

	/// <summary>The forces at <paramref name="position"/> on the straight line from <paramref name="a"/> to <paramref name="b"/>.</summary>
	public static SectionForces Between(SectionForces a, SectionForces b, double position)
	{
		double span = b.RelativeLocation - a.RelativeLocation;
		double t = span == 0 ? 0 : (position - a.RelativeLocation) / span;
		double At(double from, double to) => from + (to - from) * t;
		return new SectionForces(position, At(a.N, b.N), At(a.Qy, b.Qy), At(a.Qz, b.Qz), At(a.Mx, b.Mx), At(a.My, b.My), At(a.Mz, b.Mz));
	}
}

/// <summary>The sections of the members by member and loading, collected from the rows of the table.</summary>
internal sealed class MemberSections
{
	/// <summary>Positions this close count as one.</summary>
	internal const double Tolerance = 1e-9;

	public Dictionary<int, Dictionary<LoadIdentifier, List<SectionForces>>> ByMember { get; } = new();

	public void Add(InternalForcesRow row)
	{
		if (!ByMember.TryGetValue(row.MemberNo, out var byLoad))
		{
			byLoad = new Dictionary<LoadIdentifier, List<SectionForces>>();
			ByMember.Add(row.MemberNo, byLoad);
		}

		if (!byLoad.TryGetValue(row.Loading, out var sections))
		{
			sections = new List<SectionForces>();
			byLoad.Add(row.Loading, sections);
		}

		sections.Add(SectionForces.Of(row));
	}

	/// <summary>Orders the sections of each loading along the member, the two sides of a jump in table order.</summary>
	public void Complete()
	{
		foreach (var byLoad in ByMember.Values)
		{
			foreach (var loading in byLoad.Keys.ToList())
			{
				byLoad[loading] = [.. byLoad[loading].OrderBy(s => s.RelativeLocation)];
			}
		}
	}

	/// <summary>Every position any of the loadings has a section at, ascending, each once.</summary>
	public static List<double> UnionOfPositions(IEnumerable<List<SectionForces>> sectionsOfLoadings)
	{
		var positions = new List<double>();
		foreach (double position in sectionsOfLoadings.SelectMany(s => s).Select(s => s.RelativeLocation).OrderBy(p => p))
		{
			if (positions.Count == 0 || position - positions[^1] > Tolerance)
			{
				positions.Add(position);
			}
		}

		return positions;
	}

	/// <summary>
	/// The sections of one loading, sorted along the member, with a section added at each of the positions
	/// it has none at: between two sections its forces lie on the line between them, before the first or
	/// after the last they are those of the nearest one.
	/// </summary>
	public static List<SectionForces> FillMissingPositions(List<SectionForces> sorted, List<double> positions)
	{
		var filled = new List<SectionForces>(sorted);
		foreach (double position in positions)
		{
			if (!sorted.Any(s => Math.Abs(s.RelativeLocation - position) <= Tolerance))
			{
				filled.Add(SectionForces.Missing(position));
			}
		}

		filled = [.. filled.OrderBy(s => s.RelativeLocation)];
		for (int i = 0; i < filled.Count; i++)
		{
			if (!filled[i].IsMissing)
			{
				continue;
			}

			SectionForces? before = null;
			for (int k = i - 1; k >= 0 && before is null; k--)
			{
				before = filled[k].IsMissing ? null : filled[k];
			}

			SectionForces? after = null;
			for (int k = i + 1; k < filled.Count && after is null; k++)
			{
				after = filled[k].IsMissing ? null : filled[k];
			}

			double position = filled[i].RelativeLocation;
			filled[i] = (before, after) switch
			{
				({ } b, { } a) => SectionForces.Between(b, a, position),
				({ } b, null) => b with { RelativeLocation = position, Side = JumpSide.None },
				(null, { } a) => a with { RelativeLocation = position, Side = JumpSide.None },
				_ => filled[i],
			};
		}

		return filled;
	}
}
