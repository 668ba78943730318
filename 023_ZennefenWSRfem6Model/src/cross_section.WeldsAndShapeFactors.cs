/*
 * Holds a contiguous run of the cross_section XML contract's numeric values, written as elements
 * 320 to 372, each a double paired with a bool that says whether the element is present. Every
 * property is a thin wrapper: the getter returns its backing field, and the setter writes that
 * field and then calls RaisePropertyChanged with the property's own name as a string literal, for
 * listeners of the INotifyPropertyChanged contract. A value and its flag are independent, so
 * assigning a value never sets its flag. A caller building an object for XmlSerializer must set
 * both, while on reading the serializer sets the flag itself when the element appears. The order
 * of elements on the wire follows the Order arguments, not the order of declarations in source.
 */
namespace Zennefen.WS.Rfem6.Model {
    public partial class cross_section : object, System.ComponentModel.INotifyPropertyChanged {

        /// <summary>
        /// Presence flag for the a_7_y element. XmlSerializer pairs a public bool named after a
        /// member plus the Specified suffix with that member. When the flag is false, the a_7_y
        /// element is left out on write, and the serializer sets the flag to true when it reads the
        /// element. XmlIgnore keeps the flag itself out of the element sequence, so it needs no
        /// Order of its own.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool a_7_ySpecified {
            get {
                // Only the stored flag is read here. The a_7_y value is never looked at, so a
                // non-zero a_7_y with this flag false is still left out of the output.
                return this.a_7_yFieldSpecified;
            }
            set {
                this.a_7_yFieldSpecified = value;
                // The backing field is assigned before RaisePropertyChanged runs. A handler that
                // reads a_7_ySpecified while handling the notification therefore already sees the
                // new flag.
                this.RaisePropertyChanged("a_7_ySpecified");
            }
        }

        /// <summary>
        /// Written as an unqualified a_7_z element at position 320. No ElementName is given, so the
        /// element name comes from the property name. Renaming this property changes the XML, and
        /// it also breaks the pairing with a_7_zSpecified unless both are renamed together.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=320)]
        public double a_7_z {
            get {
                return this.a_7_zField;
            }
            set {
                this.a_7_zField = value;
                // No equality check comes before the notification. Assigning 0.5 to a_7_z when it
                // already holds 0.5 still calls RaisePropertyChanged with "a_7_z".
                this.RaisePropertyChanged("a_7_z");
            }
        }

