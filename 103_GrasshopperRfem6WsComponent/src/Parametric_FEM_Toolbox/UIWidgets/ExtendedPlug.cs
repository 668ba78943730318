/*
 * Holds per-input metadata for a component parameter and reaches by reflection into Grasshopper's
 * linked-parameter attributes to lay out and draw state tags. ApplyStateTagLayout has to run
 * during layout to store the tag list that RenderStateTags later draws.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel.Attributes;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Parameters;
using Rhino.Geometry;

namespace Parametric_FEM_Toolbox.UIWidgets
{
	/// <summary>
	/// Wraps one parameter together with a menu flag, an evaluation unit and an optional list of
	/// enum choices; the parameter is fixed at construction, and the rest can be set later.
	/// </summary>
	public class ExtendedPlug
	{
		bool isMenu = false;
		private readonly IGH_Param parameter;
		EvaluationUnit unit;
		// Needed to store enumerator values
		List<string> EnumValues;

		public IGH_Param Parameter
		{
			get
			{
				return parameter;
			}
		}
		public ExtendedPlug( IGH_Param parameter )
		{
			this.parameter = parameter;
		}

		public bool IsMenu
		{
			get
			{
				return isMenu;
			}

			set
			{
				isMenu = value;
			}
		}

		public EvaluationUnit Unit
		{
			get
			{
				return unit;
			}

			set
			{
				unit = value;
			}
		}

		public List<string> EnumInput {
			get {
				return EnumValues;
			}

			set {
				EnumValues = value;
			}
		}
	}

	internal static class GhLinkedParamAccess
	{
		/// <summary>
		/// Looked up once by name; it stays null if the attribute class has no such non-public
		/// instance field, and then both methods do nothing.
		/// </summary>
		private static readonly System.Reflection.FieldInfo? RenderTagsField =
			typeof( GH_LinkedParamAttributes ).GetField(
				"m_renderTags",
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic );

		internal static bool ApplyStateTagLayout( GH_LinkedParamAttributes attr, IGH_Param param, Rectangle tagBounds, GH_StateTagLayoutDirection direction )
		{
			if ( RenderTagsField == null )
				return false;

			GH_StateTagList tags = param.StateTags;
			// With no tags, the stored list is cleared so that tags from an earlier layout are not
			// drawn.
			if ( tags.Count == 0 )
			{
				RenderTagsField.SetValue( attr, null );
				return false;
			}

			tags.Layout( tagBounds, direction );
			Rectangle tagsRect = tags.BoundingBox;
			// The attribute bounds grow to the union with the laid-out tags so that the tags fall
			// inside the component's area.
			if ( !tagsRect.IsEmpty )
			{
				var bounds = attr.Bounds;
				bounds = RectangleF.Union( bounds, tagsRect );
				attr.Bounds = bounds;
			}

			RenderTagsField.SetValue( attr, tags );
			return true;
		}

		internal static void RenderStateTags( GH_LinkedParamAttributes attr, Graphics graphics )
		{
			if ( RenderTagsField == null )
				return;

			// Draws the list stored by the last ApplyStateTagLayout call; nothing is drawn if that
			// call stored null.
			var currentTags = (GH_StateTagList?)RenderTagsField.GetValue( attr );
			currentTags?.RenderStateTags( graphics );
		}
	}
}
