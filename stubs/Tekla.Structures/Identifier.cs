// Stand-in for Tekla.Structures.Identifier of the Tekla Open API: an object's GUID and its number
// in the model.
using System;

namespace Tekla.Structures
{
	public class Identifier
	{
		public Identifier()
		{
		}

		public Identifier(string guid)
		{
			GUID = Guid.Parse(guid);
		}

		public Identifier(Guid guid)
		{
			GUID = guid;
		}

		public Guid GUID { get; set; }

		public int ID { get; set; }
	}
}
