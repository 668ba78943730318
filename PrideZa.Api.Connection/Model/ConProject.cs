using System;
using System.Collections.Generic;
using SyneLin.OpenModel;

namespace PrideZa.Api.Connection.Model
{
	/// <summary>A project a client holds open: its id, its header and its connections.</summary>
	public class ConProject
	{
		public Guid ProjectId { get; set; }

		public ConProjectData ProjectInfo { get; set; }

		public List<ConConnection> Connections { get; set; } = new List<ConConnection>();
	}

	/// <summary>The header of a project.</summary>
	public class ConProjectData
	{
		public string Name { get; set; }

		public string Author { get; set; }

		public string Description { get; set; }

		public string ProjectNumber { get; set; }

		public DateTime? Date { get; set; }

		/// <summary>The country (design code family) of the project.</summary>
		public CountryCode CountryCode { get; set; }
	}

	/// <summary>One connection of a project as a client sees it.</summary>
	public class ConConnection
	{
		public int Id { get; set; }

		public string Identifier { get; set; }

		public string Name { get; set; }

		public string Description { get; set; }
	}

	/// <summary>
	/// What to import from an open model: the ids of its connection points to make connections of, or all of
	/// them when <see cref="ConnectionIds"/> is null or empty.
	/// </summary>
	public class ConIomImportOptions
	{
		public List<int> ConnectionIds { get; set; }
	}
}
