/*
 * Maps bolts, material grades, plate thicknesses, prestressing strands and cross-section profiles
 * onto tables of an SQLite database through Entity Framework 6. The caller opens an
 * SQLiteConnection and hands it to the context. EF then builds the model once in OnModelCreating,
 * where most entities are keyed on UniqueElementId and members EF cannot map are excluded. At the
 * end of model building, an SQLite.CodeFirst initializer is registered so that the schema derived
 * from that same model builder is created when the database does not yet exist.
 */
namespace SyneLin.MprlModelEF;

using System.Data.Entity;
using System.Data.SQLite;
using SyneLin.MprlModel.Material.HeadedStud;
using SyneLin.MprlModel.CrossSections;
using SyneLin.MprlModel.Fasteners;
using SyneLin.MprlModel.Mat.BoltGrade;
using SyneLin.MprlModel.Mat.Concrete;
using SyneLin.MprlModel.Mat.Weld;
using SyneLin.MprlModel.Material.Reinforcement;
using SyneLin.MprlModel.Material.Steel;
using SyneLin.MprlModel.Material.Timber;
using SyneLin.MprlModel.PlateThickness;
using SyneLin.MprlModel.SteelStrands;
using SyneLin.MprlModelEF.Entities;
using SQLite.CodeFirst;

/// <summary>
/// The public DbSet properties decide which types EF treats as entities, and each becomes a
/// queryable table. The null! initializers only satisfy nullable analysis: EF6's DbContext assigns
/// settable DbSet properties itself while the context is being constructed.
/// </summary>
public class MprlDbContext : DbContext
{
	/// <summary>
	/// Passing contextOwnsConnection: false means disposing the context leaves the connection
	/// undisposed. The caller keeps responsibility for its lifetime and can reuse it across several
	/// contexts.
	/// </summary>
	public MprlDbContext(SQLiteConnection connection)
		: base(connection, contextOwnsConnection: false)
	{
	}

	#region bolt tables

	public DbSet<Bolt> Bolt { get; set; } = null!;
	public DbSet<BoltAssembly> BoltAssembly { get; set; } = null!;
	public DbSet<Nut> Nut { get; set; } = null!;
	public DbSet<Pin> Pin { get; set; } = null!;
	public DbSet<Washer> Washer { get; set; } = null!;

	#endregion

	#region material tables

	public DbSet<BoltGrade> MaterialBoltGrade { get; set; } = null!;
	public DbSet<MaterialBoltGradeHKG> MaterialBoltGradeHKG { get; set; } = null!;
	public DbSet<MprlMaterialConcreteACI> MprlMaterialConcreteACI { get; set; } = null!;
	public DbSet<MprlMaterialConcreteAUS> MprlMaterialConcreteAUS { get; set; } = null!;
	public DbSet<MprlMaterialConcreteCAN> MprlMaterialConcreteCAN { get; set; } = null!;
	public DbSet<MprlMaterialConcreteCHN> MprlMaterialConcreteCHN { get; set; } = null!;
	public DbSet<MprlMaterialConcreteECEN> MprlMaterialConcreteECEN { get; set; } = null!;
	public DbSet<MprlMaterialConcreteEN2023> MprlMaterialConcreteEN2023 { get; set; } = null!;
	public DbSet<MprlMaterialConcreteGFRP> MprlMaterialConcreteGFRP { get; set; } = null!;
	public DbSet<MprlMaterialConcreteHKG> MprlMaterialConcreteHKG { get; set; } = null!;
	public DbSet<MprlMaterialConcreteIND> MprlMaterialConcreteIND { get; set; } = null!;
	public DbSet<MprlMaterialConcreteRUS> MprlMaterialConcreteRUS { get; set; } = null!;
	public DbSet<MprlMaterialConcreteSIA> MprlMaterialConcreteSIA { get; set; } = null!;
	public DbSet<MprlMaterialConcreteAASHTO> MprlMaterialConcreteAASHTO { get; set; } = null!;

