/*
 * Stands in for the connection engine's model of one connection: the engine rebuilds every plate, weld and
 * fastener of the connection from its stored commands and runs the checks as it goes, reporting what does not
 * conform in its script context. That engine is not in any part. This model holds the connection's stored data;
 * its full regeneration leaves the stored commands as they are, builds no geometry and reports no
 * non-conformity (an empty record of issues).
 */
using System;
using CI.Services.NonConformity;
using ConModeler.ConnectionPlugIn;

namespace SyneLin.Connections.Engine
{
	/// <summary>The model of one connection, made from its stored data.</summary>
	public class ConnectionModel
	{
		public ConnectionModel(ConnectionDataContract data)
		{
			Data = data ?? throw new ArgumentNullException(nameof(data));
		}

		/// <summary>The connection's stored data the model is made from.</summary>
		public ConnectionDataContract Data { get; }

		/// <summary>What the last regeneration left: the issues it reported. Null until the model is regenerated.</summary>
		public ScriptContext ScriptContext { get; private set; }

		/// <summary>Regenerates the connection from its stored commands; this stand-in reports no non-conformity.</summary>
		public void FullRegenerateConnection()
		{
			ScriptContext = new ScriptContext { NonConformityIssues = new NonConformityIssues() };
		}
	}

	/// <summary>The state a regeneration leaves behind.</summary>
	public class ScriptContext
	{
		public NonConformityIssues NonConformityIssues { get; set; }
	}
}
