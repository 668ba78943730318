/*
 * Holds filter settings for RFEM objects: a general part matched against each object's number and
 * comment, plus Line, Node and Surface variants that add type, angle or coordinate tests.
 * IsValidFilter decides whether the settings form a usable filter, and GetCondition builds the
 * predicate applied to incoming objects. GetNumbersOrRange expands the numbers or the bounds into
 * a sorted set. Zero bounds, an empty numbers list and a null or empty comment each count as
 * unset.
 */
using Zennefen.WS.Rfem6.Model;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using GrasshopperRfem6WsComponent.GH_Goos.Main;
using Parametric_FEM_Toolbox.UIWidgets;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GrasshopperRfem6WsComponent.GH_RfemFilter
{
	public class RfemFilter
	{
		public int Lower { get; set; } = 0;
		public int Upper { get; set; } = 0;
		public List<int> Numbers { get; set; } = new List<int>();
		public string OnComment { get; set; } = null;

		/// <summary>
		/// Bounds are inclusive, must be ordered and must not be negative, and 0 to 0 is the unset
		/// case rather than a range. For example, 0 to 5 is valid, while 5 to 2 and -1 to 3 are
		/// not.
		/// </summary>
		private bool BoundsValid
		{
			get
			{
				if (Upper < Lower)
					return false;
				if (Lower < 0)
					return false;
				if (Lower == 0 && Upper == 0)
					return false;

				return true;
			}
		}

		public virtual bool IsValidFilter()
		{
			if (IsGeneralUnset())
				return false;  // If no value of filter is set

			// If list of numbers was set, bounds need to be unset and all numbers needs to be greater than zero
			if (Numbers.Any())
			{
				if (!IsBoundsUnset())
					return false;
				return Numbers.All(n => n > 0);
			}

			// && binds tighter than ||, so this reads as BoundsValid or (no bounds and a comment).
			// For example, bounds 2 to 4 pass on their own, while bounds of 0 to 0 need a comment.
			if (BoundsValid || IsBoundsUnset() && !string.IsNullOrEmpty(OnComment))
				return true;

			return false;
		}

		public virtual Predicate<object> GetCondition()
		{
			return (object input) =>
			{
				if (!(input is IRfemGoo))
					return false;

				IRfemGoo goo = input as IRfemGoo;
				return FulfillGeneralCondition(goo);
			};
		}

		public bool IsGeneralUnset()
		{
			return !Numbers.Any() && IsBoundsUnset() && string.IsNullOrEmpty(OnComment);
		}

		public bool IsBoundsUnset()
		{
			return Lower == 0 && Upper == 0;
		}

		public bool IsForNumbers()
		{
			return !IsBoundsUnset() || Numbers.Any();
		}

		/// <summary>
		/// Bounds take priority over numbers here: when bounds are set, the numbers list is not
		/// consulted. For example, bounds 3 to 7 with numbers [10] accept 5 and reject 10. The
		/// comment, when set, must match exactly, including case.
		/// </summary>
		public bool FulfillGeneralCondition(IRfemGoo rfemGoo)
		{
			if (!IsBoundsUnset())
			{
				if (rfemGoo.no < Lower || rfemGoo.no > Upper)
					return false;
			}
			else if (Numbers.Any() && !Numbers.Contains(rfemGoo.no))
				return false;

			if (!string.IsNullOrEmpty(OnComment) && rfemGoo.comment != OnComment)
				return false;

			return true;
		}

		/// <summary>
		///  Converts numbers list or range to one sorted list of unique numbers.
		/// </summary>
		public SortedSet<int> GetNumbersOrRange()
		{
			// Copies the list so that sorting does not reorder the filter's own Numbers. Unlike
			// FulfillGeneralCondition, numbers take priority over bounds here.
			List<int> tmpList = Numbers.ToList();

			// Use numbers or bounds
			if (tmpList.Any())
				tmpList.Sort();
			else if (!IsBoundsUnset())
				tmpList = Enumerable.Range(Lower, Upper - Lower + 1).ToList();

			// List to set
			SortedSet<int> distinctNumbers = new SortedSet<int>();
			// The set drops duplicates and keeps the values ordered, so numbers [5, 2, 5] become
			// {2, 5} and bounds 2 to 5 give {2, 3, 4, 5}. With neither set, the result is empty.
			// If Upper is below Lower, the Range count is negative and Enumerable.Range throws.
			tmpList.ForEach(n => distinctNumbers.Add(n));
			return distinctNumbers;
		}
	}

	public class RfemFilter_Line : RfemFilter
	{
		public Interval Rotation_Angle { get; set; } = Interval.Unset;

		/// <summary>
		/// Copies the general settings. Numbers is assigned by reference, so this filter and the
		/// source share one list.
		/// </summary>
		public RfemFilter_Line(RfemFilter filter)
		{
			Numbers = filter.Numbers;
			Lower = filter.Lower;
			Upper = filter.Upper;
			OnComment = filter.OnComment;
		}

		public line_type LineType { get; set; }

		public bool LineTypeSpecified { get; set; } = false;

		/// <summary>
		/// The general part may be unset but not set wrongly, so bounds 5 to 2 fail even when a
		/// line type is given. A fully unset general part needs at least a line type or a rotation
		/// interval.
		/// </summary>
		public override bool IsValidFilter()
		{
			// General filter is not valid or unset
			if (!(base.IsValidFilter() || IsGeneralUnset()))
				return false;

			// At least set general or some specific
			if (IsGeneralUnset() && !LineTypeSpecified && Rotation_Angle == Interval.Unset)
				return false;

			return true;
		}

		/// <summary>
		/// Only Goo_Line input can pass. Each specific test runs only when its setting is set, and
		/// the first test that fails rejects the object.
		/// </summary>
		public override Predicate<object> GetCondition()
		{
			return (object input) =>
			{
				if (!(input is Goo_Line))
					return false;

				Goo_Line goo = input as Goo_Line;
				bool extendedCondition = FulfillGeneralCondition(goo);
				if (!extendedCondition)
					return false;

				// Test type
				if (LineTypeSpecified)
				{
					extendedCondition &= goo.type == LineType;
					if (!extendedCondition)
						return false;
				}

				// Test Rotation angle
				if (this.Rotation_Angle != Interval.Unset)
				{
					extendedCondition &= this.Rotation_Angle.IncludesParameter(goo.rotation_angle);
					if (!extendedCondition)
						return false;
				}

				return true;
			};
		}
	}

	public class RfemFilter_Node : RfemFilter
	{
		public Interval X { get; set; } = Interval.Unset;
		public Interval Y { get; set; } = Interval.Unset;
		public Interval Z { get; set; } = Interval.Unset;

		public RfemFilter_Node(RfemFilter filter)
		{
			Numbers = filter.Numbers;
			Lower = filter.Lower;
			Upper = filter.Upper;
			OnComment = filter.OnComment;
		}

		public override bool IsValidFilter()
		{
			// General filter is not valid or unset
			if (!(base.IsValidFilter() || IsGeneralUnset()))
				return false;

			// At least set general or some specific
			if (IsGeneralUnset() && this.X == Interval.Unset && this.Y == Interval.Unset && this.Z == Interval.Unset)
				return false;

			return true;
		}

		/// <summary>
		/// Accepts only a Goo_Node whose point lies within every set interval, using
		/// IncludesParameter on each axis. Axes left unset are ignored.
		/// </summary>
		public override Predicate<object> GetCondition()
		{
			return (object input) =>
			{
				if (!(input is Goo_Node))
					return false;

				Goo_Node goo = input as Goo_Node;
				bool extendedCondition = FulfillGeneralCondition(goo);
				if (!extendedCondition)
					return false;

				// Test X
				if (this.X != Interval.Unset)
				{
					extendedCondition &= this.X.IncludesParameter(goo.point3d.X);
					if (!extendedCondition)
						return false;
				}

				// Test Y
				if (this.Y != Interval.Unset)
				{
					extendedCondition &= this.Y.IncludesParameter(goo.point3d.Y);
					if (!extendedCondition)
						return false;
				}

				// Test Z
				if (this.Z != Interval.Unset)
				{
					extendedCondition &= this.Z.IncludesParameter(goo.point3d.Z);
					if (!extendedCondition)
						return false;
				}

				return true;
			};
		}
	}

	public class RfemFilter_Surface : RfemFilter
	{
		public RfemFilter_Surface(RfemFilter filter)
		{
			Numbers = filter.Numbers;
			Lower = filter.Lower;
			Upper = filter.Upper;
			OnComment = filter.OnComment;
		}
		
		public surface_geometry geometry { get; set; }
		public surface_type type { get; set; }

		/// <summary>
		/// These flags, not the enum values, decide whether type and geometry are tested. A cleared
		/// flag ignores whatever the matching enum property holds.
		/// </summary>
		public bool geometrySpecified { get; set; } = false;
		public bool typeSpecified { get; set; } = false;

		public override bool IsValidFilter()
		{
			// General filter is not valid or unset
			if (!(base.IsValidFilter() || IsGeneralUnset()))
				return false;

			// At least set general or some specific
			if (IsGeneralUnset() && !geometrySpecified && !typeSpecified)
				return false;

			return true;
		}

		public override Predicate<object> GetCondition()
		{
			return (object input) =>
			{
				if (!(input is Goo_Surface))
					return false;

				Goo_Surface goo = input as Goo_Surface;
				bool extendedCondition = FulfillGeneralCondition(goo);
				if (!extendedCondition)
					return false;

				// Test type
				if (this.typeSpecified)
				{
					extendedCondition &= goo.type == type;
					if (!extendedCondition)
						return false;
				}

				// Test geometry
				if (this.geometrySpecified)
				{
					extendedCondition &= goo.geometry == this.geometry;
					if (!extendedCondition)
						return false;
				}

				return true;
			};
		}
	}
}
