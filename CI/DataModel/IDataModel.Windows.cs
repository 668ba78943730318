using System;
using System.Collections.Generic;

namespace CI.DataModel
{
	/// <summary>A model whose items a presenter draws once the model has been created.</summary>
	public interface IDataModel
	{
		IEnumerable<IModelItem> Items { get; }

		event EventHandler DataModelCreated;
	}
}
