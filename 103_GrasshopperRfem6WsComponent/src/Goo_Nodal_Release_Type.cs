/*
 * Wraps one RFEM nodal release type as a Grasshopper goo so it can travel along component wires,
 * keeping its data in typed properties rather than in the inherited Value. Each release stiffness,
 * nonlinearity choice, local axis setting and the comment has a paired boolean flag, and the two
 * move together: Duplicate copies every pair, so a copy keeps both the numbers and which of them
 * are marked as specified. CastTo gives out only the object number, as a plain int or a
 * GH_Integer, while ToString and the two type-name properties supply the label text.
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
	public class Goo_Nodal_Release_Type : GH_Goo<Object>, IRfemGoo
	{
		/// <summary>
		/// no is the only value CastTo passes on; it is returned even when noSpecified is false, in
		/// which case a fresh instance yields 0.
		/// </summary>
		public int no { get; set; }
		public string coordinate_system { get; set; }
		public double axial_release_n { get; set; }
		public double axial_release_vy { get; set; }
		public double axial_release_vz { get; set; }
		/// <summary>
		/// Three force releases (n, vy, vz) and three moment releases (mt, my, mz) are doubles,
		/// each matched further down by a nonlinearity enum with the same stem.
		/// </summary>
		public double moment_release_mt { get; set; }
		public double moment_release_my { get; set; }
		public double moment_release_mz { get; set; }
		public Zennefen.WS.Rfem6.Model.nodal_release_type_axial_release_n_nonlinearity axial_release_n_nonlinearity { get; set; }
		public Zennefen.WS.Rfem6.Model.nodal_release_type_axial_release_vy_nonlinearity axial_release_vy_nonlinearity { get; set; }
		public Zennefen.WS.Rfem6.Model.nodal_release_type_axial_release_vz_nonlinearity axial_release_vz_nonlinearity { get; set; }
		public Zennefen.WS.Rfem6.Model.nodal_release_type_moment_release_mt_nonlinearity moment_release_mt_nonlinearity { get; set; }
		public Zennefen.WS.Rfem6.Model.nodal_release_type_moment_release_my_nonlinearity moment_release_my_nonlinearity { get; set; }
		public Zennefen.WS.Rfem6.Model.nodal_release_type_moment_release_mz_nonlinearity moment_release_mz_nonlinearity { get; set; }
		public Zennefen.WS.Rfem6.Model.nodal_release_type_local_axis_system_object_type local_axis_system_object_type { get; set; }
		public int local_axis_system_reference_object { get; set; }
		public string comment { get; set; }
		/// <summary>
		/// Every flag below starts false, so a new instance marks nothing as specified; a flag and
		/// its value are independent, so 0.0 with its flag true is a different state from 0.0 with
		/// its flag false.
		/// </summary>
		public bool noSpecified { get; set; }
		public bool coordinate_systemSpecified { get; set; }
		public bool axial_release_nSpecified { get; set; }
		public bool axial_release_vySpecified { get; set; }
		public bool axial_release_vzSpecified { get; set; }
		public bool moment_release_mtSpecified { get; set; }
		public bool moment_release_mySpecified { get; set; }
		public bool moment_release_mzSpecified { get; set; }
		public bool axial_release_n_nonlinearitySpecified { get; set; }
		public bool axial_release_vy_nonlinearitySpecified { get; set; }
		public bool axial_release_vz_nonlinearitySpecified { get; set; }
		public bool moment_release_mt_nonlinearitySpecified { get; set; }
		public bool moment_release_my_nonlinearitySpecified { get; set; }
		public bool moment_release_mz_nonlinearitySpecified { get; set; }
		public bool local_axis_system_object_typeSpecified { get; set; }
		public bool local_axis_system_reference_objectSpecified { get; set; }
		public bool commentSpecified { get; set; }


		public override string TypeName { get { return "RFEM Nodal Release Type"; } }
		public override string TypeDescription { get { return "Generated RFEM Nodal Release Type"; } }
		/// <summary>
		/// No field is checked: IsValid never returns false whatever the properties hold, so
		/// IsValidWhyNot never has a reason to give.
		/// </summary>
		public override bool IsValid { get { return true; } }
		public override string IsValidWhyNot { get { return String.Empty; } }


		// Create a duplicate of this Goo
		public override IGH_Goo Duplicate()
		{
			// Every member is a value type or a string, so this field-by-field copy shares no
			// mutable state with the original and changing a release on the copy leaves the source
			// untouched. Each value is copied beside its flag; a property added to the class but
			// not here comes back in the copy as its default with a false flag.
			Goo_Nodal_Release_Type goo = new Goo_Nodal_Release_Type();
			goo.no = this.no;
			goo.noSpecified = this.noSpecified;
			goo.coordinate_system = this.coordinate_system;
			goo.coordinate_systemSpecified = this.coordinate_systemSpecified;
			goo.axial_release_n = this.axial_release_n;
			goo.axial_release_nSpecified = this.axial_release_nSpecified;
			goo.axial_release_vy = this.axial_release_vy;
			goo.axial_release_vySpecified = this.axial_release_vySpecified;
			goo.axial_release_vz = this.axial_release_vz;
			goo.axial_release_vzSpecified = this.axial_release_vzSpecified;
			goo.moment_release_mt = this.moment_release_mt;
			goo.moment_release_mtSpecified = this.moment_release_mtSpecified;
			goo.moment_release_my = this.moment_release_my;
			goo.moment_release_mySpecified = this.moment_release_mySpecified;
			goo.moment_release_mz = this.moment_release_mz;
			goo.moment_release_mzSpecified = this.moment_release_mzSpecified;
			goo.axial_release_n_nonlinearity = this.axial_release_n_nonlinearity;
			goo.axial_release_n_nonlinearitySpecified = this.axial_release_n_nonlinearitySpecified;
			goo.axial_release_vy_nonlinearity = this.axial_release_vy_nonlinearity;
			goo.axial_release_vy_nonlinearitySpecified = this.axial_release_vy_nonlinearitySpecified;
			goo.axial_release_vz_nonlinearity = this.axial_release_vz_nonlinearity;
			goo.axial_release_vz_nonlinearitySpecified = this.axial_release_vz_nonlinearitySpecified;
			goo.moment_release_mt_nonlinearity = this.moment_release_mt_nonlinearity;
			goo.moment_release_mt_nonlinearitySpecified = this.moment_release_mt_nonlinearitySpecified;
			goo.moment_release_my_nonlinearity = this.moment_release_my_nonlinearity;
			goo.moment_release_my_nonlinearitySpecified = this.moment_release_my_nonlinearitySpecified;
			goo.moment_release_mz_nonlinearity = this.moment_release_mz_nonlinearity;
			goo.moment_release_mz_nonlinearitySpecified = this.moment_release_mz_nonlinearitySpecified;
			goo.local_axis_system_object_type = this.local_axis_system_object_type;
			goo.local_axis_system_object_typeSpecified = this.local_axis_system_object_typeSpecified;
			goo.local_axis_system_reference_object = this.local_axis_system_reference_object;
			goo.local_axis_system_reference_objectSpecified = this.local_axis_system_reference_objectSpecified;
			goo.comment = this.comment;
			goo.commentSpecified = this.commentSpecified;
			return goo;
		}

		// Should Grasshopper be able to cast this Goo to type Q?
		public override bool CastTo<Q>(ref Q target)
		{
			// Only Int32 and GH_Integer are accepted; any other target type falls through to false
			// and leaves target unchanged.
			if (typeof(Q) == typeof(Int32) || typeof(Q) == typeof(GH_Integer))
			{
				// Boxing the int first lets the generic cast (Q)ptr unbox it when Q is Int32, e.g.
				// no = 4 with Q = int gives target 4.
				object ptr = (object)this.no;
				// For GH_Integer the boxed int is swapped for a new wrapper, so no = 4 yields a
				// GH_Integer whose Value is 4 and the goo itself is not altered.
				if (typeof(Q) == typeof(GH_Integer)) ptr = (object)new GH_Integer(no);
				target = (Q)ptr;
				return true;
			}

			return false;
		}


		// User-friendly output
		public override string ToString()
		{
			// Returns "GH-RFEM-Goo RFEM Nodal Release Type" for every instance; neither the number
			// nor any field appears, so two instances print alike.
			return "GH-RFEM-Goo " + this.TypeName;
		}
	}
}
