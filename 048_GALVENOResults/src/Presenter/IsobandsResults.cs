using System.Collections.Generic;
using System.Linq;
using AnalysisModel;
using CI.Geometry3D;
using CI.GraphicModel.Strategy.RegionStrategy;
using CI.StructModel.Structure;

namespace GALVENO.Results.Presenter
{
	/// <summary>
	/// Colours the results of a 2D element by the bands of an <see cref="Isobands"/>.
	/// </summary>
	public static class IsobandsResults
	{
		/// <summary>
		/// The triangles of each band over the finite elements of <paramref name="element"/>: every element with its
		/// corner values (of the quantity <paramref name="resultsSettings"/> present), its corners moved by the
		/// node displacements times <paramref name="deformationIncrease"/> when <paramref name="deformed"/>. Each
		/// element's corners and values are also added to <paramref name="elementValues"/> when it is given.
		/// </summary>
		public static IReadOnlyList<IsobandTriangleGroup> AddResultsToIsobandsUserAsTriangles(
			this Isobands isobands,
			IElement2D element,
			IAnalysisModel analysisModel,
			IResultsData resultsData,
			ResultsSettings resultsSettings,
			bool deformed,
			double deformationIncrease,
			ICollection<IsobandElementValues> elementValues)
		{
			var elements = new List<IsobandElementValues>();
			foreach (IFemElement2D femElement in analysisModel.GetElements2D(element.Id))
			{
				IReadOnlyList<double> values = resultsData.GetElementValues(femElement.Id, resultsSettings);
				var coordinates = new List<double>(femElement.NodeIds.Count * 3);
				foreach (int nodeId in femElement.NodeIds)
				{
					IPoint3D position = FemMeshHelper.NodePosition(analysisModel, resultsData.NodesDxyz, nodeId, deformed, deformationIncrease);
					coordinates.Add(position.X);
					coordinates.Add(position.Y);
					coordinates.Add(position.Z);
				}

				var corners = new IsobandElementValues(coordinates, values.ToList());
				elements.Add(corners);
				elementValues?.Add(corners);
			}

			return isobands.SplitIntoTriangleGroups(elements);
		}
	}
}
