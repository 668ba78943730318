/*
 * Wraps one surface eccentricity entry from the Zennefen.WS.Rfem6.Model namespace as a Grasshopper
 * data item. It holds an offset and a thickness alignment along with a number and a comment. Each
 * value has its own Specified flag, and only the number can be cast out.
 */
using Grasshopper.Kernel.Types;
using System;

namespace GrasshopperRfem6WsComponent
{
    public class Goo_Surface_Eccentricity : GH_Goo<object>, IRfemGoo
    {
        public int no { get; set; }
        public double offset { get; set; }
        public Zennefen.WS.Rfem6.Model.surface_eccentricity_thickness_alignment thickness_alignment { get; set; }
        public string comment { get; set; }
        public bool noSpecified { get; set; }
        public bool offsetSpecified { get; set; }
        public bool thickness_alignmentSpecified { get; set; }
        public bool commentSpecified { get; set; }

        public override string TypeName
        {
            get { return "RFEM Surface Eccentricity"; }
        }
        public override string TypeDescription
        {
            get { return "Generated RFEM Surface Eccentricity"; }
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
        /// Pairs each value with its flag. An offset of 0.0 with offsetSpecified false is copied
        /// exactly so, which keeps "zero" and "unset" distinct in the copy as well.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new Goo_Surface_Eccentricity()
            {
                no = this.no,
                noSpecified = this.noSpecified,
                offset = this.offset,
                offsetSpecified = this.offsetSpecified,
                thickness_alignment = this.thickness_alignment,
                thickness_alignmentSpecified = this.thickness_alignmentSpecified,
                comment = this.comment,
                commentSpecified = this.commentSpecified,
            };

        }

        /// <summary>
        /// Succeeds for int and GH_Integer only. With no = 2 the result is 2 or a GH_Integer of 2,
        /// and every other target returns false.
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
            return $"GH-RFEM-Goo RFEM Surface Eccentricity";
        }

    }
}
