namespace Zennefen.WS.Rfem6.Model
{
	using System.Xml.Serialization;
	
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zennefen.com/rfem.xsd")]
	public partial class time_history_analysis_surfaces_basic_internal_forces : object, System.ComponentModel.INotifyPropertyChanged {
		
		private int grid_pointField;
		
		private bool grid_pointFieldSpecified;
		
		private double grid_point_coordinate_xField;
		
		private bool grid_point_coordinate_xFieldSpecified;
		
		private double grid_point_coordinate_yField;
		
		private bool grid_point_coordinate_yFieldSpecified;
		
		private double grid_point_coordinate_zField;
		
		private bool grid_point_coordinate_zFieldSpecified;
		
		private int element_noField;
		
		private bool element_noFieldSpecified;
		
		private int layerField;
		
		private bool layerFieldSpecified;
		
		private int surface_noField;
		
		private bool surface_noFieldSpecified;
		
		private string basic_internal_force_labelField;
		
		private double moment_mxField;
		
		private bool moment_mxFieldSpecified;
		
		private double moment_myField;
		
		private bool moment_myFieldSpecified;
		
		private double moment_mxyField;
		
		private bool moment_mxyFieldSpecified;
		
		private double shear_force_vxField;
		
		private bool shear_force_vxFieldSpecified;
		
		private double shear_force_vyField;
		
		private bool shear_force_vyFieldSpecified;
		
		private double axial_force_nxField;
		
		private bool axial_force_nxFieldSpecified;
		
		private double axial_force_nyField;
		
		private bool axial_force_nyFieldSpecified;
		
		private double axial_force_nxyField;
		
		private bool axial_force_nxyFieldSpecified;
		
