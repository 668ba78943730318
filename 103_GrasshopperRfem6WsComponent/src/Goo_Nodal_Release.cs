using System;
using Zennefen.WS.Rfem6.Model;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino;

namespace GrasshopperRfem6WsComponent
{
    public class Goo_Nodal_Release : GH_Goo<object>, IRfemGoo
    {
        public int no { get; set; }
        /// <summary>
        /// This array and the three released_ arrays are reference types, so Duplicate passes the
        /// same four arrays to the copy.
        /// </summary>
        public int[] nodes { get; set; }
        public int nodal_release_type { get; set; }
        public int[] released_members { get; set; }
        public int[] released_surfaces { get; set; }
        public int[] released_solids { get; set; }
        public Zennefen.WS.Rfem6.Model.nodal_release_release_location release_location { get; set; }
        public string comment { get; set; }
        /// <summary>
        /// False by default; this class stores and copies the flags but never reads them.
        /// </summary>
        public bool noSpecified { get; set; }
        public bool nodesSpecified { get; set; }
        public bool nodal_release_typeSpecified { get; set; }
        public bool released_membersSpecified { get; set; }
        public bool released_surfacesSpecified { get; set; }
        public bool released_solidsSpecified { get; set; }
        public bool release_locationSpecified { get; set; }
        public bool commentSpecified { get; set; }
        public override string TypeName
        {
            get
            {
                return "RFEM Nodal Release";
            }
        }
        public override string TypeDescription
        {
            get
            {
                return "Generated RFEM Nodal Release";
            }
        }
        /// <summary>
        /// Always true, even if every array is null.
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
        /// Makes a shallow copy: the ints, the enum and the string are copied, while nodes,
        /// released_members, released_surfaces and released_solids remain shared between the two
        /// items.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new Goo_Nodal_Release() { no = this.no, noSpecified = this.noSpecified, nodes = this.nodes, nodesSpecified = this.nodesSpecified, nodal_release_type = this.nodal_release_type, nodal_release_typeSpecified = this.nodal_release_typeSpecified, released_members = this.released_members, released_membersSpecified = this.released_membersSpecified, released_surfaces = this.released_surfaces, released_surfacesSpecified = this.released_surfacesSpecified, released_solids = this.released_solids, released_solidsSpecified = this.released_solidsSpecified, release_location = this.release_location, release_locationSpecified = this.release_locationSpecified, comment = this.comment, commentSpecified = this.commentSpecified };
        }

        /// <summary>
        /// For example, no = 9 gives 9 as an int or a new GH_Integer(9), returning true; any other
        /// target returns false.
        /// </summary>
        public override bool CastTo<Q>(ref Q target)
        {
            Type type = typeof(Q);
                
            if (type == typeof(int)
                || type == typeof(GH_Integer))
            {
                var res = (object)this.no;
                if (type == typeof(GH_Integer))
                {
                    res = new GH_Integer(this.no);
                }
                target = (Q)res;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns fixed text regardless of the values.
        /// </summary>
        public override string ToString()
        {
            return $"GH-RFEM-Goo RFEM Nodal Release";
        }
    }
}
