using System;
using System.Windows;
using CI.Geometry2D;
using CI.StructModel.Libraries.Material;

namespace CI.StructModel.Libraries.CrossSection.ThinWall
{
	// The cold-formed (thin-walled) sections as the editors create them: each is built at once, through
	// CssFactory, with its default dimensions (in metres) and no material; those that take dimensions
	// rebuild themselves with a material in SetDimensions. The factory's record of the call
	// (CrossSection.FactoryCall) comes with the geometry.

	/// <summary>Cold-formed lipped C, 200 × 60 × 2, lips 20.</summary>
	public class CrossSectionCFC : CrossSection
	{
		/// <summary>The default section.</summary>
		public CrossSectionCFC() => this.Take(Factory.New.CreateCssCFC(0.06, 0.2, 0.002, 0.003, 0.02, false, null));
	}

	/// <summary>Cold-formed C with lips and second lips turned to the web.</summary>
	public class CrossSectionCFCp : CrossSection
	{
		/// <summary>The default section.</summary>
		public CrossSectionCFCp() => this.Take(Factory.New.CreateCssCFCp(0.06, 0.2, 0.002, 0.003, 0.02, 0.01, Math.PI / 2, false, null));
	}

	/// <summary>Cold-formed angle, 50 × 50 × 2.</summary>
	public class CrossSectionCFL : CrossSection
	{
		/// <summary>The default section.</summary>
		public CrossSectionCFL() => this.Take(Factory.New.CreateCssCFL(0.05, 0.05, 0.002, 0.003, false, false, null));
	}

	/// <summary>Cold-formed angle of any angle between its legs (default 90°).</summary>
	public class CrossSectionCFLgen : CrossSection
	{
		/// <summary>The default section.</summary>
		public CrossSectionCFLgen() => this.Take(Factory.New.CreateCssCFLgen(0.05, 0.05, Math.PI / 2, 0.002, 0.003, false, false, null));
	}

	/// <summary>Cold-formed Z, 200 × 60 × 2.</summary>
	public class CrossSectionCFZ : CrossSection
	{
		/// <summary>The default section.</summary>
		public CrossSectionCFZ() => this.Take(Factory.New.CreateCssCFZ(0.06, 0.2, 0.002, 0.003, false, null));
	}

	/// <summary>Cold-formed lipped Z, 200 × 60 × 2, lips 20.</summary>
	public class CrossSectionCFZed : CrossSection
	{
		/// <summary>The default section.</summary>
		public CrossSectionCFZed() => this.Take(Factory.New.CreateCssCFZed(0.06, 0.2, 0.002, 0.003, 0.02, false, null));
	}

	/// <summary>Cold-formed sigma, 200 × 70 × 2.</summary>
	public class CrossSectionCFSigma : CrossSection
	{
		/// <summary>The default section.</summary>
		public CrossSectionCFSigma() => this.Take(Factory.New.CreateCssCFSigma(0.07, 0.2, 0.002, 0.003, 0.05, 0.04, 0.015, 0.02, false, null));
	}

	/// <summary>Cold-formed U, 150 × 50 × 2.</summary>
	public class CrossSectionCFU : CrossSection
	{
		/// <summary>The default section.</summary>
		public CrossSectionCFU() => this.Take(Factory.New.CreateCssCFU(0.05, 0.15, 0.002, 0.003, false, null));
	}

	/// <summary>Cold-formed circular hollow section, 100 × 3.</summary>
	public class CrossSectionCFCHS : CrossSection
	{
		/// <summary>The default section.</summary>
		public CrossSectionCFCHS() => this.Take(Factory.New.CreateCssCFCirculawHollow(0.1, 0.003, null));
	}

	/// <summary>Cold-formed omega (hat).</summary>
	public class CrossSectionCFOmega : CrossSection
	{
		/// <summary>The default section: top 200, webs 100 high, brims 100, wall 3.</summary>
		public CrossSectionCFOmega() => SetDimensions(null, 0.2, 0.003, 0.1, 0.005, 0.1, false);

		/// <summary>Rebuilds the section of <paramref name="material"/>: top <paramref name="width"/>, webs <paramref name="height"/> high, brims <paramref name="flangeWidth"/> wide.</summary>
		public void SetDimensions(IMaterial material, double width, double thickness, double height, double radius, double flangeWidth, bool mirrorY)
			=> this.Take(Factory.New.CreateCssCFOmega(width, flangeWidth, height, thickness, radius, material, mirrorY));
	}

	/// <summary>Cold-formed regular polygon.</summary>
	public class CrossSectionCFRegPolygon : CrossSection
	{
		/// <summary>The default section: six corners on a radius of 100, wall 3, folds of radius 5.</summary>
		public CrossSectionCFRegPolygon() => SetDimensions(null, 0.1, 0.003, 6, 0.005);

		/// <summary>Radius of the centre-line circle through the corners [m].</summary>
		public double Radius { get; private set; }

		/// <summary>Wall thickness [m].</summary>
		public double Thickness { get; private set; }

		/// <summary>Number of corners.</summary>
		public int Vertices { get; private set; }

		/// <summary>Radius of the folds at the corners [m].</summary>
		public double FoldRadius { get; private set; }

