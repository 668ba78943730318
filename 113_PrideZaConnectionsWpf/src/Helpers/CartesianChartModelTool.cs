/*
 * Builds chart models for connection check results: two moment-rotation stiffness diagrams, a
 * normal force-deformation diagram and a load-resistance capacity diagram. Each public static
 * method creates a new CartesianChartModelBuilder and adds the title. It then adds spline series
 * from the check data, dashed horizontal reference lines, an optional point marker, both axes and
 * a legend, and returns the builder's model. Input points are plotted by absolute value, so every
 * curve lies in the first quadrant. Unit text for titles and labels comes from unit converters
 * called with the current UI culture, and each axis names the matching converter so its values use
 * the same units.
 */
using CI;
using CI.Common.Models;
using CI.Common.UnitConverters;
using CI.GiCL2D;
using ConModeler.ConnectionPlugIn;
using SyneLin.Controls.CartesianChart;
using SyneLin.Controls.CartesianChart.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Media;

// ReSharper disable StyleCop.SA1204 // for some static methods
namespace PrideZa.Connections.Wpf.Helpers
{
	/// <summary>
	/// Cartesian chart model tool.
	/// </summary>
	public static class CartesianChartModelTool
	{
		/// <summary>
		/// Headroom multiplier for the moment axis maximum, used only in
		/// CreateMomentStiffnessDiagram; it leaves 5% above the largest moment that enters that
		/// maximum.
		/// </summary>
		private const double MomentYAxisScaleFactor = 1.05;
		/// <summary>
		/// Floor for the rotation axis maximum, used only in CreateMomentStiffnessDiagramx; when
		/// every tracked rotation is below it, the axis maximum is set to this value so a near-zero
		/// range still spans a visible width.
		/// </summary>
		private const double MinimumTorsionRotationAxisMaximum = 0.001;

