/*
 * Defines the "Assemble" evaluation unit for a line mesh refinement: seven optional inputs feed
 * one generic output. registerEvaluationUnits creates and registers the unit, then SetInput and
 * SetOutput attach the parameters to it. PerformAutomaticRead looks each input up by its
 * registered name, so the name strings in SetInput and PerformAutomaticRead must stay identical.
 * For every field it stores both the value and a matching Specified flag that records whether the
 * input supplied data.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Parametric_FEM_Toolbox.UIWidgets;
using System;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_LineMeshRefinement_Assemble : SubComponent
    {
        public override string name()
        {
            return "Assemble";
        }
        public override string display_name()
        {
            return "Assemble";
        }

        public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
        {
            EvaluationUnit unit = new EvaluationUnit(name(), display_name(), "Assemble Line Mesh Refinement.");
            unitManager.RegisterUnit(unit);

            SetInput(unit);
            SetOutput(unit);
        }
        public override void OnComponentLoaded()
        { }
        protected void SetInput(EvaluationUnit unit)
        {
            unit.RegisterInputParam(new Param_Integer(), "Mesh Refinement No.", "No.", "Optional index number", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Refinement Type", "Type", "Mesh refinement type (ValueList)", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Target Length", "L_FE", "Target length of FE [m] for target length type", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Number Layers", "m", "Amount of layers ", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Number of FE", "n_FE", "Number of finite elements for number of finite elements type", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Number of rows", "n_Rows", "Number of rows for gradually input type", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_String(), "Comment", "Comment", "Optional comment", GH_ParamAccess.item);

            // Inputs[1] is the second registered input, "Refinement Type". The index follows
            // registration order, so inserting or moving an input above it would attach the enum
            // list to the wrong parameter.
            unit.Inputs[1].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.line_mesh_refinement_type));

            // Every input is optional, so the unit can run with any of them empty;
            // PerformAutomaticRead then keeps the default for that field and sets its Specified
            // flag to false.
            unit.Inputs.ForEach(i => { i.Parameter.Optional = true; });
        }
        protected void SetOutput(EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_GenericObject(), "Line Mesh Refinement", "Line Mesh Refinement", "RFEM Line Mesh Refinement");
        }
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Line_Mesh_Refinement line_mesh_refinement)
        {
            // These defaults remain when an input is empty: the numbers stay 0 and the comment
            // stays "".
            int no = default;
            int type = default;
            int n_FE = default;
            int n_layers = default;
            int n_rows = default;
            double target_length = default;
            string comment = "";

            // GetData returns true only when the input delivered a value, and that result becomes
            // the Specified flag, so a 0 with a false flag means the input was not given rather
            // than zero.
            line_mesh_refinement.noSpecified = DA.GetData("Mesh Refinement No.", ref no);
            line_mesh_refinement.typeSpecified = DA.GetData("Refinement Type", ref type);
            line_mesh_refinement.target_lengthSpecified = DA.GetData("Target Length", ref target_length);
            line_mesh_refinement.number_of_layersSpecified = DA.GetData("Number Layers", ref n_layers);
            line_mesh_refinement.elements_finite_elementsSpecified = DA.GetData("Number of FE", ref n_FE);
            line_mesh_refinement.gradual_rowsSpecified = DA.GetData("Number of rows", ref n_rows);
            line_mesh_refinement.commentSpecified = DA.GetData("Comment", ref comment);

            line_mesh_refinement.no = no;
            // The integer is cast straight to the enum with no range check. Input 2, for example,
            // becomes the member whose underlying value is 2, and an empty input yields the member
            // with value 0.
            line_mesh_refinement.type = (Zennefen.WS.Rfem6.Model.line_mesh_refinement_type)type;
            line_mesh_refinement.target_length = target_length;
            line_mesh_refinement.number_of_layers = n_layers;
            line_mesh_refinement.elements_finite_elements = n_FE;
            line_mesh_refinement.gradual_rows = n_rows;
            line_mesh_refinement.comment = comment;
        }
    }
}
