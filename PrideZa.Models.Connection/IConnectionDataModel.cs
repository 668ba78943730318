using System;
using ConModeler.ConnectionPlugIn;

namespace PrideZa.Models.Connection
{
	/// <summary>
	/// One connection as the application holds it open: its id (the connection's id in its project) and its
	/// stored data. Members are the ones the callers read (047's report, 072's converter, 063's dialogs).
	/// </summary>
	public interface IConnectionDataModel
	{
		Guid Id { get; }

		ConnectionDataContract DataContract { get; }
	}
}
