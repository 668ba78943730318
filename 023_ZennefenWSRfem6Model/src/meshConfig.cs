// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class meshConfig : object, INotifyPropertyChanged {
        
        /// <summary>
        /// The double is written to XML only when its companion bool is true. A distance left at
        /// 0.0 with the flag false and one never assigned therefore produce the same output: no
        /// element at all.
        /// </summary>
        private double general_maximum_distance_between_node_and_lineField;
        private bool general_maximum_distance_between_node_and_lineFieldSpecified;
        /// <summary>
        /// general_target_length_of_fe follows the same pairing. Its value and its flag are
        /// independent fields, and neither setter touches the other.
        /// </summary>
        private double general_target_length_of_feField;
        private bool general_target_length_of_feFieldSpecified;
        /// <summary>
        /// This reference-typed field has no Specified companion. While it is null, XmlSerializer
        /// leaves the windSimulationMeshConfig element out. Once set, it is written as a nested
        /// element in third place.
        /// </summary>
        private windSimulationMeshConfig windSimulationMeshConfigField;
        
        /// <summary>
        /// Order fixes the element sequence (0, 1, 2) on write and the expected sequence on read.
        /// Unqualified means the child element carries no namespace even though the type belongs to
        /// the rfem.xsd namespace.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public double general_maximum_distance_between_node_and_line {
            get { return this.general_maximum_distance_between_node_and_lineField; }
            set { this.general_maximum_distance_between_node_and_lineField = value; this.RaisePropertyChanged("general_maximum_distance_between_node_and_line"); }
        }
        
        /// <summary>
        /// XmlSerializer pairs this flag with the property above by its name. When false, the
        /// element is skipped on write; on read, the serializer sets it to true once the element
        /// appears. Setting the distance alone does not change the flag, so a caller sets both: 0.5
        /// plus true writes
        /// &lt;general_maximum_distance_between_node_and_line&gt;0.5&lt;/general_maximum_distance_between_node_and_line&gt;.
        /// </summary>
        [XmlIgnore]
        public bool general_maximum_distance_between_node_and_lineSpecified {
            get { return this.general_maximum_distance_between_node_and_lineFieldSpecified; }
            set { this.general_maximum_distance_between_node_and_lineFieldSpecified = value; this.RaisePropertyChanged("general_maximum_distance_between_node_and_lineSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public double general_target_length_of_fe {
            get { return this.general_target_length_of_feField; }
            set { this.general_target_length_of_feField = value; this.RaisePropertyChanged("general_target_length_of_fe"); }
        }
        
        [XmlIgnore]
        public bool general_target_length_of_feSpecified {
            get { return this.general_target_length_of_feFieldSpecified; }
            set { this.general_target_length_of_feFieldSpecified = value; this.RaisePropertyChanged("general_target_length_of_feSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public windSimulationMeshConfig windSimulationMeshConfig {
            // The getter returns the held instance itself. Edits made through it change what is
            // serialized but raise no PropertyChanged on this object.
            get { return this.windSimulationMeshConfigField; }
            set { this.windSimulationMeshConfigField = value; this.RaisePropertyChanged("windSimulationMeshConfig"); }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// The delegate is copied to a local first, so a subscriber removed between the null check
        /// and the call cannot cause a null invocation. Every setter calls this, even when the new
        /// value equals the old one.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
