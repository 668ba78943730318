using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.ComponentModel;

namespace Zennefen.WS.Rfem6.Model {
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zennefen.com/rfem.xsd")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class modal_analysis_mode_shapes_by_mesh_node : object, System.ComponentModel.INotifyPropertyChanged {
		
		private int mesh_node_noField;
		
		private bool mesh_node_noFieldSpecified;
		
		private double location_xField;
		
		private bool location_xFieldSpecified;
		
		private double location_yField;
		
		private bool location_yFieldSpecified;
		
		private double location_zField;
		
		private bool location_zFieldSpecified;
		
		private int mode_noField;
		
		private bool mode_noFieldSpecified;
		
		private double displacement_xField;
		
		private bool displacement_xFieldSpecified;
		
		private double displacement_yField;
		
		private bool displacement_yFieldSpecified;
		
		private double displacement_zField;
		
		private bool displacement_zFieldSpecified;
		
		private double rotation_xField;
		
		private bool rotation_xFieldSpecified;
		
		private double rotation_yField;
		
		private bool rotation_yFieldSpecified;
		
		private double rotation_zField;
		
		private bool rotation_zFieldSpecified;
		
		private string commentField;
		
		/// <remarks/>
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
		public int mesh_node_no {
			get {
				return this.mesh_node_noField;
			}
			set {
				this.mesh_node_noField = value;
				this.RaisePropertyChanged("mesh_node_no");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool mesh_node_noSpecified {
			get {
				return this.mesh_node_noFieldSpecified;
			}
			set {
				this.mesh_node_noFieldSpecified = value;
				this.RaisePropertyChanged("mesh_node_noSpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
		public double location_x {
			get {
				return this.location_xField;
			}
			set {
				this.location_xField = value;
				this.RaisePropertyChanged("location_x");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool location_xSpecified {
			get {
				return this.location_xFieldSpecified;
			}
			set {
				this.location_xFieldSpecified = value;
				this.RaisePropertyChanged("location_xSpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
		public double location_y {
			get {
				return this.location_yField;
			}
			set {
				this.location_yField = value;
				this.RaisePropertyChanged("location_y");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool location_ySpecified {
			get {
				return this.location_yFieldSpecified;
			}
			set {
				this.location_yFieldSpecified = value;
				this.RaisePropertyChanged("location_ySpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
		public double location_z {
			get {
				return this.location_zField;
			}
			set {
				this.location_zField = value;
				this.RaisePropertyChanged("location_z");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool location_zSpecified {
			get {
				return this.location_zFieldSpecified;
			}
			set {
				this.location_zFieldSpecified = value;
				this.RaisePropertyChanged("location_zSpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
		public int mode_no {
			get {
				return this.mode_noField;
			}
			set {
				this.mode_noField = value;
				this.RaisePropertyChanged("mode_no");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool mode_noSpecified {
			get {
				return this.mode_noFieldSpecified;
			}
			set {
				this.mode_noFieldSpecified = value;
				this.RaisePropertyChanged("mode_noSpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
		public double displacement_x {
			get {
				return this.displacement_xField;
			}
			set {
				this.displacement_xField = value;
				this.RaisePropertyChanged("displacement_x");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool displacement_xSpecified {
			get {
				return this.displacement_xFieldSpecified;
			}
			set {
				this.displacement_xFieldSpecified = value;
				this.RaisePropertyChanged("displacement_xSpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
		public double displacement_y {
			get {
				return this.displacement_yField;
			}
			set {
				this.displacement_yField = value;
				this.RaisePropertyChanged("displacement_y");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool displacement_ySpecified {
			get {
				return this.displacement_yFieldSpecified;
			}
			set {
				this.displacement_yFieldSpecified = value;
				this.RaisePropertyChanged("displacement_ySpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
		public double displacement_z {
			get {
				return this.displacement_zField;
			}
			set {
				this.displacement_zField = value;
				this.RaisePropertyChanged("displacement_z");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool displacement_zSpecified {
			get {
				return this.displacement_zFieldSpecified;
			}
			set {
				this.displacement_zFieldSpecified = value;
				this.RaisePropertyChanged("displacement_zSpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=8)]
		public double rotation_x {
			get {
				return this.rotation_xField;
			}
			set {
				this.rotation_xField = value;
				this.RaisePropertyChanged("rotation_x");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool rotation_xSpecified {
			get {
				return this.rotation_xFieldSpecified;
			}
			set {
				this.rotation_xFieldSpecified = value;
				this.RaisePropertyChanged("rotation_xSpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=9)]
		public double rotation_y {
			get {
				return this.rotation_yField;
			}
			set {
				this.rotation_yField = value;
				this.RaisePropertyChanged("rotation_y");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool rotation_ySpecified {
			get {
				return this.rotation_yFieldSpecified;
			}
			set {
				this.rotation_yFieldSpecified = value;
				this.RaisePropertyChanged("rotation_ySpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=10)]
		public double rotation_z {
			get {
				return this.rotation_zField;
			}
			set {
				this.rotation_zField = value;
				this.RaisePropertyChanged("rotation_z");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool rotation_zSpecified {
			get {
				return this.rotation_zFieldSpecified;
			}
			set {
				this.rotation_zFieldSpecified = value;
				this.RaisePropertyChanged("rotation_zSpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=11)]
		public string comment {
			get {
				return this.commentField;
			}
			set {
				this.commentField = value;
				this.RaisePropertyChanged("comment");
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChanged(string propertyName) {
			System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if ((propertyChanged != null)) {
				propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zennefen.com/rfem.xsd")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class modal_analysis_mode_shapes_by_mesh_node_row : object, System.ComponentModel.INotifyPropertyChanged {
		
		private int noField;
		
		private string descriptionField;
		
		private modal_analysis_mode_shapes_by_mesh_node rowField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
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
		[System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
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
		[System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
		public modal_analysis_mode_shapes_by_mesh_node row {
			get {
				return this.rowField;
			}
			set {
				this.rowField = value;
				this.RaisePropertyChanged("row");
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChanged(string propertyName) {
			System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if ((propertyChanged != null)) {
				propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}


}
