/*
 * Supplies the metadata Grasshopper reads about this plug-in assembly by overriding
 * GH_AssemblyInfo properties: a display name, an icon from the project's embedded resources, an
 * identifier and author details, each returned as a constant.
 */
namespace GrasshopperRfem6WsComponent
{
    public class GrasshopperRfem6WsPluginInfo : Grasshopper.Kernel.GH_AssemblyInfo
    {
        public override string Name
        {
            get
            {
                return "GrasshopperRfem6WsPlugin";
            }
        }
        public override System.Drawing.Bitmap Icon
        {
            get
            {
                // The bitmap is taken from the generated Properties.Resources class.
                return Properties.Resources.Rfem6Image;
            }
        }

        public override string Description
        {
            get
            {
                return "";
            }
        }

        public override System.Guid Id
        {
            get
            {
                // Parsed from a fixed string, so every call yields the same identifier.
                return new System.Guid("0b90119d-0df7-4ffb-b629-49b818197c39");
            }
        }

        public override string AuthorName
        {
            get
            {
                return "Example Vendor Ltd";
            }
        }

        public override string AuthorContact
        {
            get
            {
                return "";
            }
        }
    }
}