		private string specificationField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=0, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int grid_point {
			get {
				return this.grid_pointField;
			}
			set {
				this.grid_pointField = value;
				this.RaisePropertyChanged("grid_point");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool grid_pointSpecified {
			get {
				return this.grid_pointFieldSpecified;
			}
			set {
				this.grid_pointFieldSpecified = value;
				this.RaisePropertyChanged("grid_pointSpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=1, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public double grid_point_coordinate_x {
			get {
				return this.grid_point_coordinate_xField;
			}
			set {
				this.grid_point_coordinate_xField = value;
				this.RaisePropertyChanged("grid_point_coordinate_x");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool grid_point_coordinate_xSpecified {
			get {
				return this.grid_point_coordinate_xFieldSpecified;
			}
			set {
				this.grid_point_coordinate_xFieldSpecified = value;
				this.RaisePropertyChanged("grid_point_coordinate_xSpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=2, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public double grid_point_coordinate_y {
			get {
				return this.grid_point_coordinate_yField;
			}
			set {
				this.grid_point_coordinate_yField = value;
				this.RaisePropertyChanged("grid_point_coordinate_y");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool grid_point_coordinate_ySpecified {
			get {
				return this.grid_point_coordinate_yFieldSpecified;
			}
			set {
				this.grid_point_coordinate_yFieldSpecified = value;
				this.RaisePropertyChanged("grid_point_coordinate_ySpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=3, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public double grid_point_coordinate_z {
			get {
				return this.grid_point_coordinate_zField;
			}
			set {
				this.grid_point_coordinate_zField = value;
				this.RaisePropertyChanged("grid_point_coordinate_z");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool grid_point_coordinate_zSpecified {
			get {
				return this.grid_point_coordinate_zFieldSpecified;
			}
			set {
				this.grid_point_coordinate_zFieldSpecified = value;
				this.RaisePropertyChanged("grid_point_coordinate_zSpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=4, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int element_no {
			get {
				return this.element_noField;
			}
			set {
				this.element_noField = value;
				this.RaisePropertyChanged("element_no");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool element_noSpecified {
			get {
				return this.element_noFieldSpecified;
			}
			set {
				this.element_noFieldSpecified = value;
				this.RaisePropertyChanged("element_noSpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=5, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int layer {
			get {
				return this.layerField;
			}
			set {
				this.layerField = value;
				this.RaisePropertyChanged("layer");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool layerSpecified {
			get {
				return this.layerFieldSpecified;
			}
			set {
				this.layerFieldSpecified = value;
				this.RaisePropertyChanged("layerSpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=6, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int surface_no {
			get {
				return this.surface_noField;
			}
			set {
				this.surface_noField = value;
				this.RaisePropertyChanged("surface_no");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool surface_noSpecified {
			get {
				return this.surface_noFieldSpecified;
			}
			set {
				this.surface_noFieldSpecified = value;
				this.RaisePropertyChanged("surface_noSpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=7, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string basic_internal_force_label {
			get {
				return this.basic_internal_force_labelField;
			}
			set {
				this.basic_internal_force_labelField = value;
				this.RaisePropertyChanged("basic_internal_force_label");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=8, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public double moment_mx {
			get {
				return this.moment_mxField;
			}
			set {
				this.moment_mxField = value;
				this.RaisePropertyChanged("moment_mx");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool moment_mxSpecified {
			get {
				return this.moment_mxFieldSpecified;
			}
			set {
				this.moment_mxFieldSpecified = value;
				this.RaisePropertyChanged("moment_mxSpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=9, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public double moment_my {
			get {
				return this.moment_myField;
			}
			set {
				this.moment_myField = value;
				this.RaisePropertyChanged("moment_my");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool moment_mySpecified {
			get {
				return this.moment_myFieldSpecified;
			}
			set {
				this.moment_myFieldSpecified = value;
				this.RaisePropertyChanged("moment_mySpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=10, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public double moment_mxy {
			get {
				return this.moment_mxyField;
			}
			set {
				this.moment_mxyField = value;
				this.RaisePropertyChanged("moment_mxy");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool moment_mxySpecified {
			get {
				return this.moment_mxyFieldSpecified;
			}
			set {
				this.moment_mxyFieldSpecified = value;
				this.RaisePropertyChanged("moment_mxySpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=11, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public double shear_force_vx {
			get {
				return this.shear_force_vxField;
			}
			set {
				this.shear_force_vxField = value;
				this.RaisePropertyChanged("shear_force_vx");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool shear_force_vxSpecified {
			get {
				return this.shear_force_vxFieldSpecified;
			}
			set {
				this.shear_force_vxFieldSpecified = value;
				this.RaisePropertyChanged("shear_force_vxSpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=12, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public double shear_force_vy {
			get {
				return this.shear_force_vyField;
			}
			set {
				this.shear_force_vyField = value;
				this.RaisePropertyChanged("shear_force_vy");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool shear_force_vySpecified {
			get {
				return this.shear_force_vyFieldSpecified;
			}
			set {
				this.shear_force_vyFieldSpecified = value;
				this.RaisePropertyChanged("shear_force_vySpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=13, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public double axial_force_nx {
			get {
				return this.axial_force_nxField;
			}
			set {
				this.axial_force_nxField = value;
				this.RaisePropertyChanged("axial_force_nx");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool axial_force_nxSpecified {
			get {
				return this.axial_force_nxFieldSpecified;
			}
			set {
				this.axial_force_nxFieldSpecified = value;
				this.RaisePropertyChanged("axial_force_nxSpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=14, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public double axial_force_ny {
			get {
				return this.axial_force_nyField;
			}
			set {
				this.axial_force_nyField = value;
				this.RaisePropertyChanged("axial_force_ny");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool axial_force_nySpecified {
			get {
				return this.axial_force_nyFieldSpecified;
			}
			set {
				this.axial_force_nyFieldSpecified = value;
				this.RaisePropertyChanged("axial_force_nySpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=15, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public double axial_force_nxy {
			get {
				return this.axial_force_nxyField;
			}
			set {
				this.axial_force_nxyField = value;
				this.RaisePropertyChanged("axial_force_nxy");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool axial_force_nxySpecified {
			get {
				return this.axial_force_nxyFieldSpecified;
			}
			set {
				this.axial_force_nxyFieldSpecified = value;
				this.RaisePropertyChanged("axial_force_nxySpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=16, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string specification {
			get {
				return this.specificationField;
			}
			set {
				this.specificationField = value;
				this.RaisePropertyChanged("specification");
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_surfaces_basic_internal_forces_mesh_nodes : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int grid_pointField;
        
        private bool grid_pointFieldSpecified;
        
        private double grid_point_coordinate_xField;
        
        private bool grid_point_coordinate_xFieldSpecified;
        
        private double grid_point_coordinate_yField;
        
        private bool grid_point_coordinate_yFieldSpecified;
        
        private double grid_point_coordinate_zField;
        
        private bool grid_point_coordinate_zFieldSpecified;
        
        private int element_noField;
        
        private bool element_noFieldSpecified;
        
        private int layerField;
        
        private bool layerFieldSpecified;
        
        private int surface_noField;
        
        private bool surface_noFieldSpecified;
        
        private string basic_internal_force_labelField;
        
        private double moment_mxField;
        
        private bool moment_mxFieldSpecified;
        
        private double moment_myField;
        
        private bool moment_myFieldSpecified;
        
        private double moment_mxyField;
        
        private bool moment_mxyFieldSpecified;
        
        private double shear_force_vxField;
        
        private bool shear_force_vxFieldSpecified;
        
        private double shear_force_vyField;
        
        private bool shear_force_vyFieldSpecified;
        
        private double axial_force_nxField;
        
        private bool axial_force_nxFieldSpecified;
        
        private double axial_force_nyField;
        
        private bool axial_force_nyFieldSpecified;
        
        private double axial_force_nxyField;
        
        private bool axial_force_nxyFieldSpecified;
        
        private string specificationField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int grid_point {
            get {
                return this.grid_pointField;
            }
            set {
                this.grid_pointField = value;
                this.RaisePropertyChanged("grid_point");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool grid_pointSpecified {
            get {
                return this.grid_pointFieldSpecified;
            }
            set {
                this.grid_pointFieldSpecified = value;
                this.RaisePropertyChanged("grid_pointSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double grid_point_coordinate_x {
            get {
                return this.grid_point_coordinate_xField;
            }
            set {
                this.grid_point_coordinate_xField = value;
                this.RaisePropertyChanged("grid_point_coordinate_x");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool grid_point_coordinate_xSpecified {
            get {
                return this.grid_point_coordinate_xFieldSpecified;
            }
            set {
                this.grid_point_coordinate_xFieldSpecified = value;
                this.RaisePropertyChanged("grid_point_coordinate_xSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double grid_point_coordinate_y {
            get {
                return this.grid_point_coordinate_yField;
            }
            set {
                this.grid_point_coordinate_yField = value;
                this.RaisePropertyChanged("grid_point_coordinate_y");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool grid_point_coordinate_ySpecified {
            get {
                return this.grid_point_coordinate_yFieldSpecified;
            }
            set {
                this.grid_point_coordinate_yFieldSpecified = value;
                this.RaisePropertyChanged("grid_point_coordinate_ySpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double grid_point_coordinate_z {
            get {
                return this.grid_point_coordinate_zField;
            }
            set {
                this.grid_point_coordinate_zField = value;
                this.RaisePropertyChanged("grid_point_coordinate_z");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool grid_point_coordinate_zSpecified {
            get {
                return this.grid_point_coordinate_zFieldSpecified;
            }
            set {
                this.grid_point_coordinate_zFieldSpecified = value;
                this.RaisePropertyChanged("grid_point_coordinate_zSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int element_no {
            get {
                return this.element_noField;
            }
            set {
                this.element_noField = value;
                this.RaisePropertyChanged("element_no");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool element_noSpecified {
            get {
                return this.element_noFieldSpecified;
            }
            set {
                this.element_noFieldSpecified = value;
                this.RaisePropertyChanged("element_noSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int layer {
            get {
                return this.layerField;
            }
            set {
                this.layerField = value;
                this.RaisePropertyChanged("layer");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool layerSpecified {
            get {
                return this.layerFieldSpecified;
            }
            set {
                this.layerFieldSpecified = value;
                this.RaisePropertyChanged("layerSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int surface_no {
            get {
                return this.surface_noField;
            }
            set {
                this.surface_noField = value;
                this.RaisePropertyChanged("surface_no");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool surface_noSpecified {
            get {
                return this.surface_noFieldSpecified;
            }
            set {
                this.surface_noFieldSpecified = value;
                this.RaisePropertyChanged("surface_noSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string basic_internal_force_label {
            get {
                return this.basic_internal_force_labelField;
            }
            set {
                this.basic_internal_force_labelField = value;
                this.RaisePropertyChanged("basic_internal_force_label");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double moment_mx {
            get {
                return this.moment_mxField;
            }
            set {
                this.moment_mxField = value;
                this.RaisePropertyChanged("moment_mx");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool moment_mxSpecified {
            get {
                return this.moment_mxFieldSpecified;
            }
            set {
                this.moment_mxFieldSpecified = value;
                this.RaisePropertyChanged("moment_mxSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double moment_my {
            get {
                return this.moment_myField;
            }
            set {
                this.moment_myField = value;
                this.RaisePropertyChanged("moment_my");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool moment_mySpecified {
            get {
                return this.moment_myFieldSpecified;
            }
            set {
                this.moment_myFieldSpecified = value;
                this.RaisePropertyChanged("moment_mySpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double moment_mxy {
            get {
                return this.moment_mxyField;
            }
            set {
                this.moment_mxyField = value;
                this.RaisePropertyChanged("moment_mxy");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool moment_mxySpecified {
            get {
                return this.moment_mxyFieldSpecified;
            }
            set {
                this.moment_mxyFieldSpecified = value;
                this.RaisePropertyChanged("moment_mxySpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double shear_force_vx {
            get {
                return this.shear_force_vxField;
            }
            set {
                this.shear_force_vxField = value;
                this.RaisePropertyChanged("shear_force_vx");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shear_force_vxSpecified {
            get {
                return this.shear_force_vxFieldSpecified;
            }
            set {
                this.shear_force_vxFieldSpecified = value;
                this.RaisePropertyChanged("shear_force_vxSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double shear_force_vy {
            get {
                return this.shear_force_vyField;
            }
            set {
                this.shear_force_vyField = value;
                this.RaisePropertyChanged("shear_force_vy");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shear_force_vySpecified {
            get {
                return this.shear_force_vyFieldSpecified;
            }
            set {
                this.shear_force_vyFieldSpecified = value;
                this.RaisePropertyChanged("shear_force_vySpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double axial_force_nx {
            get {
                return this.axial_force_nxField;
            }
            set {
                this.axial_force_nxField = value;
                this.RaisePropertyChanged("axial_force_nx");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool axial_force_nxSpecified {
            get {
                return this.axial_force_nxFieldSpecified;
            }
            set {
                this.axial_force_nxFieldSpecified = value;
                this.RaisePropertyChanged("axial_force_nxSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double axial_force_ny {
            get {
                return this.axial_force_nyField;
            }
            set {
                this.axial_force_nyField = value;
                this.RaisePropertyChanged("axial_force_ny");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool axial_force_nySpecified {
            get {
                return this.axial_force_nyFieldSpecified;
            }
            set {
                this.axial_force_nyFieldSpecified = value;
                this.RaisePropertyChanged("axial_force_nySpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double axial_force_nxy {
            get {
                return this.axial_force_nxyField;
            }
            set {
                this.axial_force_nxyField = value;
                this.RaisePropertyChanged("axial_force_nxy");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool axial_force_nxySpecified {
            get {
                return this.axial_force_nxyFieldSpecified;
            }
            set {
                this.axial_force_nxyFieldSpecified = value;
                this.RaisePropertyChanged("axial_force_nxySpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string specification {
            get {
                return this.specificationField;
            }
            set {
                this.specificationField = value;
                this.RaisePropertyChanged("specification");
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_surfaces_basic_internal_forces_mesh_nodes_row : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int noField;
        
        private string descriptionField;
        
        private time_history_analysis_surfaces_basic_internal_forces_mesh_nodes rowField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=1, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=2, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public time_history_analysis_surfaces_basic_internal_forces_mesh_nodes row {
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_surfaces_basic_internal_forces_row : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int noField;
        
        private string descriptionField;
        
        private time_history_analysis_surfaces_basic_internal_forces rowField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=1, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=2, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public time_history_analysis_surfaces_basic_internal_forces row {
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
