/*
 * Round-trips a user cross-section library through SQLite files in a temporary data folder. Each
 * test points the static AbstractManualMigration.DataFolder at its own folder, so the context
 * factories and database services find their file there. The first test writes sections of several
 * kinds through one context and reads them back through new contexts. The second builds an older
 * schema by hand and expects it to be carried into the v3 file. The third opens a read-only
 * context while no file exists yet.
 */
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using PrideZa.CssData.Shapes;
using PrideZa.UserMprl;
using PrideZa.UserMprl.Data;
using PrideZa.UserMprl.Infrastructure;
using PrideZa.UserMprl.Infrastructure.Entities;
using PrideZa.UserMprl.Infrastructure.ManualVersionMigrations;
using Xunit;

namespace Backend.Tests;

public sealed class Part038UserMprlTests : IDisposable
{
    /// <summary>
    /// DataFolder is static, so its value from before the test is kept here and put back in
    /// Dispose; otherwise later code would keep using a deleted folder.
    /// </summary>
    private readonly string _previousFolder = AbstractManualMigration.DataFolder;
    /// <summary>
    /// xUnit makes a new instance for each test, so each test gets its own empty folder and starts
    /// with no library file.
    /// </summary>
    private readonly string _folder = Directory.CreateTempSubdirectory("usermprl").FullName;

    public Part038UserMprlTests() => AbstractManualMigration.DataFolder = _folder;

    public void Dispose()
    {
        // Restored before the folder is deleted; the delete is recursive because the library file
        // sits in the UserMprl/v3 subfolder.
        AbstractManualMigration.DataFolder = _previousFolder;
        Directory.Delete(_folder, true);
    }

    /// <summary>
    /// Builds a new shape on each call; assertions compare read-back shapes with a fresh Ipe300()
    /// through Assert.Equal, so they check equal values, not the same instance.
    /// </summary>
    private static ShapeSteelI Ipe300() => new(0.15, 0.3, 0.0107, 0.0071, 0, 0.015, 0);

    /// <summary>
    /// Two components with Ids 1 and 2, the section characteristics and one stress point on part 2;
    /// the round trip later looks these up by Id as Components[2] and StressPoints[1].
    /// </summary>
    private static GeneralCrossSectionShapeData TwoParts() => new(
        [
            new GeneralCrossSectionShapeData.Component { Id = 1, Name = "Top", Shape = new ShapeSteelRectangle(0.3, 0.02), OffsetZ = 0.16 },
            new GeneralCrossSectionShapeData.Component { Id = 2, Name = "Beam", Shape = Ipe300(), MirrorY = true }
        ],
        new GeneralCrossSectionShapeData.GcssCharacteristics { A = 0.0114, Iy = 1.2e-4, x0 = 0.002 },
        [new GeneralCrossSectionShapeData.StressPoint { Id = 1, CssPartId = 2, PointType = "Corner", OffsetY = 0.075 }]);

