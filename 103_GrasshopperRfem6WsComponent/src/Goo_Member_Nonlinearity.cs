/*
 * Wraps one member nonlinearity as a Grasshopper goo. It holds a type setting of an RFEM model
 * type plus slippage, tension force and compression force values, each with a ...Specified flag
 * that is set separately from the value. Duplicate copies every value and flag, and CastTo exposes
 * only no.
 */
using Grasshopper.Kernel.Types;
using Zennefen.WS.Rfem6.Model;

namespace GrasshopperRfem6WsComponent
{
    public class Goo_Member_Nonlinearity : GH_Goo<object>, IRfemGoo
    {
        public int no { get; set; }
        public member_nonlinearity_type type { get; set; }
        /// <summary>
        /// slippage and the two forces are stored without checks. They are kept even when type does
        /// not use them.
        /// </summary>
        public double slippage { get; set; }
        public double tension_force { get; set; }
        public double compression_force { get; set; }
        public string comment { get; set; }
        /// <summary>
        /// Every flag starts false. A tension_force of 50 with tension_forceSpecified false is
        /// still marked as not given.
        /// </summary>
        public bool noSpecified { get; set; }
        public bool typeSpecified { get; set; }
        public bool slippageSpecified { get; set; }
        public bool tension_forceSpecified { get; set; }
        public bool compression_forceSpecified { get; set; }
        public bool commentSpecified { get; set; }

        public override string TypeName
        {
            get
            {
                return "RFEM Member Nonlinearity";
            }
        }

        public override string TypeDescription
        {
            get
            {
                return "Generated RFEM Member Nonlinearity";
            }
        }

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
        /// Returns a new instance with each value and its flag copied in pairs.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new Goo_Member_Nonlinearity {
                no = no,
                noSpecified = noSpecified,
                type = type,
                typeSpecified = typeSpecified,
                slippage = slippage,
                slippageSpecified = slippageSpecified,
                tension_force = tension_force,
                tension_forceSpecified = tension_forceSpecified,
                compression_force = compression_force,
                compression_forceSpecified = compression_forceSpecified,
                comment = comment,
                commentSpecified = commentSpecified
            };
        }

        /// <summary>
        /// With no = 6 and Q = int, target becomes 6 and the method returns true. With any other Q
        /// except GH_Integer, it returns false and target is left unchanged.
        /// </summary>
        public override bool CastTo<Q>(ref Q target)
        {
            if(typeof(Q) == typeof(int) || typeof(Q) == typeof(GH_Integer))
            {
                object val = no;
                if(typeof(Q) == typeof(GH_Integer))
                    val = new GH_Integer(no);
                
                target= (Q)val;
                return true;
            }
        return false; }

        public override string ToString()
        {
            return "GH-RFEM-Goo" + " RFEM Member Nonlinearity";
        }
    }
}