		/// <summary>
		/// Creates diagram of moment stiffness from checkStiffness method.
		/// </summary>
		/// <param name="title">Title.</param>
		/// <param name="stiffData">Data of stiffness.</param>
		/// <returns>ICartesianChartModel.</returns>
		public static ICartesianChartModel CreateMomentStiffnessDiagramx(string title, StiffnessChekData stiffData)
		{
			CartesianChartModelBuilder builder = new CartesianChartModelBuilder();
			builder.AddChartTitle(title);

			// Ryz seeds both the largest and smallest tracked rotation only when it counts as
			// calculated; otherwise tracking starts from zero.
			double maxRotation = PrideZa.ConnectionChecks.ConnectionPlugIn.DataContract.CheckResultsData.StiffnessResultValue.IsCalculated(stiffData.Ryz) ? Math.Abs(stiffData.Ryz) : 0;
			double maxChartX = maxRotation;
			double minChartX = maxRotation;
			// The stiffness curve is drawn from the measured points with both coordinates made
			// absolute, and their largest rotation widens maxChartX, which later decides where the
			// pinned limit line ends.
			if (stiffData.Points.Any())
			{
				List<IChartPoint> mSlr1 = new List<IChartPoint>(stiffData.Points.Count);
				foreach (Point2D p in stiffData.Points)
				{
					Point point = (Point)p;
					mSlr1.Add(new XYChartPoint(Math.Abs(point.X), Math.Abs(point.Y)));
					maxChartX = Math.Max(maxChartX, Math.Abs(point.X));
					minChartX = Math.Min(minChartX, Math.Abs(point.X));
				}

				builder.AddSplineSeries(mSlr1, SeriesSetting.NewSolidLineSetting(2, Colors.DarkGreen), "Sj");
			}

			// Rigid-limit line from the origin with slope KyzLimitRigid, ending where it reaches
			// the design moment |Myz|; for example |Myz| = 100 and KyzLimitRigid = 1000 end it at
			// rotation 0.1.
			List<IChartPoint> mSlr = new List<IChartPoint>
			{
				new XYChartPoint(0, 0),
				new XYChartPoint(Math.Abs(stiffData.Myz) / stiffData.KyzLimitRigid, Math.Abs(stiffData.Myz)),
			};

			builder.AddSplineSeries(mSlr, SeriesSetting.NewSolidLineSetting(1, Colors.Orange), "Sj,R");

			// The pinned-limit line first ends at the widest rotation seen so far; if its moment
			// there exceeds |Myz|, the end point is pulled back onto the |Myz| level. Example:
			// maxChartX = 4 and KyzLimitPinned = 50 give 200 > 100, so the point becomes (2, 100).
			double mSlr4 = maxChartX;
			XYChartPoint mSlr3 = new XYChartPoint(
				mSlr4,
				stiffData.KyzLimitPinned * mSlr4);
			if (Math.Abs(mSlr3.Y) > Math.Abs(stiffData.Myz))
			{
				mSlr3.X = Math.Abs(stiffData.Myz) / stiffData.KyzLimitPinned;
				mSlr3.Y = Math.Abs(stiffData.Myz);
				maxChartX = Math.Max(maxChartX, mSlr3.X);
				minChartX = Math.Min(minChartX, mSlr3.X);
			}

			List<IChartPoint> mSlr2 = new List<IChartPoint>
			{
				new XYChartPoint(0, 0),
				mSlr3,
			};

			builder.AddSplineSeries(mSlr2, SeriesSetting.NewSolidLineSetting(1, Colors.Blue), "Sj,P");

			// Two thirds of the joint resistance |NMjrd|; the initial stiffness line ends at this
			// moment and a reference line is drawn at it. For NMjrd = -90 it is 60.
			double MjCrd = Math.Abs(stiffData.NMjrd) * 2 / 3;

			// The Sj,ini line is added only for a non-zero, calculated Sjini, which keeps the
			// division by Sjini away from zero; its end rotation MjCrd / Sjini also widens the
			// tracked range.
			if (!stiffData.Sjini.IsZero(1e-9) && PrideZa.ConnectionChecks.ConnectionPlugIn.DataContract.CheckResultsData.StiffnessResultValue.IsCalculated(stiffData.Sjini))
			{
				List<IChartPoint> sjini = new List<IChartPoint>
				{
					new XYChartPoint(0, 0),
					new XYChartPoint(MjCrd / stiffData.Sjini, MjCrd),
				};
				maxChartX = Math.Max(maxChartX, MjCrd / stiffData.Sjini);
				minChartX = Math.Min(minChartX, MjCrd / stiffData.Sjini);

				builder.AddSplineSeries(sjini, SeriesSetting.NewSolidLineSetting(1, Colors.DarkGreen), "Sj,ini");
			}

			// Three dashed horizontal styles share one semi-transparent blue and differ only in
			// label placement, so the MEd, Mj,Rd and 2/3 Mj,Rd labels do not sit on top of each
			// other.
			LineAnnotationSetting annotationDashLowLeft = LineAnnotationSetting.NewDashedLineAnnotation(Color.FromArgb(128, 022, 105, 185), LineAnnotationSetting.OrientationEnum.Horizontal, 1.0);
			annotationDashLowLeft.LabelVerticalAlignment = VerticalAlignment.Bottom;
			LineAnnotationSetting annotationDashUpRight = LineAnnotationSetting.NewDashedLineAnnotation(Color.FromArgb(128, 022, 105, 185), LineAnnotationSetting.OrientationEnum.Horizontal, 1.0);
			annotationDashUpRight.LabelBackground = new SolidColorBrush(Colors.Transparent);
			annotationDashUpRight.LabelHorizontalAlignment = HorizontalAlignment.Right;
			LineAnnotationSetting annotationDashLowRight = LineAnnotationSetting.NewDashedLineAnnotation(Color.FromArgb(128, 022, 105, 185), LineAnnotationSetting.OrientationEnum.Horizontal, 1.0);
			annotationDashLowRight.LabelBackground = new SolidColorBrush(Colors.Transparent);
			annotationDashLowRight.LabelHorizontalAlignment = HorizontalAlignment.Right;
			annotationDashLowRight.LabelVerticalAlignment = VerticalAlignment.Bottom;

            // Converting 1.0 with the "signOnly" parameter gives the unit text placed in the axis
            // brackets and after each label value; the current thread's UI culture is passed on
            // every conversion.
            string unitConverter = ((StraightConverter)new RotationConverter()).Convert(1.0, typeof(string), "signOnly", Thread.CurrentThread.CurrentUICulture).ToString();

			BendMomentConverter moment = new BendMomentConverter();
            string unitConverterMom = moment.Convert(1.0, typeof(string), "signOnly", Thread.CurrentThread.CurrentUICulture).ToString();

			STIF_FG_AngleConverter st = new STIF_FG_AngleConverter();
            string unitConverterStiff = ((StraightConverter)st).Convert(1.0, typeof(string), "signOnly", Thread.CurrentThread.CurrentUICulture).ToString();

			// NMcrd enters only the y-axis maximum in this method; it gets no reference line here.
			var mcrd = (double)stiffData.NMcrd;
            // Labels show absolute values, matching the heights at which their lines are drawn.
            string lineYLabelMajor = moment.Convert(Math.Abs(stiffData.Myz), typeof(string), null, Thread.CurrentThread.CurrentUICulture).ToString();
            string lineYLabelNjrd = moment.Convert(Math.Abs(stiffData.NMjrd), typeof(string), null, Thread.CurrentThread.CurrentUICulture).ToString();
            string annotationYLabel23Mjrd = moment.Convert(MjCrd, typeof(string), null, Thread.CurrentThread.CurrentUICulture).ToString();
            builder.AddHorizontalLineAnnotation(string.Format("MEd = {0} {1}", lineYLabelMajor, unitConverterMom), Math.Abs(stiffData.Myz), annotationDashLowLeft);
			builder.AddHorizontalLineAnnotation(string.Format("Mj,Rd = {0} {1}", lineYLabelNjrd, unitConverterMom), Math.Abs(stiffData.NMjrd), annotationDashUpRight);
			builder.AddHorizontalLineAnnotation(string.Format("2/3 Mj,Rd = {0} {1}", annotationYLabel23Mjrd, unitConverterMom), MjCrd, annotationDashLowRight);

			// Point marker at the end of the Sj,ini line, labelled with Y / X, which gives back
			// Sjini formatted by the stiffness converter. It is shown only when measured points
			// exist and Sjini counts as calculated.
			if (stiffData.Points != null && stiffData.Points.Any() && PrideZa.ConnectionChecks.ConnectionPlugIn.DataContract.CheckResultsData.StiffnessResultValue.IsCalculated(stiffData.Sjini))
			{
				Point annotationPoint = new Point();
				annotationPoint.Y = MjCrd;
				annotationPoint.X = MjCrd / stiffData.Sjini;
				PointAnnotationSetting setting = PointAnnotationSetting.NewCircleWithFlag(Color.FromArgb(150, 154, 205, 50));
				setting.LabelVerticalAlignment = VerticalAlignment.Bottom;
				setting.LabelHorizontalAlignment = HorizontalAlignment.Left;
				string angle = ((StraightConverter)st).Convert((annotationPoint.Y / annotationPoint.X), typeof(string), null, Thread.CurrentThread.CurrentUICulture).ToString();
				builder.AddPointAnnotation(string.Format("Sj,ini = {0} {1}", angle, unitConverterStiff), annotationPoint.X, annotationPoint.Y, setting);
			}

			AxisSetting xAxis =
				new AxisSetting()
				{
					AxisType = AxisSetting.AxisTypeEnum.Linear,
					UnitConverter = "RotationConverter",
				};
			// Only a lower bound on the axis maximum is set; above it the chart chooses its own x
			// range.
			if (maxChartX < MinimumTorsionRotationAxisMaximum)
			{
				xAxis.MaxValue = MinimumTorsionRotationAxisMaximum;
			}

			builder.AddXAxis(string.Format("ϕ[{0}]", unitConverter), xAxis, VerticalAlignment.Bottom);

			// The y axis starts at zero and tops out at 1.5 times the larger of |Myz| and NMcrd,
			// never below 1.5; |NMjrd| and the curve points do not enter this maximum.
			AxisSetting yAxis =
				new AxisSetting()
				{
					AxisType = AxisSetting.AxisTypeEnum.Linear,
					UnitConverter = "BendMomentConverter",
					MaxValue = Math.Max(1, Math.Max(Math.Abs(stiffData.Myz), mcrd)) * 1.5,
					MinValue = 0,
				};
			builder.AddYAxis(string.Format("M[{0}]", unitConverterMom), yAxis, HorizontalAlignment.Left);

			builder.AddLegend();

			return builder.Model;
		}

