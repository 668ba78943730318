// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class nodal_mesh_refinement : object, INotifyPropertyChanged {
        
        /// <summary>
        /// The circular_* and rectangular_* fields sit side by side, and nothing here ties them to
        /// type. If a caller sets the flags of both groups, both groups are written.
        /// </summary>
        private nodal_mesh_refinement_circular_length_arrangement circular_length_arrangementField;
        private bool circular_length_arrangementFieldSpecified;
        private double circular_radiusField;
        private bool circular_radiusFieldSpecified;
        private double circular_target_inner_lengthField;
        private bool circular_target_inner_lengthFieldSpecified;
        private double circular_target_outer_lengthField;
        private bool circular_target_outer_lengthFieldSpecified;
        private string commentField;
        private int noField;
        private double rectangular_sideField;
        private bool rectangular_sideFieldSpecified;
        private double rectangular_target_inner_lengthField;
        private bool rectangular_target_inner_lengthFieldSpecified;
        /// <summary>
        /// type is an enum. With typeSpecified false it is omitted, and on reading such XML it
        /// keeps the enum default of 0.
        /// </summary>
        private nodal_mesh_refinement_type typeField;
        private bool typeFieldSpecified;
        
        /// <summary>
        /// Elements are written in Order 0 to 8, alphabetically by name in this class. Type
        /// therefore comes last, after both the circular and the rectangular groups.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public nodal_mesh_refinement_circular_length_arrangement circular_length_arrangement {
            get { return this.circular_length_arrangementField; }
            set { this.circular_length_arrangementField = value; this.RaisePropertyChanged("circular_length_arrangement"); }
        }
        
        /// <summary>
        /// Setting circular_length_arrangement does not set this flag. Both must be assigned for
        /// the arrangement to reach the XML.
        /// </summary>
        [XmlIgnore]
        public bool circular_length_arrangementSpecified {
            get { return this.circular_length_arrangementFieldSpecified; }
            set { this.circular_length_arrangementFieldSpecified = value; this.RaisePropertyChanged("circular_length_arrangementSpecified"); }
        }
        
        /// <summary>
        /// If circular_radius is 0.25 with its flag true, it is written as
        /// &lt;circular_radius&gt;0.25&lt;/circular_radius&gt;. With the flag false, the 0.25 stays
        /// in memory only.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public double circular_radius {
            get { return this.circular_radiusField; }
            set { this.circular_radiusField = value; this.RaisePropertyChanged("circular_radius"); }
        }
        
        [XmlIgnore]
        public bool circular_radiusSpecified {
            get { return this.circular_radiusFieldSpecified; }
            set { this.circular_radiusFieldSpecified = value; this.RaisePropertyChanged("circular_radiusSpecified"); }
        }
        
        /// <summary>
        /// The inner and outer target lengths are flagged separately, so either can be sent alone.
        /// No check compares their sizes.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public double circular_target_inner_length {
            get { return this.circular_target_inner_lengthField; }
            set { this.circular_target_inner_lengthField = value; this.RaisePropertyChanged("circular_target_inner_length"); }
        }
        
        [XmlIgnore]
        public bool circular_target_inner_lengthSpecified {
            get { return this.circular_target_inner_lengthFieldSpecified; }
            set { this.circular_target_inner_lengthFieldSpecified = value; this.RaisePropertyChanged("circular_target_inner_lengthSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public double circular_target_outer_length {
            get { return this.circular_target_outer_lengthField; }
            set { this.circular_target_outer_lengthField = value; this.RaisePropertyChanged("circular_target_outer_length"); }
        }
        
        [XmlIgnore]
        public bool circular_target_outer_lengthSpecified {
            get { return this.circular_target_outer_lengthFieldSpecified; }
            set { this.circular_target_outer_lengthFieldSpecified = value; this.RaisePropertyChanged("circular_target_outer_lengthSpecified"); }
        }
        
        /// <summary>
        /// comment and no are the only members without Specified flags. comment is dropped when
        /// null, and no is written every time, as 0 if never assigned.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public string comment {
            get { return this.commentField; }
            set { this.commentField = value; this.RaisePropertyChanged("comment"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)]
        public int no {
            get { return this.noField; }
            set { this.noField = value; this.RaisePropertyChanged("no"); }
        }
        
        /// <summary>
        /// rectangular_side and rectangular_target_inner_length are serialized after no, at Order 6
        /// and 7. Their flags work independently of the circular ones.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)]
        public double rectangular_side {
            get { return this.rectangular_sideField; }
            set { this.rectangular_sideField = value; this.RaisePropertyChanged("rectangular_side"); }
        }
        
        [XmlIgnore]
        public bool rectangular_sideSpecified {
            get { return this.rectangular_sideFieldSpecified; }
            set { this.rectangular_sideFieldSpecified = value; this.RaisePropertyChanged("rectangular_sideSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=7)]
        public double rectangular_target_inner_length {
            get { return this.rectangular_target_inner_lengthField; }
            set { this.rectangular_target_inner_lengthField = value; this.RaisePropertyChanged("rectangular_target_inner_length"); }
        }
        
        [XmlIgnore]
        public bool rectangular_target_inner_lengthSpecified {
            get { return this.rectangular_target_inner_lengthFieldSpecified; }
            set { this.rectangular_target_inner_lengthFieldSpecified = value; this.RaisePropertyChanged("rectangular_target_inner_lengthSpecified"); }
        }
        
        /// <summary>
        /// The value of type is kept regardless of which length fields are set; serialization
        /// writes it as the enum member's name.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=8)]
        public nodal_mesh_refinement_type type {
            get { return this.typeField; }
            set { this.typeField = value; this.RaisePropertyChanged("type"); }
        }
        
        /// <summary>
        /// The type value and this flag each raise their own change notification, so setting both
        /// produces two events.
        /// </summary>
        [XmlIgnore]
        public bool typeSpecified {
            get { return this.typeFieldSpecified; }
            set { this.typeFieldSpecified = value; this.RaisePropertyChanged("typeSpecified"); }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// When XmlSerializer builds a fresh instance during reading, no handler is attached yet.
        /// The events raised by its setters in that pass reach no one.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
