namespace PrideZa.Connections.PresentationLogic.Services.ReportScene.Compare
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.IO;
	using System.IO.Abstractions;
	using System.Linq;
	using System.Runtime.InteropServices;
	using System.Text.Json;

	using SyneLin.Connections.Model;

	using PrideZa.Connections.PresentationLogic.Dto;

	/// <summary>
	/// Writes every comparison to a run folder: one picture per engine and view, one side-by-side picture for each pair, and an index file with the picture facts.
	/// </summary>
	public sealed class SceneCompareOutput : ISceneCompareOutput
	{
		private const string IndexFileName = "index.jsonl";
		private static readonly JsonSerializerOptions jsonOptions = new JsonSerializerOptions { PropertyNamingPolicy = JsonNamingPolicy.CamelCase };

		private readonly IFileSystem fileSystem;
		private readonly string project;
		/// <summary>
		/// Keyed by reference, so two connections with the same name still get separate folders,
		/// and a model keeps the folder it was first given for the whole run.
		/// </summary>
		private readonly Dictionary<IConnectionModel, string> connectionFolders = new Dictionary<IConnectionModel, string>(ReferenceEqualityComparer.Instance);
		private int pictureCount;

		/// <param name="fileSystem">The file system the pictures and the index go to, so one run can be directed at a fake file system.</param>
		/// <param name="runFolder">The folder of this run, full or relative to the current directory.</param>
		/// <param name="project">The project being compared, written to the index; may be null.</param>
		public SceneCompareOutput(IFileSystem fileSystem, string runFolder, string? project = null)
		{
			this.fileSystem = fileSystem;
			this.project = project;
			RunFolder = runFolder;
		}

		/// <summary>The folder all this run's pictures and index go to.</summary>
		public string RunFolder { get; }

		/// <summary>Whether anything has been written in this run so far.</summary>
		public bool WroteAnything { get; private set; }

		/// <summary>Writes the pictures and the index entry for one connection and one view.</summary>
		public void Write(SceneComparePicture picture, Stream legacyPicture, Stream newPicture)
		{
			// Counts every call, even one where neither engine gave a picture, so the index "seq"
			// and the file prefixes stay in step; the first picture is 001.
			int number = ++pictureCount;
			string folder = GetConnectionFolder(picture.Model);
			ViewportSettings settings = picture.Settings;
			string file = fileSystem.Path.Combine(folder, $"{number:000}_{ToFileName(settings.Name)}");
			string extension = settings.Format.ToString().ToLowerInvariant();

			// The connection folder is made only when at least one picture goes into it; a view
			// where both engines failed leaves only its index line.
			if (legacyPicture != null || newPicture != null)
			{
				_ = fileSystem.Directory.CreateDirectory(fileSystem.Path.Combine(RunFolder, folder));
			}

			string? legacyFile = legacyPicture == null ? null : WritePicture($"{file}_legacy.{extension}", legacyPicture);
			string? newFile = newPicture == null ? null : WritePicture($"{file}_new.{extension}", newPicture);

			// The two next to each other, only when they are both available to go into one picture.
			string? pairFile = null;
			string? noPairReason = null;
			if (legacyPicture != null && newPicture != null)
			{
				try
				{
					// Reads the same streams WritePicture has just copied to their end; WritePair
					// rewinds them itself.
					pairFile = WritePair($"{file}_pair.{extension}", settings, legacyPicture, newPicture);
				}
				catch (Exception exception) when (exception is ArgumentException or ExternalException)
				{
					noPairReason = Describe(exception);
				}
			}

			var record = new
			{
				Seq = number,
				Project = project,
				Connection = picture.Model.Name,
				Folder = folder,
				Picture = settings.Name,
				View = settings is StandardViewportSettings standard ? standard.ViewType.ToString() : "custom",
				Width = settings.Width,
				Height = settings.Height,
				BlackAndWhite = settings.BlackAndWhite,
				DisplayMode = settings.DisplayTypeMode.ToString(),
				Projection = settings.CameraProjection.ToString(),
				HideCoordinates = settings.HideCoordinates,
				RoutedTo = ToIndexValue(picture.RoutedTo),
				ReasonKind = picture.ReasonKind,
				Reason = picture.Reason,
				NewSceneIgnores = picture.NewSceneIgnores,
				InReport = picture.InReport is { } inReport ? ToIndexValue(inReport) : null,
				LegacyFile = legacyFile,
				NewFile = newFile,
				PairFile = pairFile,
				LegacyError = Describe(picture.LegacyError),
				NewError = Describe(picture.NewError),
				PairError = noPairReason,
			};

			// Synchronous, so no picture is lost when the evaluation that follows ends in an error.
			_ = fileSystem.Directory.CreateDirectory(RunFolder);
			// One camelCase JSON object per line, appended, so each call adds exactly one line,
			// such as one with "seq" and "pairFile".
			fileSystem.File.AppendAllText(
				fileSystem.Path.Combine(RunFolder, IndexFileName),
				JsonSerializer.Serialize(record, jsonOptions) + "\n");
			WroteAnything = true;
		}

		private string GetConnectionFolder(IConnectionModel model)
		{
			if (!connectionFolders.TryGetValue(model, out string? folder))
			{
				// Numbered in the order connections are first seen. On Windows, where ':' is not
				// allowed, a second connection named "A:B" gets "02_A_B".
				folder = $"{connectionFolders.Count + 1:00}_{ToFileName(model.Name)}";
				connectionFolders.Add(model, folder);
			}

			return folder;
		}

		private string ToFileName(string name)
		{
			char[] invalidCharacters = fileSystem.Path.GetInvalidFileNameChars();
			// Each character the file system forbids becomes '_', one for one, so the name keeps
			// its length.
			return new string(name.Select(c => invalidCharacters.Contains(c) ? '_' : c).ToArray());
		}

		/// <summary>Writes one picture file and says where it went.</summary>
		private string WritePicture(string relativePath, Stream picture)
		{
			// Rewound because the stream may already have been read or written to its end.
			picture.Position = 0;
			using (Stream output = fileSystem.File.Create(fileSystem.Path.Combine(RunFolder, relativePath)))
			{
				picture.CopyTo(output);
			}

			return relativePath;
		}

		/// <summary>Writes the two pictures, legacy on the left and new on the right, into one picture side by side.</summary>
		private string WritePair(string relativePath, ViewportSettings settings, Stream legacyPicture, Stream newPicture)
		{
			legacyPicture.Position = 0;
			newPicture.Position = 0;
			// Both pictures are stretched to the viewport size and put next to each other, so an
			// 800×600 view gives a 1600×600 pair.
			using (Bitmap legacy = new Bitmap(legacyPicture))
			using (Bitmap current = new Bitmap(newPicture))
			using (Bitmap pair = new Bitmap(2 * settings.Width, settings.Height))
			{
				using (Graphics graphics = Graphics.FromImage(pair))
				{
					graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
					graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
					graphics.DrawImage(legacy, 0, 0, settings.Width, settings.Height);
					graphics.DrawImage(current, settings.Width, 0, settings.Width, settings.Height);
				}

				using (MemoryStream buffer = new MemoryStream())
				{
					// Encoded in memory first, so the bytes go out through the file system
					// abstraction like the other files.
					pair.Save(buffer, settings.Format);
					fileSystem.File.WriteAllBytes(fileSystem.Path.Combine(RunFolder, relativePath), buffer.ToArray());
				}
			}

			return relativePath;
		}

		private static string ToIndexValue(ComparedScene scene)
			=> scene.ToString().ToLowerInvariant();

		private static string? Describe(Exception? exception)
			=> exception == null ? null : exception.GetType().Name + ": " + exception.Message;
	}
}
