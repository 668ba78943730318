/*
 * Holds one block of longitudinal reinforcement settings as XML-serializable properties of a
 * partial class that implements INotifyPropertyChanged, covering the uniformly surrounding, line,
 * single and corner bar groups plus reinforcement areas. Each data property stores its value in a
 * backing field and then calls RaisePropertyChanged with the property's own name, so listeners and
 * XmlSerializer both go through the same setters. Most value-typed members have an XmlIgnore
 * companion ending in Specified. XmlSerializer reads that flag to decide whether to write the
 * element and sets it when it reads the element. The three diameter lists are held as int arrays
 * but serialized through string properties that join and parse space-separated integers. Elements
 * are written in the sequence given by the Order numbers, which run from 119 to 159 here.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;
using System.ComponentModel;


namespace Zennefen.WS.Rfem6.Model
{
	#pragma warning disable // Disable all warnings

	public partial class member_set_representative_member_set_model_concrete_longitudinal_reinforcement_items : object, System.ComponentModel.INotifyPropertyChanged {
		
		/// <summary>
		/// XmlIgnore keeps this flag itself out of the XML. Under XmlSerializer's naming
		/// convention, a public bool named after a member plus Specified decides whether that
		/// member's element is written. The serializer sets it to true when it reads the element,
		/// so the flag tells a caller whether the value came from a document or was never supplied.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_size_designation_uniformly_surrounding_calculated_typeSpecified {
			get {
				return this.bar_size_designation_uniformly_surrounding_calculated_typeFieldSpecified;
			}
			set {
				// Only the flag changes here and the paired value keeps whatever it held, so
				// clearing the flag hides the value from the next serialization without resetting
				// it.
				this.bar_size_designation_uniformly_surrounding_calculated_typeFieldSpecified = value;
				// Flag changes are announced under their own Specified name, separate from the
				// value's notification. Listeners that watch only the value are therefore not told
				// when it stops being written.
				this.RaisePropertyChanged("bar_size_designation_uniformly_surrounding_calculated_typeSpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=119)]
		public double bar_diameter_uniformly_surrounding {
			get {
				return this.bar_diameter_uniformly_surroundingField;
			}
			// This setter does not touch bar_diameter_uniformly_surroundingSpecified. A caller
			// filling the object by hand must also set that flag to true, otherwise XmlSerializer
			// skips the element and the diameter assigned here never reaches the XML.
			set {
				this.bar_diameter_uniformly_surroundingField = value;
				// No equality check comes first, so assigning the same diameter again still raises
				// a notification. The literal is the only link between the notification and this
				// property, so it has to be renamed together with the property.
				this.RaisePropertyChanged("bar_diameter_uniformly_surrounding");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_diameter_uniformly_surroundingSpecified {
			get {
				// Reading this flag tells whether the diameter was present in parsed XML or has
				// been marked for output. The diameter itself is returned unchanged either way.
				return this.bar_diameter_uniformly_surroundingFieldSpecified;
			}
			set {
				this.bar_diameter_uniformly_surroundingFieldSpecified = value;
				this.RaisePropertyChanged("bar_diameter_uniformly_surroundingSpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=120)]
		public double bar_diameter_uniformly_surrounding_calculated {
			// The getter returns the stored field as is; it is not computed from
			// bar_diameter_uniformly_surrounding here, so the two values agree only if whoever
			// sets them keeps them so.
			get {
				return this.bar_diameter_uniformly_surrounding_calculatedField;
			}
			set {
				this.bar_diameter_uniformly_surrounding_calculatedField = value;
				this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_calculated");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_diameter_uniformly_surrounding_calculatedSpecified {
			get {
				// While this returns false, XmlSerializer leaves the calculated diameter out of
				// the written XML, whatever value the double holds.
				return this.bar_diameter_uniformly_surrounding_calculatedFieldSpecified;
			}
			set {
				this.bar_diameter_uniformly_surrounding_calculatedFieldSpecified = value;
				this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_calculatedSpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=121)]
		public bool bar_diameter_uniformly_surrounding_auto_enabled {
			// This flag and the minimum, maximum, diameters list and priority that follow are
			// separate fields. None of their setters checks that the minimum is at or below the
			// maximum, or that listed diameters fall between them.
			get {
				return this.bar_diameter_uniformly_surrounding_auto_enabledField;
			}
			set {
				this.bar_diameter_uniformly_surrounding_auto_enabledField = value;
				this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_enabled");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_diameter_uniformly_surrounding_auto_enabledSpecified {
			get {
				return this.bar_diameter_uniformly_surrounding_auto_enabledFieldSpecified;
			}
			set {
				this.bar_diameter_uniformly_surrounding_auto_enabledFieldSpecified = value;
				this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_enabledSpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=122)]
		public string bar_size_designation_uniformly_surrounding_auto_minimum_type {
			// Reference-typed members like this string have no Specified companion. XmlSerializer
			// writes the element when the field is non-null and leaves it out when it is null, so
			// null is the way to omit it.
			get {
				return this.bar_size_designation_uniformly_surrounding_auto_minimum_typeField;
			}
			set {
				// Any string is stored without checking, including null or a designation that does
				// not match the numeric minimum stored beside it.
				this.bar_size_designation_uniformly_surrounding_auto_minimum_typeField = value;
				this.RaisePropertyChanged("bar_size_designation_uniformly_surrounding_auto_minimum_type");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=123)]
		public double bar_diameter_uniformly_surrounding_auto_minimum {
			get {
				return this.bar_diameter_uniformly_surrounding_auto_minimumField;
			}
			// Stored independently of
			// bar_size_designation_uniformly_surrounding_auto_minimum_type; changing one does not
			// update the other.
			set {
				this.bar_diameter_uniformly_surrounding_auto_minimumField = value;
				this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_minimum");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_diameter_uniformly_surrounding_auto_minimumSpecified {
			get {
				// While false, the minimum is left out of the written XML even if the double holds
				// a non-zero value.
				return this.bar_diameter_uniformly_surrounding_auto_minimumFieldSpecified;
			}
			set {
				this.bar_diameter_uniformly_surrounding_auto_minimumFieldSpecified = value;
				this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_minimumSpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=124)]
		public string bar_size_designation_uniformly_surrounding_auto_maximum_type {
			get {
				return this.bar_size_designation_uniformly_surrounding_auto_maximum_typeField;
			}
			set {
				this.bar_size_designation_uniformly_surrounding_auto_maximum_typeField = value;
				this.RaisePropertyChanged("bar_size_designation_uniformly_surrounding_auto_maximum_type");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=125)]
		public double bar_diameter_uniformly_surrounding_auto_maximum {
			get {
				return this.bar_diameter_uniformly_surrounding_auto_maximumField;
			}
			// Any double is accepted here, including one below the stored minimum; the order of
			// the range is not checked.
			set {
				this.bar_diameter_uniformly_surrounding_auto_maximumField = value;
				this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_maximum");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_diameter_uniformly_surrounding_auto_maximumSpecified {
			get {
				return this.bar_diameter_uniformly_surrounding_auto_maximumFieldSpecified;
			}
			set {
				this.bar_diameter_uniformly_surrounding_auto_maximumFieldSpecified = value;
				this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_maximumSpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=126)]
		public bool bar_diameter_uniformly_surrounding_auto_diameters_enabled {
			get {
				return this.bar_diameter_uniformly_surrounding_auto_diameters_enabledField;
			}
			// Toggling this flag leaves the diameters list untouched. The list's string form never
			// returns null, so its element is written on every serialization whether this flag is
			// on or off.
			set {
				this.bar_diameter_uniformly_surrounding_auto_diameters_enabledField = value;
				this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_diameters_enabled");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_diameter_uniformly_surrounding_auto_diameters_enabledSpecified {
			get {
				return this.bar_diameter_uniformly_surrounding_auto_diameters_enabledFieldSpecified;
			}
			set {
				this.bar_diameter_uniformly_surrounding_auto_diameters_enabledFieldSpecified = value;
				this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_diameters_enabledSpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("bar_diameter_uniformly_surrounding_auto_diameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=127)]
		public string bar_diameter_uniformly_surrounding_auto_diameters_string {
			// This is the XML side of the diameters list. The XmlElement attribute gives it the
			// element name of the int array property, and that array is XmlIgnore, so the list is
			// written as one element of space-separated integers. Because this getter never
			// returns null, the element appears on every serialization, empty when there are no
			// diameters.
			get {
				// Null and zero-length arrays both fall through to string.Empty. They serialize
				// the same way and cannot be told apart after a round trip.
				if ((this.bar_diameter_uniformly_surrounding_auto_diametersField != null)
						&& (this.bar_diameter_uniformly_surrounding_auto_diametersField.Length > 0)) {
					// Joins with single spaces; for example, the array {12, 16, 20} becomes "12 16
					// 20".
					return string.Join(" ", this.bar_diameter_uniformly_surrounding_auto_diametersField);
				}
				return string.Empty;
			}
			set {
				// Null input is treated like an empty string, so setting null stores an empty
				// array rather than null.
				if ((value == null)) {
					value = string.Empty;
				}
				var list = new List<int>();
				// Splits on single spaces only and keeps empty entries: " 8  10 " yields "", "8",
				// "", "10", "".
				var valueSplitted = value.Split(' ');
				foreach (var valueSplittedItem in valueSplitted) {
					int valueInteger ;
					// int.TryParse with the current culture decides each token. Empty tokens,
					// non-numeric text and numbers outside the int range fail and are skipped
					// silently instead of throwing, so " 8  10 " ends up as {8, 10} and "12 x 16"
					// as {12, 16}.
					var valueIntegerConverted = int.TryParse(valueSplittedItem, out valueInteger);
					if (valueIntegerConverted) {
						list.Add(valueInteger);
					}
				}
				// The field is replaced by a new array on every call, so it is never null after
				// this setter. An empty string, or one with only invalid tokens, leaves an empty
				// array.
				this.bar_diameter_uniformly_surrounding_auto_diametersField = list.ToArray();
				// The notification names the int array property, not this string property.
				// Listeners bound to the array therefore also see updates made while XmlSerializer
				// reads a document.
				this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_diameters");
			}
		}
		
		/// <summary>
		/// This is the in-memory view of the same list, and XmlIgnore means it reaches the XML only
		/// through the string property above. The setter stores the given array as is, null
		/// included. The getter hands back that same array, so changing its elements in place
		/// alters what the string form writes without raising any notification.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int[] bar_diameter_uniformly_surrounding_auto_diameters {
			get {
				return this.bar_diameter_uniformly_surrounding_auto_diametersField;
			}
			set {
				this.bar_diameter_uniformly_surrounding_auto_diametersField = value;
				this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_diameters");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=128)]
		public int bar_diameter_uniformly_surrounding_auto_priority {
			// A plain int with no range check. Whether lower or higher numbers win is not decided
			// in this class's accessors.
			get {
				return this.bar_diameter_uniformly_surrounding_auto_priorityField;
			}
			set {
				this.bar_diameter_uniformly_surrounding_auto_priorityField = value;
				this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_priority");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_diameter_uniformly_surrounding_auto_prioritySpecified {
			get {
				return this.bar_diameter_uniformly_surrounding_auto_priorityFieldSpecified;
			}
			set {
				this.bar_diameter_uniformly_surrounding_auto_priorityFieldSpecified = value;
				this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_prioritySpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=129)]
		public double bar_size_designation_line {
			// Unlike the string designation members, this designation is a double with its own
			// Specified flag; it is written only while bar_size_designation_lineSpecified is true.
			get {
				return this.bar_size_designation_lineField;
			}
			set {
				this.bar_size_designation_lineField = value;
				this.RaisePropertyChanged("bar_size_designation_line");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_size_designation_lineSpecified {
			get {
				return this.bar_size_designation_lineFieldSpecified;
			}
			set {
				this.bar_size_designation_lineFieldSpecified = value;
				this.RaisePropertyChanged("bar_size_designation_lineSpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=130)]
		public bar_size_designation_line_calculated_type bar_size_designation_line_calculated_type {
			// A typed member with a Specified companion; the value reaches the XML only while
			// bar_size_designation_line_calculated_typeSpecified is true.
			get {
				return this.bar_size_designation_line_calculated_typeField;
			}
			set {
				this.bar_size_designation_line_calculated_typeField = value;
				this.RaisePropertyChanged("bar_size_designation_line_calculated_type");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_size_designation_line_calculated_typeSpecified {
			get {
				return this.bar_size_designation_line_calculated_typeFieldSpecified;
			}
			set {
				this.bar_size_designation_line_calculated_typeFieldSpecified = value;
				this.RaisePropertyChanged("bar_size_designation_line_calculated_typeSpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=131)]
		public double bar_diameter_line {
			// The line group up to Order 140 repeats the uniformly surrounding layout. It has a
			// value, a calculated value, an auto flag, a minimum and maximum with string
			// designations, an optional diameters list and a priority, and each double, bool or
			// int among them has a Specified flag.
			get {
				return this.bar_diameter_lineField;
			}
			set {
				this.bar_diameter_lineField = value;
				this.RaisePropertyChanged("bar_diameter_line");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_diameter_lineSpecified {
			get {
				// Same rule as the other flags: assigning bar_diameter_line does not change this,
				// so it must be set separately for the diameter to be serialized.
				return this.bar_diameter_lineFieldSpecified;
			}
			set {
				this.bar_diameter_lineFieldSpecified = value;
				this.RaisePropertyChanged("bar_diameter_lineSpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=132)]
		public double bar_diameter_line_calculated {
			get {
				return this.bar_diameter_line_calculatedField;
			}
			set {
				this.bar_diameter_line_calculatedField = value;
				this.RaisePropertyChanged("bar_diameter_line_calculated");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_diameter_line_calculatedSpecified {
			get {
				return this.bar_diameter_line_calculatedFieldSpecified;
			}
			set {
				this.bar_diameter_line_calculatedFieldSpecified = value;
				this.RaisePropertyChanged("bar_diameter_line_calculatedSpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=133)]
		public bool bar_diameter_line_auto_enabled {
			get {
				return this.bar_diameter_line_auto_enabledField;
			}
			set {
				this.bar_diameter_line_auto_enabledField = value;
				this.RaisePropertyChanged("bar_diameter_line_auto_enabled");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_diameter_line_auto_enabledSpecified {
			get {
				return this.bar_diameter_line_auto_enabledFieldSpecified;
			}
			set {
				this.bar_diameter_line_auto_enabledFieldSpecified = value;
				this.RaisePropertyChanged("bar_diameter_line_auto_enabledSpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=134)]
		public string bar_size_designation_line_auto_minimum_type {
			// String designation without a Specified flag; a null value leaves its element out of
			// the XML.
			get {
				return this.bar_size_designation_line_auto_minimum_typeField;
			}
			set {
				this.bar_size_designation_line_auto_minimum_typeField = value;
				this.RaisePropertyChanged("bar_size_designation_line_auto_minimum_type");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=135)]
		public double bar_diameter_line_auto_minimum {
			get {
				return this.bar_diameter_line_auto_minimumField;
			}
			set {
				this.bar_diameter_line_auto_minimumField = value;
				this.RaisePropertyChanged("bar_diameter_line_auto_minimum");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_diameter_line_auto_minimumSpecified {
			get {
				return this.bar_diameter_line_auto_minimumFieldSpecified;
			}
			set {
				this.bar_diameter_line_auto_minimumFieldSpecified = value;
				this.RaisePropertyChanged("bar_diameter_line_auto_minimumSpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=136)]
		public string bar_size_designation_line_auto_maximum_type {
			get {
				return this.bar_size_designation_line_auto_maximum_typeField;
			}
			set {
				this.bar_size_designation_line_auto_maximum_typeField = value;
				this.RaisePropertyChanged("bar_size_designation_line_auto_maximum_type");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=137)]
		public double bar_diameter_line_auto_maximum {
			get {
				return this.bar_diameter_line_auto_maximumField;
			}
			set {
				this.bar_diameter_line_auto_maximumField = value;
				this.RaisePropertyChanged("bar_diameter_line_auto_maximum");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_diameter_line_auto_maximumSpecified {
			get {
				return this.bar_diameter_line_auto_maximumFieldSpecified;
			}
			set {
				this.bar_diameter_line_auto_maximumFieldSpecified = value;
				this.RaisePropertyChanged("bar_diameter_line_auto_maximumSpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=138)]
		public bool bar_diameter_line_auto_diameters_enabled {
			get {
				return this.bar_diameter_line_auto_diameters_enabledField;
			}
			set {
				this.bar_diameter_line_auto_diameters_enabledField = value;
				this.RaisePropertyChanged("bar_diameter_line_auto_diameters_enabled");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_diameter_line_auto_diameters_enabledSpecified {
			get {
				return this.bar_diameter_line_auto_diameters_enabledFieldSpecified;
			}
			set {
				this.bar_diameter_line_auto_diameters_enabledFieldSpecified = value;
				this.RaisePropertyChanged("bar_diameter_line_auto_diameters_enabledSpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("bar_diameter_line_auto_diameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=139)]
		public string bar_diameter_line_auto_diameters_string {
			// Same string form as the uniformly surrounding list, under the element name
			// bar_diameter_line_auto_diameters. For example, the array {10, 14} is written as "10
			// 14", and a null or empty array as an empty element.
			get {
				if ((this.bar_diameter_line_auto_diametersField != null)
						&& (this.bar_diameter_line_auto_diametersField.Length > 0)) {
					return string.Join(" ", this.bar_diameter_line_auto_diametersField);
				}
				return string.Empty;
			}
			set {
				if ((value == null)) {
					value = string.Empty;
				}
				var list = new List<int>();
				// Leading and trailing spaces produce empty tokens that TryParse rejects, so " 10
				// 14 " still parses to {10, 14}.
				var valueSplitted = value.Split(' ');
				foreach (var valueSplittedItem in valueSplitted) {
					int valueInteger ;
					var valueIntegerConverted = int.TryParse(valueSplittedItem, out valueInteger);
					// Only tokens that parse are kept, in their original order. Repeats such as
					// "10 10" are kept twice, since nothing removes duplicates.
					if (valueIntegerConverted) {
						list.Add(valueInteger);
					}
				}
				this.bar_diameter_line_auto_diametersField = list.ToArray();
				// Announced under the array property's name, the same name its own setter raises.
				this.RaisePropertyChanged("bar_diameter_line_auto_diameters");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int[] bar_diameter_line_auto_diameters {
			get {
				// Returns the stored reference, which is null if a caller assigned null directly;
				// the string setter never leaves it null.
				return this.bar_diameter_line_auto_diametersField;
			}
			set {
				this.bar_diameter_line_auto_diametersField = value;
				this.RaisePropertyChanged("bar_diameter_line_auto_diameters");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=140)]
		public int bar_diameter_line_auto_priority {
			get {
				return this.bar_diameter_line_auto_priorityField;
			}
			set {
				// Stored without validation, like the other priorities.
				this.bar_diameter_line_auto_priorityField = value;
				this.RaisePropertyChanged("bar_diameter_line_auto_priority");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_diameter_line_auto_prioritySpecified {
			get {
				return this.bar_diameter_line_auto_priorityFieldSpecified;
			}
			set {
				this.bar_diameter_line_auto_priorityFieldSpecified = value;
				this.RaisePropertyChanged("bar_diameter_line_auto_prioritySpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=141)]
		public double bar_size_designation_single {
			// The single bar group up to Order 152 follows the same layout again, starting with a
			// numeric designation that carries its own Specified flag.
			get {
				return this.bar_size_designation_singleField;
			}
			set {
				this.bar_size_designation_singleField = value;
				this.RaisePropertyChanged("bar_size_designation_single");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_size_designation_singleSpecified {
			get {
				return this.bar_size_designation_singleFieldSpecified;
			}
			set {
				this.bar_size_designation_singleFieldSpecified = value;
				this.RaisePropertyChanged("bar_size_designation_singleSpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=142)]
		public bar_size_designation_single_calculated_type bar_size_designation_single_calculated_type {
			// Written only while bar_size_designation_single_calculated_typeSpecified is true.
			get {
				return this.bar_size_designation_single_calculated_typeField;
			}
			set {
				this.bar_size_designation_single_calculated_typeField = value;
				this.RaisePropertyChanged("bar_size_designation_single_calculated_type");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_size_designation_single_calculated_typeSpecified {
			get {
				return this.bar_size_designation_single_calculated_typeFieldSpecified;
			}
			set {
				this.bar_size_designation_single_calculated_typeFieldSpecified = value;
				this.RaisePropertyChanged("bar_size_designation_single_calculated_typeSpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=143)]
		public double bar_diameter_single {
			get {
				return this.bar_diameter_singleField;
			}
			set {
				// The setter leaves bar_diameter_singleSpecified unchanged, so both must be set
				// for the value to reach the XML.
				this.bar_diameter_singleField = value;
				this.RaisePropertyChanged("bar_diameter_single");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_diameter_singleSpecified {
			get {
				return this.bar_diameter_singleFieldSpecified;
			}
			set {
				this.bar_diameter_singleFieldSpecified = value;
				this.RaisePropertyChanged("bar_diameter_singleSpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=144)]
		public double bar_diameter_single_calculated {
			get {
				return this.bar_diameter_single_calculatedField;
			}
			set {
				this.bar_diameter_single_calculatedField = value;
				this.RaisePropertyChanged("bar_diameter_single_calculated");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_diameter_single_calculatedSpecified {
			get {
				return this.bar_diameter_single_calculatedFieldSpecified;
			}
			set {
				this.bar_diameter_single_calculatedFieldSpecified = value;
				this.RaisePropertyChanged("bar_diameter_single_calculatedSpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=145)]
		public bool bar_diameter_single_auto_enabled {
			get {
				return this.bar_diameter_single_auto_enabledField;
			}
			set {
				this.bar_diameter_single_auto_enabledField = value;
				this.RaisePropertyChanged("bar_diameter_single_auto_enabled");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_diameter_single_auto_enabledSpecified {
			get {
				return this.bar_diameter_single_auto_enabledFieldSpecified;
			}
			set {
				this.bar_diameter_single_auto_enabledFieldSpecified = value;
				this.RaisePropertyChanged("bar_diameter_single_auto_enabledSpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=146)]
		public string bar_size_designation_single_auto_minimum_type {
			// A null designation is omitted from the XML, since string members here rely on null
			// rather than a Specified flag.
			get {
				return this.bar_size_designation_single_auto_minimum_typeField;
			}
			set {
				this.bar_size_designation_single_auto_minimum_typeField = value;
				this.RaisePropertyChanged("bar_size_designation_single_auto_minimum_type");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=147)]
		public double bar_diameter_single_auto_minimum {
			get {
				return this.bar_diameter_single_auto_minimumField;
			}
			set {
				this.bar_diameter_single_auto_minimumField = value;
				this.RaisePropertyChanged("bar_diameter_single_auto_minimum");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_diameter_single_auto_minimumSpecified {
			get {
				return this.bar_diameter_single_auto_minimumFieldSpecified;
			}
			set {
				this.bar_diameter_single_auto_minimumFieldSpecified = value;
				this.RaisePropertyChanged("bar_diameter_single_auto_minimumSpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=148)]
		public string bar_size_designation_single_auto_maximum_type {
			get {
				return this.bar_size_designation_single_auto_maximum_typeField;
			}
			set {
				this.bar_size_designation_single_auto_maximum_typeField = value;
				this.RaisePropertyChanged("bar_size_designation_single_auto_maximum_type");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=149)]
		public double bar_diameter_single_auto_maximum {
			get {
				return this.bar_diameter_single_auto_maximumField;
			}
			set {
				this.bar_diameter_single_auto_maximumField = value;
				this.RaisePropertyChanged("bar_diameter_single_auto_maximum");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_diameter_single_auto_maximumSpecified {
			get {
				return this.bar_diameter_single_auto_maximumFieldSpecified;
			}
			set {
				this.bar_diameter_single_auto_maximumFieldSpecified = value;
				this.RaisePropertyChanged("bar_diameter_single_auto_maximumSpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=150)]
		public bool bar_diameter_single_auto_diameters_enabled {
			get {
				return this.bar_diameter_single_auto_diameters_enabledField;
			}
			set {
				this.bar_diameter_single_auto_diameters_enabledField = value;
				this.RaisePropertyChanged("bar_diameter_single_auto_diameters_enabled");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_diameter_single_auto_diameters_enabledSpecified {
			get {
				return this.bar_diameter_single_auto_diameters_enabledFieldSpecified;
			}
			set {
				this.bar_diameter_single_auto_diameters_enabledFieldSpecified = value;
				this.RaisePropertyChanged("bar_diameter_single_auto_diameters_enabledSpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("bar_diameter_single_auto_diameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=151)]
		public string bar_diameter_single_auto_diameters_string {
			// The single bar list uses the same space-separated form; for example, {8, 12} is
			// written as "8 12".
			get {
				if ((this.bar_diameter_single_auto_diametersField != null)
						&& (this.bar_diameter_single_auto_diametersField.Length > 0)) {
					return string.Join(" ", this.bar_diameter_single_auto_diametersField);
				}
				return string.Empty;
			}
			set {
				if ((value == null)) {
					value = string.Empty;
				}
				var list = new List<int>();
				var valueSplitted = value.Split(' ');
				foreach (var valueSplittedItem in valueSplitted) {
					int valueInteger ;
					// A token like 3000000000 overflows int, so TryParse returns false and "12
					// 3000000000" stores just {12}. Signed tokens such as -5 parse and are kept,
					// since no range check follows.
					var valueIntegerConverted = int.TryParse(valueSplittedItem, out valueInteger);
					if (valueIntegerConverted) {
						list.Add(valueInteger);
					}
				}
				// Always a new, non-null array, even when every token was rejected.
				this.bar_diameter_single_auto_diametersField = list.ToArray();
				this.RaisePropertyChanged("bar_diameter_single_auto_diameters");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int[] bar_diameter_single_auto_diameters {
			get {
				return this.bar_diameter_single_auto_diametersField;
			}
			set {
				// Stores the caller's array reference directly, so later edits to that array by
				// the caller show up here without a notification.
				this.bar_diameter_single_auto_diametersField = value;
				this.RaisePropertyChanged("bar_diameter_single_auto_diameters");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=152)]
		public int bar_diameter_single_auto_priority {
			get {
				return this.bar_diameter_single_auto_priorityField;
			}
			set {
				// Accepts any int, including zero and negative values.
				this.bar_diameter_single_auto_priorityField = value;
				this.RaisePropertyChanged("bar_diameter_single_auto_priority");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_diameter_single_auto_prioritySpecified {
			get {
				return this.bar_diameter_single_auto_priorityFieldSpecified;
			}
			set {
				this.bar_diameter_single_auto_priorityFieldSpecified = value;
				this.RaisePropertyChanged("bar_diameter_single_auto_prioritySpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=153)]
		public string bar_size_designation_corner_type {
			// The corner designation is a string with no Specified flag; null omits it, and it is
			// not kept in step with bar_diameter_corner.
			get {
				return this.bar_size_designation_corner_typeField;
			}
			set {
				this.bar_size_designation_corner_typeField = value;
				this.RaisePropertyChanged("bar_size_designation_corner_type");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=154)]
		public double bar_diameter_corner {
			get {
				return this.bar_diameter_cornerField;
			}
			// Setting the corner diameter does not set bar_diameter_cornerSpecified, so the flag
			// decides separately whether the value is written.
			set {
				this.bar_diameter_cornerField = value;
				this.RaisePropertyChanged("bar_diameter_corner");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_diameter_cornerSpecified {
			get {
				return this.bar_diameter_cornerFieldSpecified;
			}
			set {
				this.bar_diameter_cornerFieldSpecified = value;
				this.RaisePropertyChanged("bar_diameter_cornerSpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=155)]
		public double base_diamter_reduced_multi_edit {
			// With no explicit element name, the XML element takes the property name as it stands,
			// so renaming base_diamter_reduced_multi_edit would change the element name and stop
			// existing XML from binding to it.
			get {
				return this.base_diamter_reduced_multi_editField;
			}
			set {
				this.base_diamter_reduced_multi_editField = value;
				this.RaisePropertyChanged("base_diamter_reduced_multi_edit");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool base_diamter_reduced_multi_editSpecified {
			get {
				return this.base_diamter_reduced_multi_editFieldSpecified;
			}
			set {
				this.base_diamter_reduced_multi_editFieldSpecified = value;
				this.RaisePropertyChanged("base_diamter_reduced_multi_editSpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=156)]
		public bool corner_reinforcement_enabled {
			get {
				return this.corner_reinforcement_enabledField;
			}
			set {
				// Independent of bar_diameter_corner and bar_size_designation_corner_type: turning
				// this off does not clear those values or their flags.
				this.corner_reinforcement_enabledField = value;
				this.RaisePropertyChanged("corner_reinforcement_enabled");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool corner_reinforcement_enabledSpecified {
			get {
				return this.corner_reinforcement_enabledFieldSpecified;
			}
			set {
				this.corner_reinforcement_enabledFieldSpecified = value;
				this.RaisePropertyChanged("corner_reinforcement_enabledSpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=157)]
		public double reinforcement_area_symmetrical {
			get {
				return this.reinforcement_area_symmetricalField;
			}
			// Area values are stored as given, with no check on sign or units, and the symmetrical
			// area is not reconciled with the unsymmetrical side areas.
			set {
				this.reinforcement_area_symmetricalField = value;
				this.RaisePropertyChanged("reinforcement_area_symmetrical");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool reinforcement_area_symmetricalSpecified {
			get {
				return this.reinforcement_area_symmetricalFieldSpecified;
			}
			set {
				this.reinforcement_area_symmetricalFieldSpecified = value;
				this.RaisePropertyChanged("reinforcement_area_symmetricalSpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=158)]
		public double reinforcement_area_unsymmetrical_at_side {
			get {
				return this.reinforcement_area_unsymmetrical_at_sideField;
			}
			// Stored separately from the top side area; setting one leaves the other unchanged.
			set {
				this.reinforcement_area_unsymmetrical_at_sideField = value;
				this.RaisePropertyChanged("reinforcement_area_unsymmetrical_at_side");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool reinforcement_area_unsymmetrical_at_sideSpecified {
			get {
				return this.reinforcement_area_unsymmetrical_at_sideFieldSpecified;
			}
			set {
				this.reinforcement_area_unsymmetrical_at_sideFieldSpecified = value;
				this.RaisePropertyChanged("reinforcement_area_unsymmetrical_at_sideSpecified");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=159)]
		public double reinforcement_area_unsymmetrical_top_side {
			get {
				return this.reinforcement_area_unsymmetrical_top_sideField;
			}
			// Order 159 is the highest number in this block, so an element meant to follow this
			// one needs a higher Order value.
			set {
				this.reinforcement_area_unsymmetrical_top_sideField = value;
				this.RaisePropertyChanged("reinforcement_area_unsymmetrical_top_side");
			}
		}
	}
}
#pragma warning restore
