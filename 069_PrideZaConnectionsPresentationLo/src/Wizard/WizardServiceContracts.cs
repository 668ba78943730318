using ConModeler.ConnectionPlugIn;
using CI.StructModel.CodeEditions;
using PrideZa.ConDesignProposer.Common;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using SyneLin.Connections.Data;
using SyneLin.WsLibCssService;

// Contracts of the connection services the new-connection wizard is handed (through the constructor of
// NewItemWizardViewModelFactory) and the values it passes them. No part implements the services; they carry
// the members the wizard calls.

namespace PrideZa.ConnectionChecks.Service
{
	/// <summary>The route by which the wizard creates a connection.</summary>
	public enum AddConnectionEventType
	{
		BlankDesign = 0,
		BlankModel = 1,
		SelectedDesign = 2
	}

	/// <summary>One member of a wizard geometry: its direction and pitch in degrees and its continuity.</summary>
	public class AddConnectionMember
	{
		public double Direction { get; set; }

		public double Pitch { get; set; }

		public ContinuityType ContinuityType { get; set; }
	}

	/// <summary>The member layout a new connection is created with.</summary>
	public interface IAddConnectionGeometry
	{
		AddConnectionMember BearingMember { get; }

		IReadOnlyList<AddConnectionMember> ConnectedMembers { get; }

		bool HasConcreteBlock { get; }

		bool IgnoreInclination { get; }
	}

	/// <summary>Everything a new connection is created from.</summary>
	public interface IAddConnectionArguments
	{
		string Name { get; }

		string Description { get; }

		CodeType DesignCode { get; }

		CodeEditionData CodeEditionData { get; }

		MaterialDefaults MaterialDefaults { get; }

		bool MaterialsEditable { get; }

		bool IsFirstConnection { get; }

		IAddConnectionGeometry Geometry { get; }

		/// <summary>The design item chosen, null for a blank design or model.</summary>
		IConDesignItem DesignItem { get; }

		/// <summary>The template of the chosen design item, null for a blank design or model.</summary>
		ConnectionTemplate Template { get; }
	}

	/// <summary>Adds the connection the wizard describes to the project.</summary>
	public interface IAddConnectionHandler
	{
		Task AddConnectionAsync(AddConnectionEventType eventType, IAddConnectionArguments arguments);
	}

	/// <summary>Builds a connection (without adding it to the project) for the wizard's preview.</summary>
	public interface IConnectionBuilderService
	{
		Task<IConnectionDataRepository> BuildAsync(IAddConnectionArguments arguments, CancellationToken cancellationToken);
	}

	/// <summary>Creates connection data contracts; the wizard only hands it on to its scene.</summary>
	public interface IConnectionDataContractFactory
	{
	}
}

namespace PrideZa.ConnectionChecks.Service.TemplateConversions
{
	/// <summary>Converts connection templates; the wizard only hands it on to its scene.</summary>
	public interface ITemplateConversionService
	{
	}
}

namespace PrideZa.ConnectionChecks.Service.TemplateApplication
{
	/// <summary>Applies connection templates; the wizard only hands it on to its scene.</summary>
	public interface ITemplateApplicator
	{
	}
}

namespace PrideZa.ConnectionChecks.IdeaProject.Models
{
	/// <summary>Creates connection projects; taken by the wizard factory's constructor.</summary>
	public interface IIdeaProjectFactory
	{
	}
}
