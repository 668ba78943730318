using System;
using Zennefen.WS.Rfem6.Model;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino;

namespace GrasshopperRfem6WsComponent
{
    public class Goo_Nodal_Load : GH_Goo<object>, IRfemGoo
    {
        public int no { get; set; }
        public int load_case { get; set; }
        /// <summary>
        /// Duplicate passes this same array to the copy rather than a new one, and nothing here
        /// guards against it being null.
        /// </summary>
        public int[] nodes { get; set; }
        public Zennefen.WS.Rfem6.Model.nodal_load_load_type load_type { get; set; }
        /// <summary>
        /// This is an int here, whereas the member set load keeps its coordinate_system as a
        /// string.
        /// </summary>
        public int coordinate_system { get; set; }
        public Zennefen.WS.Rfem6.Model.nodal_load_load_direction load_direction { get; set; }
        /// <summary>
        /// Magnitudes and components are independent properties; nothing in the class derives one
        /// from the others or checks that they agree.
        /// </summary>
        public double force_magnitude { get; set; }
        public double components_force_x { get; set; }
        public double components_force_y { get; set; }
        public double components_force_z { get; set; }
        public double moment_magnitude { get; set; }
        public double components_moment_x { get; set; }
        public double components_moment_y { get; set; }
        public double components_moment_z { get; set; }
        public string comment { get; set; }
        /// <summary>
        /// Each flag defaults to false and is stored and copied only, never read by this class.
        /// </summary>
        public bool noSpecified { get; set; }
        public bool load_caseSpecified { get; set; }
        public bool nodesSpecified { get; set; }
        public bool load_typeSpecified { get; set; }
        public bool coordinate_systemSpecified { get; set; }
        public bool load_directionSpecified { get; set; }
        public bool force_magnitudeSpecified { get; set; }
        public bool components_force_xSpecified { get; set; }
        public bool components_force_ySpecified { get; set; }
        public bool components_force_zSpecified { get; set; }
        public bool moment_magnitudeSpecified { get; set; }
        public bool components_moment_xSpecified { get; set; }
        public bool components_moment_ySpecified { get; set; }
        public bool components_moment_zSpecified { get; set; }
        public bool commentSpecified { get; set; }
        public override string TypeName
        {
            get
            {
                return "RFEM Nodal Load";
            }
        }
        public override string TypeDescription
        {
            get
            {
                return "Generated RFEM Nodal Load";
            }
        }
        /// <summary>
        /// Always true, even with a null nodes array or every magnitude at zero.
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
        /// Copies each of the 15 values with its flag. The nodes array stays the same object in
        /// both items, so editing its elements through one is visible through the other.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new Goo_Nodal_Load() { no = this.no, noSpecified = this.noSpecified, load_case = this.load_case, load_caseSpecified = this.load_caseSpecified, nodes = this.nodes, nodesSpecified = this.nodesSpecified, load_type = this.load_type, load_typeSpecified = this.load_typeSpecified, coordinate_system = this.coordinate_system, coordinate_systemSpecified = this.coordinate_systemSpecified, load_direction = this.load_direction, load_directionSpecified = this.load_directionSpecified, force_magnitude = this.force_magnitude, force_magnitudeSpecified = this.force_magnitudeSpecified, components_force_x = this.components_force_x, components_force_xSpecified = this.components_force_xSpecified, components_force_y = this.components_force_y, components_force_ySpecified = this.components_force_ySpecified, components_force_z = this.components_force_z, components_force_zSpecified = this.components_force_zSpecified, moment_magnitude = this.moment_magnitude, moment_magnitudeSpecified = this.moment_magnitudeSpecified, components_moment_x = this.components_moment_x, components_moment_xSpecified = this.components_moment_xSpecified, components_moment_y = this.components_moment_y, components_moment_ySpecified = this.components_moment_ySpecified, components_moment_z = this.components_moment_z, components_moment_zSpecified = this.components_moment_zSpecified, comment = this.comment, commentSpecified = this.commentSpecified };
        }

        /// <summary>
        /// For instance, no = 5 cast to GH_Integer gives a new GH_Integer(5) and true; a cast to an
        /// unrelated type such as GH_Vector gives false and leaves target unchanged.
        /// </summary>
        public override bool CastTo<Q>(ref Q target)
        {
            Type type = typeof(Q);
                
            if (type == typeof(int)
                || type == typeof(GH_Integer))
            {
                // Boxing first is what allows the cast to the type parameter Q.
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

        public override string ToString()
        {
            return $"GH-RFEM-Goo RFEM Nodal Load";
        }
    }
}
