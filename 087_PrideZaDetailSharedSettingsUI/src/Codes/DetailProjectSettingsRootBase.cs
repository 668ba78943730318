/*
 * Defines the sections shared by the six detail settings roots: DetailAASHTO, DetailACI,
 * DetailAUS, DetailCAN, DetailDefault and DetailEN each derive from it and add their own
 * code-specific sections. Being abstract, it is never instantiated directly. Like the derived
 * types, it declares only auto-properties without initializers, so every section is null until
 * assigned.
 */
using PrideZa.SharedSettings.Models;

namespace PrideZa.DetailSharedSettings.UI.Codes
{
    /// <summary>
    /// Class with settings of project
    /// </summary>
    public abstract class DetailProjectSettingsRootBase : IRoot
    {
        /// <summary>
        /// ProjectIdentification
        /// </summary>
        public Sections.ProjectIdentification ProjectIdentification
        {
            // Every root inherits these properties, so adding, removing or renaming one here
            // changes the shape of all six roots at once.
            get;
            set;
        }

        /// <summary>
        /// AnchorageSettings
        /// </summary>
        public Sections.AnchorageSettings AnchorageSettings
        {
            get;
            set;
        }

        /// <summary>
        /// TensionStiffeningAndSLS
        /// </summary>
        public Sections.TensionStiffeningAndSLS TensionStiffeningAndSLS
        {
            get;
            set;
        }

        /// <summary>
        /// TopologyOptimization
        /// </summary>
        public Sections.TopologyOptimization TopologyOptimization
        {
            get;
            set;
        }

        /// <summary>
        /// NonlinearTopologyOptimization
        /// </summary>
        public Sections.NonlinearTopologyOptimization NonlinearTopologyOptimization
        {
            get;
            set;
        }


        /// <summary>
        /// MeshSettings
        /// </summary>
        public Sections.MeshSettings MeshSettings
        {
            get;
            set;
        }

        /// <summary>
        /// ConcreteCrushingFailureCriteria
        /// </summary>
        public Sections.ConcreteCrushingFailureCriteria ConcreteCrushingFailureCriteria
        {
            get;
            // These auto-properties have no backing logic or validation, so any value, including
            // null, can be assigned.
            set;
        }

        /// <summary>
        /// MaterialProperties
        /// </summary>
        public Sections.MaterialProperties MaterialProperties
        {
            get;
            set;
        }

        /// <summary>
        /// CrossSectionProperties
        /// </summary>
        public Sections.CrossSectionProperties CrossSectionProperties
        {
            get;
            set;
        }

        /// <summary>
        /// ReinforcementProperties
        /// </summary>
        public Sections.ReinforcementProperties ReinforcementProperties
        {
            get;
            set;
        }

        /// <summary>
        /// Tree nodes order
        /// </summary>
        public Sections.TreeOrders TreeOrders
        {
            get;
            set;
        }
    }
}
