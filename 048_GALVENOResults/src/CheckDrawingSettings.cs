/*
 * Bundles what is needed to draw check results: result storage, results property, check Guid,
 * results model item and a MinimumMaximum value, plus flags choosing which extreme to draw.
 */
using System;
using GALVENO.Services.CheckResults;
using GALVENO.DataModel;

namespace GALVENO.Results {
    public class CheckDrawingSettings {
        #region Construction
        /// <summary>
        /// By default only the maximum is drawn.
        /// </summary>
        public CheckDrawingSettings() {
            DrawMin = false;
            DrawMax = true;
        }
        #endregion

        public ICheckResultStorage CheckResultStorage {get; set;}
        public IResultsProperty ResultsProperty {get; set;}
        public Guid CheckGuid {get; set;}
        public IModelItem ResultsClass {get; set;}

        public MinimumMaximum MinimumMaximum {get; set;}
        public bool DrawMin { get; set; }
        public bool DrawMax { get; set; }
    }
}