        /// <summary>
        /// Setting a_7_z leaves this flag as it was. For example, after a_7_z = 2.0 with this flag
        /// still false, the serialized output has no a_7_z element, so code that writes this object
        /// sets both.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool a_7_zSpecified {
            get {
                return this.a_7_zFieldSpecified;
            }
            set {
                this.a_7_zFieldSpecified = value;
                // The name passed here is a string literal, not taken from the property itself. If
                // a_7_zSpecified is renamed, this string must change with it, or listeners keep
                // receiving the old name.
                this.RaisePropertyChanged("a_7_zSpecified");
            }
        }

        /// <summary>
        /// Order=321 places this element right after a_7_z (320) and before a_8_z (322).
        /// XmlSerializer emits elements by these numbers. Once any member of a class uses Order,
        /// every serialized member of that class needs one, so a new element added to cross_section
        /// must get its own number.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=321)]
        public double a_8_y {
            get {
                return this.a_8_yField;
            }
            set {
                this.a_8_yField = value;
                this.RaisePropertyChanged("a_8_y");
            }
        }

        /// <summary>
        /// When reading, the serializer sets this flag to true if an a_8_y element is present and
        /// leaves it untouched if the element is absent. An a_8_y of 0 can therefore mean an
        /// explicit 0 or no element at all, and only this flag tells the two apart.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool a_8_ySpecified {
            get {
                return this.a_8_yFieldSpecified;
            }
            set {
                this.a_8_yFieldSpecified = value;
                this.RaisePropertyChanged("a_8_ySpecified");
            }
        }

        /// <summary>
        /// The double is written in XML Schema form through the serializer's XmlConvert formatting.
        /// A value of 1.5 is written as 1.5 and positive infinity as INF, provided a_8_zSpecified
        /// is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=322)]
        public double a_8_z {
            get {
                return this.a_8_zField;
            }
            set {
                this.a_8_zField = value;
                this.RaisePropertyChanged("a_8_z");
            }
        }

        /// <summary>
        /// Assigning a_8_z and then a_8_zSpecified raises two separate notifications, "a_8_z" first
        /// and "a_8_zSpecified" second, because each setter reports only its own name.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool a_8_zSpecified {
            get {
                return this.a_8_zFieldSpecified;
            }
            set {
                this.a_8_zFieldSpecified = value;
                this.RaisePropertyChanged("a_8_zSpecified");
            }
        }

        /// <summary>
        /// Form Unqualified writes the a_9_y element with no namespace of its own, rather than in
        /// the namespace of the enclosing cross_section element. A reader expecting a qualified
        /// name will not match it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=323)]
        public double a_9_y {
            get {
                return this.a_9_yField;
            }
            set {
                this.a_9_yField = value;
                this.RaisePropertyChanged("a_9_y");
            }
        }

        /// <summary>
        /// Worked case: with a_9_y = 3.0 and this flag true, the serializer writes an a_9_y element
        /// holding 3. With the flag false, the same object writes nothing for a_9_y, whatever its
        /// value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool a_9_ySpecified {
            get {
                return this.a_9_yFieldSpecified;
            }
            set {
                this.a_9_yFieldSpecified = value;
                this.RaisePropertyChanged("a_9_ySpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=324)]
        public double a_9_z {
            // Reading has no side effects and raises nothing; only the setter notifies.
            get {
                return this.a_9_zField;
            }
            set {
                this.a_9_zField = value;
                this.RaisePropertyChanged("a_9_z");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool a_9_zSpecified {
            get {
                return this.a_9_zFieldSpecified;
            }
            set {
                this.a_9_zFieldSpecified = value;
                this.RaisePropertyChanged("a_9_zSpecified");
            }
        }

        /// <summary>
        /// Elements are sorted by their Order value. A new element meant to sit between a_9_z (324)
        /// and a_i_y (325) would need a number between them, which integers cannot give, so the
        /// members that follow would have to be renumbered.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=325)]
        public double a_i_y {
            get {
                return this.a_i_yField;
            }
            set {
                this.a_i_yField = value;
                this.RaisePropertyChanged("a_i_y");
            }
        }

        /// <summary>
        /// Setting this flag true while a_i_y still holds 0 writes an a_i_y element containing 0.
        /// An element is dropped from output by clearing this flag, not by zeroing the value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool a_i_ySpecified {
            get {
                return this.a_i_yFieldSpecified;
            }
            set {
                this.a_i_yFieldSpecified = value;
                this.RaisePropertyChanged("a_i_ySpecified");
            }
        }

        /// <summary>
        /// The setter stores whatever double it is given. NaN, negative numbers and infinities are
        /// all accepted and reported to listeners unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=326)]
        public double a_i_z {
            get {
                return this.a_i_zField;
            }
            set {
                this.a_i_zField = value;
                this.RaisePropertyChanged("a_i_z");
            }
        }

        /// <summary>
        /// The flag notification uses its own name, "a_i_zSpecified". A listener that only watches
        /// "a_i_z" does not learn when the element is switched on or off.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool a_i_zSpecified {
            get {
                return this.a_i_zFieldSpecified;
            }
            set {
                this.a_i_zFieldSpecified = value;
                this.RaisePropertyChanged("a_i_zSpecified");
            }
        }

        /// <summary>
        /// Unlike the flags, this value property carries XmlElement rather than XmlIgnore. That is
        /// what makes the serializer treat a_weld as an element and a_weldSpecified as its presence
        /// switch.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=327)]
        public double a_weld {
            get {
                return this.a_weldField;
            }
            set {
                this.a_weldField = value;
                this.RaisePropertyChanged("a_weld");
            }
        }

        /// <summary>
        /// The pairing is found by exact name: the member name plus "Specified". A change in
        /// spelling or case on either side leaves a_weld without a presence switch, and the
        /// serializer would then write it every time.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool a_weldSpecified {
            get {
                return this.a_weldFieldSpecified;
            }
            set {
                this.a_weldFieldSpecified = value;
                this.RaisePropertyChanged("a_weldSpecified");
            }
        }

        /// <summary>
        /// Position 328 puts a_weld_b after a_weld (327) and before a_weld_b_l (329). The
        /// serialized sequence follows these numbers, not the alphabetical look of the names.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=328)]
        public double a_weld_b {
            get {
                return this.a_weld_bField;
            }
            set {
                this.a_weld_bField = value;
                this.RaisePropertyChanged("a_weld_b");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool a_weld_bSpecified {
            get {
                return this.a_weld_bFieldSpecified;
            }
            set {
                this.a_weld_bFieldSpecified = value;
                this.RaisePropertyChanged("a_weld_bSpecified");
            }
        }

        /// <summary>
        /// Example of reading: input holding &lt;a_weld_b_l&gt;6&lt;/a_weld_b_l&gt; but no
        /// a_weld_b_r element leaves a_weld_b_l = 6 with its flag true, while a_weld_b_r keeps its
        /// prior value and its flag stays false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=329)]
        public double a_weld_b_l {
            get {
                return this.a_weld_b_lField;
            }
            set {
                this.a_weld_b_lField = value;
                this.RaisePropertyChanged("a_weld_b_l");
            }
        }

        /// <summary>
        /// Clearing this flag does not reset a_weld_b_l. The old value stays in memory and comes
        /// back in output as soon as the flag is set true again.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool a_weld_b_lSpecified {
            get {
                return this.a_weld_b_lFieldSpecified;
            }
            set {
                this.a_weld_b_lFieldSpecified = value;
                this.RaisePropertyChanged("a_weld_b_lSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=330)]
        public double a_weld_b_r {
            get {
                return this.a_weld_b_rField;
            }
            set {
                this.a_weld_b_rField = value;
                this.RaisePropertyChanged("a_weld_b_r");
            }
        }

        /// <summary>
        /// The flag getter reads only its own field, so a_weld_b_r and a_weld_b_rSpecified can
        /// disagree in any way: a value with no flag, or a flag over a default 0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool a_weld_b_rSpecified {
            get {
                return this.a_weld_b_rFieldSpecified;
            }
            set {
                this.a_weld_b_rFieldSpecified = value;
                this.RaisePropertyChanged("a_weld_b_rSpecified");
            }
        }

        /// <summary>
        /// Setting a value does not raise a notification for the flag. A bound view that shows
        /// whether a_weld_fb_b is present must also listen for "a_weld_fb_bSpecified".
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=331)]
        public double a_weld_fb_b {
            get {
                return this.a_weld_fb_bField;
            }
            set {
                this.a_weld_fb_bField = value;
                this.RaisePropertyChanged("a_weld_fb_b");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool a_weld_fb_bSpecified {
            get {
                return this.a_weld_fb_bFieldSpecified;
            }
            set {
                this.a_weld_fb_bFieldSpecified = value;
                this.RaisePropertyChanged("a_weld_fb_bSpecified");
            }
        }

        /// <summary>
        /// Order=332 is unique within this run. Two members given the same number would leave their
        /// relative position on the wire up to the serializer.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=332)]
        public double a_weld_fb_t {
            get {
                return this.a_weld_fb_tField;
            }
            set {
                this.a_weld_fb_tField = value;
                this.RaisePropertyChanged("a_weld_fb_t");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool a_weld_fb_tSpecified {
            get {
                return this.a_weld_fb_tFieldSpecified;
            }
            set {
                this.a_weld_fb_tFieldSpecified = value;
                this.RaisePropertyChanged("a_weld_fb_tSpecified");
            }
        }

        /// <summary>
        /// The notification is sent after the field is written, so listeners reading a_weld_is_ts
        /// inside their handler get the value just assigned.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=333)]
        public double a_weld_is_ts {
            get {
                return this.a_weld_is_tsField;
            }
            set {
                this.a_weld_is_tsField = value;
                this.RaisePropertyChanged("a_weld_is_ts");
            }
        }

        /// <summary>
        /// Worked case: a_weld_is_ts = 1.2 plus this flag true writes one element holding 1.2, and
        /// setting the flag back to false drops that element on the next serialization.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool a_weld_is_tsSpecified {
            get {
                return this.a_weld_is_tsFieldSpecified;
            }
            set {
                this.a_weld_is_tsFieldSpecified = value;
                this.RaisePropertyChanged("a_weld_is_tsSpecified");
            }
        }

        /// <summary>
        /// As with every value here, nothing limits the range. A negative a_weld_l is stored and
        /// serialized exactly as given.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=334)]
        public double a_weld_l {
            get {
                return this.a_weld_lField;
            }
            set {
                this.a_weld_lField = value;
                this.RaisePropertyChanged("a_weld_l");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool a_weld_lSpecified {
            get {
                return this.a_weld_lFieldSpecified;
            }
            set {
                this.a_weld_lFieldSpecified = value;
                this.RaisePropertyChanged("a_weld_lSpecified");
            }
        }

        /// <summary>
        /// Renaming this property changes both the element name a_weld_r and the string the setter
        /// should report. The literal "a_weld_r" and the a_weld_rSpecified name then have to
        /// follow.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=335)]
        public double a_weld_r {
            get {
                return this.a_weld_rField;
            }
            set {
                this.a_weld_rField = value;
                this.RaisePropertyChanged("a_weld_r");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool a_weld_rSpecified {
            get {
                return this.a_weld_rFieldSpecified;
            }
            set {
                this.a_weld_rFieldSpecified = value;
                this.RaisePropertyChanged("a_weld_rSpecified");
            }
        }

        /// <summary>
        /// Element position 336. The serializer writes a_weld_s before a_weld_s_b (337) and
        /// a_weld_s_t (338), regardless of where these appear in source.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=336)]
        public double a_weld_s {
            get {
                return this.a_weld_sField;
            }
            set {
                this.a_weld_sField = value;
                this.RaisePropertyChanged("a_weld_s");
            }
        }

        /// <summary>
        /// Reading a document where a_weld_s is present sets this flag without going through any
        /// other member. The flag's setter, with its notification, is what the serializer uses to
        /// record presence.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool a_weld_sSpecified {
            get {
                return this.a_weld_sFieldSpecified;
            }
            set {
                this.a_weld_sFieldSpecified = value;
                this.RaisePropertyChanged("a_weld_sSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=337)]
        public double a_weld_s_b {
            get {
                return this.a_weld_s_bField;
            }
            set {
                this.a_weld_s_bField = value;
                this.RaisePropertyChanged("a_weld_s_b");
            }
        }

        /// <summary>
        /// Clearing this flag while a_weld_s_b holds 7.0 produces output with no a_weld_s_b
        /// element, and a later read of that output leaves a_weld_s_b at whatever the new object
        /// started with.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool a_weld_s_bSpecified {
            get {
                return this.a_weld_s_bFieldSpecified;
            }
            set {
                this.a_weld_s_bFieldSpecified = value;
                this.RaisePropertyChanged("a_weld_s_bSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=338)]
        public double a_weld_s_t {
            get {
                return this.a_weld_s_tField;
            }
            set {
                this.a_weld_s_tField = value;
                this.RaisePropertyChanged("a_weld_s_t");
            }
        }

        /// <summary>
        /// The notification string here must match this property's name exactly. A mismatch would
        /// make listeners look up a property that does not exist.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool a_weld_s_tSpecified {
            get {
                return this.a_weld_s_tFieldSpecified;
            }
            set {
                this.a_weld_s_tFieldSpecified = value;
                this.RaisePropertyChanged("a_weld_s_tSpecified");
            }
        }

        /// <summary>
        /// Values set here take effect on the next serialization only. Nothing in this setter
        /// writes to any output.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=339)]
        public double a_weld_ss_f {
            get {
                return this.a_weld_ss_fField;
            }
            set {
                this.a_weld_ss_fField = value;
                this.RaisePropertyChanged("a_weld_ss_f");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool a_weld_ss_fSpecified {
            get {
                return this.a_weld_ss_fFieldSpecified;
            }
            set {
                this.a_weld_ss_fFieldSpecified = value;
                this.RaisePropertyChanged("a_weld_ss_fSpecified");
            }
        }

        /// <summary>
        /// Position 340 follows a_weld_ss_f (339). The two elements are written adjacent because no
        /// other member of this run has an Order between them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=340)]
        public double a_weld_ss_w {
            get {
                return this.a_weld_ss_wField;
            }
            set {
                this.a_weld_ss_wField = value;
                this.RaisePropertyChanged("a_weld_ss_w");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool a_weld_ss_wSpecified {
            get {
                return this.a_weld_ss_wFieldSpecified;
            }
            set {
                this.a_weld_ss_wFieldSpecified = value;
                this.RaisePropertyChanged("a_weld_ss_wSpecified");
            }
        }

        /// <summary>
        /// Assigning the same value twice raises two notifications, one per assignment, because the
        /// setter never compares the old and new values.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=341)]
        public double a_weld_t {
            get {
                return this.a_weld_tField;
            }
            set {
                this.a_weld_tField = value;
                this.RaisePropertyChanged("a_weld_t");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool a_weld_tSpecified {
            get {
                return this.a_weld_tFieldSpecified;
            }
            set {
                this.a_weld_tFieldSpecified = value;
                this.RaisePropertyChanged("a_weld_tSpecified");
            }
        }

        /// <summary>
        /// Worked case: a_weld_t_l = 0 with its flag true writes an element holding 0, which a
        /// reader can tell apart from an absent element only through the flag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=342)]
        public double a_weld_t_l {
            get {
                return this.a_weld_t_lField;
            }
            set {
                this.a_weld_t_lField = value;
                this.RaisePropertyChanged("a_weld_t_l");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool a_weld_t_lSpecified {
            get {
                return this.a_weld_t_lFieldSpecified;
            }
            set {
                this.a_weld_t_lFieldSpecified = value;
                this.RaisePropertyChanged("a_weld_t_lSpecified");
            }
        }

        /// <summary>
        /// Position 343, between a_weld_t_l (342) and a_weld_ts (344).
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=343)]
        public double a_weld_t_r {
            get {
                return this.a_weld_t_rField;
            }
            set {
                this.a_weld_t_rField = value;
                this.RaisePropertyChanged("a_weld_t_r");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool a_weld_t_rSpecified {
            get {
                return this.a_weld_t_rFieldSpecified;
            }
            set {
                this.a_weld_t_rFieldSpecified = value;
                this.RaisePropertyChanged("a_weld_t_rSpecified");
            }
        }

        /// <summary>
        /// The element name comes from the property name exactly as written, so a_weld_ts and
        /// a_weld_tsSpecified must keep the same stem for the presence pairing to hold.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=344)]
        public double a_weld_ts {
            get {
                return this.a_weld_tsField;
            }
            set {
                this.a_weld_tsField = value;
                this.RaisePropertyChanged("a_weld_ts");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool a_weld_tsSpecified {
            get {
                return this.a_weld_tsFieldSpecified;
            }
            set {
                this.a_weld_tsFieldSpecified = value;
                this.RaisePropertyChanged("a_weld_tsSpecified");
            }
        }

        /// <summary>
        /// Order=345 starts the alpha group that runs through 355, and b follows at 356. A new
        /// member in this range would need numbers from elsewhere or a shift of those that come
        /// after.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=345)]
        public double alpha {
            get {
                return this.alphaField;
            }
            set {
                this.alphaField = value;
                this.RaisePropertyChanged("alpha");
            }
        }

        /// <summary>
        /// Double values cover the full IEEE range. With this flag true, a NaN alpha is written as
        /// NaN, and a reader parsing that text gets NaN back.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alphaSpecified {
            get {
                return this.alphaFieldSpecified;
            }
            set {
                this.alphaFieldSpecified = value;
                this.RaisePropertyChanged("alphaSpecified");
            }
        }

        /// <summary>
        /// Like every setter here, this one has two effects in fixed order: store the field, then
        /// notify. Swapping them would let handlers read the stale value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=346)]
        public double alpha_pl_omega_SC {
            get {
                return this.alpha_pl_omega_SCField;
            }
            set {
                this.alpha_pl_omega_SCField = value;
                this.RaisePropertyChanged("alpha_pl_omega_SC");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alpha_pl_omega_SCSpecified {
            get {
                return this.alpha_pl_omega_SCFieldSpecified;
            }
            set {
                this.alpha_pl_omega_SCFieldSpecified = value;
                this.RaisePropertyChanged("alpha_pl_omega_SCSpecified");
            }
        }

        /// <summary>
        /// Position 347. alpha_pl_u and alpha_pl_u_pure (348) are separate elements, each with its
        /// own presence flag, so setting one says nothing about the other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=347)]
        public double alpha_pl_u {
            get {
                return this.alpha_pl_uField;
            }
            set {
                this.alpha_pl_uField = value;
                this.RaisePropertyChanged("alpha_pl_u");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alpha_pl_uSpecified {
            get {
                return this.alpha_pl_uFieldSpecified;
            }
            set {
                this.alpha_pl_uFieldSpecified = value;
                this.RaisePropertyChanged("alpha_pl_uSpecified");
            }
        }

        /// <summary>
        /// Example: setting alpha_pl_u_pure = 1.0 without touching alpha_pl_u_pureSpecified still
        /// leaves the element out of output if the flag was false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=348)]
        public double alpha_pl_u_pure {
            get {
                return this.alpha_pl_u_pureField;
            }
            set {
                this.alpha_pl_u_pureField = value;
                this.RaisePropertyChanged("alpha_pl_u_pure");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alpha_pl_u_pureSpecified {
            get {
                return this.alpha_pl_u_pureFieldSpecified;
            }
            set {
                this.alpha_pl_u_pureFieldSpecified = value;
                this.RaisePropertyChanged("alpha_pl_u_pureSpecified");
            }
        }

        /// <summary>
        /// Element 349 comes before alpha_pl_v_pure at 350, the same pattern as the u pair at 347
        /// and 348.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=349)]
        public double alpha_pl_v {
            get {
                return this.alpha_pl_vField;
            }
            set {
                this.alpha_pl_vField = value;
                this.RaisePropertyChanged("alpha_pl_v");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alpha_pl_vSpecified {
            get {
                return this.alpha_pl_vFieldSpecified;
            }
            set {
                this.alpha_pl_vFieldSpecified = value;
                this.RaisePropertyChanged("alpha_pl_vSpecified");
            }
        }

        /// <summary>
        /// The getter returns the field directly with no computation or caching, so any change made
        /// through the setter is visible at once.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=350)]
        public double alpha_pl_v_pure {
            get {
                return this.alpha_pl_v_pureField;
            }
            set {
                this.alpha_pl_v_pureField = value;
                this.RaisePropertyChanged("alpha_pl_v_pure");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alpha_pl_v_pureSpecified {
            get {
                return this.alpha_pl_v_pureFieldSpecified;
            }
            set {
                this.alpha_pl_v_pureFieldSpecified = value;
                this.RaisePropertyChanged("alpha_pl_v_pureSpecified");
            }
        }

        /// <summary>
        /// Position 351. alpha_pl_y is read and written as its own element, independent of
        /// alpha_pl_y_pure at 352.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=351)]
        public double alpha_pl_y {
            get {
                return this.alpha_pl_yField;
            }
            set {
                this.alpha_pl_yField = value;
                this.RaisePropertyChanged("alpha_pl_y");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alpha_pl_ySpecified {
            get {
                return this.alpha_pl_yFieldSpecified;
            }
            set {
                this.alpha_pl_yFieldSpecified = value;
                this.RaisePropertyChanged("alpha_pl_ySpecified");
            }
        }

        /// <summary>
        /// Reading input that holds alpha_pl_y_pure sets both this value and
        /// alpha_pl_y_pureSpecified. Input without it changes neither.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=352)]
        public double alpha_pl_y_pure {
            get {
                return this.alpha_pl_y_pureField;
            }
            set {
                this.alpha_pl_y_pureField = value;
                this.RaisePropertyChanged("alpha_pl_y_pure");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alpha_pl_y_pureSpecified {
            get {
                return this.alpha_pl_y_pureFieldSpecified;
            }
            set {
                this.alpha_pl_y_pureFieldSpecified = value;
                this.RaisePropertyChanged("alpha_pl_y_pureSpecified");
            }
        }

        /// <summary>
        /// Position 353, the last of the paired pl elements together with alpha_pl_z_pure at 354.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=353)]
        public double alpha_pl_z {
            get {
                return this.alpha_pl_zField;
            }
            set {
                this.alpha_pl_zField = value;
                this.RaisePropertyChanged("alpha_pl_z");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alpha_pl_zSpecified {
            get {
                return this.alpha_pl_zFieldSpecified;
            }
            set {
                this.alpha_pl_zFieldSpecified = value;
                this.RaisePropertyChanged("alpha_pl_zSpecified");
            }
        }

        /// <summary>
        /// Renaming this property changes the XML element name alpha_pl_z_pure and requires
        /// matching edits to the Specified flag name and to the literal passed to
        /// RaisePropertyChanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=354)]
        public double alpha_pl_z_pure {
            get {
                return this.alpha_pl_z_pureField;
            }
            set {
                this.alpha_pl_z_pureField = value;
                this.RaisePropertyChanged("alpha_pl_z_pure");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alpha_pl_z_pureSpecified {
            get {
                return this.alpha_pl_z_pureFieldSpecified;
            }
            set {
                this.alpha_pl_z_pureFieldSpecified = value;
                this.RaisePropertyChanged("alpha_pl_z_pureSpecified");
            }
        }

        /// <summary>
        /// Element 355 is the last of the alpha group before b at 356.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=355)]
        public double alpha_t {
            get {
                return this.alpha_tField;
            }
            set {
                this.alpha_tField = value;
                this.RaisePropertyChanged("alpha_t");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alpha_tSpecified {
            get {
                return this.alpha_tFieldSpecified;
            }
            set {
                this.alpha_tFieldSpecified = value;
                this.RaisePropertyChanged("alpha_tSpecified");
            }
        }

        /// <summary>
        /// Element 356. The serialized element is named b exactly as the property is.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=356)]
        public double b {
            get {
                return this.bField;
            }
            set {
                this.bField = value;
                this.RaisePropertyChanged("b");
            }
        }

        /// <summary>
        /// When bSpecified is false, b is skipped on write whatever it holds, so b = 10 with the
        /// flag false yields no b element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bSpecified {
            get {
                return this.bFieldSpecified;
            }
            set {
                this.bFieldSpecified = value;
                this.RaisePropertyChanged("bSpecified");
            }
        }

        /// <summary>
        /// Position 357 follows b directly, then b_1 at 358 and b_1_C at 359.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=357)]
        public double b_0 {
            get {
                return this.b_0Field;
            }
            set {
                this.b_0Field = value;
                this.RaisePropertyChanged("b_0");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_0Specified {
            get {
                return this.b_0FieldSpecified;
            }
            set {
                this.b_0FieldSpecified = value;
                this.RaisePropertyChanged("b_0Specified");
            }
        }

        /// <summary>
        /// Input holding &lt;b_0&gt;12.5&lt;/b_0&gt; but no b_1 element leaves b_0 = 12.5 with its
        /// flag true, while b_1Specified stays false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=358)]
        public double b_1 {
            get {
                return this.b_1Field;
            }
            set {
                this.b_1Field = value;
                this.RaisePropertyChanged("b_1");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_1Specified {
            get {
                return this.b_1FieldSpecified;
            }
            set {
                this.b_1FieldSpecified = value;
                this.RaisePropertyChanged("b_1Specified");
            }
        }

        /// <summary>
        /// Position 359. b_1_C and b_1_M (360) are distinct elements, each with its own flag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=359)]
        public double b_1_C {
            get {
                return this.b_1_CField;
            }
            set {
                this.b_1_CField = value;
                this.RaisePropertyChanged("b_1_C");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_1_CSpecified {
            get {
                return this.b_1_CFieldSpecified;
            }
            set {
                this.b_1_CFieldSpecified = value;
                this.RaisePropertyChanged("b_1_CSpecified");
            }
        }

        /// <summary>
        /// The setter notifies even when the new value equals the old one, so listeners cannot use
        /// a notification alone as proof that b_1_M changed.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=360)]
        public double b_1_M {
            get {
                return this.b_1_MField;
            }
            set {
                this.b_1_MField = value;
                this.RaisePropertyChanged("b_1_M");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_1_MSpecified {
            get {
                return this.b_1_MFieldSpecified;
            }
            set {
                this.b_1_MFieldSpecified = value;
                this.RaisePropertyChanged("b_1_MSpecified");
            }
        }

        /// <summary>
        /// Position 361 follows b_1_M (360) and precedes b_2_M (362). Numbers interleave the C and
        /// M members rather than grouping them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=361)]
        public double b_2_C {
            get {
                return this.b_2_CField;
            }
            set {
                this.b_2_CField = value;
                this.RaisePropertyChanged("b_2_C");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_2_CSpecified {
            get {
                return this.b_2_CFieldSpecified;
            }
            set {
                this.b_2_CFieldSpecified = value;
                this.RaisePropertyChanged("b_2_CSpecified");
            }
        }

        /// <summary>
        /// Element 362. A caller switching this element on must set b_2_MSpecified as well as
        /// b_2_M.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=362)]
        public double b_2_M {
            get {
                return this.b_2_MField;
            }
            set {
                this.b_2_MField = value;
                this.RaisePropertyChanged("b_2_M");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_2_MSpecified {
            get {
                return this.b_2_MFieldSpecified;
            }
            set {
                this.b_2_MFieldSpecified = value;
                this.RaisePropertyChanged("b_2_MSpecified");
            }
        }

        /// <summary>
        /// Position 363 ends the numbered M run before b_R_b at 364.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=363)]
        public double b_3_M {
            get {
                return this.b_3_MField;
            }
            set {
                this.b_3_MField = value;
                this.RaisePropertyChanged("b_3_M");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_3_MSpecified {
            get {
                return this.b_3_MFieldSpecified;
            }
            set {
                this.b_3_MFieldSpecified = value;
                this.RaisePropertyChanged("b_3_MSpecified");
            }
        }

        /// <summary>
        /// Elements 364 and 365, b_R_b and b_R_t, are written in that order and are independent of
        /// each other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=364)]
        public double b_R_b {
            get {
                return this.b_R_bField;
            }
            set {
                this.b_R_bField = value;
                this.RaisePropertyChanged("b_R_b");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_R_bSpecified {
            get {
                return this.b_R_bFieldSpecified;
            }
            set {
                this.b_R_bFieldSpecified = value;
                this.RaisePropertyChanged("b_R_bSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=365)]
        public double b_R_t {
            get {
                return this.b_R_tField;
            }
            set {
                this.b_R_tField = value;
                this.RaisePropertyChanged("b_R_t");
            }
        }

        /// <summary>
        /// The flag notification carries "b_R_tSpecified". Handlers that distinguish value and
        /// presence changes can switch on this exact string.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_R_tSpecified {
            get {
                return this.b_R_tFieldSpecified;
            }
            set {
                this.b_R_tFieldSpecified = value;
                this.RaisePropertyChanged("b_R_tSpecified");
            }
        }

        /// <summary>
        /// Position 366. b_a is followed by b_a_s_M at 367.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=366)]
        public double b_a {
            get {
                return this.b_aField;
            }
            set {
                this.b_aField = value;
                this.RaisePropertyChanged("b_a");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_aSpecified {
            get {
                return this.b_aFieldSpecified;
            }
            set {
                this.b_aFieldSpecified = value;
                this.RaisePropertyChanged("b_aSpecified");
            }
        }

        /// <summary>
        /// The value is stored as given, with no rounding. The serializer writes the double in
        /// round-trip form, so reading the output returns the same number.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=367)]
        public double b_a_s_M {
            get {
                return this.b_a_s_MField;
            }
            set {
                this.b_a_s_MField = value;
                this.RaisePropertyChanged("b_a_s_M");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_a_s_MSpecified {
            get {
                return this.b_a_s_MFieldSpecified;
            }
            set {
                this.b_a_s_MFieldSpecified = value;
                this.RaisePropertyChanged("b_a_s_MSpecified");
            }
        }

        /// <summary>
        /// Element 368, placed before b_b_M (369), b_b_l (370), b_b_r (371) and b_b_tr (372), the
        /// last position in this run.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=368)]
        public double b_b {
            get {
                return this.b_bField;
            }
            set {
                this.b_bField = value;
                this.RaisePropertyChanged("b_b");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_bSpecified {
            get {
                return this.b_bFieldSpecified;
            }
            set {
                this.b_bFieldSpecified = value;
                this.RaisePropertyChanged("b_bSpecified");
            }
        }

        /// <summary>
        /// Clearing b_b_MSpecified does not zero b_b_M; the stored value survives and is written
        /// again if the flag is set later.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=369)]
        public double b_b_M {
            get {
                return this.b_b_MField;
            }
            set {
                this.b_b_MField = value;
                this.RaisePropertyChanged("b_b_M");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_b_MSpecified {
            get {
                return this.b_b_MFieldSpecified;
            }
            set {
                this.b_b_MFieldSpecified = value;
                this.RaisePropertyChanged("b_b_MSpecified");
            }
        }

        /// <summary>
        /// Position 370. b_b_l and b_b_r (371) are separate elements, each switched on and off by
        /// its own flag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=370)]
        public double b_b_l {
            get {
                return this.b_b_lField;
            }
            set {
                this.b_b_lField = value;
                this.RaisePropertyChanged("b_b_l");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_b_lSpecified {
            get {
                return this.b_b_lFieldSpecified;
            }
            set {
                this.b_b_lFieldSpecified = value;
                this.RaisePropertyChanged("b_b_lSpecified");
            }
        }

        /// <summary>
        /// Worked case: b_b_r = 4.0 with its flag true writes one element holding 4. Setting b_b_r
        /// = 5.0 afterwards changes the written value without touching the flag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=371)]
        public double b_b_r {
            get {
                return this.b_b_rField;
            }
            set {
                this.b_b_rField = value;
                this.RaisePropertyChanged("b_b_r");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_b_rSpecified {
            get {
                return this.b_b_rFieldSpecified;
            }
            set {
                this.b_b_rFieldSpecified = value;
                this.RaisePropertyChanged("b_b_rSpecified");
            }
        }

        /// <summary>
        /// Order=372 is the highest number in this run, so b_b_tr is written after every other
        /// element here, and any member added after it needs a number above 372.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=372)]
        public double b_b_tr {
            get {
                return this.b_b_trField;
            }
            set {
                this.b_b_trField = value;
                this.RaisePropertyChanged("b_b_tr");
            }
        }

        /// <summary>
        /// Like every flag here, this one only records presence. Setting it true before b_b_tr is
        /// assigned writes the element with whatever b_b_tr holds at serialization time.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_b_trSpecified {
            get {
                return this.b_b_trFieldSpecified;
            }
            set {
                // The field is written before the notification, so a listener reacting to
                // "b_b_trSpecified" reads the updated flag.
                this.b_b_trFieldSpecified = value;
                this.RaisePropertyChanged("b_b_trSpecified");
            }
        }
    }
}
