using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Zennefen.WS.Rfem6.Model
{
	[Serializable]
	[GeneratedCode("svcutil", "4.8.3928.0")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "http://www.zennefen.com/rfem.xsd")]
	public class results_for_timber_design_design_ratios_beam_panels_beam_by_beam_panel : INotifyPropertyChanged
	{
		private variant beam_panel_surface_noField;

		private variant member_setField;

		private variant memberField;

		private variant beam_panel_beam_typeField;

		private variant locationField;

		private variant stress_pointField;

		private variant construction_stageField;

		private variant design_situationField;

		private variant loadingField;

		private variant design_ratioField;

		private variant design_check_typeField;

		private variant design_check_formulaField;

		private variant design_check_descriptionField;

		private variant design_check_description_dummyField;

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public variant beam_panel_surface_no
		{
			get
			{
				return beam_panel_surface_noField;
			}
			set
			{
				beam_panel_surface_noField = value;
				RaisePropertyChanged("beam_panel_surface_no");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
		public variant member_set
		{
			get
			{
				return member_setField;
			}
			set
			{
				member_setField = value;
				RaisePropertyChanged("member_set");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 2)]
		public variant member
		{
			get
			{
				return memberField;
			}
			set
			{
				memberField = value;
				RaisePropertyChanged("member");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 3)]
		public variant beam_panel_beam_type
		{
			get
			{
				return beam_panel_beam_typeField;
			}
			set
			{
				beam_panel_beam_typeField = value;
				RaisePropertyChanged("beam_panel_beam_type");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 4)]
		public variant location
		{
			get
			{
				return locationField;
			}
			set
			{
				locationField = value;
				RaisePropertyChanged("location");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 5)]
		public variant stress_point
		{
			get
			{
				return stress_pointField;
			}
			set
			{
				stress_pointField = value;
				RaisePropertyChanged("stress_point");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 6)]
		public variant construction_stage
		{
			get
			{
				return construction_stageField;
			}
			set
			{
				construction_stageField = value;
				RaisePropertyChanged("construction_stage");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 7)]
		public variant design_situation
		{
			get
			{
				return design_situationField;
			}
			set
			{
				design_situationField = value;
				RaisePropertyChanged("design_situation");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 8)]
		public variant loading
		{
			get
			{
				return loadingField;
			}
			set
			{
				loadingField = value;
				RaisePropertyChanged("loading");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 9)]
		public variant design_ratio
		{
			get
			{
				return design_ratioField;
			}
			set
			{
				design_ratioField = value;
				RaisePropertyChanged("design_ratio");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 10)]
		public variant design_check_type
		{
			get
			{
				return design_check_typeField;
			}
			set
			{
				design_check_typeField = value;
				RaisePropertyChanged("design_check_type");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 11)]
		public variant design_check_formula
		{
			get
			{
				return design_check_formulaField;
			}
			set
			{
				design_check_formulaField = value;
				RaisePropertyChanged("design_check_formula");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 12)]
		public variant design_check_description
		{
			get
			{
				return design_check_descriptionField;
			}
			set
			{
				design_check_descriptionField = value;
				RaisePropertyChanged("design_check_description");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 13)]
		public variant design_check_description_dummy
		{
			get
			{
				return design_check_description_dummyField;
			}
			set
			{
				design_check_description_dummyField = value;
				RaisePropertyChanged("design_check_description_dummy");
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if (propertyChanged != null)
			{
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
