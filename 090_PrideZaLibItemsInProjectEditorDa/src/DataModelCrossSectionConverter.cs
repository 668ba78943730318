/*
 * Translates cross-sections both ways between the DataModel records and the CssShapes editor
 * models. For a single-component cross-section, IDataModelShapeConverter converts the shape, and
 * the one material is placed on the slot whose type matches it, while weld slots take the shape's
 * weld materials. For a multi-component cross-section, parts, stress points and enforced
 * characteristics are copied into GeneralCrossSectionShapeData, with one body slot per part. On
 * the way back, ToEditedCrossSection updates the original record when the model kind and shape
 * type still match, and otherwise builds a new cross-section that keeps the original's id, origin
 * and rotation. Library links are mapped between LibraryReference and CssRef in both directions.
 */
using PrideZa.CssData.Data;
using PrideZa.CssData.Shapes;
using PrideZa.CssShapes.Factories;
using PrideZa.CssShapes.Models;
using PrideZa.CssShapes.Services;
using PrideZa.DataModel.CrossSections;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.Materials;
using PrideZa.DataModel.Materials.Steel;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Common.Entities;
using PrideZa.DataModel.Materials.Welding;

namespace PrideZa.LibItemsInProjectEditor.DataModelAdapter.Conversion;

/// <summary>
/// Converts between DataModel cross-sections and CssShapes adapter models (ICssModel).
/// </summary>
public sealed class DataModelCrossSectionConverter
{
	/// <summary>
	/// Converts shapes and reads shape welds for every single-component and part conversion in this
	/// class.
	/// </summary>
	private readonly IDataModelShapeConverter _shapeConverter;
	/// <summary>
	/// Called afresh each time a length or angle coefficient is needed, so each conversion reads
	/// the formatter's current settings.
	/// </summary>
	private readonly Func<CssStringFormatter> _createFormatter;
	/// <summary>
	/// Builds ICssModel instances from CssInfo; it shares the formatter factory with this class.
	/// </summary>
	private readonly CssModelFactory _modelFactory;

	public DataModelCrossSectionConverter(
		IDataModelShapeConverter shapeConverter,
		Func<CssStringFormatter> createFormatter)
	{
		_shapeConverter = shapeConverter;
		_createFormatter = createFormatter;
		// The factory gets its own DataModelCssRefResolver and the same formatter factory passed
		// to this constructor.
		_modelFactory = new CssModelFactory(new DataModelCssRefResolver(), createFormatter);
	}

	/// <summary>
	/// Defaults-aware model for a new cross-section of the given shape: name template, dimensions
	/// and material ids all come from the <see cref="ICssDefaultsService"/> UI settings.
	/// </summary>
	public ICssModel CreateDefaultModel(Guid shapeId, CI.CountryCode countryCode, DataModelMaterialSource materials, ICssDefaultsService? defaults, bool materialsVisible = true)
	{
		CssInfo info = new CssInfoFactory2(defaults).CreateDefault(shapeId, countryCode);
		// The lambda supplies the default material id for any slot type that the factory needs to
		// fill.
		ICssModel model = _modelFactory.Create(info, type => materials.GetDefault(type).Id);
		model.MaterialsVisible = materialsVisible;
		return model;
	}

	public ICssModel ToModel(SingleComponentCrossSection crossSection, DataModelMaterialSource materials)
	{
		CssData.Shapes.ICssShape shape = _shapeConverter.ToCssShape(crossSection.Shape);
		
		// DataModel single-component crossSections have one material per cross-section (not per slot).
		// The single material id is assigned to the slot whose type matches that material;
		// weld slots take their weld material, all other slots stay unassigned.
		MaterialSlotType? primarySlot = DataModelMaterialSource.SlotTypeOf(crossSection.Material);
		// Null when the material source has no id for the material; the matching slot then stays
		// unassigned.
		int? primaryId = materials.GetId(crossSection.Material);
		var shapeWelds = _shapeConverter.GetWelds(crossSection.Shape);
		// Example: slots [Body, Weld] with welds {1: w}, and the material's slot type Body, give
		// [Body: primaryId, Weld: WeldMaterialId(w)]. A weld key takes precedence over the type
		// match.
		List<MaterialSlot> slotList = CssData.Shapes.ShapeId
			.GetMaterialSlots(shape)
			.Select((type, index) => new MaterialSlot(
				type,
				shapeWelds.TryGetValue(index, out var weld)
					? WeldMaterialId(weld, materials)
					: type == primarySlot ? primaryId : null))
			.ToList();

		// Only table and user references map to a CssRef; any other reference becomes null.
		CssRef? libraryRef = ToCssRef(crossSection.LibraryReference);
		// Shapes that have a sub-shape id are built as composed info, with the library link as
		// component reference and no parent.
		CssInfo info = CssData.Shapes.ShapeId.GetSubShapeId(shape.GetType()) is not null
			? new CssInfoComposed(shape, slotList, crossSection.UserName, componentRef: libraryRef, parentRef: null)
			: new CssInfo(shape, slotList, crossSection.UserName, libraryRef);
		ICssModel model = _modelFactory.Create(
			info,
			type => materials.GetDefault(type).Id);
		var formatter = _createFormatter();
		// A missing length scale falls back to 1000. The angle coefficient comes from a freshly
		// created formatter, so only the length part is stored per cross-section.
		model.FixDefaultNameFormatter(new CssStringFormatter(crossSection.DefaultNameLengthScale ?? 1000d, formatter._angleCoeff));
		model.UserName = crossSection.UserName;
		return model;
	}