		/// <summary>
		/// Creates diagram of moment stiffness from checkStiffness method.
		/// </summary>
		/// <param name="title">Title.</param>
		/// <param name="stiffData">Data of stiffness. This parameter should be from result <see cref="CheckBase.CheckStiffness"/>.</param>
		/// <returns>ICartesianChartModel.</returns>
		public static ICartesianChartModel CreateMomentStiffnessDiagram(string title, StiffnessChekData stiffData)
		{
			CartesianChartModelBuilder builder = new CartesianChartModelBuilder();
			builder.AddChartTitle(title);

			// Same x-range tracking as in CreateMomentStiffnessDiagramx, plus maxMoment, the
			// largest absolute moment on the measured curve, which keeps the whole curve under the
			// y-axis maximum.
			double maxRotation = PrideZa.ConnectionChecks.ConnectionPlugIn.DataContract.CheckResultsData.StiffnessResultValue.IsCalculated(stiffData.Ryz) ? Math.Abs(stiffData.Ryz) : 0;
			double maxChartX = maxRotation;
			double minChartX = maxRotation;
			double maxMoment = 0;
			if (stiffData.Points.Any())
			{
				List<IChartPoint> curve = new List<IChartPoint>(stiffData.Points.Count);
				foreach (Point2D p in stiffData.Points)
				{
					Point point = (Point)p;
					curve.Add(new XYChartPoint(Math.Abs(point.X), Math.Abs(point.Y)));
					maxChartX = Math.Max(maxChartX, Math.Abs(point.X));
					minChartX = Math.Min(minChartX, Math.Abs(point.X));
					maxMoment = Math.Max(maxMoment, Math.Abs(point.Y));
				}

				builder.AddSplineSeries(curve, SeriesSetting.NewSolidLineSetting(2, Colors.DarkGreen), "Sj");
			}

			// Rigid-limit line from the origin with slope KyzLimitRigid up to the design moment
			// |Myz|.
			List<IChartPoint> mSlr = new List<IChartPoint>
			{
				new XYChartPoint(0, 0),
				new XYChartPoint(Math.Abs(stiffData.Myz) / stiffData.KyzLimitRigid, Math.Abs(stiffData.Myz)),
			};

			builder.AddSplineSeries(mSlr, SeriesSetting.NewSolidLineSetting(1, Colors.Orange), "Sj,R");

			// Same pinned-limit rule: end at maxChartX, or at the |Myz| level when the line would
			// rise above it there.
			double pinnedX = maxChartX;
			XYChartPoint kyzLimitPinnedPoint = new XYChartPoint(
				pinnedX,
				stiffData.KyzLimitPinned * pinnedX);
			if (Math.Abs(kyzLimitPinnedPoint.Y) > Math.Abs(stiffData.Myz))
			{
				kyzLimitPinnedPoint.X = Math.Abs(stiffData.Myz) / stiffData.KyzLimitPinned;
				kyzLimitPinnedPoint.Y = Math.Abs(stiffData.Myz);
				maxChartX = Math.Max(maxChartX, kyzLimitPinnedPoint.X);
				minChartX = Math.Min(minChartX, kyzLimitPinnedPoint.X);
			}

			List<IChartPoint> mSlr2 = new List<IChartPoint>
			{
				new XYChartPoint(0, 0),
				kyzLimitPinnedPoint,
			};

			builder.AddSplineSeries(mSlr2, SeriesSetting.NewSolidLineSetting(1, Colors.Blue), "Sj,P");

			// Two thirds of |NMjrd|, used as the end moment of the Sj,ini line and as a reference
			// line height.
			double MjCrd = Math.Abs(stiffData.NMjrd) * 2 / 3;

			// Guarded like the other method, so MjCrd / Sjini is computed only for a non-zero,
			// calculated Sjini.
			if (!stiffData.Sjini.IsZero(1e-9) && PrideZa.ConnectionChecks.ConnectionPlugIn.DataContract.CheckResultsData.StiffnessResultValue.IsCalculated(stiffData.Sjini))
			{
				List<IChartPoint> sjini = new List<IChartPoint>
				{
					new XYChartPoint(0, 0),
					new XYChartPoint(MjCrd / stiffData.Sjini, MjCrd),
				};
				maxChartX = Math.Max(maxChartX, MjCrd / stiffData.Sjini);
				minChartX = Math.Min(minChartX, MjCrd / stiffData.Sjini);

				builder.AddSplineSeries(sjini, SeriesSetting.NewSolidLineSetting(1, Colors.DarkGreen), "Sj,ini");
			}

			// Four dashed styles, one per reference line: the MEd label sits below its line, Mc,Rd
			// keeps default placement, and Mj,Rd and 2/3 Mj,Rd are right-aligned on transparent
			// backgrounds, the latter below its line.
			LineAnnotationSetting annotationDashUpRight = LineAnnotationSetting.NewDashedLineAnnotation(Color.FromArgb(128, 22, 105, 185), LineAnnotationSetting.OrientationEnum.Horizontal, 1.0);
			LineAnnotationSetting annotationDashLow = LineAnnotationSetting.NewDashedLineAnnotation(Color.FromArgb(128, 22, 105, 185), LineAnnotationSetting.OrientationEnum.Horizontal, 1.0);
			annotationDashLow.LabelVerticalAlignment = VerticalAlignment.Bottom;
			LineAnnotationSetting annotationDashUpRightClear = LineAnnotationSetting.NewDashedLineAnnotation(Color.FromArgb(128, 22, 105, 185), LineAnnotationSetting.OrientationEnum.Horizontal, 1.0);
			annotationDashUpRightClear.LabelBackground = new SolidColorBrush(Colors.Transparent);
			annotationDashUpRightClear.LabelHorizontalAlignment = HorizontalAlignment.Right;
			LineAnnotationSetting annotationDashLowRight = LineAnnotationSetting.NewDashedLineAnnotation(Color.FromArgb(128, 22, 105, 185), LineAnnotationSetting.OrientationEnum.Horizontal, 1.0);
			annotationDashLowRight.LabelBackground = new SolidColorBrush(Colors.Transparent);
			annotationDashLowRight.LabelHorizontalAlignment = HorizontalAlignment.Right;
			annotationDashLowRight.LabelVerticalAlignment = VerticalAlignment.Bottom;
            string unitConverter = ((StraightConverter)new RotationConverter()).Convert(1.0, typeof(string), "signOnly", Thread.CurrentThread.CurrentUICulture).ToString();

			BendMomentConverter moment = new BendMomentConverter();
            string unitConverterMom = moment.Convert(1.0, typeof(string), "signOnly", Thread.CurrentThread.CurrentUICulture).ToString();

			STIF_FG_AngleConverter st = new STIF_FG_AngleConverter();
            string unitConverterStiff = ((StraightConverter)st).Convert(1.0, typeof(string), "signOnly", Thread.CurrentThread.CurrentUICulture).ToString();

			// Unlike CreateMomentStiffnessDiagramx, NMcrd also gets its own Mc,Rd reference line
			// here.
			var mcrd = (double)stiffData.NMcrd;
            string lineYLabelMajor = moment.Convert(Math.Abs(stiffData.Myz), typeof(string), null, Thread.CurrentThread.CurrentUICulture).ToString();
            string lineYLabelMjrd = moment.Convert(mcrd, typeof(string), null, Thread.CurrentThread.CurrentUICulture).ToString();
            string lineYLabelNjrd = moment.Convert(Math.Abs(stiffData.NMjrd), typeof(string), null, Thread.CurrentThread.CurrentUICulture).ToString();
            string annotationYLabel23Mjrd = moment.Convert(MjCrd, typeof(string), null, Thread.CurrentThread.CurrentUICulture).ToString();
            builder.AddHorizontalLineAnnotation(string.Format("MEd = {0} {1}", lineYLabelMajor, unitConverterMom), Math.Abs(stiffData.Myz), annotationDashLow);
			builder.AddHorizontalLineAnnotation(string.Format("Mc,Rd = {0} {1}", lineYLabelMjrd, unitConverterMom), mcrd, annotationDashUpRight);
			builder.AddHorizontalLineAnnotation(string.Format("Mj,Rd = {0} {1}", lineYLabelNjrd, unitConverterMom), Math.Abs(stiffData.NMjrd), annotationDashUpRightClear);
			builder.AddHorizontalLineAnnotation(string.Format("2/3 Mj,Rd = {0} {1}", annotationYLabel23Mjrd, unitConverterMom), MjCrd, annotationDashLowRight);

			// Marker at the end of the Sj,ini line; Y / X gives back Sjini for the label.
			if (stiffData.Points != null && stiffData.Points.Any() && PrideZa.ConnectionChecks.ConnectionPlugIn.DataContract.CheckResultsData.StiffnessResultValue.IsCalculated(stiffData.Sjini))
			{
				Point annotationPoint = new Point();
				annotationPoint.Y = MjCrd;
				annotationPoint.X = MjCrd / stiffData.Sjini;
				PointAnnotationSetting setting = PointAnnotationSetting.NewCircleWithFlag(Color.FromArgb(150, 154, 205, 50));
				setting.LabelVerticalAlignment = VerticalAlignment.Bottom;
				setting.LabelHorizontalAlignment = HorizontalAlignment.Left;
				string angle = ((StraightConverter)st).Convert((annotationPoint.Y / annotationPoint.X), typeof(string), null, Thread.CurrentThread.CurrentUICulture).ToString();
				builder.AddPointAnnotation(string.Format("Sj,ini = {0} {1}", angle, unitConverterStiff), annotationPoint.X, annotationPoint.Y, setting);
			}

			// No minimum is imposed on the rotation axis maximum here, so the range is left to the
			// chart.
			AxisSetting xAxis =
				new AxisSetting()
				{
					AxisType = AxisSetting.AxisTypeEnum.Linear,
					UnitConverter = "RotationConverter",
				};
			builder.AddXAxis(string.Format("ϕ[{0}]", unitConverter), xAxis, VerticalAlignment.Bottom);

			// The y maximum covers |Myz|, |NMjrd|, NMcrd and the largest curve moment, with 5%
			// headroom and a floor of 1. Example: 100, 90, 120 and 110 give 120 * 1.05 = 126; if
			// all are below 1, the maximum is 1.05.
			AxisSetting yAxis =
				new AxisSetting()
				{
					AxisType = AxisSetting.AxisTypeEnum.Linear,
					UnitConverter = "BendMomentConverter",
					MaxValue = Math.Max(1, Math.Max(Math.Max(Math.Abs(stiffData.Myz), Math.Abs(stiffData.NMjrd)), Math.Max(mcrd, maxMoment))) * MomentYAxisScaleFactor,
					MinValue = 0,
				};
			builder.AddYAxis(string.Format("M[{0}]", unitConverterMom), yAxis, HorizontalAlignment.Left);

			builder.AddLegend();

			return builder.Model;
		}

