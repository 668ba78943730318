/*
 * Declares double-valued properties on the partial cross_section class for XML serialization, each
 * kept in its own backing field, and most followed by a bool companion whose name ends in
 * Specified. XmlSerializer writes each double as an unqualified child element at the position
 * fixed by its Order value. It uses the matching Specified flag to decide whether that element is
 * written, and sets the flag when the element is read. Every setter stores the value and then
 * passes the property's own name to RaisePropertyChanged. A number and its flag are independent:
 * assigning one never changes the other.
 */
using System.ComponentModel;

namespace Zennefen.WS.Rfem6.Model
{
	public partial class cross_section : object, System.ComponentModel.INotifyPropertyChanged {
		
		/// <summary>
		/// Order fixes where the d_0_2_L element sits among the type's serialized elements, and
		/// XmlSerializer writes them in ascending Order. Once any member of a type uses Order,
		/// XmlSerializer expects it on every serialized member, so a property added here needs its
		/// own number too.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=428)]
		public double d_0_2_L {
			// The getter returns the stored field as it is, whether or not d_0_2_LSpecified is
			// true. Callers must check the flag to tell a value that was read from one that was
			// never set.
			get {
				return this.d_0_2_LField;
			}
			// The setter neither validates nor compares. Negative values, NaN and repeats of the
			// current value are all stored, and a notification is raised each time, even when the
			// number is unchanged.
			set {
				this.d_0_2_LField = value;
				// This string must equal the property name exactly. A listener that filters on the
				// name would miss a renamed property whose string was left behind.
				this.RaisePropertyChanged("d_0_2_L");
			}
		}
		
		/// <summary>
		/// XmlIgnore stops this flag from becoming an element of its own; XmlSerializer instead
		/// pairs it with d_0_2_L by the Specified suffix. When the flag is false, d_0_2_L is
		/// skipped on write even if it holds a non-zero number. When the element is present on
		/// read, the flag is set to true.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool d_0_2_LSpecified {
			get {
				return this.d_0_2_LFieldSpecified;
			}
			set {
				// Setting the flag does not touch d_0_2_L. For example, assigning d_0_2_L = 0.25
				// and leaving this flag false writes no element, so the 0.25 never reaches the
				// XML.
				this.d_0_2_LFieldSpecified = value;
				// Flag changes are reported under their own name. A binding that listens only for
				// d_0_2_L is not told when the value starts or stops being serialized.
				this.RaisePropertyChanged("d_0_2_LSpecified");
			}
		}
		
		/// <summary>
		/// Order 429 places d_0_L directly after d_0_2_L at 428. The following properties climb by
		/// one each, up to 482 on h_i, so in this file the element order matches the declaration
		/// order.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=429)]
		public double d_0_L {
			get {
				return this.d_0_LField;
			}
			set {
				// The field is already updated when RaisePropertyChanged is called, so anything
				// that reads d_0_L from inside that call gets the new number, not the old one.
				this.d_0_LField = value;
				this.RaisePropertyChanged("d_0_L");
			}
		}
		
