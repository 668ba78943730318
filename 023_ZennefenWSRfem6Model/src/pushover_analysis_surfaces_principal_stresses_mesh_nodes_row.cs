using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Zennefen.WS.Rfem6.Model {
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("svcutil", "4.8.3928.0")]
    [XmlType(Namespace = "http://www.zennefen.com/rfem.xsd")]
    public class pushover_analysis_surfaces_principal_stresses_mesh_nodes_row : INotifyPropertyChanged {
        private int noField;
        private string descriptionField;
        private pushover_analysis_surfaces_principal_stresses_mesh_nodes rowField;
        
        [XmlElement(Order = 0, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int no {
            get => this.noField;
            set {
                this.noField = value;
                this.RaisePropertyChanged("no");
            }
        }
        
        [XmlElement(Order = 1, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string description {
            get => this.descriptionField;
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("description");
            }
        }
        
        [XmlElement(Order = 2, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public pushover_analysis_surfaces_principal_stresses_mesh_nodes row {
            get => this.rowField;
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