		/// <summary>
		/// Creates diagram of normal for stiffness from checkStiffness method.
		/// </summary>
		/// <param name="title">Title.</param>
		/// <param name="stiffData">Data of stiffness. This parameter should be from result <see cref="CheckBase.CheckStiffness"/>.</param>
		/// <returns>ICartesianChartModel.</returns>
		public static ICartesianChartModel CreateNormalForceStiffnessDiagram(string title, StiffnessChekData stiffData)
		{
			CartesianChartModelBuilder builder = new CartesianChartModelBuilder();
			builder.AddChartTitle(title);

			// Measured points become the absolute force-deformation curve; without points, a
			// single origin point still adds the Sj series so the chart keeps the same series and
			// legend entry.
			if (stiffData.Points.Any())
			{
				List<IChartPoint> curve = new List<IChartPoint>(stiffData.Points.Count);
				foreach (Point2D p in stiffData.Points)
				{
					Point point = (Point)p;
					curve.Add(new XYChartPoint(Math.Abs(point.X), Math.Abs(point.Y)));
				}

				builder.AddSplineSeries(curve, SeriesSetting.NewSolidLineSetting(2, Colors.DarkGreen), "Sj");
			}
			else
			{
				List<IChartPoint> curve = new List<IChartPoint> { new XYChartPoint(0, 0) };

				builder.AddSplineSeries(curve, SeriesSetting.NewSolidLineSetting(2, Colors.DarkGreen), "Sj");
			}

			// Three dashed styles in the same blue; NEd and Nj,Rd labels are right-aligned on
			// transparent backgrounds, and Nj,Rd sits below its line.
			LineAnnotationSetting annotationDashUpRight = LineAnnotationSetting.NewDashedLineAnnotation(Color.FromArgb(128, 022, 105, 185), LineAnnotationSetting.OrientationEnum.Horizontal, 1.0);
			LineAnnotationSetting annotationDashLow = LineAnnotationSetting.NewDashedLineAnnotation(Color.FromArgb(128, 022, 105, 185), LineAnnotationSetting.OrientationEnum.Horizontal, 1.0);
			annotationDashLow.LabelBackground = new SolidColorBrush(Colors.Transparent);
			annotationDashLow.LabelHorizontalAlignment = HorizontalAlignment.Right;
			LineAnnotationSetting annotationDashUpRightA = LineAnnotationSetting.NewDashedLineAnnotation(Color.FromArgb(128, 022, 105, 185), LineAnnotationSetting.OrientationEnum.Horizontal, 1.0);
			annotationDashUpRightA.LabelBackground = new SolidColorBrush(Colors.Transparent);
			annotationDashUpRightA.LabelHorizontalAlignment = HorizontalAlignment.Right;
			annotationDashUpRightA.LabelVerticalAlignment = VerticalAlignment.Bottom;
			// NMcrd is read as the resistance Nc,Rd and drawn as a reference line; deformation
			// units come from DeflectConverter and forces from ForceConverter.
			double nRd = (double)stiffData.NMcrd;

            string unitConverter = ((StraightConverter)new DeflectConverter()).Convert(1.0, typeof(string), "signOnly", Thread.CurrentThread.CurrentUICulture).ToString();

            ForceConverter force = new ForceConverter();
            string unitConverterForce = force.Convert(1.0, typeof(string), "signOnly", Thread.CurrentThread.CurrentUICulture).ToString();
            string nRdLabel = force.Convert(nRd, typeof(string), null, Thread.CurrentThread.CurrentUICulture).ToString();
            string nJRdLabel = force.Convert(Math.Abs(stiffData.NMjrd), typeof(string), null, Thread.CurrentThread.CurrentUICulture).ToString();
            string nxLabel = force.Convert(Math.Abs(stiffData.Nx), typeof(string), null, Thread.CurrentThread.CurrentUICulture).ToString();
            // NEd is drawn at |Nx| and Nj,Rd at |NMjrd|, both as absolute values like the curve.
            builder.AddHorizontalLineAnnotation(string.Format("NEd = {0} {1}", nxLabel, unitConverterForce), Math.Abs(stiffData.Nx), annotationDashLow);
			builder.AddHorizontalLineAnnotation(string.Format("Nc,Rd = {0} {1}", nRdLabel, unitConverterForce), nRd, annotationDashUpRight);
			builder.AddHorizontalLineAnnotation(string.Format("Nj,Rd = {0} {1}", nJRdLabel, unitConverterForce), Math.Abs(stiffData.NMjrd), annotationDashUpRightA);

			AxisSetting xAxis =
				new AxisSetting()
				{
					AxisType = AxisSetting.AxisTypeEnum.Linear,
					UnitConverter = "DeflectConverter",
				};
			builder.AddXAxis(string.Format("δ[{0}]", unitConverter), xAxis, VerticalAlignment.Bottom);

			// The y maximum is 1.1 times the larger of |Nx| and Nc,Rd, at least 1.1; |NMjrd| and
			// the curve points do not enter it. Example: Nx = -200 and Nc,Rd = 250 give 275.
			AxisSetting yAxis =
				new AxisSetting()
				{
					AxisType = AxisSetting.AxisTypeEnum.Linear,
					UnitConverter = "ForceConverter",
					MaxValue = Math.Max(1, Math.Max(Math.Abs(stiffData.Nx), nRd)) * 1.1,
					MinValue = 0,
				};
			builder.AddYAxis(string.Format("N[{0}]", unitConverterForce), yAxis, HorizontalAlignment.Left);

			builder.AddLegend();
			return builder.Model;
		}

