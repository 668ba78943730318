/*
 * Wraps one load case as a Grasshopper data item: a number, a name, an analysis-settings number,
 * an action category, a self-weight switch and its three factors, solve and initial-state
 * settings, and a comment, each with a matching Specified flag. Duplicate copies every field into
 * a new instance. CastTo exposes the case number as an int or a GH_Integer, so the item can feed
 * integer inputs.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using System;

namespace GrasshopperRfem6WsComponent
{
    /// <summary>
    /// A GH Goo wrapping the RFEM LoadCase.
    /// 工况
    /// </summary>
    public class Goo_Load_Case : GH_Goo<object>, IRfemGoo
    {
        /// <summary>
        /// 节点编号。
        /// </summary>
        public int no { get; set; }
        /// 唯一名称
        public string name { get; set; }
        /// 静态分析设置的编号。
        public int static_analysis_settings { get; set; }
        /// 作用类别。 开放枚举。
        public string action_category { get; set; }
        /// （可选）此参数定义自重荷载案例是否以 FX，FY 和 FZ 的形式添加到荷载案例中。
        public bool self_weight_active { get; set; }
        /// X 方向的加速度
        public double self_weight_factor_x { get; set; }
        /// Y方向上的加速度
        public double self_weight_factor_y { get; set; }
        /// 在 Z 方向的加速度
        public double self_weight_factor_z { get; set; }
        /// 荷载工况求解标记
        public bool to_solve { get; set; }
        /// 考虑荷载组合过程中初始状态的标志
        public bool consider_initial_state { get; set; }
        /// 引用的 id
        public int initial_state_case { get; set; }
        /// 评论
        public string comment { get; set; }


        /// <summary>
        /// Flags start false and, within this class, are only carried across by Duplicate. Setting
        /// name, for example, leaves nameSpecified false until that flag is set as well.
        /// </summary>
        public bool noSpecified { get; set; }
        public bool nameSpecified { get; set; }
        public bool static_analysis_settingsSpecified { get; set; }
        public bool action_categorySpecified { get; set; }
        public bool self_weight_activeSpecified { get; set; }
        public bool self_weight_factor_xSpecified { get; set; }
        public bool self_weight_factor_ySpecified { get; set; }
        public bool self_weight_factor_zSpecified { get; set; }
        public bool to_solveSpecified { get; set; }
        public bool consider_initial_stateSpecified { get; set; }
        public bool initial_state_caseSpecified { get; set; }
        public bool commentSpecified { get; set; }

        public override string TypeName { get { return "RFEM Load Case"; } }
        public override string TypeDescription { get { return "Generated RFEM Load Case"; } }

        /// <summary>
        /// Always valid with an empty reason, so a load case with a null name or a number of 0 is
        /// not rejected here.
        /// </summary>
        public override bool IsValid { get { return true; } }
        public override string IsValidWhyNot { get { return string.Empty; } }

        /// <summary>
        /// Every field is an int, a bool, a double or an immutable string, so the returned copy
        /// shares no mutable state with the source.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new Goo_Load_Case()
            {
                no = this.no,
                noSpecified = this.noSpecified,
                name = this.name,
                nameSpecified = this.nameSpecified,
                static_analysis_settings = this.static_analysis_settings,
                static_analysis_settingsSpecified = this.static_analysis_settingsSpecified,
                action_category = this.action_category,
                action_categorySpecified = this.action_categorySpecified,
                self_weight_active = this.self_weight_active,
                self_weight_activeSpecified = this.self_weight_activeSpecified,
                self_weight_factor_x = this.self_weight_factor_x,
                self_weight_factor_xSpecified = this.self_weight_factor_xSpecified,
                self_weight_factor_y = this.self_weight_factor_y,
                self_weight_factor_ySpecified = this.self_weight_factor_ySpecified,
                self_weight_factor_z = this.self_weight_factor_z,
                self_weight_factor_zSpecified = this.self_weight_factor_zSpecified,
                to_solve = this.to_solve,
                to_solveSpecified = this.to_solveSpecified,
                consider_initial_state = this.consider_initial_state,
                consider_initial_stateSpecified = this.consider_initial_stateSpecified,
                initial_state_case = this.initial_state_case,
                initial_state_caseSpecified = this.initial_state_caseSpecified,
                comment = this.comment,
                commentSpecified = this.commentSpecified,
            };
        }

        /// <summary>
        /// Only int and GH_Integer targets succeed, and both carry no. For no = 3, an int target
        /// becomes 3 and a GH_Integer target wraps 3. Any other target returns false with target
        /// unchanged.
        /// </summary>
        public override bool CastTo<Q>(ref Q target)
        {
            Type ttype = typeof(Q);

            if (ttype == typeof(int) || ttype == typeof(GH_Integer))
            {
                object result = no;
                if (ttype == typeof(GH_Integer))
                {
                    result = new GH_Integer(no);
                }

                // result is a boxed int or a GH_Integer, matching Q exactly on either path, so
                // this cast does not throw.
                target = (Q)result;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Fixed label with no per-instance data in it.
        /// </summary>
        public override string ToString()
        {
            return "GH-RFEM-Goo RFEM Load Case";
        }

    }
}
