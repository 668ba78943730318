/*
 * Holds part of a member hinge's settings as properties that XmlSerializer maps to unqualified XML
 * elements, written in the sequence fixed by the Order values 48 to 90. Every property except the
 * two arrays has a bool companion ending in Specified. XmlIgnore keeps that companion out of the
 * XML, and it tells the serializer whether to write the value; after a read, it shows whether the
 * element was present. Each setter stores into its backing field, then calls RaisePropertyChanged
 * with the property's own name. No value setter ever touches its companion flag, so callers who
 * want a value written must set both.
 */
namespace Zennefen.WS.Rfem6.Model {
    public partial class member_hinge : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Companion flag for partial_activity_around_x_negative_moment. XmlSerializer writes that
        /// element only while this returns true, and sets it to true when it reads the element.
        /// XmlIgnore keeps the flag itself from becoming an element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool partial_activity_around_x_negative_momentSpecified {
            get {
                // Returns the stored flag as it is. Nothing here looks at the double value, so a
                // nonzero moment with this flag false is still left out of the output.
                return this.partial_activity_around_x_negative_momentFieldSpecified;
            }
            set {
                // The flag is stored before the notification below is raised, so a PropertyChanged
                // handler that reads the property back already sees the new state.
                this.partial_activity_around_x_negative_momentFieldSpecified = value;
                // Raised on every assignment, including one that writes the same flag again,
                // because no comparison comes before it.
                this.RaisePropertyChanged("partial_activity_around_x_negative_momentSpecified");
            }
        }

        /// <summary>
        /// Written as an unqualified element at position 48. Because Order is used here, every
        /// other serialized member of the class must also carry an Order; otherwise XmlSerializer
        /// rejects the type when it builds its mapping.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=48)]
        public double partial_activity_around_x_positive_moment {
            get {
                // Gives the double exactly as last assigned or read. When the element is absent on
                // read, the serializer does not assign this property and leaves its Specified flag
                // false.
                return this.partial_activity_around_x_positive_momentField;
            }
            set {
                // Example: assigning 0.5 stores 0.5 and raises one notification. The element is
                // still omitted unless partial_activity_around_x_positive_momentSpecified is also
                // set to true.
                this.partial_activity_around_x_positive_momentField = value;
                // The name is passed as a string literal that the compiler does not check against
                // the property, so renaming the property means editing this literal too, or
                // listeners get the old name.
                this.RaisePropertyChanged("partial_activity_around_x_positive_moment");
            }
        }

        /// <summary>
        /// Controls output of the x positive moment. Setting it true without ever assigning the
        /// value still emits an element holding whatever the backing field currently contains.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool partial_activity_around_x_positive_momentSpecified {
            get {
                // The returned flag is independent of the value: the two fields are read and
                // written separately, and nothing keeps them in step.
                return this.partial_activity_around_x_positive_momentFieldSpecified;
            }
            set {
                // Stores the flag first, so listeners notified below observe the updated state.
                this.partial_activity_around_x_positive_momentFieldSpecified = value;
                // Setting the value and then this flag raises two notifications, one per setter,
                // in the order the calls were made.
                this.RaisePropertyChanged("partial_activity_around_x_positive_momentSpecified");
            }
        }

        /// <summary>
        /// Order 49 places this element right after the x positive moment. The y and z moment pairs
        /// take positions 49 to 52.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=49)]
        public double partial_activity_around_y_negative_moment {
            get {
                // Returns the backing field directly, with no conversion or default substitution.
                return this.partial_activity_around_y_negative_momentField;
            }
            set {
                // Stored without range checks: negative numbers, NaN and infinity are kept and
                // later written in XML's double format.
                this.partial_activity_around_y_negative_momentField = value;
                // One notification per assignment, named after this property rather than its
                // Specified flag.
                this.RaisePropertyChanged("partial_activity_around_y_negative_moment");
            }
        }

        /// <summary>
        /// Flag for the y negative moment. On read it becomes true only if the element appears, so
        /// a false value after deserializing means the source had no such element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool partial_activity_around_y_negative_momentSpecified {
            get {
                return this.partial_activity_around_y_negative_momentFieldSpecified;
            }
            set {
                // Writing false here drops the element from the next serialization, but the stored
                // double is kept and reappears once the flag is set true again.
                this.partial_activity_around_y_negative_momentFieldSpecified = value;
                this.RaisePropertyChanged("partial_activity_around_y_negative_momentSpecified");
            }
        }

        /// <summary>
        /// Position 50. The y positive moment follows its negative counterpart, in the same
        /// negative-then-positive sequence used for every axis in this class.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=50)]
        public double partial_activity_around_y_positive_moment {
            get {
                return this.partial_activity_around_y_positive_momentField;
            }
            set {
                // Assignment and notification happen in that order. A handler throwing from
                // RaisePropertyChanged would leave the new value already stored.
                this.partial_activity_around_y_positive_momentField = value;
                this.RaisePropertyChanged("partial_activity_around_y_positive_moment");
            }
        }

        /// <summary>
        /// Flag for the y positive moment; it is the only thing deciding whether that element is
        /// serialized.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool partial_activity_around_y_positive_momentSpecified {
            get {
                return this.partial_activity_around_y_positive_momentFieldSpecified;
            }
            set {
                // Notification names the flag property, so a listener can tell a flag change from
                // a value change by the name it receives.
                this.partial_activity_around_y_positive_momentFieldSpecified = value;
                this.RaisePropertyChanged("partial_activity_around_y_positive_momentSpecified");
            }
        }

        /// <summary>
        /// Position 51, the first of the z moment pair.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=51)]
        public double partial_activity_around_z_negative_moment {
            get {
                return this.partial_activity_around_z_negative_momentField;
            }
            set {
                // Each write raises the event even if the moment is unchanged; code that writes in
                // a loop will notify on every pass.
                this.partial_activity_around_z_negative_momentField = value;
                this.RaisePropertyChanged("partial_activity_around_z_negative_moment");
            }
        }

        /// <summary>
        /// Flag for the z negative moment; it follows the same write-only-when-true rule as the
        /// other Specified flags.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool partial_activity_around_z_negative_momentSpecified {
            get {
                return this.partial_activity_around_z_negative_momentFieldSpecified;
            }
            set {
                // Flag stored before notifying, as in every setter of this class.
                this.partial_activity_around_z_negative_momentFieldSpecified = value;
                this.RaisePropertyChanged("partial_activity_around_z_negative_momentSpecified");
            }
        }

        /// <summary>
        /// Position 52 closes the moment values. The slippage values start at 53.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=52)]
        public double partial_activity_around_z_positive_moment {
            get {
                return this.partial_activity_around_z_positive_momentField;
            }
            set {
                // Plain store of the double; no link to the negative z moment or to any other
                // member is enforced.
                this.partial_activity_around_z_positive_momentField = value;
                this.RaisePropertyChanged("partial_activity_around_z_positive_moment");
            }
        }

        /// <summary>
        /// Flag for the z positive moment. Left false, a value assigned above never reaches the
        /// XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool partial_activity_around_z_positive_momentSpecified {
            get {
                return this.partial_activity_around_z_positive_momentFieldSpecified;
            }
            set {
                // Notification is raised after the flag is stored.
                this.partial_activity_around_z_positive_momentFieldSpecified = value;
                this.RaisePropertyChanged("partial_activity_around_z_positive_momentSpecified");
            }
        }

        /// <summary>
        /// Slippage values take positions 53 to 64. The six along_ values (x, y, z, each negative
        /// then positive) come first at 53 to 58, and the six around_ values follow at 59 to 64.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=53)]
        public double partial_activity_along_x_negative_slippage {
            get {
                return this.partial_activity_along_x_negative_slippageField;
            }
            set {
                // Stores the double as given, with no check against the positive slippage value.
                this.partial_activity_along_x_negative_slippageField = value;
                this.RaisePropertyChanged("partial_activity_along_x_negative_slippage");
            }
        }

        /// <summary>
        /// Flag for the x negative along slippage. XmlSerializer sets it true on read when that
        /// element is present.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool partial_activity_along_x_negative_slippageSpecified {
            get {
                return this.partial_activity_along_x_negative_slippageFieldSpecified;
            }
            set {
                // Flag stored before the event so handlers see it.
                this.partial_activity_along_x_negative_slippageFieldSpecified = value;
                this.RaisePropertyChanged("partial_activity_along_x_negative_slippageSpecified");
            }
        }

        /// <summary>
        /// Position 54, directly after the negative x along slippage.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=54)]
        public double partial_activity_along_x_positive_slippage {
            get {
                return this.partial_activity_along_x_positive_slippageField;
            }
            set {
                // Example: writing 2.0 and then 2.0 again raises two notifications, since equal
                // values are not filtered out.
                this.partial_activity_along_x_positive_slippageField = value;
                this.RaisePropertyChanged("partial_activity_along_x_positive_slippage");
            }
        }

        /// <summary>
        /// Flag for the x positive along slippage; writing false omits the element but keeps the
        /// number.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool partial_activity_along_x_positive_slippageSpecified {
            get {
                return this.partial_activity_along_x_positive_slippageFieldSpecified;
            }
            set {
                this.partial_activity_along_x_positive_slippageFieldSpecified = value;
                this.RaisePropertyChanged("partial_activity_along_x_positive_slippageSpecified");
            }
        }

        /// <summary>
        /// Position 55, the y along slippage pair's negative side.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=55)]
        public double partial_activity_along_y_negative_slippage {
            get {
                return this.partial_activity_along_y_negative_slippageField;
            }
            set {
                // Value is stored as given; the serializer will write it only if the matching flag
                // is true.
                this.partial_activity_along_y_negative_slippageField = value;
                this.RaisePropertyChanged("partial_activity_along_y_negative_slippage");
            }
        }

        /// <summary>
        /// Flag for the y negative along slippage.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool partial_activity_along_y_negative_slippageSpecified {
            get {
                return this.partial_activity_along_y_negative_slippageFieldSpecified;
            }
            set {
                this.partial_activity_along_y_negative_slippageFieldSpecified = value;
                this.RaisePropertyChanged("partial_activity_along_y_negative_slippageSpecified");
            }
        }

        /// <summary>
        /// Position 56.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=56)]
        public double partial_activity_along_y_positive_slippage {
            get {
                return this.partial_activity_along_y_positive_slippageField;
            }
            set {
                // Stored without validation, then announced under its own name.
                this.partial_activity_along_y_positive_slippageField = value;
                this.RaisePropertyChanged("partial_activity_along_y_positive_slippage");
            }
        }

        /// <summary>
        /// Flag for the y positive along slippage; independent of the value's setter.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool partial_activity_along_y_positive_slippageSpecified {
            get {
                return this.partial_activity_along_y_positive_slippageFieldSpecified;
            }
            set {
                this.partial_activity_along_y_positive_slippageFieldSpecified = value;
                this.RaisePropertyChanged("partial_activity_along_y_positive_slippageSpecified");
            }
        }

        /// <summary>
        /// Position 57, opening the z along slippage pair.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=57)]
        public double partial_activity_along_z_negative_slippage {
            get {
                return this.partial_activity_along_z_negative_slippageField;
            }
            set {
                this.partial_activity_along_z_negative_slippageField = value;
                this.RaisePropertyChanged("partial_activity_along_z_negative_slippage");
            }
        }

        /// <summary>
        /// Flag for the z negative along slippage.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool partial_activity_along_z_negative_slippageSpecified {
            get {
                return this.partial_activity_along_z_negative_slippageFieldSpecified;
            }
            set {
                this.partial_activity_along_z_negative_slippageFieldSpecified = value;
                this.RaisePropertyChanged("partial_activity_along_z_negative_slippageSpecified");
            }
        }

        /// <summary>
        /// Position 58, the last along_ value before the around_ slippage block.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=58)]
        public double partial_activity_along_z_positive_slippage {
            get {
                return this.partial_activity_along_z_positive_slippageField;
            }
            set {
                this.partial_activity_along_z_positive_slippageField = value;
                this.RaisePropertyChanged("partial_activity_along_z_positive_slippage");
            }
        }

        /// <summary>
        /// Flag for the z positive along slippage.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool partial_activity_along_z_positive_slippageSpecified {
            get {
                return this.partial_activity_along_z_positive_slippageFieldSpecified;
            }
            set {
                this.partial_activity_along_z_positive_slippageFieldSpecified = value;
                this.RaisePropertyChanged("partial_activity_along_z_positive_slippageSpecified");
            }
        }

        /// <summary>
        /// Position 59 starts the around_ slippage values, which follow the same x, y, z and
        /// negative-then-positive sequence up to 64.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=59)]
        public double partial_activity_around_x_negative_slippage {
            get {
                return this.partial_activity_around_x_negative_slippageField;
            }
            set {
                // Stored directly with no check; the value reaches the XML only together with its
                // flag.
                this.partial_activity_around_x_negative_slippageField = value;
                this.RaisePropertyChanged("partial_activity_around_x_negative_slippage");
            }
        }

        /// <summary>
        /// Flag for the x negative around slippage.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool partial_activity_around_x_negative_slippageSpecified {
            get {
                return this.partial_activity_around_x_negative_slippageFieldSpecified;
            }
            set {
                this.partial_activity_around_x_negative_slippageFieldSpecified = value;
                this.RaisePropertyChanged("partial_activity_around_x_negative_slippageSpecified");
            }
        }

        /// <summary>
        /// Position 60.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=60)]
        public double partial_activity_around_x_positive_slippage {
            get {
                return this.partial_activity_around_x_positive_slippageField;
            }
            set {
                this.partial_activity_around_x_positive_slippageField = value;
                this.RaisePropertyChanged("partial_activity_around_x_positive_slippage");
            }
        }

        /// <summary>
        /// Flag for the x positive around slippage; on read it is set true only when that element
        /// appears.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool partial_activity_around_x_positive_slippageSpecified {
            get {
                return this.partial_activity_around_x_positive_slippageFieldSpecified;
            }
            set {
                this.partial_activity_around_x_positive_slippageFieldSpecified = value;
                this.RaisePropertyChanged("partial_activity_around_x_positive_slippageSpecified");
            }
        }

        /// <summary>
        /// Position 61.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=61)]
        public double partial_activity_around_y_negative_slippage {
            get {
                return this.partial_activity_around_y_negative_slippageField;
            }
            set {
                this.partial_activity_around_y_negative_slippageField = value;
                this.RaisePropertyChanged("partial_activity_around_y_negative_slippage");
            }
        }

        /// <summary>
        /// Flag for the y negative around slippage.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool partial_activity_around_y_negative_slippageSpecified {
            get {
                return this.partial_activity_around_y_negative_slippageFieldSpecified;
            }
            set {
                this.partial_activity_around_y_negative_slippageFieldSpecified = value;
                this.RaisePropertyChanged("partial_activity_around_y_negative_slippageSpecified");
            }
        }

        /// <summary>
        /// Position 62.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=62)]
        public double partial_activity_around_y_positive_slippage {
            get {
                return this.partial_activity_around_y_positive_slippageField;
            }
            set {
                this.partial_activity_around_y_positive_slippageField = value;
                this.RaisePropertyChanged("partial_activity_around_y_positive_slippage");
            }
        }

        /// <summary>
        /// Flag for the y positive around slippage.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool partial_activity_around_y_positive_slippageSpecified {
            get {
                return this.partial_activity_around_y_positive_slippageFieldSpecified;
            }
            set {
                this.partial_activity_around_y_positive_slippageFieldSpecified = value;
                this.RaisePropertyChanged("partial_activity_around_y_positive_slippageSpecified");
            }
        }

        /// <summary>
        /// Position 63.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=63)]
        public double partial_activity_around_z_negative_slippage {
            get {
                return this.partial_activity_around_z_negative_slippageField;
            }
            set {
                this.partial_activity_around_z_negative_slippageField = value;
                this.RaisePropertyChanged("partial_activity_around_z_negative_slippage");
            }
        }

        /// <summary>
        /// Flag for the z negative around slippage.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool partial_activity_around_z_negative_slippageSpecified {
            get {
                return this.partial_activity_around_z_negative_slippageFieldSpecified;
            }
            set {
                this.partial_activity_around_z_negative_slippageFieldSpecified = value;
                this.RaisePropertyChanged("partial_activity_around_z_negative_slippageSpecified");
            }
        }

        /// <summary>
        /// Position 64, the last slippage value; the bool diagram options begin at 65.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=64)]
        public double partial_activity_around_z_positive_slippage {
            get {
                return this.partial_activity_around_z_positive_slippageField;
            }
            set {
                this.partial_activity_around_z_positive_slippageField = value;
                this.RaisePropertyChanged("partial_activity_around_z_positive_slippage");
            }
        }

        /// <summary>
        /// Flag for the z positive around slippage.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool partial_activity_around_z_positive_slippageSpecified {
            get {
                return this.partial_activity_around_z_positive_slippageFieldSpecified;
            }
            set {
                this.partial_activity_around_z_positive_slippageFieldSpecified = value;
                this.RaisePropertyChanged("partial_activity_around_z_positive_slippageSpecified");
            }
        }

        /// <summary>
        /// Bool options take positions 65 to 76: six _symmetric values (along x, y, z, then around
        /// x, y, z), then six _is_sorted values in the same sequence.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=65)]
        public bool diagram_along_x_symmetric {
            get {
                return this.diagram_along_x_symmetricField;
            }
            set {
                // XmlSerializer writes a bool as true or false text, so a stored false is emitted
                // as an explicit false only while the flag below is set.
                this.diagram_along_x_symmetricField = value;
                this.RaisePropertyChanged("diagram_along_x_symmetric");
            }
        }

        /// <summary>
        /// For a bool the flag adds a third state. Example: symmetric false with the flag true
        /// writes an element containing false; with the flag false, nothing is written and the
        /// reader cannot tell false from unset.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagram_along_x_symmetricSpecified {
            get {
                return this.diagram_along_x_symmetricFieldSpecified;
            }
            set {
                this.diagram_along_x_symmetricFieldSpecified = value;
                this.RaisePropertyChanged("diagram_along_x_symmetricSpecified");
            }
        }

        /// <summary>
        /// Position 66.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=66)]
        public bool diagram_along_y_symmetric {
            get {
                return this.diagram_along_y_symmetricField;
            }
            set {
                // Plain store and notify; no other member changes when this bool changes.
                this.diagram_along_y_symmetricField = value;
                this.RaisePropertyChanged("diagram_along_y_symmetric");
            }
        }

        /// <summary>
        /// Flag for the y along symmetric option.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagram_along_y_symmetricSpecified {
            get {
                return this.diagram_along_y_symmetricFieldSpecified;
            }
            set {
                this.diagram_along_y_symmetricFieldSpecified = value;
                this.RaisePropertyChanged("diagram_along_y_symmetricSpecified");
            }
        }

        /// <summary>
        /// Position 67.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=67)]
        public bool diagram_along_z_symmetric {
            get {
                return this.diagram_along_z_symmetricField;
            }
            set {
                this.diagram_along_z_symmetricField = value;
                this.RaisePropertyChanged("diagram_along_z_symmetric");
            }
        }

        /// <summary>
        /// Flag for the z along symmetric option.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagram_along_z_symmetricSpecified {
            get {
                return this.diagram_along_z_symmetricFieldSpecified;
            }
            set {
                this.diagram_along_z_symmetricFieldSpecified = value;
                this.RaisePropertyChanged("diagram_along_z_symmetricSpecified");
            }
        }

        /// <summary>
        /// Position 68, the first of the around_ symmetric options.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=68)]
        public bool diagram_around_x_symmetric {
            get {
                return this.diagram_around_x_symmetricField;
            }
            set {
                this.diagram_around_x_symmetricField = value;
                this.RaisePropertyChanged("diagram_around_x_symmetric");
            }
        }

        /// <summary>
        /// Flag for the x around symmetric option.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagram_around_x_symmetricSpecified {
            get {
                return this.diagram_around_x_symmetricFieldSpecified;
            }
            set {
                this.diagram_around_x_symmetricFieldSpecified = value;
                this.RaisePropertyChanged("diagram_around_x_symmetricSpecified");
            }
        }

        /// <summary>
        /// Position 69.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=69)]
        public bool diagram_around_y_symmetric {
            get {
                return this.diagram_around_y_symmetricField;
            }
            set {
                this.diagram_around_y_symmetricField = value;
                this.RaisePropertyChanged("diagram_around_y_symmetric");
            }
        }

        /// <summary>
        /// Flag for the y around symmetric option.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagram_around_y_symmetricSpecified {
            get {
                return this.diagram_around_y_symmetricFieldSpecified;
            }
            set {
                this.diagram_around_y_symmetricFieldSpecified = value;
                this.RaisePropertyChanged("diagram_around_y_symmetricSpecified");
            }
        }

        /// <summary>
        /// Position 70, the last _symmetric option.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=70)]
        public bool diagram_around_z_symmetric {
            get {
                return this.diagram_around_z_symmetricField;
            }
            set {
                this.diagram_around_z_symmetricField = value;
                this.RaisePropertyChanged("diagram_around_z_symmetric");
            }
        }

        /// <summary>
        /// Flag for the z around symmetric option.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagram_around_z_symmetricSpecified {
            get {
                return this.diagram_around_z_symmetricFieldSpecified;
            }
            set {
                this.diagram_around_z_symmetricFieldSpecified = value;
                this.RaisePropertyChanged("diagram_around_z_symmetricSpecified");
            }
        }

        /// <summary>
        /// Position 71 opens the _is_sorted options, which run to 76.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=71)]
        public bool diagram_along_x_is_sorted {
            get {
                return this.diagram_along_x_is_sortedField;
            }
            set {
                // Storing true here does not reorder any table; the only effect is the stored bool
                // and the notification.
                this.diagram_along_x_is_sortedField = value;
                this.RaisePropertyChanged("diagram_along_x_is_sorted");
            }
        }

        /// <summary>
        /// Flag for the x along is_sorted option.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagram_along_x_is_sortedSpecified {
            get {
                return this.diagram_along_x_is_sortedFieldSpecified;
            }
            set {
                this.diagram_along_x_is_sortedFieldSpecified = value;
                this.RaisePropertyChanged("diagram_along_x_is_sortedSpecified");
            }
        }

        /// <summary>
        /// Position 72.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=72)]
        public bool diagram_along_y_is_sorted {
            get {
                return this.diagram_along_y_is_sortedField;
            }
            set {
                this.diagram_along_y_is_sortedField = value;
                this.RaisePropertyChanged("diagram_along_y_is_sorted");
            }
        }

        /// <summary>
        /// Flag for the y along is_sorted option.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagram_along_y_is_sortedSpecified {
            get {
                return this.diagram_along_y_is_sortedFieldSpecified;
            }
            set {
                this.diagram_along_y_is_sortedFieldSpecified = value;
                this.RaisePropertyChanged("diagram_along_y_is_sortedSpecified");
            }
        }

        /// <summary>
        /// Position 73.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=73)]
        public bool diagram_along_z_is_sorted {
            get {
                return this.diagram_along_z_is_sortedField;
            }
            set {
                this.diagram_along_z_is_sortedField = value;
                this.RaisePropertyChanged("diagram_along_z_is_sorted");
            }
        }

        /// <summary>
        /// Flag for the z along is_sorted option.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagram_along_z_is_sortedSpecified {
            get {
                return this.diagram_along_z_is_sortedFieldSpecified;
            }
            set {
                this.diagram_along_z_is_sortedFieldSpecified = value;
                this.RaisePropertyChanged("diagram_along_z_is_sortedSpecified");
            }
        }

        /// <summary>
        /// Position 74.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=74)]
        public bool diagram_around_x_is_sorted {
            get {
                return this.diagram_around_x_is_sortedField;
            }
            set {
                this.diagram_around_x_is_sortedField = value;
                this.RaisePropertyChanged("diagram_around_x_is_sorted");
            }
        }

        /// <summary>
        /// Flag for the x around is_sorted option.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagram_around_x_is_sortedSpecified {
            get {
                return this.diagram_around_x_is_sortedFieldSpecified;
            }
            set {
                this.diagram_around_x_is_sortedFieldSpecified = value;
                this.RaisePropertyChanged("diagram_around_x_is_sortedSpecified");
            }
        }

        /// <summary>
        /// Position 75.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=75)]
        public bool diagram_around_y_is_sorted {
            get {
                return this.diagram_around_y_is_sortedField;
            }
            set {
                this.diagram_around_y_is_sortedField = value;
                this.RaisePropertyChanged("diagram_around_y_is_sorted");
            }
        }

        /// <summary>
        /// Flag for the y around is_sorted option.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagram_around_y_is_sortedSpecified {
            get {
                return this.diagram_around_y_is_sortedFieldSpecified;
            }
            set {
                this.diagram_around_y_is_sortedFieldSpecified = value;
                this.RaisePropertyChanged("diagram_around_y_is_sortedSpecified");
            }
        }

        /// <summary>
        /// Position 76, the last bool option.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=76)]
        public bool diagram_around_z_is_sorted {
            get {
                return this.diagram_around_z_is_sortedField;
            }
            set {
                this.diagram_around_z_is_sortedField = value;
                this.RaisePropertyChanged("diagram_around_z_is_sorted");
            }
        }

        /// <summary>
        /// Flag for the z around is_sorted option.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagram_around_z_is_sortedSpecified {
            get {
                return this.diagram_around_z_is_sortedFieldSpecified;
            }
            set {
                this.diagram_around_z_is_sortedFieldSpecified = value;
                this.RaisePropertyChanged("diagram_around_z_is_sortedSpecified");
            }
        }

        /// <summary>
        /// Positions 77 to 82 hold the six _start values, typed member_hinge_diagram_along_x_start
        /// and so on, in the along x, y, z then around x, y, z sequence. They are written only when
        /// their flags are true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=77)]
        public member_hinge_diagram_along_x_start diagram_along_x_start {
            get {
                return this.diagram_along_x_startField;
            }
            set {
                // The setter accepts any value of the type without validation and stores it as
                // given.
                this.diagram_along_x_startField = value;
                this.RaisePropertyChanged("diagram_along_x_start");
            }
        }

        /// <summary>
        /// Flag for diagram_along_x_start. It gates output of the start value the same way the
        /// double and bool flags gate theirs.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagram_along_x_startSpecified {
            get {
                return this.diagram_along_x_startFieldSpecified;
            }
            set {
                this.diagram_along_x_startFieldSpecified = value;
                this.RaisePropertyChanged("diagram_along_x_startSpecified");
            }
        }

        /// <summary>
        /// Position 78.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=78)]
        public member_hinge_diagram_along_y_start diagram_along_y_start {
            get {
                return this.diagram_along_y_startField;
            }
            set {
                this.diagram_along_y_startField = value;
                this.RaisePropertyChanged("diagram_along_y_start");
            }
        }

        /// <summary>
        /// Flag for diagram_along_y_start.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagram_along_y_startSpecified {
            get {
                return this.diagram_along_y_startFieldSpecified;
            }
            set {
                this.diagram_along_y_startFieldSpecified = value;
                this.RaisePropertyChanged("diagram_along_y_startSpecified");
            }
        }

        /// <summary>
        /// Position 79.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=79)]
        public member_hinge_diagram_along_z_start diagram_along_z_start {
            get {
                return this.diagram_along_z_startField;
            }
            set {
                this.diagram_along_z_startField = value;
                this.RaisePropertyChanged("diagram_along_z_start");
            }
        }

        /// <summary>
        /// Flag for diagram_along_z_start.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagram_along_z_startSpecified {
            get {
                return this.diagram_along_z_startFieldSpecified;
            }
            set {
                this.diagram_along_z_startFieldSpecified = value;
                this.RaisePropertyChanged("diagram_along_z_startSpecified");
            }
        }

        /// <summary>
        /// Position 80.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=80)]
        public member_hinge_diagram_around_x_start diagram_around_x_start {
            get {
                return this.diagram_around_x_startField;
            }
            set {
                this.diagram_around_x_startField = value;
                this.RaisePropertyChanged("diagram_around_x_start");
            }
        }

        /// <summary>
        /// Flag for diagram_around_x_start.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagram_around_x_startSpecified {
            get {
                return this.diagram_around_x_startFieldSpecified;
            }
            set {
                this.diagram_around_x_startFieldSpecified = value;
                this.RaisePropertyChanged("diagram_around_x_startSpecified");
            }
        }

        /// <summary>
        /// Position 81.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=81)]
        public member_hinge_diagram_around_y_start diagram_around_y_start {
            get {
                return this.diagram_around_y_startField;
            }
            set {
                this.diagram_around_y_startField = value;
                this.RaisePropertyChanged("diagram_around_y_start");
            }
        }

        /// <summary>
        /// Flag for diagram_around_y_start.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagram_around_y_startSpecified {
            get {
                return this.diagram_around_y_startFieldSpecified;
            }
            set {
                this.diagram_around_y_startFieldSpecified = value;
                this.RaisePropertyChanged("diagram_around_y_startSpecified");
            }
        }

        /// <summary>
        /// Position 82, the last _start value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=82)]
        public member_hinge_diagram_around_z_start diagram_around_z_start {
            get {
                return this.diagram_around_z_startField;
            }
            set {
                this.diagram_around_z_startField = value;
                this.RaisePropertyChanged("diagram_around_z_start");
            }
        }

        /// <summary>
        /// Flag for diagram_around_z_start.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagram_around_z_startSpecified {
            get {
                return this.diagram_around_z_startFieldSpecified;
            }
            set {
                this.diagram_around_z_startFieldSpecified = value;
                this.RaisePropertyChanged("diagram_around_z_startSpecified");
            }
        }

        /// <summary>
        /// Positions 83 to 88 hold the six _end values, mirroring the _start block in axis
        /// sequence.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=83)]
        public member_hinge_diagram_along_x_end diagram_along_x_end {
            get {
                return this.diagram_along_x_endField;
            }
            set {
                // Stored and announced like the _start values; no relation between a start and its
                // end value is checked.
                this.diagram_along_x_endField = value;
                this.RaisePropertyChanged("diagram_along_x_end");
            }
        }

        /// <summary>
        /// Flag for diagram_along_x_end.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagram_along_x_endSpecified {
            get {
                return this.diagram_along_x_endFieldSpecified;
            }
            set {
                this.diagram_along_x_endFieldSpecified = value;
                this.RaisePropertyChanged("diagram_along_x_endSpecified");
            }
        }

        /// <summary>
        /// Position 84.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=84)]
        public member_hinge_diagram_along_y_end diagram_along_y_end {
            get {
                return this.diagram_along_y_endField;
            }
            set {
                this.diagram_along_y_endField = value;
                this.RaisePropertyChanged("diagram_along_y_end");
            }
        }

        /// <summary>
        /// Flag for diagram_along_y_end.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagram_along_y_endSpecified {
            get {
                return this.diagram_along_y_endFieldSpecified;
            }
            set {
                this.diagram_along_y_endFieldSpecified = value;
                this.RaisePropertyChanged("diagram_along_y_endSpecified");
            }
        }

        /// <summary>
        /// Position 85.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=85)]
        public member_hinge_diagram_along_z_end diagram_along_z_end {
            get {
                return this.diagram_along_z_endField;
            }
            set {
                this.diagram_along_z_endField = value;
                this.RaisePropertyChanged("diagram_along_z_end");
            }
        }

        /// <summary>
        /// Flag for diagram_along_z_end.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagram_along_z_endSpecified {
            get {
                return this.diagram_along_z_endFieldSpecified;
            }
            set {
                this.diagram_along_z_endFieldSpecified = value;
                this.RaisePropertyChanged("diagram_along_z_endSpecified");
            }
        }

        /// <summary>
        /// Position 86.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=86)]
        public member_hinge_diagram_around_x_end diagram_around_x_end {
            get {
                return this.diagram_around_x_endField;
            }
            set {
                this.diagram_around_x_endField = value;
                this.RaisePropertyChanged("diagram_around_x_end");
            }
        }

        /// <summary>
        /// Flag for diagram_around_x_end.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagram_around_x_endSpecified {
            get {
                return this.diagram_around_x_endFieldSpecified;
            }
            set {
                this.diagram_around_x_endFieldSpecified = value;
                this.RaisePropertyChanged("diagram_around_x_endSpecified");
            }
        }

        /// <summary>
        /// Position 87.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=87)]
        public member_hinge_diagram_around_y_end diagram_around_y_end {
            get {
                return this.diagram_around_y_endField;
            }
            set {
                this.diagram_around_y_endField = value;
                this.RaisePropertyChanged("diagram_around_y_end");
            }
        }

        /// <summary>
        /// Flag for diagram_around_y_end.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagram_around_y_endSpecified {
            get {
                return this.diagram_around_y_endFieldSpecified;
            }
            set {
                this.diagram_around_y_endFieldSpecified = value;
                this.RaisePropertyChanged("diagram_around_y_endSpecified");
            }
        }

        /// <summary>
        /// Position 88, the last _end value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=88)]
        public member_hinge_diagram_around_z_end diagram_around_z_end {
            get {
                return this.diagram_around_z_endField;
            }
            set {
                this.diagram_around_z_endField = value;
                this.RaisePropertyChanged("diagram_around_z_end");
            }
        }

        /// <summary>
        /// Flag for diagram_around_z_end.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagram_around_z_endSpecified {
            get {
                return this.diagram_around_z_endFieldSpecified;
            }
            set {
                this.diagram_around_z_endFieldSpecified = value;
                this.RaisePropertyChanged("diagram_around_z_endSpecified");
            }
        }
        
        /// <summary>
        /// Position 89. XmlArray writes a wrapper element named diagram_along_x_table holding one
        /// member_hinge_diagram_along_x_table element per row, in array order. There is no
        /// Specified flag: a null array is omitted, while an empty array gives an empty wrapper.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=89)]
        [System.Xml.Serialization.XmlArrayItemAttribute("member_hinge_diagram_along_x_table", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public member_hinge_diagram_along_x_table_row[] diagram_along_x_table {
            get {
                // Returns the same array reference that was stored, so changes made through it
                // alter this object's data directly.
                return this.diagram_along_x_tableField;
            }
            set {
                // The array reference is kept as passed. Later edits to its rows, or replacing its
                // elements, raise no notification; only assigning a new array does.
                this.diagram_along_x_tableField = value;
                // One notification per assignment, even when the same array instance is assigned
                // again.
                this.RaisePropertyChanged("diagram_along_x_table");
            }
        }
        
        /// <summary>
        /// Position 90. It is serialized like the x table, with item elements named
        /// member_hinge_diagram_along_y_table.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=90)]
        [System.Xml.Serialization.XmlArrayItemAttribute("member_hinge_diagram_along_y_table", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public member_hinge_diagram_along_y_table_row[] diagram_along_y_table {
            get {
                return this.diagram_along_y_tableField;
            }
            set {
                // Stores the given reference; passing null removes the wrapper element from the
                // next serialization.
                this.diagram_along_y_tableField = value;
                this.RaisePropertyChanged("diagram_along_y_table");
            }
        }
    }
}
