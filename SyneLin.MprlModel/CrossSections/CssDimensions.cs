namespace SyneLin.MprlModel.CrossSections
{
	// Catalogue dimensions of the library cross-section types, named as the catalogue names them:
	// D depth, B width, t wall, tw web, tf flange, rw web-flange radius, r1/r2 edge radii,
	// tapperF flange taper, Cx centroid position.

	public interface ICssDimensionAngle
	{
		double D { get; }
		double B { get; }
		double t { get; }
		double rw { get; }
		double r2 { get; }
		double Cx { get; }
	}

	public interface ICssDimensionChannel
	{
		double D { get; }
		double B { get; }
		double tw { get; }
		double tf { get; }
		double tapperF { get; }
		double rw { get; }
		double r1 { get; }
	}

	public interface ICssDimensionCircularHollow
	{
		double D { get; }
		double t { get; }
	}

	public interface ICssDimensionCircularBar
	{
		double D { get; }
	}

	public interface ICssDimensionISection
	{
		double D { get; }
		double B { get; }
		double tw { get; }
		double tf { get; }
		double tapperF { get; }
		double rw { get; }
		double r1 { get; }
	}

	public interface ICssDimensionRectangularHollow
	{
		double D { get; }
		double B { get; }
		double t { get; }
		double r1 { get; }
		double r2 { get; }
	}

	public interface ICssDimensionSquareHollow
	{
		double D { get; }
		double B { get; }
		double t { get; }
		double r1 { get; }
		double r2 { get; }
	}

	public interface ICssDimensionTSection
	{
		double D { get; }
		double B { get; }
		double tf { get; }
		double tw { get; }
		double tapperF { get; }
		double rw { get; }
		double r1 { get; }
		bool mirrorY { get; }
	}

	public interface ICssDimensionWideFlatPlate
	{
		double D { get; }
		double B { get; }
	}
}