	public DbSet<MprlMaterialReinforcementACI> MprlMaterialReinforcementAci { get; set; } = null!;
	public DbSet<MprlMaterialReinforcementECEN> MprlMaterialReinforcementEcen { get; set; } = null!;
	public DbSet<MprlMaterialReinforcementSIA> MprlMaterialReinforcementSia { get; set; } = null!;
	public DbSet<MprlMaterialReinforcementGFRP> MprlMaterialReinforcementGfrp { get; set; } = null!;
	public DbSet<MprlMaterialReinforcementAUS> MprlMaterialReinforcementAUS { get; set; } = null!;
	public DbSet<MprlMaterialReinforcementAASHTO> MprlMaterialReinforcementAASHTO { get; set; } = null!;
	public DbSet<MprlMaterialReinforcementCAN> MprlMaterialReinforcementCAN { get; set; } = null!;

	public DbSet<MprlMaterialSteelASTM> MprlMaterialSteelAstm { get; set; } = null!;
	public DbSet<MprlMaterialSteelAUS> MprlMaterialSteelAus { get; set; } = null!;
	public DbSet<MprlMaterialSteelCAN> MprlMaterialSteelCan { get; set; } = null!;
	public DbSet<MprlMaterialSteelCHN> MprlMaterialSteelChn { get; set; } = null!;
	public DbSet<MprlMaterialSteelECEN> MprlMaterialSteelEcen { get; set; } = null!;
	public DbSet<MprlMaterialSteelHKG> MprlMaterialSteelHkg { get; set; } = null!;
	public DbSet<MprlMaterialSteelIND> MprlMaterialSteelInd { get; set; } = null!;
	public DbSet<MprlMaterialSteelRUS> MprlMaterialSteelRus { get; set; } = null!;
	public DbSet<MprlMaterialSteelSIA> MprlMaterialSteelSia { get; set; } = null!;
	public DbSet<MprlMaterialSteelAASHTO> MprlMaterialSteelAASHTO { get; set; } = null!;

	public DbSet<MprlMaterialTimber> MprlMaterialTimber { get; set; } = null!;

	public DbSet<MprlWeldingMaterialAISC> MprlWeldingMaterialAisc { get; set; } = null!;
	public DbSet<MprlWeldingMaterialAS> MprlWeldingMaterialAs { get; set; } = null!;
	public DbSet<MprlWeldingMaterialCHN> MprlWeldingMaterialChn { get; set; } = null!;
	public DbSet<MprlWeldingMaterialCISC> MprlWeldingMaterialCisc { get; set; } = null!;
	public DbSet<MprlWeldingMaterialECEN> MprlWeldingMaterialEcen { get; set; } = null!;
	public DbSet<MprlWeldingMaterialHKG> MprlWeldingMaterialHkg { get; set; } = null!;
	public DbSet<MprlWeldingMaterialIS> MprlWeldingMaterialIis { get; set; } = null!;
	public DbSet<MprlWeldingMaterialRUS> MprlWeldingMaterialRus { get; set; } = null!;

	public DbSet<HeadedStudGrade> MprlMaterialHeadedStudGrade { get; set; } = null!;

	#endregion

	public DbSet<SteelPlateThickness> SteelPlateThicknesses { get; set; } = null!;

	#region steel strands tables

	/// <summary>
	/// MprlMaterialPrestressingAUS is stored alongside the strand sets and is configured below with
	/// the same exclusions as them.
	/// </summary>
	public DbSet<MprlSteelStrandsACI> MprlSteelStrandsAci { get; set; } = null!;
	public DbSet<MprlSteelStrandsECEN> MprlSteelStrandsEcen { get; set; } = null!;
	public DbSet<MprlSteelStrandsSIA> MprlSteelStrandsSia { get; set; } = null!;
	public DbSet<MprlMaterialPrestressingAUS> MprlMaterialPrestressingAUS { get; set; } = null!;
	public DbSet<MprlSteelStrandsAASHTO> MprlSteelStrandsAASHTO { get; set; } = null!;
	public DbSet<MprlSteelStrandsCAN> MprlSteelStrandsCAN { get; set; } = null!;

