namespace ConModeler.ConnectionPlugIn
{
	/// <summary>
	/// A clipping box around a plate: how far it reaches past the plate's outline on each side (in
	/// the plate's system), whether it looks from the back (<see cref="Reverse"/>) and what it labels.
	/// </summary>
	public class ClippingBoxData
	{
		public int Id { get; set; }

		public string Name { get; set; }

		/// <summary>The plate the box is placed on.</summary>
		public int PlateId { get; set; }

		public double Left { get; set; }

		public double Right { get; set; }

		public double Top { get; set; }

		public double Bottom { get; set; }

		public double Front { get; set; }

		public double Back { get; set; }

		public bool Reverse { get; set; }

		public bool ShowDimLines { get; set; }

		public bool ShowMembersLabels { get; set; }

		public bool ShowBoltsLabels { get; set; }

		public bool ShowWeldsLabels { get; set; }

		/// <summary>Copies every value of <paramref name="source"/> into <paramref name="target"/>.</summary>
		public static void Copy(ClippingBoxData source, ClippingBoxData target)
		{
			target.Id = source.Id;
			target.Name = source.Name;
			target.PlateId = source.PlateId;
			target.Left = source.Left;
			target.Right = source.Right;
			target.Top = source.Top;
			target.Bottom = source.Bottom;
			target.Front = source.Front;
			target.Back = source.Back;
			target.Reverse = source.Reverse;
			target.ShowDimLines = source.ShowDimLines;
			target.ShowMembersLabels = source.ShowMembersLabels;
			target.ShowBoltsLabels = source.ShowBoltsLabels;
			target.ShowWeldsLabels = source.ShowWeldsLabels;
		}
	}
}
