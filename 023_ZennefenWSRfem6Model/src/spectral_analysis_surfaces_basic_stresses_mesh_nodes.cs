/*
 * Holds the stress results for one mesh grid point: the point number, its x, y and z coordinates,
 * the element, layer and surface numbers, a label, a set of axial and shear stress values and a
 * specification string. Each value sits in a private field behind a property whose setter stores
 * the value and then raises PropertyChanged with the property's name, so bound listeners see every
 * assignment. XmlSerializer reads and writes the twenty element properties in the fixed sequence
 * given by their Order values 0 to 19. For each numeric property, a paired bool XxxSpecified flag
 * decides whether its element is written at all.
 */
namespace Zennefen.WS.Rfem6.Model {
    
    
    /// <remarks/>
    [global::System.SerializableAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zennefen.com/rfem.xsd")]
    public class spectral_analysis_surfaces_basic_stresses_mesh_nodes : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Backing field for grid_point. Like every value-type field here, it starts at 0 (or 0.0)
        /// and keeps that default until a setter or the deserializer assigns it, so a zero read
        /// back may mean "never set" unless the matching Specified flag is checked.
        /// </summary>
        private int grid_pointField;
        
        /// <summary>
        /// Presence flag paired with grid_pointField. XmlSerializer writes the grid_point element
        /// only when this is true and sets it to true when it reads that element, so the flag, not
        /// the value, tells whether the number came from the data.
        /// </summary>
        private bool grid_pointFieldSpecified;
        
        /// <summary>
        /// The three coordinate fields are independent doubles with their own flags, so a point can
        /// be serialized with, say, only x and z present; nothing here checks that all three are
        /// set together.
        /// </summary>
        private double grid_point_coordinate_xField;
        
        private bool grid_point_coordinate_xFieldSpecified;
        
        private double grid_point_coordinate_yField;
        
        private bool grid_point_coordinate_yFieldSpecified;
        
        private double grid_point_coordinate_zField;
        
        private bool grid_point_coordinate_zFieldSpecified;
        
        /// <summary>
        /// Element, layer and surface numbers are plain ints with no range check; negative or zero
        /// values are stored and serialized as given once their flags are true.
        /// </summary>
        private int element_noField;
        
        private bool element_noFieldSpecified;
        
        private int layerField;
        
        private bool layerFieldSpecified;
        
        private int surface_noField;
        
        private bool surface_noFieldSpecified;
        
        /// <summary>
        /// This text field has no Specified partner; XmlSerializer relies on null instead, omitting
        /// the element when the field is null and writing it, even if empty, otherwise.
        /// </summary>
        private string basic_stress_labelField;
        
        /// <summary>
        /// From here to shear_stresses_tau_yzField, each of the eleven stress values is a double
        /// with its own presence flag, so any subset of them can be sent; no value is range-checked
        /// on assignment.
        /// </summary>
        private double axial_stresses_sigma_x_plusField;
        
        private bool axial_stresses_sigma_x_plusFieldSpecified;
        
        private double axial_stresses_sigma_y_plusField;
        
        private bool axial_stresses_sigma_y_plusFieldSpecified;
        
        private double axial_stresses_sigma_x_minusField;
        
        private bool axial_stresses_sigma_x_minusFieldSpecified;
        
        private double axial_stresses_sigma_y_minusField;
        
        private bool axial_stresses_sigma_y_minusFieldSpecified;
        
        private double shear_stresses_tau_xy_plusField;
        
        private bool shear_stresses_tau_xy_plusFieldSpecified;
        
        private double shear_stresses_tau_xy_minusField;
        
        private bool shear_stresses_tau_xy_minusFieldSpecified;
        
        /// <summary>
        /// The unsuffixed sigma and tau values are kept in fields separate from the _plus and
        /// _minus ones. Setting one group leaves the other untouched, because no property here
        /// derives one value from another.
        /// </summary>
        private double axial_stresses_sigma_xField;
        
        private bool axial_stresses_sigma_xFieldSpecified;
        
        private double axial_stresses_sigma_yField;
        
        private bool axial_stresses_sigma_yFieldSpecified;
        
        private double shear_stresses_tau_xyField;
        
        private bool shear_stresses_tau_xyFieldSpecified;
        
        private double shear_stresses_tau_xzField;
        
        private bool shear_stresses_tau_xzFieldSpecified;
        
        private double shear_stresses_tau_yzField;
        
        private bool shear_stresses_tau_yzFieldSpecified;
        
        /// <summary>
        /// Last text field, with the same rule as basic_stress_labelField: null means the element
        /// is left out.
        /// </summary>
        private string specificationField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public int grid_point {
            // The getter returns the stored field directly and does not check grid_pointSpecified,
            // so an unset value reads as 0.
            get {
                return this.grid_pointField;
            }
            // Setting the value alone does not mark it present. After grid_point = 5 with
            // grid_pointSpecified still false, serialization leaves the element out and a reader
            // sees no grid point, because each setter here touches only its own field. Set both.
            set {
                this.grid_pointField = value;
                this.RaisePropertyChanged("grid_point");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool grid_pointSpecified {
            // XmlIgnore keeps this flag out of the XML itself; XmlSerializer instead consults it
            // by naming convention as the Specified partner of grid_point.
            get {
                return this.grid_pointFieldSpecified;
            }
            // Toggling the flag raises its own notification under the name "grid_pointSpecified",
            // separate from the one raised for the value. A listener watching only grid_point
            // therefore misses presence changes.
            set {
                this.grid_pointFieldSpecified = value;
                this.RaisePropertyChanged("grid_pointSpecified");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public double grid_point_coordinate_x {
            get {
                return this.grid_point_coordinate_xField;
            }
            // The notification is raised after the field is stored, so a handler that reads
            // grid_point_coordinate_x inside the event already sees the new value.
            set {
                this.grid_point_coordinate_xField = value;
                this.RaisePropertyChanged("grid_point_coordinate_x");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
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
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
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
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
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
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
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
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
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
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public int element_no {
            get {
                return this.element_noField;
            }
            // The name string passed to RaisePropertyChanged must match the property name exactly.
            // If element_no is renamed without updating the literal, listeners keep waiting on a
            // name that is never raised.
            set {
                this.element_noField = value;
                this.RaisePropertyChanged("element_no");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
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
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public int layer {
            get {
                return this.layerField;
            }
            // No equality test comes before the notification, so assigning layer its current value
            // still raises PropertyChanged.
            set {
                this.layerField = value;
                this.RaisePropertyChanged("layer");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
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
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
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
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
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
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public string basic_stress_label {
            get {
                return this.basic_stress_labelField;
            }
            // A null assignment is stored and announced like any other value. On serialization it
            // drops the basic_stress_label element rather than writing an empty one.
            set {
                this.basic_stress_labelField = value;
                this.RaisePropertyChanged("basic_stress_label");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=8)]
        public double axial_stresses_sigma_x_plus {
            get {
                return this.axial_stresses_sigma_x_plusField;
            }
            // From Order=8 on, the stress elements follow the label. Once any member of a type
            // sets Order, XmlSerializer requires every serialized member to set it, so a new
            // property must also get an Order value that fits the existing 0 to 19 sequence.
            set {
                this.axial_stresses_sigma_x_plusField = value;
                this.RaisePropertyChanged("axial_stresses_sigma_x_plus");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool axial_stresses_sigma_x_plusSpecified {
            get {
                return this.axial_stresses_sigma_x_plusFieldSpecified;
            }
            set {
                this.axial_stresses_sigma_x_plusFieldSpecified = value;
                this.RaisePropertyChanged("axial_stresses_sigma_x_plusSpecified");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=9)]
        public double axial_stresses_sigma_y_plus {
            get {
                return this.axial_stresses_sigma_y_plusField;
            }
            set {
                this.axial_stresses_sigma_y_plusField = value;
                this.RaisePropertyChanged("axial_stresses_sigma_y_plus");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool axial_stresses_sigma_y_plusSpecified {
            get {
                return this.axial_stresses_sigma_y_plusFieldSpecified;
            }
            set {
                this.axial_stresses_sigma_y_plusFieldSpecified = value;
                this.RaisePropertyChanged("axial_stresses_sigma_y_plusSpecified");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=10)]
        public double axial_stresses_sigma_x_minus {
            get {
                return this.axial_stresses_sigma_x_minusField;
            }
            set {
                this.axial_stresses_sigma_x_minusField = value;
                this.RaisePropertyChanged("axial_stresses_sigma_x_minus");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool axial_stresses_sigma_x_minusSpecified {
            get {
                return this.axial_stresses_sigma_x_minusFieldSpecified;
            }
            set {
                this.axial_stresses_sigma_x_minusFieldSpecified = value;
                this.RaisePropertyChanged("axial_stresses_sigma_x_minusSpecified");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=11)]
        public double axial_stresses_sigma_y_minus {
            get {
                return this.axial_stresses_sigma_y_minusField;
            }
            set {
                this.axial_stresses_sigma_y_minusField = value;
                this.RaisePropertyChanged("axial_stresses_sigma_y_minus");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool axial_stresses_sigma_y_minusSpecified {
            get {
                return this.axial_stresses_sigma_y_minusFieldSpecified;
            }
            set {
                this.axial_stresses_sigma_y_minusFieldSpecified = value;
                this.RaisePropertyChanged("axial_stresses_sigma_y_minusSpecified");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=12)]
        public double shear_stresses_tau_xy_plus {
            get {
                return this.shear_stresses_tau_xy_plusField;
            }
            set {
                this.shear_stresses_tau_xy_plusField = value;
                this.RaisePropertyChanged("shear_stresses_tau_xy_plus");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shear_stresses_tau_xy_plusSpecified {
            get {
                return this.shear_stresses_tau_xy_plusFieldSpecified;
            }
            set {
                this.shear_stresses_tau_xy_plusFieldSpecified = value;
                this.RaisePropertyChanged("shear_stresses_tau_xy_plusSpecified");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=13)]
        public double shear_stresses_tau_xy_minus {
            get {
                return this.shear_stresses_tau_xy_minusField;
            }
            set {
                this.shear_stresses_tau_xy_minusField = value;
                this.RaisePropertyChanged("shear_stresses_tau_xy_minus");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shear_stresses_tau_xy_minusSpecified {
            get {
                return this.shear_stresses_tau_xy_minusFieldSpecified;
            }
            set {
                this.shear_stresses_tau_xy_minusFieldSpecified = value;
                this.RaisePropertyChanged("shear_stresses_tau_xy_minusSpecified");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=14)]
        public double axial_stresses_sigma_x {
            get {
                return this.axial_stresses_sigma_xField;
            }
            set {
                this.axial_stresses_sigma_xField = value;
                this.RaisePropertyChanged("axial_stresses_sigma_x");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool axial_stresses_sigma_xSpecified {
            get {
                return this.axial_stresses_sigma_xFieldSpecified;
            }
            set {
                this.axial_stresses_sigma_xFieldSpecified = value;
                this.RaisePropertyChanged("axial_stresses_sigma_xSpecified");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=15)]
        public double axial_stresses_sigma_y {
            get {
                return this.axial_stresses_sigma_yField;
            }
            set {
                this.axial_stresses_sigma_yField = value;
                this.RaisePropertyChanged("axial_stresses_sigma_y");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool axial_stresses_sigma_ySpecified {
            get {
                return this.axial_stresses_sigma_yFieldSpecified;
            }
            set {
                this.axial_stresses_sigma_yFieldSpecified = value;
                this.RaisePropertyChanged("axial_stresses_sigma_ySpecified");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=16)]
        public double shear_stresses_tau_xy {
            get {
                return this.shear_stresses_tau_xyField;
            }
            set {
                // Notifications carry only a name, so a listener that needs the new value must
                // read shear_stresses_tau_xy back from the sender.
                this.shear_stresses_tau_xyField = value;
                this.RaisePropertyChanged("shear_stresses_tau_xy");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shear_stresses_tau_xySpecified {
            get {
                return this.shear_stresses_tau_xyFieldSpecified;
            }
            set {
                this.shear_stresses_tau_xyFieldSpecified = value;
                this.RaisePropertyChanged("shear_stresses_tau_xySpecified");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=17)]
        public double shear_stresses_tau_xz {
            get {
                return this.shear_stresses_tau_xzField;
            }
            set {
                this.shear_stresses_tau_xzField = value;
                this.RaisePropertyChanged("shear_stresses_tau_xz");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shear_stresses_tau_xzSpecified {
            get {
                return this.shear_stresses_tau_xzFieldSpecified;
            }
            set {
                this.shear_stresses_tau_xzFieldSpecified = value;
                this.RaisePropertyChanged("shear_stresses_tau_xzSpecified");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=18)]
        public double shear_stresses_tau_yz {
            get {
                return this.shear_stresses_tau_yzField;
            }
            set {
                this.shear_stresses_tau_yzField = value;
                this.RaisePropertyChanged("shear_stresses_tau_yz");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shear_stresses_tau_yzSpecified {
            get {
                return this.shear_stresses_tau_yzFieldSpecified;
            }
            set {
                this.shear_stresses_tau_yzFieldSpecified = value;
                this.RaisePropertyChanged("shear_stresses_tau_yzSpecified");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=19)]
        public string specification {
            // Returns null when neither a setter nor the deserializer supplied text, since nothing
            // initializes the field.
            get {
                return this.specificationField;
            }
            // Order=19 makes this the final element written. Like basic_stress_label, it has no
            // Specified flag, so null alone controls whether it appears.
            set {
                this.specificationField = value;
                this.RaisePropertyChanged("specification");
            }
        }
        
        /// <summary>
        /// Subscribers get every notification raised by the setters above, with the sender set to
        /// this instance and the property name in the event args.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Protected, so subclasses can raise notifications through the same event. It accepts any
        /// string and does not check that a property of that name exists.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            // Copying the delegate to a local before the null test means that a handler removed by
            // another thread between the test and the call cannot turn the invocation into a null
            // dereference.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            // With no subscribers the event is null and the method returns without doing anything,
            // so setters stay cheap when nothing is listening.
            if ((propertyChanged != null)) {
                // Handlers run synchronously on the setter's thread, in subscription order. An
                // exception thrown by a handler propagates out of the setter after the field has
                // already been updated.
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
