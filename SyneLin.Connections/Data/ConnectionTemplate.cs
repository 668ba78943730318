using System;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// A connection template: the operations of a connection design, stored as their serialized text, that are
	/// applied to a new connection of matching members (used by the new-connection wizard of 069).
	/// </summary>
	public class ConnectionTemplate
	{
		public Guid TemplateId { get; set; }

		public string Name { get; set; }

		/// <summary>The serialized template.</summary>
		public string Content { get; set; }
	}
}
