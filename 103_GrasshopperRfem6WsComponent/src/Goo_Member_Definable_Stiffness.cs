/*
 * Wraps one set of member definable stiffness values as a Grasshopper goo, so the set can pass
 * between components as a single item. Each value property has a matching bool ...Specified
 * property. Both are plain auto-properties, so assigning a value never sets its flag, and a caller
 * must set the two separately. Duplicate copies every value and flag into a new instance. CastTo
 * gives out only the number no. The validity and text members return fixed results whatever the
 * properties hold.
 */
using Grasshopper.Kernel.Types;

namespace GrasshopperRfem6WsComponent
{
    /// <summary>
    /// The class derives from GH_Goo&lt;object&gt; but never assigns the inherited value, so all of
    /// its data lives in the auto-properties below. That is why Duplicate and CastTo read those
    /// properties and not the base value.
    /// </summary>
    public class Goo_Member_Definable_Stiffness : GH_Goo<object>, IRfemGoo
    {
        /// <summary>
        /// no is the only property that CastTo exposes. It stays 0 until it is set, and nothing
        /// here checks it for range or for duplicates.
        /// </summary>
        public int no { get; set; }
        public double torsional_stiffness { get; set; }
        public double bending_stiffness_y { get; set; }
        public double bending_stiffness_z { get; set; }
        public double axial_stiffness { get; set; }
        public double shear_stiffness_y { get; set; }
        public double shear_stiffness_z { get; set; }
        public double specific_weight { get; set; }
        public double section_area { get; set; }
        public double rotation { get; set; }
        public double thermal_expansion_alpha { get; set; }
        public double thermal_expansion_width { get; set; }
        public double thermal_expansion_height { get; set; }
        public string comment { get; set; }
        /// <summary>
        /// Every Specified flag starts false and changes only when it is set directly. For example,
        /// torsional_stiffness = 5.0 with torsional_stiffnessSpecified still false keeps that value
        /// marked as not given.
        /// </summary>
        public bool noSpecified { get; set; }
        public bool torsional_stiffnessSpecified { get; set; }
        public bool bending_stiffness_ySpecified { get; set; }
        public bool bending_stiffness_zSpecified { get; set; }
        public bool axial_stiffnessSpecified { get; set; }
        public bool shear_stiffness_ySpecified { get; set; }
        public bool shear_stiffness_zSpecified { get; set; }
        public bool specific_weightSpecified { get; set; }
        public bool section_areaSpecified { get; set; }
        public bool rotationSpecified { get; set; }
        public bool thermal_expansion_alphaSpecified { get; set; }
        public bool thermal_expansion_widthSpecified { get; set; }
        public bool thermal_expansion_heightSpecified { get; set; }
        public bool commentSpecified { get; set; }

        public override string TypeName
        {
            get
            {
                return "RFEM Member Definable Stiffness";
            }
        }

        public override string TypeDescription
        {
            get
            {
                return "Generated RFEM Member Definable Stiffness";
            }
        }

        /// <summary>
        /// Every instance reports itself valid, even one with no property set, so Grasshopper never
        /// marks this goo as invalid. IsValidWhyNot matches this by returning an empty string.
        /// </summary>
        public override bool IsValid
        {
            get
            {
                return true;
            }
        }

        public override string IsValidWhyNot
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Builds a new instance by copying each value together with its flag. Every property here
        /// is a value type or a string, so changing a property on the copy afterwards does not
        /// change the original.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new Goo_Member_Definable_Stiffness {
                no = no,
                noSpecified = noSpecified,
                torsional_stiffness = torsional_stiffness,
                torsional_stiffnessSpecified = torsional_stiffnessSpecified,
                bending_stiffness_y = bending_stiffness_y,
                bending_stiffness_ySpecified = bending_stiffness_ySpecified,
                bending_stiffness_z = bending_stiffness_z,
                bending_stiffness_zSpecified = bending_stiffness_zSpecified,
                axial_stiffness = axial_stiffness,
                axial_stiffnessSpecified = axial_stiffnessSpecified,
                shear_stiffness_y = shear_stiffness_y,
                shear_stiffness_ySpecified = shear_stiffness_ySpecified,
                shear_stiffness_z = shear_stiffness_z,
                shear_stiffness_zSpecified = shear_stiffness_zSpecified,
                specific_weight = specific_weight,
                specific_weightSpecified = specific_weightSpecified,
                section_area = section_area,
                section_areaSpecified = section_areaSpecified,
                rotation = rotation,
                rotationSpecified = rotationSpecified,
                thermal_expansion_alpha = thermal_expansion_alpha,
                thermal_expansion_alphaSpecified = thermal_expansion_alphaSpecified,
                thermal_expansion_width = thermal_expansion_width,
                thermal_expansion_widthSpecified = thermal_expansion_widthSpecified,
                thermal_expansion_height = thermal_expansion_height,
                thermal_expansion_heightSpecified = thermal_expansion_heightSpecified,
                comment = comment,
                commentSpecified = commentSpecified
            };
        }

        /// <summary>
        /// Converts the goo to its number only. With no = 12 and Q = GH_Integer, target becomes a
        /// GH_Integer holding 12 and the method returns true.
        /// </summary>
        public override bool CastTo<Q>(ref Q target)
        {
            // Only int and GH_Integer targets are handled. For any other Q, such as double or
            // string, the method returns false and leaves target as it was.
            if(typeof(Q) == typeof(int) || typeof(Q) == typeof(GH_Integer))
            {
                // Boxing no into object lets the generic cast (Q)val compile. When Q is int, that
                // cast unboxes it back to the same number.
                object val = no;
                if(typeof(Q) == typeof(GH_Integer))
                    val = new GH_Integer(no);
                
                target= (Q)val;
                return true;
            }
        return false; }

        /// <summary>
        /// Every instance returns the same text, so neither no nor any stiffness value shows when
        /// the goo is displayed as text.
        /// </summary>
        public override string ToString()
        {
            return "GH-RFEM-Goo" + " RFEM Member Definable Stiffness";
        }
    }
}
