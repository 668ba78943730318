/*
 * Assembles a SourceModelPhysical from a CI structural model. Through the shared converter context
 * it imports each material, bolt assembly, pin, cross-section and design member found in the
 * model's container storage. Each kind is gathered into a dictionary keyed by its source Id and
 * then wrapped into entity dictionaries on the result, and connection points are set to the empty
 * dictionary. The logger records the start, then either success with elapsed time and counts, or
 * the exception, which is rethrown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using CI.Common.CheckMember;
using CI.DataModel;
using CI.StructModel;
using CI.StructModel.Libraries.CrossSection;
using CI.StructModel.Libraries.Material;
using CI.StructModel.Structure;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Converters.StructuralModel.Diagnostics.Physical;
using PrideZa.DataModel.Converters.StructuralModel.Physical.Fastener;
using PrideZa.DataModel.Source.CrossSections;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Physical;
using PrideZa.DataModel.Source.Physical.Entities;
using PrideZa.DataModel.Source.Physical.Entities.Fasteners;

namespace PrideZa.DataModel.Converters.StructuralModel.Physical;

public class StructuralModelConverter
{
    private readonly IPhysicalModelConverterLogger _logger;

    public StructuralModelConverter(IPhysicalModelConverterLogger logger)
    {
        _logger = logger;
    }

    public SourceModelPhysical Convert(
        ConverterContext<CI.DataModel.IModelItem, PrideZa.DataModel.Entity, ItemKey, object> ctx,
        IStructuralModel structuralModel)
    {
        // The null check sits outside the try, so a null model throws before anything is logged.
        if (structuralModel == null)
        {
            throw new ArgumentNullException(nameof(structuralModel));
        }

        // The stopwatch starts before PhysicalModelStarted, so the elapsed time logged on success
        // covers every import below.
        var stopwatch = Stopwatch.StartNew();
        try
        {
            _logger.PhysicalModelStarted();

            IContainerStorage cs = structuralModel.ContainerStorage;
            int members = 0;

            // PhysicalMaterialDictionaries holds the per-kind material collections that are later
            // read into the result. A false return from Add ends the whole conversion with
            // NotImplementedException naming the imported type.
            var materials = new PhysicalMaterialDictionaries();
            foreach (var mat in cs.GetContainer<IMaterial>())
            {
                var importedMaterial = ctx.Import<DataModel.Source.Materials.MaterialBase>(mat);
                if (!materials.Add(mat.Id, importedMaterial))
                    throw new NotImplementedException("Unsupported material type: " + importedMaterial.GetType().Name);
            }

            // Dictionary.Add throws on a repeated Id, so two bolt assemblies sharing an Id abort
            // the conversion through the catch below; the same holds for pins, sections and
            // members.
            Dictionary<int, BoltAssemblyBase> boltAssemblies = new Dictionary<int, BoltAssemblyBase>();
            foreach (var bolt in cs.GetContainer<IBoltAssembly>())
            {
                var importedBoltAssembly = ctx.Import<DataModel.Source.Physical.Entities.Fasteners.BoltAssembly>(bolt);
                boltAssemblies.Add(bolt.Id, importedBoltAssembly);
            }

            Dictionary<int, PinBase> pins = new Dictionary<int, PinBase>();
            foreach (var pin in cs.GetContainer<IPin>())
            {
                var importedPin = ctx.Import<DataModel.Source.Physical.Entities.Pin>(pin);
                pins.Add(pin.Id, importedPin);
            }


            Dictionary<int, DataModel.Source.CrossSections.CrossSection> sections =
                new Dictionary<int, DataModel.Source.CrossSections.CrossSection>();
            foreach (var sect in cs.GetContainer<ICrossSection>())
            {
                var importedSection = ctx.Import<DataModel.Source.CrossSections.CrossSection>(sect);
                sections.Add(sect.Id, importedSection);
            }

            Dictionary<int, Member> membersById = new Dictionary<int, Member>();
            foreach (var item in cs.GetContainer<IDesignMember>())
            {
                Member member = ctx.Import<Member>(item);
                // The import result is cast back to Member. The members counter rises once per
                // entry, so it always equals membersById.Count.
                membersById.Add(item.Id, (Member)member);
                ++members;
            }

            var mpar = new Dictionary<Guid, DataModel.Entity>();

            var content = new SourceModelPhysical()
            {
                Members = EntityDictionary.ToEntityDictionary(membersById),
                ManufacturingComponents = EntityDictionary.ToEntityDictionary(mpar),
                CrossSections = EntityDictionary.ToEntityDictionary(sections),
                SteelMaterials = materials.SteelMaterials,
                ConcreteMaterials = materials.ConcreteMaterials,
                ReinforcementMaterials = materials.ReinforcementMaterials,
                WeldingMaterials = materials.WeldingMaterials,
                BoltGrades = materials.BoltGrades,
                BoltAssemblies = EntityDictionary.ToEntityDictionary(boltAssemblies),
                HeadedStudGrades = materials.HeadedStudGrades,
                Pins = EntityDictionary.ToEntityDictionary(pins),
                ConnectionPoints = EntityDictionary<int, SourceConnectionPoint>.Empty
            };
            // Bolt grades and headed stud grades are left out of this total; only four collections
            // are summed. For example, 3 steel, 2 concrete, 0 reinforcement and 1 welding material
            // give 6.
            var materialsCount = content.SteelMaterials.Count + content.ConcreteMaterials.Count +
                                 content.ReinforcementMaterials.Count + content.WeldingMaterials.Count;
            stopwatch.Stop();
            // A fixed 0 is passed between the member and material counts. Sections, bolt
            // assemblies and pins are logged from their dictionaries' counts.
            _logger.PhysicalModelSucceeded(content.Id, stopwatch.Elapsed, members, 0, materialsCount,
                sections.Count, boltAssemblies.Count, pins.Count);

            return content;
        }
        catch (Exception ex)
        {
            // Any failure, including an unsupported material or a duplicate Id, stops the timer
            // and is logged, and the bare throw then rethrows it with its original stack trace.
            stopwatch.Stop();
            _logger.PhysicalModelFailed(ex);
            throw;
        }
    }
}
