using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using PrideZa.CssData.Shapes;
using PrideZa.LibItemsInProjectEditor.Services;
using SyneLin.Controls;

namespace PrideZa.ModelCoordinator.LegacyDialogHost
{
	/// <summary>
	/// The editor of a cold-formed section's centerline as the WS applications show it: the centerline's
	/// points in a grid (rows may be added and deleted; a new point is reached by a straight segment, an
	/// existing one keeps its segment's kind), its thickness and inner radius. Modal, owned by
	/// <see cref="MessageDialog.DefaultOwner"/>.
	/// </summary>
	public sealed class WsColdFormedCenterlineDialog : IColdFormedCenterlineDialog
	{
		public void Edit(ColdFormedCenterline centerline, Action<ColdFormedCenterline> onChanged)
		{
			var points = new ObservableCollection<PointRow> { new PointRow { X = centerline.Centerline.StartPoint.X, Y = centerline.Centerline.StartPoint.Y } };
			foreach (Segment segment in centerline.Centerline.Segments)
			{
				points.Add(new PointRow { X = segment.EndPoint.X, Y = segment.EndPoint.Y, Segment = segment });
			}

			var grid = new DataGrid
			{
				ItemsSource = points,
				AutoGenerateColumns = false,
				CanUserAddRows = true,
				CanUserDeleteRows = true,
				Height = 240,
			};
			grid.Columns.Add(new DataGridTextColumn { Header = "X [m]", Binding = new Binding(nameof(PointRow.X)) });
			grid.Columns.Add(new DataGridTextColumn { Header = "Y [m]", Binding = new Binding(nameof(PointRow.Y)) });
			var thickness = new TextBox { Text = Format(centerline.Thickness) };
			var innerRadius = new TextBox { Text = Format(centerline.InnerRadius) };

			ColdFormedCenterline edited = null;
			Func<bool> accept = () =>
			{
				grid.CommitEdit(DataGridEditingUnit.Row, true);
				if (!TryParse(thickness.Text, out double t) || t <= 0 || !TryParse(innerRadius.Text, out double r) || r < 0)
				{
					MessageDialog.Error("The thickness must be a number above 0 and the inner radius one of at least 0.");
					return false;
				}

				if (points.Count < 2)
				{
					MessageDialog.Error("A centerline needs at least two points.");
					return false;
				}

				var start = new Point2D(points[0].X, points[0].Y);
				var segments = points.Skip(1)
					.Select(p => p.Segment == null
						? (Segment)new LineSegment(new Point2D(p.X, p.Y))
						: p.Segment with { EndPoint = new Point2D(p.X, p.Y) })
					.ToList();
				edited = new ColdFormedCenterline(new Polyline(start, segments), r, t);
				return true;
			};
			var window = LegacyDialogWindow.Create("Cold-formed centerline", grid, accept,
				("Thickness [m]", thickness),
				("Inner radius [m]", innerRadius));

			if (window.ShowDialog() == true)
			{
				onChanged(edited);
			}
		}

		private static string Format(double value) => value.ToString("R", CultureInfo.CurrentCulture);

		private static bool TryParse(string text, out double value)
			=> double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value);

		/// <summary>A point of the centerline and the segment that ends in it (none for the start point and new points).</summary>
		public sealed class PointRow
		{
			public double X { get; set; }

			public double Y { get; set; }

			public Segment Segment { get; set; }
		}
	}
}
