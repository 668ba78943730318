/*
 * Declares the COM interface for a load case. It gives the case's name and integer ID, a chainable
 * setDoSolve switch, and access to its analysis as IFAnalysisBaseClass.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
    [Guid("256CB230-2100-45A2-B29F-23A1565334C8")]
    [ComImport]
    public interface IFLoadcase : IFPreLoadset
    {
        [DispId(1610809345)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string getName();

        [DispId(1610809353)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int getID();

        /// <summary>
        /// Takes one bool, named tabulate, and returns IFLoadcase so further calls can follow.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610940434)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFLoadcase setDoSolve([In] bool tabulate);

        [DispId(1610940435)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IFAnalysisBaseClass getAnalysis();
    }
}
