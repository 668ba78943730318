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
	public class results_for_concrete_design_design_ratios_design_strips_by_section : object, INotifyPropertyChanged {
		
		private variant design_stripField;
		
		private variant member_setField;
		
		private variant memberField;
		
		private variant locationField;
		
		private variant construction_stageField;
		
		private variant design_situationField;
		
		private variant loadingField;
		
		private variant design_ratioField;
		
		private variant design_check_typeField;
		
		private variant design_check_formulaField;
		
		private variant design_check_descriptionField;
		
		private variant design_check_description_dummyField;
		
		[XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
		public variant design_strip {
			get {
				return this.design_stripField;
			}
			set {
				this.design_stripField = value;
				this.RaisePropertyChanged("design_strip");
			}
		}
		
		[XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=1)]
		public variant member_set {
			get {
				return this.member_setField;
			}
			set {
				this.member_setField = value;
				this.RaisePropertyChanged("member_set");
			}
		}
		
		[XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=2)]
		public variant member {
			get {
				return this.memberField;
			}
			set {
				this.memberField = value;
				this.RaisePropertyChanged("member");
			}
		}
		
		[XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=3)]
		public variant location {
			get {
				return this.locationField;
			}
			set {
				this.locationField = value;
				this.RaisePropertyChanged("location");
			}
		}
		
		[XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=4)]
		public variant construction_stage {
			get {
				return this.construction_stageField;
			}
			set {
				this.construction_stageField = value;
				this.RaisePropertyChanged("construction_stage");
			}
		}
		
		[XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=5)]
		public variant design_situation {
			get {
				return this.design_situationField;
			}
			set {
				this.design_situationField = value;
				this.RaisePropertyChanged("design_situation");
			}
		}
		
		[XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=6)]
		public variant loading {
			get {
				return this.loadingField;
			}
			set {
				this.loadingField = value;
				this.RaisePropertyChanged("loading");
			}
		}
		
		[XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=7)]
		public variant design_ratio {
			get {
				return this.design_ratioField;
			}
			set {
				this.design_ratioField = value;
				this.RaisePropertyChanged("design_ratio");
			}
		}
		
		[XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=8)]
		public variant design_check_type {
			get {
				return this.design_check_typeField;
			}
			set {
				this.design_check_typeField = value;
				this.RaisePropertyChanged("design_check_type");
			}
		}
		
		[XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=9)]
		public variant design_check_formula {
			get {
				return this.design_check_formulaField;
			}
			set {
				this.design_check_formulaField = value;
				this.RaisePropertyChanged("design_check_formula");
			}
		}
		
		[XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=10)]
		public variant design_check_description {
			get {
				return this.design_check_descriptionField;
			}
			set {
				this.design_check_descriptionField = value;
				this.RaisePropertyChanged("design_check_description");
			}
		}
		
		[XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=11)]
		public variant design_check_description_dummy {
			get {
				return this.design_check_description_dummyField;
			}
			set {
				this.design_check_description_dummyField = value;
				this.RaisePropertyChanged("design_check_description_dummy");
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
