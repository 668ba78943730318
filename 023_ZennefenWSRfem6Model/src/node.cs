// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class node : object, INotifyPropertyChanged {
        
        /// <summary>
        /// Holds the comment text. While it is null, XmlSerializer leaves the comment element out
        /// of the output, and if the element is absent on reading, the field stays null.
        /// </summary>
        private string commentField;
        /// <summary>
        /// Each number field that has a matching ...FieldSpecified bool forms a pair. The number
        /// holds the value and the flag records whether it appears in the XML, because a double or
        /// int cannot be null and 0 is a legal value.
        /// </summary>
        private double coordinate_1Field;
        private bool coordinate_1FieldSpecified;
        private double coordinate_2Field;
        private bool coordinate_2FieldSpecified;
        private double coordinate_3Field;
        private bool coordinate_3FieldSpecified;
        /// <summary>
        /// The global coordinates use the same value-plus-flag pairs as the three coordinate_
        /// fields. All six flags are separate, so each coordinate can be present or absent on its
        /// own.
        /// </summary>
        private double global_coordinate_1Field;
        private bool global_coordinate_1FieldSpecified;
        private double global_coordinate_2Field;
        private bool global_coordinate_2FieldSpecified;
        private double global_coordinate_3Field;
        private bool global_coordinate_3FieldSpecified;
        /// <summary>
        /// mesh_refinement is an int with its own presence flag, unlike noField below.
        /// </summary>
        private int mesh_refinementField;
        private bool mesh_refinementFieldSpecified;
        /// <summary>
        /// noField has no Specified flag, so no is written on every serialization, as 0 if it was
        /// never set.
        /// </summary>
        private int noField;
        
        /// <summary>
        /// Order fixes the element sequence the serializer writes: comment at 0, the coordinates,
        /// mesh_refinement, then no at 8. XmlSerializer requires Order on every serialized member
        /// once any member uses it, so a new element needs its own Order value. Unqualified writes
        /// the element without a namespace.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string comment {
            get { return this.commentField; }
            set { this.commentField = value; this.RaisePropertyChanged("comment"); }
        }
        
        /// <summary>
        /// Setting coordinate_1 does not set coordinate_1Specified. A caller that assigns only the
        /// value gets no coordinate_1 element in the output, because the serializer checks the flag
        /// first.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public double coordinate_1 {
            get { return this.coordinate_1Field; }
            set { this.coordinate_1Field = value; this.RaisePropertyChanged("coordinate_1"); }
        }
        
        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML. XmlSerializer still finds it by the
        /// pattern "property name plus Specified": when the flag is false, coordinate_1 is skipped
        /// on write, and on read the flag is set to true when the element is found.
        /// </summary>
        [XmlIgnore]
        public bool coordinate_1Specified {
            get { return this.coordinate_1FieldSpecified; }
            // Raises the change under the flag's own name, so listeners watching coordinate_1 are
            // not told when only its presence changes.
            set { this.coordinate_1FieldSpecified = value; this.RaisePropertyChanged("coordinate_1Specified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public double coordinate_2 {
            get { return this.coordinate_2Field; }
            set { this.coordinate_2Field = value; this.RaisePropertyChanged("coordinate_2"); }
        }
        
        [XmlIgnore]
        public bool coordinate_2Specified {
            get { return this.coordinate_2FieldSpecified; }
            set { this.coordinate_2FieldSpecified = value; this.RaisePropertyChanged("coordinate_2Specified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public double coordinate_3 {
            get { return this.coordinate_3Field; }
            set { this.coordinate_3Field = value; this.RaisePropertyChanged("coordinate_3"); }
        }
        
        [XmlIgnore]
        public bool coordinate_3Specified {
            get { return this.coordinate_3FieldSpecified; }
            set { this.coordinate_3FieldSpecified = value; this.RaisePropertyChanged("coordinate_3Specified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public double global_coordinate_1 {
            get { return this.global_coordinate_1Field; }
            set { this.global_coordinate_1Field = value; this.RaisePropertyChanged("global_coordinate_1"); }
        }
        
        [XmlIgnore]
        public bool global_coordinate_1Specified {
            get { return this.global_coordinate_1FieldSpecified; }
            set { this.global_coordinate_1FieldSpecified = value; this.RaisePropertyChanged("global_coordinate_1Specified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)]
        public double global_coordinate_2 {
            get { return this.global_coordinate_2Field; }
            set { this.global_coordinate_2Field = value; this.RaisePropertyChanged("global_coordinate_2"); }
        }
        
        [XmlIgnore]
        public bool global_coordinate_2Specified {
            get { return this.global_coordinate_2FieldSpecified; }
            set { this.global_coordinate_2FieldSpecified = value; this.RaisePropertyChanged("global_coordinate_2Specified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)]
        public double global_coordinate_3 {
            get { return this.global_coordinate_3Field; }
            set { this.global_coordinate_3Field = value; this.RaisePropertyChanged("global_coordinate_3"); }
        }
        
        [XmlIgnore]
        public bool global_coordinate_3Specified {
            get { return this.global_coordinate_3FieldSpecified; }
            set { this.global_coordinate_3FieldSpecified = value; this.RaisePropertyChanged("global_coordinate_3Specified"); }
        }
        
        /// <summary>
        /// Example: with mesh_refinement = 2 and mesh_refinementSpecified = false, the output has
        /// no mesh_refinement element, and reading it back gives 0 with the flag false.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=7)]
        public int mesh_refinement {
            get { return this.mesh_refinementField; }
            set { this.mesh_refinementField = value; this.RaisePropertyChanged("mesh_refinement"); }
        }
        
        [XmlIgnore]
        public bool mesh_refinementSpecified {
            get { return this.mesh_refinementFieldSpecified; }
            set { this.mesh_refinementFieldSpecified = value; this.RaisePropertyChanged("mesh_refinementSpecified"); }
        }
        
        /// <summary>
        /// Every setter in this class raises PropertyChanged on each assignment, even one that
        /// stores the same value again, since none compares the old and new values.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=8)]
        public int no {
            get { return this.noField; }
            set { this.noField = value; this.RaisePropertyChanged("no"); }
        }
        
        /// <summary>
        /// Raised once per property assignment, carrying that property's name. It stays null until
        /// a listener subscribes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // Copying the delegate to a local before the null check means a listener that
            // unsubscribes on another thread between the check and the call cannot cause a null
            // invocation.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                // Listeners run synchronously inside the setter, after the field is already
                // updated, so a handler that reads the property sees the new value.
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
