/*
 * Builds the full set of by-name fastener converters, one per fastener kind and national standard.
 * A single iterator yields converters in a fixed order: bolt assembly converters for eight country
 * codes, then threaded rod and washer plate anchor converters for the same codes, then pin
 * converters. Each bolt and anchor converter gets a lambda that turns a grade name into that
 * country's by-name bolt grade material, so the grade type always matches the country code passed
 * beside it. All converters share the one mprl manager handed to Create.
 */
using System.Collections.Generic;
using CI;
using SyneLin.MPRL;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Materials.BoltGrade;
using PrideZa.DataModel.Source.Physical.Entities;
using PrideZa.DataModel.Source.Physical.Entities.Fasteners;

namespace PrideZa.DataModel.Converters.Geometric.Fastener
{
    public static class FastenerByNameConverters
    {
        /// <summary>
        /// Because this is an iterator, no converter is built until the sequence is enumerated.
        /// Each new enumeration builds a fresh set of instances, so enumerating twice gives two
        /// separate sets. The sequence always has 32 items: 8 bolt converters, 16 anchor converters
        /// (a threaded rod and a washer plate for each of the 8 countries) and 8 pin converters.
        /// </summary>
        public static IEnumerable<IAbstractConverter<Entity, Entity>> Create(IMprlManager mprlManager)
        {
            // The grade factory sets only the name it is given and an OriginalId of 0 on a new EN
            // by-name grade. Each following bolt block pairs its country code with the grade type
            // of the same country in the same way.
            yield return new BoltAssemblyByNameConverter<BoltAssemblyENByName>(
                CountryCode.EN,
                n => new BoltGradeENMaterialByName { Name = n, OriginalId = 0 },
                mprlManager);
            // The country code, the generic assembly type and the grade type must all name the
            // same standard. Mixing them, for example USA with an EN grade, would pair a country's
            // assemblies with another country's grade type.
            yield return new BoltAssemblyByNameConverter<BoltAssemblyUSAByName>(
                CountryCode.USA,
                n => new BoltGradeUSAMaterialByName { Name = n, OriginalId = 0 },
                mprlManager);
            yield return new BoltAssemblyByNameConverter<BoltAssemblyAUSByName>(
                CountryCode.AUS,
                n => new BoltGradeAUSMaterialByName { Name = n, OriginalId = 0 },
                mprlManager);
            yield return new BoltAssemblyByNameConverter<BoltAssemblyCANByName>(
                CountryCode.CAN,
                n => new BoltGradeCANMaterialByName { Name = n, OriginalId = 0 },
                mprlManager);
            yield return new BoltAssemblyByNameConverter<BoltAssemblyCHNByName>(
                CountryCode.CHN,
                n => new BoltGradeCHNMaterialByName { Name = n, OriginalId = 0 },
                mprlManager);
            yield return new BoltAssemblyByNameConverter<BoltAssemblyHKGByName>(
                CountryCode.HKG,
                n => new BoltGradeHKGMaterialByName { Name = n, OriginalId = 0 },
                mprlManager);
            yield return new BoltAssemblyByNameConverter<BoltAssemblyINDByName>(
                CountryCode.IND,
                n => new BoltGradeINDMaterialByName { Name = n, OriginalId = 0 },
                mprlManager);
            yield return new BoltAssemblyByNameConverter<BoltAssemblyRUSByName>(
                CountryCode.RUS,
                n => new BoltGradeRUSMaterialByName { Name = n, OriginalId = 0 },
                mprlManager);

            // Anchors come in two by-name forms per country, threaded rod and washer plate. Both
            // use the same anchor converter type and receive the same grade factory as that
            // country's bolts, so a grade name resolves to the same material type for bolts and
            // anchors alike.
            yield return new AnchorAssemblyByNameConverter<ThreadedRodENByName>(
                CountryCode.EN,
                n => new BoltGradeENMaterialByName { Name = n, OriginalId = 0 },
                mprlManager);

            // The washer plate converter for EN differs from the threaded rod converter above only
            // in its generic type argument.
            yield return new AnchorAssemblyByNameConverter<WasherPlateENByName>(
                CountryCode.EN,
                n => new BoltGradeENMaterialByName { Name = n, OriginalId = 0 },
                mprlManager);

            yield return new AnchorAssemblyByNameConverter<ThreadedRodUSAByName>(
                CountryCode.USA,
                n => new BoltGradeUSAMaterialByName { Name = n, OriginalId = 0 },
                mprlManager);

            yield return new AnchorAssemblyByNameConverter<WasherPlateUSAByName>(
                CountryCode.USA,
                n => new BoltGradeUSAMaterialByName { Name = n, OriginalId = 0 },
                mprlManager);

            yield return new AnchorAssemblyByNameConverter<ThreadedRodAUSByName>(
                CountryCode.AUS,
                n => new BoltGradeAUSMaterialByName { Name = n, OriginalId = 0 },
                mprlManager);

            yield return new AnchorAssemblyByNameConverter<WasherPlateAUSByName>(
                CountryCode.AUS,
                n => new BoltGradeAUSMaterialByName { Name = n, OriginalId = 0 },
                mprlManager);

            yield return new AnchorAssemblyByNameConverter<ThreadedRodCANByName>(
                CountryCode.CAN,
                n => new BoltGradeCANMaterialByName { Name = n, OriginalId = 0 },
                mprlManager);

            yield return new AnchorAssemblyByNameConverter<WasherPlateCANByName>(
                CountryCode.CAN,
                n => new BoltGradeCANMaterialByName { Name = n, OriginalId = 0 },
                mprlManager);

            // The CHN, HKG, IND and RUS anchor pairs follow the same pattern. Adding a new
            // standard means adding a threaded rod and a washer plate entry here, with its own
            // grade factory.
            yield return new AnchorAssemblyByNameConverter<ThreadedRodCHNByName>(
                CountryCode.CHN,
                n => new BoltGradeCHNMaterialByName { Name = n, OriginalId = 0 },
                mprlManager);

            yield return new AnchorAssemblyByNameConverter<WasherPlateCHNByName>(
                CountryCode.CHN,
                n => new BoltGradeCHNMaterialByName { Name = n, OriginalId = 0 },
                mprlManager);

            yield return new AnchorAssemblyByNameConverter<ThreadedRodHKGByName>(
                CountryCode.HKG,
                n => new BoltGradeHKGMaterialByName { Name = n, OriginalId = 0 },
                mprlManager);

            yield return new AnchorAssemblyByNameConverter<WasherPlateHKGByName>(
                CountryCode.HKG,
                n => new BoltGradeHKGMaterialByName { Name = n, OriginalId = 0 },
                mprlManager);

            yield return new AnchorAssemblyByNameConverter<ThreadedRodINDByName>(
                CountryCode.IND,
                n => new BoltGradeINDMaterialByName { Name = n, OriginalId = 0 },
                mprlManager);

            yield return new AnchorAssemblyByNameConverter<WasherPlateINDByName>(
                CountryCode.IND,
                n => new BoltGradeINDMaterialByName { Name = n, OriginalId = 0 },
                mprlManager);

            yield return new AnchorAssemblyByNameConverter<ThreadedRodRUSByName>(
                CountryCode.RUS,
                n => new BoltGradeRUSMaterialByName { Name = n, OriginalId = 0 },
                mprlManager);

            yield return new AnchorAssemblyByNameConverter<WasherPlateRUSByName>(
                CountryCode.RUS,
                n => new BoltGradeRUSMaterialByName { Name = n, OriginalId = 0 },
                mprlManager);

            // Pin converters take no grade factory, unlike bolts and anchors; they receive only
            // the country code and the shared manager. There is one pin converter per country, in
            // the same country order as the blocks above.
            yield return new PinByNameConverter<PinENByName>(CountryCode.EN, mprlManager);
            yield return new PinByNameConverter<PinUSAByName>(CountryCode.USA, mprlManager);
            yield return new PinByNameConverter<PinAUSByName>(CountryCode.AUS, mprlManager);
            yield return new PinByNameConverter<PinCANByName>(CountryCode.CAN, mprlManager);
            yield return new PinByNameConverter<PinCHNByName>(CountryCode.CHN, mprlManager);
            yield return new PinByNameConverter<PinHKGByName>(CountryCode.HKG, mprlManager);
            yield return new PinByNameConverter<PinINDByName>(CountryCode.IND, mprlManager);
            yield return new PinByNameConverter<PinRUSByName>(CountryCode.RUS, mprlManager);
        }
    }
}
