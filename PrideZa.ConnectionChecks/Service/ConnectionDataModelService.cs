using System;
using System.Collections.Generic;
using System.Linq;
using ConModeler.ConnectionPlugIn;
using ConModeler.Data;
using PrideZa.ConnectionChecks.Models;
using PrideZa.Models.Connection;

namespace PrideZa.ConnectionChecks.Service
{
	/// <summary>
	/// The data model of a connection is the connection's stored data as one connection contract: its header (id,
	/// name, description, design code, analysis), its members, commands, load effects and internal forces. The
	/// contract shares the project's collections. A connection id the project does not hold throws.
	/// </summary>
	public class ConnectionDataModelService : IConnectionDataModelService
	{
		public IConnectionDataModel CreateConnectionDataModel(Guid connectionId, IIdeaProjectModel projectModel)
		{
			ArgumentNullException.ThrowIfNull(projectModel);
			ConnData connection = projectModel.DataContract.Connections.Values.FirstOrDefault(c => c.Header.ConnectionID == connectionId)
				?? throw new KeyNotFoundException($"The project holds no connection {connectionId}.");
			var contract = new ConnectionDataContract
			{
				HeaderData = new ConnectionHeaderData
				{
					ConnectionID = connection.Header.ConnectionID,
					Name = connection.Header.Name,
					Description = connection.Header.Description,
					DesignCode = connection.Header.DesignCode,
					AnalysisCheck = connection.Header.AnalysisCheck,
				},
				Beams = connection.Beams,
				OpCommands = connection.OpCommands,
				Loads = connection.Loads,
				Forces = connection.Forces,
			};
			return new ConnectionDataModel(connection.Header.ConnectionID, contract);
		}

		private sealed class ConnectionDataModel : IConnectionDataModel
		{
			public ConnectionDataModel(Guid id, ConnectionDataContract dataContract)
			{
				Id = id;
				DataContract = dataContract;
			}

			public Guid Id { get; }

			public ConnectionDataContract DataContract { get; }
		}
	}
}
