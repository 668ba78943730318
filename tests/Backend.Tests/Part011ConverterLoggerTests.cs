/*
 * Checks where the converter logger's events go. It points XDG_DATA_HOME at a fresh temp folder
 * and the log level at Trace, initializes the shared diagnostics with an HTTP handler that
 * captures the cross-platform transport, emits events, then reads both the log file and the
 * captured bodies. The constructor saves each variable's first value before changing it; Dispose
 * puts the values back and deletes the folder, so the process environment is left as it was found.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using IdeaCheckbotProjectConverter.Diagnostics;
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Converters.Geometric.Diagnostics.Operation;
using PrideZa.DataModel.Converters.StructuralModel.Diagnostics;
using PrideZa.Diagnostics;
using PrideZa.Analytics.Schema;
using PrideZa.Diagnostics.Internal;
using Xunit;

namespace Backend.Tests
{
	/// <summary>
	/// The converter logger writes through the process-wide diagnostics of 040, so it runs in 040's
	/// collection, with the log folder under a temp XDG_DATA_HOME and every level enabled.
	/// </summary>
	[Collection(nameof(Part040DiagnosticsTests))]
	public class Part011ConverterLoggerTests : IDisposable
	{
		/// <summary>
		/// A new Guid per test instance gives each run its own folder.
		/// </summary>
		private readonly string dataHome = Path.Combine(Path.GetTempPath(), "p011-" + Guid.NewGuid().ToString("N"));

		private readonly Dictionary<string, string> savedEnvironment = new Dictionary<string, string>();

		public Part011ConverterLoggerTests()
		{
			Directory.CreateDirectory(dataHome);
			SetEnvironment("XDG_DATA_HOME", dataHome);
			SetEnvironment("IDEA_LOG_LEVEL", "Trace");
		}

		/// <summary>
		/// Restores each variable to its value before the first change; a null saved value removes
		/// the variable. An IOException while deleting the folder is swallowed, so cleanup cannot
		/// fail the test.
		/// </summary>
		public void Dispose()
		{
			foreach (KeyValuePair<string, string> saved in savedEnvironment)
			{
				Environment.SetEnvironmentVariable(saved.Key, saved.Value);
			}

			try
			{
				Directory.Delete(dataHome, true);
			}
			catch (IOException)
			{
			}
		}

		[Fact]
		public void EachEventIsOneStructuredLineInItsCategory()
		{
			Guid memberId = Guid.NewGuid();
			SeqCapture seq = new SeqCapture();
			// The file is read only after this block ends and the diagnostics implementation has
			// been disposed.
			using (Initialize("p011-events.log", seq))
			{
				IConverterLogger logger = new ConverterLogger();
				IGeomModelConvertersLoggers geometric = logger;
				geometric.GeometricModelStarted();
				geometric.MemberSucceeded(memberId, "B1", 3);
				geometric.BoltGridStarted("BoltGrid 7");
				geometric.WeldSkippedDuplicate("C1", "W2");
				((IIdeaExporterLogger)logger).ExportFailed(new InvalidOperationException("no model"));
			}

			string file = ReadLog("p011-events.log");
			Assert.Contains("[Debug] GeometricModelStarted", file);
			Assert.Contains($"[Verbose] MemberSucceeded GeomMemberId=\"{memberId}\" MemberName=B1 MemberSegmentCount=3", file);
			Assert.Contains("BoltGridStarted BoltGridName=BoltGrid 7", file);
			// Key events go to the narrow cross-platform categories only, never to the file.
			Assert.DoesNotContain("WeldSkippedDuplicate", file);
			Assert.DoesNotContain("ExportFailed", file);

			// A captured body can hold several events, one per line, so bodies are split first;
			// Single then proves each key event was sent exactly once.
			string[] events = seq.Bodies.SelectMany(b => b.Split('\n')).ToArray();
			string weld = Assert.Single(events, e => e.Contains("WeldSkippedDuplicate"));
			Assert.Contains("\"connectionName\":\"C1\"", weld);
			Assert.Contains("\"weldName\":\"W2\"", weld);
			Assert.Contains("\"SourceContext\":\"IConnectionConverterLoggerCrossPlatform\"", weld);
			string failed = Assert.Single(events, e => e.Contains("ExportFailed"));
			Assert.Contains("no model", failed);
			Assert.DoesNotContain(events, e => e.Contains("GeometricModelStarted"));
		}

		/// <summary>
		/// Sharing ReadWrite and Delete lets the open succeed while another handle still has the
		/// log file open.
		/// </summary>
		private string ReadLog(string fileName)
		{
			using FileStream stream = new FileStream(Path.Combine(dataHome, "SYNELIN", "Logs", fileName), FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete);
			using StreamReader reader = new StreamReader(stream);
			return reader.ReadToEnd();
		}

		private void SetEnvironment(string name, string value)
		{
			// Only the first call per name saves, so a later SetEnvironment still leaves the true
			// original for Dispose.
			if (!savedEnvironment.ContainsKey(name))
			{
				savedEnvironment[name] = Environment.GetEnvironmentVariable(name);
			}

			Environment.SetEnvironmentVariable(name, value);
		}

		/// <summary>Initializes the diagnostics as Init does, with the cross-platform (Seq) transport captured.</summary>
		private static IDisposable Initialize(string logFile, HttpMessageHandler seqHandler)
		{
			// The shared implementation is both set up and returned, so the caller's using block
			// disposes the process-wide instance.
			IdeaDiagnosticsImplementation implementation = IdeaDiagnostics.Implementation;
			implementation.Initialize(logFile, false, null, false, "Part011", "p011", false, new NullSentryCollector(),
				new LocalGoogleAnalyticsReporter(), new IdeaWindowsInformationGetter(), new IdeaCurrentUserInformationGetter(),
				new IdeaEnvironmentTypeProvider(), new IdeaDiagnosticsSettings(), new SessionIdProvider(), seqHandler);
			return implementation;
		}

		/// <summary>
		/// Replaces the network: every request with content has its body stored and gets 201
		/// Created back. The lock guards the list against concurrent sends, and Bodies returns a
		/// copy taken under that lock.
		/// </summary>
		private sealed class SeqCapture : HttpMessageHandler
		{
			private readonly List<string> bodies = new List<string>();

			public IReadOnlyList<string> Bodies
			{
				get
				{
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

				return new HttpResponseMessage(HttpStatusCode.Created);
			}
		}
	}
}
