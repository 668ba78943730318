/*
 * Marks report pictures with a fixed 300 DPI, matched within half a dot.
 */
using System;

namespace PrideZa.Connections.PresentationLogic.Services.ReportScene;

public static class ReportPictureStamp
{
	public const float Dpi = 300f;

	public static bool IsStamped(float dpi)
	{
		return Math.Abs(dpi - Dpi) < 0.5f;
	}
}
