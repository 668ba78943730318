using System.Collections.Generic;
using System.Linq;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modelling;
using Autodesk.AdvanceSteel.Profiles;

namespace PrideZa.AdvanceSteelBIMApiLinkPlugin
{
	/// <summary>
	/// The importers' access to the open Advance Steel model: objects by handle, the profile catalogue,
	/// and the relations between objects that the model does not hold directly.
	/// </summary>
	public class AsKernelAccess
	{
		/// <summary>Points closer than this (mm) are the same.</summary>
		private const double Tolerance = 0.01;

		/// <summary>The object with this handle; null when the model has none.</summary>
		public FilerObject GetItemByHandler(string handle) => FilerObject.GetFilerObjectByHandle(handle);

		/// <summary>
		/// The profile of the beam with this handle, or else the catalogue's profile of this name; null
		/// when neither is found.
		/// </summary>
		public ProfileType GetCrossSection(string key)
		{
			string name = GetItemByHandler(key) is Beam beam ? beam.ProfName : key;
			return ProfilesManager.GetProfileType(new ProfileName(name));
		}

		/// <summary>
		/// The plate lying in the polygon's plane (its normal parallel to <paramref name="normal"/>) whose
		/// outer contour has the polygon's corners; null when no plate has.
		/// </summary>
		public Plate GetSamePlateByPolyline(Polyline3d polygon, Vector3d normal)
		{
			var corners = polygon.Vertices;
			return ModelObjects().OfType<Plate>().FirstOrDefault(plate =>
			{
				plate.CS.GetCoordSystem(out Point3d _, out Vector3d _, out Vector3d _, out Vector3d z);
				if (System.Math.Abs(System.Math.Abs(z.Normalize().DotProduct(normal.Normalize())) - 1) > 1e-6)
				{
					return false;
				}

				var contour = plate.GetOuterContour(plate.CS, false, false).Vertices.Select(plate.CS.ToGlobal).ToList();
				return contour.Count == corners.Length
					&& corners.All(c => contour.Any(p => p.DistanceTo(c) <= Tolerance));
			});
		}

		/// <summary>The weld joining the two objects; null when none does.</summary>
		public WeldPoint IsBeamsWelded(string handle1, string handle2) =>
			ModelObjects().OfType<WeldPoint>().FirstOrDefault(weld =>
			{
				weld.GetConnectedObjects(out IEnumerable<Autodesk.AdvanceSteel.CADLink.Database.ObjectId> connected, weld.AssemblyLocation);
				var handles = connected.Select(id => id.Handle).ToList();
				return handles.Contains(handle1) && handles.Contains(handle2);
			});

		private static IEnumerable<FilerObject> ModelObjects() =>
			DatabaseManager.GetModelObjectIds().Select(DatabaseManager.Open).Where(o => o != null);
	}
}
