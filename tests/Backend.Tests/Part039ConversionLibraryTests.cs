/*
 * Exercises the file-based conversion library against a temporary folder. Every step calls
 * Library(), which builds a new FileConversionLibrary over the same folder, so each read goes back
 * to library.json on disk. Company entries are put in place by writing raw JSON through
 * PlaceDocument and Entry, while personal ones come from SaveAsync. The settable Clock decides the
 * Created and LastUsed times of saved entries.
 */
using System.Diagnostics;
using System.Text.Json.Nodes;
using PrideZa.ConversionLibrary;
using PrideZa.FileLocking;
using Xunit;

namespace Backend.Tests;

/// <summary>
/// 039: the file-based conversion library (personal and company layers in library.json, guarded
/// by library.lock) against a temporary folder.
/// </summary>
public sealed class Part039ConversionLibraryTests : IDisposable
{
    /// <summary>
    /// The reader format used by most tests: it accepts "Css" targets up to version 1, which is
    /// what Target and Entry produce by default.
    /// </summary>
    private static readonly TargetFormat[] Css = [new("Css", 1)];

    /// <summary>
    /// The folder is only made by the helpers or the library, so Dispose checks that it exists
    /// before deleting it.
    /// </summary>
    private readonly string _dir = Path.Combine(Path.GetTempPath(), "part039-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Starts at 2024-01-01 UTC; tests move Now before a save to set the saved entry's times.
    /// </summary>
    private readonly Clock _clock = new();

    public void Dispose()
    {
        if (Directory.Exists(_dir))
            Directory.Delete(_dir, recursive: true);
    }

    // ---- jobs ----

    [Fact]
    public async Task Save_stores_a_personal_entry_that_find_returns_for_its_key()
    {
        // The key name has outer blanks, yet the hit is expected to carry "HEA200" trimmed and to
        // be found by "hea200", so matching ignores case and blanks.
        await Library().SaveAsync([new NewConversionEntry(Key(" HEA200 "), Target("HEA 200"), "Bridge")]);

        // Results come back in the order of the requested keys; a key with no entry still gets its
        // own result with an empty candidate list.
        var results = await Library().FindCandidatesAsync([Key("hea200"), Key("IPE300")], Css);

        var hit = Assert.Single(results[0].Candidates);
        Assert.Equal((ConversionLayer.Personal, "HEA200", "HEA 200"), (hit.Layer, hit.Key.SourceName, hit.Target.DisplayName));
        Assert.Equal(Key("IPE300"), results[1].Requested);
        Assert.Empty(results[1].Candidates);
        // No temporary file may be left behind once the save has finished.
        Assert.False(File.Exists(Path.Combine(_dir, "library.json.tmp")));
    }

    [Fact]
    public async Task List_filters_both_layers_and_pages_by_last_used()
    {
        PlaceDocument("1.1",
            Entry("c1", "Company", "IPE300", "03-01"),
            Entry("c2", "Company", "S355", "05-01", kind: "SteelMaterial"));
        _clock.Now = Day("04-01");
        await Library().SaveAsync([new NewConversionEntry(Key("IPE400"), Target("IPE 400"), null)]);
        _clock.Now = Day("02-01");
        await Library().SaveAsync([new NewConversionEntry(Key("HEA200"), Target("HEA 200"), null)]);

        // Worked through: the CrossSection filter leaves IPE400 (last used 04-01), c1 (03-01) and
        // HEA200 (02-01), while c2 is a material; sorted newest first, skipping one and taking one
        // yields c1, and TotalCount counts all three matches, not just the page.
        var page = await Library().ListAsync(new ConversionEntryFilter(Kind: ConversionKind.CrossSection), skip: 1, take: 1);

        Assert.Equal(3, page.TotalCount);
        var entry = Assert.Single(page.Entries);
        Assert.Equal(("c1", ConversionLayer.Company), (entry.Id, entry.Layer));
    }

    [Fact]
    public async Task Delete_removes_the_given_ids_and_keeps_the_rest_of_the_document()
    {
        // An entry whose kind and missing fields match none of the other entries; it must still be
        // in the file after the delete rewrites it.
        string unknownKind = """{"id":"x1","kind":"AnchorBolt","designCode":"EC","sourceName":"M20"}""";
        PlaceDocument("1.1", Entry("c1", "Company", "IPE300", "03-01"), unknownKind);
        await Library().SaveAsync([new NewConversionEntry(Key("HEA200"), Target("HEA 200"), null)]);
        string personalId = (await Library().FindCandidatesAsync([Key("HEA200")], Css))[0].Candidates[0].Id;

        // The repeated id counts once, "unknown" matches nothing and company entry c1 stays, so
        // only the personal entry is removed and the count is 1.
        int removed = await Library().DeleteAsync([personalId, personalId, "unknown", "c1"]);

        Assert.Equal(1, removed);
        var rest = await Library().ListAsync(new ConversionEntryFilter(), 0, 10);
        // Only c1 is listed: the personal entry is gone, and the AnchorBolt entry is not listed
        // even though it remains in the raw file.
        Assert.Equal("c1", Assert.Single(rest.Entries).Id);
        Assert.Contains("AnchorBolt", File.ReadAllText(LibraryPath));
    }

    [Theory]
    [InlineData("find")]
    [InlineData("save")]
    public async Task A_lock_held_by_another_taker_fails_the_call_after_the_timeout(string operation)
    {
        Directory.CreateDirectory(_dir);
        // Takes library.lock first with a zero wait and holds it until the test ends, so the
        // library's own attempt has to wait out its timeout.
        using var other = ExclusiveOpenLock.TryAcquire(Path.Combine(_dir, FileConversionLibrary.LockFileName), TimeSpan.Zero, default, out _);
        Assert.NotNull(other);
        var library = Library(TimeSpan.FromMilliseconds(200));
        var watch = Stopwatch.StartNew();

        var error = await Assert.ThrowsAsync<ConversionLibraryException>(() => operation == "find"
            ? library.FindCandidatesAsync([Key("HEA200")], Css)
            : library.SaveAsync([new NewConversionEntry(Key("HEA200"), Target("HEA 200"), null)]));

        Assert.Equal(ConversionLibraryFailure.LockTimeout, error.Failure);
        // The call must have waited about the full 200 ms before failing; the 180 ms bound leaves
        // some slack for timer resolution.
        Assert.True(watch.Elapsed >= TimeSpan.FromMilliseconds(180), watch.Elapsed.ToString());
    }

    [Fact]
    public async Task A_choice_for_a_key_without_a_design_code_is_saved_and_found_again()
    {
        // A key without a design code is stored with a null code and is found only by a key with a
        // null code; the same name with "EC" finds nothing.
        await Library().SaveAsync([new NewConversionEntry(Key(" HEA200 ", code: null), Target("HEA 200"), null)]);

        var results = await Library().FindCandidatesAsync([Key("HEA200", code: null), Key("HEA200")], Css);

        var hit = Assert.Single(results[0].Candidates);
        Assert.Equal(((string)null, "HEA200"), (hit.Key.DesignCode, hit.Key.SourceName));
        Assert.Empty(results[1].Candidates);
    }

    // ---- rules ----

    [Theory]
    [InlineData(null, "HEA200", "CadX", ConversionKind.CrossSection, "EC", true)]     // entry without application matches any
    [InlineData("CadX", "hea200 ", " cadx ", ConversionKind.CrossSection, " ec ", true)] // case and blanks ignored
    [InlineData("CadX", "HEA200", null, ConversionKind.CrossSection, "EC", false)]    // application entry needs that application
    [InlineData("CadX", "HEA200", "Other", ConversionKind.CrossSection, "EC", false)]
    [InlineData(null, "HEA200", null, ConversionKind.SteelMaterial, "EC", false)]     // other kind
    [InlineData(null, "HEA200", null, ConversionKind.CrossSection, "AISC", false)]    // other design code
    public async Task Find_matches_keys_by_kind_code_name_and_application(
        string entryApp, string name, string app, ConversionKind kind, string code, bool matches)
    {
        // The stored entry has the default kind, code "EC" and the application of the case; the
        // queried key varies in each of these fields.
        await Library().SaveAsync([new NewConversionEntry(Key("HEA200", entryApp), Target("HEA 200"), null)]);

        var result = await Library().FindCandidatesAsync([Key(name, app, kind, code)], Css);

        Assert.Equal(matches, result[0].Candidates.Count == 1);
    }

    [Theory]
    [InlineData("Css", 2, true)]
    [InlineData("Css", 3, true)]   // a reader of a newer version reads older targets
    [InlineData("Css", 1, false)]  // target newer than the reader
    [InlineData("css", 5, false)]  // format names are case-sensitive
    [InlineData("Mat", 1, true)]   // an alternative target is readable
    public async Task Find_keeps_only_entries_with_a_target_the_caller_can_read(string format, int maxVersion, bool found)
    {
        // The primary target is Css version 2 and the alternative is Mat version 1; an entry is
        // kept when the caller's format can read either one, so Css 2 or 3 and Mat 1 find it,
        // while Css 1 and lowercase css do not.
        var entry = new NewConversionEntry(Key("HEA200"), Target("HEA 200", "Css", 2), null) { Alternatives = [Target("HEA 200 mat", "Mat", 1)] };
        await Library().SaveAsync([entry]);

        var result = await Library().FindCandidatesAsync([Key("HEA200")], [new TargetFormat(format, maxVersion)]);

        Assert.Equal(found, result[0].Candidates.Count == 1);
    }

    [Fact]
    public async Task Find_orders_application_entries_first_then_personal_before_company_then_most_recent()
    {
        PlaceDocument("1.1",
            Entry("company", "Company", "HEA200", "06-01"),
            Entry("personal-old", "Personal", "HEA200", "01-01"),
            Entry("personal-new", "Personal", "HEA200", "03-01"),
            Entry("company-app", "Company", "HEA200", "02-01", app: "CadX"));

        // Expected order: the entry with the matching application comes first although it was used
        // on 02-01, then the personal entries newest first, and the company entry comes last
        // although 06-01 is the newest date; so application and layer outrank recency.
        var result = await Library().FindCandidatesAsync([Key("HEA200", "CadX")], Css);

        Assert.Equal(["company-app", "personal-new", "personal-old", "company"], result[0].Candidates.Select(c => c.Id));
    }

    [Theory]
    [InlineData(" ec ", null, null, "c1,p1")]   // design code ignores case and blanks
    [InlineData(null, "cadx", null, "c1")]      // application filter drops entries without one
    [InlineData(null, null, "bridge", "p1")]    // text in the origin project
    [InlineData(null, null, " 300 LIB ", "c1")] // text in a target name
    public async Task List_filter_rules(string code, string app, string text, string expectedIds)
    {
        PlaceDocument("1.1",
            Entry("p1", "Personal", "HEA200", "01-01", origin: "Bridge"),
            Entry("c1", "Company", "IPE300", "02-01", app: "CadX"),
            Entry("c2", "Company", "S355", "03-01", kind: "SteelMaterial", code: "AISC"));

        // Worked cases: " ec " matches c1 and p1 but not c2, whose code is AISC; "cadx" keeps only
        // c1, the one with an application; "bridge" finds p1 through its origin project; and " 300
        // LIB " matches c1's target name "IPE300 lib" once blanks and case are ignored.
        var page = await Library().ListAsync(new ConversionEntryFilter(code, null, app, text), 0, 10);

        // Ids are sorted so the expected string does not depend on the listing order.
        Assert.Equal(expectedIds, string.Join(",", page.Entries.Select(e => e.Id).Order()));
    }

    [Fact]
    public async Task Save_bumps_a_stored_personal_choice_and_adds_new_ones_once()
    {
        PlaceDocument("1.1", Entry("c1", "Company", "HEA200", "01-01"));
        _clock.Now = Day("02-01");
        await Library().SaveAsync([new NewConversionEntry(Key("HEA200"), Target("HEA200 lib"), null)]);
        _clock.Now = Day("03-01");

        // At 03-01: the first entry differs from the stored one only by blanks and case and is
        // expected to bump it, and the two HEB 200 entries are equal and add one new entry.
        await Library().SaveAsync([
            new NewConversionEntry(Key(" hea200"), Target("HEA200 lib"), null),
            new NewConversionEntry(Key("HEA200"), Target("HEB 200"), null),
            new NewConversionEntry(Key("HEA200"), Target("HEB 200"), null)]);

        var entries = (await Library().ListAsync(new ConversionEntryFilter(), 0, 10)).Entries;
        Assert.Equal(3, entries.Count); // the company copy of the choice did not stop the personal one
        var bumped = entries.Single(e => e.Layer == ConversionLayer.Personal && e.Target.DisplayName == "HEA200 lib");
        // The bumped entry keeps its Created time of 02-01, and only LastUsed moves to the time of
        // the second save.
        Assert.Equal((Day("02-01"), Day("03-01")), (bumped.Created, bumped.LastUsed));
    }

    [Theory]
    [InlineData("1.0", true, "1.1")]   // older format is upgraded on write
    [InlineData("1.2", true, "1.2")]   // newer minor is writable and keeps its format
    [InlineData("2.0", false, "2.0")]  // newer major is read but not changed
    public async Task Format_version_decides_whether_the_library_may_be_written(string format, bool writable, string formatAfter)
    {
        PlaceDocument(format, Entry("c1", "Company", "HEA200", "01-01"));

        Assert.Single((await Library().FindCandidatesAsync([Key("HEA200")], Css))[0].Candidates);
        // The task starts before the branch and is awaited in only one of them; ThrowsAsync awaits
        // that same task.
        Task save = Library().SaveAsync([new NewConversionEntry(Key("IPE300"), Target("IPE 300"), null)]);
        if (writable)
            await save;
        else
            Assert.Equal(ConversionLibraryFailure.NewerFormat, (await Assert.ThrowsAsync<ConversionLibraryException>(() => save)).Failure);

        // Read from the raw file: 1.0 is rewritten as 1.1, 1.2 keeps its format, and 2.0 stays as
        // it was because the save was refused.
        Assert.Equal(formatAfter, (string)JsonNode.Parse(File.ReadAllText(LibraryPath))!["format"]);
    }

    [Theory]
    [InlineData("{")]
    [InlineData("""{"format":"1","entries":[]}""")]
    [InlineData("""{"format":"1.1"}""")]
    public async Task An_unreadable_document_fails_as_corrupt(string json)
    {
        // Broken JSON, a format value of "1" and a document without entries are each expected to
        // fail as Corrupt when listed.
        Directory.CreateDirectory(_dir);
        File.WriteAllText(LibraryPath, json);

        var error = await Assert.ThrowsAsync<ConversionLibraryException>(() => Library().ListAsync(new ConversionEntryFilter(), 0, 10));

        Assert.Equal(ConversionLibraryFailure.Corrupt, error.Failure);
    }

    // ---- helpers ----

    private string LibraryPath => Path.Combine(_dir, FileConversionLibrary.LibraryFileName);

    /// <summary>
    /// A new instance for each call, with a two-second lock timeout unless a test passes a shorter
    /// one.
    /// </summary>
    private FileConversionLibrary Library(TimeSpan? lockTimeout = null) => new(new FileConversionLibraryOptions
    {
        DirectoryPath = _dir,
        TimeProvider = _clock,
        LockTimeout = lockTimeout ?? TimeSpan.FromSeconds(2),
    });

    /// <summary>
    /// Defaults to a CrossSection key with design code "EC" and no source application.
    /// </summary>
    private static ConversionKey Key(string name, string app = null, ConversionKind kind = ConversionKind.CrossSection, string code = "EC") =>
        new(kind, code, name, app);

    private static ConversionTarget Target(string displayName, string format = "Css", int version = 1) =>
        new(format, version, displayName, "payload:" + displayName);

    private static DateTimeOffset Day(string monthDay) => DateTimeOffset.Parse($"2024-{monthDay}T00:00:00+00:00");

    /// <summary>A company-maintained library.json, as the library reads it from the shared folder.</summary>
    private void PlaceDocument(string format, params string[] entries)
    {
        Directory.CreateDirectory(_dir);
        // The $$ raw string keeps single braces as literal JSON and interpolates only inside
        // double braces; the entries are joined into the array as JSON text, unchanged.
        File.WriteAllText(LibraryPath, $$"""{"format":"{{format}}","entries":[{{string.Join(",", entries)}}]}""");
    }

    /// <summary>
    /// Serializes one stored entry. Null arguments become JSON null, every entry gets a Css version
    /// 1 target named after the source name plus " lib", and all entries share a Created time of
    /// 2024-01-01, so only LastUsed differs.
    /// </summary>
    private static string Entry(string id, string layer, string name, string lastUsed,
        string app = null, string kind = "CrossSection", string code = "EC", string origin = null) =>
        new JsonObject
        {
            ["id"] = id,
            ["kind"] = kind,
            ["designCode"] = code,
            ["sourceName"] = name,
            ["sourceApplication"] = app,
            ["layer"] = layer,
            ["target"] = new JsonObject { ["format"] = "Css", ["version"] = 1, ["displayName"] = name + " lib", ["payload"] = "p" },
            ["created"] = "2024-01-01T00:00:00.0000000+00:00",
            ["lastUsed"] = $"2024-{lastUsed}T00:00:00.0000000+00:00",
            ["originProject"] = origin,
        }.ToJsonString();

    private sealed class Clock : TimeProvider
    {
        public DateTimeOffset Now { get; set; } = new(2024, 1, 1, 0, 0, 0, TimeSpan.Zero);

        /// <summary>
        /// Only GetUtcNow is overridden, so the library sees whatever time the test set last.
        /// </summary>
        public override DateTimeOffset GetUtcNow() => Now;
    }
}
