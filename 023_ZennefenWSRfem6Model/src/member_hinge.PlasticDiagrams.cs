/*
 * Stores one block of a member hinge's plastic-diagram settings as XML-serializable properties,
 * one per direction and setting kind. Each property wraps a private backing field: the getter
 * returns the field, and the setter stores the new value and passes the property's own name as a
 * string to RaisePropertyChanged. The setter makes no equality check, so every assignment reports
 * a change, including one that repeats the current value. Every bool or double setting has a
 * companion ...Specified flag that the XmlSerializer consults before writing the element, so
 * callers must set both the value and its flag. The Order values 146 through 186 fix the element
 * sequence for this block.
 */
namespace Zennefen.WS.Rfem6.Model {
    public partial class member_hinge : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Backing array for the around-y table. A null array leaves the wrapper element out of the
        /// XML, while an empty array still writes an empty wrapper element. No presence flag exists
        /// for it because a null reference already expresses absence.
        /// </summary>
        private member_hinge_plastic_diagram_around_y_table_row[] plastic_diagram_around_y_tableField;
        
        /// <summary>
        /// Holds the same kind of data as the around-y array but for rotation about z. The two
        /// arrays are independent: they can differ in length, and either can be null while the
        /// other is filled.
        /// </summary>
        private member_hinge_plastic_diagram_around_z_table_row[] plastic_diagram_around_z_tableField;

        /// <summary>
        /// The symmetric flags cover along x, y, z and around y, z, in that order. Each is followed
        /// by a FieldSpecified flag that starts false, so a freshly built object serializes none of
        /// them.
        /// </summary>
        private bool plastic_diagram_along_x_symmetricField;
        
        /// <summary>
        /// Presence marker for the flag above. It starts false, which hides the value from the
        /// serializer even when the value itself is true.
        /// </summary>
        private bool plastic_diagram_along_x_symmetricFieldSpecified;
        
        private bool plastic_diagram_along_y_symmetricField;
        
        private bool plastic_diagram_along_y_symmetricFieldSpecified;
        
        private bool plastic_diagram_along_z_symmetricField;
        
        private bool plastic_diagram_along_z_symmetricFieldSpecified;
        
        /// <summary>
        /// The two around-direction symmetric flags follow the three along-direction ones, matching
        /// the order of their properties.
        /// </summary>
        private bool plastic_diagram_around_y_symmetricField;
        
        private bool plastic_diagram_around_y_symmetricFieldSpecified;
        
        private bool plastic_diagram_around_z_symmetricField;
        
        private bool plastic_diagram_around_z_symmetricFieldSpecified;
        
        /// <summary>
        /// Force-interaction flags exist only for the around-y and around-z diagrams in this block;
        /// the three along directions have none.
        /// </summary>
        private bool plastic_diagram_around_y_force_interactionField;
        
        private bool plastic_diagram_around_y_force_interactionFieldSpecified;
        
        private bool plastic_diagram_around_z_force_interactionField;
        
        private bool plastic_diagram_around_z_force_interactionFieldSpecified;
        
        /// <summary>
        /// User-defined flags, one per direction. Each has a presence marker that must be raised
        /// before the flag reaches the XML.
        /// </summary>
        private bool plastic_diagram_along_x_user_definedField;
        
        private bool plastic_diagram_along_x_user_definedFieldSpecified;
        
        private bool plastic_diagram_along_y_user_definedField;
        
        private bool plastic_diagram_along_y_user_definedFieldSpecified;
        
        private bool plastic_diagram_along_z_user_definedField;
        
        private bool plastic_diagram_along_z_user_definedFieldSpecified;
        
        private bool plastic_diagram_around_y_user_definedField;
        
        private bool plastic_diagram_around_y_user_definedFieldSpecified;
        
        private bool plastic_diagram_around_z_user_definedField;
        
        private bool plastic_diagram_around_z_user_definedFieldSpecified;
        
        /// <summary>
        /// Records whether each direction uses a user-defined member length. The numeric length
        /// lives in the matching double field further down, and each of the two fields carries its
        /// own presence marker.
        /// </summary>
        private bool plastic_diagram_along_x_is_user_defined_member_lengthField;
        
        private bool plastic_diagram_along_x_is_user_defined_member_lengthFieldSpecified;
        
        private bool plastic_diagram_along_y_is_user_defined_member_lengthField;
        
        private bool plastic_diagram_along_y_is_user_defined_member_lengthFieldSpecified;
        
        private bool plastic_diagram_along_z_is_user_defined_member_lengthField;
        
        private bool plastic_diagram_along_z_is_user_defined_member_lengthFieldSpecified;
        
        private bool plastic_diagram_around_y_is_user_defined_member_lengthField;
        
        private bool plastic_diagram_around_y_is_user_defined_member_lengthFieldSpecified;
        
        private bool plastic_diagram_around_z_is_user_defined_member_lengthField;
        
        private bool plastic_diagram_around_z_is_user_defined_member_lengthFieldSpecified;
        
        /// <summary>
        /// Member lengths per direction, stored as doubles that default to 0.0. A 0.0 with its
        /// marker false is not sent, but a 0.0 with its marker true is sent as an explicit zero.
        /// </summary>
        private double plastic_diagram_along_x_user_defined_member_lengthField;
        
        private bool plastic_diagram_along_x_user_defined_member_lengthFieldSpecified;
        
        private double plastic_diagram_along_y_user_defined_member_lengthField;
        
