/*
 * Represents one surfaces contact entry of the Zennefen.WS.Rfem6.Model namespace as a Grasshopper
 * data item. It holds two groups of surface numbers, a contact type number and a comment, each
 * with a Specified flag. Duplicate copies the item field by field, and CastTo turns no into an int
 * or GH_Integer.
 */
using Grasshopper.Kernel.Types;
using System;

namespace GrasshopperRfem6WsComponent
{
    public class Goo_Surfaces_Contact : GH_Goo<object>, IRfemGoo
    {
        public int no { get; set; }
        /// <summary>
        /// The two groups are separate arrays. Nothing here checks that they are non-null,
        /// non-empty or disjoint, so the same surface number may appear in both.
        /// </summary>
        public int[] surfaces_group1 { get; set; }
        public int[] surfaces_group2 { get; set; }
        public int surfaces_contact_type { get; set; }
        public string comment { get; set; }
        public bool noSpecified { get; set; }
        public bool surfaces_group1Specified { get; set; }
        public bool surfaces_group2Specified { get; set; }
        public bool surfaces_contact_typeSpecified { get; set; }
        public bool commentSpecified { get; set; }

        public override string TypeName
        {
            get { return "RFEM Surfaces Contact"; }
        }
        public override string TypeDescription
        {
            get { return "Generated RFEM Surfaces Contact"; }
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
        /// surfaces_group1 and surfaces_group2 are assigned by reference. The copy therefore sees
        /// any later edit to either array made through the original.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new Goo_Surfaces_Contact()
            {
                no = this.no,
                noSpecified = this.noSpecified,
                surfaces_group1 = this.surfaces_group1,
                surfaces_group1Specified = this.surfaces_group1Specified,
                surfaces_group2 = this.surfaces_group2,
                surfaces_group2Specified = this.surfaces_group2Specified,
                surfaces_contact_type = this.surfaces_contact_type,
                surfaces_contact_typeSpecified = this.surfaces_contact_typeSpecified,
                comment = this.comment,
                commentSpecified = this.commentSpecified,
            };

        }

        /// <summary>
        /// Returns the entry number for int or GH_Integer targets, so no = 9 gives 9.
        /// surfaces_contact_type is never the value that comes out, even though it is also an int.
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
            return $"GH-RFEM-Goo RFEM Surfaces Contact";
        }

    }
}
