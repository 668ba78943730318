using System;
using SyneLin.MprlModel;

namespace SyneLin.MPRL
{
	/// <summary>
	/// The material and profile library as the converters and services use it.
	/// </summary>
	public interface IMprlManager : IGetMprlElement
	{
		/// <summary>
		/// The element with id <paramref name="elementId"/> in the table with id
		/// <paramref name="tableId"/>, as one element refers to another (a bolt assembly to its
		/// grade); null when there is none.
		/// </summary>
		IMprlElement GetMprlElement(Guid tableId, Guid elementId);
	}
}
