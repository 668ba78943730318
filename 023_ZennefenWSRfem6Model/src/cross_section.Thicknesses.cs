/*
 * Holds a long run of optional double values of cross_section for XML transfer, each stored in a
 * backing field and exposed through a property pair. The double property carries the value, plus
 * an XmlElement Order from 540 to 597 that fixes where its element sits in the serialized
 * sequence. The matching bool ...Specified property is kept out of the XML by XmlIgnore and tells
 * XmlSerializer whether that element is written at all; the serializer sets it to true when the
 * element is read back. Every setter first stores the new value and then calls
 * RaisePropertyChanged with the property's own name, so listeners can follow both a value and its
 * presence flag. The two setters of a pair are independent: code that assigns a value must also
 * set the flag for the value to reach the XML.
 */
namespace Zennefen.WS.Rfem6.Model {
    public partial class cross_section : object, System.ComponentModel.INotifyPropertyChanged {
        /// <summary>
        /// Order 540 is the lowest in this run, so on output the r_y_SC element comes before r_z at
        /// 541 and every later element here. Form Unqualified writes it without a namespace prefix.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=540)]
        public double r_y_SC {
            get {
                return this.r_y_SCField;
            }
            set {
                // The field is written before the notification, so a handler that reads r_y_SC
                // back inside the event already sees the new value.
                this.r_y_SCField = value;
                // The name is passed as a literal string. Renaming the property without changing
                // this text leaves listeners that filter on the property name unaware of the
                // change.
                this.RaisePropertyChanged("r_y_SC");
            }
        }
        
        /// <summary>
        /// XmlSerializer pairs this flag with r_y_SC by the Specified suffix. When it is false the
        /// element is left out of the output, and reading a document that contains the element sets
        /// it to true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool r_y_SCSpecified {
            get {
                return this.r_y_SCFieldSpecified;
            }
            set {
                // Assigning the flag raises its own change notification, separate from the one for
                // the value, so a listener that tracks presence must watch r_y_SCSpecified as
                // well.
                this.r_y_SCFieldSpecified = value;
                this.RaisePropertyChanged("r_y_SCSpecified");
            }
        }
        
        /// <summary>
        /// A double cannot be null, so this pair uses r_zSpecified rather than a nullable type to
        /// tell a missing element from a stored 0. With r_z = 0 and the flag true, the output
        /// contains an r_z element whose text is 0.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=541)]
        public double r_z {
            get {
                return this.r_zField;
            }
            set {
                this.r_zField = value;
                this.RaisePropertyChanged("r_z");
            }
        }
        
