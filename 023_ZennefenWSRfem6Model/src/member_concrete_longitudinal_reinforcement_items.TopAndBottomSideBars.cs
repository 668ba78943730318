/*
 * Holds part of the XML data of member_concrete_longitudinal_reinforcement_items: bar settings for
 * an unsymmetrical bottom side, the top side, the bottom side and a uniformly surrounding layout.
 * XmlSerializer writes these as unqualified elements in the fixed sequence Order 82 to 118. Every
 * setter first stores its value in the backing field, then passes the property name to
 * RaisePropertyChanged, so INotifyPropertyChanged listeners read the new value. Most value-type
 * elements are paired with an XmlIgnore'd Specified flag that decides whether the element is
 * written. The three integer diameter lists are sent as space-separated strings through surrogate
 * properties that join from and parse into int arrays.
 */
using System.Xml.Serialization;

namespace Zennefen.WS.Rfem6.Model
{
public partial class member_concrete_longitudinal_reinforcement_items : object, System.ComponentModel.INotifyPropertyChanged {
    
    /// <summary>
    /// These Order values continue the element sequence of the rest of the class. XmlSerializer
    /// writes elements in ascending Order and expects them in that order when reading. Once any
    /// member uses Order, every serialized member of the class needs one, so a new property needs
    /// an unused Order at the place where its element belongs. The unsymmetrical bottom side group
    /// covers Order 82 to 92.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=82)]
    public bar_size_designation_unsymmetrical_bottom_side_calculated_type bar_size_designation_unsymmetrical_bottom_side_calculated_type
    {
        get {
            // Getters only return the backing field, with no side effects and no notification, so
            // reading a property during serialization changes nothing.
            return this.bar_size_designation_unsymmetrical_bottom_side_calculated_typeField;
        }
        set {
            this.bar_size_designation_unsymmetrical_bottom_side_calculated_typeField = value;
            // The field is assigned before the notification so that a handler reading the property
            // back already sees the new value. If these two lines were swapped, listeners would
            // get the old value.
            this.RaisePropertyChanged("bar_size_designation_unsymmetrical_bottom_side_calculated_type");
        }
    }
    
