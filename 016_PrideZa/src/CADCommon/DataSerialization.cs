using System.Collections.Generic;

namespace PrideZa.CADCommon
{
    /// <summary>
    /// Beams and ConectedObjects start null until assigned, so check them before iterating.
    /// </summary>
    [System.Serializable]
    public class SelectionDescriptorSerializable
    {
        //
        // Summary:
        //     X - Extents
        public double X { get; set; }
        //
        // Summary:
        //     Y - Extents
        public double Y { get; set; }
        //
        // Summary:
        //     Z - Extents
        public double Z { get; set; }

        //
        // Summary:
        //     Global identifikation of every beam[element] in Problem
        public List<Selectionidentificator> Beams { get; set; }

        //
        // Summary:
        //     Global identifikation of every connected element e.g. Plate, Bolt
        public List<Selectionidentificator> ConectedObjects { get; set; }

        // 
        // Summary:
        //     ID of the CBFEM section (e.g. 0,1,2. .., -1 used when failed to read)
        public int Id { get; set; }

        /// <summary>
        /// False unless set, so recommended welds are not imported by default.
        /// </summary>
        public bool ImportRecommendedWelds { get; set; }
    }

	/// <summary>
	/// Must stay serializable because the descriptor's lists hold these objects.
	/// </summary>
	[System.Serializable]
    public class Selectionidentificator
    {
        //
        // Summary:
        //     Global identity ID
        public long ASId { get; set; }

        //         
        // Summary:
        //     Handle
        public string Handle { get; set; }
    }
}
