using ConModeler.ConnectionPlugIn;
using PrideZa.DataModel.Connection.Fasteners;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.CrossSections;
using PrideZa.DataModel.Materials.Concrete;
using PrideZa.DataModel.Materials.HeadedStudGrade;
using PrideZa.DataModel.Materials.Reinforcement;
using PrideZa.DataModel.Materials.Steel;
using PrideZa.DataModel.Materials.Welding;

namespace PrideZa.DataModel.Converters.Connection
{
	/// <summary>
	/// Resolves the library references of stored commands (<see cref="MatOpCmdProp"/>) to the data model's
	/// materials. A plate takes the attached part's grade where the reference selects none.
	/// </summary>
	public interface IModelMaterialProvider
	{
		MaterialSteel GetSteelMaterial(MatOpCmdProp material, MaterialSteel? attachedPartGrade = null);

		MaterialConcrete GetConcreteMaterial(MatOpCmdProp material);

		MaterialHeadedStudGrade GetHeadedStudGradeMaterial(MatOpCmdProp material);

		MaterialReinforcement GetReinforcementMaterial(MatOpCmdProp material);

		MaterialWelding GetWeldMaterial(MatOpCmdProp material);
	}

	/// <summary>Resolves the fastener references of stored commands to the data model's assemblies and pins.</summary>
	public interface IModelFastenerProvider
	{
		BoltAssembly GetBoltAssembly(BoltAssemblyOpCmdProp boltAssembly);

		AnchorAssembly GetAnchorAssembly(BoltAssemblyOpCmdProp anchorAssembly);

		Pin GetPin(PinOpCmdProp pin);
	}

	/// <summary>Resolves the cross-section references of stored commands to the data model's cross-sections.</summary>
	public interface IModelCrossSectionProvider
	{
		CrossSection GetCrossSection(CssOpCmdProp crossSection);
	}
}

namespace PrideZa.DataModel.Converters.Connection.DataModel
{
	/// <summary>The library reference a command stores for a data-model material.</summary>
	public interface IDataContractMaterialProvider
	{
		MatOpCmdProp GetSteelMaterial(MaterialSteel material);

		MatOpCmdProp GetConcreteMaterial(MaterialConcrete material);

		MatOpCmdProp GetHeadedStudGradeMaterial(MaterialHeadedStudGrade? material);

		MatOpCmdProp GetReinforcementMaterial(MaterialReinforcement? material);

		MatOpCmdProp GetWeldMaterial(MaterialWelding material);
	}

	/// <summary>The library reference a command stores for a data-model bolt assembly, anchor assembly or pin.</summary>
	public interface IDataContractFastenerProvider
	{
		BoltAssemblyOpCmdProp GetBoltAssembly(BoltAssembly boltAssembly);

		BoltAssemblyOpCmdProp GetAnchorAssembly(AnchorAssembly anchorAssembly);

		PinOpCmdProp GetPin(Pin pin);
	}

	/// <summary>The library reference a command stores for a data-model cross-section.</summary>
	public interface IDataContractCrossSectionProvider
	{
		CssOpCmdProp GetCrossSection(CrossSection crossSection);
	}

	/// <summary>Told each member the project converter gives a legacy id.</summary>
	public interface IDataContractMemberMapProvider
	{
		void RegisterMember(int beamId, MemberBase member);
	}
}
