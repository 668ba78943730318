using Tekla.Structures.Model;

namespace PrideZa.TeklaStructures.PhysicalReader
{
    // Tekla subtype names shared between the part reader and the warning pass.
    internal static class TeklaPartKinds
    {
        internal const string AnchorRodName = "ANCHOR ROD";

        // The custom object type of an anchor bolt.
        internal const string AnchorBoltCustomObjectType = "AnchorBolt";

        // A pad or strip footing.
        internal static bool IsConcreteBlock(Part part)
        {
            return part is Beam beam && (beam.Type == Beam.BeamTypeEnum.PAD_FOOTING
                || beam.Type == Beam.BeamTypeEnum.STRIP_FOOTING);
        }

        internal static bool IsAnchorRod(Part part)
        {
            // The custom object type is checked first, and the exact, case-sensitive part name
            // only after it.
            if (part.GetCustomObjectType() == AnchorBoltCustomObjectType)
            {
                return true;
            }

            return part.Name == AnchorRodName;
        }
    }
}
