/*
 * Defines two XML-serializable data classes for one result record of surface equivalent stresses
 * at mesh nodes, and for a numbered, described row that wraps such a record. XmlSerializer writes
 * and reads the public properties as unqualified child elements in a fixed order. For each
 * value-type field it checks a paired Specified flag to decide whether the element appears. Every
 * property setter stores its value and then raises PropertyChanged with the property's name, so
 * bound listeners see each assignment. The row class holds the record by reference in its row
 * property, and each class raises its own notifications.
 */
namespace Zennefen.WS.Rfem6.Model
{
    /// <summary>
    /// Holds one record of numeric results plus two text fields, all serialized under the type
    /// namespace declared below. DebuggerStepThrough makes the debugger step over these accessors
    /// instead of into them.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.zennefen.com/rfem.xsd")]
    public class time_history_analysis_surfaces_equivalent_stresses_tresca_mesh_nodes : object, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Each value-type backing field has a sibling bool ...FieldSpecified field; the pair
        /// together stores both the value and whether it is present in the XML.
        /// </summary>
        private int grid_pointField;

        /// <summary>
        /// Stays false by default, so a new instance emits no grid_point element until this flag is
        /// set to true.
        /// </summary>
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

        private string equivalent_stress_labelField;

        private double equivalent_stresses_sigma_eqv_maxField;

        private bool equivalent_stresses_sigma_eqv_maxFieldSpecified;

        private double equivalent_stresses_sigma_eqv_plusField;

        private bool equivalent_stresses_sigma_eqv_plusFieldSpecified;

        private double equivalent_stresses_sigma_eqv_minusField;

        private bool equivalent_stresses_sigma_eqv_minusFieldSpecified;

        private double equivalent_stresses_sigma_eqvField;

        private bool equivalent_stresses_sigma_eqvFieldSpecified;

        private double equivalent_stresses_sigma_eqv_mField;

        private bool equivalent_stresses_sigma_eqv_mFieldSpecified;

        private string specificationField;

        /// <summary>
        /// Order values run from 0 to 13 across this class and fix the element sequence on the
        /// wire. Once one element carries an Order, XmlSerializer needs one on every element, so a
        /// newly added element must also get the next free number.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        public int grid_point
        {
            get
            {
                return this.grid_pointField;
            }
            set
            {
                // The event is raised after the store, so handlers reading the property see the
                // new value. It fires even when the value is unchanged.
                this.grid_pointField = value;
                this.RaisePropertyChanged("grid_point");
            }
        }

        /// <summary>
        /// XmlIgnore keeps this flag out of the XML itself; XmlSerializer reads it by the name
        /// pattern &lt;property&gt;Specified. When writing, false drops the grid_point element.
        /// When reading, the flag becomes true only if the element was present, so a 0 with the
        /// flag false means "absent", not "zero".
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool grid_pointSpecified
        {
            get
            {
                return this.grid_pointFieldSpecified;
            }
            set
            {
                // Setting grid_point alone does not set this flag, so callers who build records by
                // hand must set both or the value is silently left out of the output.
                this.grid_pointFieldSpecified = value;
                this.RaisePropertyChanged("grid_pointSpecified");
            }
        }

        /// <summary>
        /// The three coordinates are written and checked separately; any of them can be present
        /// while the others are absent.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
        public double grid_point_coordinate_x
        {
            get
            {
                return this.grid_point_coordinate_xField;
            }
            set
            {
                this.grid_point_coordinate_xField = value;
                this.RaisePropertyChanged("grid_point_coordinate_x");
            }
        }

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool grid_point_coordinate_xSpecified
        {
            get
            {
                return this.grid_point_coordinate_xFieldSpecified;
            }
            set
            {
                // Raising a separate notification for the flag lets listeners tell a change in
                // presence from a change in value.
                this.grid_point_coordinate_xFieldSpecified = value;
                this.RaisePropertyChanged("grid_point_coordinate_xSpecified");
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 2)]
        public double grid_point_coordinate_y
        {
            get
            {
                return this.grid_point_coordinate_yField;
            }
            set
            {
                this.grid_point_coordinate_yField = value;
                this.RaisePropertyChanged("grid_point_coordinate_y");
            }
        }

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool grid_point_coordinate_ySpecified
        {
            get
            {
                return this.grid_point_coordinate_yFieldSpecified;
            }
            set
            {
                this.grid_point_coordinate_yFieldSpecified = value;
                this.RaisePropertyChanged("grid_point_coordinate_ySpecified");
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 3)]
        public double grid_point_coordinate_z
        {
            get
            {
                return this.grid_point_coordinate_zField;
            }
            set
            {
                this.grid_point_coordinate_zField = value;
                this.RaisePropertyChanged("grid_point_coordinate_z");
            }
        }

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool grid_point_coordinate_zSpecified
        {
            get
            {
                return this.grid_point_coordinate_zFieldSpecified;
            }
            set
            {
                this.grid_point_coordinate_zFieldSpecified = value;
                this.RaisePropertyChanged("grid_point_coordinate_zSpecified");
            }
        }

