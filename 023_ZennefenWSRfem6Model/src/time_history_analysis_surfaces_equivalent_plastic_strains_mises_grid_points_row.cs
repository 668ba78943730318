using System;
using System.ServiceModel;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Zennefen.WS.Rfem6.Model
{
    /// <summary>
    /// Defines the structure of the GetList return value
    /// </summary>
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.zennefen.com/rfem.xsd")]
    public class time_history_analysis_surfaces_equivalent_plastic_strains_mises_grid_points_row : INotifyPropertyChanged
    {
        private int noField;
        private string descriptionField;
        private time_history_analysis_surfaces_equivalent_plastic_strains_mises_grid_points rowField;

        /// <summary>
        /// Gets the Id: no
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false, Order = 0)]
        public int no
        {
            get { return this.noField; }
            set { this.noField = value; RaisePropertyChanged("no"); }
        }

        /// <summary>
        /// Gets the Id: description
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false, Order = 1)]
        public string description
        {
            get { return this.descriptionField; }
            set { this.descriptionField = value; RaisePropertyChanged("description"); }
        }

        /// <summary>
        /// Gets the Id: row
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false, Order = 2)]
        public time_history_analysis_surfaces_equivalent_plastic_strains_mises_grid_points row
        {
            get { return this.rowField; }
            set { this.rowField = value; RaisePropertyChanged("row"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        // Invoke the Changed event; called whenever a property is changed.
        protected void RaisePropertyChanged(string propertyName)
        {
            // Make a temporary copy of the event to avoid possibility of a race condition if the last subscriber unsubscribes
            // immediately after the null check and before the event is raised.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