    /// <summary>
    /// XmlSerializer treats a public bool named after a property plus Specified as that property's
    /// presence flag. When the flag is false the element is left out of the output, and when the
    /// element is read the serializer sets the flag to true. XmlIgnore keeps the flag itself from
    /// becoming an element.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool bar_size_designation_unsymmetrical_bottom_side_calculated_typeSpecified {
        get {
            return this.bar_size_designation_unsymmetrical_bottom_side_calculated_typeFieldSpecified;
        }
        set {
            // Setting the flag does not touch the paired value, and setting the value does not set
            // the flag. A caller who wants the value sent must set both, in either order.
            this.bar_size_designation_unsymmetrical_bottom_side_calculated_typeFieldSpecified = value;
            this.RaisePropertyChanged("bar_size_designation_unsymmetrical_bottom_side_calculated_typeSpecified");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=83)]
    public double bar_diameter_unsymmetrical_bottom_side {
        get {
            return this.bar_diameter_unsymmetrical_bottom_sideField;
        }
        set {
            this.bar_diameter_unsymmetrical_bottom_sideField = value;
            this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side");
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool bar_diameter_unsymmetrical_bottom_sideSpecified {
        get {
            return this.bar_diameter_unsymmetrical_bottom_sideFieldSpecified;
        }
        set {
            this.bar_diameter_unsymmetrical_bottom_sideFieldSpecified = value;
            this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_sideSpecified");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=84)]
    public double bar_diameter_unsymmetrical_bottom_side_calculated {
        get {
            return this.bar_diameter_unsymmetrical_bottom_side_calculatedField;
        }
        set {
            this.bar_diameter_unsymmetrical_bottom_side_calculatedField = value;
            this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side_calculated");
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool bar_diameter_unsymmetrical_bottom_side_calculatedSpecified {
        get {
            return this.bar_diameter_unsymmetrical_bottom_side_calculatedFieldSpecified;
        }
        set {
            this.bar_diameter_unsymmetrical_bottom_side_calculatedFieldSpecified = value;
            this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side_calculatedSpecified");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=85)]
    public bool bar_diameter_unsymmetrical_bottom_side_auto_enabled {
        get {
            return this.bar_diameter_unsymmetrical_bottom_side_auto_enabledField;
        }
        set {
            this.bar_diameter_unsymmetrical_bottom_side_auto_enabledField = value;
            this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side_auto_enabled");
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool bar_diameter_unsymmetrical_bottom_side_auto_enabledSpecified {
        get {
            return this.bar_diameter_unsymmetrical_bottom_side_auto_enabledFieldSpecified;
        }
        set {
            this.bar_diameter_unsymmetrical_bottom_side_auto_enabledFieldSpecified = value;
            this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side_auto_enabledSpecified");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=86)]
    public string bar_size_designation_unsymmetrical_bottom_side_auto_minimum_type {
        get {
            return this.bar_size_designation_unsymmetrical_bottom_side_auto_minimum_typeField;
        }
        set {
            this.bar_size_designation_unsymmetrical_bottom_side_auto_minimum_typeField = value;
            this.RaisePropertyChanged("bar_size_designation_unsymmetrical_bottom_side_auto_minimum_type");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=87)]
    public double bar_diameter_unsymmetrical_bottom_side_auto_minimum {
        get {
            return this.bar_diameter_unsymmetrical_bottom_side_auto_minimumField;
        }
        set {
            this.bar_diameter_unsymmetrical_bottom_side_auto_minimumField = value;
            this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side_auto_minimum");
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool bar_diameter_unsymmetrical_bottom_side_auto_minimumSpecified {
        get {
            return this.bar_diameter_unsymmetrical_bottom_side_auto_minimumFieldSpecified;
        }
        set {
            this.bar_diameter_unsymmetrical_bottom_side_auto_minimumFieldSpecified = value;
            this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side_auto_minimumSpecified");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=88)]
    public string bar_size_designation_unsymmetrical_bottom_side_auto_maximum_type {
        get {
            return this.bar_size_designation_unsymmetrical_bottom_side_auto_maximum_typeField;
        }
        set {
            this.bar_size_designation_unsymmetrical_bottom_side_auto_maximum_typeField = value;
            this.RaisePropertyChanged("bar_size_designation_unsymmetrical_bottom_side_auto_maximum_type");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=89)]
    public double bar_diameter_unsymmetrical_bottom_side_auto_maximum {
        get {
            return this.bar_diameter_unsymmetrical_bottom_side_auto_maximumField;
        }
        set {
            this.bar_diameter_unsymmetrical_bottom_side_auto_maximumField = value;
            this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side_auto_maximum");
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool bar_diameter_unsymmetrical_bottom_side_auto_maximumSpecified {
        get {
            return this.bar_diameter_unsymmetrical_bottom_side_auto_maximumFieldSpecified;
        }
        set {
            this.bar_diameter_unsymmetrical_bottom_side_auto_maximumFieldSpecified = value;
            this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side_auto_maximumSpecified");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=90)]
    public bool bar_diameter_unsymmetrical_bottom_side_auto_diameters_enabled {
        get {
            return this.bar_diameter_unsymmetrical_bottom_side_auto_diameters_enabledField;
        }
        set {
            this.bar_diameter_unsymmetrical_bottom_side_auto_diameters_enabledField = value;
            this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side_auto_diameters_enabled");
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool bar_diameter_unsymmetrical_bottom_side_auto_diameters_enabledSpecified {
        get {
            return this.bar_diameter_unsymmetrical_bottom_side_auto_diameters_enabledFieldSpecified;
        }
        set {
            this.bar_diameter_unsymmetrical_bottom_side_auto_diameters_enabledFieldSpecified = value;
            this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side_auto_diameters_enabledSpecified");
        }
    }

    /// <summary>
    /// The element name is set explicitly, so the XML element is
    /// bar_diameter_unsymmetrical_bottom_side_auto_diameters even though this property has a
    /// _string suffix. The int array below is ignored by the serializer, so this string is its only
    /// XML form.
    /// </summary>
    [System.Xml.Serialization.XmlElement("bar_diameter_unsymmetrical_bottom_side_auto_diameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=91)]
    public string bar_diameter_unsymmetrical_bottom_side_auto_diameters_string {
        get {
            // A null array and an empty array both produce string.Empty. An empty string is not
            // null, so the element is written as an empty element rather than omitted.
            if ((this.bar_diameter_unsymmetrical_bottom_side_auto_diametersField != null)
                        && (this.bar_diameter_unsymmetrical_bottom_side_auto_diametersField.Length > 0)) {
                // Values are joined with single spaces in array order, so { 12, 16, 20 } becomes
                // "12 16 20".
                return string.Join(" ", this.bar_diameter_unsymmetrical_bottom_side_auto_diametersField);
            }
            else {
                return string.Empty;
            }
        }
        set {
            // Null input is handled like an empty string, which gives an empty array rather than a
            // null one.
            if (value == null)
                value = string.Empty;

            System.Collections.Generic.List<int> tmpList = new System.Collections.Generic.List<int>();
                
            // Only the space character separates items. For example, "12 16  20" splits into "12",
            // "16", "" and "20"; the empty token then fails to parse below, giving { 12, 16, 20 }.
            foreach (string substring in value.Split(' '))
            {
                int tmp;
                // Tokens that int.TryParse rejects are dropped without an exception. For example,
                // "12 x 3.5" gives only { 12 }, and a tab inside a token such as "12\t16" makes
                // the whole token fail.
                if (int.TryParse(substring, out tmp))
                    tmpList.Add(tmp);
            }
            // Every assignment replaces the old array with a new one. After this setter runs, the
            // backing array is never null, though it may have length 0.
            this.bar_diameter_unsymmetrical_bottom_side_auto_diametersField = tmpList.ToArray();
            // The notification uses the array property's name, the same name its own setter
            // raises. Listeners bound to the array therefore hear about changes made through
            // either property, and no event is raised under the _string name.
            this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side_auto_diameters");
        }
    }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public int[] bar_diameter_unsymmetrical_bottom_side_auto_diameters {
        get {
            return this.bar_diameter_unsymmetrical_bottom_side_auto_diametersField;
        }
        set {
            this.bar_diameter_unsymmetrical_bottom_side_auto_diametersField = value;
            this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side_auto_diameters");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=92)]
    public int bar_diameter_unsymmetrical_bottom_side_auto_priority {
        get {
            return this.bar_diameter_unsymmetrical_bottom_side_auto_priorityField;
        }
        set {
            this.bar_diameter_unsymmetrical_bottom_side_auto_priorityField = value;
            this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side_auto_priority");
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool bar_diameter_unsymmetrical_bottom_side_auto_prioritySpecified {
        get {
            return this.bar_diameter_unsymmetrical_bottom_side_auto_priorityFieldSpecified;
        }
        set {
            this.bar_diameter_unsymmetrical_bottom_side_auto_priorityFieldSpecified = value;
            this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side_auto_prioritySpecified");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=93)]
    public double bar_size_designation_top_side {
        get {
            return this.bar_size_designation_top_sideField;
        }
        set {
            this.bar_size_designation_top_sideField = value;
            this.RaisePropertyChanged("bar_size_designation_top_side");
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool bar_size_designation_top_sideSpecified {
        get {
            return this.bar_size_designation_top_sideFieldSpecified;
        }
        set {
            this.bar_size_designation_top_sideFieldSpecified = value;
            this.RaisePropertyChanged("bar_size_designation_top_sideSpecified");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=94)]
    public bar_size_designation_top_side_calculated_type bar_size_designation_top_side_calculated_type {
        get {
            return this.bar_size_designation_top_side_calculated_typeField;
        }
        set {
            this.bar_size_designation_top_side_calculated_typeField = value;
            this.RaisePropertyChanged("bar_size_designation_top_side_calculated_type");
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool bar_size_designation_top_side_calculated_typeSpecified {
        get {
            return this.bar_size_designation_top_side_calculated_typeFieldSpecified;
        }
        set {
            this.bar_size_designation_top_side_calculated_typeFieldSpecified = value;
            this.RaisePropertyChanged("bar_size_designation_top_side_calculated_typeSpecified");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=95)]
    public double bar_diameter_top_side {
        get {
            return this.bar_diameter_top_sideField;
        }
        set {
            this.bar_diameter_top_sideField = value;
            this.RaisePropertyChanged("bar_diameter_top_side");
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool bar_diameter_top_sideSpecified {
        get {
            return this.bar_diameter_top_sideFieldSpecified;
        }
        set {
            this.bar_diameter_top_sideFieldSpecified = value;
            this.RaisePropertyChanged("bar_diameter_top_sideSpecified");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=96)]
    public double bar_diameter_top_side_calculated {
        get {
            return this.bar_diameter_top_side_calculatedField;
        }
        set {
            this.bar_diameter_top_side_calculatedField = value;
            this.RaisePropertyChanged("bar_diameter_top_side_calculated");
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool bar_diameter_top_side_calculatedSpecified {
        get {
            return this.bar_diameter_top_side_calculatedFieldSpecified;
        }
        set {
            this.bar_diameter_top_side_calculatedFieldSpecified = value;
            this.RaisePropertyChanged("bar_diameter_top_side_calculatedSpecified");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=97)]
    public bool bar_diameter_top_side_auto_enabled {
        get {
            return this.bar_diameter_top_side_auto_enabledField;
        }
        set {
            this.bar_diameter_top_side_auto_enabledField = value;
            this.RaisePropertyChanged("bar_diameter_top_side_auto_enabled");
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool bar_diameter_top_side_auto_enabledSpecified {
        get {
            return this.bar_diameter_top_side_auto_enabledFieldSpecified;
        }
        set {
            this.bar_diameter_top_side_auto_enabledFieldSpecified = value;
            this.RaisePropertyChanged("bar_diameter_top_side_auto_enabledSpecified");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=98)]
    public string bar_size_designation_top_side_auto_minimum_type {
        get {
            return this.bar_size_designation_top_side_auto_minimum_typeField;
        }
        set {
            this.bar_size_designation_top_side_auto_minimum_typeField = value;
            this.RaisePropertyChanged("bar_size_designation_top_side_auto_minimum_type");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=99)]
    public double bar_diameter_top_side_auto_minimum {
        get {
            return this.bar_diameter_top_side_auto_minimumField;
        }
        set {
            this.bar_diameter_top_side_auto_minimumField = value;
            this.RaisePropertyChanged("bar_diameter_top_side_auto_minimum");
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool bar_diameter_top_side_auto_minimumSpecified {
        get {
            return this.bar_diameter_top_side_auto_minimumFieldSpecified;
        }
        set {
            this.bar_diameter_top_side_auto_minimumFieldSpecified = value;
            this.RaisePropertyChanged("bar_diameter_top_side_auto_minimumSpecified");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=100)]
    public string bar_size_designation_top_side_auto_maximum_type {
        get {
            return this.bar_size_designation_top_side_auto_maximum_typeField;
        }
        set {
            this.bar_size_designation_top_side_auto_maximum_typeField = value;
            this.RaisePropertyChanged("bar_size_designation_top_side_auto_maximum_type");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=101)]
    public double bar_diameter_top_side_auto_maximum {
        get {
            return this.bar_diameter_top_side_auto_maximumField;
        }
        set {
            this.bar_diameter_top_side_auto_maximumField = value;
            this.RaisePropertyChanged("bar_diameter_top_side_auto_maximum");
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool bar_diameter_top_side_auto_maximumSpecified {
        get {
            return this.bar_diameter_top_side_auto_maximumFieldSpecified;
        }
        set {
            this.bar_diameter_top_side_auto_maximumFieldSpecified = value;
            this.RaisePropertyChanged("bar_diameter_top_side_auto_maximumSpecified");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=102)]
    public bool bar_diameter_top_side_auto_diameters_enabled {
        get {
            return this.bar_diameter_top_side_auto_diameters_enabledField;
        }
        set {
            this.bar_diameter_top_side_auto_diameters_enabledField = value;
            this.RaisePropertyChanged("bar_diameter_top_side_auto_diameters_enabled");
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool bar_diameter_top_side_auto_diameters_enabledSpecified {
        get {
            return this.bar_diameter_top_side_auto_diameters_enabledFieldSpecified;
        }
        set {
            this.bar_diameter_top_side_auto_diameters_enabledFieldSpecified = value;
            this.RaisePropertyChanged("bar_diameter_top_side_auto_diameters_enabledSpecified");
        }
    }

    [System.Xml.Serialization.XmlElement("bar_diameter_top_side_auto_diameters", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=103)]
    public string bar_diameter_top_side_auto_diameters_string {
        get {
            if ((this.bar_diameter_top_side_auto_diametersField != null)
                        && (this.bar_diameter_top_side_auto_diametersField.Length > 0)) {
                return string.Join(" ", this.bar_diameter_top_side_auto_diametersField);
            }
            else {
                return string.Empty;
            }
        }
        set {
            if (value == null)
                value = string.Empty;

            System.Collections.Generic.List<int> tmpList = new System.Collections.Generic.List<int>();

            // For example, splitting "8 10 12" gives three tokens that all parse, producing { 8,
            // 10, 12 } in the same order. Repeated values such as "8 8" are kept as two entries.
            foreach (string substring in value.Split(' ')) {
                int tmp;
                if (int.TryParse(substring, out tmp))
                    tmpList.Add(tmp);
            }
            this.bar_diameter_top_side_auto_diametersField = tmpList.ToArray();
            // The notification is raised under bar_diameter_top_side_auto_diameters, not under the
            // _string name, so bindings on the array refresh after XML is read.
            this.RaisePropertyChanged("bar_diameter_top_side_auto_diameters");
        }
    }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public int[] bar_diameter_top_side_auto_diameters {
        get {
            return this.bar_diameter_top_side_auto_diametersField;
        }
        set {
            this.bar_diameter_top_side_auto_diametersField = value;
            this.RaisePropertyChanged("bar_diameter_top_side_auto_diameters");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=104)]
    public int bar_diameter_top_side_auto_priority {
        get {
            return this.bar_diameter_top_side_auto_priorityField;
        }
        set {
            this.bar_diameter_top_side_auto_priorityField = value;
            this.RaisePropertyChanged("bar_diameter_top_side_auto_priority");
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool bar_diameter_top_side_auto_prioritySpecified {
        get {
            return this.bar_diameter_top_side_auto_priorityFieldSpecified;
        }
        set {
            this.bar_diameter_top_side_auto_priorityFieldSpecified = value;
            this.RaisePropertyChanged("bar_diameter_top_side_auto_prioritySpecified");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=105)]
    public double bar_size_designation_bottom_side {
        get {
            return this.bar_size_designation_bottom_sideField;
        }
        set {
            this.bar_size_designation_bottom_sideField = value;
            this.RaisePropertyChanged("bar_size_designation_bottom_side");
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool bar_size_designation_bottom_sideSpecified {
        get {
            return this.bar_size_designation_bottom_sideFieldSpecified;
        }
        set {
            this.bar_size_designation_bottom_sideFieldSpecified = value;
            this.RaisePropertyChanged("bar_size_designation_bottom_sideSpecified");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=106)]
    public bar_size_designation_bottom_side_calculated_type bar_size_designation_bottom_side_calculated_type {
        get {
            return this.bar_size_designation_bottom_side_calculated_typeField;
        }
        set {
            this.bar_size_designation_bottom_side_calculated_typeField = value;
            this.RaisePropertyChanged("bar_size_designation_bottom_side_calculated_type");
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool bar_size_designation_bottom_side_calculated_typeSpecified {
        get {
            return this.bar_size_designation_bottom_side_calculated_typeFieldSpecified;
        }
        set {
            this.bar_size_designation_bottom_side_calculated_typeFieldSpecified = value;
            this.RaisePropertyChanged("bar_size_designation_bottom_side_calculated_typeSpecified");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=107)]
    public double bar_diameter_bottom_side {
        get {
            return this.bar_diameter_bottom_sideField;
        }
        set {
            this.bar_diameter_bottom_sideField = value;
            this.RaisePropertyChanged("bar_diameter_bottom_side");
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool bar_diameter_bottom_sideSpecified {
        get {
            return this.bar_diameter_bottom_sideFieldSpecified;
        }
        set {
            this.bar_diameter_bottom_sideFieldSpecified = value;
            this.RaisePropertyChanged("bar_diameter_bottom_sideSpecified");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=108)]
    public double bar_diameter_bottom_side_calculated {
        get {
            return this.bar_diameter_bottom_side_calculatedField;
        }
        set {
            this.bar_diameter_bottom_side_calculatedField = value;
            this.RaisePropertyChanged("bar_diameter_bottom_side_calculated");
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool bar_diameter_bottom_side_calculatedSpecified {
        get {
            return this.bar_diameter_bottom_side_calculatedFieldSpecified;
        }
        set {
            this.bar_diameter_bottom_side_calculatedFieldSpecified = value;
            this.RaisePropertyChanged("bar_diameter_bottom_side_calculatedSpecified");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=109)]
    public bool bar_diameter_bottom_side_auto_enabled {
        get {
            return this.bar_diameter_bottom_side_auto_enabledField;
        }
        set {
            this.bar_diameter_bottom_side_auto_enabledField = value;
            this.RaisePropertyChanged("bar_diameter_bottom_side_auto_enabled");
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool bar_diameter_bottom_side_auto_enabledSpecified {
        get {
            return this.bar_diameter_bottom_side_auto_enabledFieldSpecified;
        }
        set {
            this.bar_diameter_bottom_side_auto_enabledFieldSpecified = value;
            this.RaisePropertyChanged("bar_diameter_bottom_side_auto_enabledSpecified");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=110)]
    public string bar_size_designation_bottom_side_auto_minimum_type {
        get {
            return this.bar_size_designation_bottom_side_auto_minimum_typeField;
        }
        set {
            this.bar_size_designation_bottom_side_auto_minimum_typeField = value;
            this.RaisePropertyChanged("bar_size_designation_bottom_side_auto_minimum_type");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=111)]
    public double bar_diameter_bottom_side_auto_minimum {
        get {
            return this.bar_diameter_bottom_side_auto_minimumField;
        }
        set {
            this.bar_diameter_bottom_side_auto_minimumField = value;
            this.RaisePropertyChanged("bar_diameter_bottom_side_auto_minimum");
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool bar_diameter_bottom_side_auto_minimumSpecified {
        get {
            return this.bar_diameter_bottom_side_auto_minimumFieldSpecified;
        }
        set {
            this.bar_diameter_bottom_side_auto_minimumFieldSpecified = value;
            this.RaisePropertyChanged("bar_diameter_bottom_side_auto_minimumSpecified");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=112)]
    public string bar_size_designation_bottom_side_auto_maximum_type {
        get {
            return this.bar_size_designation_bottom_side_auto_maximum_typeField;
        }
        set {
            this.bar_size_designation_bottom_side_auto_maximum_typeField = value;
            this.RaisePropertyChanged("bar_size_designation_bottom_side_auto_maximum_type");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=113)]
    public double bar_diameter_bottom_side_auto_maximum {
        get {
            return this.bar_diameter_bottom_side_auto_maximumField;
        }
        set {
            this.bar_diameter_bottom_side_auto_maximumField = value;
            this.RaisePropertyChanged("bar_diameter_bottom_side_auto_maximum");
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool bar_diameter_bottom_side_auto_maximumSpecified {
        get {
            return this.bar_diameter_bottom_side_auto_maximumFieldSpecified;
        }
        set {
            this.bar_diameter_bottom_side_auto_maximumFieldSpecified = value;
            this.RaisePropertyChanged("bar_diameter_bottom_side_auto_maximumSpecified");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=114)]
    public bool bar_diameter_bottom_side_auto_diameters_enabled {
        // Setting this flag does not clear or fill the bottom side list, which is stored
        // separately at Order 115.
        get {
            return this.bar_diameter_bottom_side_auto_diameters_enabledField;
        }
        set {
            this.bar_diameter_bottom_side_auto_diameters_enabledField = value;
            this.RaisePropertyChanged("bar_diameter_bottom_side_auto_diameters_enabled");
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool bar_diameter_bottom_side_auto_diameters_enabledSpecified {
        get {
            return this.bar_diameter_bottom_side_auto_diameters_enabledFieldSpecified;
        }
        set {
            this.bar_diameter_bottom_side_auto_diameters_enabledFieldSpecified = value;
            this.RaisePropertyChanged("bar_diameter_bottom_side_auto_diameters_enabledSpecified");
        }
    }

    [System.Xml.Serialization.XmlElement("bar_diameter_bottom_side_auto_diameters", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=115)]
    public string bar_diameter_bottom_side_auto_diameters_string {
        get {
            if ((this.bar_diameter_bottom_side_auto_diametersField != null)
                        && (this.bar_diameter_bottom_side_auto_diametersField.Length > 0)) {
                return string.Join(" ", this.bar_diameter_bottom_side_auto_diametersField);
            }
            else {
                return string.Empty;
            }
        }
        set {
            if (value == null)
                value = string.Empty;

            System.Collections.Generic.List<int> tmpList = new System.Collections.Generic.List<int>();

            foreach (string substring in value.Split(' ')) {
                int tmp;
                // A token too large for an int, such as "99999999999", makes int.TryParse fail, so
                // it is dropped instead of wrapping around.
                if (int.TryParse(substring, out tmp))
                    tmpList.Add(tmp);
            }
            // Parsed values are kept in input order, with no sorting or removal of duplicates.
            this.bar_diameter_bottom_side_auto_diametersField = tmpList.ToArray();
            this.RaisePropertyChanged("bar_diameter_bottom_side_auto_diameters");
        }
    }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public int[] bar_diameter_bottom_side_auto_diameters {
        get {
            return this.bar_diameter_bottom_side_auto_diametersField;
        }
        set {
            this.bar_diameter_bottom_side_auto_diametersField = value;
            this.RaisePropertyChanged("bar_diameter_bottom_side_auto_diameters");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=116)]
    public int bar_diameter_bottom_side_auto_priority {
        get {
            return this.bar_diameter_bottom_side_auto_priorityField;
        }
        set {
            this.bar_diameter_bottom_side_auto_priorityField = value;
            this.RaisePropertyChanged("bar_diameter_bottom_side_auto_priority");
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool bar_diameter_bottom_side_auto_prioritySpecified {
        get {
            return this.bar_diameter_bottom_side_auto_priorityFieldSpecified;
        }
        set {
            this.bar_diameter_bottom_side_auto_priorityFieldSpecified = value;
            this.RaisePropertyChanged("bar_diameter_bottom_side_auto_prioritySpecified");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=117)]
    public double bar_size_designation_uniformly_surrounding {
        get {
            return this.bar_size_designation_uniformly_surroundingField;
        }
        set {
            this.bar_size_designation_uniformly_surroundingField = value;
            this.RaisePropertyChanged("bar_size_designation_uniformly_surrounding");
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool bar_size_designation_uniformly_surroundingSpecified {
        get {
            return this.bar_size_designation_uniformly_surroundingFieldSpecified;
        }
        set {
            this.bar_size_designation_uniformly_surroundingFieldSpecified = value;
            this.RaisePropertyChanged("bar_size_designation_uniformly_surroundingSpecified");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=118)]
    public bar_size_designation_uniformly_surrounding_calculated_type bar_size_designation_uniformly_surrounding_calculated_type {
        get {
            return this.bar_size_designation_uniformly_surrounding_calculated_typeField;
        }
        set {
            this.bar_size_designation_uniformly_surrounding_calculated_typeField = value;
            this.RaisePropertyChanged("bar_size_designation_uniformly_surrounding_calculated_type");
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool bar_size_designation_uniformly_surrounding_calculated_typeSpecified {
        get {
            return this.bar_size_designation_uniformly_surrounding_calculated_typeFieldSpecified;
        }
        set {
            this.bar_size_designation_uniformly_surrounding_calculated_typeFieldSpecified = value;
            this.RaisePropertyChanged("bar_size_designation_uniformly_surrounding_calculated_typeSpecified");
        }
    }
}
}
