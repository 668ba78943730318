namespace GrasshopperRfem6WsComponent
{
    /// <summary>
    /// Class representing the thickness layers reference table extraction subcomponent.
    /// </summary>
    public class SubComponent_ThicknessLayersReferenceTable_Extract : Parametric_FEM_Toolbox.UIWidgets.SubComponent
    {
        /// <summary>
        /// Gets the name of the subcomponent.
        /// </summary>
        public override string name()
        {
            // The layer extract subcomponent also uses the name "Extract", the same as the surface
            // extract subcomponent.
            return "Extract";
        }

        /// <summary>
        /// Gets the display name of the subcomponent.
        /// </summary>
        public override string display_name()
        {
            // The display name matches name().
            return name();
        }

        /// <summary>
        /// Registers the evaluation unit for the thickness layers reference table extraction.
        /// </summary>
        public override void registerEvaluationUnits(Parametric_FEM_Toolbox.UIWidgets.EvaluationUnitManager unitManager)
        {
            // The unit is registered with name, display name and a description, like the other
            // subcomponents.
            Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit EU = new Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit(this.name(), this.display_name(), $"Extract Thickness Layers Reference Table.");

            //register evaluation unit
            unitManager.RegisterUnit(EU);

            // register relevant
            SetInput(EU);
            // The output names registered here are the keys PerformAutomaticRead writes to and
            // must stay identical to them.
            SetOutput(EU);

        }

        /// <summary>
        /// Method called when the component is loaded.
        /// </summary>
        public override void OnComponentLoaded()
        {
        }

        /// <summary>
        /// Sets the input for the evaluation unit.
        /// </summary>
        protected void SetInput(Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit unit)
        {
            // The single input is a generic object, like the surface extract input.
            unit.RegisterInputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_GenericObject(),
                p_name: $"Thickness Layers Reference Table",
                p_nickname: $"Thickness Layers Reference Table",
                p_description: $"RFEM Thickness Layers Reference Table",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );
        }

        /// <summary>
        /// Sets the output for the evaluation unit.
        /// </summary>
        protected void SetOutput(Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit unit)
        {
            //RFEM output
            unit.RegisterOutputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_String(),
                p_name: $"Thickness Type - Layer",
                p_nickname: $"Thick-Type",
                p_description: $"Optional input for layers - definition of type of thickness (String) - E_THICKNESS_TYPE_DIRECTLY or id of the thicknesses which should be used as layer ",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );
            // The material number is an integer output. An entry assembled without a material
            // reads back as 0.
            unit.RegisterOutputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_Integer(),
                p_name: $"Material No. - Layer",
                p_nickname: $"L-Material No.",
                p_description: $"Optional input for layers - definition of material index number",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );
            // Layer thickness is in metres.
            unit.RegisterOutputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_Number(),
                p_name: $"Thickness t - Layer",
                p_nickname: $"t",
                p_description: $"Optional input for layers - definition of layer thickness [m]",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );
            // The direction output is in radians and is filled from the wrapper's angle field.
            unit.RegisterOutputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_Number(),
                p_name: $"Direction x - Layer",
                p_nickname: $"ß",
                p_description: $"Optional input for layers - definition of rotation of x-axis of the layer [rad]",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );
            // The descriptions here are the same text as the assemble inputs, including the word
            // "input".
            unit.RegisterOutputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_String(),
                p_name: $"Comment - Layer",
                p_nickname: $"L-Comment",
                p_description: $"Optional input for layers - comment for specific layer",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );


        }

        /// <summary>
        /// Performs automatic reading from the given RFEM object and sets the output data.
        /// </summary>
        private static void PerformAutomaticRead(Grasshopper.Kernel.IGH_DataAccess DA, Goo_Thickness_Layers_Reference_Table gooObject)
        {
            //set object data
            DA.SetData("Thickness Type - Layer", gooObject.thickness_type_or_id);
            // The Specified flags are not consulted here. Fields that were never supplied are
            // written out with their stored defaults, such as 0, 0.0 or an empty string.
            DA.SetData("Material No. - Layer", gooObject.material);
            // The thickness is read from gooObject.thickness, which the assemble subcomponent
            // fills from "Thickness t - Layer".
            DA.SetData("Thickness t - Layer", gooObject.thickness);
            // The assemble subcomponent stores the "Direction x - Layer" value as angle, and it is
            // written back here under the same name.
            DA.SetData("Direction x - Layer", gooObject.angle);
            // The comment is written without checking commentSpecified.
            DA.SetData("Comment - Layer", gooObject.comment);

        }//PerformAutomaticRead
    }//SubComponent_ThicknessLayersReferenceTable_Extract

}
