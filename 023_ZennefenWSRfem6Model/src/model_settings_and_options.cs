// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class model_settings_and_options : object, INotifyPropertyChanged {
        
        /// <summary>
        /// The stored double reaches the XML only when tolerance_for_nodesSpecified is true. An
        /// unset value reads back as 0.0 with its flag false.
        /// </summary>
        private double tolerance_for_nodesField;
        private bool tolerance_for_nodesFieldSpecified;
        private double tolerance_for_linesField;
        private bool tolerance_for_linesFieldSpecified;
        
        /// <summary>
        /// This element is written first, ahead of tolerance_for_lines, as an unqualified element.
        /// For example, 0.001 with its flag set becomes
        /// &lt;tolerance_for_nodes&gt;0.001&lt;/tolerance_for_nodes&gt; in culture-invariant number
        /// text.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public double tolerance_for_nodes {
            get { return this.tolerance_for_nodesField; }
            set { this.tolerance_for_nodesField = value; this.RaisePropertyChanged("tolerance_for_nodes"); }
        }
        
        [XmlIgnore]
        public bool tolerance_for_nodesSpecified {
            get { return this.tolerance_for_nodesFieldSpecified; }
            set { this.tolerance_for_nodesFieldSpecified = value; this.RaisePropertyChanged("tolerance_for_nodesSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public double tolerance_for_lines {
            get { return this.tolerance_for_linesField; }
            set { this.tolerance_for_linesField = value; this.RaisePropertyChanged("tolerance_for_lines"); }
        }
        
        /// <summary>
        /// The flag is kept out of the XML itself. The serializer finds it through the
        /// tolerance_for_lines name prefix to decide whether to emit that element, and sets it to
        /// true when it reads one.
        /// </summary>
        [XmlIgnore]
        public bool tolerance_for_linesSpecified {
            get { return this.tolerance_for_linesFieldSpecified; }
            set { this.tolerance_for_linesFieldSpecified = value; this.RaisePropertyChanged("tolerance_for_linesSpecified"); }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// PropertyChanged is raised with the literal property name. Renaming a property without
        /// updating its string leaves listeners hearing the old name.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