        private bool plastic_diagram_along_y_user_defined_member_lengthFieldSpecified;
        
        private double plastic_diagram_along_z_user_defined_member_lengthField;
        
        private bool plastic_diagram_along_z_user_defined_member_lengthFieldSpecified;
        
        private double plastic_diagram_around_y_user_defined_member_lengthField;
        
        private bool plastic_diagram_around_y_user_defined_member_lengthFieldSpecified;
        
        private double plastic_diagram_around_z_user_defined_member_lengthField;
        
        private bool plastic_diagram_around_z_user_defined_member_lengthFieldSpecified;
        
        /// <summary>
        /// These string settings have no presence marker. A null string is left out of the XML,
        /// while an empty string is written as an empty element.
        /// </summary>
        private string plastic_diagram_along_x_attached_members_min_max_lengthField;
        
        private string plastic_diagram_along_y_attached_members_min_max_lengthField;
        
        private string plastic_diagram_along_z_attached_members_min_max_lengthField;
        
        private string plastic_diagram_around_y_attached_members_min_max_lengthField;
        
        private string plastic_diagram_around_z_attached_members_min_max_lengthField;
        
        /// <summary>
        /// io_negative values, one per direction, each with its own presence marker and a default
        /// of 0.0.
        /// </summary>
        private double plastic_diagram_along_x_io_negativeField;
        
        private bool plastic_diagram_along_x_io_negativeFieldSpecified;
        
        private double plastic_diagram_along_y_io_negativeField;
        
        private bool plastic_diagram_along_y_io_negativeFieldSpecified;
        
        private double plastic_diagram_along_z_io_negativeField;
        
        private bool plastic_diagram_along_z_io_negativeFieldSpecified;
        
        private double plastic_diagram_around_y_io_negativeField;
        
        private bool plastic_diagram_around_y_io_negativeFieldSpecified;
        
        private double plastic_diagram_around_z_io_negativeField;
        
        private bool plastic_diagram_around_z_io_negativeFieldSpecified;
        
        /// <summary>
        /// io_positive counterparts of the io_negative group, in the same direction order.
        /// </summary>
        private double plastic_diagram_along_x_io_positiveField;
        
        private bool plastic_diagram_along_x_io_positiveFieldSpecified;
        
        private double plastic_diagram_along_y_io_positiveField;
        
        private bool plastic_diagram_along_y_io_positiveFieldSpecified;
        
        private double plastic_diagram_along_z_io_positiveField;
        
        private bool plastic_diagram_along_z_io_positiveFieldSpecified;
        
        private double plastic_diagram_around_y_io_positiveField;
        
        private bool plastic_diagram_around_y_io_positiveFieldSpecified;
        
        private double plastic_diagram_around_z_io_positiveField;
        
        private bool plastic_diagram_around_z_io_positiveFieldSpecified;
        
        /// <summary>
        /// ls_negative values. This block holds only the along-x and along-y entries.
        /// </summary>
        private double plastic_diagram_along_x_ls_negativeField;
        
        private bool plastic_diagram_along_x_ls_negativeFieldSpecified;
        
        private double plastic_diagram_along_y_ls_negativeField;
        
        private bool plastic_diagram_along_y_ls_negativeFieldSpecified;

