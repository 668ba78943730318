/*
 * Builds a small structural model of one two-element steel beam and converts it with the
 * analytical and physical converters. Each converter runs on a ConverterContext whose provider
 * comes from a provider factory and whose keys pair an item's type with its id. The analytical
 * path needs two calls in order: Convert builds the model, then ConvertResults attaches internal
 * forces read from a results file placed under the working directory. Other tests import single
 * materials through the context and check which source material type each code's material becomes.
 * Every test instance owns a unique temp directory that Dispose deletes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using CI;
using CI.Common.CheckMember;
using CI.DataModel;
using CI.Geometry3D;
using CI.StructModel;
using CI.StructModel.Libraries.CrossSection;
using CI.StructModel.Libraries.Material;
using CI.StructModel.Libraries.Material.American;
using CI.StructModel.Libraries.Material.AUS;
using CI.StructModel.Libraries.Material.ECEN;
using CI.StructModel.Libraries.Material.HKG;
using CI.StructModel.Libraries.Material.RUS;
using CI.StructModel.Libraries.Material.SIA;
using CI.StructModel.Loading;
using CI.StructModel.Structure;
using PrideZa.DataModel;
using PrideZa.DataModel.Converters;
using PrideZa.DataModel.Converters.StructuralModel;
using PrideZa.DataModel.Converters.StructuralModel.Diagnostics;
using PrideZa.DataModel.Source.Analytical.Entities;
using PrideZa.DataModel.Source.CrossSections;
using PrideZa.DataModel.Source.Materials;
using StructuralModelTools.Creator;
using Xunit;
using SmCrossSection = CI.StructModel.Libraries.CrossSection.CrossSection;
using SrcMaterials = PrideZa.DataModel.Source.Materials;

namespace Backend.Tests
{
	/// <summary>
	/// 118: a structural model of the CI family becomes the analytical and physical source models
	/// through the part's own provider factories and model converters, and the analytical model takes
	/// the internal forces of the standard solver's results file (tests/data/Part118).
	/// </summary>
	public class Part118StructuralModelConvertersTests : IDisposable
	{
		/// <summary>
		/// A fresh GUID per test class instance, and xUnit creates one instance per test, so tests
		/// do not share result files.
		/// </summary>
		private readonly string workingDirectory = Path.Combine(Path.GetTempPath(), "p118-" + Guid.NewGuid().ToString("N"));

		/// <summary>
		/// Guarded because a test may finish without anything creating the directory; the recursive
		/// delete removes the results tree too.
		/// </summary>
		public void Dispose()
		{
			if (Directory.Exists(workingDirectory))
			{
				Directory.Delete(workingDirectory, true);
			}
		}

		[Fact]
		public void StructuralModelBecomesSourceModelsWithSolverResults()
		{
			StructuralModel model = BeamModel(workingDirectory);
			// ConvertResults reads the solver's internal forces file from this folder of the
			// working directory, so the file must be in place before it is called.
			string results = Path.Combine(workingDirectory, DefaultFileNames.AnalysisModelDirectory, DefaultFileNames.K2SolverRelativeResultLocation);
			Directory.CreateDirectory(results);
			// The fixture file is copied under the name the reader expects,
			// ResultsToSMCreator.InternalForcesFileName.
			File.Copy(Path.Combine(RepositoryRoot(), "tests", "data", "Part118", "InternalForces.xml"), Path.Combine(results, ResultsToSMCreator.InternalForcesFileName));
			IConverterLogger logger = RecordingLogger.Create();

			// The provider decides which converter handles each model item; the same logger goes
			// to the provider factory and to the model converter.
			var analyticalContext = Context(SmToAnalyticalConvProviderFactory.Create(logger), model);
			var analyticalConverter = new PrideZa.DataModel.Converters.StructuralModel.Analytical.StructuralModelConverter(new ResultsFromSMReader(), logger);
			var analytical = analyticalConverter.Convert(analyticalContext, model);
			// ConvertResults takes the model Convert returned and yields the one to assert on, so
			// Convert must run first.
			analytical = analyticalConverter.ConvertResults(analyticalContext, analytical, model);

			Member1D member = Assert.Single(analytical.Members1D.Values);
			Assert.Equal(new[] { "E1", "E2" }, member.Elements.Select(e => e.Name));
			// The two elements meet at x = 2, and the shared point must become one node object,
			// which is why the model has 3 nodes rather than 4.
			Assert.Same(member.Elements[0].EndNode, member.Elements[1].StartNode);
			Assert.Equal(3, analytical.Nodes.Count);
			Assert.Equal(new[] { 2.0, 0.0, 0.0 }, new[] { member.Elements[0].EndNode.Position.X, member.Elements[0].EndNode.Position.Y, member.Elements[0].EndNode.Position.Z });
			var section = Assert.IsType<SingleMaterialCrossSection>(member.CrossSection);
			var steel = Assert.IsType<SrcMaterials.Steel.MaterialSteelEN>(section.Material);
			Assert.Equal((355e6, 335e6), (steel.Fy, steel.Fy40));
			Assert.Same(steel, Assert.Single(analytical.Materials.Values));
			var loadCase = Assert.Single(analytical.LoadCases.Values);
			Assert.Equal(("LC1", PrideZa.DataModel.Source.Analytical.LoadCaseType.Permanent), (loadCase.Name, loadCase.LoadCaseType));
			Assert.Equal(PrideZa.DataModel.Source.Analytical.LoadGroupType.Permanent, loadCase.LoadGroup.GroupType);
			// The point load F1 sits on points[1] at x = 2 with Fz -10e3, and both values survive
			// conversion.
			Assert.Equal((2.0, -10e3), (Assert.Single(loadCase.LoadsInPoint).Position.X, loadCase.LoadsInPoint[0].Fz));
			var combination = Assert.Single(analytical.LoadCombinations.Values);
			var item = Assert.Single(combination.Items);
			Assert.Same(loadCase, item.LoadCase);
			Assert.Equal(1.35, item.Coeff);

			// Elements1D is read by key, here 1 and below 2; the expected values are those the
			// results file holds for these elements.
			ResultsOnElement first = analytical.Elements1D[1].ResultsOnElement;
			Assert.Equal(new[] { 0.0, 0.5, 1.0 }, first.PositionsOnElement);
			Assert.Same(loadCase, Assert.Single(first.Loadings));
			// Three sections at relative positions 0, 0.5 and 1 carry Vz -5000, -2500 and 0, and
			// My is 3750 at mid-length; the forces are compared as floats.
			Assert.Equal(new[] { -5000f, -2500f, 0f }, first.Values.Select(v => v.Vz));
			Assert.Equal(3750f, first.Values[1].My);
			Assert.Equal(2, analytical.Elements1D[2].ResultsOnElement.SectionCount);

			// The physical converter runs on its own context from the physical provider factory
			// and takes no results reader.
			var physicalContext = Context(SmToPhysicalConvProviderFactory.Create(logger), model);
			var physical = new PrideZa.DataModel.Converters.StructuralModel.Physical.StructuralModelConverter(logger).Convert(physicalContext, model);
			var physicalMember = Assert.Single(physical.Members.Values);
			// The one member has two segments, as many as B1 has elements.
			Assert.Equal(2, physicalMember.MemberSegments.Count);
			Assert.Single(physical.SteelMaterials.Values);
			Assert.IsType<SingleMaterialCrossSection>(Assert.Single(physical.CrossSections.Values));
		}

		/// <summary>An element with results under the second load case only keeps that load case's values under it.</summary>
		[Fact]
		public void ElementWithResultsOfSomeLoadCasesKeepsThemUnderTheirOwnLoadCases()
		{
			StructuralModel model = BeamModel(workingDirectory);
			IContainerStorage storage = model.ContainerStorage;
			// LC2 reuses LC1's load group, so the model gains a second load case without a second
			// group.
			var second = new LoadCaseItem { Name = "LC2", LoadGroup = storage.GetContainer<ILoadGroup>().First(), LoadType = LoadCaseType.Permanent, Type = LoadCaseSubType.PermanentStandard };
			storage.GetContainer<ILoadCase>().Add(second);
			string results = Path.Combine(workingDirectory, DefaultFileNames.AnalysisModelDirectory, DefaultFileNames.K2SolverRelativeResultLocation);
			Directory.CreateDirectory(results);
			// Builds one result section at relative position at, loaded by LC2's id and with every
			// force but N set to 0.
			string Section(double at, double n) =>
				$"<ResultOnSection><AbsoluteRelative>{at}</AbsoluteRelative><Results><ResultOfInternalForces><Loading><Id>{second.Id}</Id><LoadingType>LoadCase</LoadingType></Loading><N>{n}</N><Qy>0</Qy><Qz>0</Qz><Mx>0</Mx><My>0</My><Mz>0</Mz></ResultOfInternalForces></Results></ResultOnSection>";
			// The file lists element 1 with sections at 0 (N -700) and 1 (N -300), all under LC2,
			// and nothing under LC1.
			File.WriteAllText(Path.Combine(results, ResultsToSMCreator.InternalForcesFileName),
				"<?xml version=\"1.0\" encoding=\"utf-8\"?><OpenModelResult><ResultOnMembers><ResultOnMembers><Members><ResultOnMember><Member><Id>1</Id><MemberType>Element1D</MemberType></Member><Results>"
				+ Section(0, -700) + Section(1, -300) + "</Results></ResultOnMember></Members></ResultOnMembers></ResultOnMembers></OpenModelResult>");
			IConverterLogger logger = RecordingLogger.Create();
			var context = Context(SmToAnalyticalConvProviderFactory.Create(logger), model);
			var converter = new PrideZa.DataModel.Converters.StructuralModel.Analytical.StructuralModelConverter(new ResultsFromSMReader(), logger);

			var analytical = converter.ConvertResults(context, converter.Convert(context, model), model);

			ResultsOnElement onElement = analytical.Elements1D[1].ResultsOnElement;
			var secondCase = analytical.LoadCases.Values.Single(c => c.Name == "LC2");
			// Only LC2 appears among the element's loadings, since LC1 has no values in the file.
			Assert.Same(secondCase, Assert.Single(onElement.Loadings));
			// The forces for LC2's id come back as -700 then -300, matching the two sections
			// written at positions 0 and 1.
			Assert.Equal(new[] { -700f, -300f }, onElement.GetInternalForces(secondCase.Id).Select(f => f.N));
		}

		/// <summary>
		/// Each row pairs a code's material with the source type expected, and the two do not
		/// always share a code. ACI reinforcement becomes MaterialReinforcementUSA and ACI
		/// prestressing steel becomes MaterialPrestressSteelEN. The generic bolt and headed-stud
		/// grades carry their code in the Code property set on them.
		/// </summary>
		public static TheoryData<IMaterial, Type> CodeMaterials => new TheoryData<IMaterial, Type>
		{
			{ new MatSteelAUS { Name = "300", fy = 300e6, fu = 440e6 }, typeof(SrcMaterials.Steel.MaterialSteelAUS) },
			{ new MatConcreteHKG { Name = "C30", Fcu = 30e6 }, typeof(SrcMaterials.Concrete.MaterialConcreteHKG) },
			{ new MatReinforcementACI { Name = "Gr60", Fy = 420e6 }, typeof(SrcMaterials.Reinforcement.MaterialReinforcementUSA) },
			{ new MatPrestressSteelACI { Name = "270", Fpk = 1860e6, Area = 98.7e-6, RelaxationClass = RelaxationClassTypeACI.LowRelaxation }, typeof(SrcMaterials.PrestressSteel.MaterialPrestressSteelEN) },
			{ new WeldingMaterialRUS { Name = "E42" }, typeof(SrcMaterials.Welding.MaterialWeldingRUS) },
			{ new MaterialBoltGrade { Name = "8.8", Code = CountryCode.CHN, fub = 800e6 }, typeof(SrcMaterials.BoltGrade.MaterialBoltGradeCHN) },
			{ new MaterialBoltGradeHKG { Name = "8.8", Code = CountryCode.HKG, Ps = 375e6 }, typeof(SrcMaterials.BoltGrade.MaterialBoltGradeHKG) },
			{ new MaterialHeadedStudGrade { Name = "SD1", Code = CountryCode.ECEN, fub = 450e6 }, typeof(SrcMaterials.HeadedStudGrade.MaterialHeadedStudGradeEN) },
		};

		/// <summary>Each code's material goes to its own converter and keeps its name and source id.</summary>
		[Theory]
		[MemberData(nameof(CodeMaterials))]
		public void MaterialOfEachCodeBecomesTheSourceMaterialOfItsCode(IMaterial material, Type expected)
		{
			var model = new StructuralModel(workingDirectory);
			model.ContainerStorage.GetContainer<IMaterial>().Add(material);
			// The material is in the model's container before import; the provider comes from
			// CreateForMaterials rather than Create.
			var ctx = Context(SmToPhysicalConvProviderFactory.CreateForMaterials(RecordingLogger.Create()), model);

			MaterialBase converted = ctx.Import<MaterialBase>(material);

			Assert.IsType(expected, converted);
			// OriginalId keeps the structural model's Id, linking the source material back to its
			// origin.
			Assert.Equal((material.Name, material.Id), (converted.Name, converted.OriginalId));
		}

		[Fact]
		public void SteelOfNoCodeOfItsOwnBecomesEnSteelAndPrestressClassesMap()
		{
			var model = new StructuralModel(workingDirectory);
			// MatSteelSIA has no source type of its own and becomes MaterialSteelEN, carrying fy
			// and fy40 over.
			var sia = new MatSteelSIA { Name = "S235", fy = 235e6, fu = 360e6, fy40 = 215e6 };
			var aus = new MatPrestressSteelAUS { Name = "Strand", Area = 100e-6, RelaxationClass = RelaxationClassTypeAUS.Low };
			model.ContainerStorage.GetContainer<IMaterial>().Add(sia);
			model.ContainerStorage.GetContainer<IMaterial>().Add(aus);
			var ctx = Context(SmToPhysicalConvProviderFactory.Create(RecordingLogger.Create()), model);

			var steel = Assert.IsType<SrcMaterials.Steel.MaterialSteelEN>(ctx.Import<MaterialBase>(sia));
			var strand = Assert.IsType<SrcMaterials.PrestressSteel.MaterialPrestressSteelEN>(ctx.Import<MaterialBase>(aus));

			Assert.Equal((235e6, 215e6), (steel.Fy, steel.Fy40));
			// The AUS Low relaxation class maps to Class2.
			Assert.Equal(SrcMaterials.PrestressSteel.RelaxationClassType.Class2, strand.RelaxationClass);
			// The strand's equivalent diameter is that of a circle of its area: √(4 · 100e-6 / π)
			// ≈ 0.01128 m, checked to 12 decimals.
			Assert.Equal(Math.Sqrt(4 * 100e-6 / Math.PI), strand.EquivalentDiameter, 12);
		}

		/// <summary>
		/// Keys pair the item's runtime type with its id, so items of different kinds sharing an id
		/// stay apart; the model is the context's last argument.
		/// </summary>
		private static ConverterContext<IModelItem, Entity, ItemKey, object> Context(ConverterProvider<IModelItem, Entity> provider, IStructuralModel model) =>
			new ConverterContext<IModelItem, Entity, ItemKey, object>(provider, null, item => new ItemKey(item.GetType(), item.Id), model);

		/// <summary>A beam of two elements on three points, one EN steel IPE profile, a load case and a combination.</summary>
		private static StructuralModel BeamModel(string workingDirectory)
		{
			// Points at x = 0, 2 and 4 give elements E1 (0–2) and E2 (2–4), both with the IPE200
			// section at each end, grouped into member B1 and design member B1.
			var model = new StructuralModel(workingDirectory);
			IContainerStorage storage = model.ContainerStorage;
			var steel = new MatSteelECEN { Name = "S355", E = 210e9, Poisson = 0.3, fy = 355e6, fu = 490e6, fy40 = 335e6, fu40 = 470e6 };
			storage.GetContainer<IMaterial>().Add(steel);
			var css = new SmCrossSection { Name = "IPE200", MPRLName = "IPE200", CrossSectionType = CI.StructModel.Libraries.CrossSection.CrossSectionType.General };
			// The section's one component has no geometry, only the S355 material.
			css.Components.Items.Add(new CI.StructModel.Libraries.CrossSection.CssComponent(null, steel));
			storage.GetContainer<ICrossSection>().Add(css);
			var points = new[] { new Point3D(0, 0, 0), new Point3D(2, 0, 0), new Point3D(4, 0, 0) };
			foreach (Point3D point in points)
			{
				storage.GetContainer<IPoint3D>().Add(point);
			}

			var member = new Member1DItem { Name = "B1" };
			for (int i = 0; i < 2; i++)
			{
				var element = new Element1DItem
				{
					Name = "E" + (i + 1),
					LineSegment = new LineSegment3D(points[i], points[i + 1]) { LocalCoordinateSystem = new CoordSystemByZup() },
					CrossSectionBegin = css,
					CrossSectionEnd = css,
				};
				storage.GetContainer<IElement1D>().Add(element);
				member.Elements1D.Add(element);
			}

			storage.GetContainer<IMember1D>().Add(member);
			var designMember = new DesignMember { Name = "B1" };
			designMember.AddMember(member, storage);
			storage.GetContainer<IDesignMember>().Add(designMember);
			var group = new LoadGroupItem { Name = "LG1", GroupType = LoadGroupType.Permanent };
			storage.GetContainer<ILoadGroup>().Add(group);
			var loadCase = new LoadCaseItem { Name = "LC1", LoadGroup = group, LoadType = LoadCaseType.Permanent, Type = LoadCaseSubType.PermanentStandard };
			storage.GetContainer<ILoadCase>().Add(loadCase);
			// F1 is applied at the middle point, the node the two elements share.
			storage.GetContainer<ILoadInPoint>().Add(new LoadInPointItem { Name = "F1", Geometry = points[1], LoadCase = loadCase, Fz = -10e3 });
			var combination = new CombiInput { Name = "CO1", TypeOfCombination = CombinationType.Ultimate };
			// CO1 holds LC1 with factor 1.35, the coefficient the analytical combination item
			// keeps.
			combination.Items.Add(new CombiItem { LoadCase = loadCase, Coeff = 1.35 });
			storage.GetContainer<ICombiInput>().Add(combination);
			return model;
		}

		/// <summary>
		/// Walks up from the test binaries' folder until a folder holding Backend.sln is found, and
		/// returns it as the root for the tests/data fixtures.
		/// </summary>
		private static string RepositoryRoot()
		{
			var directory = new DirectoryInfo(AppContext.BaseDirectory);
			while (!File.Exists(Path.Combine(directory.FullName, "Backend.sln")))
			{
				directory = directory.Parent;
			}

			return directory.FullName;
		}

		/// <summary>The converters' logger: records the names of the calls.</summary>
		public class RecordingLogger : DispatchProxy
		{
			public List<string> Calls { get; } = new List<string>();

			public static IConverterLogger Create() => DispatchProxy.Create<IConverterLogger, RecordingLogger>();

			/// <summary>
			/// DispatchProxy routes every IConverterLogger call here; the method name is recorded
			/// and null returned, so calls have no other effect.
			/// </summary>
			protected override object Invoke(MethodInfo targetMethod, object[] args)
			{
				Calls.Add(targetMethod.Name);
				return null;
			}
		}
	}
}
