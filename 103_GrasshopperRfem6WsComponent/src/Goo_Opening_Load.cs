/*
 * Represents one RFEM opening load as a Grasshopper goo: its number, load case number, opening
 * numbers, load type, distribution, coordinate system, direction, magnitude and comment, each
 * paired with a Specified flag. Duplicate copies every value together with its flag; the openings
 * array is shared between copy and source while every other member is a value or a string. CastTo
 * gives only the load's own number as an int or GH_Integer, and ToString a fixed label.
 */
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using System.Windows.Forms;
using GH_IO.Serialization;
using Rhino.Geometry;
using Zennefen.WS.Rfem6.Application;
using Zennefen.WS.Rfem6.Model;
using Zennefen.WS.Rfem6.Common;

namespace GrasshopperRfem6WsComponent
{
	public class Goo_Opening_Load : GH_Goo<Object>, IRfemGoo
	{
		public int no { get; set; }
		/// <summary>
		/// load_case and openings hold RFEM object numbers; nothing here checks that those objects
		/// exist.
		/// </summary>
		public int load_case { get; set; }
		public int[] openings { get; set; }
		public Zennefen.WS.Rfem6.Model.opening_load_load_type load_type { get; set; }
		public Zennefen.WS.Rfem6.Model.opening_load_load_distribution load_distribution { get; set; }
		public string coordinate_system { get; set; }
		public Zennefen.WS.Rfem6.Model.opening_load_load_direction load_direction { get; set; }
		/// <summary>
		/// magnitude defaults to 0.0, so only magnitudeSpecified tells an unset magnitude from an
		/// explicit zero.
		/// </summary>
		public double magnitude { get; set; }
		public string comment { get; set; }
		public bool noSpecified { get; set; }
		public bool load_caseSpecified { get; set; }
		public bool openingsSpecified { get; set; }
		public bool load_typeSpecified { get; set; }
		public bool load_distributionSpecified { get; set; }
		public bool coordinate_systemSpecified { get; set; }
		public bool load_directionSpecified { get; set; }
		public bool magnitudeSpecified { get; set; }
		public bool commentSpecified { get; set; }




		public override string TypeName { get { return "RFEM Opening Load"; } }
		public override string TypeDescription { get { return "Generated RFEM Opening Load"; } }
		public override bool IsValid { get { return true; } }
		public override string IsValidWhyNot { get { return string.Empty; } }

		// Create a duplicate of this Goo
		public override IGH_Goo Duplicate()
		{
			Goo_Opening_Load goo = new Goo_Opening_Load();
			goo.no = this.no;
			goo.noSpecified = this.noSpecified;
			goo.load_case = this.load_case;
			goo.load_caseSpecified = this.load_caseSpecified;
			// Reference copy: with openings {1, 2}, setting openings[0] = 5 on the copy makes both
			// instances read {5, 2}.
			goo.openings = this.openings;
			goo.openingsSpecified = this.openingsSpecified;
			goo.load_type = this.load_type;
			goo.load_typeSpecified = this.load_typeSpecified;
			goo.load_distribution = this.load_distribution;
			goo.load_distributionSpecified = this.load_distributionSpecified;
			goo.coordinate_system = this.coordinate_system;
			goo.coordinate_systemSpecified = this.coordinate_systemSpecified;
			goo.load_direction = this.load_direction;
			goo.load_directionSpecified = this.load_directionSpecified;
			goo.magnitude = this.magnitude;
			goo.magnitudeSpecified = this.magnitudeSpecified;
			goo.comment = this.comment;
			goo.commentSpecified = this.commentSpecified;
			return goo;
		}

		// Should Grasshopper be able to cast this Goo to type Q?
		public override bool CastTo<Q>(ref Q target)
		{
			// load_case is never returned by the cast; the integer given out is this load's no.
			if (typeof(Q) == typeof(Int32) || typeof(Q) == typeof(GH_Integer))
			{
				object ptr = (object)this.no;
				if (typeof(Q) == typeof(GH_Integer)) ptr = (object)new GH_Integer(no);
				target = (Q)ptr;
				return true;
			}

			return false;
		}


		// User-friendly output
		public override string ToString()
		{
			return "GH-RFEM-Goo " + this.TypeName;
		}
	}
}
