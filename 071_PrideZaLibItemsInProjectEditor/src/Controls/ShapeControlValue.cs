using System;
using System.Collections.Generic;
using PrideZa.CssData.Shapes;
using PrideZa.CssShapes.Models;

namespace PrideZa.LibItemsInProjectEditor.Controls
{
	/// <summary>
	/// What the shape control a library-section property shows asks the shape browser for: the shape
	/// types it may be filled with.
	/// </summary>
	public sealed class ShapeControlDialogInputs
	{
		/// <summary>Ids of the shape types whose library sections are offered; empty offers all.</summary>
		public IReadOnlyList<Guid> ShapeTypeIds { get; init; } = Array.Empty<Guid>();
	}

	/// <summary>
	/// The value of a shape control: the library section chosen (null while none is) and what the
	/// browser is asked for.
	/// </summary>
	public class ShapeControlValue
	{
		public ShapeControlDialogInputs DialogInputs { get; set; } = new ShapeControlDialogInputs();

		public CssRefNamed? Value { get; set; }
	}

	/// <summary>
	/// The value of the control of a general cross-section taken from the library: the chosen section,
	/// its parts and the material its parts get.
	/// </summary>
	public sealed class GcssShapeControlValue : ShapeControlValue
	{
		public GeneralCrossSectionShapeData? ShapeData { get; set; }

		public int DefaultMaterialId { get; set; }
	}

	/// <summary>
	/// The value the edit button of a general cross-section hands to its editor and gets back: the shape
	/// and the material id of each part, in part order.
	/// </summary>
	public sealed class EditButtonPropertyValue
	{
		public ShapeSteelGcss Shape { get; set; } = new ShapeSteelGcss();

		public int[] Materials { get; set; } = Array.Empty<int>();
	}
}
