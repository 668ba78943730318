/*
 * Defines the two modes of a Grasshopper sub-component for a surface eccentricity. Assemble turns
 * four optional inputs (number, offset ez, thickness alignment and comment) into a
 * Goo_Surface_Eccentricity, and Extract splits such an object back into the same four values. Each
 * mode registers one evaluation unit under its name and then adds its inputs and outputs to that
 * unit. The parameter names given at registration are also the keys the read and write helpers
 * pass to IGH_DataAccess, so both places must keep the same spelling.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Zennefen.WS.Rfem6.Model;
using Parametric_FEM_Toolbox.UIWidgets;

namespace GrasshopperRfem6WsComponent
{
    /// <summary>
    /// Assemble Component
    /// </summary>
    public class SubComponent_SurfaceEccentricity_Assemble : SubComponent
    {
        /// <summary>
        /// The returned text becomes the unit name passed to EvaluationUnit. The Extract class
        /// returns "Extract", so this value is what tells the two modes apart.
        /// </summary>
        override public string name()
        {
            return "Assemble";
        }

        override public string display_name()
        {
            return "Assemble";
        }

        override public void registerEvaluationUnits(EvaluationUnitManager unitManager)
        {
            // The same unit object is registered first and then filled by SetInput and SetOutput,
            // so the parameters end up on the registered unit.
            EvaluationUnit unit = new EvaluationUnit(this.name(), this.display_name(), "Assemble Surface Eccentricity.", null);
            unitManager.RegisterUnit(unit);

            /* create inputs */
            this.SetInput(unit);

            /* create outputs */
            this.SetOutput(unit);
        }

        override public void OnComponentLoaded()
        {
        }

        /// <summary>
        /// Define all input parameter for this component
        /// </summary>
        /// <param name="unit"></param>
        protected void SetInput(EvaluationUnit unit)
        {
            /* Input parameters */
            unit.RegisterInputParam(new Param_Integer(), "Surface Eccentricity No.", "No.", "Optional index number", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Offset ez", "ez", "Input for offset [m]", GH_ParamAccess.item);
            // Carried as an integer so that a value list can drive it. PerformAutomaticRead casts
            // it to surface_eccentricity_thickness_alignment.
            unit.RegisterInputParam(new Param_Integer(), "Thickness alignment", "Algmnt.", "Alignment of the surface (ValueList)", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_String(), "Comment", "Comment", "Optional comment", GH_ParamAccess.item);

            // Index 2 is the thickness alignment input only because of the registration order
            // above (No. 0, ez 1, alignment 2, comment 3). Reordering the registrations means
            // changing this index.
            unit.Inputs[2].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.surface_eccentricity_thickness_alignment));

            // Every input is optional, so the component can run with any subset connected. Missing
            // inputs are then recorded through the Specified flags in PerformAutomaticRead.
            unit.Inputs
                .ForEach(i => i.Parameter.Optional = true);
        }

        /// <summary>
        /// Define all output parameter for this component
        /// </summary>
        /// <param name="unit"></param>
        protected void SetOutput(EvaluationUnit unit)
        {
            /* Outputs parameters */
            unit.RegisterOutputParam(
                new Param_GenericObject(),
                "Surface Eccentricity",
                "Surface Eccentricity",
                "RFEM Surface Eccentricity",
                GH_ParamAccess.item);
        }

        /// <summary>
        /// If the related parameter is set, then this parameter will be changed to the deived value
        /// </summary>
        /// <param name="DA"></param>
        /// <param name="gooObject"></param>
        private static void PerformAutomaticRead(Grasshopper.Kernel.IGH_DataAccess DA, Goo_Surface_Eccentricity gooObject)
        {
            // These defaults are what get stored when an input is not connected. For example, with
            // only ez = 0.25 given, no stays 0, thickness_alignment is cast from 0, comment stays
            // empty, and only offsetSpecified is true.
            int no = 0;
            int thickness_alignment = 0;
            double offset = 0.0;
            string comment = string.Empty;
            // GetData returns whether a value was actually retrieved, so each Specified flag
            // records which inputs were supplied and tells an unset input apart from an explicit
            // zero. The lookup is by name, which must match SetInput.
            gooObject.noSpecified = DA.GetData("Surface Eccentricity No.", ref no);
            gooObject.offsetSpecified = DA.GetData("Offset ez", ref offset);
            gooObject.thickness_alignmentSpecified = DA.GetData("Thickness alignment", ref thickness_alignment);
            gooObject.commentSpecified = DA.GetData("Comment", ref comment);

            gooObject.no = no;
            gooObject.offset = offset;
            // A plain cast: any integer, including one outside the enum's defined members, is
            // stored without error.
            gooObject.thickness_alignment = (surface_eccentricity_thickness_alignment)thickness_alignment;
            gooObject.comment = comment;
        }
    }

    /// <summary>
    /// Extract Component
    /// </summary>
    public class SubComponent_SurfaceEccentricity_Extract : SubComponent
    {
        override public string name()
        {
            return "Extract";
        }

        override public string display_name()
        {
            return "Extract";
        }

        override public void registerEvaluationUnits(EvaluationUnitManager unitManager)
        {
            EvaluationUnit unit = new EvaluationUnit(this.name(), this.display_name(), "Extract Surface Eccentricity.", null);
            unitManager.RegisterUnit(unit);

            /* create inputs */
            this.SetInput(unit);

            /* create outputs */
            this.SetOutput(unit);
        }

        override public void OnComponentLoaded()
        {
        }

        protected void SetInput(EvaluationUnit unit)
        {
            // Expects a single surface eccentricity object. The outputs below mirror the Assemble
            // inputs by name.
            unit.RegisterInputParam(new Param_GenericObject(), "Surface Eccentricity", "Surface Eccentricity", "RFEM Surface Eccentricity", GH_ParamAccess.item);
        }

        protected void SetOutput(EvaluationUnit unit)
        {
            /* Outputs parameters */
            unit.RegisterOutputParam(new Param_Integer(), "Surface Eccentricity No.", "No.", "Optional index number", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "Offset ez", "ez", "Input for offset [m]", GH_ParamAccess.item);
            // Registered as an integer output to match the Assemble input, although
            // PerformAutomaticRead hands it the enum-typed field.
            unit.RegisterOutputParam(new Param_Integer(), "Thickness alignment", "Algmnt.", "Alignment of the surface (ValueList)", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_String(), "Comment", "Comment", "Optional comment", GH_ParamAccess.item);
        }

        private static void PerformAutomaticRead(Grasshopper.Kernel.IGH_DataAccess DA, Goo_Surface_Eccentricity gooObject)
        {
            // All four values are written whatever the Specified flags say, so a field never
            // supplied in Assemble comes out as its default, e.g. 0 for No. Each name must match
            // one registered in SetOutput.
            DA.SetData("Surface Eccentricity No.", gooObject.no);
            DA.SetData("Offset ez", gooObject.offset);
            DA.SetData("Thickness alignment", gooObject.thickness_alignment);
            DA.SetData("Comment", gooObject.comment);
        }
    }
}
