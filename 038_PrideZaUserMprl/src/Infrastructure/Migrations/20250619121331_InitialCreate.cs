/*
 * EF Core migration that creates the first SQLite schema of the library: the library tables and
 * the two cross-section tables, with ids stored as TEXT. Up creates CrossSections after Tables
 * because of its foreign key, and adds the indexes once their tables exist. Down drops the tables
 * in reverse order, so no table is dropped while another still refers to it.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace PrideZa.UserMprl.Infrastructure.Migrations
{
    /// <summary>
    /// The library as files of version 2 hold it after the v2 to v3 upgrade: tables and the
    /// parametric and composed cross-sections, each named uniquely.
    /// </summary>
    [DbContext(typeof(UserMprlContext))]
    [Migration("20250619121331_InitialCreate")]
    public partial class InitialCreate : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // ShapeId ties a library table to one shape type; the queries pick tables by comparing
            // it with a shape's id.
            migrationBuilder.CreateTable(
                name: "Tables",
                columns: table => new
                {
                    Id = table.Column<string>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    ShapeId = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Tables", x => x.Id);
                });

            // Holds the parametric sections. The Shape_ columns store each section's shape as its
            // type id and its data as text, and Table_Id links the row to its library table.
            migrationBuilder.CreateTable(
                name: "CrossSections",
                columns: table => new
                {
                    Id = table.Column<string>(type: "TEXT", nullable: false),
                    Table_Id = table.Column<string>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    Shape_TypeId = table.Column<string>(type: "TEXT", nullable: false),
                    Shape_Data = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CrossSections", x => x.Id);
                    // Deleting a library table deletes its cross-sections with it.
                    table.ForeignKey(
                        name: "FK_CrossSections_Tables_Table_Id",
                        column: x => x.Table_Id,
                        principalTable: "Tables",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // This table has no foreign key. The nullable Component_ columns refer to a section
            // either by id or by element name and table id, and the database does not check that
            // the target exists.
            migrationBuilder.CreateTable(
                name: "ComposedCrossSections",
                columns: table => new
                {
                    Id = table.Column<string>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    Shape_TypeId = table.Column<string>(type: "TEXT", nullable: false),
                    Shape_Data = table.Column<string>(type: "TEXT", nullable: false),
                    Component_UserCssId = table.Column<string>(type: "TEXT", nullable: true),
                    Component_MprlElementName = table.Column<string>(type: "TEXT", nullable: true),
                    Component_MprlTableId = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ComposedCrossSections", x => x.Id);
                });

            // A name already used by another row of ComposedCrossSections fails on insert,
            // whichever library table the row belongs to.
            migrationBuilder.CreateIndex(
                name: "IX_ComposedCrossSections_Name",
                table: "ComposedCrossSections",
                column: "Name",
                unique: true);

            // The same rule holds for CrossSections. The two indexes are separate, so a parametric
            // section and a composed one may share a name.
            migrationBuilder.CreateIndex(
                name: "IX_CrossSections_Name",
                table: "CrossSections",
                column: "Name",
                unique: true);

            // This index is not unique; it serves the lookups of a library table's sections by
            // Table_Id.
            migrationBuilder.CreateIndex(
                name: "IX_CrossSections_Table_Id",
                table: "CrossSections",
                column: "Table_Id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "ComposedCrossSections");

            migrationBuilder.DropTable(
                name: "CrossSections");

            migrationBuilder.DropTable(
                name: "Tables");
        }
    }
}
