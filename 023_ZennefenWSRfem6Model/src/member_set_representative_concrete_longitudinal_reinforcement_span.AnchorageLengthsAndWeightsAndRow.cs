namespace Zennefen.WS.Rfem6.Model {
    public partial class member_set_representative_concrete_longitudinal_reinforcement_span : object, System.ComponentModel.INotifyPropertyChanged {

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=205)]
        public double additional_horizontal_offset_at_start {
            get {
                return this.additional_horizontal_offset_at_startField;
            }
            set {
                this.additional_horizontal_offset_at_startField = value;
                this.RaisePropertyChanged("additional_horizontal_offset_at_start");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additional_horizontal_offset_at_startSpecified {
            get {
                return this.additional_horizontal_offset_at_startFieldSpecified;
            }
            set {
                this.additional_horizontal_offset_at_startFieldSpecified = value;
                this.RaisePropertyChanged("additional_horizontal_offset_at_startSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=206)]
        public double additional_horizontal_offset_at_end {
            get {
                return this.additional_horizontal_offset_at_endField;
            }
            set {
                this.additional_horizontal_offset_at_endField = value;
                this.RaisePropertyChanged("additional_horizontal_offset_at_end");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additional_horizontal_offset_at_endSpecified {
            get {
                return this.additional_horizontal_offset_at_endFieldSpecified;
            }
            set {
                this.additional_horizontal_offset_at_endFieldSpecified = value;
                this.RaisePropertyChanged("additional_horizontal_offset_at_endSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=207)]
        public double additional_vertical_offset {
            get {
                return this.additional_vertical_offsetField;
            }
            set {
                this.additional_vertical_offsetField = value;
                this.RaisePropertyChanged("additional_vertical_offset");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additional_vertical_offsetSpecified {
            get {
                return this.additional_vertical_offsetFieldSpecified;
            }
            set {
                this.additional_vertical_offsetFieldSpecified = value;
                this.RaisePropertyChanged("additional_vertical_offsetSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=208)]
        public double additional_vertical_offset_at_start {
            get {
                return this.additional_vertical_offset_at_startField;
            }
            set {
                this.additional_vertical_offset_at_startField = value;
                this.RaisePropertyChanged("additional_vertical_offset_at_start");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additional_vertical_offset_at_startSpecified {
            get {
                return this.additional_vertical_offset_at_startFieldSpecified;
            }
            set {
                this.additional_vertical_offset_at_startFieldSpecified = value;
                this.RaisePropertyChanged("additional_vertical_offset_at_startSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=209)]
        public double additional_vertical_offset_at_end {
            get {
                return this.additional_vertical_offset_at_endField;
            }
            set {
                this.additional_vertical_offset_at_endField = value;
                this.RaisePropertyChanged("additional_vertical_offset_at_end");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additional_vertical_offset_at_endSpecified {
            get {
                return this.additional_vertical_offset_at_endFieldSpecified;
            }
            set {
                this.additional_vertical_offset_at_endFieldSpecified = value;
                this.RaisePropertyChanged("additional_vertical_offset_at_endSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=210)]
        public anchorage_start_anchor_type anchorage_start_anchor_type {
            get {
                return this.anchorage_start_anchor_typeField;
            }
            set {
                this.anchorage_start_anchor_typeField = value;
                this.RaisePropertyChanged("anchorage_start_anchor_type");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool anchorage_start_anchor_typeSpecified {
            get {
                return this.anchorage_start_anchor_typeFieldSpecified;
            }
            set {
                this.anchorage_start_anchor_typeFieldSpecified = value;
                this.RaisePropertyChanged("anchorage_start_anchor_typeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=211)]
        public double anchorage_start_anchor_length {
            get {
                return this.anchorage_start_anchor_lengthField;
            }
            set {
                this.anchorage_start_anchor_lengthField = value;
                this.RaisePropertyChanged("anchorage_start_anchor_length");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool anchorage_start_anchor_lengthSpecified {
            get {
                return this.anchorage_start_anchor_lengthFieldSpecified;
            }
            set {
                this.anchorage_start_anchor_lengthFieldSpecified = value;
                this.RaisePropertyChanged("anchorage_start_anchor_lengthSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=212)]
        public double anchorage_start_bending_diameter {
            get {
                return this.anchorage_start_bending_diameterField;
            }
            set {
                this.anchorage_start_bending_diameterField = value;
                this.RaisePropertyChanged("anchorage_start_bending_diameter");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool anchorage_start_bending_diameterSpecified {
            get {
                return this.anchorage_start_bending_diameterFieldSpecified;
            }
            set {
                this.anchorage_start_bending_diameterFieldSpecified = value;
                this.RaisePropertyChanged("anchorage_start_bending_diameterSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=213)]
        public anchorage_end_anchor_type anchorage_end_anchor_type {
            get {
                return this.anchorage_end_anchor_typeField;
            }
            set {
                this.anchorage_end_anchor_typeField = value;
                this.RaisePropertyChanged("anchorage_end_anchor_type");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool anchorage_end_anchor_typeSpecified {
            get {
                return this.anchorage_end_anchor_typeFieldSpecified;
            }
            set {
                this.anchorage_end_anchor_typeFieldSpecified = value;
                this.RaisePropertyChanged("anchorage_end_anchor_typeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=214)]
        public double anchorage_end_anchor_length {
            get {
                return this.anchorage_end_anchor_lengthField;
            }
            set {
                this.anchorage_end_anchor_lengthField = value;
                this.RaisePropertyChanged("anchorage_end_anchor_length");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool anchorage_end_anchor_lengthSpecified {
            get {
                return this.anchorage_end_anchor_lengthFieldSpecified;
            }
            set {
                this.anchorage_end_anchor_lengthFieldSpecified = value;
                this.RaisePropertyChanged("anchorage_end_anchor_lengthSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=215)]
        public double anchorage_end_bending_diameter {
            get {
                return this.anchorage_end_bending_diameterField;
            }
            set {
                this.anchorage_end_bending_diameterField = value;
                this.RaisePropertyChanged("anchorage_end_bending_diameter");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool anchorage_end_bending_diameterSpecified {
            get {
                return this.anchorage_end_bending_diameterFieldSpecified;
            }
            set {
                this.anchorage_end_bending_diameterFieldSpecified = value;
                this.RaisePropertyChanged("anchorage_end_bending_diameterSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=216)]
        public double one_rebar_length {
            get {
                return this.one_rebar_lengthField;
            }
            set {
                this.one_rebar_lengthField = value;
                this.RaisePropertyChanged("one_rebar_length");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool one_rebar_lengthSpecified {
            get {
                return this.one_rebar_lengthFieldSpecified;
            }
            set {
                this.one_rebar_lengthFieldSpecified = value;
                this.RaisePropertyChanged("one_rebar_lengthSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=217)]
        public string one_rebar_minimal_and_maximal_length {
            get {
                return this.one_rebar_minimal_and_maximal_lengthField;
            }
            set {
                this.one_rebar_minimal_and_maximal_lengthField = value;
                this.RaisePropertyChanged("one_rebar_minimal_and_maximal_length");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=218)]
        public double one_rebar_unsymmetrical_at_side_length {
            get {
                return this.one_rebar_unsymmetrical_at_side_lengthField;
            }
            set {
                this.one_rebar_unsymmetrical_at_side_lengthField = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_at_side_length");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool one_rebar_unsymmetrical_at_side_lengthSpecified {
            get {
                return this.one_rebar_unsymmetrical_at_side_lengthFieldSpecified;
            }
            set {
                this.one_rebar_unsymmetrical_at_side_lengthFieldSpecified = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_at_side_lengthSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=219)]
        public string one_rebar_unsymmetrical_at_side_minimal_and_maximal_length {
            get {
                return this.one_rebar_unsymmetrical_at_side_minimal_and_maximal_lengthField;
            }
            set {
                this.one_rebar_unsymmetrical_at_side_minimal_and_maximal_lengthField = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_at_side_minimal_and_maximal_length");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=220)]
        public double one_rebar_unsymmetrical_top_side_length {
            get {
                return this.one_rebar_unsymmetrical_top_side_lengthField;
            }
            set {
                this.one_rebar_unsymmetrical_top_side_lengthField = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_top_side_length");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool one_rebar_unsymmetrical_top_side_lengthSpecified {
            get {
                return this.one_rebar_unsymmetrical_top_side_lengthFieldSpecified;
            }
            set {
                this.one_rebar_unsymmetrical_top_side_lengthFieldSpecified = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_top_side_lengthSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=221)]
        public string one_rebar_unsymmetrical_top_side_minimal_and_maximal_length {
            get {
                return this.one_rebar_unsymmetrical_top_side_minimal_and_maximal_lengthField;
            }
            set {
                this.one_rebar_unsymmetrical_top_side_minimal_and_maximal_lengthField = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_top_side_minimal_and_maximal_length");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=222)]
        public double one_rebar_unsymmetrical_bottom_side_length {
            get {
                return this.one_rebar_unsymmetrical_bottom_side_lengthField;
            }
            set {
                this.one_rebar_unsymmetrical_bottom_side_lengthField = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_bottom_side_length");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool one_rebar_unsymmetrical_bottom_side_lengthSpecified {
            get {
                return this.one_rebar_unsymmetrical_bottom_side_lengthFieldSpecified;
            }
            set {
                this.one_rebar_unsymmetrical_bottom_side_lengthFieldSpecified = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_bottom_side_lengthSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=223)]
        public string one_rebar_unsymmetrical_bottom_side_minimal_and_maximal_length {
            get {
                return this.one_rebar_unsymmetrical_bottom_side_minimal_and_maximal_lengthField;
            }
            set {
                this.one_rebar_unsymmetrical_bottom_side_minimal_and_maximal_lengthField = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_bottom_side_minimal_and_maximal_length");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=224)]
        public double one_rebar_corner_length {
            get {
                return this.one_rebar_corner_lengthField;
            }
            set {
                this.one_rebar_corner_lengthField = value;
                this.RaisePropertyChanged("one_rebar_corner_length");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool one_rebar_corner_lengthSpecified {
            get {
                return this.one_rebar_corner_lengthFieldSpecified;
            }
            set {
                this.one_rebar_corner_lengthFieldSpecified = value;
                this.RaisePropertyChanged("one_rebar_corner_lengthSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=225)]
        public string one_rebar_corner_minimal_and_maximal_length {
            get {
                return this.one_rebar_corner_minimal_and_maximal_lengthField;
            }
            set {
                this.one_rebar_corner_minimal_and_maximal_lengthField = value;
                this.RaisePropertyChanged("one_rebar_corner_minimal_and_maximal_length");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=226)]
        public double length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
                this.RaisePropertyChanged("length");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lengthSpecified {
            get {
                return this.lengthFieldSpecified;
            }
            set {
                this.lengthFieldSpecified = value;
                this.RaisePropertyChanged("lengthSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=227)]
        public double one_rebar_weight {
            get {
                return this.one_rebar_weightField;
            }
            set {
                this.one_rebar_weightField = value;
                this.RaisePropertyChanged("one_rebar_weight");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool one_rebar_weightSpecified {
            get {
                return this.one_rebar_weightFieldSpecified;
            }
            set {
                this.one_rebar_weightFieldSpecified = value;
                this.RaisePropertyChanged("one_rebar_weightSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=228)]
        public string one_rebar_minimal_and_maximal_weight {
            get {
                return this.one_rebar_minimal_and_maximal_weightField;
            }
            set {
                this.one_rebar_minimal_and_maximal_weightField = value;
                this.RaisePropertyChanged("one_rebar_minimal_and_maximal_weight");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=229)]
        public double one_rebar_unsymmetrical_at_side_weight {
            get {
                return this.one_rebar_unsymmetrical_at_side_weightField;
            }
            set {
                this.one_rebar_unsymmetrical_at_side_weightField = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_at_side_weight");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool one_rebar_unsymmetrical_at_side_weightSpecified {
            get {
                return this.one_rebar_unsymmetrical_at_side_weightFieldSpecified;
            }
            set {
                this.one_rebar_unsymmetrical_at_side_weightFieldSpecified = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_at_side_weightSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=230)]
        public string one_rebar_unsymmetrical_at_side_minimal_and_maximal_weight {
            get {
                return this.one_rebar_unsymmetrical_at_side_minimal_and_maximal_weightField;
            }
            set {
                this.one_rebar_unsymmetrical_at_side_minimal_and_maximal_weightField = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_at_side_minimal_and_maximal_weight");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=231)]
        public double one_rebar_unsymmetrical_top_side_weight {
            get {
                return this.one_rebar_unsymmetrical_top_side_weightField;
            }
            set {
                this.one_rebar_unsymmetrical_top_side_weightField = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_top_side_weight");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool one_rebar_unsymmetrical_top_side_weightSpecified {
            get {
                return this.one_rebar_unsymmetrical_top_side_weightFieldSpecified;
            }
            set {
                this.one_rebar_unsymmetrical_top_side_weightFieldSpecified = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_top_side_weightSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=232)]
        public string one_rebar_unsymmetrical_top_side_minimal_and_maximal_weight {
            get {
                return this.one_rebar_unsymmetrical_top_side_minimal_and_maximal_weightField;
            }
            set {
                this.one_rebar_unsymmetrical_top_side_minimal_and_maximal_weightField = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_top_side_minimal_and_maximal_weight");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=233)]
        public double one_rebar_unsymmetrical_bottom_side_weight {
            get {
                return this.one_rebar_unsymmetrical_bottom_side_weightField;
            }
            set {
                this.one_rebar_unsymmetrical_bottom_side_weightField = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_bottom_side_weight");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool one_rebar_unsymmetrical_bottom_side_weightSpecified {
            get {
                return this.one_rebar_unsymmetrical_bottom_side_weightFieldSpecified;
            }
            set {
                this.one_rebar_unsymmetrical_bottom_side_weightFieldSpecified = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_bottom_side_weightSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=234)]
        public string one_rebar_unsymmetrical_bottom_side_minimal_and_maximal_weight {
            get {
                return this.one_rebar_unsymmetrical_bottom_side_minimal_and_maximal_weightField;
            }
            set {
                this.one_rebar_unsymmetrical_bottom_side_minimal_and_maximal_weightField = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_bottom_side_minimal_and_maximal_weight");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=235)]
        public double one_rebar_corner_weight {
            get {
                return this.one_rebar_corner_weightField;
            }
            set {
                this.one_rebar_corner_weightField = value;
                this.RaisePropertyChanged("one_rebar_corner_weight");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool one_rebar_corner_weightSpecified {
            get {
                return this.one_rebar_corner_weightFieldSpecified;
            }
            set {
                this.one_rebar_corner_weightFieldSpecified = value;
                this.RaisePropertyChanged("one_rebar_corner_weightSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=236)]
        public string one_rebar_corner_minimal_and_maximal_weight {
            get {
                return this.one_rebar_corner_minimal_and_maximal_weightField;
            }
            set {
                this.one_rebar_corner_minimal_and_maximal_weightField = value;
                this.RaisePropertyChanged("one_rebar_corner_minimal_and_maximal_weight");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=237)]
        public double weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
                this.RaisePropertyChanged("weight");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool weightSpecified {
            get {
                return this.weightFieldSpecified;
            }
            set {
                this.weightFieldSpecified = value;
                this.RaisePropertyChanged("weightSpecified");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Xml.Serialization.XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class member_set_representative_concrete_longitudinal_reinforcement_span_row : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int noField;
        
        private string descriptionField;
        
        private member_set_representative_concrete_longitudinal_reinforcement_span rowField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public int no {
            get {
                return this.noField;
            }
            set {
                this.noField = value;
                this.RaisePropertyChanged("no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("description");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public member_set_representative_concrete_longitudinal_reinforcement_span row {
            get {
                return this.rowField;
            }
            set {
                this.rowField = value;
                this.RaisePropertyChanged("row");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