        /// <summary>
        /// element_no, layer and surface_no follow the same int-plus-flag pattern as grid_point, at
        /// Order 4, 5 and 6.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 4)]
        public int element_no
        {
            get
            {
                return this.element_noField;
            }
            set
            {
                this.element_noField = value;
                this.RaisePropertyChanged("element_no");
            }
        }

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool element_noSpecified
        {
            get
            {
                return this.element_noFieldSpecified;
            }
            set
            {
                this.element_noFieldSpecified = value;
                this.RaisePropertyChanged("element_noSpecified");
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 5)]
        public int layer
        {
            get
            {
                return this.layerField;
            }
            set
            {
                this.layerField = value;
                this.RaisePropertyChanged("layer");
            }
        }

        /// <summary>
        /// For example, a record read from XML that has a layer element but no surface_no element
        /// ends up with layerSpecified true, surface_noSpecified false and surface_no at 0.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool layerSpecified
        {
            get
            {
                return this.layerFieldSpecified;
            }
            set
            {
                this.layerFieldSpecified = value;
                this.RaisePropertyChanged("layerSpecified");
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 6)]
        public int surface_no
        {
            get
            {
                return this.surface_noField;
            }
            set
            {
                this.surface_noField = value;
                this.RaisePropertyChanged("surface_no");
            }
        }

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool surface_noSpecified
        {
            get
            {
                return this.surface_noFieldSpecified;
            }
            set
            {
                this.surface_noFieldSpecified = value;
                this.RaisePropertyChanged("surface_noSpecified");
            }
        }

        /// <summary>
        /// This string has no Specified partner: a null value leaves the element out, and a missing
        /// element reads back as null. An empty string is still written as an element.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 7)]
        public string equivalent_stress_label
        {
            get
            {
                return this.equivalent_stress_labelField;
            }
            set
            {
                this.equivalent_stress_labelField = value;
                this.RaisePropertyChanged("equivalent_stress_label");
            }
        }

        /// <summary>
        /// The five double values at Order 8 through 12 each pair with their own flag. This lets a
        /// record carry any subset of them, for example only the max value, without writing zeros
        /// for the others.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 8)]
        public double equivalent_stresses_sigma_eqv_max
        {
            get
            {
                return this.equivalent_stresses_sigma_eqv_maxField;
            }
            set
            {
                this.equivalent_stresses_sigma_eqv_maxField = value;
                this.RaisePropertyChanged("equivalent_stresses_sigma_eqv_max");
            }
        }

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool equivalent_stresses_sigma_eqv_maxSpecified
        {
            get
            {
                return this.equivalent_stresses_sigma_eqv_maxFieldSpecified;
            }
            set
            {
                this.equivalent_stresses_sigma_eqv_maxFieldSpecified = value;
                this.RaisePropertyChanged("equivalent_stresses_sigma_eqv_maxSpecified");
            }
        }

        /// <summary>
        /// Uses the same pattern as the max value above; its presence is independent of the other
        /// stress values.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 9)]
        public double equivalent_stresses_sigma_eqv_plus
        {
            get
            {
                return this.equivalent_stresses_sigma_eqv_plusField;
            }
            set
            {
                this.equivalent_stresses_sigma_eqv_plusField = value;
                this.RaisePropertyChanged("equivalent_stresses_sigma_eqv_plus");
            }
        }

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool equivalent_stresses_sigma_eqv_plusSpecified
        {
            get
            {
                return this.equivalent_stresses_sigma_eqv_plusFieldSpecified;
            }
            set
            {
                this.equivalent_stresses_sigma_eqv_plusFieldSpecified = value;
                this.RaisePropertyChanged("equivalent_stresses_sigma_eqv_plusSpecified");
            }
        }