        /// <summary>
        /// Written as a wrapper element named after this property, with one child element per row
        /// named member_hinge_plastic_diagram_around_y_table. Order 146 makes it the first element
        /// this block writes. IsNullable=false on the items means a null row is not written as a
        /// nil element.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=146)]
        [System.Xml.Serialization.XmlArrayItemAttribute("member_hinge_plastic_diagram_around_y_table", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public member_hinge_plastic_diagram_around_y_table_row[] plastic_diagram_around_y_table {
            // Returns the stored array reference itself. A caller that changes rows through it
            // changes this object's data without going through the setter, so no change is
            // reported.
            get {
                return this.plastic_diagram_around_y_tableField;
            }
            set {
                // Stores the reference without copying it, so the caller and this object share one
                // array afterwards.
                this.plastic_diagram_around_y_tableField = value;
                // This string literal is the only link between the notification and the property.
                // Renaming the property without updating the literal leaves notifications carrying
                // the old name.
                this.RaisePropertyChanged("plastic_diagram_around_y_table");
            }
        }
        
        /// <summary>
        /// Row array for rotation about z, written at Order 147 right after the around-y table.
        /// Each row element is named member_hinge_plastic_diagram_around_z_table.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=147)]
        [System.Xml.Serialization.XmlArrayItemAttribute("member_hinge_plastic_diagram_around_z_table", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public member_hinge_plastic_diagram_around_z_table_row[] plastic_diagram_around_z_table {
            get {
                // Hands back the shared array reference, just as the around-y getter does.
                return this.plastic_diagram_around_z_tableField;
            }
            set {
                // Replaces the whole reference. Assigning null removes the z table from later
                // output, and the change is still reported.
                this.plastic_diagram_around_z_tableField = value;
                this.RaisePropertyChanged("plastic_diagram_around_z_table");
            }
        }
        
        /// <summary>
        /// First bool setting, at Order 148. A bool defaults to false, so reading it before any
        /// assignment or deserialization yields false even though nothing was specified.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=148)]
        public bool plastic_diagram_along_x_symmetric {
            get {
                return this.plastic_diagram_along_x_symmetricField;
            }
            set {
                this.plastic_diagram_along_x_symmetricField = value;
                this.RaisePropertyChanged("plastic_diagram_along_x_symmetric");
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps this flag out of the XML. The serializer reads it by naming convention
        /// instead: when it is false, the along-x symmetric element is skipped on write, and on
        /// read the serializer sets it to true when the element is present.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool plastic_diagram_along_x_symmetricSpecified {
            get {
                return this.plastic_diagram_along_x_symmetricFieldSpecified;
            }
            set {
                // Setting the value property never touches this flag, and this setter never
                // touches the value. Callers must set both, in either order.
                this.plastic_diagram_along_x_symmetricFieldSpecified = value;
                this.RaisePropertyChanged("plastic_diagram_along_x_symmetricSpecified");
            }
        }
        
        /// <summary>
        /// Along-y symmetric setting at Order 149, directly after along x.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=149)]
        public bool plastic_diagram_along_y_symmetric {
            get {
                return this.plastic_diagram_along_y_symmetricField;
            }
            set {
                this.plastic_diagram_along_y_symmetricField = value;
                this.RaisePropertyChanged("plastic_diagram_along_y_symmetric");
            }
        }
        
        /// <summary>
        /// Example: with the value true and this flag false, the output has no along-y symmetric
        /// element; with this flag also true, the output has one element holding true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool plastic_diagram_along_y_symmetricSpecified {
            get {
                return this.plastic_diagram_along_y_symmetricFieldSpecified;
            }
            set {
                this.plastic_diagram_along_y_symmetricFieldSpecified = value;
                this.RaisePropertyChanged("plastic_diagram_along_y_symmetricSpecified");
            }
        }
        
        /// <summary>
        /// Along-z symmetric setting at Order 150, the last of the along directions for this group.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=150)]
        public bool plastic_diagram_along_z_symmetric {
            get {
                return this.plastic_diagram_along_z_symmetricField;
            }
            set {
                this.plastic_diagram_along_z_symmetricField = value;
                this.RaisePropertyChanged("plastic_diagram_along_z_symmetric");
            }
        }
        
        /// <summary>
        /// The flag works on its own: clearing it drops the element from the next write but leaves
        /// the stored bool as it was.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool plastic_diagram_along_z_symmetricSpecified {
            get {
                return this.plastic_diagram_along_z_symmetricFieldSpecified;
            }
            set {
                this.plastic_diagram_along_z_symmetricFieldSpecified = value;
                this.RaisePropertyChanged("plastic_diagram_along_z_symmetricSpecified");
            }
        }
        
        /// <summary>
        /// Around-y symmetric setting at Order 151. The along-then-around split seen here repeats
        /// in every group below.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=151)]
        public bool plastic_diagram_around_y_symmetric {
            get {
                return this.plastic_diagram_around_y_symmetricField;
            }
            set {
                this.plastic_diagram_around_y_symmetricField = value;
                this.RaisePropertyChanged("plastic_diagram_around_y_symmetric");
            }
        }
        
        /// <summary>
        /// Because this flag is reported separately, a listener sees two change events when a
        /// caller sets both the value and its flag.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool plastic_diagram_around_y_symmetricSpecified {
            get {
                return this.plastic_diagram_around_y_symmetricFieldSpecified;
            }
            set {
                this.plastic_diagram_around_y_symmetricFieldSpecified = value;
                this.RaisePropertyChanged("plastic_diagram_around_y_symmetricSpecified");
            }
        }
        
        /// <summary>
        /// Around-z symmetric setting at Order 152, the last symmetric flag. The next Order value
        /// starts the force-interaction pair.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=152)]
        public bool plastic_diagram_around_z_symmetric {
            get {
                return this.plastic_diagram_around_z_symmetricField;
            }
            set {
                this.plastic_diagram_around_z_symmetricField = value;
                this.RaisePropertyChanged("plastic_diagram_around_z_symmetric");
            }
        }
        
        /// <summary>
        /// Deserialization of a document that lacks this element leaves the flag false and the
        /// value at its default of false.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool plastic_diagram_around_z_symmetricSpecified {
            get {
                return this.plastic_diagram_around_z_symmetricFieldSpecified;
            }
            set {
                this.plastic_diagram_around_z_symmetricFieldSpecified = value;
                this.RaisePropertyChanged("plastic_diagram_around_z_symmetricSpecified");
            }
        }
        
        /// <summary>
        /// Force-interaction setting for the around-y diagram at Order 153. No along-direction
        /// property of this kind sits between the symmetric and user-defined groups.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=153)]
        public bool plastic_diagram_around_y_force_interaction {
            get {
                return this.plastic_diagram_around_y_force_interactionField;
            }
            set {
                this.plastic_diagram_around_y_force_interactionField = value;
                this.RaisePropertyChanged("plastic_diagram_around_y_force_interaction");
            }
        }
        
        /// <summary>
        /// Presence flag for around-y force interaction. It must be true for the serializer to emit
        /// the element, even when the stored value is false.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool plastic_diagram_around_y_force_interactionSpecified {
            get {
                return this.plastic_diagram_around_y_force_interactionFieldSpecified;
            }
            set {
                this.plastic_diagram_around_y_force_interactionFieldSpecified = value;
                this.RaisePropertyChanged("plastic_diagram_around_y_force_interactionSpecified");
            }
        }
        
