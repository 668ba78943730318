/*
 * Stores forty-five values for one longitudinal reinforcement item (doubles, ints, bools and
 * enums) as XML-serializable properties, each paired with a bool flag whose name adds Specified.
 * Every value property reads and writes its own backing field, and on set passes its exact name to
 * RaisePropertyChanged after the field is stored; each flag property follows the same pattern
 * under its own name. XmlSerializer writes the value elements without a namespace, in ascending
 * Order from 160 to 204, and uses each Specified flag to decide whether that element is emitted
 * and to record whether it was read. Setting a value never sets its flag, so a caller who wants a
 * value sent must set both properties of the pair.
 */
using System.Xml.Serialization;

namespace Zennefen.WS.Rfem6.Model {
    public partial class member_representative_concrete_longitudinal_reinforcement_items : object, System.ComponentModel.INotifyPropertyChanged {

        /// <summary>
        /// Order 160 makes XmlSerializer write this element after every element of the class with a
        /// lower Order. Once any serialized member of a class sets Order, all of them must, so any
        /// new member added here needs an Order that places it correctly among 160 to 204.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 160)]
        public double reinforcement_area_unsymmetrical_bottom_side {
            // Returns the stored field unchanged. A double that was never assigned reads as 0,
            // which cannot be told apart from a real zero unless the matching Specified flag is
            // checked.
            get {
                return this.reinforcement_area_unsymmetrical_bottom_sideField;
            }
            // The field is stored before the notification, so a PropertyChanged handler that reads
            // the property back already sees the new value. Reversing the two lines would hand
            // handlers the old value.
            set {
                this.reinforcement_area_unsymmetrical_bottom_sideField = value;
                // The literal must match the property name exactly, because listeners receive only
                // this string. Renaming the property without changing the literal leaves handlers
                // waiting on a name that is never raised.
                this.RaisePropertyChanged("reinforcement_area_unsymmetrical_bottom_side");
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps this flag out of the XML itself, while XmlSerializer still pairs it with
        /// the property whose name lacks the Specified suffix. A false flag omits that element on
        /// write, and reading the element sets the flag to true.
        /// </summary>
        [XmlIgnore]
        public bool reinforcement_area_unsymmetrical_bottom_sideSpecified {
            get {
                return this.reinforcement_area_unsymmetrical_bottom_sideFieldSpecified;
            }
            // Changing the flag leaves the stored area untouched, and clearing it does not reset
            // the value to 0; the flag only decides whether the value is written.
            set {
                this.reinforcement_area_unsymmetrical_bottom_sideFieldSpecified = value;
                this.RaisePropertyChanged("reinforcement_area_unsymmetrical_bottom_sideSpecified");
            }
        }

        /// <summary>
        /// Example: setting this to 0.002 while reinforcement_area_top_sideSpecified stays false
        /// gives XML with no reinforcement_area_top_side element, so the 0.002 never reaches the
        /// receiver. Setting the flag to true afterwards sends it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 161)]
        public double reinforcement_area_top_side {
            get {
                return this.reinforcement_area_top_sideField;
            }
            set {
                // No equality check comes before the notification, so assigning the current value
                // again still raises a change for this name.
                this.reinforcement_area_top_sideField = value;
                this.RaisePropertyChanged("reinforcement_area_top_side");
            }
        }
        
        /// <summary>
        /// After deserialization this flag is true only if the incoming XML held the top-side
        /// element. If the element is absent, the flag stays false and the value stays at its
        /// default of 0.
        /// </summary>
        [XmlIgnore]
        public bool reinforcement_area_top_sideSpecified {
            get {
                return this.reinforcement_area_top_sideFieldSpecified;
            }
            set {
                this.reinforcement_area_top_sideFieldSpecified = value;
                this.RaisePropertyChanged("reinforcement_area_top_sideSpecified");
            }
        }

        /// <summary>
        /// Written at Order 162, directly after the top-side value. XmlSerializer formats doubles
        /// through XmlConvert, so NaN and the infinities are written as NaN, INF and -INF rather
        /// than causing an error.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 162)]
        public double reinforcement_area_bottom_side {
            get {
                return this.reinforcement_area_bottom_sideField;
            }
            set {
                this.reinforcement_area_bottom_sideField = value;
                this.RaisePropertyChanged("reinforcement_area_bottom_side");
            }
        }
        
        /// <summary>
        /// This setter raises a notification under its own name, so a bound view sees a presence
        /// change separately from a change to the value itself.
        /// </summary>
        [XmlIgnore]
        public bool reinforcement_area_bottom_sideSpecified {
            get {
                return this.reinforcement_area_bottom_sideFieldSpecified;
            }
            set {
                this.reinforcement_area_bottom_sideFieldSpecified = value;
                this.RaisePropertyChanged("reinforcement_area_bottom_sideSpecified");
            }
        }

        /// <summary>
        /// Like the other area values, this is a plain double with no range check. Zero or negative
        /// areas are stored and written exactly as given.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 163)]
        public double reinforcement_area_uniformly_surrounding {
            get {
                return this.reinforcement_area_uniformly_surroundingField;
            }
            set {
                this.reinforcement_area_uniformly_surroundingField = value;
                this.RaisePropertyChanged("reinforcement_area_uniformly_surrounding");
            }
        }
        
        /// <summary>
        /// Clearing this flag drops the element from the next serialization but keeps the stored
        /// double. Setting the flag back to true sends the old value again.
        /// </summary>
        [XmlIgnore]
        public bool reinforcement_area_uniformly_surroundingSpecified {
            get {
                return this.reinforcement_area_uniformly_surroundingFieldSpecified;
            }
            set {
                this.reinforcement_area_uniformly_surroundingFieldSpecified = value;
                this.RaisePropertyChanged("reinforcement_area_uniformly_surroundingSpecified");
            }
        }

        /// <summary>
        /// Order 164. This value is independent of the other area properties; nothing in this class
        /// recomputes it or checks it against them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 164)]
        public double reinforcement_area_line {
            get {
                return this.reinforcement_area_lineField;
            }
            set {
                this.reinforcement_area_lineField = value;
                this.RaisePropertyChanged("reinforcement_area_line");
            }
        }
        
        /// <summary>
        /// The getter and setter only move the flag into and out of its field; whether the
        /// line-area element appears in output depends on this flag alone.
        /// </summary>
        [XmlIgnore]
        public bool reinforcement_area_lineSpecified {
            get {
                return this.reinforcement_area_lineFieldSpecified;
            }
            set {
                this.reinforcement_area_lineFieldSpecified = value;
                this.RaisePropertyChanged("reinforcement_area_lineSpecified");
            }
        }

        /// <summary>
        /// During deserialization XmlSerializer assigns through this setter, so
        /// RaisePropertyChanged fires for every element read, not only for changes a caller makes.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 165)]
        public double reinforcement_area_single {
            get {
                return this.reinforcement_area_singleField;
            }
            set {
                this.reinforcement_area_singleField = value;
                this.RaisePropertyChanged("reinforcement_area_single");
            }
        }
        
        /// <summary>
        /// For an outgoing value, both members of the pair must be set: assign
        /// reinforcement_area_single, then set this flag to true. Order between the two assignments
        /// does not matter for serialization.
        /// </summary>
        [XmlIgnore]
        public bool reinforcement_area_singleSpecified {
            get {
                return this.reinforcement_area_singleFieldSpecified;
            }
            set {
                this.reinforcement_area_singleFieldSpecified = value;
                this.RaisePropertyChanged("reinforcement_area_singleSpecified");
            }
        }

        /// <summary>
        /// Order 166 puts this element after the single-area element and before the total. The
        /// element name comes from the property name because the attribute gives no ElementName, so
        /// renaming the property also renames the XML element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 166)]
        public double reinforcement_area_corner {
            get {
                return this.reinforcement_area_cornerField;
            }
            set {
                this.reinforcement_area_cornerField = value;
                this.RaisePropertyChanged("reinforcement_area_corner");
            }
        }
        
        /// <summary>
        /// An unassigned corner area reads 0 with this flag false, and in that state the element is
        /// left out of the output entirely.
        /// </summary>
        [XmlIgnore]
        public bool reinforcement_area_cornerSpecified {
            get {
                return this.reinforcement_area_cornerFieldSpecified;
            }
            set {
                this.reinforcement_area_cornerFieldSpecified = value;
                this.RaisePropertyChanged("reinforcement_area_cornerSpecified");
            }
        }

        /// <summary>
        /// The total is stored as given and is not derived from the other area values here. Setting
        /// any of them leaves this total unchanged, and setting the total changes none of them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 167)]
        public double reinforcement_area_total {
            get {
                return this.reinforcement_area_totalField;
            }
            set {
                this.reinforcement_area_totalField = value;
                this.RaisePropertyChanged("reinforcement_area_total");
            }
        }
        
        /// <summary>
        /// Ends the run of area pairs at Orders 160 to 167; each of these flags works alone, so one
        /// area can be sent while the others are omitted.
        /// </summary>
        [XmlIgnore]
        public bool reinforcement_area_totalSpecified {
            get {
                return this.reinforcement_area_totalFieldSpecified;
            }
            set {
                this.reinforcement_area_totalFieldSpecified = value;
                this.RaisePropertyChanged("reinforcement_area_totalSpecified");
            }
        }

        /// <summary>
        /// An enum-typed element. XmlSerializer writes the member's name, or its XmlEnum name if
        /// one is declared. A value that is not a declared member makes serialization throw.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 168)]
        public member_representative_concrete_longitudinal_reinforcement_items_span_position_reference_type span_position_reference_type {
            get {
                return this.span_position_reference_typeField;
            }
            set {
                this.span_position_reference_typeField = value;
                this.RaisePropertyChanged("span_position_reference_type");
            }
        }
        
        /// <summary>
        /// An unassigned enum field holds the enum's zero value. Because that value is written only
        /// when this flag is true, the receiver can tell a missing reference type from the zero
        /// member.
        /// </summary>
        [XmlIgnore]
        public bool span_position_reference_typeSpecified {
            get {
                return this.span_position_reference_typeFieldSpecified;
            }
            set {
                this.span_position_reference_typeFieldSpecified = value;
                this.RaisePropertyChanged("span_position_reference_typeSpecified");
            }
        }

        /// <summary>
        /// An int element. On read, text that is not a whole number or lies outside the Int32 range
        /// makes deserialization fail; the value is not clamped.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 169)]
        public int span_position_reference_internal_node {
            get {
                return this.span_position_reference_internal_nodeField;
            }
            set {
                this.span_position_reference_internal_nodeField = value;
                this.RaisePropertyChanged("span_position_reference_internal_node");
            }
        }
        
        /// <summary>
        /// Like every flag here, this one is set to true by XmlSerializer when the element is read.
        /// Code that builds an object by hand must set it itself.
        /// </summary>
        [XmlIgnore]
        public bool span_position_reference_internal_nodeSpecified {
            get {
                return this.span_position_reference_internal_nodeFieldSpecified;
            }
            set {
                this.span_position_reference_internal_nodeFieldSpecified = value;
                this.RaisePropertyChanged("span_position_reference_internal_nodeSpecified");
            }
        }

        /// <summary>
        /// Order 170. The double has no range check and no link to the absolute value at Order 171,
        /// so updating one leaves the other as it was.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 170)]
        public double span_position_reference_x_location_relative {
            get {
                return this.span_position_reference_x_location_relativeField;
            }
            set {
                this.span_position_reference_x_location_relativeField = value;
                this.RaisePropertyChanged("span_position_reference_x_location_relative");
            }
        }
        
        /// <summary>
        /// Relative and absolute locations have separate flags, so either one, both or neither can
        /// be written.
        /// </summary>
        [XmlIgnore]
        public bool span_position_reference_x_location_relativeSpecified {
            get {
                return this.span_position_reference_x_location_relativeFieldSpecified;
            }
            set {
                this.span_position_reference_x_location_relativeFieldSpecified = value;
                this.RaisePropertyChanged("span_position_reference_x_location_relativeSpecified");
            }
        }

        /// <summary>
        /// Stored and written independently of the relative location above. Setting both to values
        /// that disagree is accepted without complaint.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 171)]
        public double span_position_reference_x_location_absolute {
            get {
                return this.span_position_reference_x_location_absoluteField;
            }
            set {
                this.span_position_reference_x_location_absoluteField = value;
                this.RaisePropertyChanged("span_position_reference_x_location_absolute");
            }
        }
        
        /// <summary>
        /// Set this to true only for the location form that should actually be sent; a stale
        /// absolute value stays hidden while the flag is false.
        /// </summary>
        [XmlIgnore]
        public bool span_position_reference_x_location_absoluteSpecified {
            get {
                return this.span_position_reference_x_location_absoluteFieldSpecified;
            }
            set {
                this.span_position_reference_x_location_absoluteFieldSpecified = value;
                this.RaisePropertyChanged("span_position_reference_x_location_absoluteSpecified");
            }
        }

        /// <summary>
        /// Another enum element, at Order 172. Like every value here, its setter neither validates
        /// the member nor sets the Specified flag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 172)]
        public member_representative_concrete_longitudinal_reinforcement_items_span_position_definition_format_type span_position_definition_format_type {
            get {
                return this.span_position_definition_format_typeField;
            }
            set {
                this.span_position_definition_format_typeField = value;
                this.RaisePropertyChanged("span_position_definition_format_type");
            }
        }
        
        /// <summary>
        /// If this flag is left false, the format enum is not written even when the field holds a
        /// deliberately chosen member.
        /// </summary>
        [XmlIgnore]
        public bool span_position_definition_format_typeSpecified {
            get {
                return this.span_position_definition_format_typeFieldSpecified;
            }
            set {
                this.span_position_definition_format_typeFieldSpecified = value;
                this.RaisePropertyChanged("span_position_definition_format_typeSpecified");
            }
        }

        /// <summary>
        /// Order 173 starts the start-of-span group, which runs to Order 181. The plain relative
        /// and absolute values come first, then the bool, then the calculated, minimum and maximum
        /// values.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 173)]
        public double span_start_relative {
            get {
                return this.span_start_relativeField;
            }
            set {
                this.span_start_relativeField = value;
                this.RaisePropertyChanged("span_start_relative");
            }
        }
        
        /// <summary>
        /// Setting span_start_relative without this flag leaves the XML unchanged, which is a
        /// frequent source of values that seem to vanish.
        /// </summary>
        [XmlIgnore]
        public bool span_start_relativeSpecified {
            get {
                return this.span_start_relativeFieldSpecified;
            }
            set {
                this.span_start_relativeFieldSpecified = value;
                this.RaisePropertyChanged("span_start_relativeSpecified");
            }
        }

        /// <summary>
        /// A second double for the same start, written at Order 174. It is not recomputed when
        /// span_start_relative changes.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 174)]
        public double span_start_absolute {
            get {
                return this.span_start_absoluteField;
            }
            set {
                this.span_start_absoluteField = value;
                this.RaisePropertyChanged("span_start_absolute");
            }
        }
        
        /// <summary>
        /// Reading XML that carries only the relative start leaves this flag false and
        /// span_start_absolute at 0.
        /// </summary>
        [XmlIgnore]
        public bool span_start_absoluteSpecified {
            get {
                return this.span_start_absoluteFieldSpecified;
            }
            set {
                this.span_start_absoluteFieldSpecified = value;
                this.RaisePropertyChanged("span_start_absoluteSpecified");
            }
        }

        /// <summary>
        /// A bool element. False is also the unassigned default, so
        /// span_start_auto_enabledSpecified is the only way to tell a deliberate false from a
        /// missing value. XmlSerializer writes the value as true or false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 175)]
        public bool span_start_auto_enabled {
            get {
                return this.span_start_auto_enabledField;
            }
            set {
                this.span_start_auto_enabledField = value;
                this.RaisePropertyChanged("span_start_auto_enabled");
            }
        }
        
        /// <summary>
        /// To send an explicit false, this flag must be true. With the flag false, the element is
        /// omitted rather than written as false.
        /// </summary>
        [XmlIgnore]
        public bool span_start_auto_enabledSpecified {
            get {
                return this.span_start_auto_enabledFieldSpecified;
            }
            set {
                this.span_start_auto_enabledFieldSpecified = value;
                this.RaisePropertyChanged("span_start_auto_enabledSpecified");
            }
        }

        /// <summary>
        /// This value and the minimum and maximum that follow are three separate stored doubles. No
        /// code here enforces minimum ≤ calculated ≤ maximum; for example, 0.4 with bounds 0.1 and
        /// 0.3 is kept and written unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 176)]
        public double span_start_relative_auto_calculated {
            get {
                return this.span_start_relative_auto_calculatedField;
            }
            set {
                this.span_start_relative_auto_calculatedField = value;
                this.RaisePropertyChanged("span_start_relative_auto_calculated");
            }
        }
        
        /// <summary>
        /// Presence of the calculated value does not depend on span_start_auto_enabled; each of the
        /// two has its own flag.
        /// </summary>
        [XmlIgnore]
        public bool span_start_relative_auto_calculatedSpecified {
            get {
                return this.span_start_relative_auto_calculatedFieldSpecified;
            }
            set {
                this.span_start_relative_auto_calculatedFieldSpecified = value;
                this.RaisePropertyChanged("span_start_relative_auto_calculatedSpecified");
            }
        }

        /// <summary>
        /// Order 177. Like the maximum at 178, it is a plain double, and a minimum larger than the
        /// maximum is stored as given.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 177)]
        public double span_start_relative_auto_minimum {
            get {
                return this.span_start_relative_auto_minimumField;
            }
            set {
                this.span_start_relative_auto_minimumField = value;
                this.RaisePropertyChanged("span_start_relative_auto_minimum");
            }
        }
        
        /// <summary>
        /// Clearing this flag removes only the minimum from the output; the calculated value and
        /// the maximum keep their own flags.
        /// </summary>
        [XmlIgnore]
        public bool span_start_relative_auto_minimumSpecified {
            get {
                return this.span_start_relative_auto_minimumFieldSpecified;
            }
            set {
                this.span_start_relative_auto_minimumFieldSpecified = value;
                this.RaisePropertyChanged("span_start_relative_auto_minimumSpecified");
            }
        }

        /// <summary>
        /// Completes the relative triple at Orders 176 to 178; the absolute triple at 179 to 181
        /// has the same three members in the same order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 178)]
        public double span_start_relative_auto_maximum {
            get {
                return this.span_start_relative_auto_maximumField;
            }
            set {
                this.span_start_relative_auto_maximumField = value;
                this.RaisePropertyChanged("span_start_relative_auto_maximum");
            }
        }
        
        /// <summary>
        /// Setting the maximum and forgetting this flag sends the minimum without its upper
        /// partner.
        /// </summary>
        [XmlIgnore]
        public bool span_start_relative_auto_maximumSpecified {
            get {
                return this.span_start_relative_auto_maximumFieldSpecified;
            }
            set {
                this.span_start_relative_auto_maximumFieldSpecified = value;
                this.RaisePropertyChanged("span_start_relative_auto_maximumSpecified");
            }
        }

        /// <summary>
        /// Order 179 opens the absolute counterpart of the relative triple. No value here is
        /// converted from or checked against span_start_relative_auto_calculated.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 179)]
        public double span_start_absolute_auto_calculated {
            get {
                return this.span_start_absolute_auto_calculatedField;
            }
            set {
                this.span_start_absolute_auto_calculatedField = value;
                this.RaisePropertyChanged("span_start_absolute_auto_calculated");
            }
        }
        
        /// <summary>
        /// Set by XmlSerializer on read and by callers on write; nothing in the value setter above
        /// touches it.
        /// </summary>
        [XmlIgnore]
        public bool span_start_absolute_auto_calculatedSpecified {
            get {
                return this.span_start_absolute_auto_calculatedFieldSpecified;
            }
            set {
                this.span_start_absolute_auto_calculatedFieldSpecified = value;
                this.RaisePropertyChanged("span_start_absolute_auto_calculatedSpecified");
            }
        }

        /// <summary>
        /// A plain double at Order 180, with no check against span_start_absolute_auto_maximum.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 180)]
        public double span_start_absolute_auto_minimum {
            get {
                return this.span_start_absolute_auto_minimumField;
            }
            set {
                this.span_start_absolute_auto_minimumField = value;
                this.RaisePropertyChanged("span_start_absolute_auto_minimum");
            }
        }
        
        /// <summary>
        /// When false, the absolute minimum is left out even if the relative minimum is written.
        /// </summary>
        [XmlIgnore]
        public bool span_start_absolute_auto_minimumSpecified {
            get {
                return this.span_start_absolute_auto_minimumFieldSpecified;
            }
            set {
                this.span_start_absolute_auto_minimumFieldSpecified = value;
                this.RaisePropertyChanged("span_start_absolute_auto_minimumSpecified");
            }
        }

        /// <summary>
        /// Order 181 is the last member of the start group; the end group begins directly after it
        /// at 182.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 181)]
        public double span_start_absolute_auto_maximum {
            get {
                return this.span_start_absolute_auto_maximumField;
            }
            set {
                this.span_start_absolute_auto_maximumField = value;
                this.RaisePropertyChanged("span_start_absolute_auto_maximum");
            }
        }
        
        /// <summary>
        /// The same rule applies as for every flag: true emits the element, and a successful read
        /// of the element sets it to true.
        /// </summary>
        [XmlIgnore]
        public bool span_start_absolute_auto_maximumSpecified {
            get {
                return this.span_start_absolute_auto_maximumFieldSpecified;
            }
            set {
                this.span_start_absolute_auto_maximumFieldSpecified = value;
                this.RaisePropertyChanged("span_start_absolute_auto_maximumSpecified");
            }
        }

        /// <summary>
        /// The end group at Orders 182 to 190 mirrors the start group at 173 to 181 in types and
        /// layout: relative, absolute, the bool, then calculated, minimum and maximum for relative,
        /// and the same three for absolute.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 182)]
        public double span_end_relative {
            get {
                return this.span_end_relativeField;
            }
            set {
                this.span_end_relativeField = value;
                this.RaisePropertyChanged("span_end_relative");
            }
        }
        
        /// <summary>
        /// A freshly constructed object has this flag false, so span_end_relative is not sent until
        /// a caller sets it to true.
        /// </summary>
        [XmlIgnore]
        public bool span_end_relativeSpecified {
            get {
                return this.span_end_relativeFieldSpecified;
            }
            set {
                this.span_end_relativeFieldSpecified = value;
                this.RaisePropertyChanged("span_end_relativeSpecified");
            }
        }

        /// <summary>
        /// Written at Order 183 and stored separately from span_end_relative; changing either value
        /// leaves the other alone.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 183)]
        public double span_end_absolute {
            get {
                return this.span_end_absoluteField;
            }
            set {
                this.span_end_absoluteField = value;
                this.RaisePropertyChanged("span_end_absolute");
            }
        }
        
        /// <summary>
        /// The absolute end appears in output only while this flag is true, whatever the value of
        /// span_end_absolute.
        /// </summary>
        [XmlIgnore]
        public bool span_end_absoluteSpecified {
            get {
                return this.span_end_absoluteFieldSpecified;
            }
            set {
                this.span_end_absoluteFieldSpecified = value;
                this.RaisePropertyChanged("span_end_absoluteSpecified");
            }
        }

        /// <summary>
        /// A bool at Order 184 that defaults to false. As with the start flag, its Specified
        /// partner is what separates an explicit false from absence.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 184)]
        public bool span_end_auto_enabled {
            get {
                return this.span_end_auto_enabledField;
            }
            set {
                this.span_end_auto_enabledField = value;
                this.RaisePropertyChanged("span_end_auto_enabled");
            }
        }
        
        /// <summary>
        /// If this flag is true and span_end_auto_enabled was never assigned, the output carries an
        /// explicit false.
        /// </summary>
        [XmlIgnore]
        public bool span_end_auto_enabledSpecified {
            get {
                return this.span_end_auto_enabledFieldSpecified;
            }
            set {
                this.span_end_auto_enabledFieldSpecified = value;
                this.RaisePropertyChanged("span_end_auto_enabledSpecified");
            }
        }

        /// <summary>
        /// Order 185. Paired in layout with span_start_relative_auto_calculated at 176, but the two
        /// are not linked in code.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 185)]
        public double span_end_relative_auto_calculated {
            get {
                return this.span_end_relative_auto_calculatedField;
            }
            set {
                this.span_end_relative_auto_calculatedField = value;
                this.RaisePropertyChanged("span_end_relative_auto_calculated");
            }
        }
        
        /// <summary>
        /// Each calculated, minimum and maximum value of the end group has its own flag, so any
        /// subset of them can be sent.
        /// </summary>
        [XmlIgnore]
        public bool span_end_relative_auto_calculatedSpecified {
            get {
                return this.span_end_relative_auto_calculatedFieldSpecified;
            }
            set {
                this.span_end_relative_auto_calculatedFieldSpecified = value;
                this.RaisePropertyChanged("span_end_relative_auto_calculatedSpecified");
            }
        }

        /// <summary>
        /// A plain double with no bound check against the calculated value or the maximum.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 186)]
        public double span_end_relative_auto_minimum {
            get {
                return this.span_end_relative_auto_minimumField;
            }
            set {
                this.span_end_relative_auto_minimumField = value;
                this.RaisePropertyChanged("span_end_relative_auto_minimum");
            }
        }
        
        [XmlIgnore]
        public bool span_end_relative_auto_minimumSpecified {
            get {
                return this.span_end_relative_auto_minimumFieldSpecified;
            }
            set {
                this.span_end_relative_auto_minimumFieldSpecified = value;
                this.RaisePropertyChanged("span_end_relative_auto_minimumSpecified");
            }
        }

        /// <summary>
        /// Order 187 closes the relative triple of the end group.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 187)]
        public double span_end_relative_auto_maximum {
            get {
                return this.span_end_relative_auto_maximumField;
            }
            set {
                this.span_end_relative_auto_maximumField = value;
                this.RaisePropertyChanged("span_end_relative_auto_maximum");
            }
        }
        
        [XmlIgnore]
        public bool span_end_relative_auto_maximumSpecified {
            get {
                return this.span_end_relative_auto_maximumFieldSpecified;
            }
            set {
                this.span_end_relative_auto_maximumFieldSpecified = value;
                this.RaisePropertyChanged("span_end_relative_auto_maximumSpecified");
            }
        }

        /// <summary>
        /// Order 188 opens the absolute triple of the end group. Like the relative values, it is
        /// stored exactly as assigned.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 188)]
        public double span_end_absolute_auto_calculated {
            get {
                return this.span_end_absolute_auto_calculatedField;
            }
            set {
                this.span_end_absolute_auto_calculatedField = value;
                this.RaisePropertyChanged("span_end_absolute_auto_calculated");
            }
        }
        
        [XmlIgnore]
        public bool span_end_absolute_auto_calculatedSpecified {
            get {
                return this.span_end_absolute_auto_calculatedFieldSpecified;
            }
            set {
                this.span_end_absolute_auto_calculatedFieldSpecified = value;
                this.RaisePropertyChanged("span_end_absolute_auto_calculatedSpecified");
            }
        }

        /// <summary>
        /// Order 189. A minimum above the maximum at 190 is accepted and written unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 189)]
        public double span_end_absolute_auto_minimum {
            get {
                return this.span_end_absolute_auto_minimumField;
            }
            set {
                this.span_end_absolute_auto_minimumField = value;
                this.RaisePropertyChanged("span_end_absolute_auto_minimum");
            }
        }
        
        [XmlIgnore]
        public bool span_end_absolute_auto_minimumSpecified {
            get {
                return this.span_end_absolute_auto_minimumFieldSpecified;
            }
            set {
                this.span_end_absolute_auto_minimumFieldSpecified = value;
                this.RaisePropertyChanged("span_end_absolute_auto_minimumSpecified");
            }
        }

        /// <summary>
        /// Order 190 is the last member of the end group.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 190)]
        public double span_end_absolute_auto_maximum {
            get {
                return this.span_end_absolute_auto_maximumField;
            }
            set {
                this.span_end_absolute_auto_maximumField = value;
                this.RaisePropertyChanged("span_end_absolute_auto_maximum");
            }
        }
        
        [XmlIgnore]
        public bool span_end_absolute_auto_maximumSpecified {
            get {
                return this.span_end_absolute_auto_maximumFieldSpecified;
            }
            set {
                this.span_end_absolute_auto_maximumFieldSpecified = value;
                this.RaisePropertyChanged("span_end_absolute_auto_maximumSpecified");
            }
        }

        /// <summary>
        /// A plain double at Order 191. A zero or negative increment is accepted and written like
        /// any other value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 191)]
        public double span_location_auto_increment {
            get {
                return this.span_location_auto_incrementField;
            }
            set {
                this.span_location_auto_incrementField = value;
                this.RaisePropertyChanged("span_location_auto_increment");
            }
        }
        
        /// <summary>
        /// Leaving this false omits the increment element, so the receiver gets no increment value
        /// at all rather than 0.
        /// </summary>
        [XmlIgnore]
        public bool span_location_auto_incrementSpecified {
            get {
                return this.span_location_auto_incrementFieldSpecified;
            }
            set {
                this.span_location_auto_incrementFieldSpecified = value;
                this.RaisePropertyChanged("span_location_auto_incrementSpecified");
            }
        }

        /// <summary>
        /// An int at Order 192. An unassigned value reads 0 and is sent only when the flag below is
        /// true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 192)]
        public int span_location_auto_priority {
            get {
                return this.span_location_auto_priorityField;
            }
            set {
                this.span_location_auto_priorityField = value;
                this.RaisePropertyChanged("span_location_auto_priority");
            }
        }
        
        /// <summary>
        /// Set this flag explicitly when a priority of 0 must be sent; otherwise that 0 is
        /// indistinguishable from an unassigned field and is dropped.
        /// </summary>
        [XmlIgnore]
        public bool span_location_auto_prioritySpecified {
            get {
                return this.span_location_auto_priorityFieldSpecified;
            }
            set {
                this.span_location_auto_priorityFieldSpecified = value;
                this.RaisePropertyChanged("span_location_auto_prioritySpecified");
            }
        }

        /// <summary>
        /// A double at Order 193. It is not derived from the start and end values above, so
        /// changing them does not update this length.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 193)]
        public double span_length {
            get {
                return this.span_lengthField;
            }
            set {
                this.span_lengthField = value;
                this.RaisePropertyChanged("span_length");
            }
        }
        
        /// <summary>
        /// span_length is written only when this flag is true; it is never inferred from the start
        /// or end elements.
        /// </summary>
        [XmlIgnore]
        public bool span_lengthSpecified {
            get {
                return this.span_lengthFieldSpecified;
            }
            set {
                this.span_lengthFieldSpecified = value;
                this.RaisePropertyChanged("span_lengthSpecified");
            }
        }

        /// <summary>
        /// Order 194 starts the offset elements. The property and its enum type share one name,
        /// which C# allows; in this class the name means the property where a value is expected and
        /// the type where a type is expected.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 194)]
        public additional_offset_type additional_offset_type {
            get {
                return this.additional_offset_typeField;
            }
            set {
                this.additional_offset_typeField = value;
                this.RaisePropertyChanged("additional_offset_type");
            }
        }
        
        /// <summary>
        /// As with the other enum flags, false keeps the zero member of an unassigned field out of
        /// the XML.
        /// </summary>
        [XmlIgnore]
        public bool additional_offset_typeSpecified {
            get {
                return this.additional_offset_typeFieldSpecified;
            }
            set {
                this.additional_offset_typeFieldSpecified = value;
                this.RaisePropertyChanged("additional_offset_typeSpecified");
            }
        }

        /// <summary>
        /// An enum at Order 195, stored independently of additional_offset_type; nothing here
        /// clears it when additional_offset_type changes.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 195)]
        public additional_offset_type_single_line_type additional_offset_type_single_line_type {
            get {
                return this.additional_offset_type_single_line_typeField;
            }
            set {
                this.additional_offset_type_single_line_typeField = value;
                this.RaisePropertyChanged("additional_offset_type_single_line_type");
            }
        }
        
        [XmlIgnore]
        public bool additional_offset_type_single_line_typeSpecified {
            get {
                return this.additional_offset_type_single_line_typeFieldSpecified;
            }
            set {
                this.additional_offset_type_single_line_typeFieldSpecified = value;
                this.RaisePropertyChanged("additional_offset_type_single_line_typeSpecified");
            }
        }

        /// <summary>
        /// A double at Order 196. Each offset value from here to Order 200 has its own flag and can
        /// be sent alone.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 196)]
        public double additional_offset_circle {
            get {
                return this.additional_offset_circleField;
            }
            set {
                this.additional_offset_circleField = value;
                this.RaisePropertyChanged("additional_offset_circle");
            }
        }
        
        [XmlIgnore]
        public bool additional_offset_circleSpecified {
            get {
                return this.additional_offset_circleFieldSpecified;
            }
            set {
                this.additional_offset_circleFieldSpecified = value;
                this.RaisePropertyChanged("additional_offset_circleSpecified");
            }
        }

        /// <summary>
        /// Order 197. Top and bottom offsets are separate fields; setting one does not mirror it to
        /// the other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 197)]
        public double additional_offset_top_side {
            get {
                return this.additional_offset_top_sideField;
            }
            set {
                this.additional_offset_top_sideField = value;
                this.RaisePropertyChanged("additional_offset_top_side");
            }
        }
        
        [XmlIgnore]
        public bool additional_offset_top_sideSpecified {
            get {
                return this.additional_offset_top_sideFieldSpecified;
            }
            set {
                this.additional_offset_top_sideFieldSpecified = value;
                this.RaisePropertyChanged("additional_offset_top_sideSpecified");
            }
        }

        /// <summary>
        /// Order 198, directly after the top offset. It is stored with no sign or range check.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 198)]
        public double additional_offset_bottom_side {
            get {
                return this.additional_offset_bottom_sideField;
            }
            set {
                this.additional_offset_bottom_sideField = value;
                this.RaisePropertyChanged("additional_offset_bottom_side");
            }
        }
        
        [XmlIgnore]
        public bool additional_offset_bottom_sideSpecified {
            get {
                return this.additional_offset_bottom_sideFieldSpecified;
            }
            set {
                this.additional_offset_bottom_sideFieldSpecified = value;
                this.RaisePropertyChanged("additional_offset_bottom_sideSpecified");
            }
        }

        /// <summary>
        /// Order 199. Left and right offsets, like top and bottom, are separate fields with
        /// separate flags.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 199)]
        public double additional_offset_left_side {
            get {
                return this.additional_offset_left_sideField;
            }
            set {
                this.additional_offset_left_sideField = value;
                this.RaisePropertyChanged("additional_offset_left_side");
            }
        }
        
        [XmlIgnore]
        public bool additional_offset_left_sideSpecified {
            get {
                return this.additional_offset_left_sideFieldSpecified;
            }
            set {
                this.additional_offset_left_sideFieldSpecified = value;
                this.RaisePropertyChanged("additional_offset_left_sideSpecified");
            }
        }

        /// <summary>
        /// Order 200 is the last of the double offsets before the reference enums.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 200)]
        public double additional_offset_right_side {
            get {
                return this.additional_offset_right_sideField;
            }
            set {
                this.additional_offset_right_sideField = value;
                this.RaisePropertyChanged("additional_offset_right_side");
            }
        }
        
        [XmlIgnore]
        public bool additional_offset_right_sideSpecified {
            get {
                return this.additional_offset_right_sideFieldSpecified;
            }
            set {
                this.additional_offset_right_sideFieldSpecified = value;
                this.RaisePropertyChanged("additional_offset_right_sideSpecified");
            }
        }

        /// <summary>
        /// An enum at Order 201. Any undefined value cast into it makes serialization throw once
        /// its flag is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 201)]
        public additional_offset_reference_type additional_offset_reference_type {
            get {
                return this.additional_offset_reference_typeField;
            }
            set {
                this.additional_offset_reference_typeField = value;
                this.RaisePropertyChanged("additional_offset_reference_type");
            }
        }
        
        [XmlIgnore]
        public bool additional_offset_reference_typeSpecified {
            get {
                return this.additional_offset_reference_typeFieldSpecified;
            }
            set {
                this.additional_offset_reference_typeFieldSpecified = value;
                this.RaisePropertyChanged("additional_offset_reference_typeSpecified");
            }
        }

        /// <summary>
        /// An enum at Order 202, with its own flag. It is written only while that flag is true,
        /// whatever the value of additional_offset_reference_type.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 202)]
        public additional_offset_reference_type_at_start_type additional_offset_reference_type_at_start_type {
            get {
                return this.additional_offset_reference_type_at_start_typeField;
            }
            set {
                this.additional_offset_reference_type_at_start_typeField = value;
                this.RaisePropertyChanged("additional_offset_reference_type_at_start_type");
            }
        }
        
        [XmlIgnore]
        public bool additional_offset_reference_type_at_start_typeSpecified {
            get {
                return this.additional_offset_reference_type_at_start_typeFieldSpecified;
            }
            set {
                this.additional_offset_reference_type_at_start_typeFieldSpecified = value;
                this.RaisePropertyChanged("additional_offset_reference_type_at_start_typeSpecified");
            }
        }

        /// <summary>
        /// An enum at Order 203, following the at-start enum. The two are independent fields, so
        /// the start and end choices may differ.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 203)]
        public additional_offset_reference_type_at_end_type additional_offset_reference_type_at_end_type {
            get {
                return this.additional_offset_reference_type_at_end_typeField;
            }
            set {
                this.additional_offset_reference_type_at_end_typeField = value;
                this.RaisePropertyChanged("additional_offset_reference_type_at_end_type");
            }
        }
        
        [XmlIgnore]
        public bool additional_offset_reference_type_at_end_typeSpecified {
            get {
                return this.additional_offset_reference_type_at_end_typeFieldSpecified;
            }
            set {
                this.additional_offset_reference_type_at_end_typeFieldSpecified = value;
                this.RaisePropertyChanged("additional_offset_reference_type_at_end_typeSpecified");
            }
        }

        /// <summary>
        /// Order 204 is the highest Order in this class's elements here, so this element is written
        /// after all of them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 204)]
        public double additional_horizontal_offset {
            get {
                return this.additional_horizontal_offsetField;
            }
            set {
                this.additional_horizontal_offsetField = value;
                this.RaisePropertyChanged("additional_horizontal_offset");
            }
        }
        
        /// <summary>
        /// Like every flag in the class, this one is excluded from the XML by XmlIgnore and only
        /// controls whether additional_horizontal_offset is written or marks that it was read.
        /// </summary>
        [XmlIgnore]
        public bool additional_horizontal_offsetSpecified {
            get {
                return this.additional_horizontal_offsetFieldSpecified;
            }
            set {
                this.additional_horizontal_offsetFieldSpecified = value;
                this.RaisePropertyChanged("additional_horizontal_offsetSpecified");
            }
        }
    }
}