		/// <summary>
		/// Creates diagram of load-resistance curve from checkCapacity method.
		/// </summary>
		/// <param name="title">Title.</param>
		/// <param name="stiffData">Data from check.</param>
		/// <param name="epsPlate">Theoretical deformation of plate.</param>
		/// <param name="designLoad">Theoretical design load.</param>
		/// <param name="designResistance">Theoretical design resistance.</param>
		/// <param name="load">Load value.</param>
		/// <returns>ICartesianChartModel.</returns>
		public static ICartesianChartModel CreateCapacityDiagram(string title, AnalysisCheckResData stiffData, string epsPlate, string designLoad, string designResistance, string load)
		{
			CartesianChartModelBuilder builder = new CartesianChartModelBuilder();
			builder.AddChartTitle(title);

			// With points, the curve's legend label joins the epsPlate caption with MaxPlateEps
			// formatted by CheckValueConverter and its unit; without points, a single origin point
			// is labelled ε,Pl.
			if (stiffData.Points.Any())
			{
				List<IChartPoint> curve = new List<IChartPoint>(stiffData.Points.Count);
				foreach (Point2D p in stiffData.Points)
				{
					Point point = (Point)p;
					curve.Add(new XYChartPoint(Math.Abs(point.X), Math.Abs(point.Y)));
				}

				CheckValueConverter epsFormat = new CheckValueConverter();
				string epsilonPlate = ((StraightConverter)epsFormat).Convert(stiffData.MaxPlateEps, typeof(string), null, Thread.CurrentThread.CurrentUICulture).ToString();
				string unitConverterEps = ((StraightConverter)epsFormat).Convert(1.0, typeof(string), "signOnly", Thread.CurrentThread.CurrentUICulture).ToString();
				var label = $"{epsPlate} = {epsilonPlate} {unitConverterEps}";
				builder.AddSplineSeries(curve, SeriesSetting.NewSolidLineSetting(2, Colors.DarkGreen), label);
			}
			else
			{
				List<IChartPoint> curve = new List<IChartPoint> { new XYChartPoint(0, 0) };

				builder.AddSplineSeries(curve, SeriesSetting.NewSolidLineSetting(2, Colors.DarkGreen), "ε,Pl");
			}

			// Two dashed styles in the same blue; the design load label is right-aligned on a
			// transparent background.
			LineAnnotationSetting annotationDashUpRight = LineAnnotationSetting.NewDashedLineAnnotation(Color.FromArgb(128, 022, 105, 185), LineAnnotationSetting.OrientationEnum.Horizontal, 1);
			LineAnnotationSetting annotationDashRight = LineAnnotationSetting.NewDashedLineAnnotation(Color.FromArgb(128, 022, 105, 185), LineAnnotationSetting.OrientationEnum.Horizontal, 1);
			annotationDashRight.LabelBackground = new SolidColorBrush(Colors.Transparent);
			annotationDashRight.LabelHorizontalAlignment = HorizontalAlignment.Right;
			// The design load line sits at a constant level of 1 on the y axis, while the design
			// resistance line is drawn at the Y of the last curve point.
			double nRd = 1;

			// Both axis units come from CheckValueConverter instances, the same converter named on
			// each axis.
			CheckValueConverter epsLimit = new CheckValueConverter();
			string unitConverter = ((StraightConverter)epsLimit).Convert(1.0, typeof(string), "signOnly", Thread.CurrentThread.CurrentUICulture).ToString();

			CheckValueConverter loadLimit = new CheckValueConverter();
			string unitConverterResources = ((StraightConverter)loadLimit).Convert(1.0, typeof(string), "signOnly", Thread.CurrentThread.CurrentUICulture).ToString();
			builder.AddHorizontalLineAnnotation(designLoad, nRd, annotationDashRight);
			builder.AddHorizontalLineAnnotation(designResistance, stiffData.Points.LastOrDefault().Y, annotationDashUpRight);

			AxisSetting xAxis =
				new AxisSetting()
				{
					AxisType = AxisSetting.AxisTypeEnum.Linear,
					UnitConverter = "CheckValueConverter",
				};
			builder.AddXAxis(string.Format("ε[{0}]", unitConverter), xAxis, VerticalAlignment.Bottom);

			// The y maximum is 1.1 times the last point's Y but never below 1.1, so the design
			// load line at 1 stays inside the plot. Example: a last Y of 1.5 gives 1.65, and a
			// last Y of 0.8 gives 1.1.
			AxisSetting yAxis =
				new AxisSetting()
				{
					AxisType = AxisSetting.AxisTypeEnum.Linear,
					UnitConverter = "CheckValueConverter",
					MaxValue = Math.Max(stiffData.Points.LastOrDefault().Y * 1.1, 1.1),
					MinValue = 0,
				};
			builder.AddYAxis(string.Format("{0}[{1}]", load, unitConverterResources), yAxis, HorizontalAlignment.Left);

			builder.AddLegend();
			return builder.Model;
		}
	}
}
