/*
 * Holds numeric cross-section values as double properties. XmlSerializer writes each one as an
 * unqualified child element in a fixed order, and each is paired with a bool flag that decides
 * whether that element is written at all. Every setter stores its value and then calls
 * RaisePropertyChanged with the property's own name, so INotifyPropertyChanged listeners see each
 * change, including changes to the flags. A value and its flag are independent: assigning a value
 * does not mark it present. Callers building a request must set both, and code reading a response
 * should check the flag before trusting a zero.
 */
namespace Zennefen.WS.Rfem6.Model {
    using System.Xml.Serialization;

    public partial class cross_section : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Order=373 places b_c in the serialized sequence ahead of every member with a higher
        /// Order, whatever the property names are. Once any member of a type uses Order,
        /// XmlSerializer requires it on all serialized members, so any new element added beside
        /// these needs its own unique Order as well.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=373)]
        public double b_c {
            // Returns the stored value. Before any assignment or deserialization this is 0.0, the
            // default for double, so reading 0 here can mean either a zero that was sent or
            // nothing at all.
            get {
                return this.b_cField;
            }
            // The setter does not compare the old and new values, so assigning the same number
            // twice raises two change notifications.
            set {
                this.b_cField = value;
                // The string "b_c" must match the property name exactly. If the property is
                // renamed without this literal, listeners receive a name that no longer exists on
                // the object.
                this.RaisePropertyChanged("b_c");
            }
        }
        
