/*
 * Holds the reinforcement area, span position and additional offset settings of a longitudinal
 * reinforcement item as properties that XmlSerializer can read and write. Each value property
 * wraps a backing field and carries an XmlElement attribute whose Order places it at a fixed
 * position, 160 to 203, in the element sequence. Each property also passes its own name to
 * RaisePropertyChanged on every set. Every value here is paired with an XmlIgnore'd bool named
 * after it plus Specified, which XmlSerializer reads to decide whether to write the element and
 * sets to true when it reads one. Setting a value never sets its flag, so both must be set for the
 * value to reach the XML.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace Zennefen.WS.Rfem6.Model
{
	public partial class member_set_representative_member_set_model_concrete_longitudinal_reinforcement_items : INotifyPropertyChanged
	{
		/// <summary>
		/// XmlIgnore keeps this flag out of the XML itself. XmlSerializer finds it by its name, the
		/// member name plus Specified, and uses it to decide whether
		/// reinforcement_area_unsymmetrical_top_side is written. On deserialization the serializer
		/// sets it to true when that element is present, so false after a read means the element
		/// was absent, not that the value was zero.
		/// </summary>
		[XmlIgnore]
		public bool reinforcement_area_unsymmetrical_top_sideSpecified
		{
			get
			{
				return reinforcement_area_unsymmetrical_top_sideFieldSpecified;
			}
			set
			{
				// The flag is stored before RaisePropertyChanged runs, so any code that call
				// reaches and that reads reinforcement_area_unsymmetrical_top_sideSpecified sees
				// the new value. With the two lines swapped, it would see the old one.
				reinforcement_area_unsymmetrical_top_sideFieldSpecified = value;
				// The name is a string literal that matches the property exactly, and renaming the
				// property leaves this text unchanged. The setter doesn't compare old and new
				// values, so assigning the current value again still triggers the call.
				RaisePropertyChanged("reinforcement_area_unsymmetrical_top_sideSpecified");
			}
		}

		/// <summary>
		/// Unqualified Form writes this element without a namespace prefix. The Order value fixes
		/// its position among sibling elements. Once any serialized member has an Order,
		/// XmlSerializer requires one on every serialized member and throws an
		/// InvalidOperationException otherwise, so a new property here needs its own Order in the
		/// intended sequence.
		/// </summary>
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 160)]
		public double reinforcement_area_unsymmetrical_bottom_side
		{
			get
			{
				return reinforcement_area_unsymmetrical_bottom_sideField;
			}
			set
			{
				// Assigning the area leaves reinforcement_area_unsymmetrical_bottom_sideSpecified
				// as it was. Example: set 4.5 while the flag stays false, and the element is
				// omitted on write. A later read of that XML leaves the property at 0.
				reinforcement_area_unsymmetrical_bottom_sideField = value;
				RaisePropertyChanged("reinforcement_area_unsymmetrical_bottom_side");
			}
		}

		/// <summary>
		/// A double can't be null, so this flag is the only way to tell an unset area from an
		/// explicit 0. With the flag true and the value 0, the serializer writes the element with
		/// content 0. With the flag false, it writes nothing.
		/// </summary>
		[XmlIgnore]
		public bool reinforcement_area_unsymmetrical_bottom_sideSpecified
		{
			get
			{
				return reinforcement_area_unsymmetrical_bottom_sideFieldSpecified;
			}
			set
			{
				reinforcement_area_unsymmetrical_bottom_sideFieldSpecified = value;
				// Only the Specified name is passed here, so a change to the flag alone is not
				// reported under the name reinforcement_area_unsymmetrical_bottom_side.
				RaisePropertyChanged("reinforcement_area_unsymmetrical_bottom_sideSpecified");
			}
		}

		/// <summary>
		/// XmlSerializer writes elements in ascending Order, so Order 161 puts this element
		/// directly after reinforcement_area_unsymmetrical_bottom_side. Changing the number moves
		/// the element in the written XML.
		/// </summary>
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 161)]
		public double reinforcement_area_top_side
		{
			get
			{
				return reinforcement_area_top_sideField;
			}
			set
			{
				// The setter stores any double, including negatives, NaN and infinities, with no
				// range check. XmlSerializer writes NaN and the infinities as NaN, INF and -INF.
				reinforcement_area_top_sideField = value;
				RaisePropertyChanged("reinforcement_area_top_side");
			}
		}

		[XmlIgnore]
		public bool reinforcement_area_top_sideSpecified
		{
			get
			{
				return reinforcement_area_top_sideFieldSpecified;
			}
			set
			{
				reinforcement_area_top_sideFieldSpecified = value;
				RaisePropertyChanged("reinforcement_area_top_sideSpecified");
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 162)]
		public double reinforcement_area_bottom_side
		{
			get
			{
				return reinforcement_area_bottom_sideField;
			}
			set
			{
				reinforcement_area_bottom_sideField = value;
				RaisePropertyChanged("reinforcement_area_bottom_side");
			}
		}

		[XmlIgnore]
		public bool reinforcement_area_bottom_sideSpecified
		{
			get
			{
				return reinforcement_area_bottom_sideFieldSpecified;
			}
			set
			{
				reinforcement_area_bottom_sideFieldSpecified = value;
				RaisePropertyChanged("reinforcement_area_bottom_sideSpecified");
			}
		}

		/// <summary>
		/// Like the other area values, this one is written only while
		/// reinforcement_area_uniformly_surroundingSpecified is true, whatever number the field
		/// holds.
		/// </summary>
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 163)]
		public double reinforcement_area_uniformly_surrounding
		{
			get
			{
				return reinforcement_area_uniformly_surroundingField;
			}
			set
			{
				reinforcement_area_uniformly_surroundingField = value;
				RaisePropertyChanged("reinforcement_area_uniformly_surrounding");
			}
		}

		[XmlIgnore]
		public bool reinforcement_area_uniformly_surroundingSpecified
		{
			get
			{
				return reinforcement_area_uniformly_surroundingFieldSpecified;
			}
			set
			{
				reinforcement_area_uniformly_surroundingFieldSpecified = value;
				RaisePropertyChanged("reinforcement_area_uniformly_surroundingSpecified");
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 164)]
		public double reinforcement_area_line
		{
			get
			{
				return reinforcement_area_lineField;
			}
			set
			{
				reinforcement_area_lineField = value;
				RaisePropertyChanged("reinforcement_area_line");
			}
		}

		[XmlIgnore]
		public bool reinforcement_area_lineSpecified
		{
			get
			{
				return reinforcement_area_lineFieldSpecified;
			}
			set
			{
				reinforcement_area_lineFieldSpecified = value;
				RaisePropertyChanged("reinforcement_area_lineSpecified");
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 165)]
		public double reinforcement_area_single
		{
			get
			{
				return reinforcement_area_singleField;
			}
			set
			{
				reinforcement_area_singleField = value;
				RaisePropertyChanged("reinforcement_area_single");
			}
		}

		[XmlIgnore]
		public bool reinforcement_area_singleSpecified
		{
			get
			{
				return reinforcement_area_singleFieldSpecified;
			}
			set
			{
				reinforcement_area_singleFieldSpecified = value;
				RaisePropertyChanged("reinforcement_area_singleSpecified");
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 166)]
		public double reinforcement_area_corner
		{
			get
			{
				return reinforcement_area_cornerField;
			}
			set
			{
				reinforcement_area_cornerField = value;
				RaisePropertyChanged("reinforcement_area_corner");
			}
		}

		[XmlIgnore]
		public bool reinforcement_area_cornerSpecified
		{
			get
			{
				return reinforcement_area_cornerFieldSpecified;
			}
			set
			{
				reinforcement_area_cornerFieldSpecified = value;
				RaisePropertyChanged("reinforcement_area_cornerSpecified");
			}
		}

		/// <summary>
		/// The area properties from reinforcement_area_unsymmetrical_bottom_side to here are
		/// independent fields. No setter derives one from another, so reinforcement_area_total is
		/// not recomputed when the other areas change. For example, top 3.0 and bottom 2.0 with a
		/// total of 9.0 are all stored and written as given.
		/// </summary>
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 167)]
		public double reinforcement_area_total
		{
			get
			{
				return reinforcement_area_totalField;
			}
			set
			{
				reinforcement_area_totalField = value;
				RaisePropertyChanged("reinforcement_area_total");
			}
		}

		[XmlIgnore]
		public bool reinforcement_area_totalSpecified
		{
			get
			{
				return reinforcement_area_totalFieldSpecified;
			}
			set
			{
				reinforcement_area_totalFieldSpecified = value;
				RaisePropertyChanged("reinforcement_area_totalSpecified");
			}
		}

		/// <summary>
		/// This enum-typed value defaults to the enum's zero value. XmlSerializer writes it as the
		/// text name of its member, and an integer cast to the enum that matches no defined member
		/// makes serialization throw. Its own Specified flag decides whether it appears at all, so
		/// assigning a member while the flag is false still omits it.
		/// </summary>
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 168)]
		public member_set_representative_member_set_model_concrete_longitudinal_reinforcement_items_span_position_reference_type span_position_reference_type
		{
			get
			{
				return span_position_reference_typeField;
			}
			set
			{
				span_position_reference_typeField = value;
				RaisePropertyChanged("span_position_reference_type");
			}
		}

		[XmlIgnore]
		public bool span_position_reference_typeSpecified
		{
			get
			{
				return span_position_reference_typeFieldSpecified;
			}
			set
			{
				span_position_reference_typeFieldSpecified = value;
				RaisePropertyChanged("span_position_reference_typeSpecified");
			}
		}

		/// <summary>
		/// As an int, this defaults to 0 and is stored as given. Nothing here ties it to
		/// span_position_reference_type, and each of the two needs its own flag set to be written.
		/// </summary>
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 169)]
		public int span_position_reference_internal_node
		{
			get
			{
				return span_position_reference_internal_nodeField;
			}
			set
			{
				span_position_reference_internal_nodeField = value;
				RaisePropertyChanged("span_position_reference_internal_node");
			}
		}

		[XmlIgnore]
		public bool span_position_reference_internal_nodeSpecified
		{
			get
			{
				return span_position_reference_internal_nodeFieldSpecified;
			}
			set
			{
				span_position_reference_internal_nodeFieldSpecified = value;
				RaisePropertyChanged("span_position_reference_internal_nodeSpecified");
			}
		}

		/// <summary>
		/// span_position_reference_x_location_relative and
		/// span_position_reference_x_location_absolute live in separate fields, and this class does
		/// no conversion between them. Setting one leaves the other, and its flag, as they were.
		/// </summary>
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 170)]
		public double span_position_reference_x_location_relative
		{
			get
			{
				return span_position_reference_x_location_relativeField;
			}
			set
			{
				span_position_reference_x_location_relativeField = value;
				RaisePropertyChanged("span_position_reference_x_location_relative");
			}
		}

		[XmlIgnore]
		public bool span_position_reference_x_location_relativeSpecified
		{
			get
			{
				return span_position_reference_x_location_relativeFieldSpecified;
			}
			set
			{
				span_position_reference_x_location_relativeFieldSpecified = value;
				RaisePropertyChanged("span_position_reference_x_location_relativeSpecified");
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 171)]
		public double span_position_reference_x_location_absolute
		{
			get
			{
				return span_position_reference_x_location_absoluteField;
			}
			set
			{
				span_position_reference_x_location_absoluteField = value;
				RaisePropertyChanged("span_position_reference_x_location_absolute");
			}
		}

		[XmlIgnore]
		public bool span_position_reference_x_location_absoluteSpecified
		{
			get
			{
				return span_position_reference_x_location_absoluteFieldSpecified;
			}
			set
			{
				span_position_reference_x_location_absoluteFieldSpecified = value;
				RaisePropertyChanged("span_position_reference_x_location_absoluteSpecified");
			}
		}

		/// <summary>
		/// None of these setters switches the relative or absolute span values on or off according
		/// to this value. Each of those is written purely by its own flag, so both forms can appear
		/// in the same XML if both flags are true.
		/// </summary>
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 172)]
		public member_set_representative_member_set_model_concrete_longitudinal_reinforcement_items_span_position_definition_format_type span_position_definition_format_type
		{
			get
			{
				return span_position_definition_format_typeField;
			}
			set
			{
				span_position_definition_format_typeField = value;
				RaisePropertyChanged("span_position_definition_format_type");
			}
		}

		[XmlIgnore]
		public bool span_position_definition_format_typeSpecified
		{
			get
			{
				return span_position_definition_format_typeFieldSpecified;
			}
			set
			{
				span_position_definition_format_typeFieldSpecified = value;
				RaisePropertyChanged("span_position_definition_format_typeSpecified");
			}
		}

		/// <summary>
		/// The start of the span is kept in two separate forms at Order 173 and 174. As with the
		/// reference location, neither setter updates the other.
		/// </summary>
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 173)]
		public double span_start_relative
		{
			get
			{
				return span_start_relativeField;
			}
			set
			{
				span_start_relativeField = value;
				RaisePropertyChanged("span_start_relative");
			}
		}

		[XmlIgnore]
		public bool span_start_relativeSpecified
		{
			get
			{
				return span_start_relativeFieldSpecified;
			}
			set
			{
				span_start_relativeFieldSpecified = value;
				RaisePropertyChanged("span_start_relativeSpecified");
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 174)]
		public double span_start_absolute
		{
			get
			{
				return span_start_absoluteField;
			}
			set
			{
				span_start_absoluteField = value;
				RaisePropertyChanged("span_start_absolute");
			}
		}

		[XmlIgnore]
		public bool span_start_absoluteSpecified
		{
			get
			{
				return span_start_absoluteFieldSpecified;
			}
			set
			{
				span_start_absoluteFieldSpecified = value;
				RaisePropertyChanged("span_start_absoluteSpecified");
			}
		}

		/// <summary>
		/// A bool element has the same absent-versus-false ambiguity as the numbers. With
		/// span_start_auto_enabledSpecified false nothing is written, and after a read the property
		/// is false whether the XML said false or had no element.
		/// </summary>
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 175)]
		public bool span_start_auto_enabled
		{
			get
			{
				return span_start_auto_enabledField;
			}
			set
			{
				span_start_auto_enabledField = value;
				RaisePropertyChanged("span_start_auto_enabled");
			}
		}

		[XmlIgnore]
		public bool span_start_auto_enabledSpecified
		{
			get
			{
				return span_start_auto_enabledFieldSpecified;
			}
			set
			{
				span_start_auto_enabledFieldSpecified = value;
				RaisePropertyChanged("span_start_auto_enabledSpecified");
			}
		}

		/// <summary>
		/// The setter doesn't compute this value. It holds whatever was last assigned or read from
		/// XML, and no other property here changes it.
		/// </summary>
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 176)]
		public double span_start_relative_auto_calculated
		{
			get
			{
				return span_start_relative_auto_calculatedField;
			}
			set
			{
				span_start_relative_auto_calculatedField = value;
				RaisePropertyChanged("span_start_relative_auto_calculated");
			}
		}

		[XmlIgnore]
		public bool span_start_relative_auto_calculatedSpecified
		{
			get
			{
				return span_start_relative_auto_calculatedFieldSpecified;
			}
			set
			{
				span_start_relative_auto_calculatedFieldSpecified = value;
				RaisePropertyChanged("span_start_relative_auto_calculatedSpecified");
			}
		}

		/// <summary>
		/// No check keeps span_start_relative_auto_minimum at or below
		/// span_start_relative_auto_maximum, or span_start_relative_auto_calculated between them.
		/// For example, a minimum of 0.8 and a maximum of 0.2 are both accepted and written as
		/// given.
		/// </summary>
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 177)]
		public double span_start_relative_auto_minimum
		{
			get
			{
				return span_start_relative_auto_minimumField;
			}
			set
			{
				span_start_relative_auto_minimumField = value;
				RaisePropertyChanged("span_start_relative_auto_minimum");
			}
		}

		[XmlIgnore]
		public bool span_start_relative_auto_minimumSpecified
		{
			get
			{
				return span_start_relative_auto_minimumFieldSpecified;
			}
			set
			{
				span_start_relative_auto_minimumFieldSpecified = value;
				RaisePropertyChanged("span_start_relative_auto_minimumSpecified");
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 178)]
		public double span_start_relative_auto_maximum
		{
			get
			{
				return span_start_relative_auto_maximumField;
			}
			set
			{
				span_start_relative_auto_maximumField = value;
				RaisePropertyChanged("span_start_relative_auto_maximum");
			}
		}

		[XmlIgnore]
		public bool span_start_relative_auto_maximumSpecified
		{
			get
			{
				return span_start_relative_auto_maximumFieldSpecified;
			}
			set
			{
				span_start_relative_auto_maximumFieldSpecified = value;
				RaisePropertyChanged("span_start_relative_auto_maximumSpecified");
			}
		}

		/// <summary>
		/// The absolute auto group, Order 179 to 181, matches the relative group at 176 to 178 in
		/// shape but shares none of its fields or flags.
		/// </summary>
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 179)]
		public double span_start_absolute_auto_calculated
		{
			get
			{
				return span_start_absolute_auto_calculatedField;
			}
			set
			{
				span_start_absolute_auto_calculatedField = value;
				RaisePropertyChanged("span_start_absolute_auto_calculated");
			}
		}

		[XmlIgnore]
		public bool span_start_absolute_auto_calculatedSpecified
		{
			get
			{
				return span_start_absolute_auto_calculatedFieldSpecified;
			}
			set
			{
				span_start_absolute_auto_calculatedFieldSpecified = value;
				RaisePropertyChanged("span_start_absolute_auto_calculatedSpecified");
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 180)]
		public double span_start_absolute_auto_minimum
		{
			get
			{
				return span_start_absolute_auto_minimumField;
			}
			set
			{
				span_start_absolute_auto_minimumField = value;
				RaisePropertyChanged("span_start_absolute_auto_minimum");
			}
		}

		[XmlIgnore]
		public bool span_start_absolute_auto_minimumSpecified
		{
			get
			{
				return span_start_absolute_auto_minimumFieldSpecified;
			}
			set
			{
				span_start_absolute_auto_minimumFieldSpecified = value;
				RaisePropertyChanged("span_start_absolute_auto_minimumSpecified");
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 181)]
		public double span_start_absolute_auto_maximum
		{
			get
			{
				return span_start_absolute_auto_maximumField;
			}
			set
			{
				span_start_absolute_auto_maximumField = value;
				RaisePropertyChanged("span_start_absolute_auto_maximum");
			}
		}

		[XmlIgnore]
		public bool span_start_absolute_auto_maximumSpecified
		{
			get
			{
				return span_start_absolute_auto_maximumFieldSpecified;
			}
			set
			{
				span_start_absolute_auto_maximumFieldSpecified = value;
				RaisePropertyChanged("span_start_absolute_auto_maximumSpecified");
			}
		}

		/// <summary>
		/// The end settings, Order 182 to 190, repeat the start layout one for one with their own
		/// fields. Edits to one group leave the other unchanged.
		/// </summary>
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 182)]
		public double span_end_relative
		{
			get
			{
				return span_end_relativeField;
			}
			set
			{
				span_end_relativeField = value;
				RaisePropertyChanged("span_end_relative");
			}
		}

		[XmlIgnore]
		public bool span_end_relativeSpecified
		{
			get
			{
				return span_end_relativeFieldSpecified;
			}
			set
			{
				span_end_relativeFieldSpecified = value;
				RaisePropertyChanged("span_end_relativeSpecified");
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 183)]
		public double span_end_absolute
		{
			get
			{
				return span_end_absoluteField;
			}
			set
			{
				span_end_absoluteField = value;
				RaisePropertyChanged("span_end_absolute");
			}
		}

		[XmlIgnore]
		public bool span_end_absoluteSpecified
		{
			get
			{
				return span_end_absoluteFieldSpecified;
			}
			set
			{
				span_end_absoluteFieldSpecified = value;
				RaisePropertyChanged("span_end_absoluteSpecified");
			}
		}

		/// <summary>
		/// Defaults to false like any bool field. Set span_end_auto_enabledSpecified as well if an
		/// explicit false has to appear in the XML.
		/// </summary>
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 184)]
		public bool span_end_auto_enabled
		{
			get
			{
				return span_end_auto_enabledField;
			}
			set
			{
				span_end_auto_enabledField = value;
				RaisePropertyChanged("span_end_auto_enabled");
			}
		}

		[XmlIgnore]
		public bool span_end_auto_enabledSpecified
		{
			get
			{
				return span_end_auto_enabledFieldSpecified;
			}
			set
			{
				span_end_auto_enabledFieldSpecified = value;
				RaisePropertyChanged("span_end_auto_enabledSpecified");
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 185)]
		public double span_end_relative_auto_calculated
		{
			get
			{
				return span_end_relative_auto_calculatedField;
			}
			set
			{
				span_end_relative_auto_calculatedField = value;
				RaisePropertyChanged("span_end_relative_auto_calculated");
			}
		}

		[XmlIgnore]
		public bool span_end_relative_auto_calculatedSpecified
		{
			get
			{
				return span_end_relative_auto_calculatedFieldSpecified;
			}
			set
			{
				span_end_relative_auto_calculatedFieldSpecified = value;
				RaisePropertyChanged("span_end_relative_auto_calculatedSpecified");
			}
		}

		/// <summary>
		/// As in the start group, nothing keeps span_end_relative_auto_minimum,
		/// span_end_relative_auto_calculated and span_end_relative_auto_maximum in order.
		/// </summary>
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 186)]
		public double span_end_relative_auto_minimum
		{
			get
			{
				return span_end_relative_auto_minimumField;
			}
			set
			{
				span_end_relative_auto_minimumField = value;
				RaisePropertyChanged("span_end_relative_auto_minimum");
			}
		}

		[XmlIgnore]
		public bool span_end_relative_auto_minimumSpecified
		{
			get
			{
				return span_end_relative_auto_minimumFieldSpecified;
			}
			set
			{
				span_end_relative_auto_minimumFieldSpecified = value;
				RaisePropertyChanged("span_end_relative_auto_minimumSpecified");
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 187)]
		public double span_end_relative_auto_maximum
		{
			get
			{
				return span_end_relative_auto_maximumField;
			}
			set
			{
				span_end_relative_auto_maximumField = value;
				RaisePropertyChanged("span_end_relative_auto_maximum");
			}
		}

		[XmlIgnore]
		public bool span_end_relative_auto_maximumSpecified
		{
			get
			{
				return span_end_relative_auto_maximumFieldSpecified;
			}
			set
			{
				span_end_relative_auto_maximumFieldSpecified = value;
				RaisePropertyChanged("span_end_relative_auto_maximumSpecified");
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 188)]
		public double span_end_absolute_auto_calculated
		{
			get
			{
				return span_end_absolute_auto_calculatedField;
			}
			set
			{
				span_end_absolute_auto_calculatedField = value;
				RaisePropertyChanged("span_end_absolute_auto_calculated");
			}
		}

		[XmlIgnore]
		public bool span_end_absolute_auto_calculatedSpecified
		{
			get
			{
				return span_end_absolute_auto_calculatedFieldSpecified;
			}
			set
			{
				span_end_absolute_auto_calculatedFieldSpecified = value;
				RaisePropertyChanged("span_end_absolute_auto_calculatedSpecified");
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 189)]
		public double span_end_absolute_auto_minimum
		{
			get
			{
				return span_end_absolute_auto_minimumField;
			}
			set
			{
				span_end_absolute_auto_minimumField = value;
				RaisePropertyChanged("span_end_absolute_auto_minimum");
			}
		}

		[XmlIgnore]
		public bool span_end_absolute_auto_minimumSpecified
		{
			get
			{
				return span_end_absolute_auto_minimumFieldSpecified;
			}
			set
			{
				span_end_absolute_auto_minimumFieldSpecified = value;
				RaisePropertyChanged("span_end_absolute_auto_minimumSpecified");
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 190)]
		public double span_end_absolute_auto_maximum
		{
			get
			{
				return span_end_absolute_auto_maximumField;
			}
			set
			{
				span_end_absolute_auto_maximumField = value;
				RaisePropertyChanged("span_end_absolute_auto_maximum");
			}
		}

		[XmlIgnore]
		public bool span_end_absolute_auto_maximumSpecified
		{
			get
			{
				return span_end_absolute_auto_maximumFieldSpecified;
			}
			set
			{
				span_end_absolute_auto_maximumFieldSpecified = value;
				RaisePropertyChanged("span_end_absolute_auto_maximumSpecified");
			}
		}

		/// <summary>
		/// No lower bound is enforced, so zero or negative values are stored and written unchanged.
		/// </summary>
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 191)]
		public double span_location_auto_increment
		{
			get
			{
				return span_location_auto_incrementField;
			}
			set
			{
				span_location_auto_incrementField = value;
				RaisePropertyChanged("span_location_auto_increment");
			}
		}

		[XmlIgnore]
		public bool span_location_auto_incrementSpecified
		{
			get
			{
				return span_location_auto_incrementFieldSpecified;
			}
			set
			{
				span_location_auto_incrementFieldSpecified = value;
				RaisePropertyChanged("span_location_auto_incrementSpecified");
			}
		}

		/// <summary>
		/// Defaults to 0 unless set. Like the other int here, it is written as a plain integer only
		/// while its flag is true.
		/// </summary>
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 192)]
		public int span_location_auto_priority
		{
			get
			{
				return span_location_auto_priorityField;
			}
			set
			{
				span_location_auto_priorityField = value;
				RaisePropertyChanged("span_location_auto_priority");
			}
		}

		[XmlIgnore]
		public bool span_location_auto_prioritySpecified
		{
			get
			{
				return span_location_auto_priorityFieldSpecified;
			}
			set
			{
				span_location_auto_priorityFieldSpecified = value;
				RaisePropertyChanged("span_location_auto_prioritySpecified");
			}
		}

		/// <summary>
		/// Kept apart from span_start_absolute and span_end_absolute, and nothing here recomputes
		/// it from them. It can therefore disagree with their difference: start 1.0, end 3.0 and
		/// length 5.0 are all stored as given.
		/// </summary>
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 193)]
		public double span_length
		{
			get
			{
				return span_lengthField;
			}
			set
			{
				span_lengthField = value;
				RaisePropertyChanged("span_length");
			}
		}

		[XmlIgnore]
		public bool span_lengthSpecified
		{
			get
			{
				return span_lengthFieldSpecified;
			}
			set
			{
				span_lengthFieldSpecified = value;
				RaisePropertyChanged("span_lengthSpecified");
			}
		}

		/// <summary>
		/// The property and its type share the name additional_offset_type. C# allows this, and
		/// within this class the name means the property in expressions and the type in
		/// declarations.
		/// </summary>
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 194)]
		public additional_offset_type additional_offset_type
		{
			get
			{
				return additional_offset_typeField;
			}
			set
			{
				additional_offset_typeField = value;
				RaisePropertyChanged("additional_offset_type");
			}
		}

		[XmlIgnore]
		public bool additional_offset_typeSpecified
		{
			get
			{
				return additional_offset_typeFieldSpecified;
			}
			set
			{
				additional_offset_typeFieldSpecified = value;
				RaisePropertyChanged("additional_offset_typeSpecified");
			}
		}

		/// <summary>
		/// Another enum element with its own flag. Assigning it does not set additional_offset_type
		/// or its flag, and the reverse holds too.
		/// </summary>
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 195)]
		public additional_offset_type_single_line_type additional_offset_type_single_line_type
		{
			get
			{
				return additional_offset_type_single_line_typeField;
			}
			set
			{
				additional_offset_type_single_line_typeField = value;
				RaisePropertyChanged("additional_offset_type_single_line_type");
			}
		}

		[XmlIgnore]
		public bool additional_offset_type_single_line_typeSpecified
		{
			get
			{
				return additional_offset_type_single_line_typeFieldSpecified;
			}
			set
			{
				additional_offset_type_single_line_typeFieldSpecified = value;
				RaisePropertyChanged("additional_offset_type_single_line_typeSpecified");
			}
		}

		/// <summary>
		/// Stored and written separately from the four side offsets. Setting it copies nothing to
		/// them.
		/// </summary>
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 196)]
		public double additional_offset_circle
		{
			get
			{
				return additional_offset_circleField;
			}
			set
			{
				additional_offset_circleField = value;
				RaisePropertyChanged("additional_offset_circle");
			}
		}

		[XmlIgnore]
		public bool additional_offset_circleSpecified
		{
			get
			{
				return additional_offset_circleFieldSpecified;
			}
			set
			{
				additional_offset_circleFieldSpecified = value;
				RaisePropertyChanged("additional_offset_circleSpecified");
			}
		}

		/// <summary>
		/// The four side offsets are separate fields and elements at Order 197 to 200. Setting one
		/// does not copy its value to the others or set their flags.
		/// </summary>
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 197)]
		public double additional_offset_top_side
		{
			get
			{
				return additional_offset_top_sideField;
			}
			set
			{
				additional_offset_top_sideField = value;
				RaisePropertyChanged("additional_offset_top_side");
			}
		}

		[XmlIgnore]
		public bool additional_offset_top_sideSpecified
		{
			get
			{
				return additional_offset_top_sideFieldSpecified;
			}
			set
			{
				additional_offset_top_sideFieldSpecified = value;
				RaisePropertyChanged("additional_offset_top_sideSpecified");
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 198)]
		public double additional_offset_bottom_side
		{
			get
			{
				return additional_offset_bottom_sideField;
			}
			set
			{
				additional_offset_bottom_sideField = value;
				RaisePropertyChanged("additional_offset_bottom_side");
			}
		}

		[XmlIgnore]
		public bool additional_offset_bottom_sideSpecified
		{
			get
			{
				return additional_offset_bottom_sideFieldSpecified;
			}
			set
			{
				additional_offset_bottom_sideFieldSpecified = value;
				RaisePropertyChanged("additional_offset_bottom_sideSpecified");
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 199)]
		public double additional_offset_left_side
		{
			get
			{
				return additional_offset_left_sideField;
			}
			set
			{
				additional_offset_left_sideField = value;
				RaisePropertyChanged("additional_offset_left_side");
			}
		}

		[XmlIgnore]
		public bool additional_offset_left_sideSpecified
		{
			get
			{
				return additional_offset_left_sideFieldSpecified;
			}
			set
			{
				additional_offset_left_sideFieldSpecified = value;
				RaisePropertyChanged("additional_offset_left_sideSpecified");
			}
		}

		/// <summary>
		/// The last of the side offsets. Its element follows additional_offset_left_side and comes
		/// before additional_offset_reference_type in the written sequence.
		/// </summary>
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 200)]
		public double additional_offset_right_side
		{
			get
			{
				return additional_offset_right_sideField;
			}
			set
			{
				additional_offset_right_sideField = value;
				RaisePropertyChanged("additional_offset_right_side");
			}
		}

		[XmlIgnore]
		public bool additional_offset_right_sideSpecified
		{
			get
			{
				return additional_offset_right_sideFieldSpecified;
			}
			set
			{
				additional_offset_right_sideFieldSpecified = value;
				RaisePropertyChanged("additional_offset_right_sideSpecified");
			}
		}

		/// <summary>
		/// An enum element whose type shares its name, as with additional_offset_type. Its zero
		/// default is written only when additional_offset_reference_typeSpecified is true.
		/// </summary>
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 201)]
		public additional_offset_reference_type additional_offset_reference_type
		{
			get
			{
				return additional_offset_reference_typeField;
			}
			set
			{
				additional_offset_reference_typeField = value;
				RaisePropertyChanged("additional_offset_reference_type");
			}
		}

		[XmlIgnore]
		public bool additional_offset_reference_typeSpecified
		{
			get
			{
				return additional_offset_reference_typeFieldSpecified;
			}
			set
			{
				additional_offset_reference_typeFieldSpecified = value;
				RaisePropertyChanged("additional_offset_reference_typeSpecified");
			}
		}

		/// <summary>
		/// The start and end reference values at Order 202 and 203 are separate enum fields with
		/// their own flags. Setting one leaves the other unchanged.
		/// </summary>
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 202)]
		public additional_offset_reference_type_at_start_type additional_offset_reference_type_at_start_type
		{
			get
			{
				return additional_offset_reference_type_at_start_typeField;
			}
			set
			{
				additional_offset_reference_type_at_start_typeField = value;
				RaisePropertyChanged("additional_offset_reference_type_at_start_type");
			}
		}

		[XmlIgnore]
		public bool additional_offset_reference_type_at_start_typeSpecified
		{
			get
			{
				return additional_offset_reference_type_at_start_typeFieldSpecified;
			}
			set
			{
				additional_offset_reference_type_at_start_typeFieldSpecified = value;
				RaisePropertyChanged("additional_offset_reference_type_at_start_typeSpecified");
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 203)]
		public additional_offset_reference_type_at_end_type additional_offset_reference_type_at_end_type
		{
			get
			{
				return additional_offset_reference_type_at_end_typeField;
			}
			set
			{
				// Order 203 is the highest position among these members, so this element is
				// written after every other element they produce.
				additional_offset_reference_type_at_end_typeField = value;
				RaisePropertyChanged("additional_offset_reference_type_at_end_type");
			}
		}

		[XmlIgnore]
		public bool additional_offset_reference_type_at_end_typeSpecified
		{
			get
			{
				return additional_offset_reference_type_at_end_typeFieldSpecified;
			}
			set
			{
				additional_offset_reference_type_at_end_typeFieldSpecified = value;
				RaisePropertyChanged("additional_offset_reference_type_at_end_typeSpecified");
			}
		}
	}
}
