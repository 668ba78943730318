using System.Collections.Generic;
using System.Windows.Data;
using CI.Geometry3D;

namespace GALVENO.Results.Presenter
{
	/// <summary>The kind of result presented.</summary>
	public enum TypeResults
	{
		Stress,
		StrainMagnitude,
		Check,
		FatigueXRay,
		SoilContactPressure,
		Reactions,
	}

	/// <summary>Whether results are read as elastic or elastic-plastic.</summary>
	public enum PlasticityMode
	{
		Elastic,
		Plastic,
	}

	/// <summary>The global settings of the result presentation.</summary>
	public interface IResultsSettingsGlobal
	{
		/// <summary>True to present the mesh deformed.</summary>
		bool MeshDeformed { get; }

		/// <summary>The factor the deformations are drawn enlarged by.</summary>
		double DeformationIncrease { get; }

		PlasticityMode PlasticityMode { get; }

		/// <summary>True to draw all lines of the finite-element mesh, false for its outline only.</summary>
		bool DrawMesh { get; }
	}

	/// <summary>The result quantity presented: its component and the unit its values are written in.</summary>
	public class ResultsProp
	{
		/// <summary>The component of the quantity; for stresses 0 is the equivalent stress, 1 the plastic strain.</summary>
		public int magnitude { get; set; }

		/// <summary>Writes a value in its unit; with the parameter "signOnly" it gives the unit's sign.</summary>
		public IValueConverter Unit { get; set; }
	}

	/// <summary>What is presented and how.</summary>
	public class ResultsSettings
	{
		public TypeResults TypeResults { get; set; }

		public IResultsSettingsGlobal ResultsSettingsGlobal { get; set; }

		/// <summary>The quantity presented; null when none is chosen.</summary>
		public ResultsProp ActResultsProp { get; set; }

		/// <summary>The items (members, elements) whose results are read and presented.</summary>
		public SelectionItemList SelectionItemList { get; } = new SelectionItemList();
	}

	/// <summary>
	/// The results of an analysis model as the presenters read them: the values of the presented quantity and the
	/// limits they are checked against.
	/// </summary>
	public interface IResultsData
	{
		ResultsSettings ResultsSettings { get; }

		/// <summary>The lowest value of the presented quantity.</summary>
		double MinValue { get; }

		/// <summary>The highest value of the presented quantity.</summary>
		double MaxValue { get; }

		/// <summary>The displacements of the mesh nodes by node id [m].</summary>
		IReadOnlyDictionary<int, Vector3D> NodesDxyz { get; }

		double WarnCheckLevel { get; }

		double OptimalCheckLevel { get; }

		double LimitPlasticStrain { get; }

		double WarnPlasticStrain { get; }

		double LimitPlasticStrainForHighStrengthSteel { get; }

		double WarningPlasticStrainForHighStrengthSteel { get; }

		/// <summary>
		/// The values of the quantity the settings present at the corner nodes of a finite element, in the order of
		/// its nodes.
		/// </summary>
		IReadOnlyList<double> GetElementValues(int femElementId, ResultsSettings settings);

		/// <summary>Adds the levels the bands of a plastic strain check (on a steel of high strength or not) run between.</summary>
		void GetIsobandsCheckValues(List<double> checkValues, bool isHighStrengthSteel);

		/// <summary>Adds the levels the bands of a check of the effective area run between.</summary>
		void GetIsobandsCheckValuesEffArea(List<double> checkValues);
	}
}