	public SingleComponentCrossSection ToCrossSection(ICssModel model, SingleComponentCrossSection original, DataModelMaterialSource materials)
	{
		// The original shape is passed in so the converter can start from the existing shape; weld
		// materials come from the model's slots by index.
		Shape shape = _shapeConverter.ToDataModelShape(model.ShapeObj, original.Shape, WeldMaterialsOf(model, materials));

		// Primary material = the model slot whose type matches the original material's slot type.
		// This matches ToModel: the single cross-section drives render + persisted material binding off that slot.
		MaterialSlotType? primarySlot = DataModelMaterialSource.SlotTypeOf(original.Material);
		var slots = CssData.Shapes.ShapeId.GetMaterialSlots(model.ShapeObj);
		// Array.IndexOf returns the first slot of that type, or -1 when the new shape has no such
		// slot, in which case the original material is kept.
		int primaryIndex = primarySlot is { } slot ? Array.IndexOf(slots, slot) : -1;
		// The bounds check guards against a model whose Materials array is shorter than its slot
		// list. An id the source cannot resolve also falls back to the original material.
		MaterialBase material = primaryIndex >= 0 && primaryIndex < model.Materials.Length
			? materials.GetMaterial(model.Materials[primaryIndex]) ?? original.Material
			: original.Material;

		CssRefNamed? reference = LibraryLinkOf(model);
		// With no link in the model, a user reference on the original is kept, but any other kind
		// of original reference becomes null.
		LibraryReference linkedReference = reference is not null ? ToLibraryReference(reference) : original.LibraryReference as UserCssReference;

		SingleComponentCrossSection crossSection = original with
		{
			UserName = model.UserName,
			Shape = shape,
			Material = material,
			LibraryReference = linkedReference,
			DefaultNameLengthScale = model.IsDefaultNameFixed ? original.DefaultNameLengthScale : _createFormatter()._lengthCoeff
		};
		return crossSection;
	}

	/// <summary>
	/// Create new model
	/// </summary>
	/// <exception cref="NotSupportedException"></exception>
	public ICssModel ToModel(CrossSection crossSection, DataModelMaterialSource materials)
	{
		// Only the two concrete cross-section kinds are handled; any other subtype throws.
		return crossSection switch
		{
			SingleComponentCrossSection single => ToModel(single, materials),
			MultiComponentCrossSection multi => ToModel(multi, materials),
			_ => throw new NotSupportedException($"Cross-section '{crossSection.GetType().Name}' is not supported by the DataModel cross-section editor adapter.")
		};
	}

	/// <summary>
	/// Create new model
	/// </summary>
	public ICssModel ToModel(MultiComponentCrossSection crossSection, DataModelMaterialSource materials)
	{
		GeneralCrossSectionShapeData data = new GeneralCrossSectionShapeData(
			crossSection.Parts.Select(ToComponent),
			ToGcssCharacteristics(crossSection.EnforcedCharacteristics),
			crossSection.StressPoints.Select(ToCssStressPoint));
		// Slot i belongs to part i in Parts order. MaterialsByPart relies on that pairing when it
		// maps the materials back.
		List<MaterialSlot> slotList = crossSection.Parts.Count != 0
			? crossSection.Parts.Select(part => new MaterialSlot(MaterialSlotType.Body, materials.GetId(part.Material))).ToList()
			: [new MaterialSlot(MaterialSlotType.Body, null)]; // no parts → one body slot awaiting material

		CssInfoGeneral info = new CssInfoGeneral(
			new ShapeSteelGcss(data),
			slotList,
			crossSection.UserName,
			ToCssRef(crossSection.LibraryReference));
		return _modelFactory.Create(info, type => materials.GetDefault(type).Id);
	}