	#endregion

	#region cross-section tables

	public DbSet<MprlTableHeader> TableHeaders { get; set; } = null!;
	public DbSet<MprlElementHeader> ElementHeaders { get; set; } = null!;

	// all csections

	public DbSet<CssAngle> CssAngle { get; set; } = null!;
	public DbSet<CssChannel> CssChannel { get; set; } = null!;
	public DbSet<CssCircularBar> CssCircularBar { get; set; } = null!;
	public DbSet<CssCircularHollow> CssCircularHollow { get; set; } = null!;
	public DbSet<CssIProfile> CssIProfile { get; set; } = null!;
	public DbSet<CssRectangularHollow> CssRectangularHollow { get; set; } = null!;
	public DbSet<CssSquareHollow> CssSquareHollow { get; set; } = null!;
	public DbSet<CssTSection> CssTSection { get; set; } = null!;
	public DbSet<CssWideFlatPlate> CssWideFlatPlate { get; set; } = null!;

	#endregion // all cross-sections

	/// <summary>
	/// EF6 calls this once per context type when it first builds the model, then caches the result.
	/// Changes here therefore take effect only in a new process or app domain. The configuration
	/// applied here drives both the runtime mapping and the schema the SQLite initializer creates.
	/// </summary>
	protected override void OnModelCreating(DbModelBuilder modelBuilder)
	{
		#region bolt tables

		// Bolt-family entities use UniqueElementId as the primary key. Without an explicit key,
		// EF6 looks for a property named Id or TypeName plus Id, and model validation throws if
		// none exists.
		modelBuilder.Entity<Bolt>().HasKey(x => x.UniqueElementId);
		modelBuilder.Entity<BoltAssembly>().HasKey(x => x.UniqueElementId);
		modelBuilder.Entity<Nut>().HasKey(x => x.UniqueElementId);
		modelBuilder.Entity<Washer>().HasKey(x => x.UniqueElementId);
		modelBuilder.Entity<Pin>().HasKey(x => x.UniqueElementId);

		#endregion

		#region material tables

		modelBuilder.Entity<MaterialBoltGradeHKG>().HasKey(x => x.UniqueElementId);

		// Concrete, reinforcement, steel, timber and welding materials follow the same keying: two
		// rows with the same UniqueElementId cannot coexist in one table.
		modelBuilder.Entity<MprlMaterialConcreteACI>().HasKey(x => x.UniqueElementId);
		modelBuilder.Entity<MprlMaterialConcreteAUS>().HasKey(x => x.UniqueElementId);
		modelBuilder.Entity<MprlMaterialConcreteCAN>().HasKey(x => x.UniqueElementId);
		modelBuilder.Entity<MprlMaterialConcreteCHN>().HasKey(x => x.UniqueElementId);
		modelBuilder.Entity<MprlMaterialConcreteECEN>().HasKey(x => x.UniqueElementId);
		modelBuilder.Entity<MprlMaterialConcreteEN2023>().HasKey(x => x.UniqueElementId);
		modelBuilder.Entity<MprlMaterialConcreteGFRP>().HasKey(x => x.UniqueElementId);
		modelBuilder.Entity<MprlMaterialConcreteHKG>().HasKey(x => x.UniqueElementId);
		modelBuilder.Entity<MprlMaterialConcreteIND>().HasKey(x => x.UniqueElementId);
		modelBuilder.Entity<MprlMaterialConcreteRUS>().HasKey(x => x.UniqueElementId);
		modelBuilder.Entity<MprlMaterialConcreteSIA>().HasKey(x => x.UniqueElementId);
		modelBuilder.Entity<MprlMaterialConcreteAASHTO>().HasKey(x => x.UniqueElementId);

		modelBuilder.Entity<MprlMaterialReinforcementACI>().HasKey(x => x.UniqueElementId);
		modelBuilder.Entity<MprlMaterialReinforcementECEN>().HasKey(x => x.UniqueElementId);
		modelBuilder.Entity<MprlMaterialReinforcementSIA>().HasKey(x => x.UniqueElementId);
		modelBuilder.Entity<MprlMaterialReinforcementGFRP>().HasKey(x => x.UniqueElementId);
		modelBuilder.Entity<MprlMaterialReinforcementAUS>().HasKey(x => x.UniqueElementId);
		modelBuilder.Entity<MprlMaterialReinforcementAASHTO>().HasKey(x => x.UniqueElementId);
		modelBuilder.Entity<MprlMaterialReinforcementCAN>().HasKey(x => x.UniqueElementId);

		// ASTM, CAN and AASHTO steel are not keyed in this block; they are configured further down
		// together with their excluded strength lists.
		modelBuilder.Entity<MprlMaterialSteelAUS>().HasKey(x => x.UniqueElementId);
		modelBuilder.Entity<MprlMaterialSteelCHN>().HasKey(x => x.UniqueElementId);
		modelBuilder.Entity<MprlMaterialSteelECEN>().HasKey(x => x.UniqueElementId);
		modelBuilder.Entity<MprlMaterialSteelHKG>().HasKey(x => x.UniqueElementId);
		modelBuilder.Entity<MprlMaterialSteelIND>().HasKey(x => x.UniqueElementId);
		modelBuilder.Entity<MprlMaterialSteelRUS>().HasKey(x => x.UniqueElementId);
		modelBuilder.Entity<MprlMaterialSteelSIA>().HasKey(x => x.UniqueElementId);
		modelBuilder.Entity<MprlMaterialTimber>().HasKey(x => x.UniqueElementId);

		modelBuilder.Entity<MprlWeldingMaterialAISC>().HasKey(x => x.UniqueElementId);
		modelBuilder.Entity<MprlWeldingMaterialAS>().HasKey(x => x.UniqueElementId);
		modelBuilder.Entity<MprlWeldingMaterialCHN>().HasKey(x => x.UniqueElementId);
		modelBuilder.Entity<MprlWeldingMaterialCISC>().HasKey(x => x.UniqueElementId);
		modelBuilder.Entity<MprlWeldingMaterialECEN>().HasKey(x => x.UniqueElementId);
		modelBuilder.Entity<MprlWeldingMaterialHKG>().HasKey(x => x.UniqueElementId);
		modelBuilder.Entity<MprlWeldingMaterialIS>().HasKey(x => x.UniqueElementId);
		modelBuilder.Entity<MprlWeldingMaterialRUS>().HasKey(x => x.UniqueElementId);

		#endregion // material tables

		modelBuilder.Entity<SteelPlateThickness>().HasKey(x => x.UniqueElementId);

		#region steel strands tables

		// HeadedStudGrade, though exposed among the material sets, gets its key here.
		modelBuilder.Entity<MprlSteelStrandsSIA>().HasKey(x => x.UniqueElementId);
		modelBuilder.Entity<HeadedStudGrade>().HasKey(x => x.UniqueElementId);

		// MaterialStrengthList is excluded from mapping, so it is neither written as a column nor
		// filled when these steel rows are loaded. A loaded object holds only what the entity type
		// itself puts there at construction.
		modelBuilder.Entity<MprlMaterialSteelASTM>()
					.HasKey(x => x.UniqueElementId)
					.Ignore(x => x.MaterialStrengthList);

		modelBuilder.Entity<MprlMaterialSteelCAN>()
					.HasKey(x => x.UniqueElementId)
					.Ignore(x => x.MaterialStrengthList);

		modelBuilder.Entity<MprlMaterialSteelAASHTO>()
					.HasKey(x => x.UniqueElementId)
					.Ignore(x => x.MaterialStrengthList);

		// strands have properties of interface type, ignoring them
		modelBuilder.Entity<MprlSteelStrandsACI>()
					.HasKey(x => x.UniqueElementId)
					.Ignore(x => x.RelaxationTable)
					.Ignore(x => x.RelaxationUser)
					.Ignore(x => x.Production);

		// Each strand table drops the same three members, so relaxation and production data never
		// reach the database. Code that reads strands back must not expect those members to be
		// restored from stored rows.
		modelBuilder.Entity<MprlSteelStrandsECEN>()
					.HasKey(x => x.UniqueElementId)
					.Ignore(x => x.RelaxationTable)
					.Ignore(x => x.RelaxationUser)
					.Ignore(x => x.Production);

		modelBuilder.Entity<MprlMaterialPrestressingAUS>()
					.HasKey(x => x.UniqueElementId)
					.Ignore(x => x.RelaxationTable)
					.Ignore(x => x.RelaxationUser)
					.Ignore(x => x.Production);

		modelBuilder.Entity<MprlSteelStrandsAASHTO>()
					.HasKey(x => x.UniqueElementId)
					.Ignore(x => x.RelaxationTable)
					.Ignore(x => x.RelaxationUser)
					.Ignore(x => x.Production);

		modelBuilder.Entity<MprlSteelStrandsCAN>()
					.HasKey(x => x.UniqueElementId)
					.Ignore(x => x.RelaxationTable)
					.Ignore(x => x.RelaxationUser)
					.Ignore(x => x.Production);

		#endregion // steel strands tables

		#region cross-section tables

		// Only DatabaseTableUniqueId is excluded for element headers. Neither header type gets an
		// explicit key in this method, so EF's naming conventions must find one for them.
		modelBuilder.Entity<MprlElementHeader>()
					.Ignore(x => x.DatabaseTableUniqueId);

		// Every cross-section profile keeps its scalar columns but drops Characteristics and
		// Dimension. Those members are not persisted and come back from queries only as the entity
		// type initialises them.
		modelBuilder.Entity<CssAngle>()
					.HasKey(x => x.UniqueElementId)
					.Ignore(x => x.Characteristics)
					.Ignore(x => x.Dimension);

		modelBuilder.Entity<CssChannel>().HasKey(x => x.UniqueElementId)
					.Ignore(x => x.Characteristics)
					.Ignore(x => x.Dimension);

		modelBuilder.Entity<CssCircularBar>().HasKey(x => x.UniqueElementId)
					.Ignore(x => x.Characteristics)
					.Ignore(x => x.Dimension);

		modelBuilder.Entity<CssCircularHollow>().HasKey(x => x.UniqueElementId)
					.Ignore(x => x.Characteristics)
					.Ignore(x => x.Dimension);

		modelBuilder.Entity<CssIProfile>().HasKey(x => x.UniqueElementId)
					.Ignore(x => x.Characteristics)
					.Ignore(x => x.Dimension);

		modelBuilder.Entity<CssRectangularHollow>().HasKey(x => x.UniqueElementId)
					.Ignore(x => x.Characteristics)
					.Ignore(x => x.Dimension);

		modelBuilder.Entity<CssSquareHollow>().HasKey(x => x.UniqueElementId)
					.Ignore(x => x.Characteristics)
					.Ignore(x => x.Dimension);

		modelBuilder.Entity<CssTSection>().HasKey(x => x.UniqueElementId)
					.Ignore(x => x.Characteristics)
					.Ignore(x => x.Dimension);

		modelBuilder.Entity<CssWideFlatPlate>().HasKey(x => x.UniqueElementId)
					.Ignore(x => x.Characteristics)
					.Ignore(x => x.Dimension);

		#endregion // cross-sections tables

		// The initializer receives this modelBuilder so SQLite.CodeFirst can generate the tables
		// from the same configuration, including the keys and ignored members above. It only
		// creates a database that is absent and leaves an existing schema as it is. A DbSet or
		// property added later therefore adds no table or column to an existing file.
		var sqliteMigrationConnection = new SqliteCreateDatabaseIfNotExists<MprlDbContext>(modelBuilder);
		// SetInitializer is static and applies to every MprlDbContext in the process. EF runs the
		// initializer when a context is first used, after this model building has finished.
		Database.SetInitializer(sqliteMigrationConnection);
	}
}
