#nullable enable

namespace Zennefen.WS.Rfem6.Model {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_set_representative_concrete_longitudinal_reinforcement_span : object, System.ComponentModel.INotifyPropertyChanged {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=82)]
        public bar_size_designation_unsymmetrical_bottom_side_calculated_type bar_size_designation_unsymmetrical_bottom_side_calculated_type {
            get {
                return this.bar_size_designation_unsymmetrical_bottom_side_calculated_typeField;
            }
            set {
                this.bar_size_designation_unsymmetrical_bottom_side_calculated_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_bottom_side_calculated_type");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_size_designation_unsymmetrical_bottom_side_calculated_typeSpecified {
            get {
                return this.bar_size_designation_unsymmetrical_bottom_side_calculated_typeFieldSpecified;
            }
            set {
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
        
        [System.Xml.Serialization.XmlElementAttribute("bar_diameter_unsymmetrical_bottom_side_auto_diameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=91)]
        public string bar_diameter_unsymmetrical_bottom_side_auto_diameters_string {
            get {
                if ((this.bar_diameter_unsymmetrical_bottom_side_auto_diametersField != null)&& (0 != this.bar_diameter_unsymmetrical_bottom_side_auto_diametersField.Length)) {
                    return string.Join(" ", this.bar_diameter_unsymmetrical_bottom_side_auto_diametersField);
                }
                else {
                    return string.Empty;
                }
            }
            set {
                if ((value == null)) {
                    value = string.Empty;
                }
                System.Collections.Generic.List<System.Int32> resultField = new System.Collections.Generic.List<System.Int32>();
                string[] arrayField = value.Split(' ');
                foreach (var item in arrayField) {
                    System.Int32 item2;
                    if (System.Int32.TryParse(item, out item2)) {
                        resultField.Add(item2);
                    }
                }
                this.bar_diameter_unsymmetrical_bottom_side_auto_diametersField = resultField.ToArray();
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=92)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=93)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=94)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=95)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=96)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=97)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=98)]
        public string bar_size_designation_top_side_auto_minimum_type {
            get {
                return this.bar_size_designation_top_side_auto_minimum_typeField;
            }
            set {
                this.bar_size_designation_top_side_auto_minimum_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_top_side_auto_minimum_type");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=99)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=100)]
        public string bar_size_designation_top_side_auto_maximum_type {
            get {
                return this.bar_size_designation_top_side_auto_maximum_typeField;
            }
            set {
                this.bar_size_designation_top_side_auto_maximum_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_top_side_auto_maximum_type");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=101)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=102)]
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
        
        [System.Xml.Serialization.XmlElementAttribute("bar_diameter_top_side_auto_diameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=103)]
        public string bar_diameter_top_side_auto_diameters_string {
            get {
                if ((this.bar_diameter_top_side_auto_diametersField != null)&& (0 != this.bar_diameter_top_side_auto_diametersField.Length)) {
                    return string.Join(" ", this.bar_diameter_top_side_auto_diametersField);
                }
                else {
                    return string.Empty;
                }
            }
            set {
                if ((value == null)) {
                    value = string.Empty;
                }
                System.Collections.Generic.List<System.Int32> resultField = new System.Collections.Generic.List<System.Int32>();
                string[] arrayField = value.Split(' ');
                foreach (var item in arrayField) {
                    System.Int32 item2;
                    if (System.Int32.TryParse(item, out item2)) {
                        resultField.Add(item2);
                    }
                }
                this.bar_diameter_top_side_auto_diametersField = resultField.ToArray();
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=104)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=105)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=106)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=107)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=108)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=109)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=110)]
        public string bar_size_designation_bottom_side_auto_minimum_type {
            get {
                return this.bar_size_designation_bottom_side_auto_minimum_typeField;
            }
            set {
                this.bar_size_designation_bottom_side_auto_minimum_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_bottom_side_auto_minimum_type");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=111)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=112)]
        public string bar_size_designation_bottom_side_auto_maximum_type {
            get {
                return this.bar_size_designation_bottom_side_auto_maximum_typeField;
            }
            set {
                this.bar_size_designation_bottom_side_auto_maximum_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_bottom_side_auto_maximum_type");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=113)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=114)]
        public bool bar_diameter_bottom_side_auto_diameters_enabled {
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
        
        [System.Xml.Serialization.XmlElementAttribute("bar_diameter_bottom_side_auto_diameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=115)]
        public string bar_diameter_bottom_side_auto_diameters_string {
            get {
                if ((this.bar_diameter_bottom_side_auto_diametersField != null)&& (0 != this.bar_diameter_bottom_side_auto_diametersField.Length)) {
                    return string.Join(" ", this.bar_diameter_bottom_side_auto_diametersField);
                }
                else {
                    return string.Empty;
                }
            }
            set {
                if ((value == null)) {
                    value = string.Empty;
                }
                System.Collections.Generic.List<System.Int32> resultField = new System.Collections.Generic.List<System.Int32>();
                string[] arrayField = value.Split(' ');
                foreach (var item in arrayField) {
                    System.Int32 item2;
                    if (System.Int32.TryParse(item, out item2)) {
                        resultField.Add(item2);
                    }
                }
                this.bar_diameter_bottom_side_auto_diametersField = resultField.ToArray();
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=116)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=117)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=118)]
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
#nullable restore
