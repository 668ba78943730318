/*
 * Wraps one line support as a Grasshopper data item: a Rhino curve plus a number, line references,
 * a coordinate system, spring, rotational restraint, nonlinearity and friction values, and a
 * comment, each paired with a bool property of the same name ending in Specified. Duplicate builds
 * a new instance from every value and flag. CastTo lets the item feed Grasshopper integer inputs
 * by handing over its number. The type reports itself as always valid. Nothing here compares a
 * value with its flag, so setting a value leaves its flag as it was.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using System;

namespace GrasshopperRfem6WsComponent
{
    /// <summary>
    /// A GH Goo wrapping the RFEM Line Support.
    /// 线支撑
    /// </summary>
    public class Goo_Line_Support : GH_Goo<object>, IRfemGoo
    {
        /// <summary>
        /// 线
        /// </summary>
        public Curve curve { get; set; }
        /// 节点编号。
        public int no { get; set; }
        /// 构件所在线的标识
        public int[] lines { get; set; }
        /// 线支撑的坐标系统类型。开放枚举
        public Zennefen.WS.Rfem6.Model.line_support_coordinate_system coordinate_system { get; set; }
        /// 线支撑和其局部坐标系统轴的旋转角度。
        public double x_axis_rotation { get; set; }
        /// 沿着线支撑的局部 x 轴的平移抗力
        public double spring_x { get; set; }
        /// 沿着线支撑的局部 y 轴的平移抗力
        public double spring_y { get; set; }
        /// 沿着线支撑的局部 z 轴的平移抗力
        public double spring_z { get; set; }
        /// 围绕线支撑的局部 x 轴的旋转约束支撑值
        public double rotational_restraint_x { get; set; }
        /// 围绕线支撑的局部 y 轴的旋转约束支撑值
        public double rotational_restraint_y { get; set; }
        /// 围绕线支撑的局部 z 轴的旋转约束支撑值
        public double rotational_restraint_z { get; set; }
        /// 线支撑的非线性局部 x 轴。开放枚举。
        public Zennefen.WS.Rfem6.Model.line_support_spring_x_nonlinearity spring_x_nonlinearity { get; set; }
        /// 线支撑的非线性局部 y 轴。开放枚举。
        public Zennefen.WS.Rfem6.Model.line_support_spring_y_nonlinearity spring_y_nonlinearity { get; set; }
        /// 线支撑的非线性局部 z 轴。开放枚举。
        public Zennefen.WS.Rfem6.Model.line_support_spring_z_nonlinearity spring_z_nonlinearity { get; set; }
        /// 线支撑的非线性局部 x 轴。开放枚举。
        public Zennefen.WS.Rfem6.Model.line_support_rotational_restraint_x_nonlinearity rotational_restraint_x_nonlinearity { get; set; }
        /// 线支撑的非线性局部 y 轴。开放枚举。
        public Zennefen.WS.Rfem6.Model.line_support_rotational_restraint_y_nonlinearity rotational_restraint_y_nonlinearity { get; set; }
        /// 线支撑的非线性局部 z 轴。开放枚举。
        public Zennefen.WS.Rfem6.Model.line_support_rotational_restraint_z_nonlinearity rotational_restraint_z_nonlinearity { get; set; }
        /// 系数
        public double friction_coefficient_x { get; set; }
        /// 系数
        public double friction_coefficient_y { get; set; }
        /// 系数
        public double friction_coefficient_z { get; set; }
        /// 评论
        public string comment { get; set; }


        /// <summary>
        /// Each flag pairs with the value property of the same name without the suffix. Every flag
        /// starts false, and within this class the flags are only copied by Duplicate, so a value
        /// assigned on its own keeps its flag false.
        /// </summary>
        public bool curveSpecified { get; set; }
        public bool noSpecified { get; set; }
        public bool linesSpecified { get; set; }
        public bool coordinate_systemSpecified { get; set; }
        public bool x_axis_rotationSpecified { get; set; }
        public bool spring_xSpecified { get; set; }
        public bool spring_ySpecified { get; set; }
        public bool spring_zSpecified { get; set; }
        public bool rotational_restraint_xSpecified { get; set; }
        public bool rotational_restraint_ySpecified { get; set; }
        public bool rotational_restraint_zSpecified { get; set; }
        public bool spring_x_nonlinearitySpecified { get; set; }
        public bool spring_y_nonlinearitySpecified { get; set; }
        public bool spring_z_nonlinearitySpecified { get; set; }
        public bool rotational_restraint_x_nonlinearitySpecified { get; set; }
        public bool rotational_restraint_y_nonlinearitySpecified { get; set; }
        public bool rotational_restraint_z_nonlinearitySpecified { get; set; }
        public bool friction_coefficient_xSpecified { get; set; }
        public bool friction_coefficient_ySpecified { get; set; }
        public bool friction_coefficient_zSpecified { get; set; }
        public bool commentSpecified { get; set; }

        /// <summary>
        /// Both strings are constant and do not depend on the wrapped values.
        /// </summary>
        public override string TypeName { get { return "RFEM Line Support"; } }
        public override string TypeDescription { get { return "Generated RFEM Line Support"; } }

        /// <summary>
        /// Validity is fixed at true with an empty reason, so an item with a null curve, a zero
        /// number or null lines still counts as valid; no value is checked here.
        /// </summary>
        public override bool IsValid { get { return true; } }
        public override string IsValidWhyNot { get { return string.Empty; } }

        /// <summary>
        /// Returns a new Goo_Line_Support with each value and flag copied one for one. curve and
        /// lines are reference types, so the copy and the source share the same Curve object and
        /// the same int array, and a change to an element of lines shows through both.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            // A property added to the class needs a line here for itself and its flag, or the copy
            // gets the default value of its type.
            return new Goo_Line_Support()
            {
                curve = this.curve,
                curveSpecified = this.curveSpecified,
                no = this.no,
                noSpecified = this.noSpecified,
                lines = this.lines,
                linesSpecified = this.linesSpecified,
                coordinate_system = this.coordinate_system,
                coordinate_systemSpecified = this.coordinate_systemSpecified,
                x_axis_rotation = this.x_axis_rotation,
                x_axis_rotationSpecified = this.x_axis_rotationSpecified,
                spring_x = this.spring_x,
                spring_xSpecified = this.spring_xSpecified,
                spring_y = this.spring_y,
                spring_ySpecified = this.spring_ySpecified,
                spring_z = this.spring_z,
                spring_zSpecified = this.spring_zSpecified,
                rotational_restraint_x = this.rotational_restraint_x,
                rotational_restraint_xSpecified = this.rotational_restraint_xSpecified,
                rotational_restraint_y = this.rotational_restraint_y,
                rotational_restraint_ySpecified = this.rotational_restraint_ySpecified,
                rotational_restraint_z = this.rotational_restraint_z,
                rotational_restraint_zSpecified = this.rotational_restraint_zSpecified,
                spring_x_nonlinearity = this.spring_x_nonlinearity,
                spring_x_nonlinearitySpecified = this.spring_x_nonlinearitySpecified,
                spring_y_nonlinearity = this.spring_y_nonlinearity,
                spring_y_nonlinearitySpecified = this.spring_y_nonlinearitySpecified,
                spring_z_nonlinearity = this.spring_z_nonlinearity,
                spring_z_nonlinearitySpecified = this.spring_z_nonlinearitySpecified,
                rotational_restraint_x_nonlinearity = this.rotational_restraint_x_nonlinearity,
                rotational_restraint_x_nonlinearitySpecified = this.rotational_restraint_x_nonlinearitySpecified,
                rotational_restraint_y_nonlinearity = this.rotational_restraint_y_nonlinearity,
                rotational_restraint_y_nonlinearitySpecified = this.rotational_restraint_y_nonlinearitySpecified,
                rotational_restraint_z_nonlinearity = this.rotational_restraint_z_nonlinearity,
                rotational_restraint_z_nonlinearitySpecified = this.rotational_restraint_z_nonlinearitySpecified,
                friction_coefficient_x = this.friction_coefficient_x,
                friction_coefficient_xSpecified = this.friction_coefficient_xSpecified,
                friction_coefficient_y = this.friction_coefficient_y,
                friction_coefficient_ySpecified = this.friction_coefficient_ySpecified,
                friction_coefficient_z = this.friction_coefficient_z,
                friction_coefficient_zSpecified = this.friction_coefficient_zSpecified,
                comment = this.comment,
                commentSpecified = this.commentSpecified,
            };
        }

        /// <summary>
        /// Converts this item to an integer using the support's number no. With no = 5, an int
        /// target receives 5 and a GH_Integer target receives a GH_Integer holding 5. Any other
        /// target type returns false and leaves target untouched.
        /// </summary>
        public override bool CastTo<Q>(ref Q target)
        {
            Type ttype = typeof(Q);

            // Only these two exact types match, so an int? or a double target falls through to
            // false.
            if (ttype == typeof(int) || ttype == typeof(GH_Integer))
            {
                // Boxing no into an object lets one variable hold either the plain int or the
                // wrapper before the single generic cast below.
                object result = no;
                if (ttype == typeof(GH_Integer))
                {
                    result = new GH_Integer(no);
                }

                // result's runtime type is exactly Q on both paths: a boxed int unboxes to int,
                // and a GH_Integer reference casts to GH_Integer. This cast therefore does not
                // throw.
                target = (Q)result;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns a fixed label that names the type only, so two supports with different numbers
        /// print the same text.
        /// </summary>
        public override string ToString()
        {
            return "GH-RFEM-Goo RFEM Line Support";
        }

    }
}
