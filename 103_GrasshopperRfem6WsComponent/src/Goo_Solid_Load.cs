/*
 * Carries one solid load entry of the Zennefen.WS.Rfem6.Model namespace as a Grasshopper data
 * item. Besides the load number, it holds a load case number, the solids it applies to, several
 * model-typed choices, two magnitudes and a comment, each paired with a Specified flag. Duplicate
 * copies every pair into a fresh item. CastTo exposes only no, as int or GH_Integer, and no other
 * value can be cast out.
 */
using Grasshopper.Kernel.Types;
using System;

namespace GrasshopperRfem6WsComponent
{
    public class Goo_Solid_Load : GH_Goo<object>, IRfemGoo
    {
        public int no { get; set; }
        public int load_case { get; set; }
        public int[] solids { get; set; }
        public Zennefen.WS.Rfem6.Model.solid_load_load_type load_type { get; set; }
        public Zennefen.WS.Rfem6.Model.solid_load_load_distribution load_distribution { get; set; }
        public int coordinate_system { get; set; }
        public Zennefen.WS.Rfem6.Model.solid_load_load_direction load_direction { get; set; }
        public Zennefen.WS.Rfem6.Model.solid_load_gas_behaviour gas_behaviour { get; set; }
        public double uniform_magnitude { get; set; }
        public double gas_magnitude { get; set; }
        public string comment { get; set; }
        /// <summary>
        /// The Specified flags are plain booleans that start false, and this class never changes
        /// them. So uniform_magnitude = 0 cannot be told apart from a value never set unless its
        /// flag is checked, and whoever fills the item must set both.
        /// </summary>
        public bool noSpecified { get; set; }
        public bool load_caseSpecified { get; set; }
        public bool solidsSpecified { get; set; }
        public bool load_typeSpecified { get; set; }
        public bool load_distributionSpecified { get; set; }
        public bool coordinate_systemSpecified { get; set; }
        public bool load_directionSpecified { get; set; }
        public bool gas_behaviourSpecified { get; set; }
        public bool uniform_magnitudeSpecified { get; set; }
        public bool gas_magnitudeSpecified { get; set; }
        public bool commentSpecified { get; set; }

        public override string TypeName
        {
            get { return "RFEM Solid Load"; }
        }
        public override string TypeDescription
        {
            get { return "Generated RFEM Solid Load"; }
        }
        /// <summary>
        /// Always true, so this item is never reported invalid whatever its fields hold, including
        /// a null solids array.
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
        /// Shallow copy: the numbers, flags and the immutable comment string are copied, but solids
        /// is the same array object in both items.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new Goo_Solid_Load()
            {
                no = this.no,
                noSpecified = this.noSpecified,
                load_case = this.load_case,
                load_caseSpecified = this.load_caseSpecified,
                solids = this.solids,
                solidsSpecified = this.solidsSpecified,
                load_type = this.load_type,
                load_typeSpecified = this.load_typeSpecified,
                load_distribution = this.load_distribution,
                load_distributionSpecified = this.load_distributionSpecified,
                coordinate_system = this.coordinate_system,
                coordinate_systemSpecified = this.coordinate_systemSpecified,
                load_direction = this.load_direction,
                load_directionSpecified = this.load_directionSpecified,
                gas_behaviour = this.gas_behaviour,
                gas_behaviourSpecified = this.gas_behaviourSpecified,
                uniform_magnitude = this.uniform_magnitude,
                uniform_magnitudeSpecified = this.uniform_magnitudeSpecified,
                gas_magnitude = this.gas_magnitude,
                gas_magnitudeSpecified = this.gas_magnitudeSpecified,
                comment = this.comment,
                commentSpecified = this.commentSpecified,
            };

        }

        /// <summary>
        /// For Q = GH_Integer, the boxed int is replaced by a wrapper, so no = 12 gives new
        /// GH_Integer(12). For Q = int, the boxed 12 is unboxed by the (Q) cast. Every other type
        /// falls through to false.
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
        /// Returns the same fixed text for every item; neither the number nor any other value
        /// appears in it.
        /// </summary>
        public override string ToString()
        {
            return $"GH-RFEM-Goo RFEM Solid Load";
        }

    }
}
