using System;
using System.Collections.Generic;
using PrideZa.PropertyGrid.Common;
using SyneLin.Connections.Data;

namespace PrideZa.PropertyGrid.WsLib
{
	/// <summary>
	/// Property parameters of the library-item editors on the property grid.
	/// </summary>
	public static class LibItemParameters
	{
		/// <summary>
		/// The weld types a weld editor offers. Holds a function, so each call yields the types of the
		/// code current at that moment.
		/// </summary>
		public static readonly Parameter<Func<IEnumerable<WeldTypeCode>>> WeldTypeOptions =
			new Parameter<Func<IEnumerable<WeldTypeCode>>>(@"libitem_weld_type_options");
	}
}
