#pragma warning disable CS1591

namespace Interop.Gsa_10_1
{
        /// <summary>
        /// Type equivalence matches on this scope and identifier together with the member names and
        /// values, so these should stay in step with the type they stand for.
        /// </summary>
        [System.Runtime.InteropServices.GuidAttribute("47E1997D-9B90-4DE8-B35A-BD74401DD39F")]
        [System.Runtime.InteropServices.TypeIdentifierAttribute("5E7CF7E6-D2C7-4E2F-AB8C-77F9F9174EA5", "Interop.Gsa_10_1.ResHeader")]
        public enum ResHeader
        {
            /// <summary>
            /// Every member has an explicit value, so adding, removing or reordering members leaves
            /// the other values unchanged.
            /// </summary>
            REF_DISP = 12001000,

            REF_VEL = 12002000,

            REF_ACC = 12003000,

            REF_REAC = 12004000,

            REF_FORCE_CONSTR = 12005000,

            REF_FORCE_NODAL = 12006000,

            REF_MASS_NODAL = 12007000,

            REF_SOIL_NODAL = 12008000,

            REF_DISP_EL1D = 14001000,

            REF_DISP_EL1D_REL = 14001500,

            REF_FORCE_EL1D = 14002000,

            REF_STRESS_EL1D = 14003000,

            REF_STRESS_EL1D_DRV = 14003200,

            REF_STRAIN_EL1D = 14003500,

            REF_SED_EL1D = 14004000,

            REF_SED_AVG_EL1D = 14005000,

            REF_STL_UTIL = 14006000,

            REF_DISP_EL2D = 15001000,

            REF_FORCE_EL2D_DRV = 15002000,

            REF_MOMENT_EL2D_PRJ = 15003000,

            REF_FORCE_EL2D_PRJ = 15004000,

            REF_STRESS_EL2D_DRV = 15005000,

            REF_STRESS_EL2D_AX = 15006000,

            REF_STRESS_EL2D_PRJ = 15007000,

            REF_RC_SLAB_REINF = 15010000,

            REF_DISP_EL3D = 15501000,

            REF_STRESS_EL3D_DRV = 15505000,

            REF_STRESS_EL3D_AX = 15506000,

            REF_FORCE_ASSEM = 18002000,

            /// <summary>
            /// This is declared after REF_FORCE_ASSEM but has a smaller value, so declaration order
            /// does not follow numeric order.
            /// </summary>
            REF_DISP_ASSEM = 18001400,
        }
}

#pragma warning restore CS1591