        /// <summary>
        /// Setting r_z alone leaves this flag as it was. A value of 2.5 with the flag still false
        /// is kept in memory but produces no r_z element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool r_zSpecified {
            get {
                return this.r_zFieldSpecified;
            }
            set {
                this.r_zFieldSpecified = value;
                this.RaisePropertyChanged("r_zSpecified");
            }
        }
        
        /// <summary>
        /// Element position 542 follows r_z. Once any member of a class uses Order, XmlSerializer
        /// requires an Order on every serialized member, so a new element added to this class needs
        /// its own Order as well.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=542)]
        public double r_z_SC {
            get {
                return this.r_z_SCField;
            }
            set {
                this.r_z_SCField = value;
                // No equality check guards the notification, so assigning the value already held
                // still raises PropertyChanged for r_z_SC.
                this.RaisePropertyChanged("r_z_SC");
            }
        }
        
        /// <summary>
        /// During deserialization the serializer sets this to true through the public setter, which
        /// raises r_z_SCSpecified notifications while the document is still being read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool r_z_SCSpecified {
            get {
                return this.r_z_SCFieldSpecified;
            }
            set {
                this.r_z_SCFieldSpecified = value;
                this.RaisePropertyChanged("r_z_SCSpecified");
            }
        }
        
        /// <summary>
        /// rm is written as element 543. Its notification string must match the property name
        /// exactly, because binding code looks the property up by that string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=543)]
        public double rm {
            get {
                return this.rmField;
            }
            set {
                this.rmField = value;
                this.RaisePropertyChanged("rm");
            }
        }
        
        /// <summary>
        /// With rmSpecified false the element is skipped entirely, so a reader of the XML cannot
        /// tell which number rm held when it was written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rmSpecified {
            get {
                return this.rmFieldSpecified;
            }
            set {
                this.rmFieldSpecified = value;
                this.RaisePropertyChanged("rmSpecified");
            }
        }
        
        /// <summary>
        /// Doubles are written through XmlConvert, so a NaN in s_s comes out as the text NaN and
        /// infinities as INF or -INF, and these read back to the same values.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=544)]
        public double s_s {
            get {
                return this.s_sField;
            }
            set {
                this.s_sField = value;
                this.RaisePropertyChanged("s_s");
            }
        }
        
        /// <summary>
        /// Like the other flags in this run, s_sSpecified has no Order of its own, because
        /// XmlIgnore removes it from the element sequence.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool s_sSpecified {
            get {
                return this.s_sFieldSpecified;
            }
            set {
                this.s_sFieldSpecified = value;
                this.RaisePropertyChanged("s_sSpecified");
            }
        }
        
        /// <summary>
        /// Element 545 begins the values named with a t prefix, which continue through t_w_ts at
        /// 583. Output order follows these numbers, so moving a property within the source file
        /// does not change where its element appears.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=545)]
        public double t {
            get {
                return this.tField;
            }
            set {
                // Example: setting t = 12 and then tSpecified = true yields two PropertyChanged
                // events, first "t" and then "tSpecified", and the next serialization emits a t
                // element containing 12.
                this.tField = value;
                this.RaisePropertyChanged("t");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tSpecified {
            get {
                return this.tFieldSpecified;
            }
            // Clearing the flag does not reset t. Turning the flag back on writes whatever value t
            // last held.
            set {
                this.tFieldSpecified = value;
                this.RaisePropertyChanged("tSpecified");
            }
        }
        
        /// <summary>
        /// t_1 through t_5 take Orders 546 to 550 in sequence. Each is an independent value with
        /// its own flag, and nothing here checks one against another.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=546)]
        public double t_1 {
            get {
                return this.t_1Field;
            }
            set {
                this.t_1Field = value;
                this.RaisePropertyChanged("t_1");
            }
        }
        
        /// <summary>
        /// When the incoming XML has no t_1 element, the serializer never calls these setters, so
        /// no notification for t_1 or t_1Specified fires during that read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_1Specified {
            get {
                return this.t_1FieldSpecified;
            }
            set {
                this.t_1FieldSpecified = value;
                this.RaisePropertyChanged("t_1Specified");
            }
        }
        
        /// <summary>
        /// The element is named t_2 exactly, taken from the property name because the attribute
        /// gives no ElementName. Renaming the property changes the XML that the other side must
        /// accept.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=547)]
        public double t_2 {
            get {
                return this.t_2Field;
            }
            set {
                this.t_2Field = value;
                this.RaisePropertyChanged("t_2");
            }
        }
        
        /// <summary>
        /// The getter returns the stored flag as it is. Nothing derives the flag from t_2, so a
        /// value set in code stays out of the output until this is set to true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_2Specified {
            get {
                return this.t_2FieldSpecified;
            }
            set {
                this.t_2FieldSpecified = value;
                this.RaisePropertyChanged("t_2Specified");
            }
        }
        
        /// <summary>
        /// Unqualified form means the t_3 element carries no namespace of its own in the output,
        /// even when the enclosing element is namespace-qualified.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=548)]
        public double t_3 {
            get {
                return this.t_3Field;
            }
            set {
                this.t_3Field = value;
                this.RaisePropertyChanged("t_3");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_3Specified {
            get {
                return this.t_3FieldSpecified;
            }
            set {
                // The flag field is updated before its notification, as in the value setters, so
                // handlers see the new state of t_3Specified.
                this.t_3FieldSpecified = value;
                this.RaisePropertyChanged("t_3Specified");
            }
        }
        
        /// <summary>
        /// Element 549. Like every value property in this run, it is a plain double with no range
        /// check, so negative, zero or non-finite values are stored and serialized unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=549)]
        public double t_4 {
            get {
                return this.t_4Field;
            }
            set {
                this.t_4Field = value;
                this.RaisePropertyChanged("t_4");
            }
        }
        
        /// <summary>
        /// XmlSerializer finds this flag by its name, t_4 followed by Specified. Renaming either
        /// property without the other breaks the link, and t_4 is then written every time.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_4Specified {
            get {
                return this.t_4FieldSpecified;
            }
            set {
                this.t_4FieldSpecified = value;
                this.RaisePropertyChanged("t_4Specified");
            }
        }
        
        /// <summary>
        /// t_5 closes the numbered t_ group at Order 550, and t_R follows at 551.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=550)]
        public double t_5 {
            get {
                return this.t_5Field;
            }
            set {
                this.t_5Field = value;
                this.RaisePropertyChanged("t_5");
            }
        }
        
        /// <summary>
        /// Worked case: t_5 = 3 with t_5Specified = false produces no t_5 element. Changing only
        /// the flag to true, with no new value, produces an element holding 3.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_5Specified {
            get {
                return this.t_5FieldSpecified;
            }
            set {
                this.t_5FieldSpecified = value;
                this.RaisePropertyChanged("t_5Specified");
            }
        }
        
        /// <summary>
        /// The element name keeps the uppercase R. XML names are case-sensitive, so a document
        /// carrying t_r would not fill this property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=551)]
        public double t_R {
            get {
                return this.t_RField;
            }
            set {
                this.t_RField = value;
                this.RaisePropertyChanged("t_R");
            }
        }
        
        /// <summary>
        /// The flag for t_R follows the same rule as its neighbours: it controls output only and
        /// holds no part of the numeric value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_RSpecified {
            get {
                return this.t_RFieldSpecified;
            }
            set {
                this.t_RFieldSpecified = value;
                this.RaisePropertyChanged("t_RSpecified");
            }
        }
        
        /// <summary>
        /// t_b, t_b_b and t_b_t sit at 552 to 554. They are three separate members despite the
        /// shared prefix, and each is written only under its own flag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=552)]
        public double t_b {
            get {
                return this.t_bField;
            }
            set {
                this.t_bField = value;
                this.RaisePropertyChanged("t_b");
            }
        }
        
        /// <summary>
        /// Reading a t_b element calls t_b's setter and also sets this flag to true, so two
        /// notifications fire for one element read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_bSpecified {
            get {
                return this.t_bFieldSpecified;
            }
            set {
                this.t_bFieldSpecified = value;
                this.RaisePropertyChanged("t_bSpecified");
            }
        }
        
        /// <summary>
        /// Element 553. Its value setter and its flag setter each notify under their own names, so
        /// the two properties can be bound separately.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=553)]
        public double t_b_b {
            get {
                return this.t_b_bField;
            }
            set {
                this.t_b_bField = value;
                this.RaisePropertyChanged("t_b_b");
            }
        }
        
        /// <summary>
        /// Only this flag decides whether t_b_b is written. The stored double plays no part in that
        /// decision, so 0 is written whenever the flag is true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_b_bSpecified {
            get {
                return this.t_b_bFieldSpecified;
            }
            set {
                this.t_b_bFieldSpecified = value;
                this.RaisePropertyChanged("t_b_bSpecified");
            }
        }
        
        /// <summary>
        /// Element 554 ends the t_b group. Its setter returns only after RaisePropertyChanged
        /// returns, so any work a handler does runs inside the assignment.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=554)]
        public double t_b_t {
            get {
                return this.t_b_tField;
            }
            set {
                this.t_b_tField = value;
                this.RaisePropertyChanged("t_b_t");
            }
        }
        
        /// <summary>
        /// Setting the flag to the value it already has still raises t_b_tSpecified, because this
        /// setter makes no comparison either.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_b_tSpecified {
            get {
                return this.t_b_tFieldSpecified;
            }
            set {
                this.t_b_tFieldSpecified = value;
                this.RaisePropertyChanged("t_b_tSpecified");
            }
        }
        
        /// <summary>
        /// Element 555. t_des and t_des_t at 556 are separate members, and neither one is computed
        /// from the other in this class.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=555)]
        public double t_des {
            get {
                return this.t_desField;
            }
            set {
                this.t_desField = value;
                this.RaisePropertyChanged("t_des");
            }
        }
        
        /// <summary>
        /// Output of t_des depends only on this flag. Leave it false to send the element absent
        /// rather than as 0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_desSpecified {
            get {
                return this.t_desFieldSpecified;
            }
            set {
                this.t_desFieldSpecified = value;
                this.RaisePropertyChanged("t_desSpecified");
            }
        }
        
        /// <summary>
        /// Element 556. Its notification string repeats the full name "t_des_t", so listeners
        /// watching "t_des" are not triggered by it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=556)]
        public double t_des_t {
            get {
                return this.t_des_tField;
            }
            set {
                this.t_des_tField = value;
                this.RaisePropertyChanged("t_des_t");
            }
        }
        
        /// <summary>
        /// The pair for t_des_t follows the usual pattern: the value and the flag are assigned and
        /// notified independently.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_des_tSpecified {
            get {
                return this.t_des_tFieldSpecified;
            }
            set {
                this.t_des_tFieldSpecified = value;
                this.RaisePropertyChanged("t_des_tSpecified");
            }
        }
        
        /// <summary>
        /// t_f begins a group that runs through t_f_ts at Orders 557 to 562, each with its own
        /// flag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=557)]
        public double t_f {
            get {
                return this.t_fField;
            }
            set {
                this.t_fField = value;
                this.RaisePropertyChanged("t_f");
            }
        }
        
        /// <summary>
        /// If XML is read containing a t_f element, this flag becomes true even when the element's
        /// text is 0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_fSpecified {
            get {
                return this.t_fFieldSpecified;
            }
            set {
                this.t_fFieldSpecified = value;
                this.RaisePropertyChanged("t_fSpecified");
            }
        }
        
        /// <summary>
        /// Element 558. The value is stored as given, with no rounding or unit change between the
        /// setter and the backing field.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=558)]
        public double t_f_b {
            get {
                return this.t_f_bField;
            }
            set {
                this.t_f_bField = value;
                this.RaisePropertyChanged("t_f_b");
            }
        }
        
        /// <summary>
        /// For an object built in code, t_f_b is not serialized until this flag is assigned true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_f_bSpecified {
            get {
                return this.t_f_bFieldSpecified;
            }
            set {
                this.t_f_bFieldSpecified = value;
                this.RaisePropertyChanged("t_f_bSpecified");
            }
        }
        
        /// <summary>
        /// t_f_max at 559 and t_f_min at 560 are stored separately, with no check that one exceeds
        /// the other. A maximum below the minimum is kept and serialized as given.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=559)]
        public double t_f_max {
            get {
                return this.t_f_maxField;
            }
            set {
                this.t_f_maxField = value;
                this.RaisePropertyChanged("t_f_max");
            }
        }
        
        /// <summary>
        /// The flag for t_f_max is independent of t_f_minSpecified, so a document may carry either
        /// bound without the other.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_f_maxSpecified {
            get {
                return this.t_f_maxFieldSpecified;
            }
            set {
                this.t_f_maxFieldSpecified = value;
                this.RaisePropertyChanged("t_f_maxSpecified");
            }
        }
        
        /// <summary>
        /// Element 560 follows t_f_max directly. When both flags are true, the serialized sequence
        /// keeps them in this order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=560)]
        public double t_f_min {
            get {
                return this.t_f_minField;
            }
            set {
                this.t_f_minField = value;
                this.RaisePropertyChanged("t_f_min");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_f_minSpecified {
            get {
                return this.t_f_minFieldSpecified;
            }
            set {
                this.t_f_minFieldSpecified = value;
                this.RaisePropertyChanged("t_f_minSpecified");
            }
        }
        
        /// <summary>
        /// Element 561. The setter sends its notification after the store, so a handler that reads
        /// t_f_t and t_f_ts together sees this value already updated.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=561)]
        public double t_f_t {
            get {
                return this.t_f_tField;
            }
            set {
                this.t_f_tField = value;
                this.RaisePropertyChanged("t_f_t");
            }
        }
        
        /// <summary>
        /// Notifications for this flag arrive under "t_f_tSpecified", distinct from the value's
        /// "t_f_t".
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_f_tSpecified {
            get {
                return this.t_f_tFieldSpecified;
            }
            set {
                this.t_f_tFieldSpecified = value;
                this.RaisePropertyChanged("t_f_tSpecified");
            }
        }
        
        /// <summary>
        /// Element 562 closes the t_f group. Like the others, t_f_ts stores a single double with no
        /// derived state.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=562)]
        public double t_f_ts {
            get {
                return this.t_f_tsField;
            }
            set {
                this.t_f_tsField = value;
                this.RaisePropertyChanged("t_f_ts");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_f_tsSpecified {
            get {
                return this.t_f_tsFieldSpecified;
            }
            set {
                this.t_f_tsFieldSpecified = value;
                this.RaisePropertyChanged("t_f_tsSpecified");
            }
        }
        
        /// <summary>
        /// t_fb, t_fb_b and t_fb_t take Orders 563 to 565. They are distinct from the t_f_b and
        /// t_f_t members above, despite the similar names.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=563)]
        public double t_fb {
            get {
                return this.t_fbField;
            }
            set {
                this.t_fbField = value;
                this.RaisePropertyChanged("t_fb");
            }
        }
        
        /// <summary>
        /// Presence of t_fb in the output follows this flag alone.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_fbSpecified {
            get {
                return this.t_fbFieldSpecified;
            }
            set {
                this.t_fbFieldSpecified = value;
                this.RaisePropertyChanged("t_fbSpecified");
            }
        }
        
        /// <summary>
        /// Element 564. Assignment raises exactly one notification, named "t_fb_b", and touches no
        /// other member.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=564)]
        public double t_fb_b {
            get {
                return this.t_fb_bField;
            }
            set {
                this.t_fb_bField = value;
                this.RaisePropertyChanged("t_fb_b");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_fb_bSpecified {
            get {
                return this.t_fb_bFieldSpecified;
            }
            set {
                this.t_fb_bFieldSpecified = value;
                this.RaisePropertyChanged("t_fb_bSpecified");
            }
        }
        
        /// <summary>
        /// Element 565 ends the t_fb group, and t_h follows at 566.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=565)]
        public double t_fb_t {
            get {
                return this.t_fb_tField;
            }
            set {
                this.t_fb_tField = value;
                this.RaisePropertyChanged("t_fb_t");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_fb_tSpecified {
            get {
                return this.t_fb_tFieldSpecified;
            }
            set {
                this.t_fb_tFieldSpecified = value;
                this.RaisePropertyChanged("t_fb_tSpecified");
            }
        }
        
        /// <summary>
        /// t_h, t_h_l and t_h_r occupy Orders 566 to 568, each with its own independent flag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=566)]
        public double t_h {
            get {
                return this.t_hField;
            }
            set {
                this.t_hField = value;
                this.RaisePropertyChanged("t_h");
            }
        }
        
        /// <summary>
        /// A document with no t_h element leaves this flag untouched, and t_h is not written back
        /// out unless code sets the flag.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_hSpecified {
            get {
                return this.t_hFieldSpecified;
            }
            set {
                this.t_hFieldSpecified = value;
                this.RaisePropertyChanged("t_hSpecified");
            }
        }
        
        /// <summary>
        /// Element 567. The setter writes t_h_lField directly, so the property is the only path
        /// here that raises the change notification for it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=567)]
        public double t_h_l {
            get {
                return this.t_h_lField;
            }
            set {
                this.t_h_lField = value;
                this.RaisePropertyChanged("t_h_l");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_h_lSpecified {
            get {
                return this.t_h_lFieldSpecified;
            }
            set {
                this.t_h_lFieldSpecified = value;
                this.RaisePropertyChanged("t_h_lSpecified");
            }
        }
        
        /// <summary>
        /// Element 568 ends the t_h group.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=568)]
        public double t_h_r {
            get {
                return this.t_h_rField;
            }
            set {
                this.t_h_rField = value;
                this.RaisePropertyChanged("t_h_r");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_h_rSpecified {
            get {
                return this.t_h_rFieldSpecified;
            }
            set {
                this.t_h_rFieldSpecified = value;
                this.RaisePropertyChanged("t_h_rSpecified");
            }
        }
        
        /// <summary>
        /// Element 569. t_nom is a plain stored double, and nothing in this class derives it from
        /// any other value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=569)]
        public double t_nom {
            get {
                return this.t_nomField;
            }
            set {
                this.t_nomField = value;
                this.RaisePropertyChanged("t_nom");
            }
        }
        
        /// <summary>
        /// Example: after XML containing a t_nom element is read, t_nomSpecified is true, so
        /// writing the object again reproduces that element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_nomSpecified {
            get {
                return this.t_nomFieldSpecified;
            }
            set {
                this.t_nomFieldSpecified = value;
                this.RaisePropertyChanged("t_nomSpecified");
            }
        }
        
        /// <summary>
        /// Element 570, placed between t_nom and t_s in the output.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=570)]
        public double t_p {
            get {
                return this.t_pField;
            }
            set {
                this.t_pField = value;
                this.RaisePropertyChanged("t_p");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_pSpecified {
            get {
                return this.t_pFieldSpecified;
            }
            set {
                this.t_pFieldSpecified = value;
                this.RaisePropertyChanged("t_pSpecified");
            }
        }
        
        /// <summary>
        /// t_s, t_s_b and t_s_t take Orders 571 to 573. t_ss at 575 is a different member, despite
        /// the similar spelling.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=571)]
        public double t_s {
            get {
                return this.t_sField;
            }
            set {
                this.t_sField = value;
                this.RaisePropertyChanged("t_s");
            }
        }
        
        /// <summary>
        /// Omitting t_s from the output only needs this flag set to false; the stored value may
        /// stay as it is.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_sSpecified {
            get {
                return this.t_sFieldSpecified;
            }
            set {
                this.t_sFieldSpecified = value;
                this.RaisePropertyChanged("t_sSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=572)]
        public double t_s_b {
            get {
                return this.t_s_bField;
            }
            set {
                this.t_s_bField = value;
                this.RaisePropertyChanged("t_s_b");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_s_bSpecified {
            get {
                return this.t_s_bFieldSpecified;
            }
            set {
                this.t_s_bFieldSpecified = value;
                this.RaisePropertyChanged("t_s_bSpecified");
            }
        }
        
        /// <summary>
        /// Element 573. The name string in the setter must stay "t_s_t" so listeners can tell it
        /// apart from t_s and t_s_b.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=573)]
        public double t_s_t {
            get {
                return this.t_s_tField;
            }
            set {
                this.t_s_tField = value;
                this.RaisePropertyChanged("t_s_t");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_s_tSpecified {
            get {
                return this.t_s_tFieldSpecified;
            }
            set {
                this.t_s_tFieldSpecified = value;
                this.RaisePropertyChanged("t_s_tSpecified");
            }
        }
        
        /// <summary>
        /// Element 574. Its value and flag behave like every other pair here, with no extra logic.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=574)]
        public double t_shear {
            get {
                return this.t_shearField;
            }
            set {
                this.t_shearField = value;
                this.RaisePropertyChanged("t_shear");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_shearSpecified {
            get {
                return this.t_shearFieldSpecified;
            }
            set {
                this.t_shearFieldSpecified = value;
                this.RaisePropertyChanged("t_shearSpecified");
            }
        }
        
        /// <summary>
        /// Element 575, written after t_shear and before t_w when both are flagged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=575)]
        public double t_ss {
            get {
                return this.t_ssField;
            }
            set {
                this.t_ssField = value;
                this.RaisePropertyChanged("t_ss");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_ssSpecified {
            get {
                return this.t_ssFieldSpecified;
            }
            set {
                this.t_ssFieldSpecified = value;
                this.RaisePropertyChanged("t_ssSpecified");
            }
        }
        
        /// <summary>
        /// t_w begins the last t group, which runs through t_w_ts at Orders 576 to 583, with min,
        /// max, side and part variants, each stored separately.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=576)]
        public double t_w {
            get {
                return this.t_wField;
            }
            set {
                this.t_wField = value;
                this.RaisePropertyChanged("t_w");
            }
        }
        
        /// <summary>
        /// The flag for t_w governs only t_w, not the t_w_ suffixed members that follow.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_wSpecified {
            get {
                return this.t_wFieldSpecified;
            }
            set {
                this.t_wFieldSpecified = value;
                this.RaisePropertyChanged("t_wSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=577)]
        public double t_w_b {
            get {
                return this.t_w_bField;
            }
            set {
                this.t_w_bField = value;
                this.RaisePropertyChanged("t_w_b");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_w_bSpecified {
            get {
                return this.t_w_bFieldSpecified;
            }
            set {
                this.t_w_bFieldSpecified = value;
                this.RaisePropertyChanged("t_w_bSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=578)]
        public double t_w_l {
            get {
                return this.t_w_lField;
            }
            set {
                this.t_w_lField = value;
                this.RaisePropertyChanged("t_w_l");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_w_lSpecified {
            get {
                return this.t_w_lFieldSpecified;
            }
            set {
                this.t_w_lFieldSpecified = value;
                this.RaisePropertyChanged("t_w_lSpecified");
            }
        }
        
        /// <summary>
        /// t_w_max at 579 and t_w_min at 580 have no ordering check between them, and each is
        /// written only when its own flag is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=579)]
        public double t_w_max {
            get {
                return this.t_w_maxField;
            }
            set {
                this.t_w_maxField = value;
                this.RaisePropertyChanged("t_w_max");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_w_maxSpecified {
            get {
                return this.t_w_maxFieldSpecified;
            }
            set {
                this.t_w_maxFieldSpecified = value;
                this.RaisePropertyChanged("t_w_maxSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=580)]
        public double t_w_min {
            get {
                return this.t_w_minField;
            }
            set {
                this.t_w_minField = value;
                this.RaisePropertyChanged("t_w_min");
            }
        }
        
        /// <summary>
        /// The flag for t_w_min can be true while t_w_maxSpecified is false, so only one bound is
        /// sent.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_w_minSpecified {
            get {
                return this.t_w_minFieldSpecified;
            }
            set {
                this.t_w_minFieldSpecified = value;
                this.RaisePropertyChanged("t_w_minSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=581)]
        public double t_w_r {
            get {
                return this.t_w_rField;
            }
            set {
                this.t_w_rField = value;
                this.RaisePropertyChanged("t_w_r");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_w_rSpecified {
            get {
                return this.t_w_rFieldSpecified;
            }
            set {
                this.t_w_rFieldSpecified = value;
                this.RaisePropertyChanged("t_w_rSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=582)]
        public double t_w_t {
            get {
                return this.t_w_tField;
            }
            set {
                this.t_w_tField = value;
                this.RaisePropertyChanged("t_w_t");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_w_tSpecified {
            get {
                return this.t_w_tFieldSpecified;
            }
            set {
                this.t_w_tFieldSpecified = value;
                this.RaisePropertyChanged("t_w_tSpecified");
            }
        }
        
        /// <summary>
        /// Element 583 is the last of the t_ members in this run.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=583)]
        public double t_w_ts {
            get {
                return this.t_w_tsField;
            }
            set {
                this.t_w_tsField = value;
                this.RaisePropertyChanged("t_w_ts");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_w_tsSpecified {
            get {
                return this.t_w_tsFieldSpecified;
            }
            set {
                this.t_w_tsFieldSpecified = value;
                this.RaisePropertyChanged("t_w_tsSpecified");
            }
        }
        
        /// <summary>
        /// Element 584. theta is stored as a plain double, and nothing here converts or normalizes
        /// it, so the number assigned is the number written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=584)]
        public double theta {
            get {
                return this.thetaField;
            }
            set {
                this.thetaField = value;
                this.RaisePropertyChanged("theta");
            }
        }
        
        /// <summary>
        /// While thetaSpecified is false, theta is absent from the output even if it holds a
        /// non-zero value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thetaSpecified {
            get {
                return this.thetaFieldSpecified;
            }
            set {
                this.thetaFieldSpecified = value;
                this.RaisePropertyChanged("thetaSpecified");
            }
        }
        
        /// <summary>
        /// u_1, u_2 and u_3 take Orders 585 to 587, and u_SC through u_pl continue at 588 to 591.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=585)]
        public double u_1 {
            get {
                return this.u_1Field;
            }
            set {
                this.u_1Field = value;
                this.RaisePropertyChanged("u_1");
            }
        }
        
        /// <summary>
        /// Each flag in the u group is set true by the serializer only for the u elements actually
        /// present in the XML being read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool u_1Specified {
            get {
                return this.u_1FieldSpecified;
            }
            set {
                this.u_1FieldSpecified = value;
                this.RaisePropertyChanged("u_1Specified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=586)]
        public double u_2 {
            get {
                return this.u_2Field;
            }
            set {
                this.u_2Field = value;
                this.RaisePropertyChanged("u_2");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool u_2Specified {
            get {
                return this.u_2FieldSpecified;
            }
            set {
                this.u_2FieldSpecified = value;
                this.RaisePropertyChanged("u_2Specified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=587)]
        public double u_3 {
            get {
                return this.u_3Field;
            }
            set {
                this.u_3Field = value;
                this.RaisePropertyChanged("u_3");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool u_3Specified {
            get {
                return this.u_3FieldSpecified;
            }
            set {
                this.u_3FieldSpecified = value;
                this.RaisePropertyChanged("u_3Specified");
            }
        }
        
        /// <summary>
        /// Element 588. u_SC and v_SC at 594 are separate doubles, and nothing here keeps them in
        /// step.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=588)]
        public double u_SC {
            get {
                return this.u_SCField;
            }
            set {
                this.u_SCField = value;
                this.RaisePropertyChanged("u_SC");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool u_SCSpecified {
            get {
                return this.u_SCFieldSpecified;
            }
            set {
                this.u_SCFieldSpecified = value;
                this.RaisePropertyChanged("u_SCSpecified");
            }
        }
        
        /// <summary>
        /// u_max at 589 and u_min at 590 are stored without any comparison between them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=589)]
        public double u_max {
            get {
                return this.u_maxField;
            }
            set {
                this.u_maxField = value;
                this.RaisePropertyChanged("u_max");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool u_maxSpecified {
            get {
                return this.u_maxFieldSpecified;
            }
            set {
                this.u_maxFieldSpecified = value;
                this.RaisePropertyChanged("u_maxSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=590)]
        public double u_min {
            get {
                return this.u_minField;
            }
            set {
                this.u_minField = value;
                this.RaisePropertyChanged("u_min");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool u_minSpecified {
            get {
                return this.u_minFieldSpecified;
            }
            set {
                this.u_minFieldSpecified = value;
                this.RaisePropertyChanged("u_minSpecified");
            }
        }
        
        /// <summary>
        /// Element 591 ends the u group, and v_1 follows at 592.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=591)]
        public double u_pl {
            get {
                return this.u_plField;
            }
            set {
                this.u_plField = value;
                this.RaisePropertyChanged("u_pl");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool u_plSpecified {
            get {
                return this.u_plFieldSpecified;
            }
            set {
                this.u_plFieldSpecified = value;
                this.RaisePropertyChanged("u_plSpecified");
            }
        }
        
        /// <summary>
        /// v_1, v_2, v_SC, v_max, v_min and v_pl use Orders 592 to 597, mirroring the u names but
        /// as separate storage.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=592)]
        public double v_1 {
            get {
                return this.v_1Field;
            }
            set {
                this.v_1Field = value;
                this.RaisePropertyChanged("v_1");
            }
        }
        
        /// <summary>
        /// The flag for v_1 is independent of u_1Specified, so one of the two can be written
        /// without the other.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool v_1Specified {
            get {
                return this.v_1FieldSpecified;
            }
            set {
                this.v_1FieldSpecified = value;
                this.RaisePropertyChanged("v_1Specified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=593)]
        public double v_2 {
            get {
                return this.v_2Field;
            }
            set {
                this.v_2Field = value;
                this.RaisePropertyChanged("v_2");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool v_2Specified {
            get {
                return this.v_2FieldSpecified;
            }
            set {
                this.v_2FieldSpecified = value;
                this.RaisePropertyChanged("v_2Specified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=594)]
        public double v_SC {
            get {
                return this.v_SCField;
            }
            set {
                this.v_SCField = value;
                this.RaisePropertyChanged("v_SC");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool v_SCSpecified {
            get {
                return this.v_SCFieldSpecified;
            }
            set {
                this.v_SCFieldSpecified = value;
                this.RaisePropertyChanged("v_SCSpecified");
            }
        }
        
        /// <summary>
        /// Element 595. The value is assigned without validation, so v_max may be lower than v_min
        /// at 596.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=595)]
        public double v_max {
            get {
                return this.v_maxField;
            }
            set {
                this.v_maxField = value;
                this.RaisePropertyChanged("v_max");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool v_maxSpecified {
            get {
                return this.v_maxFieldSpecified;
            }
            set {
                this.v_maxFieldSpecified = value;
                this.RaisePropertyChanged("v_maxSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=596)]
        public double v_min {
            get {
                return this.v_minField;
            }
            set {
                this.v_minField = value;
                this.RaisePropertyChanged("v_min");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool v_minSpecified {
            get {
                return this.v_minFieldSpecified;
            }
            set {
                this.v_minFieldSpecified = value;
                this.RaisePropertyChanged("v_minSpecified");
            }
        }
        
        /// <summary>
        /// Order 597 is the highest in this run, so among these elements v_pl is written last.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=597)]
        public double v_pl {
            get {
                return this.v_plField;
            }
            set {
                this.v_plField = value;
                this.RaisePropertyChanged("v_pl");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool v_plSpecified {
            get {
                return this.v_plFieldSpecified;
            }
            set {
                // As with every flag here, the bool field is updated before the notification, so
                // v_plSpecified reads the new state inside the handler.
                this.v_plFieldSpecified = value;
                this.RaisePropertyChanged("v_plSpecified");
            }
        }
    }
}
