using System;
using System.Collections.Generic;
using System.Linq;
using SyneLin.OpenModel.CrossSection;
using Tekla.Structures.Catalogs;

namespace PrideZa.TeklaStructures.PhysicalReader
{
    // A Tekla profile read as a cross-section: rolled I, channel, angle and hollow sections of the
    // profile library by their dimensions; any other profile by its name.
    internal static class CrossSectionReading
    {
        /// <summary>
        /// The library profile of that name, else the parametric one; null when the catalog knows
        /// neither.
        /// </summary>
        internal static ProfileItem FindProfile(string profile)
        {
            var library = new LibraryProfileItem();
            if (library.Select(profile))
            {
                return library;
            }

            var parametric = new ParametricProfileItem();
            return parametric.Select(profile) ? parametric : null;
        }

        /// <summary>
        /// The section by parameters for a library profile of a rolled shape; a profile whose
        /// dimensions cannot be read is reported to <paramref name="failed"/> and goes by name.
        /// </summary>
        internal static CrossSectionResolution Resolve(string profile, ProfileItem item, Action<Exception> failed)
        {
            var resolution = new CrossSectionResolution(profile);
            if (!(item is LibraryProfileItem library))
            {
                return resolution;
            }

            try
            {
                // Tekla gives millimetres, the section takes metres.
                Dictionary<string, double> mm = library.aProfileItemParameters.OfType<ProfileItemParameter>()
                    .ToDictionary(p => p.Symbol, p => p.Value, StringComparer.Ordinal);
                double P(string symbol) => TeklaUnits.MillimetresToMetres(mm[symbol]);
                double Optional(string symbol) => mm.ContainsKey(symbol) ? P(symbol) : 0;

                var section = new CrossSectionParameter { Name = profile };
                switch (library.ProfileItemType)
                {
                    case ProfileItem.ProfileItemTypeEnum.PROFILE_I:
                        CrossSectionFactory.FillRolledI(section, P("b"), P("h"), P("s"), P("t"), Optional("r"), 0, 0);
                        break;
                    case ProfileItem.ProfileItemTypeEnum.PROFILE_U:
                        CrossSectionFactory.FillRolledChannel(section, P("b"), P("h"), P("s"), P("t"), Optional("r"), 0, 0, false);
                        break;
                    case ProfileItem.ProfileItemTypeEnum.PROFILE_L:
                        CrossSectionFactory.FillRolledAngle(section, P("b"), P("h"), P("t"), Optional("r"), 0, 0, false, false);
                        break;
                    case ProfileItem.ProfileItemTypeEnum.PROFILE_P:
                        CrossSectionFactory.FillRolledRHS(section, P("h"), P("b"), P("t"), Optional("r"), Optional("r") + P("t"), 0);
                        break;
                    case ProfileItem.ProfileItemTypeEnum.PROFILE_PD:
                        CrossSectionFactory.FillRolledCHS(section, P("d") / 2, P("t"));
                        break;
                    default:
                        return resolution;
                }

                resolution.ByParameters = section;
            }
            catch (KeyNotFoundException error)
            {
                failed(error);
            }

            return resolution;
        }
    }

    // The report properties the bolt reading asks Tekla for.
    internal static class TeklaPropertiesKeys
    {
        internal const string BoltGradeKey = "GRADE";

        internal const string BoltAssemblyNameKey = "BOLT_STANDARD";

        // In millimetres.
        internal const string BoltDiameterKey = "DIAMETER";
    }
}
