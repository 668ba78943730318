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
	public class results_for_timber_design_design_ratios_beam_panels_beam_by_beam_panel_row : INotifyPropertyChanged
	{
		private int noField;

		private string descriptionField;

		private results_for_timber_design_design_ratios_beam_panels_beam_by_beam_panel rowField;

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
		public int no
		{
			get
			{
				return noField;
			}
			set
			{
				noField = value;
				RaisePropertyChanged("no");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
		public string description
		{
			get
			{
				return descriptionField;
			}
			set
			{
				descriptionField = value;
				RaisePropertyChanged("description");
			}
		}

		[XmlElement(Form = XmlSchemaForm.Unqualified, Order = 2)]
		public results_for_timber_design_design_ratios_beam_panels_beam_by_beam_panel row
		{
			get
			{
				return rowField;
			}
			set
			{
				rowField = value;
				RaisePropertyChanged("row");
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
