/*
 * Holds part of the member_hinge XML data contract: per-axis diagram tables, ac_yield_minus and
 * ac_yield_plus numbers, acceptance_criteria_active switches, four color strings per axis, color
 * tables and plastic diagram tables. Every property passes straight through to a backing field.
 * Each setter stores the value unchanged and then calls RaisePropertyChanged with the property's
 * own name. XmlSerializer writes these members in ascending Order, from 91 through 145. Each
 * double and bool value is paired with an XmlIgnore'd Specified flag that decides whether that
 * value is emitted at all, so callers must set both the value and its flag.
 */
namespace Zennefen.WS.Rfem6.Model {
    using System.Xml.Serialization;
    
    public partial class member_hinge : object, System.ComponentModel.INotifyPropertyChanged {
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=91)]
        [System.Xml.Serialization.XmlArrayItemAttribute("member_hinge_diagram_along_z_table", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public member_hinge_diagram_along_z_table_row[] diagram_along_z_table {
            // The getter hands back the stored array reference itself, not a copy. Replacing a row
            // or editing one through it changes this object without any RaisePropertyChanged call,
            // so assign a new array when listeners must be told.
            get {
                return this.diagram_along_z_tableField;
            }
            // Null is accepted. Because XmlArrayAttribute leaves IsNullable at false, a null array
            // writes no diagram_along_z_table wrapper at all. An empty array still writes an empty
            // wrapper, so null and zero rows stay distinguishable in the XML.
            set {
                // No equality test comes before the store, so assigning the very same array again
                // still reaches the notification below.
                this.diagram_along_z_tableField = value;
                // The name is a string literal rather than nameof, so it has to be kept equal to
                // the property name by hand. If the property is renamed without this text,
                // listeners keyed on the new name hear nothing.
                this.RaisePropertyChanged("diagram_along_z_table");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=92)]
        [System.Xml.Serialization.XmlArrayItemAttribute("member_hinge_diagram_around_x_table", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public member_hinge_diagram_around_x_table_row[] diagram_around_x_table {
            // Each row is written as a member_hinge_diagram_around_x_table element inside a
            // diagram_around_x_table wrapper. IsNullable=false on the item attribute means a null
            // slot in the array is skipped, not written as a nil element. For example, three slots
            // with a null in the middle come out as two item elements.
            get {
                return this.diagram_around_x_tableField;
            }
            set {
                // The field is updated before RaisePropertyChanged runs. If that call or anything
                // it triggers throws, the new array has already replaced the old one.
                this.diagram_around_x_tableField = value;
                this.RaisePropertyChanged("diagram_around_x_table");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=93)]
        [System.Xml.Serialization.XmlArrayItemAttribute("member_hinge_diagram_around_y_table", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public member_hinge_diagram_around_y_table_row[] diagram_around_y_table {
            // Order=93 places this wrapper after diagram_around_x_table and before
            // diagram_around_z_table in the serialized output, whatever order the properties are
            // assigned in code.
            get {
                return this.diagram_around_y_tableField;
            }
            set {
                // Any array type member_hinge_diagram_around_y_table_row[] is taken as is. Row
                // contents are not checked or sorted here, so the row order the caller supplies is
                // the order written out.
                this.diagram_around_y_tableField = value;
                this.RaisePropertyChanged("diagram_around_y_table");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=94)]
        [System.Xml.Serialization.XmlArrayItemAttribute("member_hinge_diagram_around_z_table", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public member_hinge_diagram_around_z_table_row[] diagram_around_z_table {
            // This is the last of the four diagram tables in this group, whose Order values run 91
            // to 94. XmlSerializer requires Order values to be unique among the members of a type.
            // Inserting a new serialized member anywhere in this sequence therefore means
            // renumbering the ones after it, across all of member_hinge.
            get {
                return this.diagram_around_z_tableField;
            }
            set {
                this.diagram_around_z_tableField = value;
                // Assigning null raises the notification too. Listeners reading the property
                // afterwards must handle a null array.
                this.RaisePropertyChanged("diagram_around_z_table");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=95)]
        public double diagram_along_x_ac_yield_minus {
            // The getter returns the stored double whether or not
            // diagram_along_x_ac_yield_minusSpecified is set. A reader cannot tell an explicit 0
            // from a value that was never given without checking that flag.
            get {
                return this.diagram_along_x_ac_yield_minusField;
            }
            // Setting this value does not touch its Specified flag. For example, assigning 0.5
            // while the flag is still false means XmlSerializer omits the element, and the 0.5
            // never reaches the XML.
            set {
                // The double is stored exactly as given. Negative numbers, zero, NaN and infinity
                // all pass, because no range is enforced in this accessor.
                this.diagram_along_x_ac_yield_minusField = value;
                this.RaisePropertyChanged("diagram_along_x_ac_yield_minus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagram_along_x_ac_yield_minusSpecified {
            // XmlSerializer finds this flag by its name, the member name followed by Specified,
            // and emits the Order 95 element only while it is true. XmlIgnore keeps the flag
            // itself out of the XML.
            get {
                return this.diagram_along_x_ac_yield_minusFieldSpecified;
            }
            // When deserializing, XmlSerializer sets this flag to true for each matching element
            // it reads. After a round trip, the flags show which ac_yield values actually came
            // from the document.
            set {
                this.diagram_along_x_ac_yield_minusFieldSpecified = value;
                // The flag is announced under its own name, separately from the value. A listener
                // watching only diagram_along_x_ac_yield_minus is not told when emission is
                // switched on or off.
                this.RaisePropertyChanged("diagram_along_x_ac_yield_minusSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=96)]
        public double diagram_along_y_ac_yield_minus {
            get {
                // This follows the same pairing as along_x. When copying settings from one
                // member_hinge to another, copy this double together with
                // diagram_along_y_ac_yield_minusSpecified, or the copy serializes differently.
                return this.diagram_along_y_ac_yield_minusField;
            }
            set {
                this.diagram_along_y_ac_yield_minusField = value;
                this.RaisePropertyChanged("diagram_along_y_ac_yield_minus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagram_along_y_ac_yield_minusSpecified {
            // Clearing this flag suppresses the along_y element but leaves the stored double in
            // place. Turning the flag back on re-emits the old value rather than a default.
            get {
                return this.diagram_along_y_ac_yield_minusFieldSpecified;
            }
            set {
                this.diagram_along_y_ac_yield_minusFieldSpecified = value;
                this.RaisePropertyChanged("diagram_along_y_ac_yield_minusSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=97)]
        public double diagram_along_z_ac_yield_minus {
            // The ac_yield_minus values go out in axis order at Order 95 to 100: along_x, along_y,
            // along_z, then around_x, around_y, around_z.
            get {
                return this.diagram_along_z_ac_yield_minusField;
            }
            // A typical update that assigns the value and then sets its flag produces two
            // notifications. The first is diagram_along_z_ac_yield_minus, then
            // diagram_along_z_ac_yield_minusSpecified, in the order the caller makes the
            // assignments.
            set {
                this.diagram_along_z_ac_yield_minusField = value;
                this.RaisePropertyChanged("diagram_along_z_ac_yield_minus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagram_along_z_ac_yield_minusSpecified {
            get {
                return this.diagram_along_z_ac_yield_minusFieldSpecified;
            }
            // Setting the flag to true with no value ever assigned emits whatever the backing
            // field currently holds.
            set {
                this.diagram_along_z_ac_yield_minusFieldSpecified = value;
                this.RaisePropertyChanged("diagram_along_z_ac_yield_minusSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=98)]
        public double diagram_around_x_ac_yield_minus {
            // diagram_around_x_ac_yield_minus sits at Order 98, so it is written after the three
            // along_ values and before around_y and around_z.
            get {
                return this.diagram_around_x_ac_yield_minusField;
            }
            set {
                this.diagram_around_x_ac_yield_minusField = value;
                this.RaisePropertyChanged("diagram_around_x_ac_yield_minus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagram_around_x_ac_yield_minusSpecified {
            // This flag is read independently of the other five minus flags. Any subset of axes
            // can be emitted, for example only around_x and along_z.
            get {
                return this.diagram_around_x_ac_yield_minusFieldSpecified;
            }
            set {
                this.diagram_around_x_ac_yield_minusFieldSpecified = value;
                this.RaisePropertyChanged("diagram_around_x_ac_yield_minusSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=99)]
        public double diagram_around_y_ac_yield_minus {
            get {
                return this.diagram_around_y_ac_yield_minusField;
            }
            // Nothing in this setter looks at the matching ac_yield_plus value. No ordering
            // between minus and plus is checked or enforced here.
            set {
                this.diagram_around_y_ac_yield_minusField = value;
                this.RaisePropertyChanged("diagram_around_y_ac_yield_minus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagram_around_y_ac_yield_minusSpecified {
            // Like every Specified property in this file, this flag has no Order and no element of
            // its own, because XmlIgnore takes it out of the element sequence entirely.
            get {
                return this.diagram_around_y_ac_yield_minusFieldSpecified;
            }
            set {
                this.diagram_around_y_ac_yield_minusFieldSpecified = value;
                this.RaisePropertyChanged("diagram_around_y_ac_yield_minusSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=100)]
        public double diagram_around_z_ac_yield_minus {
            get {
                return this.diagram_around_z_ac_yield_minusField;
            }
            // The last minus value, at Order 100, is stored without conversion or rounding. The
            // serializer writes the double's round-trippable text form.
            set {
                this.diagram_around_z_ac_yield_minusField = value;
                this.RaisePropertyChanged("diagram_around_z_ac_yield_minus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagram_around_z_ac_yield_minusSpecified {
            get {
                return this.diagram_around_z_ac_yield_minusFieldSpecified;
            }
            // The flag defaults to whatever the backing field holds. Code that builds a new
            // member_hinge and fills only values, without flags, produces XML without these
            // elements.
            set {
                this.diagram_around_z_ac_yield_minusFieldSpecified = value;
                this.RaisePropertyChanged("diagram_around_z_ac_yield_minusSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=101)]
        public double diagram_along_x_ac_yield_plus {
            // The ac_yield_plus block repeats the minus axis sequence at Order 101 to 106. For
            // example, with this value at 2.0 and its flag true, an unqualified
            // diagram_along_x_ac_yield_plus element containing 2 is written after all six minus
            // elements.
            get {
                return this.diagram_along_x_ac_yield_plusField;
            }
            // Form=Unqualified on the element attribute means this element is written without
            // namespace qualification. Consumers matching it by qualified name will not find it.
            set {
                this.diagram_along_x_ac_yield_plusField = value;
                this.RaisePropertyChanged("diagram_along_x_ac_yield_plus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagram_along_x_ac_yield_plusSpecified {
            // The getter reports only whether the plus value will be emitted. It says nothing
            // about whether the value is meaningful.
            get {
                return this.diagram_along_x_ac_yield_plusFieldSpecified;
            }
            set {
                this.diagram_along_x_ac_yield_plusFieldSpecified = value;
                this.RaisePropertyChanged("diagram_along_x_ac_yield_plusSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=102)]
        public double diagram_along_y_ac_yield_plus {
            // diagram_along_y_ac_yield_plus works like the other plus values: the stored double is
            // only emitted while diagram_along_y_ac_yield_plusSpecified is true.
            get {
                return this.diagram_along_y_ac_yield_plusField;
            }
            set {
                this.diagram_along_y_ac_yield_plusField = value;
                this.RaisePropertyChanged("diagram_along_y_ac_yield_plus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagram_along_y_ac_yield_plusSpecified {
            get {
                return this.diagram_along_y_ac_yield_plusFieldSpecified;
            }
            // As with the other flags, the setter stores the value and notifies even when the new
            // value equals the old one.
            set {
                this.diagram_along_y_ac_yield_plusFieldSpecified = value;
                this.RaisePropertyChanged("diagram_along_y_ac_yield_plusSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=103)]
        public double diagram_along_z_ac_yield_plus {
            get {
                return this.diagram_along_z_ac_yield_plusField;
            }
            // The value is stored before the notification, so a handler that reads
            // diagram_along_z_ac_yield_plus back inside RaisePropertyChanged already sees the new
            // number.
            set {
                this.diagram_along_z_ac_yield_plusField = value;
                this.RaisePropertyChanged("diagram_along_z_ac_yield_plus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagram_along_z_ac_yield_plusSpecified {
            get {
                return this.diagram_along_z_ac_yield_plusFieldSpecified;
            }
            set {
                this.diagram_along_z_ac_yield_plusFieldSpecified = value;
                this.RaisePropertyChanged("diagram_along_z_ac_yield_plusSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=104)]
        public double diagram_around_x_ac_yield_plus {
            // diagram_around_x_ac_yield_plus, at Order 104, follows the three along_ plus values.
            get {
                return this.diagram_around_x_ac_yield_plusField;
            }
            set {
                this.diagram_around_x_ac_yield_plusField = value;
                this.RaisePropertyChanged("diagram_around_x_ac_yield_plus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagram_around_x_ac_yield_plusSpecified {
            // When a document leaves this element out, deserialization does not set this flag. The
            // stored double then keeps whatever the object held before reading.
            get {
                return this.diagram_around_x_ac_yield_plusFieldSpecified;
            }
            set {
                this.diagram_around_x_ac_yield_plusFieldSpecified = value;
                this.RaisePropertyChanged("diagram_around_x_ac_yield_plusSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=105)]
        public double diagram_around_y_ac_yield_plus {
            // diagram_around_y_ac_yield_plus is one of the six plus values at Order 101 to 106.
            // Its text form is produced by the serializer, not by this accessor.
            get {
                return this.diagram_around_y_ac_yield_plusField;
            }
            set {
                this.diagram_around_y_ac_yield_plusField = value;
                this.RaisePropertyChanged("diagram_around_y_ac_yield_plus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagram_around_y_ac_yield_plusSpecified {
            get {
                return this.diagram_around_y_ac_yield_plusFieldSpecified;
            }
            set {
                this.diagram_around_y_ac_yield_plusFieldSpecified = value;
                this.RaisePropertyChanged("diagram_around_y_ac_yield_plusSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=106)]
        public double diagram_around_z_ac_yield_plus {
            // The last plus value is at Order 106. Anything added between the plus block and the
            // acceptance switches has to shift the Order values that follow.
            get {
                return this.diagram_around_z_ac_yield_plusField;
            }
            set {
                this.diagram_around_z_ac_yield_plusField = value;
                this.RaisePropertyChanged("diagram_around_z_ac_yield_plus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagram_around_z_ac_yield_plusSpecified {
            get {
                return this.diagram_around_z_ac_yield_plusFieldSpecified;
            }
            // Together with the minus block, this gives twelve Specified flags for ac_yield values
            // in this part of the class, one per value, each controlling only its own element.
            set {
                this.diagram_around_z_ac_yield_plusFieldSpecified = value;
                this.RaisePropertyChanged("diagram_around_z_ac_yield_plusSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=107)]
        public bool diagram_along_x_acceptance_criteria_active {
            // A bool cannot be null, so the Specified flag decides whether this switch appears at
            // all. For example, value true with flag false writes nothing, while value false with
            // flag true writes the element with text false.
            get {
                return this.diagram_along_x_acceptance_criteria_activeField;
            }
            // No accessor here links this switch to the ac_yield values of the same axis. Turning
            // it off leaves those values and their flags exactly as they were, and they are still
            // emitted if flagged.
            set {
                this.diagram_along_x_acceptance_criteria_activeField = value;
                this.RaisePropertyChanged("diagram_along_x_acceptance_criteria_active");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagram_along_x_acceptance_criteria_activeSpecified {
            // The getter tells whether the along_x switch will be serialized. On reading XML,
            // XmlSerializer sets it to true when the element is present.
            get {
                return this.diagram_along_x_acceptance_criteria_activeFieldSpecified;
            }
            set {
                this.diagram_along_x_acceptance_criteria_activeFieldSpecified = value;
                this.RaisePropertyChanged("diagram_along_x_acceptance_criteria_activeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=108)]
        public bool diagram_along_y_acceptance_criteria_active {
            // The along_y switch at Order 108 is independent of the along_x one. Each of the six
            // acceptance_criteria_active switches can be set separately.
            get {
                return this.diagram_along_y_acceptance_criteria_activeField;
            }
            set {
                this.diagram_along_y_acceptance_criteria_activeField = value;
                this.RaisePropertyChanged("diagram_along_y_acceptance_criteria_active");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagram_along_y_acceptance_criteria_activeSpecified {
            get {
                return this.diagram_along_y_acceptance_criteria_activeFieldSpecified;
            }
            set {
                // Clearing this flag drops the element from output but keeps the stored bool, so
                // re-enabling it restores the earlier setting in the XML.
                this.diagram_along_y_acceptance_criteria_activeFieldSpecified = value;
                this.RaisePropertyChanged("diagram_along_y_acceptance_criteria_activeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=109)]
        public bool diagram_along_z_acceptance_criteria_active {
            // The six acceptance_criteria_active switches run along_x, along_y, along_z, around_x,
            // around_y, around_z at Order 107 to 112, the same axis order as the ac_yield blocks.
            get {
                return this.diagram_along_z_acceptance_criteria_activeField;
            }
            set {
                this.diagram_along_z_acceptance_criteria_activeField = value;
                this.RaisePropertyChanged("diagram_along_z_acceptance_criteria_active");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagram_along_z_acceptance_criteria_activeSpecified {
            get {
                return this.diagram_along_z_acceptance_criteria_activeFieldSpecified;
            }
            set {
                this.diagram_along_z_acceptance_criteria_activeFieldSpecified = value;
                this.RaisePropertyChanged("diagram_along_z_acceptance_criteria_activeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=110)]
        public bool diagram_around_x_acceptance_criteria_active {
            // The around_x switch stores the bool as given and notifies on every assignment, true
            // or false, repeated or not.
            get {
                return this.diagram_around_x_acceptance_criteria_activeField;
            }
            set {
                this.diagram_around_x_acceptance_criteria_activeField = value;
                this.RaisePropertyChanged("diagram_around_x_acceptance_criteria_active");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagram_around_x_acceptance_criteria_activeSpecified {
            get {
                return this.diagram_around_x_acceptance_criteria_activeFieldSpecified;
            }
            set {
                this.diagram_around_x_acceptance_criteria_activeFieldSpecified = value;
                this.RaisePropertyChanged("diagram_around_x_acceptance_criteria_activeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=111)]
        public bool diagram_around_y_acceptance_criteria_active {
            // This property is announced under its own name, so a listener interested in all six
            // switches has to watch six separate names.
            get {
                return this.diagram_around_y_acceptance_criteria_activeField;
            }
            set {
                this.diagram_around_y_acceptance_criteria_activeField = value;
                this.RaisePropertyChanged("diagram_around_y_acceptance_criteria_active");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagram_around_y_acceptance_criteria_activeSpecified {
            get {
                return this.diagram_around_y_acceptance_criteria_activeFieldSpecified;
            }
            set {
                this.diagram_around_y_acceptance_criteria_activeFieldSpecified = value;
                this.RaisePropertyChanged("diagram_around_y_acceptance_criteria_activeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=112)]
        public bool diagram_around_z_acceptance_criteria_active {
            // The around_z switch at Order 112 is the last value-type member in this part of the
            // class that relies on a Specified flag.
            get {
                return this.diagram_around_z_acceptance_criteria_activeField;
            }
            set {
                this.diagram_around_z_acceptance_criteria_activeField = value;
                this.RaisePropertyChanged("diagram_around_z_acceptance_criteria_active");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagram_around_z_acceptance_criteria_activeSpecified {
            get {
                return this.diagram_around_z_acceptance_criteria_activeFieldSpecified;
            }
            // Once this flag is set to false, the around_z switch is absent from output even when
            // the switch holds true.
            set {
                this.diagram_around_z_acceptance_criteria_activeFieldSpecified = value;
                this.RaisePropertyChanged("diagram_around_z_acceptance_criteria_activeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=113)]
        public string diagram_along_x_minus_color_one {
            // Color strings carry no Specified flag. A null string is left out by XmlSerializer,
            // while an empty string is written as an empty element, so null and empty are two
            // different states in the XML.
            get {
                return this.diagram_along_x_minus_color_oneField;
            }
            // The text is stored exactly as assigned. No color format, length or case is checked
            // here, so any string reaches the serialized output as is.
            set {
                this.diagram_along_x_minus_color_oneField = value;
                this.RaisePropertyChanged("diagram_along_x_minus_color_one");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=114)]
        public string diagram_along_y_minus_color_one {
            // The minus_color_one strings follow the usual axis order at Order 113 to 118.
            get {
                return this.diagram_along_y_minus_color_oneField;
            }
            set {
                this.diagram_along_y_minus_color_oneField = value;
                this.RaisePropertyChanged("diagram_along_y_minus_color_one");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=115)]
        public string diagram_along_z_minus_color_one {
            get {
                return this.diagram_along_z_minus_color_oneField;
            }
            set {
                this.diagram_along_z_minus_color_oneField = value;
                this.RaisePropertyChanged("diagram_along_z_minus_color_one");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=116)]
        public string diagram_around_x_minus_color_one {
            // The serializer writes the around_x minus_color_one string as element text and
            // escapes XML special characters itself, so the stored value needs no pre-escaping.
            get {
                return this.diagram_around_x_minus_color_oneField;
            }
            set {
                this.diagram_around_x_minus_color_oneField = value;
                this.RaisePropertyChanged("diagram_around_x_minus_color_one");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=117)]
        public string diagram_around_y_minus_color_one {
            get {
                return this.diagram_around_y_minus_color_oneField;
            }
            set {
                this.diagram_around_y_minus_color_oneField = value;
                this.RaisePropertyChanged("diagram_around_y_minus_color_one");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=118)]
        public string diagram_around_z_minus_color_one {
            // This is the last minus_color_one string, at Order 118. The minus_color_two strings
            // that follow start again from along_x.
            get {
                return this.diagram_around_z_minus_color_oneField;
            }
            set {
                this.diagram_around_z_minus_color_oneField = value;
                this.RaisePropertyChanged("diagram_around_z_minus_color_one");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=119)]
        public string diagram_along_x_minus_color_two {
            // The minus_color_two strings take Order 119 to 124. Both minus colors for an axis are
            // independent properties, so setting one leaves the other untouched.
            get {
                return this.diagram_along_x_minus_color_twoField;
            }
            set {
                this.diagram_along_x_minus_color_twoField = value;
                this.RaisePropertyChanged("diagram_along_x_minus_color_two");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=120)]
        public string diagram_along_y_minus_color_two {
            get {
                return this.diagram_along_y_minus_color_twoField;
            }
            set {
                this.diagram_along_y_minus_color_twoField = value;
                this.RaisePropertyChanged("diagram_along_y_minus_color_two");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=121)]
        public string diagram_along_z_minus_color_two {
            // Assigning null here removes the element from the next serialization and still raises
            // the notification.
            get {
                return this.diagram_along_z_minus_color_twoField;
            }
            set {
                this.diagram_along_z_minus_color_twoField = value;
                this.RaisePropertyChanged("diagram_along_z_minus_color_two");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=122)]
        public string diagram_around_x_minus_color_two {
            // diagram_around_x_minus_color_two is written at Order 122, after the three along_
            // minus_color_two strings.
            get {
                return this.diagram_around_x_minus_color_twoField;
            }
            set {
                this.diagram_around_x_minus_color_twoField = value;
                this.RaisePropertyChanged("diagram_around_x_minus_color_two");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=123)]
        public string diagram_around_y_minus_color_two {
            get {
                return this.diagram_around_y_minus_color_twoField;
            }
            set {
                this.diagram_around_y_minus_color_twoField = value;
                this.RaisePropertyChanged("diagram_around_y_minus_color_two");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=124)]
        public string diagram_around_z_minus_color_two {
            // The last minus_color_two string, at Order 124, closes the minus color block before
            // the plus colors begin.
            get {
                return this.diagram_around_z_minus_color_twoField;
            }
            set {
                this.diagram_around_z_minus_color_twoField = value;
                this.RaisePropertyChanged("diagram_around_z_minus_color_two");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=125)]
        public string diagram_along_x_plus_color_one {
            // The plus_color_one strings take Order 125 to 130, again along_x through around_z.
            get {
                return this.diagram_along_x_plus_color_oneField;
            }
            set {
                this.diagram_along_x_plus_color_oneField = value;
                this.RaisePropertyChanged("diagram_along_x_plus_color_one");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=126)]
        public string diagram_along_y_plus_color_one {
            get {
                return this.diagram_along_y_plus_color_oneField;
            }
            set {
                this.diagram_along_y_plus_color_oneField = value;
                this.RaisePropertyChanged("diagram_along_y_plus_color_one");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=127)]
        public string diagram_along_z_plus_color_one {
            // The getter returns the same string reference that was stored. Strings are immutable,
            // so callers cannot change it through the returned value.
            get {
                return this.diagram_along_z_plus_color_oneField;
            }
            set {
                this.diagram_along_z_plus_color_oneField = value;
                this.RaisePropertyChanged("diagram_along_z_plus_color_one");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=128)]
        public string diagram_around_x_plus_color_one {
            get {
                return this.diagram_around_x_plus_color_oneField;
            }
            set {
                this.diagram_around_x_plus_color_oneField = value;
                this.RaisePropertyChanged("diagram_around_x_plus_color_one");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=129)]
        public string diagram_around_y_plus_color_one {
            // Nothing here requires plus and minus colors for an axis to be set together. Each
            // string serializes on its own.
            get {
                return this.diagram_around_y_plus_color_oneField;
            }
            set {
                this.diagram_around_y_plus_color_oneField = value;
                this.RaisePropertyChanged("diagram_around_y_plus_color_one");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=130)]
        public string diagram_around_z_plus_color_one {
            get {
                return this.diagram_around_z_plus_color_oneField;
            }
            set {
                this.diagram_around_z_plus_color_oneField = value;
                this.RaisePropertyChanged("diagram_around_z_plus_color_one");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=131)]
        public string diagram_along_x_plus_color_two {
            // The plus_color_two strings take Order 131 to 136, giving four color strings per axis
            // and twenty-four in total in this part of the class.
            get {
                return this.diagram_along_x_plus_color_twoField;
            }
            set {
                this.diagram_along_x_plus_color_twoField = value;
                this.RaisePropertyChanged("diagram_along_x_plus_color_two");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=132)]
        public string diagram_along_y_plus_color_two {
            get {
                return this.diagram_along_y_plus_color_twoField;
            }
            set {
                this.diagram_along_y_plus_color_twoField = value;
                this.RaisePropertyChanged("diagram_along_y_plus_color_two");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=133)]
        public string diagram_along_z_plus_color_two {
            // Like every color property, this one stores and notifies without comparing against
            // the current text.
            get {
                return this.diagram_along_z_plus_color_twoField;
            }
            set {
                this.diagram_along_z_plus_color_twoField = value;
                this.RaisePropertyChanged("diagram_along_z_plus_color_two");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=134)]
        public string diagram_around_x_plus_color_two {
            get {
                return this.diagram_around_x_plus_color_twoField;
            }
            set {
                this.diagram_around_x_plus_color_twoField = value;
                this.RaisePropertyChanged("diagram_around_x_plus_color_two");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=135)]
        public string diagram_around_y_plus_color_two {
            // The around_y plus_color_two string, at Order 135, is followed only by its around_z
            // counterpart before the color tables.
            get {
                return this.diagram_around_y_plus_color_twoField;
            }
            set {
                this.diagram_around_y_plus_color_twoField = value;
                this.RaisePropertyChanged("diagram_around_y_plus_color_two");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=136)]
        public string diagram_around_z_plus_color_two {
            get {
                return this.diagram_around_z_plus_color_twoField;
            }
            // The last color string, at Order 136, is written directly before the
            // diagram_along_x_color_table wrapper.
            set {
                this.diagram_around_z_plus_color_twoField = value;
                this.RaisePropertyChanged("diagram_around_z_plus_color_two");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=137)]
        [System.Xml.Serialization.XmlArrayItemAttribute("member_hinge_diagram_along_x_color_table", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public member_hinge_diagram_along_x_color_table_row[] diagram_along_x_color_table {
            // The six color tables take Order 137 to 142. Each row is written as an element named
            // member_hinge_diagram_along_x_color_table inside a diagram_along_x_color_table
            // wrapper.
            get {
                return this.diagram_along_x_color_tableField;
            }
            // Replacing the whole array is the only change this setter announces. Rows edited in
            // place through the getter go unreported.
            set {
                this.diagram_along_x_color_tableField = value;
                this.RaisePropertyChanged("diagram_along_x_color_table");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=138)]
        [System.Xml.Serialization.XmlArrayItemAttribute("member_hinge_diagram_along_y_color_table", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public member_hinge_diagram_along_y_color_table_row[] diagram_along_y_color_table {
            // The along_y color table is separate from the along_y color strings. Setting one does
            // not update the other.
            get {
                return this.diagram_along_y_color_tableField;
            }
            set {
                this.diagram_along_y_color_tableField = value;
                this.RaisePropertyChanged("diagram_along_y_color_table");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=139)]
        [System.Xml.Serialization.XmlArrayItemAttribute("member_hinge_diagram_along_z_color_table", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public member_hinge_diagram_along_z_color_table_row[] diagram_along_z_color_table {
            // As with the other arrays, a null slot in this array is skipped on output because the
            // item attribute sets IsNullable=false.
            get {
                return this.diagram_along_z_color_tableField;
            }
            set {
                this.diagram_along_z_color_tableField = value;
                this.RaisePropertyChanged("diagram_along_z_color_table");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=140)]
        [System.Xml.Serialization.XmlArrayItemAttribute("member_hinge_diagram_around_x_color_table", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public member_hinge_diagram_around_x_color_table_row[] diagram_around_x_color_table {
            // The around_x color table is written at Order 140. A null array writes no wrapper at
            // all, which a reader sees as the table being absent.
            get {
                return this.diagram_around_x_color_tableField;
            }
            set {
                this.diagram_around_x_color_tableField = value;
                this.RaisePropertyChanged("diagram_around_x_color_table");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=141)]
        [System.Xml.Serialization.XmlArrayItemAttribute("member_hinge_diagram_around_y_color_table", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public member_hinge_diagram_around_y_color_table_row[] diagram_around_y_color_table {
            // The stored reference is shared with whoever assigned it. Later changes made through
            // the caller's own reference show up here too.
            get {
                return this.diagram_around_y_color_tableField;
            }
            set {
                this.diagram_around_y_color_tableField = value;
                this.RaisePropertyChanged("diagram_around_y_color_table");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=142)]
        [System.Xml.Serialization.XmlArrayItemAttribute("member_hinge_diagram_around_z_color_table", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public member_hinge_diagram_around_z_color_table_row[] diagram_around_z_color_table {
            // The last color table, at Order 142, precedes the plastic diagram tables.
            get {
                return this.diagram_around_z_color_tableField;
            }
            set {
                this.diagram_around_z_color_tableField = value;
                this.RaisePropertyChanged("diagram_around_z_color_table");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=143)]
        [System.Xml.Serialization.XmlArrayItemAttribute("member_hinge_plastic_diagram_along_x_table", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public member_hinge_plastic_diagram_along_x_table_row[] plastic_diagram_along_x_table {
            // The plastic diagram tables take Order 143 to 145. Each row is written as an element
            // named member_hinge_plastic_diagram_along_x_table inside a
            // plastic_diagram_along_x_table wrapper.
            get {
                return this.plastic_diagram_along_x_tableField;
            }
            // These tables are independent of the diagram tables at Order 91 to 94. Assigning one
            // does not change or notify the other.
            set {
                this.plastic_diagram_along_x_tableField = value;
                this.RaisePropertyChanged("plastic_diagram_along_x_table");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=144)]
        [System.Xml.Serialization.XmlArrayItemAttribute("member_hinge_plastic_diagram_along_y_table", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public member_hinge_plastic_diagram_along_y_table_row[] plastic_diagram_along_y_table {
            // The along_y plastic table works like every other array property here: it keeps the
            // reference without copying and notifies only on assignment.
            get {
                return this.plastic_diagram_along_y_tableField;
            }
            set {
                this.plastic_diagram_along_y_tableField = value;
                this.RaisePropertyChanged("plastic_diagram_along_y_table");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=145)]
        [System.Xml.Serialization.XmlArrayItemAttribute("member_hinge_plastic_diagram_along_z_table", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public member_hinge_plastic_diagram_along_z_table_row[] plastic_diagram_along_z_table {
            // The along_z plastic table has Order 145, the highest value in this part of the
            // class. New serialized members placed after it need higher, still unique, Order
            // values.
            get {
                return this.plastic_diagram_along_z_tableField;
            }
            set {
                this.plastic_diagram_along_z_tableField = value;
                // This is the last notification in this part of the class. As everywhere here, it
                // runs after the store, so it fires even when the same array is assigned again.
                this.RaisePropertyChanged("plastic_diagram_along_z_table");
            }
        }
    }
}
