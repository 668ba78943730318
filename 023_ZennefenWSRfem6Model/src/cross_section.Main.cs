/*
 * Holds one cross section's data as private fields, nearly all of them a double followed by a bool
 * flag, and turns the last group of them into public properties that XmlSerializer writes in
 * ascending Order and reads back. Every setter stores its value and then calls
 * RaisePropertyChanged with its own property name, so a listener hears each assignment, unchanged
 * values included. A value property and its Specified property form a pair: the value reaches the
 * XML only while the flag is true, so callers set both, and the serializer sets the flag when it
 * reads the element. name, no and comment have no flag; no is always written, and the two strings
 * are left out when null.
 */
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    // The main piece of cross_section: the backing fields that the other pieces use, its class
    // attributes, the change notification that they raise, and the members that 103 maps and no other
    // piece holds.
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class cross_section : object, INotifyPropertyChanged {
        
        /// <summary>
        /// Each double in this list is followed by a bool with the same name plus Specified, and
        /// the pair stands for one optional element. Both start at their defaults, 0 and false, so
        /// a cross_section created with new holds no value that would be written. A 0 in the double
        /// is not a set value by itself; only the flag tells a real zero from an empty slot. Being
        /// private, these fields can be reached only by members of cross_section, in whichever
        /// piece they sit.
        /// </summary>
        private double aField;
        private bool aFieldSpecified;
        private double a_1Field;
        private bool a_1FieldSpecified;
        private double a_1_MField;
        private bool a_1_MFieldSpecified;
        private double a_1_yField;
        private bool a_1_yFieldSpecified;
        private double a_1_zField;
        private bool a_1_zFieldSpecified;
        private double a_2Field;
        private bool a_2FieldSpecified;
        private double a_2_MField;
        private bool a_2_MFieldSpecified;
        private double a_2_bField;
        private bool a_2_bFieldSpecified;
        private double a_2_hField;
        private bool a_2_hFieldSpecified;
        private double a_2_yField;
        private bool a_2_yFieldSpecified;
        private double a_2_zField;
        private bool a_2_zFieldSpecified;
        private double a_3_yField;
        private bool a_3_yFieldSpecified;
        private double a_3_zField;
        private bool a_3_zFieldSpecified;
        private double a_4_yField;
        private bool a_4_yFieldSpecified;
        private double a_4_zField;
        private bool a_4_zFieldSpecified;
        private double a_5_yField;
        private bool a_5_yFieldSpecified;
        private double a_5_zField;
        private bool a_5_zFieldSpecified;
        private double a_6_yField;
        private bool a_6_yFieldSpecified;
        private double a_6_zField;
        private bool a_6_zFieldSpecified;
        private double a_7_yField;
        private bool a_7_yFieldSpecified;
        private double a_7_zField;
        private bool a_7_zFieldSpecified;
        private double a_8_yField;
        private bool a_8_yFieldSpecified;
        private double a_8_zField;
        private bool a_8_zFieldSpecified;
        private double a_9_yField;
        private bool a_9_yFieldSpecified;
        private double a_9_zField;
        private bool a_9_zFieldSpecified;
        private double a_cField;
        private bool a_cFieldSpecified;
        private double a_cellField;
        private bool a_cellFieldSpecified;
        private double a_geomField;
        private bool a_geomFieldSpecified;
        private double a_i_yField;
        private bool a_i_yFieldSpecified;
        private double a_i_zField;
        private bool a_i_zFieldSpecified;
        private double a_mField;
        private bool a_mFieldSpecified;
        private double a_m_VField;
        private bool a_m_VFieldSpecified;
        private double a_pl_uField;
        private bool a_pl_uFieldSpecified;
        private double a_pl_vField;
        private bool a_pl_vFieldSpecified;
        private double a_pl_yField;
        private bool a_pl_yFieldSpecified;
        private double a_pl_zField;
        private bool a_pl_zFieldSpecified;
        private double a_uField;
        private bool a_uFieldSpecified;
        private double a_vField;
        private bool a_vFieldSpecified;
        private double a_v_yField;
        private bool a_v_yFieldSpecified;
        /// <summary>
        /// Fields that share a stem and differ only by a trailing suffix, like a_v_y and the
        /// suffixed forms that follow it, are separate values with separate flags. Setting one flag
        /// true leaves every other one false, so each variant has to be filled and marked on its
        /// own.
        /// </summary>
        private double a_v_y_BS5950Field;
        private bool a_v_y_BS5950FieldSpecified;
        private double a_v_y_CSAS16Field;
        private bool a_v_y_CSAS16FieldSpecified;
        private double a_v_y_EC9Field;
        private bool a_v_y_EC9FieldSpecified;
        private double a_v_y_IS800Field;
        private bool a_v_y_IS800FieldSpecified;
        private double a_v_y_SIA263Field;
        private bool a_v_y_SIA263FieldSpecified;
        private double a_v_yy_ADMField;
        private bool a_v_yy_ADMFieldSpecified;
        private double a_v_zField;
        private bool a_v_zFieldSpecified;
        private double a_v_z_BS5950Field;
        private bool a_v_z_BS5950FieldSpecified;
        private double a_v_z_CSAS16Field;
        private bool a_v_z_CSAS16FieldSpecified;
        private double a_v_z_EC9Field;
        private bool a_v_z_EC9FieldSpecified;
        private double a_v_z_IS800Field;
        private bool a_v_z_IS800FieldSpecified;
        private double a_v_z_SIA263Field;
        private bool a_v_z_SIA263FieldSpecified;
        private double a_v_zz_ADMField;
        private bool a_v_zz_ADMFieldSpecified;
        private double a_wField;
        private bool a_wFieldSpecified;
        private double a_w_y_AISCField;
        private bool a_w_y_AISCFieldSpecified;
        private double a_w_y_NBR8800Field;
        private bool a_w_y_NBR8800FieldSpecified;
        private double a_w_yy_AISIField;
        private bool a_w_yy_AISIFieldSpecified;
        private double a_w_z_AISCField;
        private bool a_w_z_AISCFieldSpecified;
        private double a_w_z_NBR8800Field;
        private bool a_w_z_NBR8800FieldSpecified;
        private double a_w_zz_AISIField;
        private bool a_w_zz_AISIFieldSpecified;
        private double a_weldField;
        private bool a_weldFieldSpecified;
        private double a_weld_bField;
        private bool a_weld_bFieldSpecified;
        private double a_weld_b_lField;
        private bool a_weld_b_lFieldSpecified;
        private double a_weld_b_rField;
        private bool a_weld_b_rFieldSpecified;
        private double a_weld_fb_bField;
        private bool a_weld_fb_bFieldSpecified;
        private double a_weld_fb_tField;
        private bool a_weld_fb_tFieldSpecified;
        private double a_weld_is_tsField;
        private bool a_weld_is_tsFieldSpecified;
        private double a_weld_lField;
        private bool a_weld_lFieldSpecified;
        private double a_weld_rField;
        private bool a_weld_rFieldSpecified;
        private double a_weld_sField;
        private bool a_weld_sFieldSpecified;
        private double a_weld_s_bField;
        private bool a_weld_s_bFieldSpecified;
        private double a_weld_s_tField;
        private bool a_weld_s_tFieldSpecified;
        private double a_weld_ss_fField;
        private bool a_weld_ss_fFieldSpecified;
        private double a_weld_ss_wField;
        private bool a_weld_ss_wFieldSpecified;
        private double a_weld_tField;
        private bool a_weld_tFieldSpecified;
        private double a_weld_t_lField;
        private bool a_weld_t_lFieldSpecified;
        private double a_weld_t_rField;
        private bool a_weld_t_rFieldSpecified;
        private double a_weld_tsField;
        private bool a_weld_tsFieldSpecified;
        private double a_yField;
        private bool a_yFieldSpecified;
        private double a_zField;
        private bool a_zFieldSpecified;
        private double ac_cpField;
        private bool ac_cpFieldSpecified;
        private double alphaField;
        private bool alphaFieldSpecified;
        private double alpha_pl_omega_SCField;
        private bool alpha_pl_omega_SCFieldSpecified;
        private double alpha_pl_uField;
        private bool alpha_pl_uFieldSpecified;
        private double alpha_pl_u_pureField;
        private bool alpha_pl_u_pureFieldSpecified;
        private double alpha_pl_vField;
        private bool alpha_pl_vFieldSpecified;
        private double alpha_pl_v_pureField;
        private bool alpha_pl_v_pureFieldSpecified;
        private double alpha_pl_yField;
        private bool alpha_pl_yFieldSpecified;
        private double alpha_pl_y_pureField;
        private bool alpha_pl_y_pureFieldSpecified;
        private double alpha_pl_zField;
        private bool alpha_pl_zFieldSpecified;
        private double alpha_pl_z_pureField;
        private bool alpha_pl_z_pureFieldSpecified;
        private double alpha_tField;
        private bool alpha_tFieldSpecified;
        /// <summary>
        /// These ten string fields have no Specified partner. A string starts as null, and with no
        /// flag beside it the reference itself has to carry the difference between absent and
        /// present, so code that maps them cannot tell a missing value from one set to null.
        /// </summary>
        private string bC_BS_yField;
        private string bC_BS_zField;
        private string bC_EN_S460_yField;
        private string bC_EN_S460_zField;
        private string bC_EN_yField;
        private string bC_EN_zField;
        private string bC_IS800_yField;
        private string bC_IS800_zField;
        private string bC_SIA263_yField;
        private string bC_SIA263_zField;
        private double bField;
        private bool bFieldSpecified;
        private double b_0Field;
        private bool b_0FieldSpecified;
        private double b_1Field;
        private bool b_1FieldSpecified;
        private double b_1_CField;
        private bool b_1_CFieldSpecified;
        private double b_1_MField;
        private bool b_1_MFieldSpecified;
        private double b_2_CField;
        private bool b_2_CFieldSpecified;
        private double b_2_MField;
        private bool b_2_MFieldSpecified;
        private double b_3_MField;
        private bool b_3_MFieldSpecified;
        private double b_R_bField;
        private bool b_R_bFieldSpecified;
        private double b_R_tField;
        private bool b_R_tFieldSpecified;
        private double b_aField;
        private bool b_aFieldSpecified;
        private double b_a_s_MField;
        private bool b_a_s_MFieldSpecified;
        private double b_bField;
        private bool b_bFieldSpecified;
        private double b_b_MField;
        private bool b_b_MFieldSpecified;
        private double b_b_lField;
        private bool b_b_lFieldSpecified;
        private double b_b_rField;
        private bool b_b_rFieldSpecified;
        private double b_b_trField;
        private bool b_b_trFieldSpecified;
        private double b_cField;
        private bool b_cFieldSpecified;
        private double b_c_MField;
        private bool b_c_MFieldSpecified;
        private double b_c_b_MField;
        private bool b_c_b_MFieldSpecified;
        private double b_c_b_l_MField;
        private bool b_c_b_l_MFieldSpecified;
        private double b_c_b_r_MField;
        private bool b_c_b_r_MFieldSpecified;
        private double b_c_t_MField;
        private bool b_c_t_MFieldSpecified;
        private double b_c_t_l_MField;
        private bool b_c_t_l_MFieldSpecified;
        private double b_c_t_r_MField;
        private bool b_c_t_r_MFieldSpecified;
        private double b_ef_1Field;
        private bool b_ef_1FieldSpecified;
        private double b_ef_2Field;
        private bool b_ef_2FieldSpecified;
        private double b_ef_3Field;
        private bool b_ef_3FieldSpecified;
        private double b_ef_4Field;
        private bool b_ef_4FieldSpecified;
        private double b_ef_5Field;
        private bool b_ef_5FieldSpecified;
        private double b_ef_6Field;
        private bool b_ef_6FieldSpecified;
        private double b_fField;
        private bool b_fFieldSpecified;
        private double b_f_b_l_MField;
        private bool b_f_b_l_MFieldSpecified;
        private double b_f_b_r_MField;
        private bool b_f_b_r_MFieldSpecified;
        private double b_f_t_l_MField;
        private bool b_f_t_l_MFieldSpecified;
        private double b_f_t_r_MField;
        private bool b_f_t_r_MFieldSpecified;
        private double b_fbField;
        private bool b_fbFieldSpecified;
        private double b_fb_bField;
        private bool b_fb_bFieldSpecified;
        private double b_fb_tField;
        private bool b_fb_tFieldSpecified;
        private double b_iField;
        private bool b_iFieldSpecified;
        private double b_i_MField;
        private bool b_i_MFieldSpecified;
        private double b_isField;
        private bool b_isFieldSpecified;
        private double b_lField;
        private bool b_lFieldSpecified;
        private double b_nomField;
        private bool b_nomFieldSpecified;
        private double b_pField;
        private bool b_pFieldSpecified;
        private double b_psField;
        private bool b_psFieldSpecified;
        private double b_rField;
        private bool b_rFieldSpecified;
        private double b_ssField;
        private bool b_ssFieldSpecified;
        private double b_tField;
        private bool b_tFieldSpecified;
        private double b_t_MField;
        private bool b_t_MFieldSpecified;
        private double b_t_lField;
        private bool b_t_lFieldSpecified;
        private double b_t_rField;
        private bool b_t_rFieldSpecified;
        private double b_t_trField;
        private bool b_t_trFieldSpecified;
        private double b_tsField;
        private bool b_tsFieldSpecified;
        private double b_w_MField;
        private bool b_w_MFieldSpecified;
        private double b_w_h2_MField;
        private bool b_w_h2_MFieldSpecified;
        private double b_w_h_MField;
        private bool b_w_h_MFieldSpecified;
        private double b_w_i_MField;
        private bool b_w_i_MFieldSpecified;
        private double b_w_l_MField;
        private bool b_w_l_MFieldSpecified;
        private double b_w_o_MField;
        private bool b_w_o_MFieldSpecified;
        private double b_w_r_MField;
        private bool b_w_r_MFieldSpecified;
        private double blField;
        private bool blFieldSpecified;
        private double cField;
        private bool cFieldSpecified;
        private double c_1Field;
        private bool c_1FieldSpecified;
        private double c_ZField;
        private bool c_ZFieldSpecified;
        private double c_b_ZField;
        private bool c_b_ZFieldSpecified;
        private double c_hField;
        private bool c_hFieldSpecified;
        private double c_t_ZField;
        private bool c_t_ZFieldSpecified;
        private double c_t_fField;
        private bool c_t_fFieldSpecified;
        private double c_t_wField;
        private bool c_t_wFieldSpecified;
        private double cr_b1Field;
        private bool cr_b1FieldSpecified;
        private double cr_b2Field;
        private bool cr_b2FieldSpecified;
        private double cr_b3Field;
        private bool cr_b3FieldSpecified;
        private double cr_f1Field;
        private bool cr_f1FieldSpecified;
        private double cr_f2Field;
        private bool cr_f2FieldSpecified;
        private double cr_f3Field;
        private bool cr_f3FieldSpecified;
        private double cr_h1Field;
        private bool cr_h1FieldSpecified;
        private double cr_h2Field;
        private bool cr_h2FieldSpecified;
        private double cr_h3Field;
        private bool cr_h3FieldSpecified;
        private double cr_kField;
        private bool cr_kFieldSpecified;
        private double cr_r1Field;
        private bool cr_r1FieldSpecified;
        private double cr_r2Field;
        private bool cr_r2FieldSpecified;
        private double cr_r3Field;
        private bool cr_r3FieldSpecified;
        private double cr_r4Field;
        private bool cr_r4FieldSpecified;
        private double cr_r5Field;
        private bool cr_r5FieldSpecified;
        private double cr_r6Field;
        private bool cr_r6FieldSpecified;
        private double cr_r7Field;
        private bool cr_r7FieldSpecified;
        private double dEEField;
        private bool dEEFieldSpecified;
        private double dField;
        private bool dFieldSpecified;
        private double d_0Field;
        private bool d_0FieldSpecified;
        private double d_0_1_LField;
        private bool d_0_1_LFieldSpecified;
        private double d_0_2_LField;
        private bool d_0_2_LFieldSpecified;
        private double d_0_LField;
        private bool d_0_LFieldSpecified;
        private double d_1Field;
        private bool d_1FieldSpecified;
        private double d_2Field;
        private bool d_2FieldSpecified;
        private double d_MField;
        private bool d_MFieldSpecified;
        private double d_iField;
        private bool d_iFieldSpecified;
        private double d_nField;
        private bool d_nFieldSpecified;
        private double dnField;
        private bool dnFieldSpecified;
        private double e_sField;
        private bool e_sFieldSpecified;
        private double e_yField;
        private bool e_yFieldSpecified;
        private double e_y_catField;
        private bool e_y_catFieldSpecified;
        private double e_zField;
        private bool e_zFieldSpecified;
        private double e_z_catField;
        private bool e_z_catFieldSpecified;
        private double emissions_emission_percentageField;
        private bool emissions_emission_percentageFieldSpecified;
        private bool emissions_members_length_emissionFieldSpecified;
        private double emissions_sum_emissionField;
        private bool emissions_sum_emissionFieldSpecified;
        private double emissions_total_emissionField;
        private bool emissions_total_emissionFieldSpecified;
        private double f_pk_1570Field;
        private bool f_pk_1570FieldSpecified;
        private double f_pk_1770Field;
        private bool f_pk_1770FieldSpecified;
        private double g1Field;
        private bool g1FieldSpecified;
        private double gField;
        private bool gFieldSpecified;
        private double g_catField;
        private bool g_catFieldSpecified;
        private double gammaField;
        private bool gammaFieldSpecified;
        private double gamma_0Field;
        private bool gamma_0FieldSpecified;
        private double gamma_1Field;
        private bool gamma_1FieldSpecified;
        private double gamma_2Field;
        private bool gamma_2FieldSpecified;
        private double gamma_lipField;
        private bool gamma_lipFieldSpecified;
        private double hField;
        private bool hFieldSpecified;
        private double h_0Field;
        private bool h_0FieldSpecified;
        private double h_1Field;
        private bool h_1FieldSpecified;
        private double h_1_MBField;
        private bool h_1_MBFieldSpecified;
        private double h_1_MField;
        private bool h_1_MFieldSpecified;
        private double h_2_MField;
        private bool h_2_MFieldSpecified;
        private double h_3_MField;
        private bool h_3_MFieldSpecified;
        private double h_RField;
        private bool h_RFieldSpecified;
        private double h_aField;
        private bool h_aFieldSpecified;
        private double h_cField;
        private bool h_cFieldSpecified;
        private double h_c_MField;
        private bool h_c_MFieldSpecified;
        private double h_c_TField;
        private bool h_c_TFieldSpecified;
        private double h_c_b_MField;
        private bool h_c_b_MFieldSpecified;
        private double h_c_b_l_MField;
        private bool h_c_b_l_MFieldSpecified;
        private double h_c_b_r_MField;
        private bool h_c_b_r_MFieldSpecified;
        private double h_c_s_MField;
        private bool h_c_s_MFieldSpecified;
        private double h_c_t_MField;
        private bool h_c_t_MFieldSpecified;
        private double h_c_t_l_MField;
        private bool h_c_t_l_MFieldSpecified;
        private double h_c_t_r_MField;
        private bool h_c_t_r_MFieldSpecified;
        private double h_eField;
        private bool h_eFieldSpecified;
        private double h_f_MField;
        private bool h_f_MFieldSpecified;
        private double h_f_b_MField;
        private bool h_f_b_MFieldSpecified;
        private double h_f_b_i_MField;
        private bool h_f_b_i_MFieldSpecified;
        private double h_f_b_l_MField;
        private bool h_f_b_l_MFieldSpecified;
        private double h_f_b_o_MField;
        private bool h_f_b_o_MFieldSpecified;
        private double h_f_b_r_MField;
        private bool h_f_b_r_MFieldSpecified;
        private double h_f_h_MField;
        private bool h_f_h_MFieldSpecified;
        private double h_f_h_b_MField;
        private bool h_f_h_b_MFieldSpecified;
        private double h_f_h_t_MField;
        private bool h_f_h_t_MFieldSpecified;
        private double h_f_i_MField;
        private bool h_f_i_MFieldSpecified;
        private double h_f_l_MField;
        private bool h_f_l_MFieldSpecified;
        private double h_f_o_MField;
        private bool h_f_o_MFieldSpecified;
        private double h_f_r_MField;
        private bool h_f_r_MFieldSpecified;
        private double h_f_t_MField;
        private bool h_f_t_MFieldSpecified;
        private double h_f_t_i_MField;
        private bool h_f_t_i_MFieldSpecified;
        private double h_f_t_l_MField;
        private bool h_f_t_l_MFieldSpecified;
        private double h_f_t_o_MField;
        private bool h_f_t_o_MFieldSpecified;
        private double h_f_t_r_MField;
        private bool h_f_t_r_MFieldSpecified;
        private double h_iField;
        private bool h_iFieldSpecified;
        private double h_i_MField;
        private bool h_i_MFieldSpecified;
        private double h_isField;
        private bool h_isFieldSpecified;
        private double h_l_MField;
        private bool h_l_MFieldSpecified;
        private double h_nomField;
        private bool h_nomFieldSpecified;
        private double h_p_MField;
        private bool h_p_MFieldSpecified;
        private double h_r_MField;
        private bool h_r_MFieldSpecified;
        private double h_sField;
        private bool h_sFieldSpecified;
        private double h_s_bField;
        private bool h_s_bFieldSpecified;
        private double h_s_tField;
        private bool h_s_tFieldSpecified;
        private double h_ssField;
        private bool h_ssFieldSpecified;
        private double h_tField;
        private bool h_tFieldSpecified;
        private double h_triField;
        private bool h_triFieldSpecified;
        private double h_tsField;
        private bool h_tsFieldSpecified;
        private double h_wField;
        private bool h_wFieldSpecified;
        private double h_w_bField;
        private bool h_w_bFieldSpecified;
        private double h_w_tField;
        private bool h_w_tFieldSpecified;
        private double i_ef_minusField;
        private bool i_ef_minusFieldSpecified;
        private double i_ef_plusField;
        private bool i_ef_plusFieldSpecified;
        private double i_omega_SCField;
        private bool i_omega_SCFieldSpecified;
        private double i_omega_SC_eigenField;
        private bool i_omega_SC_eigenFieldSpecified;
        private double i_pField;
        private bool i_pFieldSpecified;
        private double i_p_SCField;
        private bool i_p_SCFieldSpecified;
        private double i_t1Field;
        private bool i_t1FieldSpecified;
        private double i_tField;
        private bool i_tFieldSpecified;
        private double i_t_BredtField;
        private bool i_t_BredtFieldSpecified;
        private double i_t_StVenField;
        private bool i_t_StVenFieldSpecified;
        private double i_t_sField;
        private bool i_t_sFieldSpecified;
        private double i_uField;
        private bool i_uFieldSpecified;
        private double i_vField;
        private bool i_vFieldSpecified;
        private double i_y1Field;
        private bool i_y1FieldSpecified;
        private double i_yField;
        private bool i_yFieldSpecified;
        private double i_y_1_2_kruhField;
        private bool i_y_1_2_kruhFieldSpecified;
        private double i_yzField;
        private bool i_yzFieldSpecified;
        private double i_zField;
        private bool i_zFieldSpecified;
        private double i_z_1Field;
        private bool i_z_1FieldSpecified;
        private double j_f_zField;
        private bool j_f_zFieldSpecified;
        private double j_omega_SCField;
        private bool j_omega_SCFieldSpecified;
        private double j_pField;
        private bool j_pFieldSpecified;
        private double j_p_SCField;
        private bool j_p_SCFieldSpecified;
        private double j_uField;
        private bool j_uFieldSpecified;
        private double j_vField;
        private bool j_vFieldSpecified;
        private double j_yField;
        private bool j_yFieldSpecified;
        private double j_yzField;
        private bool j_yzFieldSpecified;
        private double j_zField;
        private bool j_zFieldSpecified;
        private double j_z_gField;
        private bool j_z_gFieldSpecified;
        private double kField;
        private bool kFieldSpecified;
        private double k_1Field;
        private bool k_1FieldSpecified;
        private double k_desField;
        private bool k_desFieldSpecified;
        private double k_detField;
        private bool k_detFieldSpecified;
        private double llField;
        private bool llFieldSpecified;
        private double m_pl_omegaField;
        private bool m_pl_omegaFieldSpecified;
        private double m_pl_omega_S235Field;
        private bool m_pl_omega_S235FieldSpecified;
        private double m_pl_uField;
        private bool m_pl_uFieldSpecified;
        private double m_pl_vField;
        private bool m_pl_vFieldSpecified;
        private double m_pl_xpField;
        private bool m_pl_xpFieldSpecified;
        private double m_pl_xp_S235Field;
        private bool m_pl_xp_S235FieldSpecified;
        private double m_pl_xsField;
        private bool m_pl_xsFieldSpecified;
        private double m_pl_xs_S235Field;
        private bool m_pl_xs_S235FieldSpecified;
        private double m_pl_yField;
        private bool m_pl_yFieldSpecified;
        private double m_pl_y_S235Field;
        private bool m_pl_y_S235FieldSpecified;
        private double m_pl_zField;
        private bool m_pl_zFieldSpecified;
        private double m_pl_z_S235Field;
        private bool m_pl_z_S235FieldSpecified;
        private double m_u_y_S235Field;
        private bool m_u_y_S235FieldSpecified;
        private double nField;
        private bool nFieldSpecified;
        private double n_RField;
        private bool n_RFieldSpecified;
        private double n_plField;
        private bool n_plFieldSpecified;
        private double n_pl_S235Field;
        private bool n_pl_S235FieldSpecified;
        private double omega_SC_maxField;
        private bool omega_SC_maxFieldSpecified;
        private double omega_SC_max_eigenField;
        private bool omega_SC_max_eigenFieldSpecified;
        private double rField;
        private bool rFieldSpecified;
        private double r_1Field;
        private bool r_1FieldSpecified;
        private double r_1_bField;
        private bool r_1_bFieldSpecified;
        private double r_1_tField;
        private bool r_1_tFieldSpecified;
        private double r_2Field;
        private bool r_2FieldSpecified;
        private double r_2_bField;
        private bool r_2_bFieldSpecified;
        private double r_2_hField;
        private bool r_2_hFieldSpecified;
        private double r_3Field;
        private bool r_3FieldSpecified;
        private double r_4Field;
        private bool r_4FieldSpecified;
        private double r_iField;
        private bool r_iFieldSpecified;
        private double r_i_CHSField;
        private bool r_i_CHSFieldSpecified;
        private double r_i_bField;
        private bool r_i_bFieldSpecified;
        private double r_i_tField;
        private bool r_i_tFieldSpecified;
        private double r_mid_CHSField;
        private bool r_mid_CHSFieldSpecified;
        private double r_oField;
        private bool r_oFieldSpecified;
        private double r_o_CHSField;
        private bool r_o_CHSFieldSpecified;
        private double r_omega_SCField;
        private bool r_omega_SCFieldSpecified;
        private double r_toeField;
        private bool r_toeFieldSpecified;
        private double r_uField;
        private bool r_uFieldSpecified;
        private double r_u_SCField;
        private bool r_u_SCFieldSpecified;
        private double r_vField;
        private bool r_vFieldSpecified;
        private double r_v_SCField;
        private bool r_v_SCFieldSpecified;
        private double r_yField;
        private bool r_yFieldSpecified;
        private double r_y_SCField;
        private bool r_y_SCFieldSpecified;
        private double r_zField;
        private bool r_zFieldSpecified;
        private double r_z_SCField;
        private bool r_z_SCFieldSpecified;
        private double rmField;
        private bool rmFieldSpecified;
        private double s_sField;
        private bool s_sFieldSpecified;
        private double tField;
        private bool tFieldSpecified;
        private double t_1Field;
        private bool t_1FieldSpecified;
        private double t_2Field;
        private bool t_2FieldSpecified;
        private double t_3Field;
        private bool t_3FieldSpecified;
        private double t_4Field;
        private bool t_4FieldSpecified;
        private double t_5Field;
        private bool t_5FieldSpecified;
        private double t_RField;
        private bool t_RFieldSpecified;
        private double t_bField;
        private bool t_bFieldSpecified;
        private double t_b_bField;
        private bool t_b_bFieldSpecified;
        private double t_b_tField;
        private bool t_b_tFieldSpecified;
        private double t_desField;
        private bool t_desFieldSpecified;
        private double t_des_tField;
        private bool t_des_tFieldSpecified;
        private double t_fField;
        private bool t_fFieldSpecified;
        private double t_f_bField;
        private bool t_f_bFieldSpecified;
        private double t_f_maxField;
        private bool t_f_maxFieldSpecified;
        private double t_f_minField;
        private bool t_f_minFieldSpecified;
        private double t_f_tField;
        private bool t_f_tFieldSpecified;
        private double t_f_tsField;
        private bool t_f_tsFieldSpecified;
        private double t_fbField;
        private bool t_fbFieldSpecified;
        private double t_fb_bField;
        private bool t_fb_bFieldSpecified;
        private double t_fb_tField;
        private bool t_fb_tFieldSpecified;
        private double t_hField;
        private bool t_hFieldSpecified;
        private double t_h_lField;
        private bool t_h_lFieldSpecified;
        private double t_h_rField;
        private bool t_h_rFieldSpecified;
        private double t_nomField;
        private bool t_nomFieldSpecified;
        private double t_pField;
        private bool t_pFieldSpecified;
        private double t_sField;
        private bool t_sFieldSpecified;
        private double t_s_bField;
        private bool t_s_bFieldSpecified;
        private double t_s_tField;
        private bool t_s_tFieldSpecified;
        private double t_shearField;
        private bool t_shearFieldSpecified;
        private double t_ssField;
        private bool t_ssFieldSpecified;
        private double t_wField;
        private bool t_wFieldSpecified;
        private double t_w_bField;
        private bool t_w_bFieldSpecified;
        private double t_w_lField;
        private bool t_w_lFieldSpecified;
        private double t_w_maxField;
        private bool t_w_maxFieldSpecified;
        private double t_w_minField;
        private bool t_w_minFieldSpecified;
        private double t_w_rField;
        private bool t_w_rFieldSpecified;
        private double t_w_tField;
        private bool t_w_tFieldSpecified;
        private double t_w_tsField;
        private bool t_w_tsFieldSpecified;
        private double thetaField;
        private bool thetaFieldSpecified;
        /// <summary>
        /// The only array field in this list, and it has no Specified flag either. It starts as
        /// null; a null array and an empty one are different states, and code reading it has to
        /// allow for null before taking its Length.
        /// </summary>
        private cross_section_time_dependent_properties_and_child_items[] time_dependent_propertiesField;
        private double u_1Field;
        private bool u_1FieldSpecified;
        private double u_2Field;
        private bool u_2FieldSpecified;
        private double u_3Field;
        private bool u_3FieldSpecified;
        private double u_SCField;
        private bool u_SCFieldSpecified;
        private double u_maxField;
        private bool u_maxFieldSpecified;
        private double u_minField;
        private bool u_minFieldSpecified;
        private double u_plField;
        private bool u_plFieldSpecified;
        private double v_1Field;
        private bool v_1FieldSpecified;
        private double v_2Field;
        private bool v_2FieldSpecified;
        private double v_SCField;
        private bool v_SCFieldSpecified;
        private double v_maxField;
        private bool v_maxFieldSpecified;
        private double v_minField;
        private bool v_minFieldSpecified;
        private double v_plField;
        private bool v_plFieldSpecified;
        private bool v_pl_zFieldSpecified;
        private double v_pl_z_S235Field;
        private bool v_pl_z_S235FieldSpecified;
        private double wAFField;
        private bool wAFFieldSpecified;
        private double wLLField;
        private bool wLLFieldSpecified;
        private double w_omega_SCField;
        private bool w_omega_SCFieldSpecified;
        private double w_pl_omega_SCField;
        private bool w_pl_omega_SCFieldSpecified;
        private double w_pl_uField;
        private bool w_pl_uFieldSpecified;
        private double w_pl_u_pureField;
        private bool w_pl_u_pureFieldSpecified;
        private double w_pl_vField;
        private bool w_pl_vFieldSpecified;
        private double w_pl_v_pureField;
        private bool w_pl_v_pureFieldSpecified;
        private double w_pl_yField;
        private bool w_pl_yFieldSpecified;
        private double w_pl_y_pureField;
        private bool w_pl_y_pureFieldSpecified;
        private double w_pl_zField;
        private bool w_pl_zFieldSpecified;
        private double w_pl_z_pureField;
        private bool w_pl_z_pureFieldSpecified;
        private double w_tField;
        private bool w_tFieldSpecified;
        private double w_uField;
        private bool w_uFieldSpecified;
        private double w_u_maxField;
        private bool w_u_maxFieldSpecified;
        private double w_u_minField;
        private bool w_u_minFieldSpecified;
        private double w_vField;
        private bool w_vFieldSpecified;
        private double w_v_maxField;
        private bool w_v_maxFieldSpecified;
        private double w_v_minField;
        private bool w_v_minFieldSpecified;
        private double w_y1Field;
        private bool w_y1FieldSpecified;
        private double w_yField;
        private bool w_yFieldSpecified;
        private double w_y_catField;
        private bool w_y_catFieldSpecified;
        private double w_y_maxField;
        private bool w_y_maxFieldSpecified;
        private double w_y_max_catField;
        private bool w_y_max_catFieldSpecified;
        private double w_y_minField;
        private bool w_y_minFieldSpecified;
        private double w_y_min_catField;
        private bool w_y_min_catFieldSpecified;
        private double w_zField;
        private bool w_zFieldSpecified;
        private double w_z_catField;
        private bool w_z_catFieldSpecified;
        private double w_z_maxField;
        private bool w_z_maxFieldSpecified;
        private double w_z_max_catField;
        private bool w_z_max_catFieldSpecified;
        private double w_z_minField;
        private bool w_z_minFieldSpecified;
        private double w_z_min_catField;
        private bool w_z_min_catFieldSpecified;
        private double z_b_kField;
        private bool z_b_kFieldSpecified;
        private double z_minField;
        private bool z_minFieldSpecified;
        private double z_r_dField;
        private bool z_r_dFieldSpecified;
        /// <summary>
        /// From here to the end of the list, each field has a public property in this piece, so the
        /// way these values travel to and from XML can be read directly from the members below;
        /// area_axialField and its flag back area_axial and area_axialSpecified.
        /// </summary>
        private double area_axialField;
        private bool area_axialFieldSpecified;
        private double area_shear_yField;
        private bool area_shear_yFieldSpecified;
        private double area_shear_zField;
        private bool area_shear_zFieldSpecified;
        /// <summary>
        /// A string with no flag, like the bC_ fields; the comment property below shows what null
        /// and empty mean for it in the XML.
        /// </summary>
        private string commentField;
        private double depth_temperature_loadField;
        private bool depth_temperature_loadFieldSpecified;
        /// <summary>
        /// An int rather than a double, but with the same pairing. Example: material 0 with
        /// materialFieldSpecified false produces no material element at all, while material 0 with
        /// the flag true writes &lt;material&gt;0&lt;/material&gt;; a caller referring to material
        /// number 3 must set both the number and the flag.
        /// </summary>
        private int materialField;
        private bool materialFieldSpecified;
        private double moment_of_inertia_bending_yField;
        private bool moment_of_inertia_bending_yFieldSpecified;
        private double moment_of_inertia_bending_zField;
        private bool moment_of_inertia_bending_zFieldSpecified;
        private double moment_of_inertia_torsionField;
        private bool moment_of_inertia_torsionFieldSpecified;
        /// <summary>
        /// No flag: the name property below writes this element only while the reference is
        /// non-null, so null is how an unnamed cross section is represented.
        /// </summary>
        private string nameField;
        /// <summary>
        /// The one value field here that is neither a reference nor paired with a flag, so it
        /// always has something to write, 0 until a caller assigns a number.
        /// </summary>
        private int noField;
        private double rotation_angleField;
        private bool rotation_angleFieldSpecified;
        private double width_temperature_loadField;
        private bool width_temperature_loadFieldSpecified;
        
        /// <summary>
        /// Order values form one numbering shared by every element member of cross_section. Once
        /// any member sets Order, XmlSerializer requires it on all element members of the type, and
        /// all partial pieces compile into one class, so numbers in every piece belong to the same
        /// sequence. Elements are written in ascending Order, so area_axial (598) comes before
        /// area_shear_y (599). Form=Unqualified writes the element with no namespace, although the
        /// type itself sits in the namespace set on the class's XmlType.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=598)]
        public double area_axial {
            get { return this.area_axialField; }
            // The value is stored before the event is raised, so a handler that reads area_axial
            // inside PropertyChanged sees the new number. There is no comparison with the old
            // value and no change to area_axialSpecified: assigning 0.0125 alone raises the event
            // but leaves the element out of the XML until the flag is set true as well.
            set { this.area_axialField = value; this.RaisePropertyChanged("area_axial"); }
        }
        
        /// <summary>
        /// XmlIgnore keeps this bool from being written as an element of its own, yet XmlSerializer
        /// still finds it by its name, the property name plus Specified, and consults it when
        /// writing: false omits &lt;area_axial&gt;, true writes it. When reading, the serializer
        /// sets it true for an element it finds, so after deserialization a false here means the
        /// message had no area_axial, not that the value was 0.
        /// </summary>
        [XmlIgnore]
        public bool area_axialSpecified {
            get { return this.area_axialFieldSpecified; }
            // The event name here is area_axialSpecified, not area_axial, so a listener that
            // watches only the value property is not told when the element is switched on or off.
            set { this.area_axialFieldSpecified = value; this.RaisePropertyChanged("area_axialSpecified"); }
        }
        
        /// <summary>
        /// Same pairing as area_axial, one Order slot later. Example: area_shear_y = 0.004 with its
        /// flag true and area_axialSpecified false yields only
        /// &lt;area_shear_y&gt;0.004&lt;/area_shear_y&gt; of these two elements. XmlSerializer
        /// formats doubles through XmlConvert with the invariant culture, so the decimal point is a
        /// dot whatever the thread's culture.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=599)]
        public double area_shear_y {
            get { return this.area_shear_yField; }
            set { this.area_shear_yField = value; this.RaisePropertyChanged("area_shear_y"); }
        }
        
        /// <summary>
        /// Turning the flag off after a value was sent does not clear area_shear_yField; the number
        /// is only hidden from later serializations, and setting the flag true again writes that
        /// old value back unless a new one was assigned in between.
        /// </summary>
        [XmlIgnore]
        public bool area_shear_ySpecified {
            get { return this.area_shear_yFieldSpecified; }
            set { this.area_shear_yFieldSpecified = value; this.RaisePropertyChanged("area_shear_ySpecified"); }
        }
        
        /// <summary>
        /// The three area elements are independent: nothing in the class derives one from another,
        /// and any combination of their three flags may be true.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=600)]
        public double area_shear_z {
            get { return this.area_shear_zField; }
            set { this.area_shear_zField = value; this.RaisePropertyChanged("area_shear_z"); }
        }
        
        /// <summary>
        /// Assigning value then flag, or flag then value, ends in the same state; the order matters
        /// only to listeners, who get two separate notifications under two different property
        /// names.
        /// </summary>
        [XmlIgnore]
        public bool area_shear_zSpecified {
            get { return this.area_shear_zFieldSpecified; }
            set { this.area_shear_zFieldSpecified = value; this.RaisePropertyChanged("area_shear_zSpecified"); }
        }
        
        /// <summary>
        /// There is no comment Specified, so presence rests on the reference alone. Since this
        /// XmlElement does not set IsNullable, XmlSerializer writes nothing for null and an empty
        /// &lt;comment /&gt; for an empty string; reading a message without the element leaves the
        /// property null on the new object.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=601)]
        public string comment {
            get { return this.commentField; }
            set { this.commentField = value; this.RaisePropertyChanged("comment"); }
        }
        
        /// <summary>
        /// Values are written exactly as held: NaN goes out as NaN and infinities as INF or -INF,
        /// as XmlConvert spells them, and the same spellings are accepted when reading.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=602)]
        public double depth_temperature_load {
            get { return this.depth_temperature_loadField; }
            set { this.depth_temperature_loadField = value; this.RaisePropertyChanged("depth_temperature_load"); }
        }
        
        /// <summary>
        /// Code that copies values from one cross_section to another has to copy this flag along
        /// with depth_temperature_load; copying the value alone gives an object that leaves the
        /// element out when serialized.
        /// </summary>
        [XmlIgnore]
        public bool depth_temperature_loadSpecified {
            get { return this.depth_temperature_loadFieldSpecified; }
            set { this.depth_temperature_loadFieldSpecified = value; this.RaisePropertyChanged("depth_temperature_loadSpecified"); }
        }
        
        /// <summary>
        /// When reading, the element text is converted as an XML int; text that is not a whole
        /// number within Int32's range makes deserialization fail with an InvalidOperationException
        /// rather than being skipped. That differs from XsdIntList.Parse, which drops tokens that
        /// do not parse and keeps the rest, so "3 x 7" there gives {3, 7}.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=603)]
        public int material {
            get { return this.materialField; }
            set { this.materialField = value; this.RaisePropertyChanged("material"); }
        }
        
        /// <summary>
        /// To reuse an object, set this back to false; assigning material = 0 alone still writes
        /// &lt;material&gt;0&lt;/material&gt; if the flag was left true from earlier use.
        /// </summary>
        [XmlIgnore]
        public bool materialSpecified {
            get { return this.materialFieldSpecified; }
            set { this.materialFieldSpecified = value; this.RaisePropertyChanged("materialSpecified"); }
        }
        
        /// <summary>
        /// The three moment_of_inertia properties are independent pairs: setting bending_y and its
        /// flag leaves bending_z and torsion out of the XML until each of their own flags is set.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=604)]
        public double moment_of_inertia_bending_y {
            get { return this.moment_of_inertia_bending_yField; }
            set { this.moment_of_inertia_bending_yField = value; this.RaisePropertyChanged("moment_of_inertia_bending_y"); }
        }
        
        [XmlIgnore]
        public bool moment_of_inertia_bending_ySpecified {
            get { return this.moment_of_inertia_bending_yFieldSpecified; }
            set { this.moment_of_inertia_bending_yFieldSpecified = value; this.RaisePropertyChanged("moment_of_inertia_bending_ySpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=605)]
        public double moment_of_inertia_bending_z {
            get { return this.moment_of_inertia_bending_zField; }
            set { this.moment_of_inertia_bending_zField = value; this.RaisePropertyChanged("moment_of_inertia_bending_z"); }
        }
        
        [XmlIgnore]
        public bool moment_of_inertia_bending_zSpecified {
            get { return this.moment_of_inertia_bending_zFieldSpecified; }
            set { this.moment_of_inertia_bending_zFieldSpecified = value; this.RaisePropertyChanged("moment_of_inertia_bending_zSpecified"); }
        }
        
        /// <summary>
        /// moment_of_inertia_torsion is a separate double from the i_t fields in the list above;
        /// setting this property writes only the field behind it and leaves every other field as it
        /// was.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=606)]
        public double moment_of_inertia_torsion {
            get { return this.moment_of_inertia_torsionField; }
            set { this.moment_of_inertia_torsionField = value; this.RaisePropertyChanged("moment_of_inertia_torsion"); }
        }
        
        [XmlIgnore]
        public bool moment_of_inertia_torsionSpecified {
            get { return this.moment_of_inertia_torsionFieldSpecified; }
            set { this.moment_of_inertia_torsionFieldSpecified = value; this.RaisePropertyChanged("moment_of_inertia_torsionSpecified"); }
        }
        
        /// <summary>
        /// Order 607 puts name after the moment_of_inertia elements and before no. As with comment,
        /// a null name writes no element and an empty one writes &lt;name /&gt;.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=607)]
        public string name {
            get { return this.nameField; }
            set { this.nameField = value; this.RaisePropertyChanged("name"); }
        }
        
        /// <summary>
        /// With no Specified partner, no is written on every serialization, so a cross_section that
        /// was never numbered goes out as &lt;no&gt;0&lt;/no&gt;. On reading, a message without
        /// &lt;no&gt; leaves it at 0, which cannot be told apart from an explicit 0 afterwards.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=608)]
        public int no {
            get { return this.noField; }
            // The setter takes any int, negative or 0 included; nothing here checks that the
            // number is unique among cross sections.
            set { this.noField = value; this.RaisePropertyChanged("no"); }
        }
        
        /// <summary>
        /// The setter stores the angle as given; nothing here wraps or checks it, so 400 stays 400
        /// and is written that way when rotation_angleSpecified is true.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=609)]
        public double rotation_angle {
            get { return this.rotation_angleField; }
            set { this.rotation_angleField = value; this.RaisePropertyChanged("rotation_angle"); }
        }
        
        /// <summary>
        /// XmlSerializer links this flag to its value only by the exact name, rotation_angle plus
        /// Specified; if one of the two were renamed without the other, the link would be lost
        /// without any error and the value would then be written every time.
        /// </summary>
        [XmlIgnore]
        public bool rotation_angleSpecified {
            get { return this.rotation_angleFieldSpecified; }
            set { this.rotation_angleFieldSpecified = value; this.RaisePropertyChanged("rotation_angleSpecified"); }
        }
        
        /// <summary>
        /// This element carries 610, the highest Order in this piece; a member meant to follow it
        /// in the XML needs a larger number.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=610)]
        public double width_temperature_load {
            get { return this.width_temperature_loadField; }
            set { this.width_temperature_loadField = value; this.RaisePropertyChanged("width_temperature_load"); }
        }
        
        /// <summary>
        /// Like every flag here, it defaults to false; an object built by hand writes no
        /// width_temperature_load until this is set, however many times the value itself was
        /// assigned.
        /// </summary>
        [XmlIgnore]
        public bool width_temperature_loadSpecified {
            get { return this.width_temperature_loadFieldSpecified; }
            set { this.width_temperature_loadFieldSpecified = value; this.RaisePropertyChanged("width_temperature_loadSpecified"); }
        }
        
        /// <summary>
        /// Each setter above raises this without checking whether the value changed, so a handler
        /// can be called twice in a row with the same value and should not assume a change. The
        /// event carries only the name; handlers read the new value from the sender.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Protected, so members in the other pieces and any derived class can raise the event
        /// under their own names. Nothing checks that propertyName names a real property, so a
        /// misspelled name reaches listeners as given.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            // Reading the event into a local first means the null test and the call use the same
            // delegate: if the last handler is removed on another thread in between, the local
            // still holds the list as it was when read, so the call cannot throw
            // NullReferenceException.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            // With no subscribers the field is null and the method returns without allocating. An
            // object that XmlSerializer has just created has none, so the setter calls it makes
            // while reading raise nothing.
            if ((propertyChanged != null)) {
                // Handlers run synchronously on the calling thread, in the order they subscribed,
                // before the setter returns; an exception thrown by one propagates out of the
                // setter after the field has already been updated.
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
