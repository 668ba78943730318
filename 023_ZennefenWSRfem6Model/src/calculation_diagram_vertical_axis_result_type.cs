using System.CodeDom.Compiler;
using System.Xml.Serialization;

#pragma warning disable 1591

namespace Zennefen.WS.Rfem6.Model {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum calculation_diagram_vertical_axis_result_type {
        
        /// <remarks/>
        CONVERGENCE_DIAGRAM_INCREMENT_ITERATION,
        
        /// <remarks/>
        CONVERGENCE_DIAGRAM_MAXIMUM_DEFORMATION,
        
        /// <remarks/>
        INCREMENT,
        
        /// <remarks/>
        LINE_SUM_OF_SUPPORT_FORCES,
        
        /// <remarks/>
        LOAD_FACTOR,
        
        /// <remarks/>
        MAXIMUM_DEFORMATION,
        
        /// <remarks/>
        MEMBER_CONTACT_FORCES,
        
        /// <remarks/>
        MEMBER_GLOBAL_DEFORMATIONS,
        
        /// <remarks/>
        MEMBER_HINGE_DEFORMATIONS,
        
        /// <remarks/>
        MEMBER_HINGE_DEFORMATIONS_FORCES_ABSOLUTE,
        
        /// <remarks/>
        MEMBER_HINGE_FORCES,
        
        /// <remarks/>
        MEMBER_INTERNAL_FORCES,
        
        /// <remarks/>
        MEMBER_LOCAL_DEFORMATIONS,
        
        /// <remarks/>
        MEMBER_STRAINS,
        
        /// <remarks/>
        NODE_ACCELERATIONS,
        
        /// <remarks/>
        NODE_GLOBAL_DEFORMATIONS,
        
        /// <remarks/>
        NODE_VELOCITIES,
        
        /// <remarks/>
        PUSHOVER_ADRS_DIAGRAM_CAPACITY_SPECTRUM,
        
        /// <remarks/>
        PUSHOVER_ADRS_DIAGRAM_CAPACITY_SPECTRUM_BILINEAR,
        
        /// <remarks/>
        PUSHOVER_ADRS_DIAGRAM_DEMAND_AND_CAPACITY_BILINEAR_SPECTRUMS,
        
        /// <remarks/>
        PUSHOVER_ADRS_DIAGRAM_DEMAND_AND_CAPACITY_SPECTRUMS,
        
        /// <remarks/>
        PUSHOVER_ADRS_DIAGRAM_DEMAND_SPECTRUM,
        
        /// <remarks/>
        PUSHOVER_ADRS_DIAGRAM_DISPLACEMENT,
        
        /// <remarks/>
        SOLID_BASIC_PLASTIC_STRAINS,
        
        /// <remarks/>
        SOLID_BASIC_STRESSES,
        
        /// <remarks/>
        SOLID_BASIC_TOTAL_STRAINS,
        
        /// <remarks/>
        SOLID_EQUIVALENT_PLASTIC_STRAINS,
        
        /// <remarks/>
        SOLID_EQUIVALENT_STRESSES,
        
        /// <remarks/>
        SOLID_EQUIVALENT_TOTAL_STRAINS,
        
        /// <remarks/>
        SOLID_GAS,
        
        /// <remarks/>
        SOLID_GLOBAL_DEFORMATIONS,
        
        /// <remarks/>
        SOLID_PRINCIPAL_PLASTIC_STRAINS,
        
        /// <remarks/>
        SOLID_PRINCIPAL_STRESSES,
        
        /// <remarks/>
        SOLID_PRINCIPAL_TOTAL_STRAINS,
        
        /// <remarks/>
        SOLID_STRAIN_INVARIANTS,
        
        /// <remarks/>
        SOLID_STRESS_INVARIANTS,
        
        /// <remarks/>
        STORY_DEFORMATIONS,
        
        /// <remarks/>
        STORY_FORCES,
        
        /// <remarks/>
        STORY_GLOBAL_Z_BUILDING_DIRECTION,
        
        /// <remarks/>
        STORY_RELATIVE_POSITION,
        
        /// <remarks/>
        STORY_SENSITIVITY_COEFFICIENTS,
        
        /// <remarks/>
        SUM_OF_SUPPORT_FORCES,
        
        /// <remarks/>
        SUPPORT_REACTIONS_LINE_SUPPORTS,
        
        /// <remarks/>
        SUPPORT_REACTIONS_NODAL_SUPPORTS,
        
        /// <remarks/>
        SURFACE_BASIC_INTERNAL_FORCES,
        
        /// <remarks/>
        SURFACE_BASIC_PLASTIC_STRAINS,
        
        /// <remarks/>
        SURFACE_BASIC_STRESSES,
        
        /// <remarks/>
        SURFACE_BASIC_TOTAL_STRAINS,
        
        /// <remarks/>
        SURFACE_CONTACT_STRESSES,
        
        /// <remarks/>
        SURFACE_DESIGN_INTERNAL_FORCES,
        
        /// <remarks/>
        SURFACE_GLOBAL_DEFORMATIONS,
        
        /// <remarks/>
        SURFACE_LOCAL_DEFORMATIONS,
        
        /// <remarks/>
        SURFACE_MAXIMUM_PLASTIC_STRAINS,
        
        /// <remarks/>
        SURFACE_MAXIMUM_TOTAL_STRAINS,
        
        /// <remarks/>
        SURFACE_PLASTIC_STRAINS_BACH_P,
        
        /// <remarks/>
        SURFACE_PLASTIC_STRAINS_MISES_P,
        
        /// <remarks/>
        SURFACE_PLASTIC_STRAINS_RANKINE_P,
        
        /// <remarks/>
        SURFACE_PLASTIC_STRAINS_TRESCA_P,
        
        /// <remarks/>
        SURFACE_PRINCIPAL_INTERNAL_FORCES,
        
        /// <remarks/>
        SURFACE_PRINCIPAL_PLASTIC_STRAINS,
        
        /// <remarks/>
        SURFACE_PRINCIPAL_STRESSES,
        
        /// <remarks/>
        SURFACE_PRINCIPAL_TOTAL_STRAINS,
        
        /// <remarks/>
        SURFACE_STRAINS_BACH,
        
        /// <remarks/>
        SURFACE_STRAINS_MISES,
        
        /// <remarks/>
        SURFACE_STRAINS_RANKINE,
        
        /// <remarks/>
        SURFACE_STRAINS_TRESCA,
        
        /// <remarks/>
        SURFACE_STRESSES_SIGMA_EQV_BACH,
        
        /// <remarks/>
        SURFACE_STRESSES_SIGMA_EQV_MISES,
        
        /// <remarks/>
        SURFACE_STRESSES_SIGMA_EQV_RANKINE,
        
        /// <remarks/>
        SURFACE_STRESSES_SIGMA_EQV_TRESCA,
        
        /// <remarks/>
        SURFACE_STRESS_COMPONENTS,
        
        /// <remarks/>
        TIME,
    }
}
