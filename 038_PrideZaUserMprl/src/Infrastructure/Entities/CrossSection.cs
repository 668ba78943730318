/*
 * Stored cross-section that belongs to a Table and has a unique name and a serialized shape.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace PrideZa.UserMprl.Infrastructure.Entities
{
	public class CrossSection : EntityBase
	{
		/// <summary>
		/// Stored in column Table_Id and used as the foreign key of the Table navigation.
		/// </summary>
		[ForeignKey(nameof(Table))]
		[Column("Table_Id")]
		public Guid TableId { get; set; }
		public required Table Table { get; set; }
		public required string Name { get; set; }
		public required Shape Shape { get; set; }
	}
}
