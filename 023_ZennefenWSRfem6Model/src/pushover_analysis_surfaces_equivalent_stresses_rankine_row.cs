using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Zennefen.WS.Rfem6.Model
{
    [GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_equivalent_stresses_rankine_row : object, INotifyPropertyChanged
    {
        
        private int noField;
        
        private string descriptionField;
        
        private pushover_analysis_surfaces_equivalent_stresses_rankine rowField;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public int no
        {
            get
            {
                return this.noField;
            }
            set
            {
                this.noField = value;
                this.RaisePropertyChanged("no");
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
                this.RaisePropertyChanged("description");
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public pushover_analysis_surfaces_equivalent_stresses_rankine row
        {
            get
            {
                return this.rowField;
            }
            set
            {
                this.rowField = value;
                this.RaisePropertyChanged("row");
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
