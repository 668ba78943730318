/*
 * Holds the temperature-dependent material values that form the entries of
 * Goo_Material.temperature: global and per-axis elasticity and shear moduli, Poisson ratios,
 * specific weight, density, thermal expansion coefficients and a division-multiplication factor,
 * each with a Specified flag. Duplicate copies every value and flag into a new instance, and the
 * type reports itself as always valid. It has no number field and no CastTo override, so it offers
 * no integer conversion.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;

namespace GrasshopperRfem6WsComponent
{
    /// <summary>
    /// A GH Goo wrapping the temperature-dependent values of an RFEM Material.
    /// 材料
    /// </summary>
    public class Goo_Material_Temperature : GH_Goo<object>
    {
        /// <summary>
        /// 材料的弹性模量
        /// </summary>
        public double elasticity_modulus_global { get; set; }
        /// 材料的剪切模量
        public double shear_modulus_global { get; set; }
        /// 材料的泊松比
        public double poisson_ratio_global { get; set; }
        /// 材料**
        public double specific_weight { get; set; }
        /// 材料**
        public double mass_density { get; set; }
        /// 材料的线膨胀系数
        public double thermal_expansion_coefficient_global { get; set; }
        /// 材料沿局部 x 轴的弹性模量
        public double elasticity_modulus_x { get; set; }
        /// 材料沿局部 y 轴的弹性模量
        public double elasticity_modulus_y { get; set; }
        /// 材料沿局部 Z 轴的弹性模量
        public double elasticity_modulus_z { get; set; }
        /// 材料在局部 Y 方向上剪切模量
        public double shear_modulus_yz { get; set; }
        /// 材料在局部 X 方向上剪切模量
        public double shear_modulus_xz { get; set; }
        /// 材料剪切模量
        public double shear_modulus_xy { get; set; }
        /// 材料沿 xy 轴的泊松比
        public double poisson_ratio_xy { get; set; }
        /// 材料沿 yz 轴的泊松比
        public double poisson_ratio_yx { get; set; }
        /// 材料沿局部 x 轴的线膨胀系数
        public double thermal_expansion_coefficient_x { get; set; }
        /// 材料沿局部 y 轴的线膨胀系数
        public double thermal_expansion_coefficient_y { get; set; }
        /// 系数
        public double division_multiplication_factor { get; set; }

        /// <summary>
        /// Each flag pairs with the double of the same name without the suffix. All flags start
        /// false, so a modulus left at 0.0 and one explicitly set to 0.0 can be told apart only by
        /// the flag. Within this class the flags are only copied by Duplicate.
        /// </summary>
        public bool elasticity_modulus_globalSpecified { get; set; }
        public bool shear_modulus_globalSpecified { get; set; }
        public bool poisson_ratio_globalSpecified { get; set; }
        public bool specific_weightSpecified { get; set; }
        public bool mass_densitySpecified { get; set; }
        public bool thermal_expansion_coefficient_globalSpecified { get; set; }
        /// <summary>
        /// The flags from here to thermal_expansion_coefficient_ySpecified cover the per-axis
        /// values, separate from the global ones above. Setting elasticity_modulus_global therefore
        /// does not mark elasticity_modulus_x as given.
        /// </summary>
        public bool elasticity_modulus_xSpecified { get; set; }
        public bool elasticity_modulus_ySpecified { get; set; }
        public bool elasticity_modulus_zSpecified { get; set; }
        public bool shear_modulus_yzSpecified { get; set; }
        public bool shear_modulus_xzSpecified { get; set; }
        public bool shear_modulus_xySpecified { get; set; }
        public bool poisson_ratio_xySpecified { get; set; }
        public bool poisson_ratio_yxSpecified { get; set; }
        public bool thermal_expansion_coefficient_xSpecified { get; set; }
        public bool thermal_expansion_coefficient_ySpecified { get; set; }
        public bool division_multiplication_factorSpecified { get; set; }

        public override string TypeName { get { return "RFEM Material Temperature"; } }
        public override string TypeDescription { get { return "Generated RFEM Material Temperature"; } }

        /// <summary>
        /// No bounds are applied, so a negative modulus or any Poisson ratio still gives IsValid
        /// true and an empty reason.
        /// </summary>
        public override bool IsValid { get { return true; } }
        public override string IsValidWhyNot { get { return string.Empty; } }

        /// <summary>
        /// Every value is a double and every flag a bool, so the returned copy is independent of
        /// the source. Duplicating the owning Goo_Material does not reach this method, because that
        /// copy keeps the same temperature array.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            // A property added to the class must be listed here with its flag, or the copy gets
            // 0.0 and false for it.
            return new Goo_Material_Temperature()
            {
                elasticity_modulus_global = this.elasticity_modulus_global,
                elasticity_modulus_globalSpecified = this.elasticity_modulus_globalSpecified,
                shear_modulus_global = this.shear_modulus_global,
                shear_modulus_globalSpecified = this.shear_modulus_globalSpecified,
                poisson_ratio_global = this.poisson_ratio_global,
                poisson_ratio_globalSpecified = this.poisson_ratio_globalSpecified,
                specific_weight = this.specific_weight,
                specific_weightSpecified = this.specific_weightSpecified,
                mass_density = this.mass_density,
                mass_densitySpecified = this.mass_densitySpecified,
                thermal_expansion_coefficient_global = this.thermal_expansion_coefficient_global,
                thermal_expansion_coefficient_globalSpecified = this.thermal_expansion_coefficient_globalSpecified,
                elasticity_modulus_x = this.elasticity_modulus_x,
                elasticity_modulus_xSpecified = this.elasticity_modulus_xSpecified,
                elasticity_modulus_y = this.elasticity_modulus_y,
                elasticity_modulus_ySpecified = this.elasticity_modulus_ySpecified,
                elasticity_modulus_z = this.elasticity_modulus_z,
                elasticity_modulus_zSpecified = this.elasticity_modulus_zSpecified,
                shear_modulus_yz = this.shear_modulus_yz,
                shear_modulus_yzSpecified = this.shear_modulus_yzSpecified,
                shear_modulus_xz = this.shear_modulus_xz,
                shear_modulus_xzSpecified = this.shear_modulus_xzSpecified,
                shear_modulus_xy = this.shear_modulus_xy,
                shear_modulus_xySpecified = this.shear_modulus_xySpecified,
                poisson_ratio_xy = this.poisson_ratio_xy,
                poisson_ratio_xySpecified = this.poisson_ratio_xySpecified,
                poisson_ratio_yx = this.poisson_ratio_yx,
                poisson_ratio_yxSpecified = this.poisson_ratio_yxSpecified,
                thermal_expansion_coefficient_x = this.thermal_expansion_coefficient_x,
                thermal_expansion_coefficient_xSpecified = this.thermal_expansion_coefficient_xSpecified,
                thermal_expansion_coefficient_y = this.thermal_expansion_coefficient_y,
                thermal_expansion_coefficient_ySpecified = this.thermal_expansion_coefficient_ySpecified,
                division_multiplication_factor = this.division_multiplication_factor,
                division_multiplication_factorSpecified = this.division_multiplication_factorSpecified,
            };
        }

        /// <summary>
        /// Fixed label with none of the values in it, so all entries in a list print alike.
        /// </summary>
        public override string ToString()
        {
            return "GH-RFEM-Goo RFEM Material Temperature";
        }

    }
}
