/*
 * Part of a data class that holds a member set's deflection segments along the y and z axes (at
 * member and at member set level), concrete longitudinal and shear reinforcement spans, and
 * export/import identifiers, and maps them to XML elements. Each property reads and writes its own
 * backing field, and every setter then calls RaisePropertyChanged with the property's name so that
 * bound listeners learn of the change. Element order is fixed by the Order values 246 through 255,
 * and the two boolean flags carry matching Specified properties that decide whether they are
 * written at all.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ServiceModel;



namespace Zennefen.WS.Rfem6.Model {
    public partial class member_set_representative : object, System.ComponentModel.INotifyPropertyChanged {

        /// <summary>
        /// XmlSerializer writes this array as a wrapper element named after the property, with one
        /// child element per row named by XmlArrayItem. A null array omits the wrapper entirely.
        /// IsNullable=false means rows cannot be written as nil elements.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=246)]
        [System.Xml.Serialization.XmlArrayItemAttribute("member_set_representative_member_model_deflection_segments_y_axis", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public member_set_representative_member_model_deflection_segments_y_axis_row[] member_model_deflection_segments_y_axis {
            get {
                return this.member_model_deflection_segments_y_axisField;
            }
            set {
                this.member_model_deflection_segments_y_axisField = value;
                this.RaisePropertyChanged("member_model_deflection_segments_y_axis");
            }
        }
        
        /// <summary>
        /// Same array mapping as the y-axis list, placed right after it at Order 247. Swapping the
        /// Order values would change the element sequence that readers of the XML expect.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=247)]
        [System.Xml.Serialization.XmlArrayItemAttribute("member_set_representative_member_model_deflection_segments_z_axis", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public member_set_representative_member_model_deflection_segments_z_axis_row[] member_model_deflection_segments_z_axis {
            get {
                return this.member_model_deflection_segments_z_axisField;
            }
            set {
                this.member_model_deflection_segments_z_axisField = value;
                this.RaisePropertyChanged("member_model_deflection_segments_z_axis");
            }
        }
        
        /// <summary>
        /// A bool cannot be null, so false alone cannot tell "not set" from "explicitly false".
        /// XmlSerializer writes this element only when the matching Specified property is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=248)]
        public bool member_set_model_deflection_segments_defined_length_y_axis_enabled {
            get {
                return this.member_set_model_deflection_segments_defined_length_y_axis_enabledField;
            }
            set {
                this.member_set_model_deflection_segments_defined_length_y_axis_enabledField = value;
                this.RaisePropertyChanged("member_set_model_deflection_segments_defined_length_y_axis_enabled");
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps this flag out of the XML itself. The serializer reads it by naming
        /// convention: when it is false, the enabled element above is skipped on write. On read,
        /// the serializer sets it to true when the element is present. Setting the enabled value
        /// does not change this flag, so callers must set both.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_deflection_segments_defined_length_y_axis_enabledSpecified {
            get {
                return this.member_set_model_deflection_segments_defined_length_y_axis_enabledFieldSpecified;
            }
            set {
                this.member_set_model_deflection_segments_defined_length_y_axis_enabledFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_deflection_segments_defined_length_y_axis_enabledSpecified");
            }
        }
        
        /// <summary>
        /// Pairs with the Specified property below in the same way as the y-axis flag. For example,
        /// setting this to true while the Specified property stays false still leaves the element
        /// out of the output.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=249)]
        public bool member_set_model_deflection_segments_defined_length_z_axis_enabled {
            get {
                return this.member_set_model_deflection_segments_defined_length_z_axis_enabledField;
            }
            set {
                this.member_set_model_deflection_segments_defined_length_z_axis_enabledField = value;
                this.RaisePropertyChanged("member_set_model_deflection_segments_defined_length_z_axis_enabled");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_deflection_segments_defined_length_z_axis_enabledSpecified {
            get {
                return this.member_set_model_deflection_segments_defined_length_z_axis_enabledFieldSpecified;
            }
            set {
                this.member_set_model_deflection_segments_defined_length_z_axis_enabledFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_deflection_segments_defined_length_z_axis_enabledSpecified");
            }
        }

        /// <summary>
        /// Member set level y-axis segments, kept in a separate list from the member-model ones at
        /// Order 246. Each row is written under its own item element name.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=250)]
        [System.Xml.Serialization.XmlArrayItemAttribute("member_set_representative_member_set_model_deflection_segments_y_axis", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public member_set_representative_member_set_model_deflection_segments_y_axis_row[] member_set_model_deflection_segments_y_axis {
            get {
                return this.member_set_model_deflection_segments_y_axisField;
            }
            set {
                this.member_set_model_deflection_segments_y_axisField = value;
                this.RaisePropertyChanged("member_set_model_deflection_segments_y_axis");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=251)]
        [System.Xml.Serialization.XmlArrayItemAttribute("member_set_representative_member_set_model_deflection_segments_z_axis", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public member_set_representative_member_set_model_deflection_segments_z_axis_row[] member_set_model_deflection_segments_z_axis {
            get {
                return this.member_set_model_deflection_segments_z_axisField;
            }
            set {
                this.member_set_model_deflection_segments_z_axisField = value;
                this.RaisePropertyChanged("member_set_model_deflection_segments_z_axis");
            }
        }
        
        /// <summary>
        /// Longitudinal reinforcement span rows for concrete design. The array mapping rules match
        /// the deflection segment lists: a null array omits the element and item entries cannot be
        /// nil.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=252)]
        [System.Xml.Serialization.XmlArrayItemAttribute("member_set_representative_concrete_longitudinal_reinforcement_span", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public member_set_representative_concrete_longitudinal_reinforcement_span_row[] concrete_longitudinal_reinforcement_span {
            get {
                return this.concrete_longitudinal_reinforcement_spanField;
            }
            set {
                this.concrete_longitudinal_reinforcement_spanField = value;
                this.RaisePropertyChanged("concrete_longitudinal_reinforcement_span");
            }
        }
        
        /// <summary>
        /// Shear reinforcement spans follow directly after the longitudinal ones in element order.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=253)]
        [System.Xml.Serialization.XmlArrayItemAttribute("member_set_representative_concrete_shear_reinforcement_span", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public member_set_representative_concrete_shear_reinforcement_span_row[] concrete_shear_reinforcement_span {
            get {
                return this.concrete_shear_reinforcement_spanField;
            }
            set {
                this.concrete_shear_reinforcement_spanField = value;
                this.RaisePropertyChanged("concrete_shear_reinforcement_span");
            }
        }
        
        /// <summary>
        /// A null string is left out of the XML, because XmlElement's IsNullable defaults to false.
        /// An empty string is written as an empty element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=254)]
        public string id_for_export_import {
            get {
                return this.id_for_export_importField;
            }
            set {
                this.id_for_export_importField = value;
                this.RaisePropertyChanged("id_for_export_import");
            }
        }
        
        /// <summary>
        /// Last element in the sequence (Order 255). New members placed after it need higher Order
        /// values, because XmlSerializer requires all ordered members to have distinct Order
        /// values.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=255)]
        public string metadata_for_export_import {
            get {
                return this.metadata_for_export_importField;
            }
            set {
                this.metadata_for_export_importField = value;
                this.RaisePropertyChanged("metadata_for_export_import");
            }
        }
        
        /// <summary>
        /// Raised by every setter, including when the new value equals the old one, since no setter
        /// compares values before notifying.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot cause a null invocation.
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                // The sender is this instance and the name is the property's literal string.
                // Renaming a property without updating the literal would notify listeners under
                // the old name.
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
