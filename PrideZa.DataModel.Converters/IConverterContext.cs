namespace PrideZa.DataModel.Converters
{
	/// <summary>
	/// What a converter sees of one conversion run: it imports the items it refers to through the
	/// context, which converts each source item once and hands the same target to every later import.
	/// </summary>
	public interface IConverterContext<TSource, TTarget>
	{
		/// <summary>
		/// The context this one was opened from, or null.
		/// </summary>
		IConverterContext<TSource, TTarget> Parent { get; }

		/// <summary>
		/// The target of <paramref name="obj"/> as a <typeparamref name="T"/>: the one converted
		/// earlier in this run, else a new one made by the converter registered for the item's type
		/// and <typeparamref name="T"/>. A null item gives null.
		/// </summary>
		T Import<T>(TSource obj, object additionalData = null);

		/// <summary>
		/// The target of <paramref name="obj"/>, of whatever type the converter registered for the
		/// item's type creates.
		/// </summary>
		TTarget Import(TSource obj, object additionalData = null);

		/// <summary>
		/// Puts the final instance of a target in place of the one recorded with the same id, and
		/// writes it to the repository.
		/// </summary>
		void UpdateTarget(TTarget target);

		/// <summary>The model the source items belong to, as the caller gave it (null if none).</summary>
		object GetSourceModel();

		/// <summary>The caller's mapping of source items to library items (null if none).</summary>
		object GetModelItemMapping();

		/// <summary>The caller's collector of conversion notes (null if none).</summary>
		object GetConversionNotes();
	}
}
