namespace PrideZa.Connections.PresentationLogic.Services.ReportScene.Compare
{
	using System;
	using System.Globalization;
	using System.IO;
	using System.IO.Abstractions;

	/// <summary>
	/// Opens run folders for the scene comparison to write to, one for each run.
	/// </summary>
	public sealed class SceneCompareRuns
	{
		private readonly IFileSystem fileSystem;
		/// <summary>
		/// Run folders go below this one; nothing is created here until a run writes something.
		/// </summary>
		private readonly string rootFolder;
		/// <summary>
		/// Run folder names come from this clock to the millisecond, so two runs started in the
		/// same millisecond share one folder and one index.
		/// </summary>
		private readonly Func<DateTime> now;

		/// <summary>
		/// Initializes a new instance of the <see cref="SceneCompareRuns"/> class.
		/// </summary>
		/// <param name="fileSystem">The file system the runs go to, so the comparison output can be directed at a fake file system.</param>
		/// <param name="rootFolder">The folder all the runs go into.</param>
		/// <param name="now">The time the runs are named after, so a test can run at a time it knows.</param>
		public SceneCompareRuns(IFileSystem fileSystem, string rootFolder, Func<DateTime> now)
		{
			this.fileSystem = fileSystem;
			this.rootFolder = rootFolder;
			this.now = now;
		}

		/// <summary>A runs folder in <c>PrideZa/ConnectionNewSceneCompare</c> of the folder <c>Environment.SpecialFolder.CommonDocuments</c> names, the public Documents folder.</summary>
		public static SceneCompareRuns InPublicDocuments()
			=> new SceneCompareRuns(
				new FileSystem(),
				Path.Combine(
					Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments),
					"PrideZa",
					"ConnectionNewSceneCompare"),
				() => DateTime.Now);

		/// <summary>Starts a run going to its own folder, named after the time it is started at.</summary>
		public SceneCompareOutput StartRun()
			=> new SceneCompareOutput(this.fileSystem, this.NewRunFolder());

		/// <summary>Starts a run under which the comparisons of several projects are collected.</summary>
		public SceneCompareBatch StartBatch()
			=> new SceneCompareBatch(this.fileSystem, this.NewRunFolder());

		/// <summary>A folder for the next run, named after the current time to the millisecond.</summary>
		private string NewRunFolder()
			=> this.fileSystem.Path.Combine(this.rootFolder, this.now().ToString("yyyyMMdd-HHmmss-fff", CultureInfo.InvariantCulture));
	}
}
