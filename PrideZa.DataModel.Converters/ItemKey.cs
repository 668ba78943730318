using System;

namespace PrideZa.DataModel.Converters
{
	/// <summary>
	/// Identifies a source item whose id is unique only among the items of its type: equal ids of
	/// two item types give two keys.
	/// </summary>
	public readonly record struct ItemKey(Type Type, int Id);
}
