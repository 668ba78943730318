using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using CI.StructModel.CodeEditions;
using ConModeler.ConnectionPlugIn;
using PrideZa.SharedSettings.Models;
using SyneLin.Connections.Data;
using SyneLin.WsLib;
using SyneLin.WsLibCssService;

namespace ConModeler.Data
{
	/// <summary>
	/// The data of a connection project: its header and its connections by id. A new project
	/// (<see cref="CreateDefault"/>) follows one design code and holds no connection.
	/// </summary>
	public class ConDataContract
	{
		public ConProjectHeader ProjectInfo { get; set; } = new ConProjectHeader();

		public Dictionary<int, ConnData> Connections { get; set; } = new Dictionary<int, ConnData>();

		/// <summary>The project's library of materials by library id (what <see cref="MatOpCmdProp"/> refers to).</summary>
		public Dictionary<int, WsLibData> Material { get; set; } = new Dictionary<int, WsLibData>();

		/// <summary>The project's library of cross-sections by library id.</summary>
		public Dictionary<int, WsLibData> CrossSection { get; set; } = new Dictionary<int, WsLibData>();

		/// <summary>The project's library of bolt (and anchor) assemblies by library id.</summary>
		public Dictionary<int, WsLibData> BoltAssembly { get; set; } = new Dictionary<int, WsLibData>();

		/// <summary>The project's library of pins by library id.</summary>
		public Dictionary<int, WsLibData> Pin { get; set; } = new Dictionary<int, WsLibData>();

		/// <summary>
		/// The project's layer of the shared settings while the project is open (a settings provider reads it
		/// once the project is connected to it); not written with the project.
		/// </summary>
		[JsonIgnore]
		public Dictionary<Key, object> ProjectSettings { get; set; } = new Dictionary<Key, object>();

		/// <summary>An empty project of <paramref name="designCode"/>, dated today.</summary>
		public static ConDataContract CreateDefault(CodeType designCode = CodeType.AISC)
			=> new ConDataContract { ProjectInfo = new ConProjectHeader { DesignCode = designCode, Date = DateTime.Today } };
	}

	/// <summary>The header of a connection project.</summary>
	public class ConProjectHeader
	{
		public string Name { get; set; }

		public string Author { get; set; }

		public string Description { get; set; }

		public string ProjectNumber { get; set; }

		public DateTime? Date { get; set; }

		public CodeType DesignCode { get; set; }
	}

	/// <summary>One connection of a project: its id in the project and its header.</summary>
	public class ConnData
	{
		public int Id { get; set; }

		public ConnHeaderData Header { get; set; } = new ConnHeaderData();

		/// <summary>The members (beam segments) by beam id.</summary>
		public Dictionary<int, BeamData> Beams { get; set; } = new Dictionary<int, BeamData>();

		/// <summary>The stored commands by operation id.</summary>
		public Dictionary<int, OpCommandData> OpCommands { get; set; } = new Dictionary<int, OpCommandData>();

		/// <summary>The load effects by id.</summary>
		public Dictionary<int, LoadEffectData> Loads { get; set; } = new Dictionary<int, LoadEffectData>();

		/// <summary>The internal forces the load effects refer to, by id.</summary>
		public Dictionary<int, InternalForcesData> Forces { get; set; } = new Dictionary<int, InternalForcesData>();

		/// <summary>A new connection with a header of its own (a new <see cref="ConnHeaderData.ConnectionID"/>).</summary>
		public static ConnData Default => new ConnData { Header = new ConnHeaderData { ConnectionID = Guid.NewGuid() } };
	}

	/// <summary>
	/// The header of a connection: its name, the design code and code editions it is checked by, and whether
	/// the equilibrium of its loads is checked.
	/// </summary>
	public class ConnHeaderData
	{
		public Guid ConnectionID { get; set; }

		public string Name { get; set; }

		public string Identifier { get; set; }

		public string Description { get; set; }

		public CodeType DesignCode { get; set; }

		public bool CheckEquilibrium { get; set; }

		public CodeEditionData CodeEditionData { get; set; }

		/// <summary>How the connection is analysed and checked.</summary>
		public ConnectionHeaderData.AnalysisCheckType AnalysisCheck { get; set; }

		/// <summary>Takes <paramref name="editions"/> when they are given for <paramref name="codeType"/>; other editions are not taken.</summary>
		public void SetCodeEditionDataIfValid(CodeEditionData editions, CodeType codeType)
		{
			if (editions != null && CodeEditionDataHelper.AreValid(editions, codeType))
			{
				CodeEditionData = editions;
			}
		}

		/// <summary>
		/// Makes the data that follows the design code fit <see cref="DesignCode"/>: editions given for another
		/// code (or none) are replaced by the code's default editions.
		/// </summary>
		public void CreateCodeDependentDataDefault()
		{
			CodeEditionData forCode = CodeEditionData.GetDefault(DesignCode);
			if (CodeEditionData == null || IsAmerican(CodeEditionData) != IsAmerican(forCode))
			{
				CodeEditionData = forCode;
			}
		}

		private static bool IsAmerican(CodeEditionData editions) => editions.SteelEdition.IsLRFD() || editions.SteelEdition.IsASD();
	}
}
