/*
 * Holds one surfaces contact type entry from the Zennefen.WS.Rfem6.Model namespace as a
 * Grasshopper data item. It covers behaviour choices perpendicular and parallel to the surface, a
 * rigid friction setup, an elastic friction setup and a comment. Each value has a Specified flag,
 * and all values are kept side by side whether or not the chosen friction type uses them.
 * Duplicate copies everything into a new item, and since no field is an array, no int[] is shared
 * with the original. CastTo exposes only no.
 */
using Grasshopper.Kernel.Types;
using System;

namespace GrasshopperRfem6WsComponent
{
    public class Goo_Surfaces_Contact_Type : GH_Goo<object>, IRfemGoo
    {
        public int no { get; set; }
        /// <summary>
        /// These two choices and the two friction types use types from the model namespace. Their
        /// values are stored as given and are not compared with one another here.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.surfaces_contact_type_perpendicular_to_surface perpendicular_to_surface { get; set; }
        public Zennefen.WS.Rfem6.Model.surfaces_contact_type_parallel_to_surface parallel_to_surface { get; set; }
        public Zennefen.WS.Rfem6.Model.surfaces_contact_type_rigid_friction_type rigid_friction_type { get; set; }
        /// <summary>
        /// Rigid and elastic friction values are separate properties even where their names match.
        /// Setting rigid_friction_coefficient leaves elastic_friction_coefficient at its own value,
        /// 0.0 by default.
        /// </summary>
        public double rigid_friction_coefficient { get; set; }
        public double rigid_friction_limit_stress { get; set; }
        public Zennefen.WS.Rfem6.Model.surfaces_contact_type_elastic_friction_type elastic_friction_type { get; set; }
        public double elastic_behavior_shear_stiffness { get; set; }
        public double elastic_friction_coefficient { get; set; }
        public double elastic_friction_limit_stress { get; set; }
        public double elastic_friction_shear_stiffness { get; set; }
        public string comment { get; set; }
        /// <summary>
        /// Twelve flags start here, one for each value above in the same order. Each starts false
        /// and stays false until set from outside.
        /// </summary>
        public bool noSpecified { get; set; }
        public bool perpendicular_to_surfaceSpecified { get; set; }
        public bool parallel_to_surfaceSpecified { get; set; }
        public bool rigid_friction_typeSpecified { get; set; }
        public bool rigid_friction_coefficientSpecified { get; set; }
        public bool rigid_friction_limit_stressSpecified { get; set; }
        public bool elastic_friction_typeSpecified { get; set; }
        public bool elastic_behavior_shear_stiffnessSpecified { get; set; }
        public bool elastic_friction_coefficientSpecified { get; set; }
        public bool elastic_friction_limit_stressSpecified { get; set; }
        public bool elastic_friction_shear_stiffnessSpecified { get; set; }
        public bool commentSpecified { get; set; }

        public override string TypeName
        {
            get { return "RFEM Surfaces Contact Type"; }
        }
        public override string TypeDescription
        {
            get { return "Generated RFEM Surfaces Contact Type"; }
        }
        /// <summary>
        /// Constant true, so negative coefficients or stiffnesses pass unnoticed at this level.
        /// </summary>
        public override bool IsValid
        {
            get { return true; }
        }
        public override string IsValidWhyNot
        {
            get { return String.Empty; }
        }


        /// <summary>
        /// Each value is copied with its flag. For example, elastic_friction_shear_stiffness =
        /// 1500.0 with its flag true stays 1500.0 and true in the copy.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new Goo_Surfaces_Contact_Type()
            {
                no = this.no,
                noSpecified = this.noSpecified,
                perpendicular_to_surface = this.perpendicular_to_surface,
                perpendicular_to_surfaceSpecified = this.perpendicular_to_surfaceSpecified,
                parallel_to_surface = this.parallel_to_surface,
                parallel_to_surfaceSpecified = this.parallel_to_surfaceSpecified,
                rigid_friction_type = this.rigid_friction_type,
                rigid_friction_typeSpecified = this.rigid_friction_typeSpecified,
                rigid_friction_coefficient = this.rigid_friction_coefficient,
                rigid_friction_coefficientSpecified = this.rigid_friction_coefficientSpecified,
                rigid_friction_limit_stress = this.rigid_friction_limit_stress,
                rigid_friction_limit_stressSpecified = this.rigid_friction_limit_stressSpecified,
                elastic_friction_type = this.elastic_friction_type,
                elastic_friction_typeSpecified = this.elastic_friction_typeSpecified,
                elastic_behavior_shear_stiffness = this.elastic_behavior_shear_stiffness,
                elastic_behavior_shear_stiffnessSpecified = this.elastic_behavior_shear_stiffnessSpecified,
                elastic_friction_coefficient = this.elastic_friction_coefficient,
                elastic_friction_coefficientSpecified = this.elastic_friction_coefficientSpecified,
                elastic_friction_limit_stress = this.elastic_friction_limit_stress,
                elastic_friction_limit_stressSpecified = this.elastic_friction_limit_stressSpecified,
                elastic_friction_shear_stiffness = this.elastic_friction_shear_stiffness,
                elastic_friction_shear_stiffnessSpecified = this.elastic_friction_shear_stiffnessSpecified,
                comment = this.comment,
                commentSpecified = this.commentSpecified,
            };

        }

        /// <summary>
        /// Integer requests get the number: no = 6 yields 6 for int or GH_Integer(6). A double
        /// request returns false rather than converting the number.
        /// </summary>
        public override bool CastTo<Q>(ref Q target)
        {
            if (typeof(Q) == typeof(int) || typeof(Q) == typeof(GH_Integer))
            {
                object value = no;
                if (typeof(Q) == typeof(GH_Integer))
                {
                    value = new GH_Integer(no);
                }

                target = (Q)value;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Constant text that omits every field, so all items of this type print the same.
        /// </summary>
        public override string ToString()
        {
            return $"GH-RFEM-Goo RFEM Surfaces Contact Type";
        }

    }
}
