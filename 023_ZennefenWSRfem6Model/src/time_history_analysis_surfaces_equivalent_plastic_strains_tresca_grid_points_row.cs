using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System;

namespace Zennefen.WS.Rfem6.Model {
    
    [Serializable]
    [XmlType(Namespace = "http://www.zennefen.com/rfem.xsd")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("svcutil", "4.8.3928.0")]
    public class time_history_analysis_surfaces_equivalent_plastic_strains_tresca_grid_points_row : INotifyPropertyChanged {
        
        private int noField;
        
        private string descriptionField;
        
        private time_history_analysis_surfaces_equivalent_plastic_strains_tresca_grid_points rowField;

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public int no {
            get {
                return this.noField;
            }
            set {
                this.noField = value;
                this.RaisePropertyChanged("no");
            }
        }
        
        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("description");
            }
        }
        
        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public time_history_analysis_surfaces_equivalent_plastic_strains_tresca_grid_points row {
            get {
                return this.rowField;
            }
            set {
                this.rowField = value;
                this.RaisePropertyChanged("row");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
