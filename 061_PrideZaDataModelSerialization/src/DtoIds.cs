using System;
using System.Security.Cryptography;

namespace PrideZa.DataModel.Serialization
{
	/// <summary>
	/// Ids a migration step gives the documents it creates.
	/// </summary>
	public static class DtoIds
	{
		/// <summary>
		/// The name-based id (RFC 4122 version 5) of the pair (<paramref name="first"/>, <paramref name="second"/>)
		/// in <paramref name="idNamespace"/>: the same inputs always give the same id, so loading a file twice
		/// derives the same documents.
		/// </summary>
		public static Guid Derive(Guid idNamespace, Guid first, Guid second)
		{
			Span<byte> name = stackalloc byte[48];
			idNamespace.TryWriteBytes(name[..16], bigEndian: true, out _);
			first.TryWriteBytes(name[16..32], bigEndian: true, out _);
			second.TryWriteBytes(name[32..], bigEndian: true, out _);

			Span<byte> hash = stackalloc byte[20];
			SHA1.HashData(name, hash);
			Span<byte> id = hash[..16];
			id[6] = (byte)((id[6] & 0x0F) | 0x50);
			id[8] = (byte)((id[8] & 0x3F) | 0x80);
			return new Guid(id, bigEndian: true);
		}
	}
}
