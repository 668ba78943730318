/*
 * Stored cross-section with a unique name, its own shape and a reference to one component section.
 */
namespace PrideZa.UserMprl.Infrastructure.Entities
{
	public class ComposedCrossSection : EntityBase
	{
		public required string Name { get; set; }
		public required Shape Shape { get; set; }

		public required CrossSectionRef Component { get; set; }
	}
}
