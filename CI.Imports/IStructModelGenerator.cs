using System.Globalization;
using CI.Services.Common;
using SyneLin.MPRL;

namespace CI.Imports
{
	/// <summary>
	/// A generator of a structural model from another program's model, as the import framework
	/// creates and calls it (078's open-model generator): the framework creates it (by reflection,
	/// or with a model factory), and its Import makes the project of the model in a working
	/// directory.
	/// </summary>
	public interface IStructModelGenerator
	{
		/// <summary>Whether the generator can update the model it came from.</summary>
		bool CanUpdateOrigin { get; }

		/// <summary>Whether the generator can update a model it generated before.</summary>
		bool CanUpdateModel { get; }

		/// <summary>Whether the generator can recalculate the model.</summary>
		bool CanRecalculateModel { get; }

		/// <summary>Whether the generator has its own editor of the modeller's data.</summary>
		bool CanEditModelerData { get; }

		/// <summary>The culture the generator runs in.</summary>
		CultureInfo RequiredCulture { get; set; }

		/// <summary>Whether the generator may show its own user interface.</summary>
		bool ShowUI { get; set; }

		/// <summary>Prepares the generator with a parameter of the host.</summary>
		void Initialize(object param);

		/// <summary>
		/// Makes the project of a model in <paramref name="workingPath"/> from the generator's own
		/// source, with the library <paramref name="mprl"/> and the generator's settings.
		/// </summary>
		IImportResult Import(string workingPath, IMprlManager mprl, object importSettingParam, out IServiceInputParam serviceInputParam);

		/// <summary>
		/// Makes the model of the file <paramref name="sourceFilePath"/> in the project
		/// <paramref name="serviceInputParam"/> (a new one in <paramref name="workingPath"/> when null),
		/// with the library <paramref name="mprl"/> and the generator's settings.
		/// </summary>
		IImportResult Import(string workingPath, string sourceFilePath, IMprlManager mprl, object importSettingParam, ref IServiceInputParam serviceInputParam);
	}

	/// <summary>
	/// What an import gave: whether it made a structural model and results, and how it ended.
	/// </summary>
	public interface IImportResult
	{
		/// <summary>Whether a structural model was made.</summary>
		bool IsStructModel { get; set; }

		/// <summary>Whether results were read.</summary>
		bool AreResults { get; set; }

		/// <summary>How the import ended.</summary>
		ImportStatus Status { get; set; }
	}

	/// <summary>
	/// What an import gave, with the error when it failed.
	/// </summary>
	public class ImportResult : IImportResult
	{
		/// <inheritdoc/>
		public bool IsStructModel { get; set; }

		/// <inheritdoc/>
		public bool AreResults { get; set; }

		/// <inheritdoc/>
		public ImportStatus Status { get; set; }

		/// <summary>The kind of the error of a failed import.</summary>
		public ImportError Error { get; set; }

		/// <summary>The description of the error of a failed import.</summary>
		public string ErrorMessage { get; set; }
	}

	/// <summary>How an import ended.</summary>
	public enum ImportStatus
	{
		Ok,
		Error,
		UserCancelled,
	}

	/// <summary>The kinds of import errors.</summary>
	public enum ImportError
	{
		None,
		UnexpectedError,
	}
}