        /// <summary>
        /// A value of 0.0 here is still written when its flag is true; only the flag decides
        /// whether the element is absent.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 10)]
        public double equivalent_stresses_sigma_eqv_minus
        {
            get
            {
                return this.equivalent_stresses_sigma_eqv_minusField;
            }
            set
            {
                this.equivalent_stresses_sigma_eqv_minusField = value;
                this.RaisePropertyChanged("equivalent_stresses_sigma_eqv_minus");
            }
        }

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool equivalent_stresses_sigma_eqv_minusSpecified
        {
            get
            {
                return this.equivalent_stresses_sigma_eqv_minusFieldSpecified;
            }
            set
            {
                this.equivalent_stresses_sigma_eqv_minusFieldSpecified = value;
                this.RaisePropertyChanged("equivalent_stresses_sigma_eqv_minusSpecified");
            }
        }

        /// <summary>
        /// This element sits at Order 11, between the minus value and the _m value, and the order
        /// must match what the other side of the exchange expects.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 11)]
        public double equivalent_stresses_sigma_eqv
        {
            get
            {
                return this.equivalent_stresses_sigma_eqvField;
            }
            set
            {
                this.equivalent_stresses_sigma_eqvField = value;
                this.RaisePropertyChanged("equivalent_stresses_sigma_eqv");
            }
        }

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool equivalent_stresses_sigma_eqvSpecified
        {
            get
            {
                return this.equivalent_stresses_sigma_eqvFieldSpecified;
            }
            set
            {
                this.equivalent_stresses_sigma_eqvFieldSpecified = value;
                this.RaisePropertyChanged("equivalent_stresses_sigma_eqvSpecified");
            }
        }

        /// <summary>
        /// This is the last double in the sequence, and its flag works the same way as the others.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 12)]
        public double equivalent_stresses_sigma_eqv_m
        {
            get
            {
                return this.equivalent_stresses_sigma_eqv_mField;
            }
            set
            {
                this.equivalent_stresses_sigma_eqv_mField = value;
                this.RaisePropertyChanged("equivalent_stresses_sigma_eqv_m");
            }
        }

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool equivalent_stresses_sigma_eqv_mSpecified
        {
            get
            {
                return this.equivalent_stresses_sigma_eqv_mFieldSpecified;
            }
            set
            {
                this.equivalent_stresses_sigma_eqv_mFieldSpecified = value;
                this.RaisePropertyChanged("equivalent_stresses_sigma_eqv_mSpecified");
            }
        }

        /// <summary>
        /// This is the final element at Order 13. Like equivalent_stress_label it is a reference
        /// type without a flag, so null alone means absent.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 13)]
        public string specification
        {
            get
            {
                return this.specificationField;
            }
            set
            {
                this.specificationField = value;
                this.RaisePropertyChanged("specification");
            }
        }

        /// <summary>
        /// Implements INotifyPropertyChanged; every setter in the class routes through
        /// RaisePropertyChanged below.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Builds a new PropertyChangedEventArgs for each call and passes this instance as the
        /// sender. Names are passed as string literals, so renaming a property requires renaming
        /// the literal in its setter too.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            // Copies the delegate to a local first, so a handler removed on another thread between
            // the null check and the call cannot turn the invocation into a null dereference.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            // With no subscribers the call does nothing, so setting properties during
            // deserialization costs no more than the store.
            if ((propertyChanged != null))
            {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Wraps one result record with an int number and a text description, and serializes them in
    /// the order no, description, row.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.zennefen.com/rfem.xsd")]
    public class time_history_analysis_surfaces_equivalent_stresses_tresca_mesh_nodes_row : object, global::System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// The int has no Specified flag in this class, so no is always written, even when it is 0.
        /// </summary>
        private int noField;

        /// <summary>
        /// A null description is left out of the XML, and an absent element reads back as null.
        /// </summary>
        private string descriptionField;

        /// <summary>
        /// Holds a reference to the record, not a copy, so changes made to that record are visible
        /// through this row. Its own change events are not forwarded by this class.
        /// </summary>
        private time_history_analysis_surfaces_equivalent_stresses_tresca_mesh_nodes rowField;

        [global::System.Xml.Serialization.XmlElementAttribute(Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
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

        [global::System.Xml.Serialization.XmlElementAttribute(Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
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

        /// <summary>
        /// Serialized as a nested row element that contains the record's own elements; a null
        /// reference leaves the element out.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 2)]
        public time_history_analysis_surfaces_equivalent_stresses_tresca_mesh_nodes row
        {
            get
            {
                return this.rowField;
            }
            set
            {
                // Notifies only when the reference is replaced; assigning a property inside the
                // current record raises that record's event, not this one.
                this.rowField = value;
                this.RaisePropertyChanged("row");
            }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises notifications the same way as the record class, with its own event list, so
        /// subscribing to a row does not subscribe to its record.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            // Reads the delegate into a local once, so the null check and the call use the same
            // delegate even if subscribers change concurrently.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
