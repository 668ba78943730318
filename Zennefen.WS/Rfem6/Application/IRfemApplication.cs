/*
 * Declares the operations of the program-level service, each paired with a request and a response
 * message contract. Every message is wrapped in an element named after its operation in the
 * rfem.xsd namespace, while the body members carry an empty namespace and so go out unqualified.
 * The response classes each hold a single value member that the client's wrapper methods read.
 * SupportFaults lets a SOAP fault from the service reach the caller as a fault exception instead
 * of a deserialization error.
 */
namespace Zennefen.WS.Rfem6.Application
{
    using System.ServiceModel;

    /// <summary>
    /// The service contract of the RFEM 6 application service (the program's base address, by default
    /// http://localhost:8081): the list of open models and the address of each model's own service.
    /// Document/literal with XmlSerializer, like the model service beside it.
    /// </summary>
    [ServiceContract(Namespace = "http://www.zennefen.com/rfem.xsd", ConfigurationName = "Zennefen.WS.Rfem6.Application.IRfemApplication")]
    public interface IRfemApplication
    {
        /// <summary>
        /// Takes an empty request; the reply's value is the array of open model names, in the order
        /// the index of get_model refers to.
        /// </summary>
        [OperationContract]
        [XmlSerializerFormat(SupportFaults = true)]
        get_model_listResponse get_model_list(get_model_listRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults = true)]
        get_active_modelResponse get_active_model(get_active_modelRequest request);

        /// <summary>
        /// The index travels as an int in the get_model body.
        /// </summary>
        [OperationContract]
        [XmlSerializerFormat(SupportFaults = true)]
        get_modelResponse get_model(get_modelRequest request);

        /// <summary>
        /// The reply's value is the new model's service address.
        /// </summary>
        [OperationContract]
        [XmlSerializerFormat(SupportFaults = true)]
        new_modelResponse new_model(new_modelRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults = true)]
        new_model_from_templateResponse new_model_from_template(new_model_from_templateRequest request);
    }

    [MessageContract(WrapperName = "get_model_list", WrapperNamespace = "http://www.zennefen.com/rfem.xsd", IsWrapped = true)]
    public partial class get_model_listRequest { }

    [MessageContract(WrapperName = "get_model_listResponse", WrapperNamespace = "http://www.zennefen.com/rfem.xsd", IsWrapped = true)]
    public partial class get_model_listResponse
    {
        /// <summary>
        /// Each name is read from and written to an unqualified &lt;name&gt; item inside
        /// &lt;value&gt;. With IsNullable false, an item is never marked xsi:nil.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        [System.Xml.Serialization.XmlArrayItem("name", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        public string[] value;
    }

    [MessageContract(WrapperName = "get_active_model", WrapperNamespace = "http://www.zennefen.com/rfem.xsd", IsWrapped = true)]
    public partial class get_active_modelRequest { }

    [MessageContract(WrapperName = "get_active_modelResponse", WrapperNamespace = "http://www.zennefen.com/rfem.xsd", IsWrapped = true)]
    public partial class get_active_modelResponse
    {
        /// <summary>
        /// Holds the address of the active model's service.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)] public string value;
    }

    [MessageContract(WrapperName = "get_model", WrapperNamespace = "http://www.zennefen.com/rfem.xsd", IsWrapped = true)]
    public partial class get_modelRequest
    {
        [MessageBodyMember(Namespace = "", Order = 0)] public int index;
    }

    [MessageContract(WrapperName = "get_modelResponse", WrapperNamespace = "http://www.zennefen.com/rfem.xsd", IsWrapped = true)]
    public partial class get_modelResponse
    {
        [MessageBodyMember(Namespace = "", Order = 0)] public string value;
    }

    [MessageContract(WrapperName = "new_model", WrapperNamespace = "http://www.zennefen.com/rfem.xsd", IsWrapped = true)]
    public partial class new_modelRequest
    {
        [MessageBodyMember(Namespace = "", Order = 0)] public string model_name;
    }

    [MessageContract(WrapperName = "new_modelResponse", WrapperNamespace = "http://www.zennefen.com/rfem.xsd", IsWrapped = true)]
    public partial class new_modelResponse
    {
        [MessageBodyMember(Namespace = "", Order = 0)] public string value;
    }

    [MessageContract(WrapperName = "new_model_from_template", WrapperNamespace = "http://www.zennefen.com/rfem.xsd", IsWrapped = true)]
    public partial class new_model_from_templateRequest
    {
        /// <summary>
        /// Order places model_name before file_path in the body. Changing either Order value
        /// changes the element sequence the service receives.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)] public string model_name;
        [MessageBodyMember(Namespace = "", Order = 1)] public string file_path;
    }

    [MessageContract(WrapperName = "new_model_from_templateResponse", WrapperNamespace = "http://www.zennefen.com/rfem.xsd", IsWrapped = true)]
    public partial class new_model_from_templateResponse
    {
        /// <summary>
        /// Holds the service address of the model made from the template.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)] public string value;
    }
}
