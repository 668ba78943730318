/*
 * Names the three coordinate planes, each by the pair of axes that spans it.
 */
namespace PrideZa.Common.Presentation3D.ViewModels
{
	public enum Plane
	{
		XY,
		YZ,
		ZX
	}
}
