using System.Collections.Generic;
using PrideZa.BimApi;

namespace PrideZa.TeklaStructures.PhysicalReader
{
	/// <summary>
	/// Everything Tekla says about one weld before it is assembled into a
	/// connection item, as plain data.
	/// </summary>
	internal sealed class TeklaWeldDetail<T> where T : class
	{
		/// <summary>
		/// Stores the arguments as given. Lines is the caller's list itself, so later changes to
		/// that list show through here.
		/// </summary>
		public TeklaWeldDetail(T edgePart, List<IdeaWeldLine> lines, IdeaWeldIntermittent intermittent, string sourceTypeName)
		{
			EdgePart = edgePart;
			Lines = lines;
			Intermittent = intermittent;
			SourceTypeName = sourceTypeName;
		}

		/// <summary>
		/// Which side of the weld carries its line, or null when it could not be
		/// resolved.
		/// </summary>
		public T EdgePart { get; }

		/// <summary>Centrelines, in document order.</summary>
		public List<IdeaWeldLine> Lines { get; }

		/// <summary>Null when the weld is continuous.</summary>
		public IdeaWeldIntermittent Intermittent { get; }

		/// <summary>
		/// The Tekla notation for a weld type that could not be mapped. Null when
		/// the type mapped.
		/// </summary>
		public string SourceTypeName { get; }
	}
}
