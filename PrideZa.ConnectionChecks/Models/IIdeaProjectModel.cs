using ConModeler.Data;

namespace PrideZa.ConnectionChecks.Models
{
	/// <summary>A connection project as the check application holds it: its name and its data (header, connections, library).</summary>
	public interface IIdeaProjectModel
	{
		string Name { get; }

		ConDataContract DataContract { get; }
	}
}
