/*
 * Declares a COM settings interface whose four methods each return IFGeometryData, so defaults and
 * the trimming switches can be set in one chained sequence.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
	[TypeIdentifier]
	[ComImport]
	[Guid("378BD850-2101-11D0-A39E-00A024541529")]
	public interface IFGeometryData : IFDispatch
	{
		[DispId(1610809344)]
		IFGeometryData setAllDefaults();

		[DispId(1610809501)]
		IFGeometryData trimOuterBoundaryOff();

		[DispId(1610809503)]
		IFGeometryData trimDeleteOuterBoundaryOff();

		[DispId(1610809504)]
		IFGeometryData trimDeleteTrimmingLinesOn();
	}
}