		/// <summary>
		/// A plain bool cannot mark d_0_L as deliberately empty. A false flag and a missing element
		/// give the same result after a write and a read.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool d_0_LSpecified {
			get {
				return this.d_0_LFieldSpecified;
			}
			set {
				this.d_0_LFieldSpecified = value;
				this.RaisePropertyChanged("d_0_LSpecified");
			}
		}
		
		/// <summary>
		/// Reading a document in which d_1 appears as 0 gives d_1 = 0 with d_1Specified = true. A
		/// document without d_1 leaves d_1Specified unchanged, so only the flag separates a zero
		/// that was read from an absent element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=430)]
		public double d_1 {
			get {
				return this.d_1Field;
			}
			set {
				this.d_1Field = value;
				this.RaisePropertyChanged("d_1");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool d_1Specified {
			get {
				return this.d_1FieldSpecified;
			}
			// Clearing this flag after a read and then serializing again drops d_1 from the
			// output, even though d_1 still holds the value that was read.
			set {
				this.d_1FieldSpecified = value;
				this.RaisePropertyChanged("d_1Specified");
			}
		}
		
		/// <summary>
		/// XmlSerializer writes doubles in XML Schema lexical form, so NaN and positive infinity
		/// are written as the text NaN and INF rather than causing an error.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=431)]
		public double d_2 {
			get {
				return this.d_2Field;
			}
			set {
				this.d_2Field = value;
				this.RaisePropertyChanged("d_2");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool d_2Specified {
			get {
				return this.d_2FieldSpecified;
			}
			set {
				this.d_2FieldSpecified = value;
				this.RaisePropertyChanged("d_2Specified");
			}
		}
		
		/// <summary>
		/// Form Unqualified writes the element name without a namespace. Every element in this file
		/// uses the same setting, so a reader must look for these names unqualified.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=432)]
		public double d_M {
			get {
				return this.d_MField;
			}
			// XmlSerializer fills objects through these setters, so reading a document raises one
			// notification for each element found, plus one for each flag it sets.
			set {
				this.d_MField = value;
				this.RaisePropertyChanged("d_M");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool d_MSpecified {
			get {
				return this.d_MFieldSpecified;
			}
			// When setting d_M from code, assign d_M first and d_MSpecified second if listeners
			// react to the flag. They then find the value already in place when told it is now
			// serialized.
			set {
				this.d_MFieldSpecified = value;
				this.RaisePropertyChanged("d_MSpecified");
			}
		}
		
		/// <summary>
		/// Like every double here, d_i has no range check. A zero or negative entry is stored and
		/// written out exactly as given.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=433)]
		public double d_i {
			get {
				return this.d_iField;
			}
			set {
				this.d_iField = value;
				this.RaisePropertyChanged("d_i");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool d_iSpecified {
			get {
				return this.d_iFieldSpecified;
			}
			set {
				this.d_iFieldSpecified = value;
				this.RaisePropertyChanged("d_iSpecified");
			}
		}
		
		/// <summary>
		/// This double carries no DefaultValue attribute. Whether e_s is written therefore depends
		/// only on e_sSpecified, never on comparing e_s to a default.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=434)]
		public double e_s {
			get {
				return this.e_sField;
			}
			set {
				this.e_sField = value;
				this.RaisePropertyChanged("e_s");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool e_sSpecified {
			get {
				return this.e_sFieldSpecified;
			}
			set {
				this.e_sFieldSpecified = value;
				this.RaisePropertyChanged("e_sSpecified");
			}
		}
		
		/// <summary>
		/// e_y and e_y_cat are separate elements with separate flags. Setting one has no effect on
		/// the other's value, flag or notification.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=435)]
		public double e_y {
			get {
				return this.e_yField;
			}
			set {
				this.e_yField = value;
				this.RaisePropertyChanged("e_y");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool e_ySpecified {
			get {
				return this.e_yFieldSpecified;
			}
			set {
				this.e_yFieldSpecified = value;
				this.RaisePropertyChanged("e_ySpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=436)]
		public double e_y_cat {
			get {
				return this.e_y_catField;
			}
			set {
				this.e_y_catField = value;
				this.RaisePropertyChanged("e_y_cat");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool e_y_catSpecified {
			get {
				return this.e_y_catFieldSpecified;
			}
			set {
				this.e_y_catFieldSpecified = value;
				this.RaisePropertyChanged("e_y_catSpecified");
			}
		}
		
		/// <summary>
		/// e_z and e_z_cat follow the same pairing as e_y and e_y_cat, at Orders 437 and 438. Each
		/// element is written only when its own flag is true.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=437)]
		public double e_z {
			get {
				return this.e_zField;
			}
			set {
				this.e_zField = value;
				this.RaisePropertyChanged("e_z");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool e_zSpecified {
			get {
				return this.e_zFieldSpecified;
			}
			set {
				this.e_zFieldSpecified = value;
				this.RaisePropertyChanged("e_zSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=438)]
		public double e_z_cat {
			get {
				return this.e_z_catField;
			}
			set {
				this.e_z_catField = value;
				this.RaisePropertyChanged("e_z_cat");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool e_z_catSpecified {
			get {
				return this.e_z_catFieldSpecified;
			}
			set {
				this.e_z_catFieldSpecified = value;
				this.RaisePropertyChanged("e_z_catSpecified");
			}
		}
		
		/// <summary>
		/// gamma, gamma_0, gamma_1, gamma_2 and gamma_lip hold Orders 439 to 443 in that sequence.
		/// Moving their declarations would not change the output, because Order, not position in
		/// the source, decides where each element is written.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=439)]
		public double gamma {
			get {
				return this.gammaField;
			}
			set {
				this.gammaField = value;
				this.RaisePropertyChanged("gamma");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool gammaSpecified {
			get {
				return this.gammaFieldSpecified;
			}
			set {
				this.gammaFieldSpecified = value;
				this.RaisePropertyChanged("gammaSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=440)]
		public double gamma_0 {
			get {
				return this.gamma_0Field;
			}
			set {
				this.gamma_0Field = value;
				this.RaisePropertyChanged("gamma_0");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool gamma_0Specified {
			get {
				return this.gamma_0FieldSpecified;
			}
			set {
				this.gamma_0FieldSpecified = value;
				this.RaisePropertyChanged("gamma_0Specified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=441)]
		public double gamma_1 {
			get {
				return this.gamma_1Field;
			}
			set {
				// Notification fires on every assignment. Code that copies a whole object property
				// by property therefore raises one notification per property and one per flag.
				this.gamma_1Field = value;
				this.RaisePropertyChanged("gamma_1");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool gamma_1Specified {
			get {
				return this.gamma_1FieldSpecified;
			}
			set {
				this.gamma_1FieldSpecified = value;
				this.RaisePropertyChanged("gamma_1Specified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=442)]
		public double gamma_2 {
			get {
				return this.gamma_2Field;
			}
			set {
				this.gamma_2Field = value;
				this.RaisePropertyChanged("gamma_2");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool gamma_2Specified {
			get {
				return this.gamma_2FieldSpecified;
			}
			set {
				this.gamma_2FieldSpecified = value;
				this.RaisePropertyChanged("gamma_2Specified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=443)]
		public double gamma_lip {
			get {
				return this.gamma_lipField;
			}
			set {
				this.gamma_lipField = value;
				this.RaisePropertyChanged("gamma_lip");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool gamma_lipSpecified {
			get {
				return this.gamma_lipFieldSpecified;
			}
			set {
				this.gamma_lipFieldSpecified = value;
				this.RaisePropertyChanged("gamma_lipSpecified");
			}
		}
		
		/// <summary>
		/// h opens a run of properties with names starting with h, at Orders 444 to 482. No setter
		/// here derives one value from another, so any consistency between them is up to the code
		/// that sets them.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=444)]
		public double h {
			get {
				return this.hField;
			}
			set {
				this.hField = value;
				this.RaisePropertyChanged("h");
			}
		}
		
		/// <summary>
		/// With h = 0.3 and hSpecified = true, XmlSerializer writes an h element holding 0.3. With
		/// the flag false, the element is left out entirely, whatever h holds.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool hSpecified {
			get {
				return this.hFieldSpecified;
			}
			set {
				this.hFieldSpecified = value;
				this.RaisePropertyChanged("hSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=445)]
		public double h_0 {
			get {
				return this.h_0Field;
			}
			set {
				this.h_0Field = value;
				this.RaisePropertyChanged("h_0");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool h_0Specified {
			get {
				return this.h_0FieldSpecified;
			}
			set {
				this.h_0FieldSpecified = value;
				this.RaisePropertyChanged("h_0Specified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=446)]
		public double h_1 {
			get {
				return this.h_1Field;
			}
			set {
				this.h_1Field = value;
				this.RaisePropertyChanged("h_1");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool h_1Specified {
			get {
				return this.h_1FieldSpecified;
			}
			set {
				this.h_1FieldSpecified = value;
				this.RaisePropertyChanged("h_1Specified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=447)]
		public double h_1_M {
			get {
				return this.h_1_MField;
			}
			set {
				this.h_1_MField = value;
				this.RaisePropertyChanged("h_1_M");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool h_1_MSpecified {
			get {
				return this.h_1_MFieldSpecified;
			}
			set {
				this.h_1_MFieldSpecified = value;
				this.RaisePropertyChanged("h_1_MSpecified");
			}
		}
		
		/// <summary>
		/// h_1_MB, at Order 448, is a different element from h_1_M at 447. The names differ only by
		/// a suffix, so check the backing field and both name strings when editing either one.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=448)]
		public double h_1_MB {
			get {
				return this.h_1_MBField;
			}
			set {
				this.h_1_MBField = value;
				this.RaisePropertyChanged("h_1_MB");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool h_1_MBSpecified {
			get {
				return this.h_1_MBFieldSpecified;
			}
			set {
				this.h_1_MBFieldSpecified = value;
				this.RaisePropertyChanged("h_1_MBSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=449)]
		public double h_2_M {
			get {
				return this.h_2_MField;
			}
			set {
				this.h_2_MField = value;
				this.RaisePropertyChanged("h_2_M");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool h_2_MSpecified {
			get {
				return this.h_2_MFieldSpecified;
			}
			set {
				this.h_2_MFieldSpecified = value;
				this.RaisePropertyChanged("h_2_MSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=450)]
		public double h_3_M {
			get {
				return this.h_3_MField;
			}
			set {
				this.h_3_MField = value;
				this.RaisePropertyChanged("h_3_M");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool h_3_MSpecified {
			get {
				return this.h_3_MFieldSpecified;
			}
			set {
				this.h_3_MFieldSpecified = value;
				this.RaisePropertyChanged("h_3_MSpecified");
			}
		}
		
		/// <summary>
		/// h_R is stored and notified like the others. A listener receives only the name h_R and
		/// must read the property to learn the new number.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=451)]
		public double h_R {
			get {
				return this.h_RField;
			}
			set {
				this.h_RField = value;
				this.RaisePropertyChanged("h_R");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool h_RSpecified {
			get {
				return this.h_RFieldSpecified;
			}
			set {
				this.h_RFieldSpecified = value;
				this.RaisePropertyChanged("h_RSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=452)]
		public double h_a {
			get {
				return this.h_aField;
			}
			set {
				this.h_aField = value;
				this.RaisePropertyChanged("h_a");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool h_aSpecified {
			get {
				return this.h_aFieldSpecified;
			}
			set {
				this.h_aFieldSpecified = value;
				this.RaisePropertyChanged("h_aSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=453)]
		public double h_c {
			get {
				return this.h_cField;
			}
			set {
				this.h_cField = value;
				this.RaisePropertyChanged("h_c");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool h_cSpecified {
			get {
				return this.h_cFieldSpecified;
			}
			set {
				this.h_cFieldSpecified = value;
				this.RaisePropertyChanged("h_cSpecified");
			}
		}
		
		/// <summary>
		/// The h_c_ properties from Order 454 to 462 all follow one pattern. When copying a block
		/// to add another, change the backing field, the Order number and both name strings.
		/// Otherwise the copy writes to, or notifies for, the wrong member.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=454)]
		public double h_c_M {
			get {
				return this.h_c_MField;
			}
			set {
				this.h_c_MField = value;
				this.RaisePropertyChanged("h_c_M");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool h_c_MSpecified {
			get {
				return this.h_c_MFieldSpecified;
			}
			set {
				this.h_c_MFieldSpecified = value;
				this.RaisePropertyChanged("h_c_MSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=455)]
		public double h_c_T {
			get {
				return this.h_c_TField;
			}
			set {
				this.h_c_TField = value;
				this.RaisePropertyChanged("h_c_T");
			}
		}
		
		/// <summary>
		/// As with every flag here, XmlSerializer sets h_c_TSpecified to true when h_c_T is present
		/// in the input. It does not reset the flag to false when h_c_T is missing.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool h_c_TSpecified {
			get {
				return this.h_c_TFieldSpecified;
			}
			set {
				this.h_c_TFieldSpecified = value;
				this.RaisePropertyChanged("h_c_TSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=456)]
		public double h_c_b_M {
			get {
				return this.h_c_b_MField;
			}
			set {
				this.h_c_b_MField = value;
				this.RaisePropertyChanged("h_c_b_M");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool h_c_b_MSpecified {
			get {
				return this.h_c_b_MFieldSpecified;
			}
			set {
				this.h_c_b_MFieldSpecified = value;
				this.RaisePropertyChanged("h_c_b_MSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=457)]
		public double h_c_b_l_M {
			get {
				return this.h_c_b_l_MField;
			}
			set {
				this.h_c_b_l_MField = value;
				this.RaisePropertyChanged("h_c_b_l_M");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool h_c_b_l_MSpecified {
			get {
				return this.h_c_b_l_MFieldSpecified;
			}
			set {
				this.h_c_b_l_MFieldSpecified = value;
				this.RaisePropertyChanged("h_c_b_l_MSpecified");
			}
		}
		
		/// <summary>
		/// h_c_b_r_M and h_c_t_r_M differ in one letter, as do their l_ counterparts. Serialization
		/// tells them apart only by the exact element name, so any change to one of these names
		/// changes what the XML must contain.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=458)]
		public double h_c_b_r_M {
			get {
				return this.h_c_b_r_MField;
			}
			set {
				this.h_c_b_r_MField = value;
				this.RaisePropertyChanged("h_c_b_r_M");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool h_c_b_r_MSpecified {
			get {
				return this.h_c_b_r_MFieldSpecified;
			}
			set {
				this.h_c_b_r_MFieldSpecified = value;
				this.RaisePropertyChanged("h_c_b_r_MSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=459)]
		public double h_c_s_M {
			get {
				return this.h_c_s_MField;
			}
			set {
				this.h_c_s_MField = value;
				this.RaisePropertyChanged("h_c_s_M");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool h_c_s_MSpecified {
			get {
				return this.h_c_s_MFieldSpecified;
			}
			set {
				this.h_c_s_MFieldSpecified = value;
				this.RaisePropertyChanged("h_c_s_MSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=460)]
		public double h_c_t_M {
			get {
				return this.h_c_t_MField;
			}
			set {
				this.h_c_t_MField = value;
				this.RaisePropertyChanged("h_c_t_M");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool h_c_t_MSpecified {
			get {
				return this.h_c_t_MFieldSpecified;
			}
			set {
				this.h_c_t_MFieldSpecified = value;
				this.RaisePropertyChanged("h_c_t_MSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=461)]
		public double h_c_t_l_M {
			get {
				return this.h_c_t_l_MField;
			}
			set {
				this.h_c_t_l_MField = value;
				this.RaisePropertyChanged("h_c_t_l_M");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool h_c_t_l_MSpecified {
			get {
				return this.h_c_t_l_MFieldSpecified;
			}
			set {
				this.h_c_t_l_MFieldSpecified = value;
				this.RaisePropertyChanged("h_c_t_l_MSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=462)]
		public double h_c_t_r_M {
			get {
				return this.h_c_t_r_MField;
			}
			set {
				this.h_c_t_r_MField = value;
				this.RaisePropertyChanged("h_c_t_r_M");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool h_c_t_r_MSpecified {
			get {
				return this.h_c_t_r_MFieldSpecified;
			}
			set {
				this.h_c_t_r_MFieldSpecified = value;
				this.RaisePropertyChanged("h_c_t_r_MSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=463)]
		public double h_e {
			get {
				return this.h_eField;
			}
			set {
				this.h_eField = value;
				this.RaisePropertyChanged("h_e");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool h_eSpecified {
			get {
				return this.h_eFieldSpecified;
			}
			set {
				this.h_eFieldSpecified = value;
				this.RaisePropertyChanged("h_eSpecified");
			}
		}
		
		/// <summary>
		/// The h_f_ properties span Orders 464 to 481, each written or skipped on its own flag.
		/// Serializing an object with none of these flags set produces no h_f_ element at all.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=464)]
		public double h_f_M {
			get {
				return this.h_f_MField;
			}
			set {
				this.h_f_MField = value;
				this.RaisePropertyChanged("h_f_M");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool h_f_MSpecified {
			get {
				return this.h_f_MFieldSpecified;
			}
			set {
				this.h_f_MFieldSpecified = value;
				this.RaisePropertyChanged("h_f_MSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=465)]
		public double h_f_b_M {
			get {
				return this.h_f_b_MField;
			}
			set {
				this.h_f_b_MField = value;
				this.RaisePropertyChanged("h_f_b_M");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool h_f_b_MSpecified {
			get {
				return this.h_f_b_MFieldSpecified;
			}
			set {
				this.h_f_b_MFieldSpecified = value;
				this.RaisePropertyChanged("h_f_b_MSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=466)]
		public double h_f_b_i_M {
			get {
				return this.h_f_b_i_MField;
			}
			set {
				this.h_f_b_i_MField = value;
				this.RaisePropertyChanged("h_f_b_i_M");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool h_f_b_i_MSpecified {
			get {
				return this.h_f_b_i_MFieldSpecified;
			}
			set {
				this.h_f_b_i_MFieldSpecified = value;
				this.RaisePropertyChanged("h_f_b_i_MSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=467)]
		public double h_f_b_l_M {
			get {
				return this.h_f_b_l_MField;
			}
			set {
				this.h_f_b_l_MField = value;
				this.RaisePropertyChanged("h_f_b_l_M");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool h_f_b_l_MSpecified {
			get {
				return this.h_f_b_l_MFieldSpecified;
			}
			set {
				this.h_f_b_l_MFieldSpecified = value;
				this.RaisePropertyChanged("h_f_b_l_MSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=468)]
		public double h_f_b_o_M {
			get {
				return this.h_f_b_o_MField;
			}
			set {
				// The value is stored before the name is raised. Reversing these two lines would
				// let listeners read the previous h_f_b_o_M during the notification.
				this.h_f_b_o_MField = value;
				this.RaisePropertyChanged("h_f_b_o_M");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool h_f_b_o_MSpecified {
			get {
				return this.h_f_b_o_MFieldSpecified;
			}
			set {
				this.h_f_b_o_MFieldSpecified = value;
				this.RaisePropertyChanged("h_f_b_o_MSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=469)]
		public double h_f_b_r_M {
			get {
				return this.h_f_b_r_MField;
			}
			set {
				this.h_f_b_r_MField = value;
				this.RaisePropertyChanged("h_f_b_r_M");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool h_f_b_r_MSpecified {
			get {
				return this.h_f_b_r_MFieldSpecified;
			}
			set {
				this.h_f_b_r_MFieldSpecified = value;
				this.RaisePropertyChanged("h_f_b_r_MSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=470)]
		public double h_f_h_M {
			get {
				return this.h_f_h_MField;
			}
			set {
				this.h_f_h_MField = value;
				this.RaisePropertyChanged("h_f_h_M");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool h_f_h_MSpecified {
			get {
				return this.h_f_h_MFieldSpecified;
			}
			set {
				this.h_f_h_MFieldSpecified = value;
				this.RaisePropertyChanged("h_f_h_MSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=471)]
		public double h_f_h_b_M {
			get {
				return this.h_f_h_b_MField;
			}
			set {
				this.h_f_h_b_MField = value;
				this.RaisePropertyChanged("h_f_h_b_M");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool h_f_h_b_MSpecified {
			get {
				return this.h_f_h_b_MFieldSpecified;
			}
			set {
				this.h_f_h_b_MFieldSpecified = value;
				this.RaisePropertyChanged("h_f_h_b_MSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=472)]
		public double h_f_h_t_M {
			get {
				return this.h_f_h_t_MField;
			}
			set {
				this.h_f_h_t_MField = value;
				this.RaisePropertyChanged("h_f_h_t_M");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool h_f_h_t_MSpecified {
			get {
				return this.h_f_h_t_MFieldSpecified;
			}
			set {
				this.h_f_h_t_MFieldSpecified = value;
				this.RaisePropertyChanged("h_f_h_t_MSpecified");
			}
		}
		
		/// <summary>
		/// h_f_i_M, h_f_l_M, h_f_o_M, h_f_r_M and h_f_t_M sit at consecutive Orders 473 to 477.
		/// Inserting a new element among them means renumbering every later Order so that the
		/// sequence stays strictly increasing.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=473)]
		public double h_f_i_M {
			get {
				return this.h_f_i_MField;
			}
			set {
				this.h_f_i_MField = value;
				this.RaisePropertyChanged("h_f_i_M");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool h_f_i_MSpecified {
			get {
				return this.h_f_i_MFieldSpecified;
			}
			set {
				this.h_f_i_MFieldSpecified = value;
				this.RaisePropertyChanged("h_f_i_MSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=474)]
		public double h_f_l_M {
			get {
				return this.h_f_l_MField;
			}
			set {
				this.h_f_l_MField = value;
				this.RaisePropertyChanged("h_f_l_M");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool h_f_l_MSpecified {
			get {
				return this.h_f_l_MFieldSpecified;
			}
			set {
				this.h_f_l_MFieldSpecified = value;
				this.RaisePropertyChanged("h_f_l_MSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=475)]
		public double h_f_o_M {
			get {
				return this.h_f_o_MField;
			}
			set {
				this.h_f_o_MField = value;
				this.RaisePropertyChanged("h_f_o_M");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool h_f_o_MSpecified {
			get {
				return this.h_f_o_MFieldSpecified;
			}
			set {
				this.h_f_o_MFieldSpecified = value;
				this.RaisePropertyChanged("h_f_o_MSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=476)]
		public double h_f_r_M {
			get {
				return this.h_f_r_MField;
			}
			set {
				this.h_f_r_MField = value;
				this.RaisePropertyChanged("h_f_r_M");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool h_f_r_MSpecified {
			get {
				return this.h_f_r_MFieldSpecified;
			}
			set {
				this.h_f_r_MFieldSpecified = value;
				this.RaisePropertyChanged("h_f_r_MSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=477)]
		public double h_f_t_M {
			get {
				return this.h_f_t_MField;
			}
			set {
				this.h_f_t_MField = value;
				this.RaisePropertyChanged("h_f_t_M");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool h_f_t_MSpecified {
			get {
				return this.h_f_t_MFieldSpecified;
			}
			set {
				this.h_f_t_MFieldSpecified = value;
				this.RaisePropertyChanged("h_f_t_MSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=478)]
		public double h_f_t_i_M {
			get {
				return this.h_f_t_i_MField;
			}
			set {
				this.h_f_t_i_MField = value;
				this.RaisePropertyChanged("h_f_t_i_M");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool h_f_t_i_MSpecified {
			get {
				return this.h_f_t_i_MFieldSpecified;
			}
			set {
				this.h_f_t_i_MFieldSpecified = value;
				this.RaisePropertyChanged("h_f_t_i_MSpecified");
			}
		}
		
		/// <summary>
		/// h_f_t_i_M, h_f_t_l_M, h_f_t_o_M and h_f_t_r_M, at Orders 478 to 481, mirror the h_f_b_
		/// group above. Each keeps its own value and flag, and none is derived from the others.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=479)]
		public double h_f_t_l_M {
			get {
				return this.h_f_t_l_MField;
			}
			set {
				this.h_f_t_l_MField = value;
				this.RaisePropertyChanged("h_f_t_l_M");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool h_f_t_l_MSpecified {
			get {
				return this.h_f_t_l_MFieldSpecified;
			}
			set {
				this.h_f_t_l_MFieldSpecified = value;
				this.RaisePropertyChanged("h_f_t_l_MSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=480)]
		public double h_f_t_o_M {
			get {
				return this.h_f_t_o_MField;
			}
			set {
				this.h_f_t_o_MField = value;
				this.RaisePropertyChanged("h_f_t_o_M");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool h_f_t_o_MSpecified {
			get {
				return this.h_f_t_o_MFieldSpecified;
			}
			set {
				this.h_f_t_o_MFieldSpecified = value;
				this.RaisePropertyChanged("h_f_t_o_MSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=481)]
		public double h_f_t_r_M {
			get {
				return this.h_f_t_r_MField;
			}
			set {
				this.h_f_t_r_MField = value;
				this.RaisePropertyChanged("h_f_t_r_M");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool h_f_t_r_MSpecified {
			get {
				return this.h_f_t_r_MFieldSpecified;
			}
			// Turning a flag on without first assigning its value serializes whatever the backing
			// field currently holds. For example, setting h_f_t_r_MSpecified alone on a fresh
			// object writes the field's initial number.
			set {
				this.h_f_t_r_MFieldSpecified = value;
				this.RaisePropertyChanged("h_f_t_r_MSpecified");
			}
		}
		
		/// <summary>
		/// h_i carries Order 482, the highest in this file, so XmlSerializer writes it after
		/// h_f_t_r_M. Its getter and setter behave like every other double here.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=482)]
		public double h_i {
			get {
				return this.h_iField;
			}
			set {
				// This stores the number and then raises h_i by name, the same two steps every
				// setter in the file uses. A handler that reads h_i from inside the call sees the
				// new value.
				this.h_iField = value;
				this.RaisePropertyChanged("h_i");
			}
		}
	}
}
