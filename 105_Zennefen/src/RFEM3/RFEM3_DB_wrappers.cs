/*
 * Declares the managed side of a native cross-section property table reached over COM: an
 * interface that reports a property count and fills a caller-supplied array, the struct held in
 * each array slot, and the enum naming each property. A caller first gets the count from
 * rfGetPropertyCount, allocates a DB_CRSC_PROPERTY array of that length, then passes both to
 * rfGetPropertyArrAll. The marshaller copies the native results back into that array. Every type
 * carries TypeIdentifier, so the runtime treats it as equivalent to a same-named type under the
 * same scope in another assembly.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
namespace Zennefen.RFEM3
{

    /// <summary>
    /// Because the interface is based on IUnknown, each call goes straight to a native vtable slot
    /// in declaration order. Moving or inserting a method would send every later call to the wrong
    /// native function. The Guid is the interface id the runtime queries the native object for.
    /// </summary>
    [Guid("87C97CDF-E6A2-4883-86A3-9179F72CC182")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeIdentifier]
    public interface IrfCrossSectionDB
    {
        /// <summary>
        /// This has no managed body: InternalCall with the Runtime code type makes the runtime
        /// forward the call to the native object. The result is the length to allocate before
        /// calling rfGetPropertyArrAll.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int rfGetPropertyCount();
        /// <summary>
        /// iSize tells the native side how many slots pArray has, so pass the count from
        /// rfGetPropertyCount together with an array of exactly that length. pArray is marshalled
        /// as a C pointer to its first element. Out makes the marshaller copy the native contents
        /// back into the existing elements after the call, so results arrive in the caller's array,
        /// not in a new one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int rfGetPropertyArrAll([In()] int iSize, [Out(), MarshalAs((UnmanagedType.LPArray))] DB_CRSC_PROPERTY[] pArray);
    }

    /// <summary>
    /// Sequential layout with Pack = 8 fixes field order and alignment to the native struct.
    /// Reordering fields, changing a field type or dropping the MarshalAs on strName changes
    /// offsets and size, and the elements would then be read at the wrong positions.
    /// </summary>
    [Guid("F26F9F1A-E211-4DA9-852F-98CF5C979DE1")]
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    [TypeIdentifier("6a74cd4b-9d69-440a-9db1-71d52658c9ea", "Zennefen.RFEM3.DB_CRSC_PROPERTY")]
    public struct DB_CRSC_PROPERTY
    {
        /// <summary>
        /// This is a four-byte enum value. An element that was allocated but never filled holds
        /// zero here, which reads as CRSC_PROP_UNKNOWN.
        /// </summary>
        public DB_CRSC_PROPERTY_ID ID;
        /// <summary>
        /// Natively this is a BSTR pointer, which the marshaller turns into a managed string. On
        /// 64-bit the pointer is aligned to 8, so four padding bytes sit between ID and strName.
        /// </summary>
        [MarshalAs((UnmanagedType.BStr))]
        public string strName;
        public double fValue;
    }

    /// <summary>
    /// Each member carries an explicit value. The numbers, not the declaration order, must agree
    /// with the native ids, so reordering lines is harmless but renumbering breaks the mapping.
    /// </summary>
    [TypeIdentifier("6a74cd4b-9d69-440a-9db1-71d52658c9ea", "Zennefen.RFEM3.DB_CRSC_PROPERTY_ID")]
    public enum DB_CRSC_PROPERTY_ID
    {
        CRSC_PROP_UNKNOWN = 0,
        CRSC_PROP_A = 1,
        CRSC_PROP_A_2 = 2,
        CRSC_PROP_A_3 = 3,
        CRSC_PROP_Alpha = 4,
        CRSC_PROP_Alpha_pl_2 = 5,
        CRSC_PROP_Alpha_pl_3 = 6,
        CRSC_PROP_C_M = 7,
        CRSC_PROP_f_2 = 8,
        CRSC_PROP_f_3 = 9,
        CRSC_PROP_G = 10,
        CRSC_PROP_I_2 = 11,
        CRSC_PROP_I_3 = 12,
        CRSC_PROP_I_T = 13,
        CRSC_PROP_I_T_StVen = 14,
        CRSC_PROP_I_T_Bredt = 15,
        CRSC_PROP_I_y = 16,
        CRSC_PROP_I_z = 17,
        CRSC_PROP_I_yz = 18,
        CRSC_PROP_j_2 = 19,
        CRSC_PROP_j_3 = 20,
        CRSC_PROP_j_p = 21,
        CRSC_PROP_j_y = 22,
        CRSC_PROP_j_z = 23,
        CRSC_PROP_j_yz = 24,
        CRSC_PROP_Ksl_2 = 25,
        CRSC_PROP_Ksl_3 = 26,
        CRSC_PROP_r_2 = 27,
        CRSC_PROP_r_3 = 28,
        CRSC_PROP_r_M2 = 29,
        CRSC_PROP_r_M3 = 30,
        CRSC_PROP_r_Omega_M = 31,
        CRSC_PROP_U = 32,
        CRSC_PROP_W_2 = 33,
        CRSC_PROP_W_2_max = 34,
        CRSC_PROP_W_2_min = 35,
        CRSC_PROP_W_3 = 36,
        CRSC_PROP_W_3_max = 37,
        CRSC_PROP_W_3_min = 38,
        CRSC_PROP_Wpl_2 = 39,
        CRSC_PROP_Wpl_3 = 40,
        CRSC_PROP_y_M = 41,
        CRSC_PROP_y_S = 42,
        CRSC_PROP_z_M = 43,
        CRSC_PROP_z_S = 44,
        CRSC_PROP_A_Web = 45,
        CRSC_PROP_A_c = 46,
        CRSC_PROP_A_G = 47,
        CRSC_PROP_A_Omega_max = 48,
        CRSC_PROP_A_Omega_min = 49,
        CRSC_PROP_A_y = 50,
        CRSC_PROP_A_z = 51,
        CRSC_PROP_A_zg = 52,
        CRSC_PROP_Alpha_pl_y = 53,
        CRSC_PROP_Alpha_pl_z = 54,
        CRSC_PROP_Alpha_pl_Om = 55,
        CRSC_PROP_b = 56,
        CRSC_PROP_e_y = 57,
        CRSC_PROP_e_z = 58,
        CRSC_PROP_f_y = 59,
        CRSC_PROP_f_z = 60,
        CRSC_PROP_h = 61,
        CRSC_PROP_h1 = 62,
        CRSC_PROP_hm = 63,
        CRSC_PROP_I_Omega = 64,
        CRSC_PROP_I_Omega_eigen = 65,
        CRSC_PROP_I_OmegaM = 66,
        CRSC_PROP_I_p = 67,
        CRSC_PROP_I_pM = 68,
        CRSC_PROP_I_zg_r = 69,
        CRSC_PROP_I_zg = 70,
        CRSC_PROP_j_OmegaM = 71,
        CRSC_PROP_j_pM = 72,
        CRSC_PROP_j_zg = 73,
        CRSC_PROP_Ksl_y = 74,
        CRSC_PROP_Ksl_z = 75,
        CRSC_PROP_Lambda = 76,
        CRSC_PROP_Omega_max = 77,
        CRSC_PROP_Omega_max_eigen = 78,
        CRSC_PROP_Omega_min = 79,
        CRSC_PROP_Open = 80,
        CRSC_PROP_Pi = 81,
        CRSC_PROP_r = 82,
        CRSC_PROP_r_1 = 83,
        CRSC_PROP_r_y = 84,
        CRSC_PROP_r_z = 85,
        CRSC_PROP_r_My = 86,
        CRSC_PROP_r_Mz = 87,
        CRSC_PROP_r_OmegaM = 88,
        CRSC_PROP_S_y = 89,
        CRSC_PROP_S_y_max = 90,
        CRSC_PROP_S_z = 91,
        CRSC_PROP_S_z_max = 92,
        CRSC_PROP_S_2_max = 93,
        CRSC_PROP_S_3_max = 94,
        CRSC_PROP_s2 = 95,
        CRSC_PROP_Sy11 = 96,
        CRSC_PROP_Sy2 = 97,
        CRSC_PROP_Sy3 = 98,
        CRSC_PROP_SyBT1 = 99,
        CRSC_PROP_SyBT5 = 100,
        CRSC_PROP_Sz2 = 101,
        CRSC_PROP_Sz3 = 102,
        CRSC_PROP_SzBT1 = 103,
        CRSC_PROP_SzM1 = 104,
        CRSC_PROP_t_s = 105,
        CRSC_PROP_t_g = 106,
        CRSC_PROP_W_k = 107,
        CRSC_PROP_W_t = 108,
        CRSC_PROP_W_y = 109,
        CRSC_PROP_W_y_max = 110,
        CRSC_PROP_W_y_min = 111,
        CRSC_PROP_W_z = 112,
        CRSC_PROP_W_z_max = 113,
        CRSC_PROP_W_z_min = 114,
        CRSC_PROP_W_Omega = 115,
        CRSC_PROP_W_Omega_max = 116,
        CRSC_PROP_W_Omega_min = 117,
        CRSC_PROP_Wpl_Omega = 118,
        CRSC_PROP_Wpl_y = 119,
        CRSC_PROP_Wpl_z = 120,
        CRSC_PROP_z11 = 121,
        CRSC_PROP_Av_y = 122,
        CRSC_PROP_Av_z = 123,
        CRSC_PROP_D = 124,
        CRSC_PROP_w_1 = 125,
        CRSC_PROP_h_I = 126,
        CRSC_PROP_r_M_2 = 127,
        CRSC_PROP_r_M_3 = 128,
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
        CRSC_PROP_b_f = 147,
        CRSC_PROP_t_w = 148,
        CRSC_PROP_t_f = 149,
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
        /// <summary>
        /// Values run from 0 to 188 with no gaps. An integer outside that range from native code
        /// still converts to this enum without a named member, so a switch over it needs a default
        /// branch.
        /// </summary>
        CRSC_PROP_Am_V = 188
    }
}