        /// <summary>
        /// XmlSerializer pairs a public bool named after a member plus "Specified" with that
        /// member. While b_cSpecified is false the b_c element is left out entirely, and when a
        /// document containing b_c is read, the serializer sets this flag to true. XmlIgnore keeps
        /// the flag from being written as an element of its own.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_cSpecified {
            get {
                return this.b_cFieldSpecified;
            }
            // Setting b_c alone leaves this flag false. For example, b_c = 0.25 with b_cSpecified
            // still false produces XML that has no b_c element.
            set {
                this.b_cFieldSpecified = value;
                this.RaisePropertyChanged("b_cSpecified");
            }
        }
        
        /// <summary>
        /// Form=Unqualified writes the element without a namespace qualifier. Because no
        /// ElementName is given, the element is named after the property itself, so renaming b_c_M
        /// changes the XML it reads and writes.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=374)]
        public double b_c_M {
            get {
                return this.b_c_MField;
            }
            // Assigning b_c_M and then b_c_MSpecified raises two events in that order, "b_c_M" and
            // then "b_c_MSpecified".
            set {
                this.b_c_MField = value;
                this.RaisePropertyChanged("b_c_M");
            }
        }
        
        /// <summary>
        /// Presence flag for b_c_M. A reader should test it before using b_c_M, since an absent
        /// element leaves b_c_M at 0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_c_MSpecified {
            get {
                return this.b_c_MFieldSpecified;
            }
            set {
                this.b_c_MFieldSpecified = value;
                this.RaisePropertyChanged("b_c_MSpecified");
            }
        }
        
        /// <summary>
        /// At Order 375, b_c_b_M is written after b_c_M and before b_c_b_l_M, provided each of them
        /// has its flag set.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=375)]
        public double b_c_b_M {
            get {
                return this.b_c_b_MField;
            }
            set {
                this.b_c_b_MField = value;
                this.RaisePropertyChanged("b_c_b_M");
            }
        }
        
        /// <summary>
        /// Clearing this flag after a value was set drops b_c_b_M from the next serialization but
        /// keeps the number stored in the property.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_c_b_MSpecified {
            get {
                return this.b_c_b_MFieldSpecified;
            }
            set {
                this.b_c_b_MFieldSpecified = value;
                this.RaisePropertyChanged("b_c_b_MSpecified");
            }
        }
        
        /// <summary>
        /// b_c_b_l_M sits at Order 376. The Order values here run consecutively, one per element,
        /// and that sequence fixes their relative positions in the output.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=376)]
        public double b_c_b_l_M {
            get {
                return this.b_c_b_l_MField;
            }
            set {
                this.b_c_b_l_MField = value;
                this.RaisePropertyChanged("b_c_b_l_M");
            }
        }
        
        /// <summary>
        /// XmlSerializer reads this flag only while writing and sets it only while reading; nothing
        /// else in these accessors touches it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_c_b_l_MSpecified {
            get {
                return this.b_c_b_l_MFieldSpecified;
            }
            set {
                this.b_c_b_l_MFieldSpecified = value;
                this.RaisePropertyChanged("b_c_b_l_MSpecified");
            }
        }
        
        /// <summary>
        /// b_c_b_r_M is written at Order 377, right after b_c_b_l_M, when both are flagged as
        /// present.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=377)]
        public double b_c_b_r_M {
            get {
                return this.b_c_b_r_MField;
            }
            // Like every setter here, this stores first and notifies second, so a handler that
            // reads b_c_b_r_M during the "b_c_b_r_M" event already sees the new value.
            set {
                this.b_c_b_r_MField = value;
                this.RaisePropertyChanged("b_c_b_r_M");
            }
        }
        
        /// <summary>
        /// Leaving this false omits b_c_b_r_M even when it holds a nonzero value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_c_b_r_MSpecified {
            get {
                return this.b_c_b_r_MFieldSpecified;
            }
            set {
                this.b_c_b_r_MFieldSpecified = value;
                this.RaisePropertyChanged("b_c_b_r_MSpecified");
            }
        }
        
        /// <summary>
        /// b_c_t_M at Order 378. The value is written with invariant formatting, so 0.5 appears as
        /// "0.5" whatever the machine's culture is.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=378)]
        public double b_c_t_M {
            get {
                return this.b_c_t_MField;
            }
            set {
                this.b_c_t_MField = value;
                this.RaisePropertyChanged("b_c_t_M");
            }
        }
        
        /// <summary>
        /// Flag for b_c_t_M. On deserialization it turns true only if the element appears in the
        /// input.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_c_t_MSpecified {
            get {
                return this.b_c_t_MFieldSpecified;
            }
            set {
                this.b_c_t_MFieldSpecified = value;
                this.RaisePropertyChanged("b_c_t_MSpecified");
            }
        }
        
        /// <summary>
        /// b_c_t_l_M at Order 379. It keeps its own flag, so it can be sent without b_c_t_M or
        /// b_c_t_r_M.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=379)]
        public double b_c_t_l_M {
            get {
                return this.b_c_t_l_MField;
            }
            set {
                this.b_c_t_l_MField = value;
                this.RaisePropertyChanged("b_c_t_l_M");
            }
        }
        
        /// <summary>
        /// With this flag false, the default 0 in b_c_t_l_M is never written, which keeps an unset
        /// value from being sent as a real zero.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_c_t_l_MSpecified {
            get {
                return this.b_c_t_l_MFieldSpecified;
            }
            set {
                this.b_c_t_l_MFieldSpecified = value;
                this.RaisePropertyChanged("b_c_t_l_MSpecified");
            }
        }
        
        /// <summary>
        /// b_c_t_r_M at Order 380 closes the run of b_c elements. Elements with higher Order
        /// numbers follow it in the output.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=380)]
        public double b_c_t_r_M {
            get {
                return this.b_c_t_r_MField;
            }
            set {
                this.b_c_t_r_MField = value;
                this.RaisePropertyChanged("b_c_t_r_M");
            }
        }
        
        /// <summary>
        /// Presence flag for b_c_t_r_M. Setting it raises its own notification separately from the
        /// value's.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_c_t_r_MSpecified {
            get {
                return this.b_c_t_r_MFieldSpecified;
            }
            set {
                this.b_c_t_r_MFieldSpecified = value;
                this.RaisePropertyChanged("b_c_t_r_MSpecified");
            }
        }
        
        /// <summary>
        /// b_ef_1 at Order 381 begins a numbered run through b_ef_6. Each entry is a separate
        /// element with its own flag, not an array, so any subset can be written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=381)]
        public double b_ef_1 {
            get {
                return this.b_ef_1Field;
            }
            // If the text of a b_ef_1 element cannot be parsed as a double, deserialization fails
            // with an exception and this setter is never reached.
            set {
                this.b_ef_1Field = value;
                this.RaisePropertyChanged("b_ef_1");
            }
        }
        
        /// <summary>
        /// Flag for b_ef_1. If only b_ef_1 and b_ef_3 are flagged, the output holds those two
        /// elements in that order and skips b_ef_2.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_ef_1Specified {
            get {
                return this.b_ef_1FieldSpecified;
            }
            set {
                this.b_ef_1FieldSpecified = value;
                this.RaisePropertyChanged("b_ef_1Specified");
            }
        }
        
        /// <summary>
        /// b_ef_2 at Order 382. Special values are written in XML Schema form; for example,
        /// positive infinity becomes "INF" and not-a-number becomes "NaN".
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=382)]
        public double b_ef_2 {
            get {
                return this.b_ef_2Field;
            }
            set {
                this.b_ef_2Field = value;
                this.RaisePropertyChanged("b_ef_2");
            }
        }
        
        /// <summary>
        /// Presence flag for b_ef_2. It is ignored as an element and used only to include or skip
        /// b_ef_2.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_ef_2Specified {
            get {
                return this.b_ef_2FieldSpecified;
            }
            set {
                this.b_ef_2FieldSpecified = value;
                this.RaisePropertyChanged("b_ef_2Specified");
            }
        }
        
        /// <summary>
        /// b_ef_3 at Order 383 follows the same pattern: the value is stored, then "b_ef_3" is
        /// raised.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=383)]
        public double b_ef_3 {
            get {
                return this.b_ef_3Field;
            }
            set {
                this.b_ef_3Field = value;
                this.RaisePropertyChanged("b_ef_3");
            }
        }
        
        /// <summary>
        /// Flag for b_ef_3. Set it to true together with the value whenever b_ef_3 should be sent.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_ef_3Specified {
            get {
                return this.b_ef_3FieldSpecified;
            }
            set {
                this.b_ef_3FieldSpecified = value;
                this.RaisePropertyChanged("b_ef_3Specified");
            }
        }
        
        /// <summary>
        /// b_ef_4 at Order 384. A negative value is stored and written as given, because the setter
        /// applies no range check.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=384)]
        public double b_ef_4 {
            get {
                return this.b_ef_4Field;
            }
            set {
                this.b_ef_4Field = value;
                this.RaisePropertyChanged("b_ef_4");
            }
        }
        
        /// <summary>
        /// Presence flag for b_ef_4. When deserialized input lacks the element, the flag stays at
        /// whatever it held before.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_ef_4Specified {
            get {
                return this.b_ef_4FieldSpecified;
            }
            set {
                this.b_ef_4FieldSpecified = value;
                this.RaisePropertyChanged("b_ef_4Specified");
            }
        }
        
        /// <summary>
        /// b_ef_5 at Order 385, written between b_ef_4 and b_ef_6 when flagged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=385)]
        public double b_ef_5 {
            get {
                return this.b_ef_5Field;
            }
            set {
                this.b_ef_5Field = value;
                this.RaisePropertyChanged("b_ef_5");
            }
        }
        
        /// <summary>
        /// Flag for b_ef_5. Its notification name is "b_ef_5Specified", which differs from the
        /// value's "b_ef_5".
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_ef_5Specified {
            get {
                return this.b_ef_5FieldSpecified;
            }
            set {
                this.b_ef_5FieldSpecified = value;
                this.RaisePropertyChanged("b_ef_5Specified");
            }
        }
        
        /// <summary>
        /// b_ef_6 at Order 386 ends the numbered run. Adding another numbered entry would need a
        /// new Order that does not clash with b_f at 387.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=386)]
        public double b_ef_6 {
            get {
                return this.b_ef_6Field;
            }
            set {
                this.b_ef_6Field = value;
                this.RaisePropertyChanged("b_ef_6");
            }
        }
        
        /// <summary>
        /// Presence flag for b_ef_6. Like the others, it must be set explicitly; assigning b_ef_6
        /// does not change it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_ef_6Specified {
            get {
                return this.b_ef_6FieldSpecified;
            }
            set {
                this.b_ef_6FieldSpecified = value;
                this.RaisePropertyChanged("b_ef_6Specified");
            }
        }
        
        /// <summary>
        /// b_f at Order 387 opens the b_f group, which is followed by its four corner variants at
        /// 388 to 391.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=387)]
        public double b_f {
            get {
                return this.b_fField;
            }
            set {
                this.b_fField = value;
                this.RaisePropertyChanged("b_f");
            }
        }
        
        /// <summary>
        /// Flag for b_f. A false flag with a stored value means the value exists in memory only and
        /// is not serialized.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_fSpecified {
            get {
                return this.b_fFieldSpecified;
            }
            set {
                this.b_fFieldSpecified = value;
                this.RaisePropertyChanged("b_fSpecified");
            }
        }
        
        /// <summary>
        /// b_f_b_l_M at Order 388, independent of b_f. Either one can be present without the other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=388)]
        public double b_f_b_l_M {
            get {
                return this.b_f_b_l_MField;
            }
            set {
                this.b_f_b_l_MField = value;
                this.RaisePropertyChanged("b_f_b_l_M");
            }
        }
        
        /// <summary>
        /// Presence flag for b_f_b_l_M, set to true by XmlSerializer when the element is read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_f_b_l_MSpecified {
            get {
                return this.b_f_b_l_MFieldSpecified;
            }
            set {
                this.b_f_b_l_MFieldSpecified = value;
                this.RaisePropertyChanged("b_f_b_l_MSpecified");
            }
        }
        
        /// <summary>
        /// b_f_b_r_M at Order 389, written right after b_f_b_l_M when both are flagged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=389)]
        public double b_f_b_r_M {
            get {
                return this.b_f_b_r_MField;
            }
            // Assigning NaN still raises the notification. The setter neither filters nor
            // validates the double it receives.
            set {
                this.b_f_b_r_MField = value;
                this.RaisePropertyChanged("b_f_b_r_M");
            }
        }
        
        /// <summary>
        /// Flag for b_f_b_r_M. Clearing it raises "b_f_b_r_MSpecified" even though the value does
        /// not change.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_f_b_r_MSpecified {
            get {
                return this.b_f_b_r_MFieldSpecified;
            }
            set {
                this.b_f_b_r_MFieldSpecified = value;
                this.RaisePropertyChanged("b_f_b_r_MSpecified");
            }
        }
        
        /// <summary>
        /// b_f_t_l_M at Order 390. Renaming this property would also rename its XML element,
        /// because no explicit element name is given.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=390)]
        public double b_f_t_l_M {
            get {
                return this.b_f_t_l_MField;
            }
            set {
                this.b_f_t_l_MField = value;
                this.RaisePropertyChanged("b_f_t_l_M");
            }
        }
        
        /// <summary>
        /// Presence flag for b_f_t_l_M. Check it before relying on b_f_t_l_M from a parsed
        /// document.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_f_t_l_MSpecified {
            get {
                return this.b_f_t_l_MFieldSpecified;
            }
            set {
                this.b_f_t_l_MFieldSpecified = value;
                this.RaisePropertyChanged("b_f_t_l_MSpecified");
            }
        }
        
        /// <summary>
        /// b_f_t_r_M at Order 391 closes the b_f group before b_fb begins at 392.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=391)]
        public double b_f_t_r_M {
            get {
                return this.b_f_t_r_MField;
            }
            set {
                this.b_f_t_r_MField = value;
                this.RaisePropertyChanged("b_f_t_r_M");
            }
        }
        
        /// <summary>
        /// Flag for b_f_t_r_M; it follows the same write-only-when-true rule as every flag here.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_f_t_r_MSpecified {
            get {
                return this.b_f_t_r_MFieldSpecified;
            }
            set {
                this.b_f_t_r_MFieldSpecified = value;
                this.RaisePropertyChanged("b_f_t_r_MSpecified");
            }
        }
        
        /// <summary>
        /// b_fb at Order 392 starts a three-element run, followed by b_fb_b and b_fb_t.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=392)]
        public double b_fb {
            get {
                return this.b_fbField;
            }
            set {
                this.b_fbField = value;
                this.RaisePropertyChanged("b_fb");
            }
        }
        
        /// <summary>
        /// Presence flag for b_fb. A false flag here does not affect b_fb_b or b_fb_t.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_fbSpecified {
            get {
                return this.b_fbFieldSpecified;
            }
            set {
                this.b_fbFieldSpecified = value;
                this.RaisePropertyChanged("b_fbSpecified");
            }
        }
        
        /// <summary>
        /// b_fb_b at Order 393. Its value is stored as given; there is no link to b_fb in this
        /// code.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=393)]
        public double b_fb_b {
            get {
                return this.b_fb_bField;
            }
            set {
                this.b_fb_bField = value;
                this.RaisePropertyChanged("b_fb_b");
            }
        }
        
        /// <summary>
        /// Flag for b_fb_b. The serializer writes b_fb_b only when this reads true at the moment of
        /// serialization.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_fb_bSpecified {
            get {
                return this.b_fb_bFieldSpecified;
            }
            set {
                this.b_fb_bFieldSpecified = value;
                this.RaisePropertyChanged("b_fb_bSpecified");
            }
        }
        
        /// <summary>
        /// b_fb_t at Order 394, the last of the b_fb run.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=394)]
        public double b_fb_t {
            get {
                return this.b_fb_tField;
            }
            set {
                this.b_fb_tField = value;
                this.RaisePropertyChanged("b_fb_t");
            }
        }
        
        /// <summary>
        /// Presence flag for b_fb_t, excluded from the XML itself by XmlIgnore.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_fb_tSpecified {
            get {
                return this.b_fb_tFieldSpecified;
            }
            set {
                this.b_fb_tFieldSpecified = value;
                this.RaisePropertyChanged("b_fb_tSpecified");
            }
        }
        
        /// <summary>
        /// b_i at Order 395. It comes before b_i_M in the output because of its lower Order, not
        /// because of its name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=395)]
        public double b_i {
            get {
                return this.b_iField;
            }
            set {
                this.b_iField = value;
                this.RaisePropertyChanged("b_i");
            }
        }
        
        /// <summary>
        /// Flag for b_i. If the flag is true and the value was never assigned, the output contains
        /// a b_i element holding 0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_iSpecified {
            get {
                return this.b_iFieldSpecified;
            }
            set {
                this.b_iFieldSpecified = value;
                this.RaisePropertyChanged("b_iSpecified");
            }
        }
        
        /// <summary>
        /// b_i_M at Order 396. It has its own flag, separate from b_i.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=396)]
        public double b_i_M {
            get {
                return this.b_i_MField;
            }
            set {
                this.b_i_MField = value;
                this.RaisePropertyChanged("b_i_M");
            }
        }
        
        /// <summary>
        /// Presence flag for b_i_M, raised as "b_i_MSpecified" when it changes.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_i_MSpecified {
            get {
                return this.b_i_MFieldSpecified;
            }
            set {
                this.b_i_MFieldSpecified = value;
                this.RaisePropertyChanged("b_i_MSpecified");
            }
        }
        
        /// <summary>
        /// b_is at Order 397. Because this is a property name and not a keyword, it serializes as
        /// an element named b_is.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=397)]
        public double b_is {
            get {
                return this.b_isField;
            }
            set {
                this.b_isField = value;
                this.RaisePropertyChanged("b_is");
            }
        }
        
        /// <summary>
        /// Flag for b_is. It must be true for the value to appear in the request.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_isSpecified {
            get {
                return this.b_isFieldSpecified;
            }
            set {
                this.b_isFieldSpecified = value;
                this.RaisePropertyChanged("b_isSpecified");
            }
        }
        
        /// <summary>
        /// b_l at Order 398, written between b_is and b_nom.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=398)]
        public double b_l {
            get {
                return this.b_lField;
            }
            set {
                this.b_lField = value;
                this.RaisePropertyChanged("b_l");
            }
        }
        
        /// <summary>
        /// Presence flag for b_l; false by default, so b_l is omitted until this flag is set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_lSpecified {
            get {
                return this.b_lFieldSpecified;
            }
            set {
                this.b_lFieldSpecified = value;
                this.RaisePropertyChanged("b_lSpecified");
            }
        }
        
        /// <summary>
        /// b_nom at Order 399. Like every value here, it is a plain double with no unit conversion
        /// in the accessors.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=399)]
        public double b_nom {
            get {
                return this.b_nomField;
            }
            set {
                this.b_nomField = value;
                this.RaisePropertyChanged("b_nom");
            }
        }
        
        /// <summary>
        /// Flag for b_nom; set to true by XmlSerializer when a b_nom element is read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_nomSpecified {
            get {
                return this.b_nomFieldSpecified;
            }
            set {
                this.b_nomFieldSpecified = value;
                this.RaisePropertyChanged("b_nomSpecified");
            }
        }
        
        /// <summary>
        /// b_r at Order 400. Output order follows the Order numbers, so b_r is written before b_p,
        /// which has Order 401.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=400)]
        public double b_r {
            get {
                return this.b_rField;
            }
            set {
                this.b_rField = value;
                this.RaisePropertyChanged("b_r");
            }
        }
        
        /// <summary>
        /// Presence flag for b_r. Notifications for the flag and the value are raised
        /// independently.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_rSpecified {
            get {
                return this.b_rFieldSpecified;
            }
            set {
                this.b_rFieldSpecified = value;
                this.RaisePropertyChanged("b_rSpecified");
            }
        }
        
        /// <summary>
        /// b_p at Order 401. Its position depends only on this number, not on where the property
        /// appears alphabetically.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=401)]
        public double b_p {
            get {
                return this.b_pField;
            }
            set {
                this.b_pField = value;
                this.RaisePropertyChanged("b_p");
            }
        }
        
        /// <summary>
        /// Flag for b_p. When it is false, b_p is dropped from the output and its stored value is
        /// kept.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_pSpecified {
            get {
                return this.b_pFieldSpecified;
            }
            set {
                this.b_pFieldSpecified = value;
                this.RaisePropertyChanged("b_pSpecified");
            }
        }
        
        /// <summary>
        /// b_ps at Order 402, followed by b_ss at 403.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=402)]
        public double b_ps {
            get {
                return this.b_psField;
            }
            set {
                this.b_psField = value;
                this.RaisePropertyChanged("b_ps");
            }
        }
        
        /// <summary>
        /// Presence flag for b_ps, toggled only through this setter or by the serializer.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_psSpecified {
            get {
                return this.b_psFieldSpecified;
            }
            set {
                this.b_psFieldSpecified = value;
                this.RaisePropertyChanged("b_psSpecified");
            }
        }
        
        /// <summary>
        /// b_ss at Order 403. Assigning it raises "b_ss" after the value is stored.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=403)]
        public double b_ss {
            get {
                return this.b_ssField;
            }
            set {
                this.b_ssField = value;
                this.RaisePropertyChanged("b_ss");
            }
        }
        
        /// <summary>
        /// Flag for b_ss. Setting the value without this flag leaves the element absent from
        /// serialized output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_ssSpecified {
            get {
                return this.b_ssFieldSpecified;
            }
            set {
                this.b_ssFieldSpecified = value;
                this.RaisePropertyChanged("b_ssSpecified");
            }
        }
        
        /// <summary>
        /// b_t at Order 404 opens the b_t group, which runs through b_ts at 409.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=404)]
        public double b_t {
            get {
                return this.b_tField;
            }
            set {
                this.b_tField = value;
                this.RaisePropertyChanged("b_t");
            }
        }
        
        /// <summary>
        /// Presence flag for b_t, checked only during serialization.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_tSpecified {
            get {
                return this.b_tFieldSpecified;
            }
            set {
                this.b_tFieldSpecified = value;
                this.RaisePropertyChanged("b_tSpecified");
            }
        }
        
        /// <summary>
        /// b_t_M at Order 405. It is serialized independently of b_t.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=405)]
        public double b_t_M {
            get {
                return this.b_t_MField;
            }
            set {
                this.b_t_MField = value;
                this.RaisePropertyChanged("b_t_M");
            }
        }
        
        /// <summary>
        /// Flag for b_t_M, following the same Specified convention as the other flags.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_t_MSpecified {
            get {
                return this.b_t_MFieldSpecified;
            }
            set {
                this.b_t_MFieldSpecified = value;
                this.RaisePropertyChanged("b_t_MSpecified");
            }
        }
        
        /// <summary>
        /// b_t_l at Order 406, written before b_t_r when both are present.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=406)]
        public double b_t_l {
            get {
                return this.b_t_lField;
            }
            set {
                this.b_t_lField = value;
                this.RaisePropertyChanged("b_t_l");
            }
        }
        
        /// <summary>
        /// Presence flag for b_t_l. A parsed document without b_t_l leaves it unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_t_lSpecified {
            get {
                return this.b_t_lFieldSpecified;
            }
            set {
                this.b_t_lFieldSpecified = value;
                this.RaisePropertyChanged("b_t_lSpecified");
            }
        }
        
        /// <summary>
        /// b_t_r at Order 407, written after b_t_l and before b_t_tr.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=407)]
        public double b_t_r {
            get {
                return this.b_t_rField;
            }
            set {
                this.b_t_rField = value;
                this.RaisePropertyChanged("b_t_r");
            }
        }
        
        /// <summary>
        /// Flag for b_t_r; it must be set to true together with the value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_t_rSpecified {
            get {
                return this.b_t_rFieldSpecified;
            }
            set {
                this.b_t_rFieldSpecified = value;
                this.RaisePropertyChanged("b_t_rSpecified");
            }
        }
        
        /// <summary>
        /// b_t_tr at Order 408. Its element name is exactly b_t_tr, taken from the property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=408)]
        public double b_t_tr {
            get {
                return this.b_t_trField;
            }
            set {
                this.b_t_trField = value;
                this.RaisePropertyChanged("b_t_tr");
            }
        }
        
        /// <summary>
        /// Presence flag for b_t_tr; XmlIgnore keeps it out of the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_t_trSpecified {
            get {
                return this.b_t_trFieldSpecified;
            }
            set {
                this.b_t_trFieldSpecified = value;
                this.RaisePropertyChanged("b_t_trSpecified");
            }
        }
        
        /// <summary>
        /// b_ts at Order 409 closes the b_t group.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=409)]
        public double b_ts {
            get {
                return this.b_tsField;
            }
            set {
                this.b_tsField = value;
                this.RaisePropertyChanged("b_ts");
            }
        }
        
        /// <summary>
        /// Flag for b_ts. Assigning it raises "b_tsSpecified" even when the flag already had that
        /// value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_tsSpecified {
            get {
                return this.b_tsFieldSpecified;
            }
            set {
                this.b_tsFieldSpecified = value;
                this.RaisePropertyChanged("b_tsSpecified");
            }
        }
        
        /// <summary>
        /// b_w_M at Order 410 starts the b_w group of seven elements, ending with b_w_r_M at 416.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=410)]
        public double b_w_M {
            get {
                return this.b_w_MField;
            }
            set {
                this.b_w_MField = value;
                this.RaisePropertyChanged("b_w_M");
            }
        }
        
        /// <summary>
        /// Presence flag for b_w_M. On deserialization it turns true only if b_w_M appears in the
        /// input.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_w_MSpecified {
            get {
                return this.b_w_MFieldSpecified;
            }
            set {
                this.b_w_MFieldSpecified = value;
                this.RaisePropertyChanged("b_w_MSpecified");
            }
        }
        
        /// <summary>
        /// b_w_h2_M at Order 411 is written before b_w_h_M at 412; their positions come from the
        /// Order numbers, not the names.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=411)]
        public double b_w_h2_M {
            get {
                return this.b_w_h2_MField;
            }
            set {
                this.b_w_h2_MField = value;
                this.RaisePropertyChanged("b_w_h2_M");
            }
        }
        
        /// <summary>
        /// Flag for b_w_h2_M, independent of the b_w_h_M flag.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_w_h2_MSpecified {
            get {
                return this.b_w_h2_MFieldSpecified;
            }
            set {
                this.b_w_h2_MFieldSpecified = value;
                this.RaisePropertyChanged("b_w_h2_MSpecified");
            }
        }
        
        /// <summary>
        /// b_w_h_M at Order 412, written after b_w_h2_M when both are flagged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=412)]
        public double b_w_h_M {
            get {
                return this.b_w_h_MField;
            }
            set {
                this.b_w_h_MField = value;
                this.RaisePropertyChanged("b_w_h_M");
            }
        }
        
        /// <summary>
        /// Presence flag for b_w_h_M; when false, the element is omitted.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_w_h_MSpecified {
            get {
                return this.b_w_h_MFieldSpecified;
            }
            set {
                this.b_w_h_MFieldSpecified = value;
                this.RaisePropertyChanged("b_w_h_MSpecified");
            }
        }
        
        /// <summary>
        /// b_w_i_M at Order 413, stored and notified in the same way as its neighbours.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=413)]
        public double b_w_i_M {
            get {
                return this.b_w_i_MField;
            }
            set {
                this.b_w_i_MField = value;
                this.RaisePropertyChanged("b_w_i_M");
            }
        }
        
        /// <summary>
        /// Flag for b_w_i_M. Read it before trusting a 0 in b_w_i_M.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_w_i_MSpecified {
            get {
                return this.b_w_i_MFieldSpecified;
            }
            set {
                this.b_w_i_MFieldSpecified = value;
                this.RaisePropertyChanged("b_w_i_MSpecified");
            }
        }
        
        /// <summary>
        /// b_w_l_M at Order 414, followed by b_w_o_M and b_w_r_M.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=414)]
        public double b_w_l_M {
            get {
                return this.b_w_l_MField;
            }
            set {
                this.b_w_l_MField = value;
                this.RaisePropertyChanged("b_w_l_M");
            }
        }
        
        /// <summary>
        /// Presence flag for b_w_l_M.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_w_l_MSpecified {
            get {
                return this.b_w_l_MFieldSpecified;
            }
            set {
                this.b_w_l_MFieldSpecified = value;
                this.RaisePropertyChanged("b_w_l_MSpecified");
            }
        }
        
        /// <summary>
        /// b_w_o_M at Order 415.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=415)]
        public double b_w_o_M {
            get {
                return this.b_w_o_MField;
            }
            set {
                this.b_w_o_MField = value;
                this.RaisePropertyChanged("b_w_o_M");
            }
        }
        
        /// <summary>
        /// Flag for b_w_o_M. Setting it true with no value assigned writes a b_w_o_M element
        /// holding 0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_w_o_MSpecified {
            get {
                return this.b_w_o_MFieldSpecified;
            }
            set {
                this.b_w_o_MFieldSpecified = value;
                this.RaisePropertyChanged("b_w_o_MSpecified");
            }
        }
        
        /// <summary>
        /// b_w_r_M at Order 416 closes the b_w group.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=416)]
        public double b_w_r_M {
            get {
                return this.b_w_r_MField;
            }
            set {
                this.b_w_r_MField = value;
                this.RaisePropertyChanged("b_w_r_M");
            }
        }
        
        /// <summary>
        /// Presence flag for b_w_r_M.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_w_r_MSpecified {
            get {
                return this.b_w_r_MFieldSpecified;
            }
            set {
                this.b_w_r_MFieldSpecified = value;
                this.RaisePropertyChanged("b_w_r_MSpecified");
            }
        }
        
        /// <summary>
        /// c at Order 417. Its element name is the single character taken from the property name,
        /// and its flag is cSpecified.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=417)]
        public double c {
            get {
                return this.cField;
            }
            set {
                this.cField = value;
                this.RaisePropertyChanged("c");
            }
        }
        
        /// <summary>
        /// The serializer finds this flag by name: it must stay exactly "c" plus "Specified" for
        /// the pairing to work.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cSpecified {
            get {
                return this.cFieldSpecified;
            }
            set {
                this.cFieldSpecified = value;
                this.RaisePropertyChanged("cSpecified");
            }
        }
        
        /// <summary>
        /// c_1 at Order 418, written right after c.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=418)]
        public double c_1 {
            get {
                return this.c_1Field;
            }
            set {
                this.c_1Field = value;
                this.RaisePropertyChanged("c_1");
            }
        }
        
        /// <summary>
        /// Flag for c_1; false by default, so c_1 is omitted until this flag is set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool c_1Specified {
            get {
                return this.c_1FieldSpecified;
            }
            set {
                this.c_1FieldSpecified = value;
                this.RaisePropertyChanged("c_1Specified");
            }
        }
        
        /// <summary>
        /// c_Z at Order 419. Element names are case-sensitive in XML, so the uppercase Z is part of
        /// the name that must match.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=419)]
        public double c_Z {
            get {
                return this.c_ZField;
            }
            set {
                this.c_ZField = value;
                this.RaisePropertyChanged("c_Z");
            }
        }
        
        /// <summary>
        /// Presence flag for c_Z.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool c_ZSpecified {
            get {
                return this.c_ZFieldSpecified;
            }
            set {
                this.c_ZFieldSpecified = value;
                this.RaisePropertyChanged("c_ZSpecified");
            }
        }
        
        /// <summary>
        /// c_b_Z at Order 420, written between c_Z and c_h.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=420)]
        public double c_b_Z {
            get {
                return this.c_b_ZField;
            }
            set {
                this.c_b_ZField = value;
                this.RaisePropertyChanged("c_b_Z");
            }
        }
        
        /// <summary>
        /// Flag for c_b_Z; set to true by the serializer when the element is read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool c_b_ZSpecified {
            get {
                return this.c_b_ZFieldSpecified;
            }
            set {
                this.c_b_ZFieldSpecified = value;
                this.RaisePropertyChanged("c_b_ZSpecified");
            }
        }
        
        /// <summary>
        /// c_h at Order 421.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=421)]
        public double c_h {
            get {
                return this.c_hField;
            }
            set {
                this.c_hField = value;
                this.RaisePropertyChanged("c_h");
            }
        }
        
        /// <summary>
        /// Presence flag for c_h. Clearing it stops c_h from being sent without resetting the
        /// value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool c_hSpecified {
            get {
                return this.c_hFieldSpecified;
            }
            set {
                this.c_hFieldSpecified = value;
                this.RaisePropertyChanged("c_hSpecified");
            }
        }
        
        /// <summary>
        /// c_t_Z at Order 422. Even though it resembles c_b_Z, it is written as a separate element
        /// with its own flag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=422)]
        public double c_t_Z {
            get {
                return this.c_t_ZField;
            }
            set {
                this.c_t_ZField = value;
                this.RaisePropertyChanged("c_t_Z");
            }
        }
        
        /// <summary>
        /// Flag for c_t_Z.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool c_t_ZSpecified {
            get {
                return this.c_t_ZFieldSpecified;
            }
            set {
                this.c_t_ZFieldSpecified = value;
                this.RaisePropertyChanged("c_t_ZSpecified");
            }
        }
        
        /// <summary>
        /// c_t_f at Order 423, followed by c_t_w at 424.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=423)]
        public double c_t_f {
            get {
                return this.c_t_fField;
            }
            set {
                this.c_t_fField = value;
                this.RaisePropertyChanged("c_t_f");
            }
        }
        
        /// <summary>
        /// Presence flag for c_t_f.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool c_t_fSpecified {
            get {
                return this.c_t_fFieldSpecified;
            }
            set {
                this.c_t_fFieldSpecified = value;
                this.RaisePropertyChanged("c_t_fSpecified");
            }
        }
        
        /// <summary>
        /// c_t_w at Order 424, the last of the c group.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=424)]
        public double c_t_w {
            get {
                return this.c_t_wField;
            }
            set {
                this.c_t_wField = value;
                this.RaisePropertyChanged("c_t_w");
            }
        }
        
        /// <summary>
        /// Flag for c_t_w; it must be true for c_t_w to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool c_t_wSpecified {
            get {
                return this.c_t_wFieldSpecified;
            }
            set {
                this.c_t_wFieldSpecified = value;
                this.RaisePropertyChanged("c_t_wSpecified");
            }
        }
        
        /// <summary>
        /// d at Order 425. Like c, it is a single-character element name paired with a flag named
        /// dSpecified.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=425)]
        public double d {
            get {
                return this.dField;
            }
            set {
                this.dField = value;
                this.RaisePropertyChanged("d");
            }
        }
        
        /// <summary>
        /// Presence flag for d. A parsed document without d leaves both d and this flag as they
        /// were.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dSpecified {
            get {
                return this.dFieldSpecified;
            }
            set {
                this.dFieldSpecified = value;
                this.RaisePropertyChanged("dSpecified");
            }
        }
        
        /// <summary>
        /// d_0 at Order 426, written after d.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=426)]
        public double d_0 {
            get {
                return this.d_0Field;
            }
            set {
                this.d_0Field = value;
                this.RaisePropertyChanged("d_0");
            }
        }
        
        /// <summary>
        /// Flag for d_0; it goes through the same notification path as every other flag.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool d_0Specified {
            get {
                return this.d_0FieldSpecified;
            }
            set {
                this.d_0FieldSpecified = value;
                this.RaisePropertyChanged("d_0Specified");
            }
        }
        
        /// <summary>
        /// d_0_1_L at Order 427 is the highest Order in this group, so when flagged it is written
        /// after every other element here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=427)]
        public double d_0_1_L {
            get {
                return this.d_0_1_LField;
            }
            set {
                this.d_0_1_LField = value;
                this.RaisePropertyChanged("d_0_1_L");
            }
        }
        
        /// <summary>
        /// Presence flag for d_0_1_L. Setting d_0_1_L without setting this flag to true leaves the
        /// element out of the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool d_0_1_LSpecified {
            get {
                return this.d_0_1_LFieldSpecified;
            }
            set {
                this.d_0_1_LFieldSpecified = value;
                this.RaisePropertyChanged("d_0_1_LSpecified");
            }
        }
    }
}