        /// <summary>
        /// Force-interaction setting for the around-z diagram at Order 154.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=154)]
        public bool plastic_diagram_around_z_force_interaction {
            get {
                return this.plastic_diagram_around_z_force_interactionField;
            }
            set {
                this.plastic_diagram_around_z_force_interactionField = value;
                this.RaisePropertyChanged("plastic_diagram_around_z_force_interaction");
            }
        }
        
        /// <summary>
        /// Once it is set to true, this flag makes an explicit false reach the XML, which a
        /// default-constructed object never does.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool plastic_diagram_around_z_force_interactionSpecified {
            get {
                return this.plastic_diagram_around_z_force_interactionFieldSpecified;
            }
            set {
                this.plastic_diagram_around_z_force_interactionFieldSpecified = value;
                this.RaisePropertyChanged("plastic_diagram_around_z_force_interactionSpecified");
            }
        }
        
        /// <summary>
        /// The user-defined group runs from Order 155 to 159, starting with along x.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=155)]
        public bool plastic_diagram_along_x_user_defined {
            get {
                return this.plastic_diagram_along_x_user_definedField;
            }
            set {
                this.plastic_diagram_along_x_user_definedField = value;
                this.RaisePropertyChanged("plastic_diagram_along_x_user_defined");
            }
        }
        
        /// <summary>
        /// Example: a deserialized object that contained this element reports true here, so writing
        /// it back reproduces the element without any caller action.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool plastic_diagram_along_x_user_definedSpecified {
            get {
                return this.plastic_diagram_along_x_user_definedFieldSpecified;
            }
            set {
                this.plastic_diagram_along_x_user_definedFieldSpecified = value;
                this.RaisePropertyChanged("plastic_diagram_along_x_user_definedSpecified");
            }
        }
        
        /// <summary>
        /// Along-y user-defined flag at Order 156.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=156)]
        public bool plastic_diagram_along_y_user_defined {
            get {
                return this.plastic_diagram_along_y_user_definedField;
            }
            set {
                this.plastic_diagram_along_y_user_definedField = value;
                this.RaisePropertyChanged("plastic_diagram_along_y_user_defined");
            }
        }
        
        /// <summary>
        /// Each direction's flag is independent, so marking along y present has no effect on along
        /// x or along z.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool plastic_diagram_along_y_user_definedSpecified {
            get {
                return this.plastic_diagram_along_y_user_definedFieldSpecified;
            }
            set {
                this.plastic_diagram_along_y_user_definedFieldSpecified = value;
                this.RaisePropertyChanged("plastic_diagram_along_y_user_definedSpecified");
            }
        }
        
        /// <summary>
        /// Along-z user-defined flag at Order 157.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=157)]
        public bool plastic_diagram_along_z_user_defined {
            get {
                return this.plastic_diagram_along_z_user_definedField;
            }
            set {
                this.plastic_diagram_along_z_user_definedField = value;
                this.RaisePropertyChanged("plastic_diagram_along_z_user_defined");
            }
        }
        
        /// <summary>
        /// Presence flag for along-z user-defined. It starts false on construction.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool plastic_diagram_along_z_user_definedSpecified {
            get {
                return this.plastic_diagram_along_z_user_definedFieldSpecified;
            }
            set {
                this.plastic_diagram_along_z_user_definedFieldSpecified = value;
                this.RaisePropertyChanged("plastic_diagram_along_z_user_definedSpecified");
            }
        }
        
        /// <summary>
        /// Around-y user-defined flag at Order 158.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=158)]
        public bool plastic_diagram_around_y_user_defined {
            get {
                return this.plastic_diagram_around_y_user_definedField;
            }
            set {
                this.plastic_diagram_around_y_user_definedField = value;
                this.RaisePropertyChanged("plastic_diagram_around_y_user_defined");
            }
        }
        
        /// <summary>
        /// Presence flag for around-y user-defined. Clearing it hides the element without resetting
        /// the stored bool.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool plastic_diagram_around_y_user_definedSpecified {
            get {
                return this.plastic_diagram_around_y_user_definedFieldSpecified;
            }
            set {
                this.plastic_diagram_around_y_user_definedFieldSpecified = value;
                this.RaisePropertyChanged("plastic_diagram_around_y_user_definedSpecified");
            }
        }
        
        /// <summary>
        /// Around-z user-defined flag at Order 159, the last of this group.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=159)]
        public bool plastic_diagram_around_z_user_defined {
            get {
                return this.plastic_diagram_around_z_user_definedField;
            }
            set {
                this.plastic_diagram_around_z_user_definedField = value;
                this.RaisePropertyChanged("plastic_diagram_around_z_user_defined");
            }
        }
        
        /// <summary>
        /// Presence flag for the around-z user-defined value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool plastic_diagram_around_z_user_definedSpecified {
            get {
                return this.plastic_diagram_around_z_user_definedFieldSpecified;
            }
            set {
                this.plastic_diagram_around_z_user_definedFieldSpecified = value;
                this.RaisePropertyChanged("plastic_diagram_around_z_user_definedSpecified");
            }
        }
        
        /// <summary>
        /// The member-length choice group runs from Order 160 to 164. This bool and the along-x
        /// length double at Order 165 are separate properties, and setting one does not change the
        /// other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=160)]
        public bool plastic_diagram_along_x_is_user_defined_member_length {
            get {
                return this.plastic_diagram_along_x_is_user_defined_member_lengthField;
            }
            set {
                this.plastic_diagram_along_x_is_user_defined_member_lengthField = value;
                this.RaisePropertyChanged("plastic_diagram_along_x_is_user_defined_member_length");
            }
        }
        
        /// <summary>
        /// Presence flag for the along-x length choice. A true choice without it is not sent even
        /// if the length itself is marked present.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool plastic_diagram_along_x_is_user_defined_member_lengthSpecified {
            get {
                return this.plastic_diagram_along_x_is_user_defined_member_lengthFieldSpecified;
            }
            set {
                this.plastic_diagram_along_x_is_user_defined_member_lengthFieldSpecified = value;
                this.RaisePropertyChanged("plastic_diagram_along_x_is_user_defined_member_lengthSpecified");
            }
        }
        
        /// <summary>
        /// Along-y member-length choice at Order 161.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=161)]
        public bool plastic_diagram_along_y_is_user_defined_member_length {
            get {
                return this.plastic_diagram_along_y_is_user_defined_member_lengthField;
            }
            set {
                this.plastic_diagram_along_y_is_user_defined_member_lengthField = value;
                this.RaisePropertyChanged("plastic_diagram_along_y_is_user_defined_member_length");
            }
        }
        
        /// <summary>
        /// Presence flag for the along-y length choice.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool plastic_diagram_along_y_is_user_defined_member_lengthSpecified {
            get {
                return this.plastic_diagram_along_y_is_user_defined_member_lengthFieldSpecified;
            }
            set {
                this.plastic_diagram_along_y_is_user_defined_member_lengthFieldSpecified = value;
                this.RaisePropertyChanged("plastic_diagram_along_y_is_user_defined_member_lengthSpecified");
            }
        }
        
        /// <summary>
        /// Along-z member-length choice at Order 162.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=162)]
        public bool plastic_diagram_along_z_is_user_defined_member_length {
            get {
                return this.plastic_diagram_along_z_is_user_defined_member_lengthField;
            }
            set {
                this.plastic_diagram_along_z_is_user_defined_member_lengthField = value;
                this.RaisePropertyChanged("plastic_diagram_along_z_is_user_defined_member_length");
            }
        }
        
        /// <summary>
        /// Presence flag for the along-z length choice.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool plastic_diagram_along_z_is_user_defined_member_lengthSpecified {
            get {
                return this.plastic_diagram_along_z_is_user_defined_member_lengthFieldSpecified;
            }
            set {
                this.plastic_diagram_along_z_is_user_defined_member_lengthFieldSpecified = value;
                this.RaisePropertyChanged("plastic_diagram_along_z_is_user_defined_member_lengthSpecified");
            }
        }
        
        /// <summary>
        /// Around-y member-length choice at Order 163.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=163)]
        public bool plastic_diagram_around_y_is_user_defined_member_length {
            get {
                return this.plastic_diagram_around_y_is_user_defined_member_lengthField;
            }
            set {
                this.plastic_diagram_around_y_is_user_defined_member_lengthField = value;
                this.RaisePropertyChanged("plastic_diagram_around_y_is_user_defined_member_length");
            }
        }
        
        /// <summary>
        /// Presence flag for the around-y length choice.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool plastic_diagram_around_y_is_user_defined_member_lengthSpecified {
            get {
                return this.plastic_diagram_around_y_is_user_defined_member_lengthFieldSpecified;
            }
            set {
                this.plastic_diagram_around_y_is_user_defined_member_lengthFieldSpecified = value;
                this.RaisePropertyChanged("plastic_diagram_around_y_is_user_defined_member_lengthSpecified");
            }
        }
        
        /// <summary>
        /// Around-z member-length choice at Order 164, the last bool before the double lengths
        /// begin.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=164)]
        public bool plastic_diagram_around_z_is_user_defined_member_length {
            get {
                return this.plastic_diagram_around_z_is_user_defined_member_lengthField;
            }
            set {
                this.plastic_diagram_around_z_is_user_defined_member_lengthField = value;
                this.RaisePropertyChanged("plastic_diagram_around_z_is_user_defined_member_length");
            }
        }
        
        /// <summary>
        /// Presence flag for the around-z length choice.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool plastic_diagram_around_z_is_user_defined_member_lengthSpecified {
            get {
                return this.plastic_diagram_around_z_is_user_defined_member_lengthFieldSpecified;
            }
            set {
                this.plastic_diagram_around_z_is_user_defined_member_lengthFieldSpecified = value;
                this.RaisePropertyChanged("plastic_diagram_around_z_is_user_defined_member_lengthSpecified");
            }
        }
        
        /// <summary>
        /// Along-x member length at Order 165. The XmlSerializer writes a double in
        /// culture-independent XML form, so 2.5 is written as 2.5 regardless of the machine's
        /// locale.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=165)]
        public double plastic_diagram_along_x_user_defined_member_length {
            get {
                return this.plastic_diagram_along_x_user_defined_member_lengthField;
            }
            set {
                this.plastic_diagram_along_x_user_defined_member_lengthField = value;
                this.RaisePropertyChanged("plastic_diagram_along_x_user_defined_member_length");
            }
        }
        
        /// <summary>
        /// Example: a length of 3.0 with this flag false produces no element, while the same length
        /// with this flag true produces an element holding 3.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool plastic_diagram_along_x_user_defined_member_lengthSpecified {
            get {
                return this.plastic_diagram_along_x_user_defined_member_lengthFieldSpecified;
            }
            set {
                this.plastic_diagram_along_x_user_defined_member_lengthFieldSpecified = value;
                this.RaisePropertyChanged("plastic_diagram_along_x_user_defined_member_lengthSpecified");
            }
        }
        
        /// <summary>
        /// Along-y member length at Order 166. Any double is accepted, since the setter performs no
        /// range check.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=166)]
        public double plastic_diagram_along_y_user_defined_member_length {
            get {
                return this.plastic_diagram_along_y_user_defined_member_lengthField;
            }
            set {
                this.plastic_diagram_along_y_user_defined_member_lengthField = value;
                this.RaisePropertyChanged("plastic_diagram_along_y_user_defined_member_length");
            }
        }
        
        /// <summary>
        /// Presence flag for the along-y length.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool plastic_diagram_along_y_user_defined_member_lengthSpecified {
            get {
                return this.plastic_diagram_along_y_user_defined_member_lengthFieldSpecified;
            }
            set {
                this.plastic_diagram_along_y_user_defined_member_lengthFieldSpecified = value;
                this.RaisePropertyChanged("plastic_diagram_along_y_user_defined_member_lengthSpecified");
            }
        }
        
        /// <summary>
        /// Along-z member length at Order 167.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=167)]
        public double plastic_diagram_along_z_user_defined_member_length {
            get {
                return this.plastic_diagram_along_z_user_defined_member_lengthField;
            }
            set {
                this.plastic_diagram_along_z_user_defined_member_lengthField = value;
                this.RaisePropertyChanged("plastic_diagram_along_z_user_defined_member_length");
            }
        }
        
        /// <summary>
        /// Presence flag for the along-z length. Clearing it leaves the stored double unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool plastic_diagram_along_z_user_defined_member_lengthSpecified {
            get {
                return this.plastic_diagram_along_z_user_defined_member_lengthFieldSpecified;
            }
            set {
                this.plastic_diagram_along_z_user_defined_member_lengthFieldSpecified = value;
                this.RaisePropertyChanged("plastic_diagram_along_z_user_defined_member_lengthSpecified");
            }
        }
        
        /// <summary>
        /// Around-y member length at Order 168.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=168)]
        public double plastic_diagram_around_y_user_defined_member_length {
            get {
                return this.plastic_diagram_around_y_user_defined_member_lengthField;
            }
            set {
                this.plastic_diagram_around_y_user_defined_member_lengthField = value;
                this.RaisePropertyChanged("plastic_diagram_around_y_user_defined_member_length");
            }
        }
        
        /// <summary>
        /// Presence flag for the around-y length.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool plastic_diagram_around_y_user_defined_member_lengthSpecified {
            get {
                return this.plastic_diagram_around_y_user_defined_member_lengthFieldSpecified;
            }
            set {
                this.plastic_diagram_around_y_user_defined_member_lengthFieldSpecified = value;
                this.RaisePropertyChanged("plastic_diagram_around_y_user_defined_member_lengthSpecified");
            }
        }
        
        /// <summary>
        /// Around-z member length at Order 169, the last double before the string group.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=169)]
        public double plastic_diagram_around_z_user_defined_member_length {
            get {
                return this.plastic_diagram_around_z_user_defined_member_lengthField;
            }
            set {
                this.plastic_diagram_around_z_user_defined_member_lengthField = value;
                this.RaisePropertyChanged("plastic_diagram_around_z_user_defined_member_length");
            }
        }
        
        /// <summary>
        /// Presence flag for the around-z length.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool plastic_diagram_around_z_user_defined_member_lengthSpecified {
            get {
                return this.plastic_diagram_around_z_user_defined_member_lengthFieldSpecified;
            }
            set {
                this.plastic_diagram_around_z_user_defined_member_lengthFieldSpecified = value;
                this.RaisePropertyChanged("plastic_diagram_around_z_user_defined_member_lengthSpecified");
            }
        }
        
        /// <summary>
        /// Along-x string at Order 170. With no Specified companion, whether the element is written
        /// depends only on the reference being null or not.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=170)]
        public string plastic_diagram_along_x_attached_members_min_max_length {
            get {
                return this.plastic_diagram_along_x_attached_members_min_max_lengthField;
            }
            set {
                // The string is stored as given, with no trimming or parsing of its contents.
                this.plastic_diagram_along_x_attached_members_min_max_lengthField = value;
                this.RaisePropertyChanged("plastic_diagram_along_x_attached_members_min_max_length");
            }
        }
        
        /// <summary>
        /// Along-y string at Order 171. Assigning null removes it from the next write, and the
        /// change is still reported.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=171)]
        public string plastic_diagram_along_y_attached_members_min_max_length {
            get {
                return this.plastic_diagram_along_y_attached_members_min_max_lengthField;
            }
            set {
                this.plastic_diagram_along_y_attached_members_min_max_lengthField = value;
                this.RaisePropertyChanged("plastic_diagram_along_y_attached_members_min_max_length");
            }
        }
        
        /// <summary>
        /// Along-z string at Order 172.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=172)]
        public string plastic_diagram_along_z_attached_members_min_max_length {
            get {
                return this.plastic_diagram_along_z_attached_members_min_max_lengthField;
            }
            set {
                this.plastic_diagram_along_z_attached_members_min_max_lengthField = value;
                this.RaisePropertyChanged("plastic_diagram_along_z_attached_members_min_max_length");
            }
        }
        
        /// <summary>
        /// Around-y string at Order 173.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=173)]
        public string plastic_diagram_around_y_attached_members_min_max_length {
            get {
                return this.plastic_diagram_around_y_attached_members_min_max_lengthField;
            }
            set {
                this.plastic_diagram_around_y_attached_members_min_max_lengthField = value;
                this.RaisePropertyChanged("plastic_diagram_around_y_attached_members_min_max_length");
            }
        }
        
        /// <summary>
        /// Around-z string at Order 174. It is the last member without a presence flag in this
        /// block.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=174)]
        public string plastic_diagram_around_z_attached_members_min_max_length {
            get {
                return this.plastic_diagram_around_z_attached_members_min_max_lengthField;
            }
            set {
                this.plastic_diagram_around_z_attached_members_min_max_lengthField = value;
                this.RaisePropertyChanged("plastic_diagram_around_z_attached_members_min_max_length");
            }
        }
        
        /// <summary>
        /// Along-x io_negative at Order 175, the first of the io values.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=175)]
        public double plastic_diagram_along_x_io_negative {
            get {
                return this.plastic_diagram_along_x_io_negativeField;
            }
            set {
                this.plastic_diagram_along_x_io_negativeField = value;
                this.RaisePropertyChanged("plastic_diagram_along_x_io_negative");
            }
        }
        
        /// <summary>
        /// Presence flag for along-x io_negative. A deserialized document containing the element
        /// sets it to true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool plastic_diagram_along_x_io_negativeSpecified {
            get {
                return this.plastic_diagram_along_x_io_negativeFieldSpecified;
            }
            set {
                this.plastic_diagram_along_x_io_negativeFieldSpecified = value;
                this.RaisePropertyChanged("plastic_diagram_along_x_io_negativeSpecified");
            }
        }
        
        /// <summary>
        /// Along-y io_negative at Order 176.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=176)]
        public double plastic_diagram_along_y_io_negative {
            get {
                return this.plastic_diagram_along_y_io_negativeField;
            }
            set {
                this.plastic_diagram_along_y_io_negativeField = value;
                this.RaisePropertyChanged("plastic_diagram_along_y_io_negative");
            }
        }
        
        /// <summary>
        /// Presence flag for along-y io_negative.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool plastic_diagram_along_y_io_negativeSpecified {
            get {
                return this.plastic_diagram_along_y_io_negativeFieldSpecified;
            }
            set {
                this.plastic_diagram_along_y_io_negativeFieldSpecified = value;
                this.RaisePropertyChanged("plastic_diagram_along_y_io_negativeSpecified");
            }
        }
        
        /// <summary>
        /// Along-z io_negative at Order 177.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=177)]
        public double plastic_diagram_along_z_io_negative {
            get {
                return this.plastic_diagram_along_z_io_negativeField;
            }
            set {
                this.plastic_diagram_along_z_io_negativeField = value;
                this.RaisePropertyChanged("plastic_diagram_along_z_io_negative");
            }
        }
        
        /// <summary>
        /// Presence flag for along-z io_negative.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool plastic_diagram_along_z_io_negativeSpecified {
            get {
                return this.plastic_diagram_along_z_io_negativeFieldSpecified;
            }
            set {
                this.plastic_diagram_along_z_io_negativeFieldSpecified = value;
                this.RaisePropertyChanged("plastic_diagram_along_z_io_negativeSpecified");
            }
        }
        
        /// <summary>
        /// Around-y io_negative at Order 178.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=178)]
        public double plastic_diagram_around_y_io_negative {
            get {
                return this.plastic_diagram_around_y_io_negativeField;
            }
            set {
                this.plastic_diagram_around_y_io_negativeField = value;
                this.RaisePropertyChanged("plastic_diagram_around_y_io_negative");
            }
        }
        
        /// <summary>
        /// Presence flag for around-y io_negative.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool plastic_diagram_around_y_io_negativeSpecified {
            get {
                return this.plastic_diagram_around_y_io_negativeFieldSpecified;
            }
            set {
                this.plastic_diagram_around_y_io_negativeFieldSpecified = value;
                this.RaisePropertyChanged("plastic_diagram_around_y_io_negativeSpecified");
            }
        }
        
        /// <summary>
        /// Around-z io_negative at Order 179, the last of the negative io values.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=179)]
        public double plastic_diagram_around_z_io_negative {
            get {
                return this.plastic_diagram_around_z_io_negativeField;
            }
            set {
                this.plastic_diagram_around_z_io_negativeField = value;
                this.RaisePropertyChanged("plastic_diagram_around_z_io_negative");
            }
        }
        
        /// <summary>
        /// Presence flag for around-z io_negative.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool plastic_diagram_around_z_io_negativeSpecified {
            get {
                return this.plastic_diagram_around_z_io_negativeFieldSpecified;
            }
            set {
                this.plastic_diagram_around_z_io_negativeFieldSpecified = value;
                this.RaisePropertyChanged("plastic_diagram_around_z_io_negativeSpecified");
            }
        }
        
        /// <summary>
        /// Along-x io_positive at Order 180. Positive and negative values are separate properties,
        /// and the setter does not relate the two.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=180)]
        public double plastic_diagram_along_x_io_positive {
            get {
                return this.plastic_diagram_along_x_io_positiveField;
            }
            set {
                this.plastic_diagram_along_x_io_positiveField = value;
                this.RaisePropertyChanged("plastic_diagram_along_x_io_positive");
            }
        }
        
        /// <summary>
        /// Presence flag for along-x io_positive.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool plastic_diagram_along_x_io_positiveSpecified {
            get {
                return this.plastic_diagram_along_x_io_positiveFieldSpecified;
            }
            set {
                this.plastic_diagram_along_x_io_positiveFieldSpecified = value;
                this.RaisePropertyChanged("plastic_diagram_along_x_io_positiveSpecified");
            }
        }
        
        /// <summary>
        /// Along-y io_positive at Order 181.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=181)]
        public double plastic_diagram_along_y_io_positive {
            get {
                return this.plastic_diagram_along_y_io_positiveField;
            }
            set {
                this.plastic_diagram_along_y_io_positiveField = value;
                this.RaisePropertyChanged("plastic_diagram_along_y_io_positive");
            }
        }
        
        /// <summary>
        /// Presence flag for along-y io_positive.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool plastic_diagram_along_y_io_positiveSpecified {
            get {
                return this.plastic_diagram_along_y_io_positiveFieldSpecified;
            }
            set {
                this.plastic_diagram_along_y_io_positiveFieldSpecified = value;
                this.RaisePropertyChanged("plastic_diagram_along_y_io_positiveSpecified");
            }
        }
        
        /// <summary>
        /// Along-z io_positive at Order 182.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=182)]
        public double plastic_diagram_along_z_io_positive {
            get {
                return this.plastic_diagram_along_z_io_positiveField;
            }
            set {
                this.plastic_diagram_along_z_io_positiveField = value;
                this.RaisePropertyChanged("plastic_diagram_along_z_io_positive");
            }
        }
        
        /// <summary>
        /// Presence flag for along-z io_positive.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool plastic_diagram_along_z_io_positiveSpecified {
            get {
                return this.plastic_diagram_along_z_io_positiveFieldSpecified;
            }
            set {
                this.plastic_diagram_along_z_io_positiveFieldSpecified = value;
                this.RaisePropertyChanged("plastic_diagram_along_z_io_positiveSpecified");
            }
        }
        
        /// <summary>
        /// Around-y io_positive at Order 183.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=183)]
        public double plastic_diagram_around_y_io_positive {
            get {
                return this.plastic_diagram_around_y_io_positiveField;
            }
            set {
                this.plastic_diagram_around_y_io_positiveField = value;
                this.RaisePropertyChanged("plastic_diagram_around_y_io_positive");
            }
        }
        
        /// <summary>
        /// Presence flag for around-y io_positive.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool plastic_diagram_around_y_io_positiveSpecified {
            get {
                return this.plastic_diagram_around_y_io_positiveFieldSpecified;
            }
            set {
                this.plastic_diagram_around_y_io_positiveFieldSpecified = value;
                this.RaisePropertyChanged("plastic_diagram_around_y_io_positiveSpecified");
            }
        }
        
        /// <summary>
        /// Around-z io_positive at Order 184.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=184)]
        public double plastic_diagram_around_z_io_positive {
            get {
                return this.plastic_diagram_around_z_io_positiveField;
            }
            set {
                this.plastic_diagram_around_z_io_positiveField = value;
                this.RaisePropertyChanged("plastic_diagram_around_z_io_positive");
            }
        }
        
        /// <summary>
        /// Presence flag for around-z io_positive.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool plastic_diagram_around_z_io_positiveSpecified {
            get {
                return this.plastic_diagram_around_z_io_positiveFieldSpecified;
            }
            set {
                this.plastic_diagram_around_z_io_positiveFieldSpecified = value;
                this.RaisePropertyChanged("plastic_diagram_around_z_io_positiveSpecified");
            }
        }
        
        /// <summary>
        /// Along-x ls_negative at Order 185. A new member added after it needs a higher Order,
        /// because the XmlSerializer rejects a type in which some serialized members carry Order
        /// and others do not.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=185)]
        public double plastic_diagram_along_x_ls_negative {
            get {
                return this.plastic_diagram_along_x_ls_negativeField;
            }
            set {
                this.plastic_diagram_along_x_ls_negativeField = value;
                this.RaisePropertyChanged("plastic_diagram_along_x_ls_negative");
            }
        }
        
        /// <summary>
        /// Presence flag for along-x ls_negative.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool plastic_diagram_along_x_ls_negativeSpecified {
            get {
                return this.plastic_diagram_along_x_ls_negativeFieldSpecified;
            }
            set {
                this.plastic_diagram_along_x_ls_negativeFieldSpecified = value;
                this.RaisePropertyChanged("plastic_diagram_along_x_ls_negativeSpecified");
            }
        }
        
        /// <summary>
        /// Along-y ls_negative at Order 186, the last element this block writes.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=186)]
        public double plastic_diagram_along_y_ls_negative {
            get {
                return this.plastic_diagram_along_y_ls_negativeField;
            }
            set {
                this.plastic_diagram_along_y_ls_negativeField = value;
                this.RaisePropertyChanged("plastic_diagram_along_y_ls_negative");
            }
        }
        
        /// <summary>
        /// Presence flag for along-y ls_negative, the last flag in this block. Like every flag
        /// here, it starts false until a caller or the deserializer sets it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool plastic_diagram_along_y_ls_negativeSpecified {
            get {
                return this.plastic_diagram_along_y_ls_negativeFieldSpecified;
            }
            set {
                this.plastic_diagram_along_y_ls_negativeFieldSpecified = value;
                this.RaisePropertyChanged("plastic_diagram_along_y_ls_negativeSpecified");
            }
        }
    }
}
