/*
 * Checks, without converting anything, how each item of a physical source model would resolve, and
 * returns one mapping per item along with structured log entries. Each public Validate method
 * builds an MPRL filter for one item kind and country code, then sends every item through Resolve.
 * Resolve first looks the name up in a conversion table, then asks the custom conversion service
 * for an already converted target, and only when there is none queries the MPRL manager under the
 * renamed or original name. Cross-sections first branch on their shape, and shape-defined ones
 * skip the lookup. ValidateModel runs all seven checks between a start and a success log entry and
 * totals resolved and unresolved items per kind.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.DataModel.Converters.Geometric.SourceModelConversionValidation
{
    /// <summary>
    /// Production implementation of <see cref="T:PrideZa.DataModel.Converters.Geometric.SourceModelConversionValidation.ISourceModelConversionValidator" />.
    /// </summary>
    /// <remarks>
    /// <para>
    /// For each source-model item the validator runs the three-step conversion process:
    /// </para>
    /// <list type="number">
    /// <item>
    ///   <description>ask the supplied <see cref="T:PrideZa.DataModel.Converters.Geometric.CustomConversion.IModelCustomConversionService" /> whether the task factory has already converted the item.
    ///   If yes, record the custom item (states: <c>Custom</c>, <c>Shape</c>).</description>
    /// </item>
    /// <item>
    ///   <description>otherwise run the name conversion table on the source name to obtain the corresponding MPRL name
    ///   (states: <c>Renamed</c>, <c>Unresolved</c>).</description>
    /// </item>
    /// <item>
    ///   <description>ask <see cref="T:SyneLin.MPRL.IMprlManager" /> whether the produced MPRL name is known
    ///   (states: <c>Matched</c>, <c>Unresolved</c>).</description>
    /// </item>
    /// </list>
    /// <para>
    /// No item is ever converted; this validator only inspects resolution coverage.
    /// </para>
    /// <para>
    /// Every state transition is emitted as a structured log entry through an
    /// <see cref="T:PrideZa.DataModel.Converters.Geometric.Diagnostics.ISourceModelConversionValidatorLogger" />: one per
    /// material / concrete / bolt grade / welding / reinforcement, one per cross-section, one per
    /// fastener, plus operation start / succeed events.
    /// </para>
    /// </remarks>
    public class SourceModelConversionValidator : ISourceModelConversionValidator
    {
        /// <summary>
        /// Queried in Resolve only when no custom target exists; it is cast to IGetMprlElement for
        /// the lookup.
        /// </summary>
        private readonly SyneLin.MPRL.IMprlManager _mprlManager;
        /// <summary>
        /// Keyed by the source item object itself, not by its name, both in Resolve and in
        /// BuildShapeDefinedMapping.
        /// </summary>
        private readonly PrideZa.DataModel.Converters.Geometric.CustomConversion.IModelCustomConversionService _customConversion;
        /// <summary>
        /// Supplies one name conversion table per material kind and one for cross-sections; bolt
        /// assemblies use none.
        /// </summary>
        private readonly PrideZa.DataModel.Converters.Geometric.NameUpdater.IItemNameResolver _itemNameResolver;
        /// <summary>
        /// Receives one entry per item, plus an entry for every rename and custom hit, and the
        /// start and success entries from ValidateModel.
        /// </summary>
        private readonly PrideZa.DataModel.Converters.Geometric.Diagnostics.ISourceModelConversionValidatorLogger _logger;

        /// <summary>
        /// Initialises a new instance of the <see cref="T:PrideZa.DataModel.Converters.Geometric.SourceModelConversionValidation.SourceModelConversionValidator" /> class.
        /// </summary>
        /// <param name="mprlManager">MPRL manager.</param>
        /// <param name="customConversion">Custom conversion service exposing the factory's applied mapping.</param>
        /// <param name="itemNameResolver">Item name resolver exposing the naming tables.</param>
        /// <param name="logger">Logger for per-item validation operations.</param>
        public SourceModelConversionValidator(SyneLin.MPRL.IMprlManager mprlManager, PrideZa.DataModel.Converters.Geometric.CustomConversion.IModelCustomConversionService customConversion, PrideZa.DataModel.Converters.Geometric.NameUpdater.IItemNameResolver itemNameResolver, PrideZa.DataModel.Converters.Geometric.Diagnostics.ISourceModelConversionValidatorLogger logger)
        {
            // All four services are required up front, so the Validate methods never need to check
            // them for null.
            this._mprlManager = mprlManager ?? throw new ArgumentNullException(nameof (mprlManager));
            this._customConversion = customConversion ?? throw new ArgumentNullException(nameof (customConversion));
            this._itemNameResolver = itemNameResolver ?? throw new ArgumentNullException(nameof (itemNameResolver));
            this._logger = logger ?? throw new ArgumentNullException(nameof (logger));
        }

        /// <inheritdoc />
        public IReadOnlyList<SteelMaterialMapping> ValidateSteelMaterials(PrideZa.DataModel.Source.Physical.SourceModelPhysical sourceModel, CI.CountryCode countryCode)
        {
            // Only the model is checked; countryCode is passed into the filter as it is.
            ArgumentNullException.ThrowIfNull(sourceModel, nameof (sourceModel));
            // A single filter instance is built per call and shared by every steel item in the
            // loop; it limits the lookup to steel entries in material tables for the given
            // country.
            SyneLin.MprlModel.MprlFilter mprlFilter = new SyneLin.MprlModel.MprlFilter()
            {
                ContainerType = SyneLin.MprlModel.TableContainerType.MATERIAL,
                MaterialFilter = SyneLin.MprlModel.MaterialType.STEEL,
                CountryCodeFilter = countryCode
            };
            var result = new List<SteelMaterialMapping>();
            // Iterates the dictionary values, so output order follows the dictionary's enumeration
            // order; an empty dictionary gives an empty list and no per-item log entries.
            foreach (PrideZa.DataModel.Source.Materials.MaterialBase steelMaterial in sourceModel.SteelMaterials.Values)
            {
                var resolution = this.Resolve(steelMaterial, steelMaterial.Name, this._itemNameResolver.SteelMaterials, mprlFilter);
                // A custom target that is not a target-model MaterialBase becomes null here, and
                // since Resolve returns no MPRL element on its custom path, such an item is then
                // recorded as Unresolved.
                var customTarget = resolution.Item1 as PrideZa.DataModel.Materials.MaterialBase;
                string updatedName = resolution.Item2;
                string mprlName = resolution.Item3;
                SyneLin.MprlModel.IMprlElement mprlElement = resolution.Item4;
                var mapping = new SteelMaterialMapping(steelMaterial, customTarget, updatedName, mprlName, mprlElement);
                // The logged state is taken from the finished mapping, so the log and the returned
                // list always agree for each item.
                this._logger.MaterialResolved(steelMaterial.Name, DeriveMaterialState(mapping.CustomTarget, mapping.UpdatedName, mapping.MprlElement));
                result.Add(mapping);
            }
            return result;
        }

        /// <inheritdoc />
        public IReadOnlyList<ConcreteMaterialMapping> ValidateConcreteMaterials(PrideZa.DataModel.Source.Physical.SourceModelPhysical sourceModel, CI.CountryCode countryCode)
        {
            ArgumentNullException.ThrowIfNull(sourceModel, nameof (sourceModel));
            // Same flow as the steel check; only the material type in the filter, the item
            // dictionary, the naming table and the log method differ.
            SyneLin.MprlModel.MprlFilter mprlFilter = new SyneLin.MprlModel.MprlFilter()
            {
                ContainerType = SyneLin.MprlModel.TableContainerType.MATERIAL,
                MaterialFilter = SyneLin.MprlModel.MaterialType.CONCRETE,
                CountryCodeFilter = countryCode
            };
            var result = new List<ConcreteMaterialMapping>();
            foreach (PrideZa.DataModel.Source.Materials.MaterialBase concreteMaterial in sourceModel.ConcreteMaterials.Values)
            {
                var resolution = this.Resolve(concreteMaterial, concreteMaterial.Name, this._itemNameResolver.ConcreteMaterials, mprlFilter);
                PrideZa.DataModel.Materials.MaterialBase customTarget = resolution.Item1 as PrideZa.DataModel.Materials.MaterialBase;
                string updatedName = resolution.Item2;
                string mprlName = resolution.Item3;
                SyneLin.MprlModel.IMprlElement mprlElement = resolution.Item4;
                ConcreteMaterialMapping mapping = new ConcreteMaterialMapping(concreteMaterial, customTarget, updatedName, mprlName, mprlElement);
                this._logger.ConcreteMaterialResolved(concreteMaterial.Name, DeriveMaterialState(mapping.CustomTarget, mapping.UpdatedName, mapping.MprlElement));
                result.Add(mapping);
            }
            return result;
        }

        /// <inheritdoc />
        public IReadOnlyList<BoltGradeMaterialMapping> ValidateBoltGradeMaterials(PrideZa.DataModel.Source.Physical.SourceModelPhysical sourceModel, CI.CountryCode countryCode)
        {
            ArgumentNullException.ThrowIfNull(sourceModel, nameof (sourceModel));
            // Bolt grades are searched among material tables with the bolt grade type, not among
            // the fastener tables used for bolt assemblies.
            SyneLin.MprlModel.MprlFilter mprlFilter = new SyneLin.MprlModel.MprlFilter()
            {
                ContainerType = SyneLin.MprlModel.TableContainerType.MATERIAL,
                MaterialFilter = SyneLin.MprlModel.MaterialType.BOLT_GRADE,
                CountryCodeFilter = countryCode
            };
            var result = new List<BoltGradeMaterialMapping>();
            foreach (PrideZa.DataModel.Source.Materials.MaterialBase boltGrade in sourceModel.BoltGrades.Values)
            {
                var resolution = this.Resolve(boltGrade, boltGrade.Name, this._itemNameResolver.BoltGrades, mprlFilter);
                PrideZa.DataModel.Materials.MaterialBase customTarget = resolution.Item1 as PrideZa.DataModel.Materials.MaterialBase;
                string updatedName = resolution.Item2;
                string mprlName = resolution.Item3;
                SyneLin.MprlModel.IMprlElement mprlElement = resolution.Item4;
                var mapping = new BoltGradeMaterialMapping(boltGrade, customTarget, updatedName, mprlName, mprlElement);
                this._logger.BoltGradeMaterialResolved(boltGrade.Name, DeriveMaterialState(mapping.CustomTarget, mapping.UpdatedName, mapping.MprlElement));
                result.Add(mapping);
            }
            return result;
        }

        /// <inheritdoc />
        public IReadOnlyList<WeldingMaterialMapping> ValidateWeldingMaterials(PrideZa.DataModel.Source.Physical.SourceModelPhysical sourceModel, CI.CountryCode countryCode)
        {
            ArgumentNullException.ThrowIfNull(sourceModel, nameof (sourceModel));
            // Welding materials use the same three-step resolution with the welding material
            // filter and table.
            SyneLin.MprlModel.MprlFilter mprlFilter = new SyneLin.MprlModel.MprlFilter()
            {
                ContainerType = SyneLin.MprlModel.TableContainerType.MATERIAL,
                MaterialFilter = SyneLin.MprlModel.MaterialType.WELDING,
                CountryCodeFilter = countryCode
            };
            var result = new List<WeldingMaterialMapping>();
            foreach (PrideZa.DataModel.Source.Materials.MaterialBase weldingMaterial in sourceModel.WeldingMaterials.Values)
            {
                var resolution = this.Resolve(weldingMaterial, weldingMaterial.Name, this._itemNameResolver.WeldingMaterials, mprlFilter);
                PrideZa.DataModel.Materials.MaterialBase customTarget = resolution.Item1 as PrideZa.DataModel.Materials.MaterialBase;
                string updatedName = resolution.Item2;
                string mprlName = resolution.Item3;
                SyneLin.MprlModel.IMprlElement mprlElement = resolution.Item4;
                var mapping = new WeldingMaterialMapping(weldingMaterial, customTarget, updatedName, mprlName, mprlElement);
                this._logger.WeldingMaterialResolved(weldingMaterial.Name, DeriveMaterialState(mapping.CustomTarget, mapping.UpdatedName, mapping.MprlElement));
                result.Add(mapping);
            }
            return result;
        }

        /// <inheritdoc />
        public IReadOnlyList<ReinforcementMaterialMapping> ValidateReinforcementMaterials(PrideZa.DataModel.Source.Physical.SourceModelPhysical sourceModel, CI.CountryCode countryCode)
        {
            ArgumentNullException.ThrowIfNull(sourceModel, nameof (sourceModel));
            // Reinforcement materials use the same three-step resolution with the reinforcement
            // filter and table.
            SyneLin.MprlModel.MprlFilter mprlFilter = new SyneLin.MprlModel.MprlFilter()
            {
                ContainerType = SyneLin.MprlModel.TableContainerType.MATERIAL,
                MaterialFilter = SyneLin.MprlModel.MaterialType.REINFORCEMENT,
                CountryCodeFilter = countryCode
            };
            var result = new List<ReinforcementMaterialMapping>();
            foreach (PrideZa.DataModel.Source.Materials.MaterialBase reinforcementMaterial in sourceModel.ReinforcementMaterials.Values)
            {
                var resolution = this.Resolve(reinforcementMaterial, reinforcementMaterial.Name, this._itemNameResolver.ReinforcementMaterials, mprlFilter);
                PrideZa.DataModel.Materials.MaterialBase customTarget = resolution.Item1 as PrideZa.DataModel.Materials.MaterialBase;
                string updatedName = resolution.Item2;
                string mprlName = resolution.Item3;
                SyneLin.MprlModel.IMprlElement mprlElement = resolution.Item4;
                var mapping = new ReinforcementMaterialMapping(reinforcementMaterial, customTarget, updatedName, mprlName, mprlElement);
                this._logger.ReinforcementMaterialResolved(reinforcementMaterial.Name, DeriveMaterialState(mapping.CustomTarget, mapping.UpdatedName, mapping.MprlElement));
                result.Add(mapping);
            }
            return result;
        }

        /// <inheritdoc />
        public IReadOnlyList<CrossSectionMapping> ValidateCrossSections(PrideZa.DataModel.Source.Physical.SourceModelPhysical sourceModel, CI.CountryCode countryCode)
        {
            ArgumentNullException.ThrowIfNull(sourceModel, nameof (sourceModel));
            // mprl filter config
            SyneLin.MprlModel.MprlFilter mprlFilter = new SyneLin.MprlModel.MprlFilter()
            {
                ContainerType = SyneLin.MprlModel.TableContainerType.CROSS_SECTION,
                CountryCodeFilter = countryCode,
                // bit mask for everything
                CrossSectionTypeFilter = SyneLin.MprlModel.CssType.ALL
            };
            // Unlike the material checks, each cross-section first goes through
            // BuildCrossSectionMapping, which may skip the MPRL lookup entirely.
            var result = new List<CrossSectionMapping>();
            foreach (PrideZa.DataModel.Source.CrossSections.CrossSection crossSection in sourceModel.CrossSections.Values)
            {
                CrossSectionMapping mapping = this.BuildCrossSectionMapping(crossSection, mprlFilter);
                // The state can be Shape here, a value the material and fastener states never
                // take.
                this._logger.CrossSectionResolved(crossSection.Name, DeriveCrossSectionState(mapping));
                result.Add(mapping);
            }
            return result;
        }

        /// <summary>
        /// Chooses how a source cross-section is resolved: by a unique shape name, by a subshape
        /// name, by its own name, or as a shape-defined section with no lookup.
        /// </summary>
        private CrossSectionMapping BuildCrossSectionMapping(PrideZa.DataModel.Source.CrossSections.CrossSection sourceCss, SyneLin.MprlModel.MprlFilter mprlFilter)
        {
            // For a single-material section the shape decides the name that is looked up; the
            // section's own Name is then not used for the lookup.
            if (sourceCss is PrideZa.DataModel.Source.CrossSections.SingleMaterialCrossSection materialCrossSection)
            {
                PrideZa.DataModel.CrossSections.Shapes.ShapeBase shape = materialCrossSection.Shape;
                if (shape is PrideZa.DataModel.Source.CrossSections.Shapes.UniqueNameShape uniqueNameShape)
                    return this.BuildLookupMapping(sourceCss, uniqueNameShape.UniqueName, mprlFilter, false);
                // For a composed shape only the subshape's unique name is looked up, so two
                // sections with the same subshape resolve to the same MPRL entry.
                if (shape is PrideZa.DataModel.Source.CrossSections.Shapes.UniqueNameComposedShape nameComposedShape)
                    return this.BuildLookupMapping(sourceCss, nameComposedShape.SubshapeUniqueName, mprlFilter, false);
                // A single-material section whose shape carries no unique name has nothing to look
                // up and is treated as defined by its shape.
                return this.BuildShapeDefinedMapping(sourceCss);
            }
            // A component section with exactly one component counts as shape-defined; a component
            // section with zero or two or more components, and any other kind of section, is
            // looked up by its own Name.
            return sourceCss is PrideZa.DataModel.Source.CrossSections.CrossSectionComponent crossSectionComponent && crossSectionComponent.Components.Count == 1 ? this.BuildShapeDefinedMapping(sourceCss) : this.BuildLookupMapping(sourceCss, sourceCss.Name, mprlFilter, false);
        }

        /// <summary>
        /// Returns Custom when the custom conversion service already holds a target cross-section
        /// for this item, otherwise marks it as shape-defined; it never queries MPRL and never uses
        /// a name table.
        /// </summary>
        private CrossSectionMapping BuildShapeDefinedMapping(PrideZa.DataModel.Source.CrossSections.CrossSection sourceCss)
        {
            object customTarget;
            // A custom result of any other type falls through to the shape-defined result, as if
            // no custom conversion existed.
            if (this._customConversion.TryGet(sourceCss, out customTarget) && customTarget is PrideZa.DataModel.CrossSections.CrossSection customCrossSection)
            {
                // FullName can be null for some types, so the short type name is logged instead.
                this._logger.CustomConversionApplied(sourceCss.Name, customCrossSection.GetType().FullName ?? customCrossSection.GetType().Name);
                // DefinedByShape is false here so that DeriveCrossSectionState reports Custom
                // rather than Shape.
                return new CrossSectionMapping(sourceCss, false, customCrossSection, (string) null, (string) null, (SyneLin.MprlModel.IMprlElement) null);
            }
            // DefinedByShape true makes DeriveCrossSectionState return Shape, and ValidateModel
            // counts the item as resolved although it has no target and no element.
            return new CrossSectionMapping(sourceCss, true, (PrideZa.DataModel.CrossSections.CrossSection) null, (string) null, (string) null, (SyneLin.MprlModel.IMprlElement) null);
        }

        /// <summary>
        /// Every caller passes false for definedByShape, so mappings built here are reported as
        /// Custom, Matched, Renamed or Unresolved, never as Shape.
        /// </summary>
        private CrossSectionMapping BuildLookupMapping(PrideZa.DataModel.Source.CrossSections.CrossSection sourceCss, string lookupName, SyneLin.MprlModel.MprlFilter mprlFilter, bool definedByShape)
        {
            // The cross-section naming table is applied to lookupName, which may be a shape or
            // subshape name rather than the section's Name.
            ValueTuple<object, string, string, SyneLin.MprlModel.IMprlElement> resolution = this.Resolve(sourceCss, lookupName, this._itemNameResolver.CrossSections, mprlFilter);
            object customTarget = resolution.Item1;
            string updatedName = resolution.Item2;
            string mprlName = resolution.Item3;
            SyneLin.MprlModel.IMprlElement mprlElement = resolution.Item4;
            // A custom target that is not a target-model CrossSection is dropped to null, leaving
            // the item Unresolved because no element was looked up.
            return new CrossSectionMapping(sourceCss, definedByShape, customTarget as PrideZa.DataModel.CrossSections.CrossSection, updatedName, mprlName, mprlElement);
        }

        /// <inheritdoc />
        public IReadOnlyList<BoltAssemblyMapping> ValidateBoltAssemblies(PrideZa.DataModel.Source.Physical.SourceModelPhysical sourceModel, CI.CountryCode countryCode)
        {
            ArgumentNullException.ThrowIfNull(sourceModel, nameof (sourceModel));
            // Bolt assemblies are searched among the bolt and weld tables, limited to bolt
            // assembly entries for the given country.
            SyneLin.MprlModel.MprlFilter mprlFilter = new SyneLin.MprlModel.MprlFilter()
            {
                ContainerType = SyneLin.MprlModel.TableContainerType.BOLTS_WELDS,
                FastenerTypeFilter = SyneLin.MprlModel.FastenerType.BOLT_ASSEMBLY,
                CountryCodeFilter = countryCode
            };
            var result = new List<BoltAssemblyMapping>();
            // Only bolt assemblies referenced by name are checked; other assembly kinds in the
            // model are skipped and appear in no count.
            foreach (PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssemblyByName boltAssemblyByName in ByNameBoltAssemblies(sourceModel))
            {
                string name = boltAssemblyByName.Name;
                // No naming table is passed, so no rename is tried, UpdatedName is always null,
                // and the lookup uses the assembly's own name.
                var resolution = this.Resolve(boltAssemblyByName, name, (SyneLin.MprlService.ConversionTable.IMprlNameConversionTable) null, mprlFilter);
                var customTarget = resolution.Item1 as PrideZa.DataModel.Connection.Fasteners.BoltAssembly;
                string mprlName = resolution.Item3;
                SyneLin.MprlModel.IMprlElement mprlElement = resolution.Item4;
                // The fastener mapping has no UpdatedName slot, which is why Item2 of the tuple is
                // not read.
                var mapping = new BoltAssemblyMapping(boltAssemblyByName, customTarget, mprlName, mprlElement);
                this._logger.BoltAssemblyResolved(name, DeriveFastenerState(mapping.CustomTarget, mapping.MprlElement));
                result.Add(mapping);
            }
            return result;
        }

        /// <inheritdoc />
        public PhysicalModelItemsMapping ValidateModel(PrideZa.DataModel.Source.Physical.SourceModelPhysical sourceModel, CI.CountryCode countryCode)
        {
            ArgumentNullException.ThrowIfNull(sourceModel, nameof (sourceModel));
            // Counts the same filtered sequence the bolt assembly check iterates, so the start
            // entry's fastener total equals the length of the returned list.
            int fastenerCount = Enumerable.Count<PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssemblyByName>(ByNameBoltAssemblies(sourceModel));
            // The material and cross-section totals are dictionary counts, and each Validate
            // method adds one mapping per dictionary value, so every total matches its result
            // list.
            this._logger.ValidateModelStarted(countryCode, sourceModel.SteelMaterials.Count, sourceModel.ConcreteMaterials.Count, sourceModel.BoltGrades.Count, sourceModel.WeldingMaterials.Count, sourceModel.ReinforcementMaterials.Count, sourceModel.CrossSections.Count, fastenerCount);
            // The checks run in a fixed order, so per-item log entries appear grouped by kind in
            // this order.
            IReadOnlyList<SteelMaterialMapping> steelMaterials = this.ValidateSteelMaterials(sourceModel, countryCode);
            IReadOnlyList<ConcreteMaterialMapping> concreteMaterials = this.ValidateConcreteMaterials(sourceModel, countryCode);
            IReadOnlyList<BoltGradeMaterialMapping> boltGradeMaterials = this.ValidateBoltGradeMaterials(sourceModel, countryCode);
            IReadOnlyList<WeldingMaterialMapping> weldingMaterials = this.ValidateWeldingMaterials(sourceModel, countryCode);
            IReadOnlyList<ReinforcementMaterialMapping> reinforcementMaterials = this.ValidateReinforcementMaterials(sourceModel, countryCode);
            IReadOnlyList<CrossSectionMapping> crossSections = this.ValidateCrossSections(sourceModel, countryCode);
            IReadOnlyList<BoltAssemblyMapping> boltAssemblies = this.ValidateBoltAssemblies(sourceModel, countryCode);
            // An item counts as probed when it has a custom target or an MPRL element; for example
            // 10 steel items with 7 matched or renamed, 1 custom and 2 unresolved give 8 probed
            // and 2 not.
            int steelProbed = Enumerable.Count<SteelMaterialMapping>(steelMaterials, r => r.CustomTarget != null || r.MprlElement != null);
            int concreteProbed = Enumerable.Count<ConcreteMaterialMapping>(concreteMaterials, r => r.CustomTarget != null || r.MprlElement != null);
            int boltGradeProbed = Enumerable.Count<BoltGradeMaterialMapping>(boltGradeMaterials, r => r.CustomTarget != null || r.MprlElement != null);
            int weldingProbed = Enumerable.Count<WeldingMaterialMapping>(weldingMaterials, r => r.CustomTarget != null || r.MprlElement != null);
            int reinforcementProbed = Enumerable.Count<ReinforcementMaterialMapping>(reinforcementMaterials, r => r.CustomTarget != null || r.MprlElement != null);
            // Shape-defined cross-sections count as probed, so only sections that went through the
            // lookup and found nothing are counted as unresolved.
            int crossSectionProbed = Enumerable.Count<CrossSectionMapping>(crossSections, r => r.DefinedByShape || r.CustomTarget != null || r.MprlElement != null);
            int fastenerProbed = Enumerable.Count<BoltAssemblyMapping>(boltAssemblies, r => r.CustomTarget != null || r.MprlElement != null);
            // Each unresolved figure is the list size minus the probed count, which cannot go
            // negative because the probed count filters that same list.
            this._logger.ValidateModelSucceeded(steelProbed, steelMaterials.Count - steelProbed, concreteProbed, concreteMaterials.Count - concreteProbed, boltGradeProbed, boltGradeMaterials.Count - boltGradeProbed, weldingProbed, weldingMaterials.Count - weldingProbed, reinforcementProbed, reinforcementMaterials.Count - reinforcementProbed, crossSectionProbed, crossSections.Count - crossSectionProbed, fastenerProbed, boltAssemblies.Count - fastenerProbed);
            // The returned mapping groups the same lists that the counts were derived from.
            return new PhysicalModelItemsMapping(steelMaterials, concreteMaterials, boltGradeMaterials, weldingMaterials, reinforcementMaterials, crossSections, boltAssemblies);
        }

        /// <summary>
        /// Returns the custom target, the renamed name, the name used for the MPRL lookup and the
        /// element found; the custom target and the MPRL fields are never both set.
        /// </summary>
        private (object? CustomTarget, string? UpdatedName, string? MprlName, SyneLin.MprlModel.IMprlElement? MprlElement) Resolve(object sourceItem, string sourceName, SyneLin.MprlService.ConversionTable.IMprlNameConversionTable? nameConversionTable, SyneLin.MprlModel.MprlFilter mprlFilter)
        {
            // The rename runs before the custom check, so NameUpdated is logged and UpdatedName is
            // returned even when a custom target then wins.
            string updatedName = nameConversionTable == null ? (string) null : SourceModelConversionValidator.TryGetUpdatedName(nameConversionTable, sourceName);
            if (updatedName != null)
                this._logger.NameUpdated(sourceName, updatedName);
            // A custom entry whose value is null is treated as no custom conversion and falls
            // through to the MPRL lookup.
            if (this._customConversion.TryGet(sourceItem, out object customTarget) && customTarget != null)
            {
                this._logger.CustomConversionApplied(sourceName, customTarget.GetType().FullName ?? customTarget.GetType().Name);
                // On the custom path MprlName and MprlElement stay null because MPRL is not
                // consulted at all.
                return (customTarget, updatedName, (string) null, (SyneLin.MprlModel.IMprlElement) null);
            }
            // The renamed name replaces the source name for the lookup; for example a table
            // turning NameA into NameB makes MPRL see NameB, and MprlName records NameB.
            string mprlName = updatedName ?? sourceName;
            // A null result from the lookup passes through unchanged and later yields the
            // Unresolved state.
            var element = ((SyneLin.MPRL.IGetMprlElement) this._mprlManager).GetMprlElement(mprlName, Guid.Empty, mprlFilter, (string[])null);
            return (null, updatedName, mprlName, element);
        }

        /// <summary>
        /// Returns the first non-empty converted name; for example a result of an empty string
        /// followed by NameB gives NameB.
        /// </summary>
        private static string? TryGetUpdatedName(SyneLin.MprlService.ConversionTable.IMprlNameConversionTable nameConversionTable, string sourceName)
        {
            string[] result;
            // A failed conversion, a null or empty array, or an array holding only null or empty
            // strings all give null, meaning no rename.
            return nameConversionTable.TryConvertName(sourceName, out result) && result != null && result.Length != 0 ? result.FirstOrDefault<string>(n => !string.IsNullOrEmpty(n)) : (string) null;
        }

        /// <summary>
        /// Priority is Custom, then Matched or Renamed, then Unresolved; for example a renamed name
        /// with no element gives Unresolved, and a custom target gives Custom whether or not a
        /// rename happened.
        /// </summary>
        private static string DeriveMaterialState(PrideZa.DataModel.Materials.MaterialBase? customTarget, string? updatedName, SyneLin.MprlModel.IMprlElement? mprlElement)
        {
            // Renamed means an element was found under a name taken from the conversion table;
            // Matched means it was found under the source name.
            return customTarget != null ? "Custom" : (mprlElement != null ? (updatedName == null ? "Matched" : "Renamed") : "Unresolved");
        }

        /// <summary>
        /// Same order as the material state, with Shape checked ahead of Custom, so a shape-defined
        /// section never reports any other state.
        /// </summary>
        private static string DeriveCrossSectionState(CrossSectionMapping m)
        {
            return m.DefinedByShape ? "Shape" : (m.CustomTarget != null ? "Custom" : (m.MprlElement != null ? (m.UpdatedName == null ? "Matched" : "Renamed") : "Unresolved"));
        }

        /// <summary>
        /// Only three states exist here because bolt assemblies are never renamed.
        /// </summary>
        private static string DeriveFastenerState(PrideZa.DataModel.Connection.Fasteners.BoltAssembly? customTarget, SyneLin.MprlModel.IMprlElement? mprlElement)
        {
            return customTarget != null ? "Custom" : (mprlElement != null ? "Matched" : "Unresolved");
        }

        /// <summary>
        /// Filters lazily with OfType, so every call enumerates the model's bolt assemblies again;
        /// ValidateModel does this twice.
        /// </summary>
        private static IEnumerable<PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssemblyByName> ByNameBoltAssemblies(PrideZa.DataModel.Source.Physical.SourceModelPhysical sourceModel)
        {
            // Values that are not BoltAssemblyByName, including null values, are left out.
            return Enumerable.OfType<PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssemblyByName>(sourceModel.BoltAssemblies.Values);
        }
    }
}

namespace PrideZa.DataModel.Converters.Geometric.SourceModelConversionValidation
{
    /// <summary>
    /// Carries one steel item's outcome; as a positional record it compares by value over the
    /// source material, custom target, names and element, and it is consumed through
    /// IMaterialMapping.
    /// </summary>
    public record SteelMaterialMapping(
        PrideZa.DataModel.Source.Materials.MaterialBase? SourceMaterial,
        PrideZa.DataModel.Materials.MaterialBase? CustomTarget,
        string? UpdatedName,
        string? MprlName,
        SyneLin.MprlModel.IMprlElement? MprlElement) : IMaterialMapping;
}