	public MultiComponentCrossSection ToCrossSection(GeneralCrossSectionModel model, MultiComponentCrossSection original, DataModelMaterialSource materials)
	{
		// ToDictionary throws if two original parts share a PartId.
		var originalParts = original.Parts.ToDictionary(p => p.PartId);
		GeneralCrossSectionShapeData data = model.Shape.Data;

		// Each part's material from its body slot (slot-count invariant: Materials[i] ↔ MaterialSlots[i]).
		var partMaterials = data.MaterialsByPart(model.Materials);

		MultiComponentCrossSection crossSection = original with
		{
			UserName = model.UserName,
			EnforcedCharacteristics = ToCharacteristics(data.Characteristics, original.EnforcedCharacteristics),
			Parts = data.Components.Values.Select(component =>
			{
				// Null for a component added in the editor; ToPart then creates the part from
				// scratch.
				CrossSectionPart originalPart = originalParts.GetValueOrDefault(component.Id);
				return ToPart(component, PartMaterial(partMaterials, component.Id, materials, originalPart), originalPart);
			}).ToEntityList(),
			StressPoints = data.StressPoints.Values.Select(ToStressPoint).ToList()
		};

		// Same fallback as the single-component path: with no model parent, only an original user
		// reference survives.
		crossSection.LibraryReference = ToLibraryReference(model.Parent) ?? original.LibraryReference as UserCssReference;
		return crossSection;
	}

	public MultiComponentCrossSection ToNewMultiComponentCrossSection(GeneralCrossSectionModel model, DataModelMaterialSource materials)
	{
		GeneralCrossSectionShapeData data = model.Shape.Data;
		var partMaterials = data.MaterialsByPart(model.Materials);
		return new MultiComponentCrossSection()
		{
			UserName = model.UserName,
			EnforcedCharacteristics = ToCharacteristics(data.Characteristics, null),
			Parts = data.Components.Values.Select(component =>
				ToPart(component, PartMaterial(partMaterials, component.Id, materials, null), null)).ToEntityList(),
			StressPoints = data.StressPoints.Values.Select(ToStressPoint).ToList(),
			LibraryReference = ToLibraryReference(model.Parent)
		};
	}

	public CrossSection CreateCrossSection(ICssModel model, DataModelMaterialSource materials) => model switch
	{
		GeneralCrossSectionModel generalModel => ToNewMultiComponentCrossSection(generalModel, materials),
		_ => ToNewCrossSection(model, materials)
	};

	/// <summary>
	/// The first two cases edit the original in place. The single-component case needs the CSS
	/// shape type to be unchanged: switching, say, one profile type to another, or switching
	/// between general and single kinds, falls through to a newly created cross-section. That new
	/// record carries over only Id, Origin and CrossSectionRotation.
	/// </summary>
	public CrossSection ToEditedCrossSection(ICssModel model, CrossSection original, DataModelMaterialSource materials) => (model, original) switch
	{
		(GeneralCrossSectionModel generalModel, MultiComponentCrossSection multiOriginal) => ToCrossSection(generalModel, multiOriginal, materials),
		(not GeneralCrossSectionModel, SingleComponentCrossSection singleOriginal) when _shapeConverter.ToCssShape(singleOriginal.Shape).GetType() == model.ShapeObj.GetType() => ToCrossSection(model, singleOriginal, materials),
		_ => CreateCrossSection(model, materials) with { Id = original.Id, Origin = original.Origin, CrossSectionRotation = original.CrossSectionRotation }
	};

	public SingleComponentCrossSection ToNewCrossSection(ICssModel model, DataModelMaterialSource materials)
	{
		// There is no original shape here, so the converter builds the shape only from the model
		// and its weld materials.
		Shape shape = _shapeConverter.ToDataModelShape(model.ShapeObj, WeldMaterialsOf(model, materials));
		// Unlike the edit path, the material is taken from slot 0 rather than by slot type. An
		// empty or unresolved slot gives a steel placeholder.
		MaterialBase material = model.Materials.Length > 0
			? materials.GetMaterial(model.Materials[0]) ?? new PlaceholderMaterialSteel()
			: new PlaceholderMaterialSteel();
		return new SingleComponentCrossSection()
		{
			UserName = model.UserName,
			Shape = shape,
			Material = material,
			LibraryReference = ToLibraryReference(LibraryLinkOf(model)),
			DefaultNameLengthScale = _createFormatter()._lengthCoeff
		};
	}