    [Fact]
    public async Task Library_keeps_sections_of_each_kind_across_reopening_and_deletes_one()
    {
        var steel = new Table { Name = "My I", ShapeId = ShapeSteelI.Id };
        var general = new Table { Name = "My general", ShapeId = ShapeSteelGcss.Id };
        // One context serves both the database service and the generic repository used for the
        // composed section, so all writes go to one file, which must exist once the block has
        // ended.
        using (UserMprlContext context = new UserMprlContextFactory().CreateDbContext())
        using (var library = new AppDataUserMprlDatabaseService(context, isWriteEnabled: true))
        {
            await library.TableRepository.Add(steel);
            await library.TableRepository.Add(general);
            await library.CssRepository.Add(new CrossSection { Table = steel, Name = "IPE300 own", Shape = new Shape(Ipe300()) });
            // The name differs from the first section because section names must be unique; the
            // changed height makes the two shapes differ.
            await library.CssRepository.Add(new CrossSection { Table = steel, Name = "I small", Shape = new Shape(Ipe300() with { Height = 0.2 }) });
            // Composed sections are written through a generic repository over the context's
            // ComposedCrossSections set; the component points at a random table id, and nothing
            // here needs that table to exist.
            await new UserMprlRepository<ComposedCrossSection>(context, context.ComposedCrossSections).Add(new ComposedCrossSection
            {
                Name = "Box of IPE300",
                Shape = new Shape(new ShapeSteelBox2I(Ipe300())),
                Component = new CrossSectionRef { MprlTableId = Guid.NewGuid(), MprlElementName = "IPE300" }
            });
            await library.GcssRepository.Add(GcssConverter.ToGeneralCrossSection("Welded T", TwoParts(), general));
        }
        Assert.True(File.Exists(Path.Combine(_folder, "UserMprl", "v3", "user_mprl.sqlite")));

        var factory = new UserMprlContextFactory();
        // The service gets the factory's CreateDbContext method rather than a context, and the
        // writing context is already disposed, so the values read below must come from the file.
        var reopened = new ContextPerOperationUserMprlDatabaseService(factory.CreateDbContext);
        CrossSection own = await reopened.CssQueryService.GetByName("IPE300 own");
        Assert.Equal(Ipe300(), own.Shape.Get());
        Assert.Equal("My I", own.Table.Name);
        Dictionary<Table, List<CrossSection>> byTable = await reopened.CssQueryService.GetAllAndTables(ShapeSteelI.Id);
        Assert.Equal(2, Assert.Single(byTable).Value.Count);
        GeneralCrossSection stored = Assert.Single(await reopened.GcssQueryService.GetAllByTable(general.Id));
        GeneralCrossSectionShapeData read = GcssConverter.ToShapeData(stored);
        Assert.Equal([Ipe300()], read.Components.Values.Select(c => c.Shape).OfType<ShapeSteelI>());
        Assert.True(read.Components[2].MirrorY);
        Assert.Equal(0.002, read.Characteristics.x0);
        Assert.Equal("Corner", read.StressPoints[1].PointType);
        using (UserMprlContext context = factory.CreateDbContext())
        {
            ComposedCrossSection box = Assert.Single(await new UserMprlRepository<ComposedCrossSection>(context, context.ComposedCrossSections).GetAll());
            Assert.Equal(new ShapeSteelBox2I(Ipe300()), box.Shape.Get());
            Assert.Equal("IPE300", box.Component.MprlElementName);
        }

        // Names are unique, and a removed section is gone for the next context.
        await Assert.ThrowsAsync<DbUpdateException>(() => reopened.CssRepository.Add(new CrossSection { Table = own.Table, Name = "I small", Shape = new Shape(Ipe300()) }));
        Assert.True(await reopened.CssRepository.Remove(own));
        Assert.Null(await reopened.CssQueryService.GetByName("IPE300 own"));
        Assert.Single(await reopened.CssQueryService.GetAllByShape(ShapeSteelI.Id));
    }