		/// <summary>Rebuilds the section of <paramref name="material"/> with these dimensions.</summary>
		public void SetDimensions(IMaterial material, double radius, double thickness, int vertices, double foldRadius)
		{
			this.Take(Factory.New.CreateCssCFRegPolygon(radius, thickness, foldRadius, vertices, material));
			(Radius, Thickness, Vertices, FoldRadius) = (radius, thickness, vertices, foldRadius);
		}
	}

	/// <summary>Two lipped cold-formed C back to back.</summary>
	public class CrossSectionCF2Co : CrossSection
	{
		/// <summary>The default section: two C 200 × 60 × 2 with lips 20, webs 10 apart.</summary>
		public CrossSectionCF2Co() => SetDimensions(null, 0.06, 0.002, 0.2, 0.003, 0.02, 0.01);

		/// <summary>Flange width [m].</summary>
		public double Width { get; private set; }

		/// <summary>Wall thickness [m].</summary>
		public double Thickness { get; private set; }

		/// <summary>Height [m].</summary>
		public double Height { get; private set; }

		/// <summary>Inner bend radius [m].</summary>
		public double Radius { get; private set; }

		/// <summary>Lip length [m].</summary>
		public double Lip { get; private set; }

		/// <summary>Distance between the webs [m].</summary>
		public double Distance { get; private set; }

		/// <summary>Rebuilds the section of <paramref name="material"/> with these dimensions.</summary>
		public void SetDimensions(IMaterial material, double width, double thickness, double height, double radius, double lip, double distance)
		{
			this.Take(Factory.New.CreateCssCF2Co(width, height, thickness, radius, lip, distance, material));
			(Width, Thickness, Height, Radius, Lip, Distance) = (width, thickness, height, radius, lip, distance);
		}
	}

	/// <summary>Two cold-formed C with second lips back to back.</summary>
	public class CrossSectionCF2Cpo : CrossSection
	{
		/// <summary>The default section: two C 200 × 60 × 2 with lips 20 and second lips 10 turned to the webs, webs 10 apart.</summary>
		public CrossSectionCF2Cpo() => SetDimensions(null, 0.06, 0.002, 0.2, 0.003, 0.02, 0.01, Math.PI / 2, 0.01);

		/// <summary>Flange width [m].</summary>
		public double Width { get; private set; }

		/// <summary>Wall thickness [m].</summary>
		public double Thickness { get; private set; }

		/// <summary>Height [m].</summary>
		public double Height { get; private set; }

		/// <summary>Inner bend radius [m].</summary>
		public double Radius { get; private set; }

		/// <summary>Lip length [m].</summary>
		public double Lip { get; private set; }

		/// <summary>Second lip length [m].</summary>
		public double Lip2 { get; private set; }

		/// <summary>Angle of the second lips from the lips [rad].</summary>
		public double Lip2Angle { get; private set; }

		/// <summary>Distance between the webs [m].</summary>
		public double Distance { get; private set; }

		/// <summary>Rebuilds the section of <paramref name="material"/> with these dimensions.</summary>
		public void SetDimensions(IMaterial material, double width, double thickness, double height, double radius, double lip, double lip2, double lip2Angle, double distance)
		{
			this.Take(Factory.New.CreateCssCF2Cpo(width, height, thickness, radius, lip, lip2, lip2Angle, distance, material));
			(Width, Thickness, Height, Radius, Lip, Lip2, Lip2Angle, Distance) = (width, thickness, height, radius, lip, lip2, lip2Angle, distance);
		}
	}

	/// <summary>Cold-formed section along any centre-line.</summary>
	public class CrossSectionCFGeneral : CrossSection
	{
		/// <summary>The default section: a strip 100 wide, wall 2.</summary>
		public CrossSectionCFGeneral()
		{
			var centerline = new PolyLine2D { StartPoint = new Point(0, 0) };
			centerline.Segments.Add(new LineSegment2D(new Point(0.1, 0)));
			SetDimensions(null, 0.002, 0.003, centerline);
		}

		/// <summary>Wall thickness [m].</summary>
		public double Thickness { get; private set; }

		/// <summary>Inner bend radius [m].</summary>
		public double Radius { get; private set; }

		/// <summary>Rebuilds the section of <paramref name="material"/> along <paramref name="centerline"/>.</summary>
		public void SetDimensions(IMaterial material, double thickness, double radius, IPolyLine2D centerline)
		{
			this.Take(Factory.New.CreateCssCFGeneral(centerline, thickness, radius, material));
			(Thickness, Radius) = (thickness, radius);
		}
	}

	/// <summary>Builds the cold-formed sections through the factory.</summary>
	internal static class Factory
	{
		/// <summary>A factory; the cold-formed shapes look nothing up.</summary>
		internal static CssFactory New => new CssFactory(null, null);

		/// <summary>Makes <paramref name="section"/> the one <paramref name="built"/> by the factory: its kind, components and record.</summary>
		internal static void Take(this CrossSection section, ICrossSection built)
		{
			section.CrossSectionType = built.CrossSectionType;
			section.Fabrication = built.Fabrication;
			section.FactoryCall = ((CrossSection)built).FactoryCall;
			section.Components.Items.Clear();
			foreach (ICssComponent component in built.Components.Items)
			{
				section.Components.Items.Add(component);
			}
		}
	}
}
