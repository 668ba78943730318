/*
 * Wraps one solid gas entry from the Zennefen.WS.Rfem6.Model namespace as a Grasshopper data item
 * so it can pass along Grasshopper wires. Each value sits beside a matching Specified flag.
 * Duplicate copies values and flags pair by pair, and CastTo lets the item be read as its number,
 * no, where an integer is expected. IsValid always returns true, so no content is ever rejected as
 * invalid.
 */
using Grasshopper.Kernel.Types;
using System;

namespace GrasshopperRfem6WsComponent
{
    public class Goo_Solid_Gas : GH_Goo<object>, IRfemGoo
    {
        public int no { get; set; }
        public int[] solids { get; set; }
        public double pressure { get; set; }
        public double temperature { get; set; }
        public string comment { get; set; }
        public bool noSpecified { get; set; }
        public bool solidsSpecified { get; set; }
        public bool pressureSpecified { get; set; }
        public bool temperatureSpecified { get; set; }
        public bool commentSpecified { get; set; }

        public override string TypeName
        {
            get { return "RFEM Solid Gas"; }
        }
        public override string TypeDescription
        {
            get { return "Generated RFEM Solid Gas"; }
        }
        public override bool IsValid
        {
            get { return true; }
        }
        public override string IsValidWhyNot
        {
            get { return String.Empty; }
        }


        /// <summary>
        /// Builds a new item with the same values and flags. solids is assigned by reference, so
        /// both items share one array, and writing an element through either shows in the other.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new Goo_Solid_Gas()
            {
                no = this.no,
                noSpecified = this.noSpecified,
                solids = this.solids,
                solidsSpecified = this.solidsSpecified,
                pressure = this.pressure,
                pressureSpecified = this.pressureSpecified,
                temperature = this.temperature,
                temperatureSpecified = this.temperatureSpecified,
                comment = this.comment,
                commentSpecified = this.commentSpecified,
            };

        }

        /// <summary>
        /// Succeeds only for int and GH_Integer. With no = 5, asking for int yields 5 and asking
        /// for GH_Integer yields a new GH_Integer holding 5. Any other target returns false and
        /// leaves target untouched.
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
            return $"GH-RFEM-Goo RFEM Solid Gas";
        }

    }
}
