/*
 * Owned value with three nullable fields identifying a referenced cross-section; none is required,
 * so any of them may be empty.
 */
using System;
using Microsoft.EntityFrameworkCore;

namespace PrideZa.UserMprl.Infrastructure.Entities
{
	[Owned]
	public class CrossSectionRef
	{
		public Guid? UserCssId { get; set; }
		public string? MprlElementName { get; set; }
		public Guid? MprlTableId { get; set; }
	}
}
