/*
 * Wraps a load combination as a Grasshopper data item: a name, analysis-settings, design-situation
 * and initial-state fields, a comment, and an items array that pairs load case numbers with
 * factors, each field with a Specified flag. Goo_Load_Combination_Items is the element type of
 * that array and holds a load case number, a factor and their two flags. Duplicate on the
 * combination calls Duplicate on each item. CastTo on the combination yields its number as an int
 * or a GH_Integer; the item type does not override CastTo.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using System;

namespace GrasshopperRfem6WsComponent
{
    /// <summary>
    /// A GH Goo wrapping the RFEM Load Combination.
    /// 荷载组合
    /// </summary>
    public class Goo_Load_Combination : GH_Goo<object>, IRfemGoo
    {
        /// <summary>
        /// 节点编号。
        /// </summary>
        public int no { get; set; }
        /// 唯一名称
        public string name { get; set; }
        /// <summary>
        /// Entry order is kept through Duplicate, because Array.ConvertAll maps the array index for
        /// index.
        /// </summary>
        public Goo_Load_Combination_Items[] items { get; set; }
        /// 静态分析设置的编号。
        public int static_analysis_settings { get; set; }
        /// 开放枚举
        public int design_situation { get; set; }
        /// 考虑荷载组合过程中初始状态的标志
        public bool consider_initial_state { get; set; }
        /// 引用的 id
        public int initial_state_case { get; set; }
        /// 评论
        public string comment { get; set; }

        public bool noSpecified { get; set; }
        public bool nameSpecified { get; set; }
        public bool itemsSpecified { get; set; }
        public bool static_analysis_settingsSpecified { get; set; }
        public bool design_situationSpecified { get; set; }
        public bool consider_initial_stateSpecified { get; set; }
        public bool initial_state_caseSpecified { get; set; }
        public bool commentSpecified { get; set; }


        public override string TypeName { get { return "RFEM Load Combination"; } }
        public override string TypeDescription { get { return "Generated RFEM Load Combination"; } }

        public override bool IsValid { get { return true; } }
        public override string IsValidWhyNot { get { return string.Empty; } }

        /// <summary>
        /// A null items array stays null and a null entry stays null, so Duplicate is never called
        /// on a missing element.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            // The items array and its entries are cloned for the copy, so editing an
            // item's factor through one instance does not affect the other.
            return new Goo_Load_Combination()
            {
                no = this.no,
                noSpecified = this.noSpecified,
                name = this.name,
                nameSpecified = this.nameSpecified,
                items = this.items == null ? null : Array.ConvertAll(this.items, i => i == null ? null : (Goo_Load_Combination_Items)i.Duplicate()),
                itemsSpecified = this.itemsSpecified,
                static_analysis_settings = this.static_analysis_settings,
                static_analysis_settingsSpecified = this.static_analysis_settingsSpecified,
                design_situation = this.design_situation,
                design_situationSpecified = this.design_situationSpecified,
                consider_initial_state = this.consider_initial_state,
                consider_initial_stateSpecified = this.consider_initial_stateSpecified,
                initial_state_case = this.initial_state_case,
                initial_state_caseSpecified = this.initial_state_caseSpecified,
                comment = this.comment,
                commentSpecified = this.commentSpecified,
            };
        }

        /// <summary>
        /// For no = 2, an int target receives 2 and a GH_Integer target receives a new GH_Integer
        /// holding 2. Any other target returns false.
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

                target = (Q)result;
                return true;
            }

            return false;
        }

        public override string ToString()
        {
            return "GH-RFEM-Goo RFEM Load Combination";
        }

    }
    /// <summary>
    /// Element type of Goo_Load_Combination.items. It does not implement IRfemGoo and does not
    /// override CastTo, so this class adds no conversion to an integer.
    /// </summary>
    public class Goo_Load_Combination_Items : GH_Goo<object>
    {
        public int load_case { get; set; }
        public double factor { get; set; }
        public bool load_caseSpecified { get; set; }
        public bool factorSpecified { get; set; }
        public override string TypeName { get { return "RFEM Load Combination Items"; } }
        public override string TypeDescription { get { return "Generated RFEM Load Combination Items"; } }

        public override bool IsValid { get { return true; } }
        public override string IsValidWhyNot { get { return string.Empty; } }

        /// <summary>
        /// load_case is an int and factor a double, so the new item holds only copied values and
        /// nothing shared with the source.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new Goo_Load_Combination_Items()
            {
                load_case = this.load_case,
                load_caseSpecified = this.load_caseSpecified,
                factor = this.factor,
                factorSpecified = this.factorSpecified,
            };
        }
        /// <summary>
        /// Fixed label that shows neither the load case nor the factor.
        /// </summary>
        public override string ToString()
        {
            return "GH-RFEM-Goo RFEM Load Combination Items";
        }
    }
}
