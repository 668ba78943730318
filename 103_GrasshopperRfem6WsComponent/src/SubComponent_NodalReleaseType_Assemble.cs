/*
 * Defines the Assemble mode of a nodal release type component. It declares seventeen optional
 * inputs and one generic output on an evaluation unit, then copies the input values into a
 * Goo_Nodal_Release_Type. registerEvaluationUnits creates the unit, registers it with the manager,
 * and then calls SetInput and SetOutput to attach parameters to that same unit. The read routine
 * pulls each input by its registered name and records in a matching Specified flag whether a value
 * arrived. It then stores each value, casting integer choices to the model's enum types. The names
 * used in the read routine must match the names registered in SetInput exactly.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Parametric_FEM_Toolbox.UIWidgets;
using System;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_NodalReleaseType_Assemble : SubComponent
    {
        public override string name()
        {
            return "Assemble";
        }

        public override string display_name()
        {
            return "Assemble";
        }

        /// <summary>
        /// Creates the single evaluation unit for this mode under the name returned by name() and
        /// registers it. Only then is it filled through SetInput and SetOutput; both helpers
        /// receive the same unit object, so the parameters they add belong to the registered unit.
        /// </summary>
        public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
        {
            EvaluationUnit unit = new EvaluationUnit(name(), display_name(), "Assemble Nodal Release Type.", null);
            unitManager.RegisterUnit(unit);

            SetInput(unit);
            SetOutput(unit);
        }

        public override void OnComponentLoaded()
        {
        }

        /// <summary>
        /// Registers inputs in a fixed order that the index-based lines below depend on: 0 is the
        /// number and 1 the coordinate system. Positions 2 to 7 hold the three translational and
        /// three rotational values, 8 to 13 the six nonlinearity choices, 14 the axis object type,
        /// 15 the object number and 16 the comment.
        /// </summary>
        protected void SetInput(EvaluationUnit unit)
        {
            unit.RegisterInputParam(new Param_Integer(), "Nodal Release Type No.", "No.",
                "Index number", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_String(), "Coordinate system", "CS",
                "Optional coordinate system (\"Local\" or index number of the coordinate system \"1\"=Global)", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Translational Spring x", "u-x",
                "u-x [N/m] | Free: 0 | Rigid: inf", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Translational Spring y", "u-y",
                "u-y [N/m] | Free: 0 | Rigid: inf", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Translational Spring z", "u-z",
                "u-z [N/m] | Free: 0 | Rigid: inf", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Rotational Restraint x", "φ-x",
                "φ-x [N/m] | Free: 0 | Rigid: inf", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Rotational Restraint y", "φ-y",
                "φ-y [N/m] | Free: 0 | Rigid: inf", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Rotational Restraint z", "φ-z",
                "φ-z [N/m] | Free: 0 | Rigid: inf", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Nonlinearity u-x", "NL u-x", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported",
                GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Nonlinearity u-y", "NL u-y", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported",
                GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Nonlinearity u-z", "NL u-z", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported",
                GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Nonlinearity phi-x", "NL phi-x", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported",
                GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Nonlinearity phi-y", "NL phi-y", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported",
                GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Nonlinearity phi-z", "NL phi-z", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported",
                GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Local axis system", "Axis type", "Object type the local axis system is reffered to (ValueList)",
                GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Object No.", "Obj No.", "Object number related to the object type",
                GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_String(), "Comment", "Comment", "Optional comment",
                GH_ParamAccess.item);

            // Attaches enum value lists to inputs 8 to 14 by position. u-x, u-y and u-z pair with
            // the n, vy and vz axial release enums, and phi-x, phi-y and phi-z with the mt, my and
            // mz moment release enums. Inserting or moving a registration above would attach a
            // list to a different input.
            unit.Inputs[8].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.nodal_release_type_axial_release_n_nonlinearity));
            unit.Inputs[9].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.nodal_release_type_axial_release_vy_nonlinearity));
            unit.Inputs[10].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.nodal_release_type_axial_release_vz_nonlinearity));
            unit.Inputs[11].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.nodal_release_type_moment_release_mt_nonlinearity));
            unit.Inputs[12].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.nodal_release_type_moment_release_my_nonlinearity));
            unit.Inputs[13].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.nodal_release_type_moment_release_mz_nonlinearity));
            unit.Inputs[14].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.nodal_release_type_local_axis_system_object_type));

            // Every input, including the number, is optional, so the component can run with any
            // subset connected. An unset input is told apart through its Specified flag in the
            // read routine.
            unit.Inputs.ForEach(i => i.Parameter.Optional = true);

            // The arguments 8 and 16 are positions in the registration order above (the first
            // nonlinearity input and the comment), so changing that order changes which inputs
            // they refer to.
            UtilitiesHelper.SetExtendableMenu(unit, 0, "More", 8, 16, true, true);
        }

        protected void SetOutput(EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_GenericObject(), "Nodal Release Type", "Nodal Release Type",
                "RFEM Nodal Release Type", GH_ParamAccess.item);
        }

        /// <summary>
        /// Fills gooObject from the component inputs in two passes: first every input is read into
        /// a local, then every local is copied onto the object. Inputs are looked up by their full
        /// registered name, not by index.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Nodal_Release_Type gooObject)
        {
            // All integer locals start at 0, so an input left empty puts 0 on the object. For the
            // enum fields this means the enum is cast from 0.
            int nodal_release_type_no = 0;
            int axial_release_n_nonlinearity = nodal_release_type_no;
            int axial_release_vy_nonlinearity = nodal_release_type_no;
            int axial_release_vz_nonlinearity = nodal_release_type_no;
            int moment_release_mt_nonlinearity = nodal_release_type_no;
            int moment_release_my_nonlinearity = nodal_release_type_no;
            int moment_release_mz_nonlinearity = nodal_release_type_no;
            int local_axis_system_object_type = nodal_release_type_no;
            int local_axis_system_reference_object = nodal_release_type_no;

            // Spring and restraint values default to 0 when no data arrives. Since the input
            // descriptions give 0 as free, only the Specified flag tells an unset input from an
            // explicit 0.
            double axial_release_n = 0;
            double axial_release_vy = axial_release_n;
            double axial_release_vz = axial_release_n;
            double moment_release_mt = axial_release_n;
            double moment_release_my = axial_release_n;
            double moment_release_mz = axial_release_n;

            // Strings start as String.Empty, so an unconnected coordinate system or comment leaves
            // an empty string on the object.
            string coordinate_system = String.Empty;
            string comment = String.Empty;

            // GetData returns whether a value was retrieved, and that result becomes the matching
            // Specified flag. For example, an unconnected CS input leaves
            // coordinate_systemSpecified false, while coordinate_system is still set to the empty
            // string below.
            gooObject.noSpecified = DA.GetData("Nodal Release Type No.", ref nodal_release_type_no);
            gooObject.coordinate_systemSpecified = DA.GetData("Coordinate system", ref coordinate_system);
            gooObject.axial_release_nSpecified = DA.GetData("Translational Spring x", ref axial_release_n);
            gooObject.axial_release_vySpecified = DA.GetData("Translational Spring y", ref axial_release_vy);
            gooObject.axial_release_vzSpecified = DA.GetData("Translational Spring z", ref axial_release_vz);
            gooObject.moment_release_mtSpecified = DA.GetData("Rotational Restraint x", ref moment_release_mt);
            gooObject.moment_release_mySpecified = DA.GetData("Rotational Restraint y", ref moment_release_my);
            gooObject.moment_release_mzSpecified = DA.GetData("Rotational Restraint z", ref moment_release_mz);
            gooObject.axial_release_n_nonlinearitySpecified = DA.GetData("Nonlinearity u-x", ref axial_release_n_nonlinearity);
            gooObject.axial_release_vy_nonlinearitySpecified = DA.GetData("Nonlinearity u-y", ref axial_release_vy_nonlinearity);
            gooObject.axial_release_vz_nonlinearitySpecified = DA.GetData("Nonlinearity u-z", ref axial_release_vz_nonlinearity);
            gooObject.moment_release_mt_nonlinearitySpecified = DA.GetData("Nonlinearity phi-x", ref moment_release_mt_nonlinearity);
            gooObject.moment_release_my_nonlinearitySpecified = DA.GetData("Nonlinearity phi-y", ref moment_release_my_nonlinearity);
            gooObject.moment_release_mz_nonlinearitySpecified = DA.GetData("Nonlinearity phi-z", ref moment_release_mz_nonlinearity);
            gooObject.local_axis_system_object_typeSpecified = DA.GetData("Local axis system", ref local_axis_system_object_type);
            gooObject.local_axis_system_reference_objectSpecified = DA.GetData("Object No.", ref local_axis_system_reference_object);
            gooObject.commentSpecified = DA.GetData("Comment", ref comment);

            // Values are assigned unconditionally, even when their flag is false, so the defaults
            // above overwrite whatever the object held before.
            gooObject.no = nodal_release_type_no;
            gooObject.coordinate_system = coordinate_system;
            gooObject.axial_release_n = axial_release_n;
            gooObject.axial_release_vy = axial_release_vy;
            gooObject.axial_release_vz = axial_release_vz;
            gooObject.moment_release_mt = moment_release_mt;
            gooObject.moment_release_my = moment_release_my;
            gooObject.moment_release_mz = moment_release_mz;
            // Integer choices from the value lists are cast straight to the enum types. A C# enum
            // cast does not itself check that the integer is a defined member.
            gooObject.axial_release_n_nonlinearity = (Zennefen.WS.Rfem6.Model.nodal_release_type_axial_release_n_nonlinearity)axial_release_n_nonlinearity;
            gooObject.axial_release_vy_nonlinearity = (Zennefen.WS.Rfem6.Model.nodal_release_type_axial_release_vy_nonlinearity)axial_release_vy_nonlinearity;
            gooObject.axial_release_vz_nonlinearity = (Zennefen.WS.Rfem6.Model.nodal_release_type_axial_release_vz_nonlinearity)axial_release_vz_nonlinearity;
            gooObject.moment_release_mt_nonlinearity = (Zennefen.WS.Rfem6.Model.nodal_release_type_moment_release_mt_nonlinearity)moment_release_mt_nonlinearity;
            gooObject.moment_release_my_nonlinearity = (Zennefen.WS.Rfem6.Model.nodal_release_type_moment_release_my_nonlinearity)moment_release_my_nonlinearity;
            gooObject.moment_release_mz_nonlinearity = (Zennefen.WS.Rfem6.Model.nodal_release_type_moment_release_mz_nonlinearity)moment_release_mz_nonlinearity;
            gooObject.local_axis_system_object_type = (Zennefen.WS.Rfem6.Model.nodal_release_type_local_axis_system_object_type)local_axis_system_object_type;
            // The reference object number stays a plain integer; only its object type above is an
            // enum.
            gooObject.local_axis_system_reference_object = local_axis_system_reference_object;
            gooObject.comment = comment;
        }
    }
}
