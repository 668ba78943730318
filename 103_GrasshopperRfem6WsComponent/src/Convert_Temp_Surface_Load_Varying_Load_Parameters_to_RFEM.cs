/*
 * Pairs Assemble and Extract modes for the parameters of a surface load that varies in Z. Assemble
 * builds a Goo_Surface_Load_Varying_Load_Parameters from an optional Z coordinate, delta-Z length
 * and load p, and Extract returns those three numbers from such an object. Each mode registers one
 * evaluation unit and adds its parameters to it, and the parameter names double as the keys for
 * reading and writing through IGH_DataAccess. The fields map as Distance Z to distance, Delta-Z to
 * delta_distance and Load p to magnitude.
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
    public class SubComponent_SurfaceLoadVaryingLoadParameters_Assemble : SubComponent
    {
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
            // The unit is registered and then filled by SetInput and SetOutput, so inputs and
            // outputs are attached to the registered instance.
            EvaluationUnit unit = new EvaluationUnit(this.name(), this.display_name(), "Assemble Surface Load Varying Load Parameters.", null);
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
            unit.RegisterInputParam(new Param_Number(), "Distance Z", "Z", "Z Koordinate for load distribution \"Varying in Z\" [m]", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Delta-Z", "delta-Z", "Delta Z length for load distribution \"Varying in Z\" [m]", GH_ParamAccess.item);
            // Lengths are in metres and the load in N/m² as described. PerformAutomaticRead copies
            // the numbers without any unit conversion.
            unit.RegisterInputParam(new Param_Number(), "Load p", "p", "Load p for load distribution \"Varying in Z\" [N/m²]", GH_ParamAccess.item);

            // All three inputs are optional, so a missing one leaves its default and clears its
            // Specified flag instead of blocking the component.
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
                "Surface Load Varying Load Parameters",
                "Surface Load Varying Load Parameters",
                "RFEM Surface Load Varying Load Parameters",
                GH_ParamAccess.item);
        }

        /// <summary>
        /// If the related parameter is set, then this parameter will be changed to the deived value
        /// </summary>
        /// <param name="DA"></param>
        /// <param name="gooObject"></param>
        private static void PerformAutomaticRead(Grasshopper.Kernel.IGH_DataAccess DA, Goo_Surface_Load_Varying_Load_Parameters gooObject)
        {
            // Each value starts at 0.0, which is what gets stored when its input is missing. For
            // example, with only Load p = 1500 given, distance and delta_distance stay 0.0 and
            // only magnitudeSpecified is true.
            double magnitude = 0.0;
            double delta_distance = 0.0;
            double distance = 0.0;
            // GetData returns whether the named input delivered a value, which becomes the
            // matching Specified flag. The names must match the ones registered in SetInput.
            gooObject.distanceSpecified = DA.GetData("Distance Z", ref distance);
            gooObject.delta_distanceSpecified = DA.GetData("Delta-Z", ref delta_distance);
            gooObject.magnitudeSpecified = DA.GetData("Load p", ref magnitude);

            // Values are assigned even when not supplied, so the Specified flags, not the numbers,
            // show whether an input was given.
            gooObject.distance = distance;
            gooObject.delta_distance = delta_distance;
            gooObject.magnitude = magnitude;
        }
    }

    /// <summary>
    /// Extract Component
    /// </summary>
    public class SubComponent_SurfaceLoadVaryingLoadParameters_Extract : SubComponent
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
            EvaluationUnit unit = new EvaluationUnit(this.name(), this.display_name(), "Extract Surface Load Varying Load Parameters.", null);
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
            // Takes one varying-load parameter object, whose three fields are written to the
            // outputs below.
            unit.RegisterInputParam(new Param_GenericObject(), "Surface Load Varying Load Parameters", "Surface Load Varying Load Parameters", "RFEM Surface Load Varying Load Parameters", GH_ParamAccess.item);
        }

        protected void SetOutput(EvaluationUnit unit)
        {
            /* Outputs parameters */
            unit.RegisterOutputParam(new Param_Number(), "Distance Z", "Z", "Z Koordinate for load distribution \"Varying in Z\" [m]", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "Delta-Z", "delta-Z", "Delta Z length for load distribution \"Varying in Z\" [m]", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "Load p", "p", "Load p for load distribution \"Varying in Z\" [N/m²]", GH_ParamAccess.item);
        }

        private static void PerformAutomaticRead(Grasshopper.Kernel.IGH_DataAccess DA, Goo_Surface_Load_Varying_Load_Parameters gooObject)
        {
            // Writes all three fields regardless of their Specified flags, so an unset field
            // appears as 0.0. The names must match those registered in SetOutput.
            DA.SetData("Distance Z", gooObject.distance);
            DA.SetData("Delta-Z", gooObject.delta_distance);
            DA.SetData("Load p", gooObject.magnitude);
        }
    }
}
