/*
 * Wraps a material as a Grasshopper data item: a number, a name, a user-defined flag, a model and
 * a definition type, a comment, and an array of Goo_Material_Temperature values, each with a
 * Specified flag. Duplicate copies each field into a new instance. CastTo exposes the material
 * number as an int or a GH_Integer.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using System;

namespace GrasshopperRfem6WsComponent
{
    /// <summary>
    /// A GH Goo wrapping the RFEM Material.
    /// 材料
    /// </summary>
    public class Goo_Material : GH_Goo<object>, IRfemGoo
    {
        /// <summary>
        /// 节点编号。
        /// </summary>
        public int no { get; set; }
        /// <summary>
        /// 唯一名称
        /// </summary>
        public string name { get; set; }
        /// 用户自定义材料的标志
        public bool user_defined { get; set; }
        /// 材料模型 ID。 开放枚举。
        public Zennefen.WS.Rfem6.Model.material_material_model material_model { get; set; }
        /// 评论
        public string comment { get; set; }
        /// 材料定义类型。开放枚举。
        public Zennefen.WS.Rfem6.Model.material_definition_type definition_type { get; set; }
        /// <summary>
        /// Holds Goo_Material_Temperature entries; nothing here checks that the array is non-null
        /// or has any particular length.
        /// </summary>
        public Goo_Material_Temperature[] temperature { get; set; }


        public bool noSpecified { get; set; }
        public bool nameSpecified { get; set; }
        public bool user_definedSpecified { get; set; }
        public bool material_modelSpecified { get; set; }
        public bool commentSpecified { get; set; }
        public bool definition_typeSpecified { get; set; }
        public bool temperatureSpecified { get; set; }

        public override string TypeName { get { return "RFEM Material"; } }
        public override string TypeDescription { get { return "Generated RFEM Material"; } }

        public override bool IsValid { get { return true; } }
        public override string IsValidWhyNot { get { return string.Empty; } }

        /// <summary>
        /// temperature is assigned as the same array reference rather than copied entry by entry.
        /// The copy and the source therefore share the array and its entries, and editing one
        /// entry's modulus through either instance shows in both.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new Goo_Material()
            {
                no = this.no,
                noSpecified = this.noSpecified,
                name = this.name,
                nameSpecified = this.nameSpecified,
                user_defined = this.user_defined,
                user_definedSpecified = this.user_definedSpecified,
                material_model = this.material_model,
                material_modelSpecified = this.material_modelSpecified,
                comment = this.comment,
                commentSpecified = this.commentSpecified,
                definition_type = this.definition_type,
                definition_typeSpecified = this.definition_typeSpecified,
                temperature = this.temperature,
                temperatureSpecified = this.temperatureSpecified,
            };
        }

        /// <summary>
        /// For no = 1, an int target gets 1 and a GH_Integer target gets a GH_Integer holding 1.
        /// Any other target returns false and leaves target unchanged.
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
            return "GH-RFEM-Goo RFEM Material";
        }

    }
}