	/// <summary>
	/// Fallback order: the model's material for the part, then the original part's material, then a
	/// steel placeholder.
	/// </summary>
	private static MaterialBase PartMaterial(IReadOnlyDictionary<int, int> partMaterials, int partId, DataModelMaterialSource materials, CrossSectionPart? original)
	{
		return
			(partMaterials.TryGetValue(partId, out int materialId)
				? materials.GetMaterial(materialId)
				: null)
			?? original?.Material
			?? new PlaceholderMaterialSteel();
	}

	/// <summary>
	/// Placement, mirroring, meshing and linking fields are copied one to one; only the shape goes
	/// through the shape converter.
	/// </summary>
	private GeneralCrossSectionShapeData.Component ToComponent(CrossSectionPart part) => new()
	{
		Id = part.PartId,
		Name = part.Name,
		Shape = _shapeConverter.ToCssShape(part.Shape),
		InsertPointID = part.InsertPointID,
		OffsetY = part.OffsetY,
		OffsetZ = part.OffsetZ,
		Rotation = part.Rotation,
		InsertionPointRotation = part.InsertionPointRotation,
		MirrorY = part.MirrorY,
		MirrorZ = part.MirrorZ,
		MeshSize = part.MeshSize,
		CustomMeshSize = part.CustomMeshSize,
		ZeroPointID = part.ZeroPointID,
		PrevComponentID = part.PrevComponentID,
		NextComponentID = part.NextComponentID,
		RelatedComponentID = part.RelatedComponentID
	};

	private CrossSectionPart ToPart(GeneralCrossSectionShapeData.Component component, MaterialBase material, CrossSectionPart? original)
	{
		Shape shape = ToPartShape(component.Shape, original?.Shape);
		// A new part gets its identity fields here. The with expression below then sets every
		// mapped field, and any unmapped fields keep the original part's values.
		CrossSectionPart target = original ?? new CrossSectionPart()
		{
			PartId = component.Id,
			Name = component.Name,
			Shape = shape,
			Material = material
		};

		return target with
		{
			PartId = component.Id,
			Name = component.Name,
			Shape = shape,
			Material = material,
			InsertPointID = component.InsertPointID,
			OffsetY = component.OffsetY,
			OffsetZ = component.OffsetZ,
			Rotation = component.Rotation,
			InsertionPointRotation = component.InsertionPointRotation,
			MirrorY = component.MirrorY,
			MirrorZ = component.MirrorZ,
			MeshSize = component.MeshSize,
			CustomMeshSize = component.CustomMeshSize,
			ZeroPointID = component.ZeroPointID,
			PrevComponentID = component.PrevComponentID,
			NextComponentID = component.NextComponentID,
			RelatedComponentID = component.RelatedComponentID
		};
	}

	private Shape ToPartShape(ICssShape shape, Shape? original)
	{
		// One weld entry per CSS slot; entries stay null unless filled from the original below.
		MaterialWelding?[] partWelds = new MaterialWelding?[CssData.Shapes.ShapeId.GetMaterialSlots(shape).Length];
		// Original welds are only reused when the original converts to the same CSS shape type.
		// For a new or retyped part, the shape is built with no original and no weld materials.
		if (original is null || _shapeConverter.ToCssShape(original).GetType() != shape.GetType())
		{
			return _shapeConverter.ToDataModelShape(shape, partWelds);
		}

		foreach (var (index, weld) in _shapeConverter.GetWelds(original))
		{
			// Weld indices beyond the new slot count are dropped.
			if (index < partWelds.Length)
			{
				partWelds[index] = weld?.MaterialOrNull();
			}
		}

		return _shapeConverter.ToDataModelShape(shape, original, partWelds);
	}

	private static GeneralCrossSectionShapeData.StressPoint ToCssStressPoint(CrossSectionStressPoint point) => new()
	{
		Id = point.Id,
		CssPartId = point.PartId,
		CssPartInsertPoint = point.PartInsertPoint,
		OffsetY = point.OffsetY,
		OffsetZ = point.OffsetZ,
		PointType = point.PointType.ToString(),
		SectionAngle = point.SectionAngle,
		UserDefined = point.UserDefined,
		Index = point.Index
	};

	private static CrossSectionStressPoint ToStressPoint(GeneralCrossSectionShapeData.StressPoint point) => new()
	{
		Id = point.Id,
		PartId = point.CssPartId,
		PartInsertPoint = point.CssPartInsertPoint,
		OffsetY = point.OffsetY,
		OffsetZ = point.OffsetZ,
		PointType = Enum.Parse<CrossSectionStressPointType>(point.PointType),
		SectionAngle = point.SectionAngle,
		UserDefined = point.UserDefined,
		Index = point.Index
	};

