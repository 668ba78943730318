/*
 * Wraps one surface support as Grasshopper data. Translation and shear values are doubles,
 * nonlinearity choices use types from the imported model namespace, and contact stress and
 * friction values are held for a negative and a positive side. Every value has a bool companion
 * named with a Specified suffix, and Duplicate copies each pair into a new instance. CastTo yields
 * no when an int or GH_Integer is requested, and the other overrides return fixed text or constant
 * validity.
 */
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Zennefen.WS.Rfem6.Model;
using Grasshopper.Kernel.Parameters;
using Rhino.Geometry;
using Rhino;

namespace GrasshopperRfem6WsComponent
{
    public  class Goo_Surface_Support : GH_Goo<object>, IRfemGoo
    {

        public  int no { get; set; }
        /// <summary>
        /// Array reference that is null until set and is passed as the same reference to any copy
        /// made by Duplicate.
        /// </summary>
        public  int[] surfaces { get; set; }
        /// <summary>
        /// Translation and shear values are plain doubles defaulting to 0. Nothing here checks
        /// their sign or range.
        /// </summary>
        public  double translation_x { get; set; }
        public  double translation_y { get; set; }
        public  double translation_z { get; set; }
        public  double shear_xz { get; set; }
        public  double shear_yz { get; set; }
        public  surface_support_nonlinearity nonlinearity { get; set; }
        /// <summary>
        /// The negative side has a type, a contact stress and a friction coefficient. The positive
        /// side below has the same three members, and Duplicate copies both sets independently.
        /// </summary>
        public  surface_support_negative_nonlinearity_type negative_nonlinearity_type { get; set; }
        public  double negative_contact_stress { get; set; }
        public  double negative_friction_coefficient { get; set; }
        public  surface_support_positive_nonlinearity_type positive_nonlinearity_type { get; set; }
        public  double positive_contact_stress { get; set; }
        public  double positive_friction_coefficient { get; set; }
        public  string comment { get; set; }
        /// <summary>
        /// Flags are separate from their values: setting translation_x does not set
        /// translation_xSpecified, so a caller has to set both.
        /// </summary>
        public  bool noSpecified { get; set; }
        public  bool surfacesSpecified { get; set; }
        public  bool translation_xSpecified { get; set; }
        public  bool translation_ySpecified { get; set; }
        public  bool translation_zSpecified { get; set; }
        public  bool shear_xzSpecified { get; set; }
        public  bool shear_yzSpecified { get; set; }
        public  bool nonlinearitySpecified { get; set; }
        public  bool negative_nonlinearity_typeSpecified { get; set; }
        public  bool negative_contact_stressSpecified { get; set; }
        public  bool negative_friction_coefficientSpecified { get; set; }
        public  bool positive_nonlinearity_typeSpecified { get; set; }
        public  bool positive_contact_stressSpecified { get; set; }
        public  bool positive_friction_coefficientSpecified { get; set; }
        public  bool commentSpecified { get; set; }

        public override string TypeName => "RFEM Surface Support";

        public override string TypeDescription => "Generated RFEM Surface Support";

        /// <summary>
        /// IsValid is a constant true and IsValidWhyNot an empty string, whatever values are held.
        /// </summary>
        public override bool IsValid => true;

        public override string IsValidWhyNot => String.Empty;

        /// <summary>
        /// The new instance shares the surfaces array with its source. Doubles, bools and the
        /// comment string are carried over by assignment.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new Goo_Surface_Support
            {
               no = no,
               noSpecified = noSpecified,
               surfaces = surfaces,
               surfacesSpecified = surfacesSpecified,
               translation_x = translation_x,
               translation_xSpecified = translation_xSpecified,
               translation_y = translation_y,
               translation_ySpecified = translation_ySpecified,
               translation_z = translation_z,
               translation_zSpecified = translation_zSpecified,
               shear_xz = shear_xz,
               shear_xzSpecified = shear_xzSpecified,
               shear_yz = shear_yz,
               shear_yzSpecified = shear_yzSpecified,
               nonlinearity = nonlinearity,
               nonlinearitySpecified = nonlinearitySpecified,
               negative_nonlinearity_type = negative_nonlinearity_type,
               negative_nonlinearity_typeSpecified = negative_nonlinearity_typeSpecified,
               negative_contact_stress = negative_contact_stress,
               negative_contact_stressSpecified = negative_contact_stressSpecified,
               negative_friction_coefficient = negative_friction_coefficient,
               negative_friction_coefficientSpecified = negative_friction_coefficientSpecified,
               positive_nonlinearity_type = positive_nonlinearity_type,
               positive_nonlinearity_typeSpecified = positive_nonlinearity_typeSpecified,
               positive_contact_stress = positive_contact_stress,
               positive_contact_stressSpecified = positive_contact_stressSpecified,
               positive_friction_coefficient = positive_friction_coefficient,
               positive_friction_coefficientSpecified = positive_friction_coefficientSpecified,
               comment = comment,
               commentSpecified = commentSpecified,
               };
        }

        /// <summary>
        /// Example: no = 5 gives 5 or a GH_Integer of 5. Any other Q returns false and target is
        /// left unchanged.
        /// </summary>
        public override bool CastTo<Q>(ref Q target)
        {
            Type t = typeof(Q);
            if ( t == typeof(int) || t == typeof(GH_Integer))
            {
                object dummy = no;
                if (t == typeof(GH_Integer))
                    dummy = new GH_Integer( no );

                target = (Q)dummy;
                return true;
            }
            return false;
        }


        /// <summary>
        /// Fixed label, so two supports with different no print the same text.
        /// </summary>
        public override string ToString()
        {
          return "GH-RFEM-Goo RFEM Surface Support";
        }


    }

}
