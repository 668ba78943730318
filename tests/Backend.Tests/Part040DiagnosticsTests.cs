/*
 * Tests the process-wide diagnostics. It covers file logging started by Init, global tags that
 * reach both the log file and a Seq transport, user events sent to the local analytics reporter,
 * the stored client id, messages logged before Init, level filtering from IDEA_LOG_LEVEL and a
 * Sentry collector that fails to start. Each test points XDG_DATA_HOME at its own temp folder and
 * keeps the earlier variable values so Dispose can restore them. Initialize calls the
 * implementation directly, so a test can pass in its own Sentry collector and HTTP handler.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using PrideZa.Analytics.Schema;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.Core;
using PrideZa.Diagnostics.Internal;
using PrideZa.Diagnostics.UserEvents;
using Xunit;

namespace Backend.Tests
{
	/// <summary>
	/// The collection name matches the Collection attribute on the test class, which is how xUnit
	/// places that class in this non-parallel collection.
	/// </summary>
	[CollectionDefinition(nameof(Part040DiagnosticsTests), DisableParallelization = true)]
	public class Part040DiagnosticsCollection
	{
	}

	/// <summary>
	/// Diagnostics are process-wide (one IdeaDiagnostics, environment variables), so these tests run
	/// alone. LocalApplicationData points at a temp folder through XDG_DATA_HOME.
	/// </summary>
	[Collection(nameof(Part040DiagnosticsTests))]
	public class Part040DiagnosticsTests : IDisposable
	{
		private readonly string dataHome = Path.Combine(Path.GetTempPath(), "p040-" + Guid.NewGuid().ToString("N"));

		/// <summary>
		/// Holds the first value seen for each variable a test changes, so Dispose restores the
		/// state from before the test even when a variable is set twice.
		/// </summary>
		private readonly Dictionary<string, string> savedEnvironment = new Dictionary<string, string>();

		public Part040DiagnosticsTests()
		{
			Directory.CreateDirectory(dataHome);
			SetEnvironment("XDG_DATA_HOME", dataHome);
			// Cleared so a value set outside the tests cannot change which levels are written or
			// which environment type is reported.
			SetEnvironment("IDEA_LOG_LEVEL", null);
			SetEnvironment("IDEA_ENVIRONMENT_TYPE", null);
		}

		public void Dispose()
		{
			foreach (KeyValuePair<string, string> saved in savedEnvironment)
			{
				// A saved null removes the variable again.
				Environment.SetEnvironmentVariable(saved.Key, saved.Value);
			}

			// An IOException while deleting is ignored; the folder is left behind rather than
			// failing the test.
			try
			{
				Directory.Delete(dataHome, true);
			}
			catch (IOException)
			{
			}
		}

		[Fact]
		public void InitLogsThroughGetLoggerIntoTheLogFile()
		{
			using (IdeaDiagnostics.Init("p040-job.log", appName: "Part040"))
			{
				IIdeaLogger logger = IdeaDiagnostics.GetLogger("p040.job");
				// The placeholders are filled from the arguments in order, so the file should show
				// "Loaded 12 members of Hall".
				logger.LogInformation("Loaded {Count} members of {Model}", 12, "Hall");
				logger.LogWarning("Check failed", new InvalidOperationException("boom"));
			}

			// The log is read only after the using block has disposed the diagnostics.
			string log = ReadLog("p040-job.log");
			Assert.Contains("[Information] Loaded 12 members of Hall", log);
			Assert.Contains("[Warning] Check failed", log);
			Assert.Contains("System.InvalidOperationException: boom", log);
		}

		[Fact]
		public void GlobalScopeTagsReachTheFileAndTheCrossPlatformSink()
		{
			// Stands in for the Seq transport and records each request body.
			CapturingHandler seq = new CapturingHandler();
			using (Initialize("p040-tags.log", new NullSentryCollector(), seq))
			{
				// Setting the license id is also expected to write "License id set to 'LIC-42'"
				// into the log file.
				IdeaDiagnostics.SetGlobalScopeTag("idea.license.id", "LIC-42");
				IdeaDiagnostics.SetGlobalScopeTag("idea.project.kind", "steel");
				IdeaDiagnostics.GetLogger("p040.report", LoggerCreationOptions.AddGlobalContext | LoggerCreationOptions.CrossPlatform)
					.LogInformation("Report built");
			}

			Assert.Contains("License id set to 'LIC-42'", ReadLog("p040-tags.log"));
			// A body may hold several events, one JSON object per line, so the lines are split out
			// and the one with the message is picked.
			string reportEvent = seq.Bodies.SelectMany(b => b.Split('\n')).Single(line => line.Contains("Report built"));
			// The Seq payload nests dotted property names: {"idea":{"license":{"id":...}}}.
			JsonElement idea = JsonDocument.Parse(reportEvent).RootElement.GetProperty("idea");
			Assert.Equal("LIC-42", idea.GetProperty("license").GetProperty("id").GetString());
			Assert.Equal("steel", idea.GetProperty("project").GetProperty("kind").GetString());
		}

		[Fact]
		public void UserEventIsLoggedAndReportedToAnalytics()
		{
			LocalGoogleAnalyticsReporter reporter;
			using (IdeaDiagnostics.Init("p040-event.log", logToGoogleAnalytics: true, appName: "Part040", appId: "p040"))
			{
				// The reporter is kept so its Pending and Flushed lists can still be checked after
				// the Init scope ends.
				reporter = (LocalGoogleAnalyticsReporter)IdeaDiagnostics.Implementation.GoogleAnalyticsReporter;
				IdeaDiagnostics.GetLogger("p040.events").LogEventInformation(new ProjectExportedEvent("Tekla", "IFC", "Hall A"));
				// While diagnostics are open, the event waits in Pending; after disposal, exactly
				// one body must be in Flushed.
				Assert.Single(reporter.Pending);
			}

			string body = Assert.Single(reporter.Flushed);
			Assert.Contains("\"name\":\"project_exported\"", body);
			Assert.Contains("\"event_category\":\"Project\"", body);
			Assert.Contains("\"event_label\":\"project: Hall A\"", body);
			// The analytics client id must be the first line of the same ClientId.txt that
			// GetUniqueUserIdentifier writes.
			Assert.Contains("\"client_id\":\"" + File.ReadAllLines(ClientIdPath)[0] + "\"", body);
			Assert.Contains("User event Project/project_exported: Project export from Tekla to IFC", ReadLog("p040-event.log"));
		}

		[Fact]
		public void ClientIdIsCreatedOnceAndReadBack()
		{
			IdeaCurrentUserInformationGetter getter = new IdeaCurrentUserInformationGetter();

			// The first call finds no file and creates an id; the second must read the same id
			// back from the file.
			string created = getter.GetUniqueUserIdentifier();
			string readBack = getter.GetUniqueUserIdentifier();

			Assert.True(Guid.TryParse(created, out _));
			Assert.Equal(created, readBack);
			Assert.Equal(created, File.ReadAllLines(ClientIdPath)[0]);
		}

		[Theory]
		[InlineData(false, "")]
		[InlineData(false, "not-a-guid")]
		[InlineData(true, null)]
		public void InvalidClientIdStoreIsReplacedByANewId(bool synelinIsAFile, string content)
		{
			// synelin is the folder that holds ClientId.txt. The cases either put a file where
			// that folder belongs, or leave an empty or non-GUID id in the file, and each time a
			// new GUID must end up as the file's only line.
			string synelin = Path.GetDirectoryName(ClientIdPath);
			if (synelinIsAFile)
			{
				File.WriteAllText(synelin, "occupied");
			}
			else
			{
				Directory.CreateDirectory(synelin);
				File.WriteAllText(ClientIdPath, content);
			}

			string id = new IdeaCurrentUserInformationGetter().GetUniqueUserIdentifier();

			Assert.True(Guid.TryParse(id, out _));
			Assert.Equal(new[] { id }, File.ReadAllLines(ClientIdPath));
		}

		[Fact]
		public void MessagesLoggedBeforeInitAreWrittenAfterItAtTheRequiredLevel()
		{
			// The logger is taken before Init; the information message must reach the file once
			// Init runs, and the debug message must not.
			IIdeaLogger logger = IdeaDiagnostics.GetLogger("p040.early");
			logger.LogInformation("Written before init {Step}", 1);
			logger.LogDebug("Debug before init");

			using (IdeaDiagnostics.Init("p040-cache.log"))
			{
			}

			string log = ReadLog("p040-cache.log");
			Assert.Contains("Written before init 1", log);
			Assert.DoesNotContain("Debug before init", log);
		}

		/// <summary>
		/// Worked cases: with "Info" a Debug message is dropped; "Info;p040.levels=Trace" lets the
		/// logger p040.levels.probe write Trace; PersistentlyEnabled writes a Debug message even
		/// under "Warning"; PreventWideSinks keeps an Error out of the file even under "Trace".
		/// </summary>
		[Theory]
		[InlineData("Info", LoggerCreationOptions.None, LogLevel.Debug, false)]
		[InlineData("Info;p040.levels=Trace", LoggerCreationOptions.None, LogLevel.Trace, true)]
		[InlineData("Warning", LoggerCreationOptions.PersistentlyEnabled, LogLevel.Debug, true)]
		[InlineData("Trace", LoggerCreationOptions.PreventWideSinks, LogLevel.Error, false)]
		public void FileGetsAMessageByLevelSettingsAndOptions(string levels, LoggerCreationOptions options, LogLevel level, bool written)
		{
			SetEnvironment("IDEA_LOG_LEVEL", levels);
			using (IdeaDiagnostics.Init("p040-levels.log"))
			{
				IIdeaLogger logger = IdeaDiagnostics.GetLogger("p040.levels.probe", options);
				switch (level)
				{
					case LogLevel.Trace: logger.LogTrace("Level probe"); break;
					case LogLevel.Debug: logger.LogDebug("Level probe"); break;
					// Every level other than Trace and Debug is sent as an error.
					default: logger.LogError("Level probe"); break;
				}
			}

			Assert.Equal(written, ReadLog("p040-levels.log").Contains("Level probe"));
		}

		[Fact]
		public void FailingSentryCollectorIsReplacedAndLoggingStillStarts()
		{
			// The collector throws from Init; the test expects it to be replaced by a
			// NullSentryCollector, the failure to be logged and logging to carry on.
			using (Initialize("p040-sentry.log", new FailingSentryCollector(), new CapturingHandler()))
			{
				Assert.IsType<NullSentryCollector>(IdeaDiagnostics.Implementation.SentryCollector);
				IdeaDiagnostics.GetLogger("p040.sentry").LogInformation("Still logging");
			}

			string log = ReadLog("p040-sentry.log");
			Assert.Contains("Initialization of Sentry failed", log);
			Assert.Contains("Still logging", log);
		}

		[Fact]
		public void GlobalTagsHandedOutDoNotChangeUnderTheReader()
		{
			using (Initialize("p040-copy.log", new NullSentryCollector(), new CapturingHandler()))
			{
				// The dictionary handed out is a snapshot: a tag set afterwards must not appear in
				// it.
				Dictionary<string, string> tags = IdeaDiagnostics.Implementation.GetGlobalTagsBeforeSend();
				IdeaDiagnostics.SetGlobalScopeTag("p040.later", "x");
				Assert.False(tags.ContainsKey("p040.later"));
			}
		}

		[Theory]
		[InlineData("development", "development")]
		[InlineData("internal-testing", "internal-testing")]
		[InlineData("Production", "production")]
		[InlineData(null, "production")]
		public void EnvironmentTypeAcceptsOnlyTheKnownValues(string variable, string expected)
		{
			// Known values are kept in lower case, "Production" becomes "production", and an unset
			// variable also gives "production".
			SetEnvironment("IDEA_ENVIRONMENT_TYPE", variable);

			Assert.Equal(expected, new IdeaCurrentUserInformationGetter().GetIdeaEnvironmentTypeString());
		}

		private string ClientIdPath => Path.Combine(dataHome, "SYNELIN", "ClientId.txt");

		/// <summary>
		/// Opened with ReadWrite and Delete sharing, so the read works even while a writer still
		/// holds the log file open.
		/// </summary>
		private string ReadLog(string fileName)
		{
			using FileStream stream = new FileStream(Path.Combine(dataHome, "SYNELIN", "Logs", fileName), FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete);
			using StreamReader reader = new StreamReader(stream);
			return reader.ReadToEnd();
		}

		private void SetEnvironment(string name, string value)
		{
			// Only the first value is kept, so a variable set both in the constructor and in a
			// test is restored to its value from before the test.
			if (!savedEnvironment.ContainsKey(name))
			{
				savedEnvironment[name] = Environment.GetEnvironmentVariable(name);
			}

			Environment.SetEnvironmentVariable(name, value);
		}

		/// <summary>Initializes the process-wide diagnostics as Init does, with the given Sentry collector and Seq transport.</summary>
		private static IDisposable Initialize(string logFile, IIdeaSentryCollector sentryCollector, HttpMessageHandler seqHandler)
		{
			// Reuses the process-wide implementation and returns it as the IDisposable, so the
			// caller's using disposes it.
			IdeaDiagnosticsImplementation implementation = IdeaDiagnostics.Implementation;
			implementation.Initialize(logFile, false, "https://key@sentry.example/1", false, "Part040", "p040", false, sentryCollector,
				new LocalGoogleAnalyticsReporter(), new IdeaWindowsInformationGetter(), new IdeaCurrentUserInformationGetter(),
				new IdeaEnvironmentTypeProvider(), new IdeaDiagnosticsSettings(), new SessionIdProvider(), seqHandler);
			return implementation;
		}

		private sealed class CapturingHandler : HttpMessageHandler
		{
			private readonly List<string> bodies = new List<string>();

			public IReadOnlyList<string> Bodies
			{
				get
				{
					// Reads and writes lock the list because requests may come in on another
					// thread; the getter hands out a copy.
					lock (bodies)
					{
						return bodies.ToArray();
					}
				}
			}

			protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
			{
				if (request.Content != null)
				{
					string body = await request.Content.ReadAsStringAsync(cancellationToken);
					lock (bodies)
					{
						bodies.Add(body);
					}
				}

				// Every request is answered with 201 Created.
				return new HttpResponseMessage(HttpStatusCode.Created);
			}
		}

		/// <summary>
		/// Init and SetScopeTags throw; CaptureException and Dispose do nothing.
		/// </summary>
		private sealed class FailingSentryCollector : IIdeaSentryCollector
		{
			public void Init(string dsn, Func<Dictionary<string, string>> getGlobalTags, string environment, IIdeaDiagnosticsSettings settings)
			{
				throw new InvalidOperationException("Sentry could not start.");
			}

			public void SetScopeTags(string clientId, Dictionary<string, string> tags)
			{
				throw new InvalidOperationException("Sentry was not started.");
			}

			public void CaptureException(Exception exception, LogLevel level, string loggerName, string message)
			{
			}

			public void Dispose()
			{
			}
		}
	}
}
