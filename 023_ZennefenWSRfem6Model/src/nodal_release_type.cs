// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class nodal_release_type : object, INotifyPropertyChanged {
        
        /// <summary>
        /// Each release component has a double value and a nonlinearity enum, and each has its own
        /// Specified flag. A component can send its value without its nonlinearity, or the other
        /// way round.
        /// </summary>
        private double axial_release_nField;
        private bool axial_release_nFieldSpecified;
        /// <summary>
        /// The nonlinearity of axial_release_n is held in its own enum type. Its default value of 0
        /// is written only when the matching flag is true.
        /// </summary>
        private nodal_release_type_axial_release_n_nonlinearity axial_release_n_nonlinearityField;
        private bool axial_release_n_nonlinearityFieldSpecified;
        private double axial_release_vyField;
        private bool axial_release_vyFieldSpecified;
        private nodal_release_type_axial_release_vy_nonlinearity axial_release_vy_nonlinearityField;
        private bool axial_release_vy_nonlinearityFieldSpecified;
        private double axial_release_vzField;
        private bool axial_release_vzFieldSpecified;
        private nodal_release_type_axial_release_vz_nonlinearity axial_release_vz_nonlinearityField;
        private bool axial_release_vz_nonlinearityFieldSpecified;
        /// <summary>
        /// comment and coordinate_system are strings without flags, and each is omitted whenever it
        /// is null.
        /// </summary>
        private string commentField;
        /// <summary>
        /// coordinate_system is a string here, while nodal_load stores a field of the same name as
        /// an int. Values cannot be copied between the two directly.
        /// </summary>
        private string coordinate_systemField;
        /// <summary>
        /// local_axis_system_object_type (an enum) and local_axis_system_reference_object (an int)
        /// have separate flags. Nothing here requires one to be set when the other is.
        /// </summary>
        private nodal_release_type_local_axis_system_object_type local_axis_system_object_typeField;
        private bool local_axis_system_object_typeFieldSpecified;
        private int local_axis_system_reference_objectField;
        private bool local_axis_system_reference_objectFieldSpecified;
        private double moment_release_mtField;
        private bool moment_release_mtFieldSpecified;
        private nodal_release_type_moment_release_mt_nonlinearity moment_release_mt_nonlinearityField;
        private bool moment_release_mt_nonlinearityFieldSpecified;
        private double moment_release_myField;
        private bool moment_release_myFieldSpecified;
        private nodal_release_type_moment_release_my_nonlinearity moment_release_my_nonlinearityField;
        private bool moment_release_my_nonlinearityFieldSpecified;
        private double moment_release_mzField;
        private bool moment_release_mzFieldSpecified;
        private nodal_release_type_moment_release_mz_nonlinearity moment_release_mz_nonlinearityField;
        private bool moment_release_mz_nonlinearityFieldSpecified;
        /// <summary>
        /// no is the only value-typed member without a flag, so it is always written, as 0 if never
        /// assigned.
        /// </summary>
        private int noField;
        
        /// <summary>
        /// Order runs from 0 to 16 in alphabetical order of property name. The axial_release group
        /// therefore comes before comment and coordinate_system, the local axis members come next,
        /// then the moment_release group, and no is last.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public double axial_release_n {
            get { return this.axial_release_nField; }
            set { this.axial_release_nField = value; this.RaisePropertyChanged("axial_release_n"); }
        }
        
        /// <summary>
        /// axial_release_n set to 1000 with this flag true writes
        /// &lt;axial_release_n&gt;1000&lt;/axial_release_n&gt;. With the flag false nothing is
        /// written, and reading that XML back gives 0 with the flag false.
        /// </summary>
        [XmlIgnore]
        public bool axial_release_nSpecified {
            get { return this.axial_release_nFieldSpecified; }
            set { this.axial_release_nFieldSpecified = value; this.RaisePropertyChanged("axial_release_nSpecified"); }
        }
        
        /// <summary>
        /// On reading, text that matches none of this enum's XML names makes XmlSerializer throw an
        /// InvalidOperationException for the whole document.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public nodal_release_type_axial_release_n_nonlinearity axial_release_n_nonlinearity {
            get { return this.axial_release_n_nonlinearityField; }
            set { this.axial_release_n_nonlinearityField = value; this.RaisePropertyChanged("axial_release_n_nonlinearity"); }
        }
        
        [XmlIgnore]
        public bool axial_release_n_nonlinearitySpecified {
            get { return this.axial_release_n_nonlinearityFieldSpecified; }
            set { this.axial_release_n_nonlinearityFieldSpecified = value; this.RaisePropertyChanged("axial_release_n_nonlinearitySpecified"); }
        }
        
        /// <summary>
        /// axial_release_vy and axial_release_vz repeat the value-plus-nonlinearity pattern of
        /// axial_release_n at Order 2 to 5.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public double axial_release_vy {
            get { return this.axial_release_vyField; }
            set { this.axial_release_vyField = value; this.RaisePropertyChanged("axial_release_vy"); }
        }
        
        [XmlIgnore]
        public bool axial_release_vySpecified {
            get { return this.axial_release_vyFieldSpecified; }
            set { this.axial_release_vyFieldSpecified = value; this.RaisePropertyChanged("axial_release_vySpecified"); }
        }
        
        /// <summary>
        /// The vy nonlinearity uses its own enum type, separate from the n and vz nonlinearities,
        /// even though the three are handled the same way.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public nodal_release_type_axial_release_vy_nonlinearity axial_release_vy_nonlinearity {
            get { return this.axial_release_vy_nonlinearityField; }
            set { this.axial_release_vy_nonlinearityField = value; this.RaisePropertyChanged("axial_release_vy_nonlinearity"); }
        }
        
        [XmlIgnore]
        public bool axial_release_vy_nonlinearitySpecified {
            get { return this.axial_release_vy_nonlinearityFieldSpecified; }
            set { this.axial_release_vy_nonlinearityFieldSpecified = value; this.RaisePropertyChanged("axial_release_vy_nonlinearitySpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public double axial_release_vz {
            get { return this.axial_release_vzField; }
            set { this.axial_release_vzField = value; this.RaisePropertyChanged("axial_release_vz"); }
        }
        
        [XmlIgnore]
        public bool axial_release_vzSpecified {
            get { return this.axial_release_vzFieldSpecified; }
            set { this.axial_release_vzFieldSpecified = value; this.RaisePropertyChanged("axial_release_vzSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)]
        public nodal_release_type_axial_release_vz_nonlinearity axial_release_vz_nonlinearity {
            get { return this.axial_release_vz_nonlinearityField; }
            set { this.axial_release_vz_nonlinearityField = value; this.RaisePropertyChanged("axial_release_vz_nonlinearity"); }
        }
        
        [XmlIgnore]
        public bool axial_release_vz_nonlinearitySpecified {
            get { return this.axial_release_vz_nonlinearityFieldSpecified; }
            set { this.axial_release_vz_nonlinearityFieldSpecified = value; this.RaisePropertyChanged("axial_release_vz_nonlinearitySpecified"); }
        }
        
        /// <summary>
        /// comment sits at Order 6, between the axial group and coordinate_system. An empty string
        /// is still written as an empty element.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)]
        public string comment {
            get { return this.commentField; }
            set { this.commentField = value; this.RaisePropertyChanged("comment"); }
        }
        
        /// <summary>
        /// coordinate_system is written as plain text, unchanged. Null drops the element entirely.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=7)]
        public string coordinate_system {
            get { return this.coordinate_systemField; }
            set { this.coordinate_systemField = value; this.RaisePropertyChanged("coordinate_system"); }
        }
        
        /// <summary>
        /// Assigning local_axis_system_object_type without setting its flag leaves the element out
        /// of the XML.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=8)]
        public nodal_release_type_local_axis_system_object_type local_axis_system_object_type {
            get { return this.local_axis_system_object_typeField; }
            set { this.local_axis_system_object_typeField = value; this.RaisePropertyChanged("local_axis_system_object_type"); }
        }
        
        [XmlIgnore]
        public bool local_axis_system_object_typeSpecified {
            get { return this.local_axis_system_object_typeFieldSpecified; }
            set { this.local_axis_system_object_typeFieldSpecified = value; this.RaisePropertyChanged("local_axis_system_object_typeSpecified"); }
        }
        
        /// <summary>
        /// When the flag is true, 0 is written as a real reference number. Only the flag separates
        /// "unset" from 0.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=9)]
        public int local_axis_system_reference_object {
            get { return this.local_axis_system_reference_objectField; }
            set { this.local_axis_system_reference_objectField = value; this.RaisePropertyChanged("local_axis_system_reference_object"); }
        }
        
        [XmlIgnore]
        public bool local_axis_system_reference_objectSpecified {
            get { return this.local_axis_system_reference_objectFieldSpecified; }
            set { this.local_axis_system_reference_objectFieldSpecified = value; this.RaisePropertyChanged("local_axis_system_reference_objectSpecified"); }
        }
        
        /// <summary>
        /// The three moment releases (mt, my, mz) follow the axial group at Order 10 to 15, each
        /// value immediately followed by its nonlinearity.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=10)]
        public double moment_release_mt {
            get { return this.moment_release_mtField; }
            set { this.moment_release_mtField = value; this.RaisePropertyChanged("moment_release_mt"); }
        }
        
        /// <summary>
        /// This flag can be set without changing moment_release_mt. The stored value, 0 if never
        /// assigned, is then written.
        /// </summary>
        [XmlIgnore]
        public bool moment_release_mtSpecified {
            get { return this.moment_release_mtFieldSpecified; }
            set { this.moment_release_mtFieldSpecified = value; this.RaisePropertyChanged("moment_release_mtSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=11)]
        public nodal_release_type_moment_release_mt_nonlinearity moment_release_mt_nonlinearity {
            get { return this.moment_release_mt_nonlinearityField; }
            set { this.moment_release_mt_nonlinearityField = value; this.RaisePropertyChanged("moment_release_mt_nonlinearity"); }
        }
        
        [XmlIgnore]
        public bool moment_release_mt_nonlinearitySpecified {
            get { return this.moment_release_mt_nonlinearityFieldSpecified; }
            set { this.moment_release_mt_nonlinearityFieldSpecified = value; this.RaisePropertyChanged("moment_release_mt_nonlinearitySpecified"); }
        }
        
        /// <summary>
        /// moment_release_my is the value at Order 12, and its nonlinearity follows at Order 13.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=12)]
        public double moment_release_my {
            get { return this.moment_release_myField; }
            set { this.moment_release_myField = value; this.RaisePropertyChanged("moment_release_my"); }
        }
        
        [XmlIgnore]
        public bool moment_release_mySpecified {
            get { return this.moment_release_myFieldSpecified; }
            set { this.moment_release_myFieldSpecified = value; this.RaisePropertyChanged("moment_release_mySpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=13)]
        public nodal_release_type_moment_release_my_nonlinearity moment_release_my_nonlinearity {
            get { return this.moment_release_my_nonlinearityField; }
            set { this.moment_release_my_nonlinearityField = value; this.RaisePropertyChanged("moment_release_my_nonlinearity"); }
        }
        
        [XmlIgnore]
        public bool moment_release_my_nonlinearitySpecified {
            get { return this.moment_release_my_nonlinearityFieldSpecified; }
            set { this.moment_release_my_nonlinearityFieldSpecified = value; this.RaisePropertyChanged("moment_release_my_nonlinearitySpecified"); }
        }
        
        /// <summary>
        /// moment_release_mz at Order 14 and its nonlinearity at Order 15 are the last released
        /// components before no.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=14)]
        public double moment_release_mz {
            get { return this.moment_release_mzField; }
            set { this.moment_release_mzField = value; this.RaisePropertyChanged("moment_release_mz"); }
        }
        
        [XmlIgnore]
        public bool moment_release_mzSpecified {
            get { return this.moment_release_mzFieldSpecified; }
            set { this.moment_release_mzFieldSpecified = value; this.RaisePropertyChanged("moment_release_mzSpecified"); }
        }
        
        /// <summary>
        /// The mz nonlinearity is serialized by its enum member name. Without
        /// moment_release_mz_nonlinearitySpecified it is skipped, even if the value differs from
        /// the default.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=15)]
        public nodal_release_type_moment_release_mz_nonlinearity moment_release_mz_nonlinearity {
            get { return this.moment_release_mz_nonlinearityField; }
            set { this.moment_release_mz_nonlinearityField = value; this.RaisePropertyChanged("moment_release_mz_nonlinearity"); }
        }
        
        [XmlIgnore]
        public bool moment_release_mz_nonlinearitySpecified {
            get { return this.moment_release_mz_nonlinearityFieldSpecified; }
            set { this.moment_release_mz_nonlinearityFieldSpecified = value; this.RaisePropertyChanged("moment_release_mz_nonlinearitySpecified"); }
        }
        
        /// <summary>
        /// no at Order 16 is the final element and carries no Specified flag.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=16)]
        public int no {
            get { return this.noField; }
            set { this.noField = value; this.RaisePropertyChanged("no"); }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// The event is raised with the literal name of the changed member. The Specified flags
        /// notify under their own names, separately from their values.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
