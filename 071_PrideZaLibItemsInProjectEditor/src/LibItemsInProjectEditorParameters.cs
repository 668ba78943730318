using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.WsLib;

namespace PrideZa.LibItemsInProjectEditor
{
	/// <summary>Property parameters the cross-section editor sets on its grid.</summary>
	public static class LibItemsInProjectEditorParameters
	{
		/// <summary>
		/// Whether a material slot may edit its material; when present, a read-only slot stays editable
		/// only if this is true (see MaterialControl).
		/// </summary>
		public static readonly Parameter<bool> MaterialCanEdit = new("lib_items_material_can_edit");

		/// <summary>The weld types a weld property offers: the same parameter the library-item editors read (015).</summary>
		public static readonly Parameter<System.Func<System.Collections.Generic.IEnumerable<SyneLin.Connections.Data.WeldTypeCode>>> WeldTypeOptions = LibItemParameters.WeldTypeOptions;
	}
}