    [Theory]
    [InlineData("user_mprl_v2.sqlite")]
    [InlineData("user_mprl.sqlite")]
    public async Task An_older_library_file_is_upgraded_to_version_3(string oldFile)
    {
        var tableId = Guid.NewGuid();
        // Pooling is off, so the file is released when the connection is disposed and is not held
        // open when the service below opens it.
        using (var connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = Path.Combine(_folder, oldFile), Pooling = false }.ToString()))
        {
            connection.Open();
            // Builds an older schema by hand: sections carry Parent_* reference columns, and
            // general sections and their parts hold only ids and names.
            foreach (string sql in new[]
            {
                "CREATE TABLE \"Tables\" (\"Id\" TEXT NOT NULL PRIMARY KEY, \"Name\" TEXT NOT NULL, \"ShapeId\" TEXT NOT NULL);",
                "CREATE TABLE \"CrossSections\" (\"Id\" TEXT NOT NULL PRIMARY KEY, \"Table_Id\" TEXT NOT NULL REFERENCES \"Tables\" (\"Id\") ON DELETE CASCADE, \"Name\" TEXT NOT NULL, \"Shape_TypeId\" TEXT NOT NULL, \"Shape_Data\" TEXT NOT NULL, \"Parent_UserCssId\" TEXT NULL, \"Parent_MprlElementName\" TEXT NULL, \"Parent_MprlTableId\" TEXT NULL);",
                "CREATE UNIQUE INDEX \"IX_CrossSections_Name\" ON \"CrossSections\" (\"Name\");",
                "CREATE INDEX \"IX_CrossSections_Table_Id\" ON \"CrossSections\" (\"Table_Id\");",
                "CREATE TABLE \"ComposedCrossSections\" (\"Id\" TEXT NOT NULL PRIMARY KEY, \"Name\" TEXT NOT NULL, \"Shape_TypeId\" TEXT NOT NULL, \"Shape_Data\" TEXT NOT NULL, \"Component_UserCssId\" TEXT NULL, \"Component_MprlElementName\" TEXT NULL, \"Component_MprlTableId\" TEXT NULL);",
                "CREATE UNIQUE INDEX \"IX_ComposedCrossSections_Name\" ON \"ComposedCrossSections\" (\"Name\");",
                "CREATE TABLE \"GeneralCrossSections\" (\"Id\" TEXT NOT NULL PRIMARY KEY, \"Name\" TEXT NOT NULL);",
                "CREATE UNIQUE INDEX \"IX_GeneralCrossSection_Name\" ON \"GeneralCrossSections\" (\"Name\");",
                "CREATE TABLE \"GeneralCrossSectionParts\" (\"Id\" TEXT NOT NULL PRIMARY KEY, \"Name\" TEXT NOT NULL, \"GeneralCrossSection_Id\" TEXT NOT NULL, \"Master_Id\" TEXT NULL);",
                "CREATE INDEX \"IX_GeneralCrossSectionPart_Name\" ON \"GeneralCrossSectionParts\" (\"Name\");",
                "CREATE INDEX \"IX_GeneralCrossSectionPart_GeneralCrossSection_Id\" ON \"GeneralCrossSectionParts\" (\"GeneralCrossSection_Id\");",
                "CREATE INDEX \"IX_GeneralCrossSectionPart_Master_Id\" ON \"GeneralCrossSectionParts\" (\"Master_Id\");",
            })
            {
                using var create = connection.CreateCommand();
                create.CommandText = sql;
                create.ExecuteNonQuery();
            }
            using var insert = connection.CreateCommand();
            insert.CommandText = "INSERT INTO \"Tables\" VALUES ($table, 'Old', $shape); INSERT INTO \"CrossSections\" VALUES ($id, $table, 'Old I', $shape, $data, NULL, 'IPE300', NULL);";
            insert.Parameters.AddWithValue("$table", tableId.ToString());
            insert.Parameters.AddWithValue("$id", Guid.NewGuid().ToString());
            insert.Parameters.AddWithValue("$shape", ShapeSteelI.Id.ToString());
            // The shape data comes from the same Shape class, so the upgraded file must return it
            // unchanged, as the first read checks.
            insert.Parameters.AddWithValue("$data", new Shape(Ipe300()).Data);
            insert.ExecuteNonQuery();
        }

        // The parameterless service finds no v3 file and is expected to build one from either
        // older file name.
        using (var library = new AppDataUserMprlDatabaseService())
        {
            Assert.Equal(Ipe300(), (await library.CssQueryService.GetByName("Old I")).Shape.Get());
            Table table = library.TableRepository.Get(tableId);
            await library.GcssRepository.Add(GcssConverter.ToGeneralCrossSection("New general", TwoParts(), table));
            Assert.Equal(2, Assert.Single(await library.GcssQueryService.GetAll()).Parts.Count);
        }
        // The old file stays in place next to the new v3 file.
        Assert.True(File.Exists(Path.Combine(_folder, oldFile)));
        Assert.True(File.Exists(Path.Combine(_folder, "UserMprl", "v3", "user_mprl.sqlite")));
    }

    [Fact]
    public async Task A_read_only_context_opens_a_library_whose_schema_is_not_made_yet()
    {
        // No file exists in this folder; the read-only context is expected to return an empty
        // table list rather than fail.
        using (UserMprlContext context = new UserMprlContextFactory(isReadonly: true).CreateDbContext())
        {
            Assert.Empty(await context.Tables.ToListAsync());
        }
    }
}
