using System;
using System.Runtime.InteropServices;

namespace RFEM3
{
    /// <summary>
    /// Every member has an explicit value matching the cross-section database's property ids; never
    /// renumber.
    /// </summary>
    [ComVisible(true)]
    public enum DB_CRSC_PROPERTY_ID
    {
        CRSC_PROP_UNKNOWN = 0,    /* unknown.       */
        CRSC_PROP_A = 1,    /* A: area.        */
        CRSC_PROP_A_2 = 2,    /* A_2.            */
        CRSC_PROP_A_3 = 3,    /* A_3.            */
        CRSC_PROP_Alpha = 4,    /* alpha.          */
        CRSC_PROP_Alpha_pl_2 = 5,    /* alpha_pl_2.     */
        CRSC_PROP_Alpha_pl_3 = 6,    /* alpha_pl_3.     */
        CRSC_PROP_C_M = 7,    /* c_M.            */
        CRSC_PROP_f_2 = 8,    /* f_2.            */
        CRSC_PROP_f_3 = 9,    /* f_3.            */
        CRSC_PROP_G = 10,   /* G.              */
        CRSC_PROP_I_2 = 11,   /* I_2.            */
        CRSC_PROP_I_3 = 12,   /* I_3.            */
        CRSC_PROP_I_T = 13,   /* I_T.            */
        CRSC_PROP_I_T_StVen = 14,   /* I_T_StVen.      */
        CRSC_PROP_I_T_Bredt = 15,   /* I_T_Bredt.      */
        CRSC_PROP_I_y = 16,   /* I_y.            */
        CRSC_PROP_I_z = 17,   /* I_z.            */
        CRSC_PROP_I_yz = 18,   /* I_yz            */
        CRSC_PROP_j_2 = 19,   /* j_2.            */
        CRSC_PROP_j_3 = 20,   /* j_3.            */
        CRSC_PROP_j_p = 21,   /* j_p.            */
        CRSC_PROP_j_y = 22,   /* j_y.            */
        CRSC_PROP_j_z = 23,   /* j_z.            */
        CRSC_PROP_j_yz = 24,   /* j_yz.           */
        CRSC_PROP_Ksl_2 = 25,   /* Ksl2.           */
        CRSC_PROP_Ksl_3 = 26,   /* Ksl3.           */
        CRSC_PROP_r_2 = 27,   /* r_2.            */
        CRSC_PROP_r_3 = 28,   /* r_3.            */
        CRSC_PROP_r_M2 = 29,   /* r_M2.           */
        CRSC_PROP_r_M3 = 30,   /* r_M3.           */
        CRSC_PROP_r_Omega_M = 31,   /* r_Omega_M.      */
        CRSC_PROP_U = 32,   /* U.              */
        CRSC_PROP_W_2 = 33,   /* W_2.            */
        CRSC_PROP_W_2_max = 34,   /* W_2_max.        */
        CRSC_PROP_W_2_min = 35,   /* W_2_min.        */
        CRSC_PROP_W_3 = 36,   /* W_3.            */
        CRSC_PROP_W_3_max = 37,   /* W_3_max.        */
        CRSC_PROP_W_3_min = 38,   /* W_3_min.        */
        CRSC_PROP_Wpl_2 = 39,   /* Wpl_2.          */
        CRSC_PROP_Wpl_3 = 40,   /* Wpl_3.          */
        CRSC_PROP_y_M = 41,   /* y_M.            */
        CRSC_PROP_y_S = 42,   /* y_S.            */
        CRSC_PROP_z_M = 43,   /* z_M.            */
        CRSC_PROP_z_S = 44,   /* z_S.            */
        CRSC_PROP_A_Web = 45,   /* A_Web.          */
        CRSC_PROP_A_c = 46,   /* A_c.            */
        CRSC_PROP_A_G = 47,   /* A_G.            */
        CRSC_PROP_A_Omega_max = 48,   /* A_Omega_max.    */
        CRSC_PROP_A_Omega_min = 49,   /* A_Omega_min.    */
        CRSC_PROP_A_y = 50,   /* A_y.            */
        CRSC_PROP_A_z = 51,   /* A_z.            */
        CRSC_PROP_A_zg = 52,   /* A_zg.           */
        CRSC_PROP_Alpha_pl_y = 53,   /* alpha_pl_y.     */
        CRSC_PROP_Alpha_pl_z = 54,   /* alpha_pl_z.     */
        CRSC_PROP_Alpha_pl_Om = 55,   /* alpha_pl_Om.    */
        CRSC_PROP_b = 56,   /* b.              */
        CRSC_PROP_e_y = 57,   /* e_y.            */
        CRSC_PROP_e_z = 58,   /* e_z.            */
        CRSC_PROP_f_y = 59,   /* f_y.            */
        CRSC_PROP_f_z = 60,   /* f_z.            */
        CRSC_PROP_h = 61,   /* h.              */
        CRSC_PROP_h1 = 62,   /* h1.             */
        CRSC_PROP_hm = 63,   /* hm.             */
        CRSC_PROP_I_Omega = 64,   /* I_Omega.        */
        CRSC_PROP_I_Omega_eigen = 65,   /* I_Omega_eigen.  */
        CRSC_PROP_I_OmegaM = 66,   /* I_OmegaM.       */
        CRSC_PROP_I_p = 67,   /* I_p. */
        CRSC_PROP_I_pM = 68,   /* I_pM.           */
        CRSC_PROP_I_zg_r = 69,   /* I_zg_r.         */
        CRSC_PROP_I_zg = 70,   /* I_zg.           */
        CRSC_PROP_j_OmegaM = 71,   /* j_OmegaM.       */
        CRSC_PROP_j_pM = 72,   /* j_pM.           */
        CRSC_PROP_j_zg = 73,   /* j_zg.           */
        CRSC_PROP_Ksl_y = 74,   /* Ksl_y.          */
        CRSC_PROP_Ksl_z = 75,   /* Ksl_z.          */
        CRSC_PROP_Lambda = 76,   /* lambda.         */
        CRSC_PROP_Omega_max = 77,   /* Omega_max.      */
        CRSC_PROP_Omega_max_eigen = 78,   /* Omega_max_eigen.*/
        CRSC_PROP_Omega_min = 79,   /* Omega_min.      */
        CRSC_PROP_Open = 80,   /* Open.           */
        CRSC_PROP_Pi = 81,   /* Pi.             */
        CRSC_PROP_r = 82,   /* r.              */
        CRSC_PROP_r_1 = 83,   /* r_1.            */
        CRSC_PROP_r_y = 84,   /* r_y.            */
        CRSC_PROP_r_z = 85,   /* r_z.            */
        CRSC_PROP_r_My = 86,   /* r_My.           */
        CRSC_PROP_r_Mz = 87,   /* r_Mz.           */
        CRSC_PROP_r_OmegaM = 88,   /* r_OmegaM.       */
        CRSC_PROP_S_y = 89,   /* S_y.            */
        CRSC_PROP_S_y_max = 90,   /* S_y_max.        */
        CRSC_PROP_S_z = 91,   /* S_z.            */
        CRSC_PROP_S_z_max = 92,   /* S_z_max.        */
        CRSC_PROP_S_2_max = 93,   /* max. area moment or first moment of area as a function of
                                        the dilatation axis z^ */
        CRSC_PROP_S_3_max = 94,   /* max. area moment or first moment of area as a function of
                                        the dilatation axis y^ */
        CRSC_PROP_s2 = 95,   /* s2.             */
        CRSC_PROP_Sy11 = 96,   /* Sy1(1)          */
        CRSC_PROP_Sy2 = 97,   /* Sy2.            */
        CRSC_PROP_Sy3 = 98,   /* Sy3.            */
        CRSC_PROP_SyBT1 = 99,   /* SyBT1.          */
        CRSC_PROP_SyBT5 = 100,  /* SyBT5.          */
        CRSC_PROP_Sz2 = 101,  /* Sz2.            */
        CRSC_PROP_Sz3 = 102,  /* Sz3.            */
        CRSC_PROP_SzBT1 = 103,  /* SzBT1.          */
        CRSC_PROP_SzM1 = 104,  /* SzM1.           */
        CRSC_PROP_t_s = 105,  /* t_s.            */
        CRSC_PROP_t_g = 106,  /* t_g.            */
        CRSC_PROP_W_k = 107,  /* W_k.            */
        CRSC_PROP_W_t = 108,  /* W_t.            */
        CRSC_PROP_W_y = 109,  /* W_y.            */
        CRSC_PROP_W_y_max = 110,  /* W_y_max.        */
        CRSC_PROP_W_y_min = 111,  /* W_y_min.        */
        CRSC_PROP_W_z = 112,  /* W_z.            */
        CRSC_PROP_W_z_max = 113,  /* W_z_max.        */
        CRSC_PROP_W_z_min = 114,  /* W_z_min.        */
        CRSC_PROP_W_Omega = 115,  /* W_Omega.        */
        CRSC_PROP_W_Omega_max = 116,  /* W_Omega_max.    */
        CRSC_PROP_W_Omega_min = 117,  /* W_Omega_min.    */
        CRSC_PROP_Wpl_Omega = 118,  /* Wpl_Omega.      */
        CRSC_PROP_Wpl_y = 119,  /* Wpl_y.          */
        CRSC_PROP_Wpl_z = 120,  /* Wpl_z.          */
        CRSC_PROP_z11 = 121,  /* z(1)_1          */
        CRSC_PROP_Av_y = 122,  /* y-axis shear area for shear correction factor "Ks" */
        CRSC_PROP_Av_z = 123,  /* z-axis shear area for shear correction factor "Ks" */
        CRSC_PROP_D = 124,  /* diameter of reference curve for hollow sections */
        CRSC_PROP_w_1 = 125,  /* w_1.            */
        CRSC_PROP_h_I = 126,  /* web height for h/b<1 */
        CRSC_PROP_r_M_2 = 127,  /* r_M_2.          */
        CRSC_PROP_r_M_3 = 128,  /* r_M_3.          */
        CRSC_PROP_Wpl_y_max = 129,
        CRSC_PROP_Wpl_z_max = 130,
        CRSC_PROP_Wpl_2_max = 131,
        CRSC_PROP_Wpl_3_max = 132,
        CRSC_PROP_Wpl_y_voll = 133,
        CRSC_PROP_Wpl_z_voll = 134,
        CRSC_PROP_Alpha_pl_y_max = 135,
        CRSC_PROP_Alpha_pl_z_max = 136,
        CRSC_PROP_Alpha_pl_2_max = 137,
        CRSC_PROP_Alpha_pl_3_max = 138,
        CRSC_PROP_Alpha_pl_y_voll = 139,
        CRSC_PROP_Alpha_pl_z_voll = 140,
        CRSC_PROP_KL_y_EC = 141,
        CRSC_PROP_KL_z_EC = 142,
        CRSC_PROP_KL_y_EC_S460 = 143,
        CRSC_PROP_KL_z_EC_S460 = 144,
        CRSC_PROP_s = 145,
        CRSC_PROP_c = 146,
        /// <summary>
        /// The three ids marked unused are still declared so that the later values keep their
        /// numbers.
        /// </summary>
        CRSC_PROP_b_f = 147,  /* width of flange top and bottom (not used - use CRSC_PROP_b instead) */
        CRSC_PROP_t_w = 148,  /* thickness of web (not used - use CRSC_PROP_s instead)               */
        CRSC_PROP_t_f = 149,  /* thickness of flange (not used - use CRSC_PROP_t instead)            */
        CRSC_PROP_T = 150,
        CRSC_PROP_J = 151,
        CRSC_PROP_C_w = 152,
        CRSC_PROP_W_no = 153,
        CRSC_PROP_S_w = 154,
        CRSC_PROP_r_o = 155,
        CRSC_PROP_r_i = 156,
        CRSC_PROP_k = 157,
        CRSC_PROP_k_1 = 158,
        CRSC_PROP_I_yy = 159,
        CRSC_PROP_I_zz = 160,
        CRSC_PROP_r_yy = 161,
        CRSC_PROP_r_zz = 162,
        CRSC_PROP_S_yy = 163,
        CRSC_PROP_S_zz = 164,
        CRSC_PROP_W_w = 165,
        CRSC_PROP_Q_f = 166,
        CRSC_PROP_Q_w = 167,
        CRSC_PROP_Z_yy = 168,
        CRSC_PROP_Z_zz = 169,
        CRSC_PROP_Z_w = 170,
        CRSC_PROP_B1 = 171,
        CRSC_PROP_tal = 172,
        CRSC_PROP_tar = 173,
        CRSC_PROP_tbo = 174,
        CRSC_PROP_tbu = 175,
        CRSC_PROP_bo = 176,
        CRSC_PROP_to = 177,
        CRSC_PROP_bi = 178,
        CRSC_PROP_bu = 179,
        CRSC_PROP_tu = 180,
        CRSC_PROP_ao = 181,
        CRSC_PROP_au = 182,
        CRSC_PROP_Ksl_2_EC = 183,
        CRSC_PROP_Ksl_3_EC = 184,
        CRSC_PROP_V = 185,
        CRSC_PROP_Apl_y = 186,
        CRSC_PROP_Apl_z = 187,
        CRSC_PROP_Am_V = 188,
    };

    /// <summary>
    /// The Guid and the IUnknown base must match the registered interface exactly, or the cast from
    /// the COM object fails.
    /// </summary>
    [ComImport]
    [Guid("87C97CDF-E6A2-4883-86A3-9179F72CC182")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IrfCrossSectionDB
    {
        /// <summary>
        /// Methods are dispatched by vtable order, so these two must stay in this order and no
        /// method may be inserted ahead of them.
        /// </summary>
        double rfGetProperty([In]DB_CRSC_PROPERTY_ID prop);
        /// <summary>
        /// pProps and pValues are passed by reference to the first element of caller-provided
        /// arrays; iSize gives the element count, and the result buffer must hold at least iSize
        /// doubles.
        /// </summary>
        int rfGetPropertyArr([In]int iSize, [In]ref DB_CRSC_PROPERTY_ID pProps, out double pValues);
    };
}
