using System;
using PrideZa.BimApi;

namespace PrideZa.SAF2IOM.BimApi
{
	/// <summary>
	/// What identifies an exported object in the host across exports: the id the host writes into the
	/// SAF workbook, by which the link asks the host for the object again.
	/// </summary>
	public sealed class PersistenceToken : IIdeaPersistenceToken
	{
		public PersistenceToken(Guid safId) => SafId = safId;

		public Guid SafId { get; }

		public override string ToString() => SafId.ToString();
	}
}
