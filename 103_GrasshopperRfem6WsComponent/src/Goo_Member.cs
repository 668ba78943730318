/*
 * Wraps one structural member as a Grasshopper data item. It holds a Rhino curve, a number,
 * cross-section and line references, type and rotation settings, hinge, eccentricity, nonlinearity
 * and stiffness references, and steel, aluminum and timber design settings, each paired with a
 * Specified flag. Most fields are plain int numbers, and nothing here checks their range or
 * matches them against any other object. Duplicate rebuilds an instance from every value and flag.
 * CastTo hands the member's number to integer inputs.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using System;

namespace GrasshopperRfem6WsComponent
{
    /// <summary>
    /// A GH Goo wrapping the RFEM Member.
    /// 构件
    /// </summary>
    public class Goo_Member : GH_Goo<object>, IRfemGoo
    {
        /// <summary>
        /// 线
        /// </summary>
        public Curve curve { get; set; }
        /// 节点编号。
        public int no { get; set; }
        /// 横截面分布类型
        public Zennefen.WS.Rfem6.Model.member_cross_section_distribution_type cross_section_distribution_type { get; set; }
        /// 起点的截面索引
        public int cross_section_start { get; set; }
        /// 终点处的横截面的索引
        public int cross_section_end { get; set; }
        /// 构件所在线的索引
        public int line { get; set; }
        /// 构件的类型。 开放枚举。
        public Zennefen.WS.Rfem6.Model.member_type type { get; set; }
        /// 局部轴 x 方向的旋转规范类型
        public Zennefen.WS.Rfem6.Model.member_rotation_specification_type rotation_specification_type { get; set; }
        /// y 和 z 方向的局部轴围绕 x 方向上的局部轴旋转的角度（以度为单位）。当 rotation_specification_type 设置为以下值时会被使用： - ST member_rotation_specification_type. MBRS_ANGLE - member_rotation_specification_type .MEMBER_RECTANGULAR_EXPLICIT_ROTATION_POINT
        public double rotation_angle { get; set; }
        /// 帮助点的节点索引，以此来定义局部轴是如何从y - 方向到 z-方向旋转的。当rotation_specification_type 被设置为const member_rotation_specification_typeMEMBER_ROTATION_RELATIVE_TO_HELP_POINT时会被使用。
        public int rotation_help_node { get; set; }
        /// y 和 z 方向的方向上的物理局部轴的旋转类型。当 rotation_specification_type 设置为 MEMBER_RECTANGULAR_RELATIVE_ROTATION_POINT 或MEMBER_RECTANGULAR_RELATIVE_COMPONENT_WISE_ROTATION_POINT 值时得被使用。
        public Zennefen.WS.Rfem6.Model.member_rotation_plane_type rotation_plane_type { get; set; }
        /// 帮助面的表面索引，以此来定义局部轴如何从 y-方向到 z-方向旋转。当rotation_specification_type被设置为member_rotation_specification_type.MEMBER_ROTATION_RELATIVE_TO_HELP_SURFACE 时会被使用
        public int rotation_surface { get; set; }
        /// 物理的局部 y 方向被定位到的表面参考平面。
        public Zennefen.WS.Rfem6.Model.member_rotation_surface_plane_type rotation_surface_plane_type { get; set; }
        /// 参考到起点的构件铰接的索引
        public int member_hinge_start { get; set; }
        /// 参考到终点处的构件铰接的索引
        public int member_hinge_end { get; set; }
        /// 参考到起点的构件偏心率的索引
        public int member_eccentricity_start { get; set; }
        /// 参考到终点处的构件偏心率的索引。
        public int member_eccentricity_end { get; set; }
        /// 构件非线性的编号
        public int member_nonlinearity { get; set; }
        /// 构件类型刚度类型中定义的刚度编号
        public int member_type_definable_stiffness { get; set; }
        /// 评论
        public string comment { get; set; }
        /// 钢构有效长度类型编号。
        public int steel_effective_lengths { get; set; }
        /// 钢结构边界条件类型的编号。
        public int steel_boundary_conditions { get; set; }
        ///  钢构件极限状态设计配置 ID
        public int member_steel_design_uls_configuration { get; set; }
        /// 铝构件有效长度类型编号。
        public int aluminum_effective_lengths { get; set; }
        /// 铝构件极限状态设计配置 ID。
        public int member_aluminum_design_uls_configuration { get; set; }
        /// 木质构件应力分析配置 ID。
        public int stress_analysis_configuration { get; set; }
        /// 木有效长度类型编号。
        public int timber_effective_lengths { get; set; }
        /// 原木服务等级类型编号。
        public int timber_service_class { get; set; }
        /// 原木服务条件类型编号。
        public int timber_service_conditions { get; set; }
        /// 木材水分等级类型编号。
        public int timber_moisture_class { get; set; }
        /// 木质构件极限状态设计配置 ID。
        public int member_timber_design_uls_configuration { get; set; }


        /// <summary>
        /// The flags pair one for one with the properties above, in the same order, and within this
        /// class are only copied by Duplicate. Each starts false, so an int reference at 0 with its
        /// flag false looks the same as an untouched field.
        /// </summary>
        public bool curveSpecified { get; set; }
        public bool noSpecified { get; set; }
        /// <summary>
        /// cross_section_start and cross_section_end have separate flags, and the distribution type
        /// has its own, so the class does not require the end to be given when the start is.
        /// </summary>
        public bool cross_section_distribution_typeSpecified { get; set; }
        public bool cross_section_startSpecified { get; set; }
        public bool cross_section_endSpecified { get; set; }
        public bool lineSpecified { get; set; }
        public bool typeSpecified { get; set; }
        /// <summary>
        /// The rotation fields each carry their own flag, so rotation_angle, rotation_help_node,
        /// rotation_surface and the two plane types can be set independently of
        /// rotation_specification_type; the class ties none of them to the chosen specification
        /// type.
        /// </summary>
        public bool rotation_specification_typeSpecified { get; set; }
        public bool rotation_angleSpecified { get; set; }
        public bool rotation_help_nodeSpecified { get; set; }
        public bool rotation_plane_typeSpecified { get; set; }
        public bool rotation_surfaceSpecified { get; set; }
        public bool rotation_surface_plane_typeSpecified { get; set; }
        /// <summary>
        /// The start and end hinge and eccentricity references each have their own flag, so one end
        /// can be given while the other is left unset.
        /// </summary>
        public bool member_hinge_startSpecified { get; set; }
        public bool member_hinge_endSpecified { get; set; }
        public bool member_eccentricity_startSpecified { get; set; }
        public bool member_eccentricity_endSpecified { get; set; }
        public bool member_nonlinearitySpecified { get; set; }
        public bool member_type_definable_stiffnessSpecified { get; set; }
        public bool commentSpecified { get; set; }
        /// <summary>
        /// The flags from here cover the design settings in groups: steel, then aluminum, then
        /// timber. Nothing here stops steel and timber settings from being set on the same member.
        /// </summary>
        public bool steel_effective_lengthsSpecified { get; set; }
        public bool steel_boundary_conditionsSpecified { get; set; }
        public bool member_steel_design_uls_configurationSpecified { get; set; }
        public bool aluminum_effective_lengthsSpecified { get; set; }
        public bool member_aluminum_design_uls_configurationSpecified { get; set; }
        public bool stress_analysis_configurationSpecified { get; set; }
        public bool timber_effective_lengthsSpecified { get; set; }
        public bool timber_service_classSpecified { get; set; }
        public bool timber_service_conditionsSpecified { get; set; }
        public bool timber_moisture_classSpecified { get; set; }
        public bool member_timber_design_uls_configurationSpecified { get; set; }

        /// <summary>
        /// Constant names for this data type, the same for every member instance.
        /// </summary>
        public override string TypeName { get { return "RFEM Member"; } }
        public override string TypeDescription { get { return "Generated RFEM Member"; } }

        /// <summary>
        /// Always valid with an empty reason, so a member with a null curve or a
        /// cross_section_start of 0 is not rejected here.
        /// </summary>
        public override bool IsValid { get { return true; } }
        public override string IsValidWhyNot { get { return string.Empty; } }

        /// <summary>
        /// Returns a new Goo_Member with each of the 31 values and 31 flags copied. curve is a
        /// reference type, so the copy points to the same Curve object as the source, and changing
        /// that object through either instance affects both. The int, double and string fields are
        /// independent after the copy.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            // Each property added to Goo_Member needs a line here for itself and its flag, or the
            // copy falls back to the default value of its type.
            return new Goo_Member()
            {
                curve = this.curve,
                curveSpecified = this.curveSpecified,
                no = this.no,
                noSpecified = this.noSpecified,
                cross_section_distribution_type = this.cross_section_distribution_type,
                cross_section_distribution_typeSpecified = this.cross_section_distribution_typeSpecified,
                cross_section_start = this.cross_section_start,
                cross_section_startSpecified = this.cross_section_startSpecified,
                cross_section_end = this.cross_section_end,
                cross_section_endSpecified = this.cross_section_endSpecified,
                line = this.line,
                lineSpecified = this.lineSpecified,
                type = this.type,
                typeSpecified = this.typeSpecified,
                rotation_specification_type = this.rotation_specification_type,
                rotation_specification_typeSpecified = this.rotation_specification_typeSpecified,
                rotation_angle = this.rotation_angle,
                rotation_angleSpecified = this.rotation_angleSpecified,
                rotation_help_node = this.rotation_help_node,
                rotation_help_nodeSpecified = this.rotation_help_nodeSpecified,
                rotation_plane_type = this.rotation_plane_type,
                rotation_plane_typeSpecified = this.rotation_plane_typeSpecified,
                rotation_surface = this.rotation_surface,
                rotation_surfaceSpecified = this.rotation_surfaceSpecified,
                rotation_surface_plane_type = this.rotation_surface_plane_type,
                rotation_surface_plane_typeSpecified = this.rotation_surface_plane_typeSpecified,
                member_hinge_start = this.member_hinge_start,
                member_hinge_startSpecified = this.member_hinge_startSpecified,
                member_hinge_end = this.member_hinge_end,
                member_hinge_endSpecified = this.member_hinge_endSpecified,
                member_eccentricity_start = this.member_eccentricity_start,
                member_eccentricity_startSpecified = this.member_eccentricity_startSpecified,
                member_eccentricity_end = this.member_eccentricity_end,
                member_eccentricity_endSpecified = this.member_eccentricity_endSpecified,
                member_nonlinearity = this.member_nonlinearity,
                member_nonlinearitySpecified = this.member_nonlinearitySpecified,
                member_type_definable_stiffness = this.member_type_definable_stiffness,
                member_type_definable_stiffnessSpecified = this.member_type_definable_stiffnessSpecified,
                comment = this.comment,
                commentSpecified = this.commentSpecified,
                steel_effective_lengths = this.steel_effective_lengths,
                steel_effective_lengthsSpecified = this.steel_effective_lengthsSpecified,
                steel_boundary_conditions = this.steel_boundary_conditions,
                steel_boundary_conditionsSpecified = this.steel_boundary_conditionsSpecified,
                member_steel_design_uls_configuration = this.member_steel_design_uls_configuration,
                member_steel_design_uls_configurationSpecified = this.member_steel_design_uls_configurationSpecified,
                aluminum_effective_lengths = this.aluminum_effective_lengths,
                aluminum_effective_lengthsSpecified = this.aluminum_effective_lengthsSpecified,
                member_aluminum_design_uls_configuration = this.member_aluminum_design_uls_configuration,
                member_aluminum_design_uls_configurationSpecified = this.member_aluminum_design_uls_configurationSpecified,
                stress_analysis_configuration = this.stress_analysis_configuration,
                stress_analysis_configurationSpecified = this.stress_analysis_configurationSpecified,
                timber_effective_lengths = this.timber_effective_lengths,
                timber_effective_lengthsSpecified = this.timber_effective_lengthsSpecified,
                timber_service_class = this.timber_service_class,
                timber_service_classSpecified = this.timber_service_classSpecified,
                timber_service_conditions = this.timber_service_conditions,
                timber_service_conditionsSpecified = this.timber_service_conditionsSpecified,
                timber_moisture_class = this.timber_moisture_class,
                timber_moisture_classSpecified = this.timber_moisture_classSpecified,
                member_timber_design_uls_configuration = this.member_timber_design_uls_configuration,
                member_timber_design_uls_configurationSpecified = this.member_timber_design_uls_configurationSpecified,
            };
        }

        /// <summary>
        /// Only int and GH_Integer are supported, and both carry no. For no = 12, an int target
        /// becomes 12 and a GH_Integer target becomes a new GH_Integer holding 12. Any other type,
        /// including Curve or GH_Curve, returns false, so the curve is not offered through this
        /// cast.
        /// </summary>
        public override bool CastTo<Q>(ref Q target)
        {
            Type ttype = typeof(Q);

            if (ttype == typeof(int) || ttype == typeof(GH_Integer))
            {
                // Boxed so one object variable can hold either result before the single cast to Q.
                object result = no;
                if (ttype == typeof(GH_Integer))
                {
                    result = new GH_Integer(no);
                }

                // result's runtime type matches Q on both paths, so this cast does not throw.
                target = (Q)result;
                return true;
            }

            // target keeps whatever value it had on entry.
            return false;
        }

        /// <summary>
        /// Fixed label that omits the number and the curve, so members shown as text look alike.
        /// </summary>
        public override string ToString()
        {
            return "GH-RFEM-Goo RFEM Member";
        }

    }
}
