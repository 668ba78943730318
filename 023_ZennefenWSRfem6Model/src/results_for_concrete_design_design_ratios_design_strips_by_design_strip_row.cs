using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace Zennefen.WS.Rfem6.Model {
	[GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(Namespace="http://www.zennefen.com/rfem.xsd")]
	public class results_for_concrete_design_design_ratios_design_strips_by_design_strip_row : object, INotifyPropertyChanged {
		
		private int noField;
		
		private string descriptionField;
		
		private results_for_concrete_design_design_ratios_design_strips_by_design_strip rowField;
		
		[XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
		public int no {
			get {
				return this.noField;
			}
			set {
				this.noField = value;
				this.RaisePropertyChanged("no");
			}
		}
		
		[XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=1)]
		public string description {
			get {
				return this.descriptionField;
			}
			set {
				this.descriptionField = value;
				this.RaisePropertyChanged("description");
			}
		}
		
		[XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=2)]
		public results_for_concrete_design_design_ratios_design_strips_by_design_strip row {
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
