/*
 * Named table of cross-sections with a required ShapeId.
 */
using System;

namespace PrideZa.UserMprl.Infrastructure.Entities
{
	public class Table : EntityBase
	{
		public required string Name { get; set; }
		public required Guid ShapeId { get; set; }
	}
}
