/*
 * Base for stored entities, giving each one a Guid Id marked as its primary key.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace PrideZa.UserMprl.Infrastructure.Entities
{
	public abstract class EntityBase
	{
		[Key]
		public virtual Guid Id { get; set; }
	}
}
