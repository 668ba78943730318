namespace SyneLin.Connections.Data
{
	/// <summary>The kind of a weld.</summary>
	public enum WeldTypeCode
	{
		WELD_NONE,
		/// <summary>Fillet weld on the front side of the edge.</summary>
		Fillet,
		/// <summary>Fillet weld on the rear side of the edge.</summary>
		FilletRear,
		/// <summary>Fillet welds on both sides.</summary>
		DoubleFillet,
		Concave,
		Convex,
		ParallelFlank,
		/// <summary>A flag OR-ed onto the base code of an intermittent weld (117 WeldTypeCodes.Of).</summary>
		Intermittent = 0x1000,
		/// <summary>Butt weld (full section of the thinner part).</summary>
		Butt = ParallelFlank + 1,
		/// <summary>Partial joint penetration groove weld, front side.</summary>
		PJP,
		/// <summary>Partial joint penetration groove weld, rear side.</summary>
		PJPRear,
		/// <summary>Complete joint penetration weld taken as full strength (not checked).</summary>
		CJP,
		/// <summary>Complete joint penetration weld that is checked.</summary>
		CJPChecked,
		/// <summary>Contact (bearing) between the parts, no weld material.</summary>
		ContactWeld,
		/// <summary>Contact on both sides.</summary>
		ContactWeldB,
		FlareBevel,
		FlareV,
	}

	/// <summary>The weld families the checks and the drawings treat alike.</summary>
	public static class WeldTypeCodeExtensions
	{
		public static bool IsContact(this WeldTypeCode type)
		{
			return type is WeldTypeCode.ContactWeld or WeldTypeCode.ContactWeldB;
		}

		public static bool IsFillet(this WeldTypeCode type)
		{
			return type is WeldTypeCode.Fillet or WeldTypeCode.FilletRear or WeldTypeCode.DoubleFillet or WeldTypeCode.Concave
				or WeldTypeCode.Convex or WeldTypeCode.ParallelFlank or WeldTypeCode.Intermittent;
		}

		public static bool IsRearFillet(this WeldTypeCode type)
		{
			return type == WeldTypeCode.FilletRear;
		}

		public static bool IsDoubleFillet(this WeldTypeCode type)
		{
			return type == WeldTypeCode.DoubleFillet;
		}

		public static bool IsPJP(this WeldTypeCode type)
		{
			return type is WeldTypeCode.PJP or WeldTypeCode.PJPRear or WeldTypeCode.FlareBevel or WeldTypeCode.FlareV;
		}

		public static bool IsRearPJP(this WeldTypeCode type)
		{
			return type == WeldTypeCode.PJPRear;
		}

		public static bool IsCJPChecked(this WeldTypeCode type)
		{
			return type == WeldTypeCode.CJPChecked;
		}

		/// <summary>Butt and complete penetration welds (the weld is as strong as the section it joins).</summary>
		public static bool IsButtWeld(this WeldTypeCode type)
		{
			return type is WeldTypeCode.Butt or WeldTypeCode.CJP or WeldTypeCode.CJPChecked;
		}
	}

	/// <summary>Where a weld line lies relative to the edge it follows.</summary>
	public enum WeldLinePlacemet
	{
		/// <summary>Along the edge in the corner between the parts.</summary>
		Corner,
		/// <summary>On the edge face of a plate (the plate's end welded flat).</summary>
		EdgePlate,
	}
}
