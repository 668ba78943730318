/*
 * Holds one nodal support record as a sequentially laid out, COM-visible struct: identity and
 * validity fields, the node list as a BSTR, a reference system with a user-defined axis system, a
 * column flag with a Column value, and per-axis support and restraint constants with matching
 * nonlinearity settings. With sequential layout, field order defines the marshaled memory layout,
 * so reordering or inserting fields changes it.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Zennefen.RFEM5
{
    [ComVisible(true)]
    [Guid("A3A08C87-8BFB-45BD-B970-A1977C89EA00")]
    [StructLayout(LayoutKind.Sequential)]
    public struct NodalSupport
    {
        public int No;
        [MarshalAs(UnmanagedType.BStr)]
        public string ID;
        [MarshalAs(UnmanagedType.BStr)]
        public string Comment;
        [MarshalAs(UnmanagedType.BStr)]
        public string Tag;
        /// <summary>
        /// VariantBool marshals the flag as a two-byte COM boolean rather than a four-byte Win32
        /// BOOL.
        /// </summary>
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool IsValid;
        [MarshalAs(UnmanagedType.BStr)]
        public string NodeList;
        public ReferenceSystemType ReferenceSystem;
        public UserDefinedAxisSystem UserDefinedReferenceSystem;
        // Custom
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool IsColumn;
        public Column Column;
        // Support
        public double SupportConstantX;
        public double SupportConstantY;
        public double SupportConstantZ;
        // Restraint
        public double RestraintConstantX;
        public double RestraintConstantY;
        public double RestraintConstantZ;
        // Support Nonlinearity
        public NonlinearityType SupportNonlinearityX;
        public NonlinearityType SupportNonlinearityY;
        public NonlinearityType SupportNonlinearityZ;
        // Restraint Nonlinearity
        public NonlinearityType RestraintNonlinearityX;
        public NonlinearityType RestraintNonlinearityY;
        public NonlinearityType RestraintNonlinearityZ;
    }
}
