/*
 * Holds part of a member-set representative model as XML-serializable, change-notifying
 * properties. Each public property reads or writes a private backing field, and each setter then
 * calls RaisePropertyChanged with a property name so that INotifyPropertyChanged listeners can
 * refresh. Most value-typed elements come with an XmlIgnore'd ...Specified flag. XmlSerializer
 * reads that flag to decide whether to write the element, and sets it when it reads one, so a
 * caller who wants a value in the output must set both the value and its flag. Integer lists are
 * kept as int[], but they go to XML through companion string properties that join the numbers with
 * single spaces on write and parse space-separated tokens on read. The Order values on the
 * XmlElement and XmlArray attributes fix the sequence in which these elements appear.
 */
namespace Zennefen.WS.Rfem6.Model {
    using System.Xml.Serialization;
    
    
    public partial class member_set_representative : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Presence flag for the align-local-z-axis element. XmlSerializer pairs it with that
        /// element because of the name plus the "Specified" suffix. XmlIgnore keeps the flag itself
        /// out of the XML, so it only decides whether the paired value is written, and it becomes
        /// true when that element is read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_align_local_z_axis_to_local_z_axis_of_surfaceSpecified {
            get {
                return this.member_model_align_local_z_axis_to_local_z_axis_of_surfaceFieldSpecified;
            }
            // Sets only the flag and leaves the paired value untouched. Turning the flag off hides
            // the value from serialization without resetting it.
            set {
                this.member_model_align_local_z_axis_to_local_z_axis_of_surfaceFieldSpecified = value;
                // The notification carries the flag's own name, not the value's name, so a
                // listener watching only the value property is not told when presence changes.
                this.RaisePropertyChanged("member_model_align_local_z_axis_to_local_z_axis_of_surfaceSpecified");
            }
        }
        
        /// <summary>
        /// Bool element at sequence position 53. Because false is a real value here, the default
        /// cannot signal "absent". Only the companion Specified flag controls whether XmlSerializer
        /// writes the element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=53)]
        public bool member_model_member_rib_shear_joint_between_concrete_casts_at_different_times {
            get {
                return this.member_model_member_rib_shear_joint_between_concrete_casts_at_different_timesField;
            }
            set {
                // Stores the value without any check and does not set the Specified flag.
                // Assigning true here still produces no element until the flag is also set to
                // true.
                this.member_model_member_rib_shear_joint_between_concrete_casts_at_different_timesField = value;
                // Notifies under the value's own name, which matches the C# property, so data
                // bindings on this property update.
                this.RaisePropertyChanged("member_model_member_rib_shear_joint_between_concrete_casts_at_different_times");
            }
        }
        
        /// <summary>
        /// Presence flag for the shear-joint bool above. It is needed because a bool element
        /// missing from the XML would otherwise read back as false, indistinguishable from an
        /// explicit false.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_member_rib_shear_joint_between_concrete_casts_at_different_timesSpecified {
            get {
                return this.member_model_member_rib_shear_joint_between_concrete_casts_at_different_timesFieldSpecified;
            }
            set {
                // Storing the flag first and notifying afterwards means listeners that read the
                // flag during the event see the new value.
                this.member_model_member_rib_shear_joint_between_concrete_casts_at_different_timesFieldSpecified = value;
                this.RaisePropertyChanged("member_model_member_rib_shear_joint_between_concrete_casts_at_different_timesSpecified");
            }
        }
        
        /// <summary>
        /// Roughness classification written at position 54. Its type is declared elsewhere in the
        /// model, and the setter assigns whatever value it is given without checking it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=54)]
        public member_set_representative_member_model_member_rib_surface_roughness_classification member_model_member_rib_surface_roughness_classification {
            get {
                return this.member_model_member_rib_surface_roughness_classificationField;
            }
            set {
                // No validation happens here. Any value of the declared type is kept, and it is
                // written only when the matching Specified flag is true.
                this.member_model_member_rib_surface_roughness_classificationField = value;
                this.RaisePropertyChanged("member_model_member_rib_surface_roughness_classification");
            }
        }
        
        /// <summary>
        /// Controls whether the roughness classification element is written. XmlSerializer sets it
        /// to true on deserialization when that element is present and leaves it false when the
        /// element is absent.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_member_rib_surface_roughness_classificationSpecified {
            get {
                return this.member_model_member_rib_surface_roughness_classificationFieldSpecified;
            }
            set {
                this.member_model_member_rib_surface_roughness_classificationFieldSpecified = value;
                this.RaisePropertyChanged("member_model_member_rib_surface_roughness_classificationSpecified");
            }
        }
        
        /// <summary>
        /// Double element at position 55 for the joint-width reduction. No range check is made, so
        /// negative, zero or NaN values are stored as given and serialized in XML number form, for
        /// example NaN as "NaN".
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=55)]
        public double member_model_member_rib_reduction_of_joint_width {
            get {
                return this.member_model_member_rib_reduction_of_joint_widthField;
            }
            set {
                // Plain assignment: a later write simply replaces the earlier value, and no unit
                // conversion or rounding is applied.
                this.member_model_member_rib_reduction_of_joint_widthField = value;
                this.RaisePropertyChanged("member_model_member_rib_reduction_of_joint_width");
            }
        }
        
        /// <summary>
        /// Presence flag for the joint-width reduction. Because the value is a double whose default
        /// is 0, this flag is the only way to tell an explicit 0 apart from a value that was never
        /// supplied.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_member_rib_reduction_of_joint_widthSpecified {
            get {
                return this.member_model_member_rib_reduction_of_joint_widthFieldSpecified;
            }
            set {
                this.member_model_member_rib_reduction_of_joint_widthFieldSpecified = value;
                this.RaisePropertyChanged("member_model_member_rib_reduction_of_joint_widthSpecified");
            }
        }
        
        /// <summary>
        /// Writes a wrapper element named member_model_flange_dimensions at position 56, with one
        /// child element per row, each named
        /// member_set_representative_member_model_flange_dimensions. A null array produces no
        /// wrapper, so no Specified flag is needed. With IsNullable=false, null rows are not
        /// written as xsi:nil items.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=56)]
        [System.Xml.Serialization.XmlArrayItemAttribute("member_set_representative_member_model_flange_dimensions", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public member_set_representative_member_model_flange_dimensions_row[] member_model_flange_dimensions {
            get {
                // Returns the stored array itself. Replacing a row through the returned reference
                // changes this object's state but raises no PropertyChanged event.
                return this.member_model_flange_dimensionsField;
            }
            set {
                // Only assigning a whole new array, including null, goes through this setter and
                // raises the notification. An empty array still yields an empty wrapper element,
                // unlike null.
                this.member_model_flange_dimensionsField = value;
                this.RaisePropertyChanged("member_model_flange_dimensions");
            }
        }
        
        /// <summary>
        /// Synchronize-width-mode bool at position 57. As with the other bools, it stays out of the
        /// output unless its Specified flag is set, even when it is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=57)]
        public bool member_model_synchronize_width_mode {
            get {
                return this.member_model_synchronize_width_modeField;
            }
            set {
                // Assigning the mode leaves the flange rows and all other members unchanged;
                // nothing in this setter links the mode to other fields.
                this.member_model_synchronize_width_modeField = value;
                this.RaisePropertyChanged("member_model_synchronize_width_mode");
            }
        }
        
        /// <summary>
        /// Presence flag for the synchronize-width mode. Clearing it hides the element on the next
        /// serialization but keeps the stored bool.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_synchronize_width_modeSpecified {
            get {
                return this.member_model_synchronize_width_modeFieldSpecified;
            }
            set {
                this.member_model_synchronize_width_modeFieldSpecified = value;
                this.RaisePropertyChanged("member_model_synchronize_width_modeSpecified");
            }
        }
        
        /// <summary>
        /// Relative-ordinates-mode bool at position 58. It is stored independently of the flange
        /// rows and of the width mode, and no setter here adjusts one when another changes.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=58)]
        public bool member_model_relative_ordinates_mode {
            get {
                return this.member_model_relative_ordinates_modeField;
            }
            set {
                this.member_model_relative_ordinates_modeField = value;
                this.RaisePropertyChanged("member_model_relative_ordinates_mode");
            }
        }
        
        /// <summary>
        /// Presence flag for the relative-ordinates mode. A round trip through XmlSerializer turns
        /// it on only when the element was present in the source XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_relative_ordinates_modeSpecified {
            get {
                return this.member_model_relative_ordinates_modeFieldSpecified;
            }
            set {
                this.member_model_relative_ordinates_modeFieldSpecified = value;
                this.RaisePropertyChanged("member_model_relative_ordinates_modeSpecified");
            }
        }
        
        /// <summary>
        /// Int element at position 59. Any Int32 value, including 0 or a negative number, is stored
        /// as given. Since the default is 0, the Specified flag is what distinguishes "unset".
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=59)]
        public int member_model_member_type_definable_stiffness {
            get {
                return this.member_model_member_type_definable_stiffnessField;
            }
            set {
                // Plain store with no bounds or lookup check. Interpreting the number is left to
                // whatever code reads this model.
                this.member_model_member_type_definable_stiffnessField = value;
                this.RaisePropertyChanged("member_model_member_type_definable_stiffness");
            }
        }
        
        /// <summary>
        /// Presence flag for the definable-stiffness number. It must be set true for the integer to
        /// appear in the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_member_type_definable_stiffnessSpecified {
            get {
                return this.member_model_member_type_definable_stiffnessFieldSpecified;
            }
            set {
                this.member_model_member_type_definable_stiffnessFieldSpecified = value;
                this.RaisePropertyChanged("member_model_member_type_definable_stiffnessSpecified");
            }
        }
        
        /// <summary>
        /// Position 60 holds the integrate-stresses-and-forces setting. Its type is declared
        /// elsewhere, and the setter keeps whatever value it receives.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=60)]
        public member_set_representative_member_model_result_beam_integrate_stresses_and_forces member_model_result_beam_integrate_stresses_and_forces {
            get {
                return this.member_model_result_beam_integrate_stresses_and_forcesField;
            }
            set {
                this.member_model_result_beam_integrate_stresses_and_forcesField = value;
                this.RaisePropertyChanged("member_model_result_beam_integrate_stresses_and_forces");
            }
        }
        
        /// <summary>
        /// Presence flag for the integrate-stresses-and-forces element. It follows the same
        /// XmlSerializer Specified convention as the other flags in this class.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_result_beam_integrate_stresses_and_forcesSpecified {
            get {
                return this.member_model_result_beam_integrate_stresses_and_forcesFieldSpecified;
            }
            set {
                this.member_model_result_beam_integrate_stresses_and_forcesFieldSpecified = value;
                this.RaisePropertyChanged("member_model_result_beam_integrate_stresses_and_forcesSpecified");
            }
        }
        
        /// <summary>
        /// First of six independent doubles at positions 61 to 66 for the result-beam dimensions
        /// (y_z, y_plus, z_plus, y_minus, z_minus, radius). Each has its own flag, and setting one
        /// does not touch the others.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=61)]
        public double member_model_result_beam_y_z {
            get {
                return this.member_model_result_beam_y_zField;
            }
            set {
                // Stored as given. The code does not enforce any relation between this value and
                // the plus/minus extents or the radius.
                this.member_model_result_beam_y_zField = value;
                this.RaisePropertyChanged("member_model_result_beam_y_z");
            }
        }
        
        /// <summary>
        /// Presence flag for y_z. Leaving it false omits the element even if a nonzero number was
        /// assigned.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_result_beam_y_zSpecified {
            get {
                return this.member_model_result_beam_y_zFieldSpecified;
            }
            set {
                this.member_model_result_beam_y_zFieldSpecified = value;
                this.RaisePropertyChanged("member_model_result_beam_y_zSpecified");
            }
        }
        
        /// <summary>
        /// Position 62. Writes the y_plus extent, with no sign or range check.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=62)]
        public double member_model_result_beam_y_plus {
            get {
                return this.member_model_result_beam_y_plusField;
            }
            set {
                this.member_model_result_beam_y_plusField = value;
                this.RaisePropertyChanged("member_model_result_beam_y_plus");
            }
        }
        
        /// <summary>
        /// Presence flag for y_plus. XmlSerializer sets it when it reads the element and consults
        /// it when it writes.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_result_beam_y_plusSpecified {
            get {
                return this.member_model_result_beam_y_plusFieldSpecified;
            }
            set {
                this.member_model_result_beam_y_plusFieldSpecified = value;
                this.RaisePropertyChanged("member_model_result_beam_y_plusSpecified");
            }
        }
        
        /// <summary>
        /// Position 63. Stores the z_plus extent as a plain double.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=63)]
        public double member_model_result_beam_z_plus {
            get {
                return this.member_model_result_beam_z_plusField;
            }
            set {
                this.member_model_result_beam_z_plusField = value;
                this.RaisePropertyChanged("member_model_result_beam_z_plus");
            }
        }
        
        /// <summary>
        /// Presence flag for z_plus. Without it, 0 and "not provided" look the same after
        /// deserialization.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_result_beam_z_plusSpecified {
            get {
                return this.member_model_result_beam_z_plusFieldSpecified;
            }
            set {
                this.member_model_result_beam_z_plusFieldSpecified = value;
                this.RaisePropertyChanged("member_model_result_beam_z_plusSpecified");
            }
        }
        
        /// <summary>
        /// Position 64. Stores the y_minus extent. Negative input is kept as is, and its sign is
        /// neither flipped nor made absolute.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=64)]
        public double member_model_result_beam_y_minus {
            get {
                return this.member_model_result_beam_y_minusField;
            }
            set {
                this.member_model_result_beam_y_minusField = value;
                this.RaisePropertyChanged("member_model_result_beam_y_minus");
            }
        }
        
        /// <summary>
        /// Presence flag for y_minus.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_result_beam_y_minusSpecified {
            get {
                return this.member_model_result_beam_y_minusFieldSpecified;
            }
            set {
                this.member_model_result_beam_y_minusFieldSpecified = value;
                this.RaisePropertyChanged("member_model_result_beam_y_minusSpecified");
            }
        }
        
        /// <summary>
        /// Position 65. Stores the z_minus extent without validation.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=65)]
        public double member_model_result_beam_z_minus {
            get {
                return this.member_model_result_beam_z_minusField;
            }
            set {
                this.member_model_result_beam_z_minusField = value;
                this.RaisePropertyChanged("member_model_result_beam_z_minus");
            }
        }
        
        /// <summary>
        /// Presence flag for z_minus. Setting it alone writes whatever double is currently stored,
        /// 0 by default.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_result_beam_z_minusSpecified {
            get {
                return this.member_model_result_beam_z_minusFieldSpecified;
            }
            set {
                this.member_model_result_beam_z_minusFieldSpecified = value;
                this.RaisePropertyChanged("member_model_result_beam_z_minusSpecified");
            }
        }
        
        /// <summary>
        /// Position 66. Stores the radius, with no check that it is positive.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=66)]
        public double member_model_result_beam_radius {
            get {
                return this.member_model_result_beam_radiusField;
            }
            set {
                this.member_model_result_beam_radiusField = value;
                this.RaisePropertyChanged("member_model_result_beam_radius");
            }
        }
        
        /// <summary>
        /// Presence flag for the radius. It is independent of the five extent flags, so any subset
        /// of the six doubles can be emitted.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_result_beam_radiusSpecified {
            get {
                return this.member_model_result_beam_radiusFieldSpecified;
            }
            set {
                this.member_model_result_beam_radiusFieldSpecified = value;
                this.RaisePropertyChanged("member_model_result_beam_radiusSpecified");
            }
        }
        
        /// <summary>
        /// String facade through which the include-surfaces list is serialized. The explicit
        /// element name makes the XML tag member_model_result_beam_include_surfaces, not the C#
        /// name with "_string". The int[] property is XmlIgnore'd, so this is the only route to
        /// XML.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("member_model_result_beam_include_surfaces", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=67)]
        public string member_model_result_beam_include_surfaces_string {
            get {
                // Joins the stored numbers with single spaces, so [1, 4, 9] becomes "1 4 9". A
                // null array yields "" instead of null, so this getter never returns null and
                // XmlSerializer always writes the element, empty or not.
                if ((this.member_model_result_beam_include_surfacesField != null)) {
                    return string.Join(" ", this.member_model_result_beam_include_surfacesField);
                }
                else {
                    return string.Empty;
                }
            }
            set {
                // A null value is treated as an empty string. An empty string splits into one
                // empty token, which fails to parse, so the list ends up empty.
                if ((value == null)) {
                    value = string.Empty;
                }
                System.Collections.Generic.List<int> parsedPropertyValue = new System.Collections.Generic.List<int>();
                // Splits on the space character only. "3  7" gives the tokens "3", "", "7", and
                // the empty token is skipped. A tab or newline between numbers is not a separator:
                // for "1\n2" the single token "1\n2" fails to parse, so both numbers are lost.
                foreach (string propertyValue in value.Split(' ')) {
                    int parsedValue;
                    // Tokens that fail to parse are dropped silently, with no exception. "5 x 7"
                    // yields [5, 7]; "-2" parses as -2; "3000000000" overflows Int32 and is
                    // dropped.
                    if (int.TryParse(propertyValue, out parsedValue)) {
                        parsedPropertyValue.Add(parsedValue);
                    }
                }
                // Always assigns a new, non-null array, replacing the old list instead of merging
                // with it. Order and duplicates from the text are kept as they are.
                this.member_model_result_beam_include_surfacesField = parsedPropertyValue.ToArray();
                // Notifies under the int[] property's name, not under this string property's name,
                // so listeners bound to the array see changes that arrive from XML.
                this.RaisePropertyChanged("member_model_result_beam_include_surfaces");
            }
        }
        
        /// <summary>
        /// Typed view of the include-surfaces list. It is kept out of XML and serialized through
        /// the string facade above, which reads the same backing field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] member_model_result_beam_include_surfaces {
            get {
                // Returns the stored reference, which can be null if it was never set. Element
                // edits made through this reference raise no notification.
                return this.member_model_result_beam_include_surfacesField;
            }
            set {
                // Unlike the string setter, this accepts null and stores it. The string getter
                // then reports "" for it.
                this.member_model_result_beam_include_surfacesField = value;
                this.RaisePropertyChanged("member_model_result_beam_include_surfaces");
            }
        }
        
        /// <summary>
        /// Include-all-surfaces bool at position 68. It is stored separately from the explicit
        /// surface list, and neither setter changes the other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=68)]
        public bool member_model_result_beam_include_all_surfaces {
            get {
                return this.member_model_result_beam_include_all_surfacesField;
            }
            set {
                this.member_model_result_beam_include_all_surfacesField = value;
                this.RaisePropertyChanged("member_model_result_beam_include_all_surfaces");
            }
        }
        
        /// <summary>
        /// Presence flag for the include-all-surfaces bool. The surface list itself needs no flag
        /// because its string form is never null.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_result_beam_include_all_surfacesSpecified {
            get {
                return this.member_model_result_beam_include_all_surfacesFieldSpecified;
            }
            set {
                this.member_model_result_beam_include_all_surfacesFieldSpecified = value;
                this.RaisePropertyChanged("member_model_result_beam_include_all_surfacesSpecified");
            }
        }
        
        /// <summary>
        /// String facade for the include-solids list, written under the tag
        /// member_model_result_beam_include_solids at position 69. It uses the same join and parse
        /// rules as the include-surfaces facade.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("member_model_result_beam_include_solids", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=69)]
        public string member_model_result_beam_include_solids_string {
            get {
                if ((this.member_model_result_beam_include_solidsField != null)) {
                    // For example, a stored [12, 3, 12] is written as "12 3 12": values are not
                    // sorted or de-duplicated.
                    return string.Join(" ", this.member_model_result_beam_include_solidsField);
                }
                else {
                    return string.Empty;
                }
            }
            set {
                // Null input becomes "", which leaves an empty, non-null array rather than null.
                if ((value == null)) {
                    value = string.Empty;
                }
                System.Collections.Generic.List<int> parsedPropertyValue = new System.Collections.Generic.List<int>();
                // Only single spaces separate values. Leading or trailing spaces produce empty
                // tokens, which are skipped, so " 4 8 " yields [4, 8].
                foreach (string propertyValue in value.Split(' ')) {
                    int parsedValue;
                    // Unparseable tokens are ignored rather than reported. A malformed XML list
                    // therefore loads partially, without any error.
                    if (int.TryParse(propertyValue, out parsedValue)) {
                        parsedPropertyValue.Add(parsedValue);
                    }
                }
                // The backing field is replaced with a fresh array built from the parsed tokens.
                this.member_model_result_beam_include_solidsField = parsedPropertyValue.ToArray();
                // The event names the int[] property so that both views share one notification
                // name.
                this.RaisePropertyChanged("member_model_result_beam_include_solids");
            }
        }
        
        /// <summary>
        /// Typed include-solids list, excluded from XML. Assigning here is reflected in the string
        /// facade on the next serialization.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] member_model_result_beam_include_solids {
            get {
                return this.member_model_result_beam_include_solidsField;
            }
            set {
                // Accepts any array, including null or one containing duplicates. No copy is made
                // of the caller's array.
                this.member_model_result_beam_include_solidsField = value;
                this.RaisePropertyChanged("member_model_result_beam_include_solids");
            }
        }
        
        /// <summary>
        /// Include-all-solids bool at position 70. It is stored independently of the solid id list.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=70)]
        public bool member_model_result_beam_include_all_solids {
            get {
                return this.member_model_result_beam_include_all_solidsField;
            }
            set {
                this.member_model_result_beam_include_all_solidsField = value;
                this.RaisePropertyChanged("member_model_result_beam_include_all_solids");
            }
        }
        
        /// <summary>
        /// Presence flag for include-all-solids. It must be true for the bool to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_result_beam_include_all_solidsSpecified {
            get {
                return this.member_model_result_beam_include_all_solidsFieldSpecified;
            }
            set {
                this.member_model_result_beam_include_all_solidsFieldSpecified = value;
                this.RaisePropertyChanged("member_model_result_beam_include_all_solidsSpecified");
            }
        }
        
        /// <summary>
        /// String facade for the include-members list at position 71. The element name is fixed
        /// explicitly, so renaming the C# property would not change the XML tag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("member_model_result_beam_include_members", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=71)]
        public string member_model_result_beam_include_members_string {
            get {
                if ((this.member_model_result_beam_include_membersField != null)) {
                    // Uses space-joined text, for example [7] becomes "7" and an empty array
                    // becomes "", which XmlSerializer writes as an empty element.
                    return string.Join(" ", this.member_model_result_beam_include_membersField);
                }
                else {
                    return string.Empty;
                }
            }
            set {
                // The null-to-empty step keeps the Split call below from being made on null.
                if ((value == null)) {
                    value = string.Empty;
                }
                System.Collections.Generic.List<int> parsedPropertyValue = new System.Collections.Generic.List<int>();
                // Each token is parsed on its own, so "10 2a 11" keeps 10 and 11 and drops "2a".
                foreach (string propertyValue in value.Split(' ')) {
                    int parsedValue;
                    if (int.TryParse(propertyValue, out parsedValue)) {
                        parsedPropertyValue.Add(parsedValue);
                    }
                }
                // The result is never null here, even when nothing parsed.
                this.member_model_result_beam_include_membersField = parsedPropertyValue.ToArray();
                // Raised under the array property's name. No event is raised under the "_string"
                // name.
                this.RaisePropertyChanged("member_model_result_beam_include_members");
            }
        }
        
        /// <summary>
        /// Typed include-members list. It is not serialized directly, and the string facade at
        /// position 71 carries it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] member_model_result_beam_include_members {
            get {
                return this.member_model_result_beam_include_membersField;
            }
            set {
                // Stores the reference as given and notifies under this property's name.
                this.member_model_result_beam_include_membersField = value;
                this.RaisePropertyChanged("member_model_result_beam_include_members");
            }
        }
        
        /// <summary>
        /// Include-all-members bool at position 72. Nothing here ties it to the include-members
        /// list.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=72)]
        public bool member_model_result_beam_include_all_members {
            get {
                return this.member_model_result_beam_include_all_membersField;
            }
            set {
                this.member_model_result_beam_include_all_membersField = value;
                this.RaisePropertyChanged("member_model_result_beam_include_all_members");
            }
        }
        
        /// <summary>
        /// Presence flag for include-all-members. XmlSerializer sets it on read when the element
        /// exists.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_result_beam_include_all_membersSpecified {
            get {
                return this.member_model_result_beam_include_all_membersFieldSpecified;
            }
            set {
                this.member_model_result_beam_include_all_membersFieldSpecified = value;
                this.RaisePropertyChanged("member_model_result_beam_include_all_membersSpecified");
            }
        }
        
        /// <summary>
        /// String facade for the exclude-surfaces list at position 73. It follows the same rules as
        /// the include facades: space-joined on write, and space-split and parsed on read, with bad
        /// tokens dropped.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("member_model_result_beam_exclude_surfaces", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=73)]
        public string member_model_result_beam_exclude_surfaces_string {
            get {
                if ((this.member_model_result_beam_exclude_surfacesField != null)) {
                    // A null list is written as an empty element, not omitted, because this getter
                    // returns "" instead of null.
                    return string.Join(" ", this.member_model_result_beam_exclude_surfacesField);
                }
                else {
                    return string.Empty;
                }
            }
            set {
                // Null becomes "", and the result is an empty array.
                if ((value == null)) {
                    value = string.Empty;
                }
                System.Collections.Generic.List<int> parsedPropertyValue = new System.Collections.Generic.List<int>();
                // Splits on single spaces, so consecutive spaces yield empty tokens that are
                // skipped.
                foreach (string propertyValue in value.Split(' ')) {
                    int parsedValue;
                    // Values outside the Int32 range or non-numeric text are silently discarded.
                    if (int.TryParse(propertyValue, out parsedValue)) {
                        parsedPropertyValue.Add(parsedValue);
                    }
                }
                // Replaces the whole exclude-surfaces array. The include lists are not consulted,
                // so one id may appear in both.
                this.member_model_result_beam_exclude_surfacesField = parsedPropertyValue.ToArray();
                this.RaisePropertyChanged("member_model_result_beam_exclude_surfaces");
            }
        }
        
        /// <summary>
        /// Typed exclude-surfaces list. It stays out of XML and is reached through the string
        /// facade.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] member_model_result_beam_exclude_surfaces {
            get {
                return this.member_model_result_beam_exclude_surfacesField;
            }
            set {
                // A null value stored here is reported as "" by the string getter.
                this.member_model_result_beam_exclude_surfacesField = value;
                this.RaisePropertyChanged("member_model_result_beam_exclude_surfaces");
            }
        }
        
        /// <summary>
        /// String facade for the exclude-solids list at position 74.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("member_model_result_beam_exclude_solids", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=74)]
        public string member_model_result_beam_exclude_solids_string {
            get {
                if ((this.member_model_result_beam_exclude_solidsField != null)) {
                    // [2, 2, 5] is written as "2 2 5": duplicates pass through unchanged.
                    return string.Join(" ", this.member_model_result_beam_exclude_solidsField);
                }
                else {
                    return string.Empty;
                }
            }
            set {
                // Null input is normalized to "" before splitting.
                if ((value == null)) {
                    value = string.Empty;
                }
                System.Collections.Generic.List<int> parsedPropertyValue = new System.Collections.Generic.List<int>();
                // Splits on the space character alone. Tabs and newlines stay inside tokens and
                // make those tokens fail to parse.
                foreach (string propertyValue in value.Split(' ')) {
                    int parsedValue;
                    // Parsing failures are swallowed. Only successfully parsed ints are kept, in
                    // their original order.
                    if (int.TryParse(propertyValue, out parsedValue)) {
                        parsedPropertyValue.Add(parsedValue);
                    }
                }
                // A new array replaces the previous exclude-solids array.
                this.member_model_result_beam_exclude_solidsField = parsedPropertyValue.ToArray();
                this.RaisePropertyChanged("member_model_result_beam_exclude_solids");
            }
        }
        
        /// <summary>
        /// Typed exclude-solids list, excluded from XML and serialized via the string facade.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] member_model_result_beam_exclude_solids {
            get {
                return this.member_model_result_beam_exclude_solidsField;
            }
            set {
                // The caller's array is stored by reference, so later edits to it show up here.
                this.member_model_result_beam_exclude_solidsField = value;
                this.RaisePropertyChanged("member_model_result_beam_exclude_solids");
            }
        }
        
        /// <summary>
        /// String facade for the exclude-members list at position 75, the last of the six id-list
        /// facades.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("member_model_result_beam_exclude_members", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=75)]
        public string member_model_result_beam_exclude_members_string {
            get {
                if ((this.member_model_result_beam_exclude_membersField != null)) {
                    // Joins with single spaces. A null array yields "".
                    return string.Join(" ", this.member_model_result_beam_exclude_membersField);
                }
                else {
                    return string.Empty;
                }
            }
            set {
                // Null becomes "", which yields an empty, non-null array.
                if ((value == null)) {
                    value = string.Empty;
                }
                System.Collections.Generic.List<int> parsedPropertyValue = new System.Collections.Generic.List<int>();
                // For " 1 2" the leading space gives an empty first token, which is skipped,
                // leaving [1, 2].
                foreach (string propertyValue in value.Split(' ')) {
                    int parsedValue;
                    // A token such as "+3" parses to 3, while "3.0" fails and is dropped.
                    if (int.TryParse(propertyValue, out parsedValue)) {
                        parsedPropertyValue.Add(parsedValue);
                    }
                }
                // The stored array is replaced, not appended to.
                this.member_model_result_beam_exclude_membersField = parsedPropertyValue.ToArray();
                this.RaisePropertyChanged("member_model_result_beam_exclude_members");
            }
        }
        
        /// <summary>
        /// Typed exclude-members list, serialized only through the string facade above.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] member_model_result_beam_exclude_members {
            get {
                return this.member_model_result_beam_exclude_membersField;
            }
            set {
                // Null is accepted here. The string getter then emits an empty element.
                this.member_model_result_beam_exclude_membersField = value;
                this.RaisePropertyChanged("member_model_result_beam_exclude_members");
            }
        }
        
        /// <summary>
        /// Projected-length double at position 76. It is stored as given and written only when its
        /// Specified flag is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=76)]
        public double member_model_projected_length {
            get {
                return this.member_model_projected_lengthField;
            }
            set {
                this.member_model_projected_lengthField = value;
                this.RaisePropertyChanged("member_model_projected_length");
            }
        }
        
        /// <summary>
        /// Presence flag for the projected length. It distinguishes an explicit 0 from a value that
        /// was never supplied.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_projected_lengthSpecified {
            get {
                return this.member_model_projected_lengthFieldSpecified;
            }
            set {
                this.member_model_projected_lengthFieldSpecified = value;
                this.RaisePropertyChanged("member_model_projected_lengthSpecified");
            }
        }
        
        /// <summary>
        /// Bool at position 77 recording whether the start distance counts as relative. Nothing in
        /// this class makes it choose between, or clear, the absolute and relative start values.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=77)]
        public bool member_model_cross_section_distance_from_start_is_defined_as_relative {
            get {
                return this.member_model_cross_section_distance_from_start_is_defined_as_relativeField;
            }
            set {
                this.member_model_cross_section_distance_from_start_is_defined_as_relativeField = value;
                this.RaisePropertyChanged("member_model_cross_section_distance_from_start_is_defined_as_relative");
            }
        }
        
        /// <summary>
        /// Presence flag for the start-is-relative bool.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_cross_section_distance_from_start_is_defined_as_relativeSpecified {
            get {
                return this.member_model_cross_section_distance_from_start_is_defined_as_relativeFieldSpecified;
            }
            set {
                this.member_model_cross_section_distance_from_start_is_defined_as_relativeFieldSpecified = value;
                this.RaisePropertyChanged("member_model_cross_section_distance_from_start_is_defined_as_relativeSpecified");
            }
        }
        
        /// <summary>
        /// Absolute start distance at position 78. It is kept independently of the relative start
        /// distance at position 82, so both can be stored and written at once.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=78)]
        public double member_model_section_distance_from_start_absolute {
            get {
                return this.member_model_section_distance_from_start_absoluteField;
            }
            set {
                this.member_model_section_distance_from_start_absoluteField = value;
                this.RaisePropertyChanged("member_model_section_distance_from_start_absolute");
            }
        }
        
        /// <summary>
        /// Presence flag for the absolute start distance.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_section_distance_from_start_absoluteSpecified {
            get {
                return this.member_model_section_distance_from_start_absoluteFieldSpecified;
            }
            set {
                this.member_model_section_distance_from_start_absoluteFieldSpecified = value;
                this.RaisePropertyChanged("member_model_section_distance_from_start_absoluteSpecified");
            }
        }
        
        /// <summary>
        /// Relative end distance at position 79. No 0..1 or other range is enforced.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=79)]
        public double member_model_cross_section_distance_from_end_relative {
            get {
                return this.member_model_cross_section_distance_from_end_relativeField;
            }
            set {
                this.member_model_cross_section_distance_from_end_relativeField = value;
                this.RaisePropertyChanged("member_model_cross_section_distance_from_end_relative");
            }
        }
        
        /// <summary>
        /// Presence flag for the relative end distance.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_cross_section_distance_from_end_relativeSpecified {
            get {
                return this.member_model_cross_section_distance_from_end_relativeFieldSpecified;
            }
            set {
                this.member_model_cross_section_distance_from_end_relativeFieldSpecified = value;
                this.RaisePropertyChanged("member_model_cross_section_distance_from_end_relativeSpecified");
            }
        }
        
        /// <summary>
        /// Bool at position 80 recording whether the end distance counts as relative. Setting it
        /// does not touch either end-distance value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=80)]
        public bool member_model_cross_section_distance_from_end_is_defined_as_relative {
            get {
                return this.member_model_cross_section_distance_from_end_is_defined_as_relativeField;
            }
            set {
                this.member_model_cross_section_distance_from_end_is_defined_as_relativeField = value;
                this.RaisePropertyChanged("member_model_cross_section_distance_from_end_is_defined_as_relative");
            }
        }
        
        /// <summary>
        /// Presence flag for the end-is-relative bool.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_cross_section_distance_from_end_is_defined_as_relativeSpecified {
            get {
                return this.member_model_cross_section_distance_from_end_is_defined_as_relativeFieldSpecified;
            }
            set {
                this.member_model_cross_section_distance_from_end_is_defined_as_relativeFieldSpecified = value;
                this.RaisePropertyChanged("member_model_cross_section_distance_from_end_is_defined_as_relativeSpecified");
            }
        }
        
        /// <summary>
        /// Absolute end distance at position 81. It is stored without any comparison to the start
        /// distance or the projected length.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=81)]
        public double member_model_section_distance_from_end_absolute {
            get {
                return this.member_model_section_distance_from_end_absoluteField;
            }
            set {
                this.member_model_section_distance_from_end_absoluteField = value;
                this.RaisePropertyChanged("member_model_section_distance_from_end_absolute");
            }
        }
        
        /// <summary>
        /// Presence flag for the absolute end distance.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_section_distance_from_end_absoluteSpecified {
            get {
                return this.member_model_section_distance_from_end_absoluteFieldSpecified;
            }
            set {
                this.member_model_section_distance_from_end_absoluteFieldSpecified = value;
                this.RaisePropertyChanged("member_model_section_distance_from_end_absoluteSpecified");
            }
        }
        
        /// <summary>
        /// Relative start distance at position 82. It comes after the end values in the element
        /// order, so it is written after them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=82)]
        public double member_model_section_distance_from_start_relative {
            get {
                return this.member_model_section_distance_from_start_relativeField;
            }
            set {
                this.member_model_section_distance_from_start_relativeField = value;
                this.RaisePropertyChanged("member_model_section_distance_from_start_relative");
            }
        }
        
        /// <summary>
        /// Presence flag for the relative start distance.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_section_distance_from_start_relativeSpecified {
            get {
                return this.member_model_section_distance_from_start_relativeFieldSpecified;
            }
            set {
                this.member_model_section_distance_from_start_relativeFieldSpecified = value;
                this.RaisePropertyChanged("member_model_section_distance_from_start_relativeSpecified");
            }
        }
        
        /// <summary>
        /// Cross-section alignment at position 83. Its type is declared elsewhere, and the value is
        /// written only when its flag is set.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=83)]
        public member_set_representative_member_model_cross_section_alignment member_model_cross_section_alignment {
            get {
                return this.member_model_cross_section_alignmentField;
            }
            set {
                this.member_model_cross_section_alignmentField = value;
                this.RaisePropertyChanged("member_model_cross_section_alignment");
            }
        }
        
        /// <summary>
        /// Presence flag for the cross-section alignment.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_cross_section_alignmentSpecified {
            get {
                return this.member_model_cross_section_alignmentFieldSpecified;
            }
            set {
                this.member_model_cross_section_alignmentFieldSpecified = value;
                this.RaisePropertyChanged("member_model_cross_section_alignmentSpecified");
            }
        }
        
        /// <summary>
        /// Grain alignment at position 84. It is stored independently of the cross-section
        /// alignment.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=84)]
        public member_set_representative_member_model_grain_alignment member_model_grain_alignment {
            get {
                return this.member_model_grain_alignmentField;
            }
            set {
                this.member_model_grain_alignmentField = value;
                this.RaisePropertyChanged("member_model_grain_alignment");
            }
        }
        
        /// <summary>
        /// Presence flag for the grain alignment.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_grain_alignmentSpecified {
            get {
                return this.member_model_grain_alignmentFieldSpecified;
            }
            set {
                this.member_model_grain_alignmentFieldSpecified = value;
                this.RaisePropertyChanged("member_model_grain_alignmentSpecified");
            }
        }
        
        /// <summary>
        /// Is-curved bool at position 85. It does not gate the curved-member fields that follow,
        /// which are stored and written on their own flags.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=85)]
        public bool member_model_is_curved {
            get {
                return this.member_model_is_curvedField;
            }
            set {
                this.member_model_is_curvedField = value;
                this.RaisePropertyChanged("member_model_is_curved");
            }
        }
        
        /// <summary>
        /// Presence flag for is-curved.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_is_curvedSpecified {
            get {
                return this.member_model_is_curvedFieldSpecified;
            }
            set {
                this.member_model_is_curvedFieldSpecified = value;
                this.RaisePropertyChanged("member_model_is_curvedSpecified");
            }
        }
        
        /// <summary>
        /// Asymmetric-layout bool at position 86 for the curved member. It is kept even when
        /// is-curved is false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=86)]
        public bool member_model_curved_member_is_asymmetric_layout {
            get {
                return this.member_model_curved_member_is_asymmetric_layoutField;
            }
            set {
                this.member_model_curved_member_is_asymmetric_layoutField = value;
                this.RaisePropertyChanged("member_model_curved_member_is_asymmetric_layout");
            }
        }
        
        /// <summary>
        /// Presence flag for the asymmetric-layout bool.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_curved_member_is_asymmetric_layoutSpecified {
            get {
                return this.member_model_curved_member_is_asymmetric_layoutFieldSpecified;
            }
            set {
                this.member_model_curved_member_is_asymmetric_layoutFieldSpecified = value;
                this.RaisePropertyChanged("member_model_curved_member_is_asymmetric_layoutSpecified");
            }
        }
        
        /// <summary>
        /// Cantilevers bool at position 87. It is stored without regard to the cantilevers type
        /// below.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=87)]
        public bool member_model_curved_member_is_cantilevers {
            get {
                return this.member_model_curved_member_is_cantileversField;
            }
            set {
                this.member_model_curved_member_is_cantileversField = value;
                this.RaisePropertyChanged("member_model_curved_member_is_cantilevers");
            }
        }
        
        /// <summary>
        /// Presence flag for the cantilevers bool.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_curved_member_is_cantileversSpecified {
            get {
                return this.member_model_curved_member_is_cantileversFieldSpecified;
            }
            set {
                this.member_model_curved_member_is_cantileversFieldSpecified = value;
                this.RaisePropertyChanged("member_model_curved_member_is_cantileversSpecified");
            }
        }
        
        /// <summary>
        /// Cantilevers type at position 88. The value is assigned and then announced under this
        /// property's name, with no check against the cantilevers bool.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=88)]
        public member_set_representative_member_model_curved_member_cantilevers_type member_model_curved_member_cantilevers_type {
            get {
                return this.member_model_curved_member_cantilevers_typeField;
            }
            set {
                this.member_model_curved_member_cantilevers_typeField = value;
                this.RaisePropertyChanged("member_model_curved_member_cantilevers_type");
            }
        }
    }
}
