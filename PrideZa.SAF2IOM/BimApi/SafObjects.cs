/*
 * Wraps the workbook's nodes and curve members as BIM API objects, whose ids are their SAF GUIDs
 * as text and whose tokens carry those GUIDs. A member's geometry is fixed: centre-of-gravity
 * alignment, no taper, no mirroring and zero eccentricities. Its results form a tree of one
 * SafResult holding SafSections, each holding one SafSectionResult per load case, which the
 * converter fills.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.BimApi;
using PrideZa.BimApi.Results;
using SyneLin.OpenModel.Model;
using SyneLin.OpenModel.Result;

namespace PrideZa.SAF2IOM.BimApi
{
	/// <summary>A structural point connection of the SAF workbook; its SAF id is its id and token.</summary>
	public sealed class SafNode : IIdeaNode
	{
		public SafNode(Guid safId, string name, IdeaVector3D vector)
		{
			SafId = safId;
			Name = name;
			Vector = vector;
		}

		public Guid SafId { get; }

		public string Id => SafId.ToString();

		public string Name { get; }

		public IdeaVector3D Vector { get; }

		/// <summary>
		/// A new token on each read, carrying the same GUID.
		/// </summary>
		public IIdeaPersistenceToken Token => new PersistenceToken(SafId);
	}

	/// <summary>A structural curve member of the SAF workbook with its internal forces.</summary>
	public sealed class SafMember1D : IIdeaMember1D
	{
		public SafMember1D(Guid safId, string name)
		{
			SafId = safId;
			Name = name;
		}

		public Guid SafId { get; }

		public string Id => SafId.ToString();

		public string Name { get; }

		/// <summary>The nodes the member runs through, first to last.</summary>
		public List<SafNode> Nodes { get; } = new List<SafNode>();

		/// <summary>The internal forces, one result per load case.</summary>
		public List<IIdeaResult> Results { get; } = new List<IIdeaResult>();

		public IIdeaPersistenceToken Token => new PersistenceToken(SafId);

		public Member1DType Type { get; set; }

		public List<IIdeaElement1D> Elements { get; } = new List<IIdeaElement1D>();

		/// <summary>
		/// Null taper: the member keeps one cross-section along its length.
		/// </summary>
		public IIdeaTaper Taper => null;

		public IIdeaCrossSection CrossSection { get; set; }

		public Alignment Alignment => Alignment.CenterOfGravity;

		public bool MirrorY => false;

		public bool MirrorZ => false;

		public IdeaVector3D EccentricityBegin { get; } = new IdeaVector3D(0, 0, 0);

		public IdeaVector3D EccentricityEnd { get; } = new IdeaVector3D(0, 0, 0);

		public InsertionPoints InsertionPoint => InsertionPoints.MiddleCenter;

		public EccentricityReference EccentricityReference => default;

		/// <summary>
		/// The sum of the segment lengths; nodes (0,0,0), (3,0,0) and (3,4,0) give 3 + 4 = 7. It
		/// needs at least one node, since Enumerable.Range throws on a negative count.
		/// </summary>
		public double Length => Enumerable.Range(1, Nodes.Count - 1).Sum(i => Distance(Nodes[i - 1].Vector, Nodes[i].Vector));

		public IEnumerable<IIdeaResult> GetResults() => Results;

		/// <summary>
		/// Euclidean distance, shared with the converter for the coincidence test and the local
		/// system.
		/// </summary>
		internal static double Distance(IdeaVector3D a, IdeaVector3D b) =>
			Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y) + (a.Z - b.Z) * (a.Z - b.Z));
	}

	/// <summary>The results of a member along its length in its local system.</summary>
	internal sealed class SafResult : IIdeaResult
	{
		/// <summary>
		/// Forces are given in each element's local system as built by the converter.
		/// </summary>
		public ResultLocalSystemType CoordinateSystemType => ResultLocalSystemType.Local;

		public List<SafSection> SectionList { get; } = new List<SafSection>();

		public IEnumerable<IIdeaSection> Sections => SectionList;
	}

	internal sealed class SafSection : IIdeaSection
	{
		public SafSection(double position) => Position = position;

		/// <summary>
		/// The distance from the member's start as a fraction of its length, 0 to 1.
		/// </summary>
		public double Position { get; }

		public List<IIdeaSectionResult> ResultList { get; } = new List<IIdeaSectionResult>();

		public IEnumerable<IIdeaSectionResult> Results => ResultList;
	}

	internal sealed class SafSectionResult : IIdeaSectionResult
	{
		public SafSectionResult(IIdeaLoadCase loadCase, InternalForcesData data)
		{
			LoadCase = loadCase;
			Data = data;
		}

		public IIdeaLoadCase LoadCase { get; }

		/// <summary>
		/// InternalForcesData in N and Nm.
		/// </summary>
		public IIdeaResultData Data { get; }
	}
}
