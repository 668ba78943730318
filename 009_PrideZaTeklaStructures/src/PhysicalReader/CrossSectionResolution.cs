/*
 * Holds a cross-section name and three settable shape descriptions (parameters, centre line,
 * components); construction sets only the name, so each description stays null until assigned.
 */
using SyneLin.OpenModel.CrossSection;

namespace PrideZa.TeklaStructures.PhysicalReader
{
    internal sealed class CrossSectionResolution
    {
        public CrossSectionResolution(string name)
        {
            Name = name;
        }

        public string Name { get; }
        public CrossSectionParameter ByParameters { get; set; }
        public CrossSectionGeneralColdFormed ByCenterLine { get; set; }
        public CrossSectionComponent ByComponents { get; set; }
    }
}
