/*
 * Holds part of the longitudinal reinforcement data of a concrete member-set span as properties
 * that XmlSerializer maps to unqualified XML elements in a fixed order, and raises an
 * INotifyPropertyChanged notification through RaisePropertyChanged in every setter. Each int,
 * double and bool element property is paired with a bool property named after it plus "Specified"
 * and marked XmlIgnore; XmlSerializer reads that flag to decide whether to write the element and
 * sets it when it reads one. The setters never link a value to its flag, so callers must set both.
 * The two auto-diameter lists are stored as int arrays and reach XML only through string
 * properties that join the numbers with spaces on write and split and parse them on read. String
 * properties have no flag; XmlSerializer leaves them out when they are null.
 */
namespace Zennefen.WS.Rfem6.Model
{
    using System.Xml.Serialization;

    public partial class member_set_representative_concrete_longitudinal_reinforcement_span : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// XmlSerializer finds this flag by its name, the element name plus "Specified". XmlIgnore
        /// keeps the flag itself out of the XML. When the flag is false, the
        /// bar_count_uniformly_surrounding_auto_minimum element is not written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_uniformly_surrounding_auto_minimumSpecified {
            get {
                // Returns only the stored flag. It does not check whether the matching value was
                // ever assigned, so a true flag with a default value writes 0.
                return this.bar_count_uniformly_surrounding_auto_minimumFieldSpecified;
            }
            set {
                // The field is stored before the notification is raised, so a handler that reads
                // the property back sees the new value. Every setter in this class keeps that
                // order.
                this.bar_count_uniformly_surrounding_auto_minimumFieldSpecified = value;
                // The notification uses the flag's own name, not the value's name. A listener that
                // wants to know whether an element will be written must watch this name.
                this.RaisePropertyChanged("bar_count_uniformly_surrounding_auto_minimumSpecified");
            }
        }
        
        /// <summary>
        /// Order fixes the position of the element in the written sequence, and XmlSerializer
        /// expects elements in that order on read. A new property must take an Order value that
        /// matches its intended place among the existing numbers.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=44)]
        public int bar_count_uniformly_surrounding_auto_maximum {
            get {
                return this.bar_count_uniformly_surrounding_auto_maximumField;
            }
            set {
                this.bar_count_uniformly_surrounding_auto_maximumField = value;
                this.RaisePropertyChanged("bar_count_uniformly_surrounding_auto_maximum");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_uniformly_surrounding_auto_maximumSpecified {
            get {
                return this.bar_count_uniformly_surrounding_auto_maximumFieldSpecified;
            }
            set {
                this.bar_count_uniformly_surrounding_auto_maximumFieldSpecified = value;
                this.RaisePropertyChanged("bar_count_uniformly_surrounding_auto_maximumSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=45)]
        public int bar_count_uniformly_surrounding_auto_increment {
            get {
                return this.bar_count_uniformly_surrounding_auto_incrementField;
            }
            set {
                this.bar_count_uniformly_surrounding_auto_incrementField = value;
                this.RaisePropertyChanged("bar_count_uniformly_surrounding_auto_increment");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_uniformly_surrounding_auto_incrementSpecified {
            get {
                return this.bar_count_uniformly_surrounding_auto_incrementFieldSpecified;
            }
            set {
                this.bar_count_uniformly_surrounding_auto_incrementFieldSpecified = value;
                this.RaisePropertyChanged("bar_count_uniformly_surrounding_auto_incrementSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=46)]
        public int bar_count_uniformly_surrounding_auto_priority {
            get {
                return this.bar_count_uniformly_surrounding_auto_priorityField;
            }
            set {
                this.bar_count_uniformly_surrounding_auto_priorityField = value;
                this.RaisePropertyChanged("bar_count_uniformly_surrounding_auto_priority");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_uniformly_surrounding_auto_prioritySpecified {
            get {
                return this.bar_count_uniformly_surrounding_auto_priorityFieldSpecified;
            }
            set {
                this.bar_count_uniformly_surrounding_auto_priorityFieldSpecified = value;
                this.RaisePropertyChanged("bar_count_uniformly_surrounding_auto_prioritySpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=47)]
        public int bar_count_line {
            get {
                return this.bar_count_lineField;
            }
            set {
                this.bar_count_lineField = value;
                this.RaisePropertyChanged("bar_count_line");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_lineSpecified {
            get {
                return this.bar_count_lineFieldSpecified;
            }
            set {
                this.bar_count_lineFieldSpecified = value;
                this.RaisePropertyChanged("bar_count_lineSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=48)]
        public int bar_count_line_calculated {
            get {
                return this.bar_count_line_calculatedField;
            }
            set {
                this.bar_count_line_calculatedField = value;
                this.RaisePropertyChanged("bar_count_line_calculated");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_line_calculatedSpecified {
            get {
                return this.bar_count_line_calculatedFieldSpecified;
            }
            set {
                this.bar_count_line_calculatedFieldSpecified = value;
                this.RaisePropertyChanged("bar_count_line_calculatedSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=49)]
        public bool bar_count_line_auto_enabled {
            get {
                return this.bar_count_line_auto_enabledField;
            }
            set {
                this.bar_count_line_auto_enabledField = value;
                this.RaisePropertyChanged("bar_count_line_auto_enabled");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_line_auto_enabledSpecified {
            get {
                return this.bar_count_line_auto_enabledFieldSpecified;
            }
            set {
                this.bar_count_line_auto_enabledFieldSpecified = value;
                this.RaisePropertyChanged("bar_count_line_auto_enabledSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=50)]
        public int bar_count_line_auto_minimum {
            get {
                return this.bar_count_line_auto_minimumField;
            }
            set {
                this.bar_count_line_auto_minimumField = value;
                this.RaisePropertyChanged("bar_count_line_auto_minimum");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_line_auto_minimumSpecified {
            get {
                return this.bar_count_line_auto_minimumFieldSpecified;
            }
            set {
                this.bar_count_line_auto_minimumFieldSpecified = value;
                this.RaisePropertyChanged("bar_count_line_auto_minimumSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=51)]
        public int bar_count_line_auto_maximum {
            get {
                return this.bar_count_line_auto_maximumField;
            }
            set {
                this.bar_count_line_auto_maximumField = value;
                this.RaisePropertyChanged("bar_count_line_auto_maximum");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_line_auto_maximumSpecified {
            get {
                return this.bar_count_line_auto_maximumFieldSpecified;
            }
            set {
                this.bar_count_line_auto_maximumFieldSpecified = value;
                this.RaisePropertyChanged("bar_count_line_auto_maximumSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=52)]
        public int bar_count_line_auto_increment {
            get {
                return this.bar_count_line_auto_incrementField;
            }
            set {
                this.bar_count_line_auto_incrementField = value;
                this.RaisePropertyChanged("bar_count_line_auto_increment");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_line_auto_incrementSpecified {
            get {
                return this.bar_count_line_auto_incrementFieldSpecified;
            }
            set {
                this.bar_count_line_auto_incrementFieldSpecified = value;
                this.RaisePropertyChanged("bar_count_line_auto_incrementSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=53)]
        public int bar_count_line_auto_priority {
            get {
                return this.bar_count_line_auto_priorityField;
            }
            set {
                this.bar_count_line_auto_priorityField = value;
                this.RaisePropertyChanged("bar_count_line_auto_priority");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_line_auto_prioritySpecified {
            get {
                return this.bar_count_line_auto_priorityFieldSpecified;
            }
            set {
                this.bar_count_line_auto_priorityFieldSpecified = value;
                this.RaisePropertyChanged("bar_count_line_auto_prioritySpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=54)]
        public int bar_count_corner {
            get {
                return this.bar_count_cornerField;
            }
            set {
                this.bar_count_cornerField = value;
                this.RaisePropertyChanged("bar_count_corner");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_cornerSpecified {
            get {
                return this.bar_count_cornerFieldSpecified;
            }
            set {
                this.bar_count_cornerFieldSpecified = value;
                this.RaisePropertyChanged("bar_count_cornerSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=55)]
        public double bar_size_designation_symmetrical {
            get {
                return this.bar_size_designation_symmetricalField;
            }
            set {
                this.bar_size_designation_symmetricalField = value;
                this.RaisePropertyChanged("bar_size_designation_symmetrical");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_size_designation_symmetricalSpecified {
            get {
                return this.bar_size_designation_symmetricalFieldSpecified;
            }
            set {
                this.bar_size_designation_symmetricalFieldSpecified = value;
                this.RaisePropertyChanged("bar_size_designation_symmetricalSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=56)]
        public bar_size_designation_symmetrical_calculated_type bar_size_designation_symmetrical_calculated_type {
            get {
                return this.bar_size_designation_symmetrical_calculated_typeField;
            }
            set {
                this.bar_size_designation_symmetrical_calculated_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_symmetrical_calculated_type");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_size_designation_symmetrical_calculated_typeSpecified {
            get {
                return this.bar_size_designation_symmetrical_calculated_typeFieldSpecified;
            }
            set {
                this.bar_size_designation_symmetrical_calculated_typeFieldSpecified = value;
                this.RaisePropertyChanged("bar_size_designation_symmetrical_calculated_typeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=57)]
        public double bar_diameter_symmetrical {
            get {
                return this.bar_diameter_symmetricalField;
            }
            set {
                this.bar_diameter_symmetricalField = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_symmetricalSpecified {
            get {
                return this.bar_diameter_symmetricalFieldSpecified;
            }
            set {
                this.bar_diameter_symmetricalFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_symmetricalSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=58)]
        public double bar_diameter_symmetrical_calculated {
            get {
                return this.bar_diameter_symmetrical_calculatedField;
            }
            set {
                this.bar_diameter_symmetrical_calculatedField = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_calculated");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_symmetrical_calculatedSpecified {
            get {
                return this.bar_diameter_symmetrical_calculatedFieldSpecified;
            }
            set {
                this.bar_diameter_symmetrical_calculatedFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_calculatedSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=59)]
        public bool bar_diameter_symmetrical_auto_enabled {
            get {
                return this.bar_diameter_symmetrical_auto_enabledField;
            }
            set {
                this.bar_diameter_symmetrical_auto_enabledField = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_enabled");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_symmetrical_auto_enabledSpecified {
            get {
                return this.bar_diameter_symmetrical_auto_enabledFieldSpecified;
            }
            set {
                this.bar_diameter_symmetrical_auto_enabledFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_enabledSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=60)]
        public string bar_size_designation_symmetrical_auto_minimum_type {
            get {
                return this.bar_size_designation_symmetrical_auto_minimum_typeField;
            }
            set {
                this.bar_size_designation_symmetrical_auto_minimum_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_symmetrical_auto_minimum_type");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=61)]
        public double bar_diameter_symmetrical_auto_minimum {
            get {
                return this.bar_diameter_symmetrical_auto_minimumField;
            }
            set {
                this.bar_diameter_symmetrical_auto_minimumField = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_minimum");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_symmetrical_auto_minimumSpecified {
            get {
                return this.bar_diameter_symmetrical_auto_minimumFieldSpecified;
            }
            set {
                this.bar_diameter_symmetrical_auto_minimumFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_minimumSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=62)]
        public string bar_size_designation_symmetrical_auto_maximum_type {
            get {
                return this.bar_size_designation_symmetrical_auto_maximum_typeField;
            }
            set {
                this.bar_size_designation_symmetrical_auto_maximum_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_symmetrical_auto_maximum_type");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=63)]
        public double bar_diameter_symmetrical_auto_maximum {
            get {
                return this.bar_diameter_symmetrical_auto_maximumField;
            }
            set {
                this.bar_diameter_symmetrical_auto_maximumField = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_maximum");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_symmetrical_auto_maximumSpecified {
            get {
                return this.bar_diameter_symmetrical_auto_maximumFieldSpecified;
            }
            set {
                this.bar_diameter_symmetrical_auto_maximumFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_maximumSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=64)]
        public bool bar_diameter_symmetrical_auto_diameters_enabled {
            get {
                return this.bar_diameter_symmetrical_auto_diameters_enabledField;
            }
            set {
                this.bar_diameter_symmetrical_auto_diameters_enabledField = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_diameters_enabled");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_symmetrical_auto_diameters_enabledSpecified {
            get {
                return this.bar_diameter_symmetrical_auto_diameters_enabledFieldSpecified;
            }
            set {
                this.bar_diameter_symmetrical_auto_diameters_enabledFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_diameters_enabledSpecified");
            }
        }
        
        /// <summary>
        /// Serialization passes through this string property, which writes the element under the
        /// name bar_diameter_symmetrical_auto_diameters. The int array it wraps is XmlIgnore, so
        /// this string is the only way the list enters or leaves XML.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("bar_diameter_symmetrical_auto_diameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=65)]
        public string bar_diameter_symmetrical_auto_diameters_string {
            get {
                // A null array and an empty array both fall through to an empty string. Reading
                // that back yields an empty array, so null does not survive a round trip.
                if ((this.bar_diameter_symmetrical_auto_diametersField != null
                            && (this.bar_diameter_symmetrical_auto_diametersField.Length != 0))) {
                    // Joins with single spaces. For example, [12, 16, 20] becomes "12 16 20".
                    return string.Join(" ", this.bar_diameter_symmetrical_auto_diametersField);
                }
                return string.Empty;
            }
            set {
                // A null value is treated as empty text, so the setter always ends with an array
                // and never with null.
                if (value == null) {
                    value = string.Empty;
                }
                System.Collections.Generic.List<int> result = new System.Collections.Generic.List<int>();
                // Splits on single spaces only. Two spaces in a row produce an empty token: "12
                // 16" gives "12", "", "16".
                string[] split = value.Split(' ');
                int item;
                foreach (string str in split) {
                    // Tokens that do not parse as int are dropped silently, with no error. "8 x
                    // 10" yields [8, 10], the empty token from a double space is skipped, "12\t16"
                    // is one token and fails, and a number beyond the int range is also dropped.
                    if (int.TryParse(str, out item)) {
                        result.Add(item);
                    }
                }
                // Always stores a new array built from the parsed tokens. For empty or null text,
                // that array has length zero.
                this.bar_diameter_symmetrical_auto_diametersField = result.ToArray();
                // The notification uses the int array property's name, not this string property's
                // name. Listeners bound to the array see the change, and no separate event fires
                // for the string view.
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_diameters");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] bar_diameter_symmetrical_auto_diameters {
            get {
                return this.bar_diameter_symmetrical_auto_diametersField;
            }
            set {
                // Stores the caller's array reference as is. Later changes to its elements are not
                // notified, but they do appear in the string that gets serialized.
                this.bar_diameter_symmetrical_auto_diametersField = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_diameters");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=66)]
        public int bar_diameter_symmetrical_auto_priority {
            get {
                return this.bar_diameter_symmetrical_auto_priorityField;
            }
            set {
                this.bar_diameter_symmetrical_auto_priorityField = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_priority");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_symmetrical_auto_prioritySpecified {
            get {
                return this.bar_diameter_symmetrical_auto_priorityFieldSpecified;
            }
            set {
                this.bar_diameter_symmetrical_auto_priorityFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_prioritySpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=67)]
        public string bar_size_designation_unsymmetrical_at_side_type {
            get {
                return this.bar_size_designation_unsymmetrical_at_side_typeField;
            }
            set {
                this.bar_size_designation_unsymmetrical_at_side_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_at_side_type");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=68)]
        public double bar_diameter_unsymmetrical_at_side {
            get {
                return this.bar_diameter_unsymmetrical_at_sideField;
            }
            set {
                this.bar_diameter_unsymmetrical_at_sideField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_at_side");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_unsymmetrical_at_sideSpecified {
            get {
                return this.bar_diameter_unsymmetrical_at_sideFieldSpecified;
            }
            set {
                this.bar_diameter_unsymmetrical_at_sideFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_at_sideSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=69)]
        public double bar_size_designation_unsymmetrical_top_side {
            get {
                return this.bar_size_designation_unsymmetrical_top_sideField;
            }
            set {
                this.bar_size_designation_unsymmetrical_top_sideField = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_top_side");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_size_designation_unsymmetrical_top_sideSpecified {
            get {
                return this.bar_size_designation_unsymmetrical_top_sideFieldSpecified;
            }
            set {
                this.bar_size_designation_unsymmetrical_top_sideFieldSpecified = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_top_sideSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=70)]
        public bar_size_designation_unsymmetrical_top_side_calculated_type bar_size_designation_unsymmetrical_top_side_calculated_type {
            get {
                return this.bar_size_designation_unsymmetrical_top_side_calculated_typeField;
            }
            set {
                this.bar_size_designation_unsymmetrical_top_side_calculated_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_top_side_calculated_type");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_size_designation_unsymmetrical_top_side_calculated_typeSpecified {
            get {
                return this.bar_size_designation_unsymmetrical_top_side_calculated_typeFieldSpecified;
            }
            set {
                this.bar_size_designation_unsymmetrical_top_side_calculated_typeFieldSpecified = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_top_side_calculated_typeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=71)]
        public double bar_diameter_unsymmetrical_top_side {
            get {
                return this.bar_diameter_unsymmetrical_top_sideField;
            }
            set {
                this.bar_diameter_unsymmetrical_top_sideField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_unsymmetrical_top_sideSpecified {
            get {
                return this.bar_diameter_unsymmetrical_top_sideFieldSpecified;
            }
            set {
                this.bar_diameter_unsymmetrical_top_sideFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_sideSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=72)]
        public double bar_diameter_unsymmetrical_top_side_calculated {
            get {
                return this.bar_diameter_unsymmetrical_top_side_calculatedField;
            }
            set {
                this.bar_diameter_unsymmetrical_top_side_calculatedField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_calculated");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_unsymmetrical_top_side_calculatedSpecified {
            get {
                return this.bar_diameter_unsymmetrical_top_side_calculatedFieldSpecified;
            }
            set {
                this.bar_diameter_unsymmetrical_top_side_calculatedFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_calculatedSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=73)]
        public bool bar_diameter_unsymmetrical_top_side_auto_enabled {
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_enabledField;
            }
            set {
                this.bar_diameter_unsymmetrical_top_side_auto_enabledField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_enabled");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_unsymmetrical_top_side_auto_enabledSpecified {
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_enabledFieldSpecified;
            }
            set {
                this.bar_diameter_unsymmetrical_top_side_auto_enabledFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_enabledSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=74)]
        public string bar_size_designation_unsymmetrical_top_side_auto_minimum_type {
            get {
                return this.bar_size_designation_unsymmetrical_top_side_auto_minimum_typeField;
            }
            set {
                this.bar_size_designation_unsymmetrical_top_side_auto_minimum_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_top_side_auto_minimum_type");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=75)]
        public double bar_diameter_unsymmetrical_top_side_auto_minimum {
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_minimumField;
            }
            set {
                this.bar_diameter_unsymmetrical_top_side_auto_minimumField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_minimum");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_unsymmetrical_top_side_auto_minimumSpecified {
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_minimumFieldSpecified;
            }
            set {
                this.bar_diameter_unsymmetrical_top_side_auto_minimumFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_minimumSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=76)]
        public string bar_size_designation_unsymmetrical_top_side_auto_maximum_type {
            get {
                return this.bar_size_designation_unsymmetrical_top_side_auto_maximum_typeField;
            }
            set {
                this.bar_size_designation_unsymmetrical_top_side_auto_maximum_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_top_side_auto_maximum_type");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=77)]
        public double bar_diameter_unsymmetrical_top_side_auto_maximum {
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_maximumField;
            }
            set {
                this.bar_diameter_unsymmetrical_top_side_auto_maximumField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_maximum");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_unsymmetrical_top_side_auto_maximumSpecified {
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_maximumFieldSpecified;
            }
            set {
                this.bar_diameter_unsymmetrical_top_side_auto_maximumFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_maximumSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=78)]
        public bool bar_diameter_unsymmetrical_top_side_auto_diameters_enabled {
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_diameters_enabledField;
            }
            set {
                this.bar_diameter_unsymmetrical_top_side_auto_diameters_enabledField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_diameters_enabled");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_unsymmetrical_top_side_auto_diameters_enabledSpecified {
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_diameters_enabledFieldSpecified;
            }
            set {
                this.bar_diameter_unsymmetrical_top_side_auto_diameters_enabledFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_diameters_enabledSpecified");
            }
        }
        
        /// <summary>
        /// Works like the symmetrical diameter bridge, but on its own array. Converting text here
        /// never touches the symmetrical list.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("bar_diameter_unsymmetrical_top_side_auto_diameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=79)]
        public string bar_diameter_unsymmetrical_top_side_auto_diameters_string {
            get {
                // Returns an empty string for a null or empty array. For example, [10, 12] becomes
                // "10 12".
                if ((this.bar_diameter_unsymmetrical_top_side_auto_diametersField != null
                            && (this.bar_diameter_unsymmetrical_top_side_auto_diametersField.Length != 0))) {
                    return string.Join(" ", this.bar_diameter_unsymmetrical_top_side_auto_diametersField);
                }
                return string.Empty;
            }
            set {
                // Null text becomes empty text, so the array is replaced by an empty one, never by
                // null.
                if (value == null) {
                    value = string.Empty;
                }
                System.Collections.Generic.List<int> result = new System.Collections.Generic.List<int>();
                string[] split = value.Split(' ');
                int item;
                foreach (string str in split) {
                    // Each token that fails to parse is skipped. "10 abc 14" stores [10, 14].
                    if (int.TryParse(str, out item)) {
                        result.Add(item);
                    }
                }
                this.bar_diameter_unsymmetrical_top_side_auto_diametersField = result.ToArray();
                // The event is raised under the array property's name, matching what the array
                // setter raises.
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_diameters");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] bar_diameter_unsymmetrical_top_side_auto_diameters {
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_diametersField;
            }
            set {
                // Keeps the caller's array reference. Changing its elements afterwards raises no
                // notification.
                this.bar_diameter_unsymmetrical_top_side_auto_diametersField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_diameters");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=80)]
        public int bar_diameter_unsymmetrical_top_side_auto_priority {
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_priorityField;
            }
            set {
                this.bar_diameter_unsymmetrical_top_side_auto_priorityField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_priority");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_unsymmetrical_top_side_auto_prioritySpecified {
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_priorityFieldSpecified;
            }
            set {
                this.bar_diameter_unsymmetrical_top_side_auto_priorityFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_prioritySpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=81)]
        public double bar_size_designation_unsymmetrical_bottom_side {
            get {
                return this.bar_size_designation_unsymmetrical_bottom_sideField;
            }
            set {
                this.bar_size_designation_unsymmetrical_bottom_sideField = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_bottom_side");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_size_designation_unsymmetrical_bottom_sideSpecified {
            get {
                return this.bar_size_designation_unsymmetrical_bottom_sideFieldSpecified;
            }
            set {
                this.bar_size_designation_unsymmetrical_bottom_sideFieldSpecified = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_bottom_sideSpecified");
            }
        }
    }
}