	private static GeneralCrossSectionShapeData.GcssCharacteristics ToGcssCharacteristics(CrossSectionCharacteristics? characteristics)
	{
		// Missing enforced characteristics become an empty GCSS characteristics object rather than
		// null.
		if (characteristics is null)
		{
			return new GeneralCrossSectionShapeData.GcssCharacteristics();
		}

		return new GeneralCrossSectionShapeData.GcssCharacteristics
		{
			A = characteristics.A,
			Av1 = characteristics.Av1,
			Av2 = characteristics.Av2,
			Sx = characteristics.Sx,
			Sy = characteristics.Sy,
			Ix = characteristics.Ix,
			Iy = characteristics.Iy,
			Ixy = characteristics.Ixy,
			It = characteristics.It,
			Iw = characteristics.Iw,
			Wpl1 = characteristics.Wpl1,
			Wpl2 = characteristics.Wpl2,
			Wel1 = characteristics.Wel1,
			Wel2 = characteristics.Wel2,
			x0 = characteristics.X0,
			y0 = characteristics.Y0
		};
	}

	private static CrossSectionCharacteristics? ToCharacteristics(GeneralCrossSectionShapeData.GcssCharacteristics characteristics, CrossSectionCharacteristics? original)
	{
		// A value is always returned, even when the original is null.
		CrossSectionCharacteristics target = new()
		{
			A = characteristics.A,
			Av1 = characteristics.Av1,
			Av2 = characteristics.Av2,
			Sx = characteristics.Sx,
			Sy = characteristics.Sy,
			Ix = characteristics.Ix,
			Iy = characteristics.Iy,
			Ixy = characteristics.Ixy,
			It = characteristics.It,
			Iw = characteristics.Iw,
			Wpl1 = characteristics.Wpl1,
			Wpl2 = characteristics.Wpl2,
			Wel1 = characteristics.Wel1,
			Wel2 = characteristics.Wel2,
			X0 = characteristics.x0,
			Y0 = characteristics.y0
		};

		// Keeps the original entity's Id so the edited characteristics replace it rather than
		// appearing as a new entity.
		return original is null ? target : target with { Id = original.Id };
	}

	private static int? WeldMaterialId(WeldData? weld, DataModelMaterialSource materials)
	{
		// No weld at this slot index leaves the slot unassigned.
		if (weld is null)
		{
			return null;
		}

		MaterialWelding? material = weld.MaterialOrNull();
		// A weld without a material yields -1, which differs from the null used for "no weld".
		return material is null ? -1 : materials.GetId(material);
	}

	/// <summary>
	/// Model material slots mapped by slot index onto weld materials; slots without a model
	/// material or holding a non-welding material map to null.
	/// </summary>
	private static MaterialWelding?[] WeldMaterialsOf(ICssModel model, DataModelMaterialSource materials)
	{
		return CssData.Shapes.ShapeId.GetMaterialSlots(model.ShapeObj).Select((_, index) => index < model.Materials.Length ? materials.GetMaterial(model.Materials[index]) as MaterialWelding : null).ToArray();
	}

	/// <summary>
	/// For a composed model the component's library link, otherwise the model's parent.
	/// </summary>
	private static CssRefNamed? LibraryLinkOf(ICssModel model) => model is ICssModelComposed composed ? composed.Component : model.Parent;

	/// <summary>
	/// Table references become Mprl links and user references become Custom links; anything else,
	/// including null, maps to null.
	/// </summary>
	private static CssRef? ToCssRef(LibraryReference? reference) => reference switch
	{
		NameTableMprlReference nameTable => new CssRef.Mprl(nameTable.DatabaseTableUniqueId, nameTable.Name),
		UserCssReference user => new CssRef.Custom(user.UniqueElementId, user.IsGeneralCss),
		_ => null
	};

	/// <summary>
	/// The inverse of ToCssRef. A null parent, or a ref of any other kind, gives null, which
	/// callers replace with the original user reference where one applies.
	/// </summary>
	private static LibraryReference? ToLibraryReference(CssRefNamed? parent) => parent?.Ref switch
	{
		CssRef.Mprl mprl => new NameTableMprlReference() { DatabaseTableUniqueId = mprl.TableId, Name = mprl.ElementName },
		CssRef.Custom custom => new UserCssReference() { UniqueElementId = custom.Id, IsGeneralCss = custom.IsGeneralCss },
		_ => null
	};
}
