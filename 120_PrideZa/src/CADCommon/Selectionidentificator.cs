using System;

namespace PrideZa.CADCommon
{
    /// <summary>
    /// Identificator of the object from the CAD model.
    /// </summary>
    [Serializable]
    public class Selectionidentificator
    {
        /// <summary>
        /// Revit member id.
        /// </summary>
        public long ASId { get; set; }

        /// <summary>
        /// Revit member unique id.
        /// </summary>
        public string Handle { get; set; }
    }
}
