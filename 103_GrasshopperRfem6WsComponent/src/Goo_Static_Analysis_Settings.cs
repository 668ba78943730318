/*
 * Wraps one static analysis settings entry from the Zennefen.WS.Rfem6.Model namespace as a
 * Grasshopper data item. It holds an analysis type, an exceptional-handling switch, three
 * iteration or increment counts and a comment, each paired with a Specified flag. The item does no
 * checking of its own, so the counts may hold zero or negative values. Duplicate produces a
 * field-by-field copy, and CastTo hands out only the settings number.
 */
using Grasshopper.Kernel.Types;
using System;

namespace GrasshopperRfem6WsComponent
{
    public class Goo_Static_Analysis_Settings : GH_Goo<object>, IRfemGoo
    {
        public int no { get; set; }
        public Zennefen.WS.Rfem6.Model.static_analysis_settings_analysis_type analysis_type { get; set; }
        public bool exceptional_handling_enabled { get; set; }
        public int max_number_of_iterations { get; set; }
        public int number_of_load_increments { get; set; }
        public int number_of_iterations_for_loading_prestress { get; set; }
        public string comment { get; set; }
        /// <summary>
        /// Each flag starts false, and the class never derives one from its value. Setting
        /// max_number_of_iterations = 50 leaves max_number_of_iterationsSpecified false until it is
        /// set as well.
        /// </summary>
        public bool noSpecified { get; set; }
        public bool analysis_typeSpecified { get; set; }
        public bool exceptional_handling_enabledSpecified { get; set; }
        public bool max_number_of_iterationsSpecified { get; set; }
        public bool number_of_load_incrementsSpecified { get; set; }
        public bool number_of_iterations_for_loading_prestressSpecified { get; set; }
        public bool commentSpecified { get; set; }

        public override string TypeName
        {
            get { return "RFEM Static Analysis Settings"; }
        }
        public override string TypeDescription
        {
            get { return "Generated RFEM Static Analysis Settings"; }
        }
        /// <summary>
        /// Fixed at true with an empty reason. An item with number_of_load_increments = 0 still
        /// reports as valid.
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
        /// Copies each value together with its flag. A field added to the class must also be added
        /// here, or the copy will hold its default.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new Goo_Static_Analysis_Settings()
            {
                no = this.no,
                noSpecified = this.noSpecified,
                analysis_type = this.analysis_type,
                analysis_typeSpecified = this.analysis_typeSpecified,
                exceptional_handling_enabled = this.exceptional_handling_enabled,
                exceptional_handling_enabledSpecified = this.exceptional_handling_enabledSpecified,
                max_number_of_iterations = this.max_number_of_iterations,
                max_number_of_iterationsSpecified = this.max_number_of_iterationsSpecified,
                number_of_load_increments = this.number_of_load_increments,
                number_of_load_incrementsSpecified = this.number_of_load_incrementsSpecified,
                number_of_iterations_for_loading_prestress = this.number_of_iterations_for_loading_prestress,
                number_of_iterations_for_loading_prestressSpecified = this.number_of_iterations_for_loading_prestressSpecified,
                comment = this.comment,
                commentSpecified = this.commentSpecified,
            };

        }

        /// <summary>
        /// Only int and GH_Integer succeed. With no = 3 the result is 3 or a GH_Integer holding 3,
        /// while a request for GH_Number returns false.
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

        public override string ToString()
        {
            return $"GH-RFEM-Goo RFEM Static Analysis Settings";
        }

    }
}
