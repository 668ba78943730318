/*
 * Tests for property-grid helpers. They cover parsing and formatting integer sets and 2D/3D points
 * in a display unit, converting weld sizes between throat and leg, parameter mutators attached to
 * grid properties, and a change detector that compares a projected key. Each test builds its own
 * objects, so no state passes between tests.
 */
using System.Linq;
using CI.ApplicationSettings.PreDesign;
using PrideZa.PropertyGrid;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.WsLib;
using PrideZa.PropertyGrid.WsLib.Controls;
using CI.UI.Common;
using SyneLin.Common;
using SyneLin.Connections.Data;
using SyneLin.OpenModel.Geometry3D;
using Xunit;

namespace Backend.Tests
{
	public class Part015PropertyGridWsLibTests
	{
		[Fact]
		public void IntegerSetTextParsesRangesAndWritesBack()
		{
			// Ranges expand inclusively, so "1-3 7" yields 1, 2, 3 and then 7. Formatting writes
			// every value separately and does not rebuild the range.
			var ints = IntegersHelper.FromString("1-3 7");

			Assert.Equal(new[] { 1, 2, 3, 7 }, ints.ToArray());
			Assert.Equal("1 2 3 7", ints.ToMyString());
		}

		/// <summary>
		/// Extra spaces are ignored and input order is kept. A reversed range "5-2" still gives the
		/// ascending run 2 to 5. A leading dash is read as a range from 0, so "-2" gives 0, 1, 2.
		/// </summary>
		[Theory]
		[InlineData(" 4  9 2 ", new[] { 4, 9, 2 })]
		[InlineData("5-2", new[] { 2, 3, 4, 5 })]
		[InlineData("-2 6", new[] { 0, 1, 2, 6 })]
		public void IntegerSetTextRules(string text, int[] expected)
		{
			Assert.Equal(expected, IntegersHelper.FromString(text).ToArray());
		}

		[Fact]
		public void IntegerSetTextRefusesNonNumbers()
		{
			Assert.Throws<FormatException>(() => IntegersHelper.FromString("1-x"));
		}

		[Fact]
		public void PointTextIsWrittenInTheUnitAndReadBack()
		{
			// The unit factor of 1000 writes metres as millimetres. X = 0.1 becomes 100 in the
			// text, and "40" reads back as 0.04.
			var mm = new UnitData("mm", "mm", 1000, 1).Converter;
			string text = new Point3D { X = 0.1, Y = 0.25, Z = -0.002 }.ToMyString(';', mm);

			Point3D point = Point3DHelper.FromString(text, ';', mm);
			Assert.Equal((0.1, 0.25, -0.002), (point.X, point.Y, point.Z));
			// Missing coordinates are zero.
			point = Point3DHelper.FromString("40", ';', mm);
			Assert.Equal((0.04, 0.0, 0.0), (point.X, point.Y, point.Z));

			PointClass planar = PointClassHelper.FromString(new PointClass(0.3, 0.05).ToMyString(';', mm), ';', mm);
			Assert.Equal((0.3, 0.05), (planar.X, planar.Y));
		}

		/// <summary>
		/// Convert divides by the factor and ConvertBack multiplies by it. For LegSize on a fillet,
		/// 0.004 becomes 0.004 / 0.70710678 ≈ 0.005657, and back it becomes about 0.002828.
		/// ThroatThickness on a fillet leaves the value unchanged.
		/// </summary>
		[Theory]
		[InlineData(WeldSizeType.ThroatThickness, WeldTypeCode.Fillet, 1.0)]
		[InlineData(WeldSizeType.LegSize, WeldTypeCode.Fillet, 0.70710678)]
		[InlineData(WeldSizeType.ThroatThickness, WeldTypeCode.PJP, 0.70710678)]
		public void WeldSizeConverterTurnsThroatIntoLegAndBack(WeldSizeType sizeType, WeldTypeCode weldType, double factor)
		{
			var converter = new WeldSizeConverter { WeldSizeType = sizeType, WeldTypeCode = weldType };

			Assert.Equal(0.004 / factor, (double)converter.Convert(0.004, typeof(double), null, null), 8);
			Assert.Equal(0.004 * factor, (double)converter.ConvertBack(0.004, typeof(double), null, null), 8);
		}

		public class Weld
		{
			public double Size { get; set; } = 0.005;
		}

		private sealed class WeldResource : IPropertyGridResource<Weld>
		{
			public void Setup(PGBuilder<Weld> builder, IPropertyGridRepository repository)
			{
				builder.AddProperty(x => x.Size).WithName("Size");
			}
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void DelegateMutatorHandsItsParametersToEveryProperty(bool enabled)
		{
			var creator = new PropertyGridCreator();
			creator.Add(new WeldResource());
			IPropertyGrid grid = creator.Create();
			var code = WeldTypeCode.Fillet;
			Func<IEnumerable<WeldTypeCode>> options = () => new[] { code, WeldTypeCode.PJP };
			// The predicate decides per property whether the parameter pairs are attached. The
			// value stored is the options delegate itself, so changing the captured code later is
			// seen on the next call.
			grid.RegisterPropertyMutator(new DelegateMutator(() => new (IParameter, object?)[] { (LibItemParameters.WeldTypeOptions, options) }, _ => enabled));
			grid.SetObjects(new Weld());

			PropertyParameters size = grid.Context.Properties.Single(x => x.Key.Id.EndsWith("Size")).Value.Parameters;
			Assert.Equal(enabled, size.Contains(LibItemParameters.WeldTypeOptions));
			if (enabled)
			{
				code = WeldTypeCode.DoubleFillet;
				Assert.Equal(new[] { WeldTypeCode.DoubleFillet, WeldTypeCode.PJP }, size.Get(LibItemParameters.WeldTypeOptions)());
			}
		}

		[Fact]
		public void ChangeDetectorReportsOnlyChangesOfTheComparedKey()
		{
			// Check returns true when the key differs from the last one recorded, and then records
			// it. Push records a key without reporting. Check(null) returns false and forgets the
			// key, so the same key reports again afterwards.
			var detector = new ChangeDetector<Tuple<int, string>>(x => (x.Item1, x.Item2));

			Assert.True(detector.Check(Tuple.Create(1, "a")));
			Assert.False(detector.Check(Tuple.Create(1, "a")));
			Assert.True(detector.Check(Tuple.Create(2, "a")));
			detector.Push(Tuple.Create(3, "b"));
			Assert.False(detector.Check(Tuple.Create(3, "b")));
			Assert.False(detector.Check(null));
			Assert.True(detector.Check(Tuple.Create(3, "b")));
		}
	}
}
