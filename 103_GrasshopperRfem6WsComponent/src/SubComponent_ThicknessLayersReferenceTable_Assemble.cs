namespace GrasshopperRfem6WsComponent
{
    /// <summary>
    /// Class representing the subcomponent for assembling thickness layers reference tables from the RFEM format.
    /// </summary>
    public class SubComponent_ThicknessLayersReferenceTable_Assemble : Parametric_FEM_Toolbox.UIWidgets.SubComponent
    {
        /// <summary>
        /// Gets the name of the subcomponent.
        /// </summary>
        public override string name()
        {
            // Two units are named "Assemble" and "Extract" across these layer subcomponents, one
            // per class.
            return "Assemble";
        }
        /// <summary>
        /// Gets the display name of the subcomponent.
        /// </summary>
        public override string display_name()
        {
            // As in the other subcomponents, the display name is the internal name.
            return name();
        }
        /// <summary>
        /// Registers the evaluation unit for thickness layers reference table.
        /// </summary>
        /// <param name="unitManager"></param>
        public override void registerEvaluationUnits(Parametric_FEM_Toolbox.UIWidgets.EvaluationUnitManager unitManager)
        {
            // The description string identifies the unit as assembling a layer entry.
            Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit EU = new Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit(this.name(), this.display_name(), $"Assemble Thickness Layers Reference Table.");

            //register evaluation unit
            unitManager.RegisterUnit(EU);

            // register relevant
            SetInput(EU);
            // These input names are reused verbatim as output names in the layer extract
            // subcomponent. Keeping them aligned lets an entry be assembled and read back under
            // the same labels.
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
            // This string carries either E_THICKNESS_TYPE_DIRECTLY or the id of a thickness used
            // as the layer.
            unit.RegisterInputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_String(),
                p_name: $"Thickness Type - Layer",
                p_nickname: $"Thick-Type",
                p_description: $"Optional input for layers - definition of type of thickness (String) - E_THICKNESS_TYPE_DIRECTLY or id of the thicknesses which should be used as layer ",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );
            unit.RegisterInputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_Integer(),
                p_name: $"Material No. - Layer",
                p_nickname: $"L-Material No.",
                p_description: $"Optional input for layers - definition of material index number",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );
            // Layer thickness is in metres.
            unit.RegisterInputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_Number(),
                p_name: $"Thickness t - Layer",
                p_nickname: $"t",
                p_description: $"Optional input for layers - definition of layer thickness [m]",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );
            // The layer direction is a rotation of the x-axis in radians.
            unit.RegisterInputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_Number(),
                p_name: $"Direction x - Layer",
                p_nickname: $"ß",
                p_description: $"Optional input for layers - definition of rotation of x-axis of the layer [rad]",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );
            unit.RegisterInputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_String(),
                p_name: $"Comment - Layer",
                p_nickname: $"L-Comment",
                p_description: $"Optional input for layers - comment for specific layer",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );

            // set all inputs as optional
            unit.Inputs.ForEach(i =>
            {
                // Every input is optional, so the unit still runs with nothing connected. Each
                // field then takes the default declared in PerformAutomaticRead.
                i.Parameter.Optional = true;
            });

        }

        /// <summary>
        /// Sets the output for the evaluation unit.
        /// </summary>
        protected void SetOutput(Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit unit)
        {
            //RFEM output
            unit.RegisterOutputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_GenericObject(),
                p_name: $"Thickness Layers Reference Table",
                p_nickname: $"Thickness Layers Reference Table",
                p_description: $"RFEM Thickness Layers Reference Table",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );

        }

        /// <summary>
        /// Performs automatic reading from the given RFEM object and sets the output data.
        /// </summary>
        private static void PerformAutomaticRead(Grasshopper.Kernel.IGH_DataAccess DA, Goo_Thickness_Layers_Reference_Table gooObject)
        {
            //unpacked inputs of GH component and set specification flag to indicate whether the parameter was set
            string thickness_type = string.Empty;
            // GetData returns whether a value was supplied. That result becomes the matching
            // Specified flag, so an unconnected input leaves its flag false.
            gooObject.thickness_type_or_idSpecified = DA.GetData("Thickness Type - Layer", ref thickness_type);
            // The default 0 stays in the local variable when no material is supplied.
            int material = 0;
            gooObject.materialSpecified = DA.GetData("Material No. - Layer", ref material);
            // With no input the thickness stays 0.0 and thicknessSpecified is false.
            double thickness_layer = 0.0;
            gooObject.thicknessSpecified = DA.GetData("Thickness t - Layer", ref thickness_layer);
            // The direction value from GetData fills the wrapper's angle field.
            double direction = 0.0;
            gooObject.angleSpecified = DA.GetData("Direction x - Layer", ref direction);
            // With no input the comment stays empty and commentSpecified is false.
            string comment = string.Empty;
            gooObject.commentSpecified = DA.GetData("Comment - Layer", ref comment);

            // assign data to wrapper
            gooObject.thickness_type_or_id = thickness_type;
            // Values are assigned whether or not their flag is set. An unset field therefore holds
            // its default, and only the flag shows it was absent.
            gooObject.material = material;
            gooObject.thickness = thickness_layer;
            // The direction is stored as angle in radians.
            gooObject.angle = direction;
            gooObject.comment = comment;
        }//PerformAutomaticRead
    }//SubComponent_ThicknessLayersReferenceTable_Assemble

}
