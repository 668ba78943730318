/*
 * EF Core migration that adds the general cross-sections to the library. Each section is one row
 * holding its name, its library table and its section properties as REAL columns, and two child
 * tables hold its parts and its stress points. Up creates the section table first because both
 * child tables refer to it. The Tables table of the earlier migration is left as it is, so rolling
 * back this migration keeps the parametric sections and their tables in place.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace PrideZa.UserMprl.Infrastructure.Migrations
{
    /// <summary>
    /// The general cross-sections of version 3: sections with their characteristics, parts and
    /// stress points, the parts and points keyed within their section.
    /// </summary>
    public partial class UpdateEF8To9 : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Every property column from A to Y0 is a non-null REAL, so a section can only be
            // saved with all of its values set.
            migrationBuilder.CreateTable(
                name: "GeneralCrossSections",
                columns: table => new
                {
                    Id = table.Column<string>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    TableId = table.Column<string>(type: "TEXT", nullable: false),
                    A = table.Column<double>(type: "REAL", nullable: false),
                    Av1 = table.Column<double>(type: "REAL", nullable: false),
                    Av2 = table.Column<double>(type: "REAL", nullable: false),
                    Sx = table.Column<double>(type: "REAL", nullable: false),
                    Sy = table.Column<double>(type: "REAL", nullable: false),
                    Ix = table.Column<double>(type: "REAL", nullable: false),
                    Iy = table.Column<double>(type: "REAL", nullable: false),
                    I1 = table.Column<double>(type: "REAL", nullable: false),
                    I2 = table.Column<double>(type: "REAL", nullable: false),
                    Alpha = table.Column<double>(type: "REAL", nullable: false),
                    It = table.Column<double>(type: "REAL", nullable: false),
                    Ixy = table.Column<double>(type: "REAL", nullable: false),
                    Cgx = table.Column<double>(type: "REAL", nullable: false),
                    Cgy = table.Column<double>(type: "REAL", nullable: false),
                    PaintingSurface = table.Column<double>(type: "REAL", nullable: false),
                    Wpl1 = table.Column<double>(type: "REAL", nullable: false),
                    Wpl2 = table.Column<double>(type: "REAL", nullable: false),
                    Wel1 = table.Column<double>(type: "REAL", nullable: false),
                    Wel2 = table.Column<double>(type: "REAL", nullable: false),
                    Iw = table.Column<double>(type: "REAL", nullable: false),
                    Rgx = table.Column<double>(type: "REAL", nullable: false),
                    Rgy = table.Column<double>(type: "REAL", nullable: false),
                    Rg1 = table.Column<double>(type: "REAL", nullable: false),
                    Rg2 = table.Column<double>(type: "REAL", nullable: false),
                    X0 = table.Column<double>(type: "REAL", nullable: false),
                    Y0 = table.Column<double>(type: "REAL", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_GeneralCrossSections", x => x.Id);
                    // TableId points at the shared Tables table. Deleting a library table deletes
                    // its general sections, and through the cascades below their parts and stress
                    // points as well.
                    table.ForeignKey(
                        name: "FK_GeneralCrossSections_Tables_TableId",
                        column: x => x.TableId,
                        principalTable: "Tables",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // CssPartId is a plain integer with no foreign key to the part table, so the database
            // does not check that the part exists. Bool columns are stored as INTEGER because
            // SQLite has no boolean type.
            migrationBuilder.CreateTable(
                name: "GcssStressPoint",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false),
                    GeneralCrossSectionId = table.Column<string>(type: "TEXT", nullable: false),
                    CssPartId = table.Column<int>(type: "INTEGER", nullable: false),
                    CssPartInsertPoint = table.Column<int>(type: "INTEGER", nullable: false),
                    OffsetY = table.Column<double>(type: "REAL", nullable: false),
                    OffsetZ = table.Column<double>(type: "REAL", nullable: false),
                    PointType = table.Column<string>(type: "TEXT", nullable: false),
                    SectionAngle = table.Column<double>(type: "REAL", nullable: false),
                    UserDefined = table.Column<bool>(type: "INTEGER", nullable: false),
                    Index = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // The key is the section id plus Id, so Id only has to be unique within one
                    // section. Sections S1 and S2 may each hold a point 1 as two separate rows.
                    table.PrimaryKey("PK_GcssStressPoint", x => new { x.GeneralCrossSectionId, x.Id });
                    table.ForeignKey(
                        name: "FK_GcssStressPoint_GeneralCrossSections_GeneralCrossSectionId",
                        column: x => x.GeneralCrossSectionId,
                        principalTable: "GeneralCrossSections",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Parts store their shape in Shape_ columns, as the parametric sections do.
            // ZeroPointID, PrevComponentID, NextComponentID and RelatedComponentID are plain
            // integers with no foreign key, so the database does not check the links between
            // parts.
            migrationBuilder.CreateTable(
                name: "GeneralCrossSectionPart",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false),
                    GeneralCrossSectionId = table.Column<string>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    Shape_TypeId = table.Column<string>(type: "TEXT", nullable: false),
                    Shape_Data = table.Column<string>(type: "TEXT", nullable: false),
                    InsertPointID = table.Column<int>(type: "INTEGER", nullable: false),
                    OffsetY = table.Column<double>(type: "REAL", nullable: false),
                    OffsetZ = table.Column<double>(type: "REAL", nullable: false),
                    Rotation = table.Column<double>(type: "REAL", nullable: false),
                    InsertionPointRotation = table.Column<double>(type: "REAL", nullable: false),
                    MirrorY = table.Column<bool>(type: "INTEGER", nullable: false),
                    MirrorZ = table.Column<bool>(type: "INTEGER", nullable: false),
                    MeshSize = table.Column<double>(type: "REAL", nullable: false),
                    ZeroPointID = table.Column<int>(type: "INTEGER", nullable: false),
                    PrevComponentID = table.Column<int>(type: "INTEGER", nullable: false),
                    NextComponentID = table.Column<int>(type: "INTEGER", nullable: false),
                    RelatedComponentID = table.Column<int>(type: "INTEGER", nullable: false),
                    CustomMeshSize = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // Parts use the same per-section key as the stress points, so part 1 of S1 and
                    // part 1 of S2 are separate rows.
                    table.PrimaryKey("PK_GeneralCrossSectionPart", x => new { x.GeneralCrossSectionId, x.Id });
                    // Deleting a section deletes its parts.
                    table.ForeignKey(
                        name: "FK_GeneralCrossSectionPart_GeneralCrossSections_GeneralCrossSectionId",
                        column: x => x.GeneralCrossSectionId,
                        principalTable: "GeneralCrossSections",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // General section names must be unique across all library tables. This index covers
            // GeneralCrossSections only, so a general section may share a name with a parametric
            // one.
            migrationBuilder.CreateIndex(
                name: "IX_GeneralCrossSections_Name",
                table: "GeneralCrossSections",
                column: "Name",
                unique: true);

            // This index is not unique, because one library table holds many general sections; it
            // serves the lookups by table.
            migrationBuilder.CreateIndex(
                name: "IX_GeneralCrossSections_TableId",
                table: "GeneralCrossSections",
                column: "TableId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The child tables are dropped before their parent, so no foreign key still points at
            // a dropped table.
            migrationBuilder.DropTable(
                name: "GeneralCrossSectionPart");

            migrationBuilder.DropTable(
                name: "GcssStressPoint");

            migrationBuilder.DropTable(
                name: "GeneralCrossSections");
        }
    }
}
