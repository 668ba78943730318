/*
 * Holds the surrounding, line, single and corner bar settings and the reinforcement areas of a
 * concrete longitudinal reinforcement span, in the XML form that XmlSerializer reads and writes as
 * elements with Order 119 to 159. Each setter stores into a backing field and then raises
 * PropertyChanged, so bindings and the serializer share one state. Each value-type element has a
 * companion Specified flag that decides whether XmlSerializer writes it. The three diameter lists
 * each have two views of one int array: a space-separated string for XML and an int[] for code.
 */
namespace Zennefen.WS.Rfem6.Model {
    public partial class member_set_representative_concrete_longitudinal_reinforcement_span : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=119)]
        public double bar_diameter_uniformly_surrounding {
            // Returns the stored diameter unchanged, with no unit conversion or range check. A
            // zero can mean a real zero or a value that was never set, and only
            // bar_diameter_uniformly_surroundingSpecified tells the two apart.
            get {
                return this.bar_diameter_uniformly_surroundingField;
            }
            set {
                // The field is written before the notification is raised, so a PropertyChanged
                // handler that reads this property already sees the new value. This assignment
                // leaves the Specified flag alone, so code that builds the object by hand must
                // also set that flag to true or the element is not written.
                this.bar_diameter_uniformly_surroundingField = value;
                // The setter makes no equality check, so the notification fires on every
                // assignment, even when the value does not change.
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_uniformly_surroundingSpecified {
            // XmlSerializer finds this flag by name (member name plus Specified) when writing.
            // False leaves the bar_diameter_uniformly_surrounding element out of the output; true
            // writes it with its current value.
            get {
                return this.bar_diameter_uniformly_surroundingFieldSpecified;
            }
            set {
                // When reading, XmlSerializer sets this flag to true if the element is present.
                // After deserialization it shows whether the diameter came from the XML or is only
                // the default zero.
                this.bar_diameter_uniformly_surroundingFieldSpecified = value;
                // The flag raises its notification under its own name, so listeners can follow
                // presence and value separately.
                this.RaisePropertyChanged("bar_diameter_uniformly_surroundingSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=120)]
        public double bar_diameter_uniformly_surrounding_calculated {
            // Stored in its own field with its own Specified flag, so setting the input diameter
            // above never changes this value and the reverse also holds.
            get {
                return this.bar_diameter_uniformly_surrounding_calculatedField;
            }
            set {
                // Like every setter here, it stores the value as given. Nothing in this class
                // fills or recomputes this value from the other members.
                this.bar_diameter_uniformly_surrounding_calculatedField = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_calculated");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_uniformly_surrounding_calculatedSpecified {
            get {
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
            // A bool defaults to false. Without
            // bar_diameter_uniformly_surrounding_auto_enabledSpecified, an explicit false written
            // to XML could not be told apart from an absent element.
            get {
                return this.bar_diameter_uniformly_surrounding_auto_enabledField;
            }
            set {
                this.bar_diameter_uniformly_surrounding_auto_enabledField = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_enabled");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_uniformly_surrounding_auto_enabledSpecified {
            get {
                return this.bar_diameter_uniformly_surrounding_auto_enabledFieldSpecified;
            }
            set {
                // Setting the flag to false only stops the element from being written. The stored
                // bool keeps its value and comes back into the output when the flag is set to true
                // again.
                this.bar_diameter_uniformly_surrounding_auto_enabledFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_enabledSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=122)]
        public string bar_size_designation_uniformly_surrounding_auto_minimum_type {
            // A string needs no Specified companion. XmlSerializer leaves the element out when the
            // field is null and writes an empty element for an empty string.
            get {
                return this.bar_size_designation_uniformly_surrounding_auto_minimum_typeField;
            }
            set {
                // The text is stored without being checked against the numeric minimum at order
                // 123. This class does not tie the string and the number together.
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
            set {
                // Stored as given, whether zero or negative. The paired Specified flag, not the
                // value, decides whether the minimum reaches the XML.
                this.bar_diameter_uniformly_surrounding_auto_minimumField = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_minimum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_uniformly_surrounding_auto_minimumSpecified {
            get {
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
                // Like the minimum type, this is a reference-type element with no Specified flag.
                // A null here drops the element from the output.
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
            set {
                // No order is enforced between minimum and maximum. For example, a maximum of 10
                // after a minimum of 25 is stored exactly as given.
                this.bar_diameter_uniformly_surrounding_auto_maximumField = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_maximum");
            }
        }
        
        /// <remarks/>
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
            // This switch and the diameter list at order 127 are stored separately. Turning it off
            // does not clear bar_diameter_uniformly_surrounding_auto_diameters, which is still
            // written.
            get {
                return this.bar_diameter_uniformly_surrounding_auto_diameters_enabledField;
            }
            set {
                this.bar_diameter_uniformly_surrounding_auto_diameters_enabledField = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_diameters_enabled");
            }
        }
        
        /// <remarks/>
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
            // This string is the only form of the list that XmlSerializer sees, because the int[]
            // property is ignored for XML. The element name in the attribute gives it the array's
            // name on the wire.
            get {
                // A null array and an empty array both fall into the else branch, so the XML
                // cannot tell them apart.
                if (((this.bar_diameter_uniformly_surrounding_auto_diametersField != null) 
                            && (this.bar_diameter_uniformly_surrounding_auto_diametersField.Length != 0))) {
                    // Joins the integers with single spaces. For example, {12, 16, 20} becomes "12
                    // 16 20".
                    return string.Join(" ", this.bar_diameter_uniformly_surrounding_auto_diametersField);
                }
                else {
                    // Returning an empty string rather than null means XmlSerializer always writes
                    // this element, as an empty element when there are no diameters.
                    return string.Empty;
                }
            }
            set {
                // Null is treated as an empty string so that Split below cannot throw. Reading
                // back the empty element written for a null array gives an empty array, not null.
                if ((value == null)) {
                    value = string.Empty;
                }
                // Collects the tokens that parse. Tokens that fail are left out, so the list can
                // be shorter than the number of tokens.
                System.Collections.Generic.List<int> parsedString = new System.Collections.Generic.List<int>();
                // Splitting on one space keeps empty tokens for runs of spaces. For example, "12
                // 16" gives "12", "", "16"; the empty token fails to parse and the result is {12,
                // 16}.
                foreach (string s in value.Split(' ')) {
                    int i;
                    // int.TryParse skips any token that is not a whole number, without raising an
                    // error. For example, "12 16.5 x 20" yields {12, 20}. A tab or newline is not
                    // a separator, so "12\t16" is a single token that fails to parse.
                    if (int.TryParse(s, out i)) {
                        parsedString.Add(i);
                    }
                }
                // Every set replaces the field with a new array, so an array taken earlier from
                // the int[] property keeps its old contents.
                this.bar_diameter_uniformly_surrounding_auto_diametersField = parsedString.ToArray();
                // The notification uses the int[] property's name, not this string property's
                // name. Listeners bound to the array therefore also see changes that arrive as XML
                // text.
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_diameters");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] bar_diameter_uniformly_surrounding_auto_diameters {
            // Returns the stored array itself, not a copy. Changing its elements changes what the
            // string property serializes, but raises no notification.
            get {
                return this.bar_diameter_uniformly_surrounding_auto_diametersField;
            }
            set {
                // Keeps the caller's reference, including null. A null stays null until the string
                // setter replaces it with an array that may be empty.
                this.bar_diameter_uniformly_surrounding_auto_diametersField = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_diameters");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=128)]
        public int bar_diameter_uniformly_surrounding_auto_priority {
            // An int defaults to zero, so
            // bar_diameter_uniformly_surrounding_auto_prioritySpecified is what shows whether a
            // zero priority was actually given.
            get {
                return this.bar_diameter_uniformly_surrounding_auto_priorityField;
            }
            set {
                // Any int is accepted, negative values included, because the setter has no range
                // check.
                this.bar_diameter_uniformly_surrounding_auto_priorityField = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_priority");
            }
        }
        
        /// <remarks/>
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

		/// <summary>
		/// A double element at order 129. Like the others, it is written only while
		/// bar_size_designation_lineSpecified is true, and its Order must stay between its
		/// neighbours so the element sequence is kept.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 129)]
		public double bar_size_designation_line
		{
			get
			{
				return this.bar_size_designation_lineField;
			}
			set
			{
				this.bar_size_designation_lineField = value;
				this.RaisePropertyChanged("bar_size_designation_line");
			}
		}

		/// <summary>
		/// Ignored for XML. It is the presence switch for bar_size_designation_line, following the
		/// same member-name-plus-Specified pattern.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_size_designation_lineSpecified
		{
			get
			{
				return this.bar_size_designation_lineFieldSpecified;
			}
			set
			{
				this.bar_size_designation_lineFieldSpecified = value;
				this.RaisePropertyChanged("bar_size_designation_lineSpecified");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 130)]
		public bar_size_designation_line_calculated_type bar_size_designation_line_calculated_type
		{
			// XmlSerializer writes an enum value as the name of its member. When reading, a name
			// the enum does not define makes deserialization fail instead of being skipped.
			get
			{
				return this.bar_size_designation_line_calculated_typeField;
			}
			set
			{
				this.bar_size_designation_line_calculated_typeField = value;
				this.RaisePropertyChanged("bar_size_designation_line_calculated_type");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_size_designation_line_calculated_typeSpecified
		{
			get
			{
				return this.bar_size_designation_line_calculated_typeFieldSpecified;
			}
			set
			{
				// When false, the enum element is left out even though the field still holds a
				// member, usually the enum's default.
				this.bar_size_designation_line_calculated_typeFieldSpecified = value;
				this.RaisePropertyChanged("bar_size_designation_line_calculated_typeSpecified");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 131)]
		public double bar_diameter_line
		{
			get
			{
				// The line group repeats the uniformly surrounding group from order 131 onward,
				// with its own fields. A change in one group never reaches the other.
				return this.bar_diameter_lineField;
			}
			set
			{
				// Setting the diameter does not set bar_diameter_lineSpecified. Both must be
				// assigned for the value to be written.
				this.bar_diameter_lineField = value;
				this.RaisePropertyChanged("bar_diameter_line");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_diameter_lineSpecified
		{
			get
			{
				return this.bar_diameter_lineFieldSpecified;
			}
			set
			{
				this.bar_diameter_lineFieldSpecified = value;
				this.RaisePropertyChanged("bar_diameter_lineSpecified");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 132)]
		public double bar_diameter_line_calculated
		{
			get
			{
				return this.bar_diameter_line_calculatedField;
			}
			set
			{
				// Kept apart from bar_diameter_line. The two can differ, and each has its own
				// Specified flag.
				this.bar_diameter_line_calculatedField = value;
				this.RaisePropertyChanged("bar_diameter_line_calculated");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_diameter_line_calculatedSpecified
		{
			get
			{
				return this.bar_diameter_line_calculatedFieldSpecified;
			}
			set
			{
				this.bar_diameter_line_calculatedFieldSpecified = value;
				this.RaisePropertyChanged("bar_diameter_line_calculatedSpecified");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 133)]
		public bool bar_diameter_line_auto_enabled
		{
			get
			{
				return this.bar_diameter_line_auto_enabledField;
			}
			set
			{
				// Stored as given. This switch does not clear the minimum, maximum or list values
				// that follow it.
				this.bar_diameter_line_auto_enabledField = value;
				this.RaisePropertyChanged("bar_diameter_line_auto_enabled");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_diameter_line_auto_enabledSpecified
		{
			get
			{
				return this.bar_diameter_line_auto_enabledFieldSpecified;
			}
			set
			{
				this.bar_diameter_line_auto_enabledFieldSpecified = value;
				this.RaisePropertyChanged("bar_diameter_line_auto_enabledSpecified");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 134)]
		public string bar_size_designation_line_auto_minimum_type
		{
			get
			{
				return this.bar_size_designation_line_auto_minimum_typeField;
			}
			set
			{
				// Reference-type element with no Specified flag. Null omits it and an empty string
				// writes an empty element.
				this.bar_size_designation_line_auto_minimum_typeField = value;
				this.RaisePropertyChanged("bar_size_designation_line_auto_minimum_type");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 135)]
		public double bar_diameter_line_auto_minimum
		{
			get
			{
				return this.bar_diameter_line_auto_minimumField;
			}
			set
			{
				// No check against bar_diameter_line_auto_maximum is made, here or in that setter.
				this.bar_diameter_line_auto_minimumField = value;
				this.RaisePropertyChanged("bar_diameter_line_auto_minimum");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_diameter_line_auto_minimumSpecified
		{
			get
			{
				return this.bar_diameter_line_auto_minimumFieldSpecified;
			}
			set
			{
				this.bar_diameter_line_auto_minimumFieldSpecified = value;
				this.RaisePropertyChanged("bar_diameter_line_auto_minimumSpecified");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 136)]
		public string bar_size_designation_line_auto_maximum_type
		{
			get
			{
				return this.bar_size_designation_line_auto_maximum_typeField;
			}
			set
			{
				this.bar_size_designation_line_auto_maximum_typeField = value;
				this.RaisePropertyChanged("bar_size_designation_line_auto_maximum_type");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 137)]
		public double bar_diameter_line_auto_maximum
		{
			get
			{
				return this.bar_diameter_line_auto_maximumField;
			}
			set
			{
				this.bar_diameter_line_auto_maximumField = value;
				this.RaisePropertyChanged("bar_diameter_line_auto_maximum");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_diameter_line_auto_maximumSpecified
		{
			get
			{
				return this.bar_diameter_line_auto_maximumFieldSpecified;
			}
			set
			{
				this.bar_diameter_line_auto_maximumFieldSpecified = value;
				this.RaisePropertyChanged("bar_diameter_line_auto_maximumSpecified");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 138)]
		public bool bar_diameter_line_auto_diameters_enabled
		{
			get
			{
				return this.bar_diameter_line_auto_diameters_enabledField;
			}
			set
			{
				this.bar_diameter_line_auto_diameters_enabledField = value;
				this.RaisePropertyChanged("bar_diameter_line_auto_diameters_enabled");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_diameter_line_auto_diameters_enabledSpecified
		{
			get
			{
				return this.bar_diameter_line_auto_diameters_enabledFieldSpecified;
			}
			set
			{
				this.bar_diameter_line_auto_diameters_enabledFieldSpecified = value;
				this.RaisePropertyChanged("bar_diameter_line_auto_diameters_enabledSpecified");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("bar_diameter_line_auto_diameters", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 139)]
		public string bar_diameter_line_auto_diameters_string
		{
			get
			{
				if (((this.bar_diameter_line_auto_diametersField != null)
							&& (this.bar_diameter_line_auto_diametersField.Length != 0)))
				{
					// Joins the line diameters with spaces. For example, {8, 10} becomes "8 10".
					return string.Join(" ", this.bar_diameter_line_auto_diametersField);
				}
				else
				{
					// Empty string instead of null, so this element is always written, even for a
					// null array.
					return string.Empty;
				}
			}
			set
			{
				if ((value == null))
				{
					// Null input becomes an empty string, which later yields an empty array, not
					// null.
					value = string.Empty;
				}
				System.Collections.Generic.List<int> parsedString = new System.Collections.Generic.List<int>();
				foreach (string s in value.Split(' '))
				{
					int i;
					// Non-integer tokens are dropped without error. For example, "8 ten 10" gives
					// {8, 10}.
					if (int.TryParse(s, out i))
					{
						parsedString.Add(i);
					}
				}
				// A new array replaces the field, so earlier references to the old array are
				// unaffected.
				this.bar_diameter_line_auto_diametersField = parsedString.ToArray();
				// Raised under the array property's name, the same name the int[] setter uses.
				this.RaisePropertyChanged("bar_diameter_line_auto_diameters");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int[] bar_diameter_line_auto_diameters
		{
			get
			{
				// The live array is returned. Changing its elements bypasses the notification.
				return this.bar_diameter_line_auto_diametersField;
			}
			set
			{
				this.bar_diameter_line_auto_diametersField = value;
				this.RaisePropertyChanged("bar_diameter_line_auto_diameters");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 140)]
		public int bar_diameter_line_auto_priority
		{
			get
			{
				return this.bar_diameter_line_auto_priorityField;
			}
			set
			{
				// Unchecked int. bar_diameter_line_auto_prioritySpecified decides whether it is
				// written.
				this.bar_diameter_line_auto_priorityField = value;
				this.RaisePropertyChanged("bar_diameter_line_auto_priority");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_diameter_line_auto_prioritySpecified
		{
			get
			{
				return this.bar_diameter_line_auto_priorityFieldSpecified;
			}
			set
			{
				this.bar_diameter_line_auto_priorityFieldSpecified = value;
				this.RaisePropertyChanged("bar_diameter_line_auto_prioritySpecified");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 141)]
		public double bar_size_designation_single
		{
			get
			{
				return this.bar_size_designation_singleField;
			}
			set
			{
				// The single-bar group starts at order 141. Its size designation is stored as a
				// double, like bar_size_designation_line.
				this.bar_size_designation_singleField = value;
				this.RaisePropertyChanged("bar_size_designation_single");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_size_designation_singleSpecified
		{
			get
			{
				return this.bar_size_designation_singleFieldSpecified;
			}
			set
			{
				this.bar_size_designation_singleFieldSpecified = value;
				this.RaisePropertyChanged("bar_size_designation_singleSpecified");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 142)]
		public bar_size_designation_single_calculated_type bar_size_designation_single_calculated_type
		{
			get
			{
				return this.bar_size_designation_single_calculated_typeField;
			}
			set
			{
				// Enum element. Unknown member names in incoming XML make deserialization fail.
				this.bar_size_designation_single_calculated_typeField = value;
				this.RaisePropertyChanged("bar_size_designation_single_calculated_type");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_size_designation_single_calculated_typeSpecified
		{
			get
			{
				return this.bar_size_designation_single_calculated_typeFieldSpecified;
			}
			set
			{
				this.bar_size_designation_single_calculated_typeFieldSpecified = value;
				this.RaisePropertyChanged("bar_size_designation_single_calculated_typeSpecified");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 143)]
		public double bar_diameter_single
		{
			get
			{
				return this.bar_diameter_singleField;
			}
			set
			{
				// Independent of bar_diameter_line and bar_diameter_uniformly_surrounding. This
				// setter does not copy values between the groups.
				this.bar_diameter_singleField = value;
				this.RaisePropertyChanged("bar_diameter_single");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_diameter_singleSpecified
		{
			get
			{
				return this.bar_diameter_singleFieldSpecified;
			}
			set
			{
				this.bar_diameter_singleFieldSpecified = value;
				this.RaisePropertyChanged("bar_diameter_singleSpecified");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 144)]
		public double bar_diameter_single_calculated
		{
			get
			{
				return this.bar_diameter_single_calculatedField;
			}
			set
			{
				// Stored separately from bar_diameter_single, with its own presence flag.
				this.bar_diameter_single_calculatedField = value;
				this.RaisePropertyChanged("bar_diameter_single_calculated");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_diameter_single_calculatedSpecified
		{
			get
			{
				return this.bar_diameter_single_calculatedFieldSpecified;
			}
			set
			{
				this.bar_diameter_single_calculatedFieldSpecified = value;
				this.RaisePropertyChanged("bar_diameter_single_calculatedSpecified");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 145)]
		public bool bar_diameter_single_auto_enabled
		{
			get
			{
				return this.bar_diameter_single_auto_enabledField;
			}
			set
			{
				// Does not clear or disable the auto minimum, maximum or list values of this
				// group.
				this.bar_diameter_single_auto_enabledField = value;
				this.RaisePropertyChanged("bar_diameter_single_auto_enabled");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_diameter_single_auto_enabledSpecified
		{
			get
			{
				return this.bar_diameter_single_auto_enabledFieldSpecified;
			}
			set
			{
				this.bar_diameter_single_auto_enabledFieldSpecified = value;
				this.RaisePropertyChanged("bar_diameter_single_auto_enabledSpecified");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 146)]
		public string bar_size_designation_single_auto_minimum_type
		{
			get
			{
				return this.bar_size_designation_single_auto_minimum_typeField;
			}
			set
			{
				// No Specified flag. Null leaves the element out.
				this.bar_size_designation_single_auto_minimum_typeField = value;
				this.RaisePropertyChanged("bar_size_designation_single_auto_minimum_type");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 147)]
		public double bar_diameter_single_auto_minimum
		{
			get
			{
				return this.bar_diameter_single_auto_minimumField;
			}
			set
			{
				// Any double is accepted. No comparison with the maximum at order 149 is made.
				this.bar_diameter_single_auto_minimumField = value;
				this.RaisePropertyChanged("bar_diameter_single_auto_minimum");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_diameter_single_auto_minimumSpecified
		{
			get
			{
				return this.bar_diameter_single_auto_minimumFieldSpecified;
			}
			set
			{
				this.bar_diameter_single_auto_minimumFieldSpecified = value;
				this.RaisePropertyChanged("bar_diameter_single_auto_minimumSpecified");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 148)]
		public string bar_size_designation_single_auto_maximum_type
		{
			get
			{
				return this.bar_size_designation_single_auto_maximum_typeField;
			}
			set
			{
				this.bar_size_designation_single_auto_maximum_typeField = value;
				this.RaisePropertyChanged("bar_size_designation_single_auto_maximum_type");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 149)]
		public double bar_diameter_single_auto_maximum
		{
			get
			{
				return this.bar_diameter_single_auto_maximumField;
			}
			set
			{
				// Stored as given. A maximum below the minimum is kept unchanged.
				this.bar_diameter_single_auto_maximumField = value;
				this.RaisePropertyChanged("bar_diameter_single_auto_maximum");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_diameter_single_auto_maximumSpecified
		{
			get
			{
				return this.bar_diameter_single_auto_maximumFieldSpecified;
			}
			set
			{
				this.bar_diameter_single_auto_maximumFieldSpecified = value;
				this.RaisePropertyChanged("bar_diameter_single_auto_maximumSpecified");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 150)]
		public bool bar_diameter_single_auto_diameters_enabled
		{
			get
			{
				return this.bar_diameter_single_auto_diameters_enabledField;
			}
			set
			{
				this.bar_diameter_single_auto_diameters_enabledField = value;
				this.RaisePropertyChanged("bar_diameter_single_auto_diameters_enabled");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_diameter_single_auto_diameters_enabledSpecified
		{
			get
			{
				return this.bar_diameter_single_auto_diameters_enabledFieldSpecified;
			}
			set
			{
				this.bar_diameter_single_auto_diameters_enabledFieldSpecified = value;
				this.RaisePropertyChanged("bar_diameter_single_auto_diameters_enabledSpecified");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("bar_diameter_single_auto_diameters", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 151)]
		public string bar_diameter_single_auto_diameters_string
		{
			get
			{
				if (((this.bar_diameter_single_auto_diametersField != null)
							&& (this.bar_diameter_single_auto_diametersField.Length != 0)))
				{
					// Joins the single-bar diameters with spaces. For example, {25} becomes "25".
					return string.Join(" ", this.bar_diameter_single_auto_diametersField);
				}
				else
				{
					// Always a string, never null, so the element is always emitted.
					return string.Empty;
				}
			}
			set
			{
				if ((value == null))
				{
					value = string.Empty;
				}
				System.Collections.Generic.List<int> parsedString = new System.Collections.Generic.List<int>();
				foreach (string s in value.Split(' '))
				{
					int i;
					// Tokens that fail int.TryParse are skipped. For example, " 20 " gives {20},
					// because the leading and trailing spaces become empty tokens that are
					// dropped.
					if (int.TryParse(s, out i))
					{
						parsedString.Add(i);
					}
				}
				// A fresh array replaces the field on every set.
				this.bar_diameter_single_auto_diametersField = parsedString.ToArray();
				this.RaisePropertyChanged("bar_diameter_single_auto_diameters");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int[] bar_diameter_single_auto_diameters
		{
			get
			{
				// Returns the stored reference, not a copy.
				return this.bar_diameter_single_auto_diametersField;
			}
			set
			{
				this.bar_diameter_single_auto_diametersField = value;
				this.RaisePropertyChanged("bar_diameter_single_auto_diameters");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 152)]
		public int bar_diameter_single_auto_priority
		{
			get
			{
				return this.bar_diameter_single_auto_priorityField;
			}
			set
			{
				// Any int is stored. The Specified flag below decides whether it is written.
				this.bar_diameter_single_auto_priorityField = value;
				this.RaisePropertyChanged("bar_diameter_single_auto_priority");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_diameter_single_auto_prioritySpecified
		{
			get
			{
				return this.bar_diameter_single_auto_priorityFieldSpecified;
			}
			set
			{
				this.bar_diameter_single_auto_priorityFieldSpecified = value;
				this.RaisePropertyChanged("bar_diameter_single_auto_prioritySpecified");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 153)]
		public string bar_size_designation_corner_type
		{
			// The corner group has no Specified flag for its type string. Null leaves the element
			// out of the XML.
			get
			{
				return this.bar_size_designation_corner_typeField;
			}
			set
			{
				this.bar_size_designation_corner_typeField = value;
				this.RaisePropertyChanged("bar_size_designation_corner_type");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 154)]
		public double bar_diameter_corner
		{
			get
			{
				// A corner diameter of zero cannot be told apart from an unset one unless
				// bar_diameter_cornerSpecified is checked.
				return this.bar_diameter_cornerField;
			}
			set
			{
				// Stored apart from the type string at order 153. Neither setter changes the
				// other.
				this.bar_diameter_cornerField = value;
				this.RaisePropertyChanged("bar_diameter_corner");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bar_diameter_cornerSpecified
		{
			get
			{
				return this.bar_diameter_cornerFieldSpecified;
			}
			set
			{
				this.bar_diameter_cornerFieldSpecified = value;
				this.RaisePropertyChanged("bar_diameter_cornerSpecified");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 155)]
		public double base_diamter_reduced_multi_edit
		{
			get
			{
				// Double element at order 155, written only while
				// base_diamter_reduced_multi_editSpecified is true.
				return this.base_diamter_reduced_multi_editField;
			}
			set
			{
				this.base_diamter_reduced_multi_editField = value;
				this.RaisePropertyChanged("base_diamter_reduced_multi_edit");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool base_diamter_reduced_multi_editSpecified
		{
			get
			{
				return this.base_diamter_reduced_multi_editFieldSpecified;
			}
			set
			{
				// False omits the element but keeps the stored value.
				this.base_diamter_reduced_multi_editFieldSpecified = value;
				this.RaisePropertyChanged("base_diamter_reduced_multi_editSpecified");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 156)]
		public bool corner_reinforcement_enabled
		{
			get
			{
				// A false read from XML and a missing element both give false, so
				// corner_reinforcement_enabledSpecified is needed to tell them apart.
				return this.corner_reinforcement_enabledField;
			}
			set
			{
				// The corner values above stay stored and serialized whatever this switch holds.
				this.corner_reinforcement_enabledField = value;
				this.RaisePropertyChanged("corner_reinforcement_enabled");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool corner_reinforcement_enabledSpecified
		{
			get
			{
				return this.corner_reinforcement_enabledFieldSpecified;
			}
			set
			{
				this.corner_reinforcement_enabledFieldSpecified = value;
				this.RaisePropertyChanged("corner_reinforcement_enabledSpecified");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 157)]
		public double reinforcement_area_symmetrical
		{
			get
			{
				// The area members at orders 157 to 159 are plain doubles with presence flags.
				// They are not derived from the bar diameters in this class.
				return this.reinforcement_area_symmetricalField;
			}
			set
			{
				// Stored without a range check, so a negative area is kept as given.
				this.reinforcement_area_symmetricalField = value;
				this.RaisePropertyChanged("reinforcement_area_symmetrical");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool reinforcement_area_symmetricalSpecified
		{
			get
			{
				return this.reinforcement_area_symmetricalFieldSpecified;
			}
			set
			{
				this.reinforcement_area_symmetricalFieldSpecified = value;
				this.RaisePropertyChanged("reinforcement_area_symmetricalSpecified");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 158)]
		public double reinforcement_area_unsymmetrical_at_side
		{
			get
			{
				return this.reinforcement_area_unsymmetrical_at_sideField;
			}
			set
			{
				// Independent of reinforcement_area_symmetrical. Setting one does not clear the
				// other.
				this.reinforcement_area_unsymmetrical_at_sideField = value;
				this.RaisePropertyChanged("reinforcement_area_unsymmetrical_at_side");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool reinforcement_area_unsymmetrical_at_sideSpecified
		{
			get
			{
				return this.reinforcement_area_unsymmetrical_at_sideFieldSpecified;
			}
			set
			{
				this.reinforcement_area_unsymmetrical_at_sideFieldSpecified = value;
				this.RaisePropertyChanged("reinforcement_area_unsymmetrical_at_sideSpecified");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 159)]
		public double reinforcement_area_unsymmetrical_top_side
		{
			get
			{
				return this.reinforcement_area_unsymmetrical_top_sideField;
			}
			set
			{
				// The last element in this part's order sequence. Its Specified flag decides
				// whether it is written.
				this.reinforcement_area_unsymmetrical_top_sideField = value;
				this.RaisePropertyChanged("reinforcement_area_unsymmetrical_top_side");
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool reinforcement_area_unsymmetrical_top_sideSpecified
		{
			get
			{
				return this.reinforcement_area_unsymmetrical_top_sideFieldSpecified;
			}
			set
			{
				// As with every flag here, the change is raised under the flag's own name after
				// the field is stored.
				this.reinforcement_area_unsymmetrical_top_sideFieldSpecified = value;
				this.RaisePropertyChanged("reinforcement_area_unsymmetrical_top_sideSpecified");
			}
		}
	}
}
