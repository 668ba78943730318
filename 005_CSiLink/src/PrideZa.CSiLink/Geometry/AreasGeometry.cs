/*
 * Maps each corner point of the ETABS model to the area objects that have a corner there, as read
 * through the model API. Load reads every area name and then its points, skipping an area whose
 * points cannot be read, and publishes the finished map under a lock. AreasAt takes the current
 * map, and loads one first if Load has not yet run.
 */
using CSiAPIv1;
using PrideZa.Diagnostics;

namespace PrideZa.CSiLink.Geometry
{
	/// <summary>The area objects (walls, slabs) of the ETABS model and their corner points.</summary>
	public interface IAreasGeometry
	{
		/// <summary>Reads the areas anew.</summary>
		/// <returns>The corner points of all areas.</returns>
		IReadOnlyCollection<string> Load();

		/// <summary>The areas with a corner at the point, read when they were not yet.</summary>
		IReadOnlyList<string> AreasAt(string point);
	}

	/// <inheritdoc cref="IAreasGeometry"/>
	public class AreasGeometry : IAreasGeometry
	{
		private static readonly IIdeaLogger Logger = IdeaDiagnostics.GetLogger("csiplugin.geometry.areas");
		private readonly cSapModel _sapModel;
		private readonly object _gate = new object();
		/// <summary>
		/// Null until the first Load. Each Load replaces the whole map and never changes it
		/// afterwards, so the lock only guards taking the reference.
		/// </summary>
		private Dictionary<string, List<string>> _areasAtPoint;

		public AreasGeometry(cSapModel sapModel)
		{
			_sapModel = sapModel;
		}

		public IReadOnlyCollection<string> Load()
		{
			int count = 0;
			string[] names = null;
			// A nonzero return means failure. The load is abandoned and any previously published
			// map stays.
			if (_sapModel.AreaObj.GetNameList(ref count, ref names) != 0)
			{
				throw new InvalidOperationException("ETABS did not give the area objects of the model.");
			}

			var areasAtPoint = new Dictionary<string, List<string>>();
			foreach (string area in names ?? Array.Empty<string>())
			{
				int pointCount = 0;
				string[] points = null;
				if (_sapModel.AreaObj.GetPoints(area, ref pointCount, ref points) != 0)
				{
					Logger.LogWarning("The points of area {Area} could not be read; the area is left out", area);
					continue;
				}

				// Distinct lists an area once per point even if its outline repeats a point;
				// points A, B, A give A → [area] once.
				foreach (string point in points.Distinct())
				{
					if (!areasAtPoint.TryGetValue(point, out List<string> areas))
					{
						areasAtPoint.Add(point, areas = new List<string>());
					}

					areas.Add(area);
				}
			}

			lock (_gate)
			{
				_areasAtPoint = areasAtPoint;
			}

			return areasAtPoint.Keys;
		}

		public IReadOnlyList<string> AreasAt(string point)
		{
			Dictionary<string, List<string>> areasAtPoint;
			lock (_gate)
			{
				areasAtPoint = _areasAtPoint;
			}

			if (areasAtPoint == null)
			{
				// Load publishes the map it builds, so it is read back under the lock rather than
				// taken from Load's return value.
				Load();
				lock (_gate)
				{
					areasAtPoint = _areasAtPoint;
				}
			}

			// A point that no area touches gives an empty list, not null.
			return areasAtPoint.TryGetValue(point, out List<string> areas) ? areas : Array.Empty<string>();
		}
	}
}
