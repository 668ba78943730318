/*
 * Wraps the settings of one member set as a Grasshopper data item so it can travel along component
 * wires. Each setting is a public property paired with a bool flag of the same name plus
 * "Specified", and Duplicate copies every value together with its flag. Casting out of the item
 * yields only the integer no, as a plain int or as a GH_Integer, and any other target type is
 * refused. Validity checks always pass, and the display text never includes a property value.
 */
using System;
using Zennefen.WS.Rfem6.Model;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino;

namespace GrasshopperRfem6WsComponent
{
    /// <summary>
    /// All data lives in the class's own properties, yet IsValid, IsValidWhyNot and ToString ignore
    /// every one of them, so an item whose properties are all at their defaults still counts as
    /// valid.
    /// </summary>
    public class Goo_Member_Set : GH_Goo<object>, IRfemGoo
    {
        public int no { get; set; }
        public string name { get; set; }
        public Zennefen.WS.Rfem6.Model.member_set_set_type set_type { get; set; }
        /// <summary>
        /// This is an array reference, and Duplicate hands the same array to the copy, so changing
        /// an element through either item changes both.
        /// </summary>
        public int[] members { get; set; }
        public int support { get; set; }
        public string comment { get; set; }
        public bool design_properties_activated { get; set; }
        public int steel_effective_lengths { get; set; }
        public int steel_boundary_conditions { get; set; }
        public int member_steel_design_uls_configuration { get; set; }
        public int aluminum_effective_lengths { get; set; }
        public int member_aluminum_design_uls_configuration { get; set; }
        public int stress_analysis_configuration { get; set; }
        public int timber_effective_lengths { get; set; }
        public int service_class_timber_design { get; set; }
        public int service_conditions_timber_design { get; set; }
        public int moisture_class_timber_design { get; set; }
        public int member_timber_design_uls_configuration { get; set; }
        /// <summary>
        /// The Specified flags start false on a new instance; this class only stores and copies
        /// them and never reads one to decide anything.
        /// </summary>
        public bool noSpecified { get; set; }
        public bool nameSpecified { get; set; }
        public bool set_typeSpecified { get; set; }
        public bool membersSpecified { get; set; }
        public bool supportSpecified { get; set; }
        public bool commentSpecified { get; set; }
        public bool design_properties_activatedSpecified { get; set; }
        public bool steel_effective_lengthsSpecified { get; set; }
        public bool steel_boundary_conditionsSpecified { get; set; }
        public bool member_steel_design_uls_configurationSpecified { get; set; }
        public bool aluminum_effective_lengthsSpecified { get; set; }
        public bool member_aluminum_design_uls_configurationSpecified { get; set; }
        public bool stress_analysis_configurationSpecified { get; set; }
        public bool timber_effective_lengthsSpecified { get; set; }
        public bool service_class_timber_designSpecified { get; set; }
        public bool service_conditions_timber_designSpecified { get; set; }
        public bool moisture_class_timber_designSpecified { get; set; }
        public bool member_timber_design_uls_configurationSpecified { get; set; }
        public override string TypeName
        {
            get
            {
                return "RFEM Member Set";
            }
        }
        public override string TypeDescription
        {
            get
            {
                return "Generated RFEM Member Set";
            }
        }
        /// <summary>
        /// This is always true, regardless of property values, even when members is null or no is
        /// zero.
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
        /// Builds a new item through one object initializer, copying each value and its flag; ints,
        /// bools, enums and strings end up independent, while the members array is shared. A
        /// property added to the class must also be listed here, or copies fall back to its
        /// default.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new Goo_Member_Set() { no = this.no, noSpecified = this.noSpecified, name = this.name, nameSpecified = this.nameSpecified, set_type = this.set_type, set_typeSpecified = this.set_typeSpecified, members = this.members, membersSpecified = this.membersSpecified, support = this.support, supportSpecified = this.supportSpecified, comment = this.comment, commentSpecified = this.commentSpecified, design_properties_activated = this.design_properties_activated, design_properties_activatedSpecified = this.design_properties_activatedSpecified, steel_effective_lengths = this.steel_effective_lengths, steel_effective_lengthsSpecified = this.steel_effective_lengthsSpecified, steel_boundary_conditions = this.steel_boundary_conditions, steel_boundary_conditionsSpecified = this.steel_boundary_conditionsSpecified, member_steel_design_uls_configuration = this.member_steel_design_uls_configuration, member_steel_design_uls_configurationSpecified = this.member_steel_design_uls_configurationSpecified, aluminum_effective_lengths = this.aluminum_effective_lengths, aluminum_effective_lengthsSpecified = this.aluminum_effective_lengthsSpecified, member_aluminum_design_uls_configuration = this.member_aluminum_design_uls_configuration, member_aluminum_design_uls_configurationSpecified = this.member_aluminum_design_uls_configurationSpecified, stress_analysis_configuration = this.stress_analysis_configuration, stress_analysis_configurationSpecified = this.stress_analysis_configurationSpecified, timber_effective_lengths = this.timber_effective_lengths, timber_effective_lengthsSpecified = this.timber_effective_lengthsSpecified, service_class_timber_design = this.service_class_timber_design, service_class_timber_designSpecified = this.service_class_timber_designSpecified, service_conditions_timber_design = this.service_conditions_timber_design, service_conditions_timber_designSpecified = this.service_conditions_timber_designSpecified, moisture_class_timber_design = this.moisture_class_timber_design, moisture_class_timber_designSpecified = this.moisture_class_timber_designSpecified, member_timber_design_uls_configuration = this.member_timber_design_uls_configuration, member_timber_design_uls_configurationSpecified = this.member_timber_design_uls_configurationSpecified };
        }

        /// <summary>
        /// With no = 12, a request for int yields 12 and a request for GH_Integer yields a
        /// GH_Integer holding 12, both returning true; a request for double or string returns false
        /// and leaves target untouched.
        /// </summary>
        public override bool CastTo<Q>(ref Q target)
        {
            Type type = typeof(Q);
                
            if (type == typeof(int)
                || type == typeof(GH_Integer))
            {
                // Boxing to object first lets the value be cast to the generic Q below, since C#
                // rejects a direct cast from int to an unconstrained type parameter.
                var res = (object)this.no;
                if (type == typeof(GH_Integer))
                {
                    // Swaps the boxed int for a wrapper so the cast to Q matches the requested
                    // type.
                    res = new GH_Integer(this.no);
                }
                target = (Q)res;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns fixed text, so two member sets look identical in a panel.
        /// </summary>
        public override string ToString()
        {
            return $"GH-RFEM-Goo RFEM Member Set";
        }
    }
}
