using System;
using System.Collections.Generic;
using PrideZa.BimApi;
using SyneLin.OpenModel;

namespace PrideZa.SAF2IOM.BimApi
{
	/// <summary>The objects of the BIM API read from one SAF workbook.</summary>
	public sealed class SAFModel
	{
		public CountryCode CountryCode { get; set; }

		public List<SafNode> Nodes { get; } = new List<SafNode>();

		/// <summary>The members, less those withheld (<see cref="SkippedMembers"/>).</summary>
		public List<SafMember1D> Members { get; } = new List<SafMember1D>();

		public List<IIdeaLoadCase> LoadCases { get; } = new List<IIdeaLoadCase>();

		/// <summary>
		/// The SAF ids of the objects the user selected; the other members in the workbook are their
		/// surroundings. Null when the whole workbook is the selection.
		/// </summary>
		public List<Guid> Selection { get; set; }

		/// <summary>The members withheld because two of their consecutive nodes coincide.</summary>
		public List<SkippedSafMember> SkippedMembers { get; } = new List<SkippedSafMember>();
	}

	/// <summary>A member the conversion withheld, with the two nodes that coincide.</summary>
	public sealed class SkippedSafMember
	{
		public SkippedSafMember(string id, string name, string firstNodeName, string secondNodeName)
		{
			Id = id;
			Name = name;
			FirstNodeName = firstNodeName;
			SecondNodeName = secondNodeName;
		}

		/// <summary>The member's id among the objects of the BIM API (its SAF id).</summary>
		public string Id { get; }

		public string Name { get; }

		public string FirstNodeName { get; }

		public string SecondNodeName { get; }
	}
}
