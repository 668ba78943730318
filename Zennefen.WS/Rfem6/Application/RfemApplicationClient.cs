namespace Zennefen.WS.Rfem6.Application
{
    /// <summary>
    /// Client of the RFEM 6 application service. The open models are listed by name; each model has
    /// its own service, whose address (a URL) the model operations return.
    /// </summary>
    public partial class RfemApplicationClient : System.ServiceModel.ClientBase<IRfemApplication>, IRfemApplication
    {
        public RfemApplicationClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        get_model_listResponse IRfemApplication.get_model_list(get_model_listRequest request) => base.Channel.get_model_list(request);
        get_active_modelResponse IRfemApplication.get_active_model(get_active_modelRequest request) => base.Channel.get_active_model(request);
        get_modelResponse IRfemApplication.get_model(get_modelRequest request) => base.Channel.get_model(request);
        new_modelResponse IRfemApplication.new_model(new_modelRequest request) => base.Channel.new_model(request);
        new_model_from_templateResponse IRfemApplication.new_model_from_template(new_model_from_templateRequest request) => base.Channel.new_model_from_template(request);

        /// <summary>Names of the open models, in the order get_model indexes them.</summary>
        public string[] model_list => ((IRfemApplication)this).get_model_list(new get_model_listRequest()).value ?? new string[0];

        /// <summary>Address of the active model's service; the service faults when no model is open.</summary>
        public string active_model => ((IRfemApplication)this).get_active_model(new get_active_modelRequest()).value;

        /// <summary>Address of the service of the open model at <paramref name="index"/> in model_list.</summary>
        public string get_model(int index) => ((IRfemApplication)this).get_model(new get_modelRequest { index = index }).value;

        /// <summary>Creates an empty model with the name and returns its service address.</summary>
        public string new_model(string model_name) => ((IRfemApplication)this).new_model(new new_modelRequest { model_name = model_name }).value;

        /// <summary>Creates a model from the template file and returns its service address.</summary>
        public string new_model_from_template(string model_name, string file_path) =>
            ((IRfemApplication)this).new_model_from_template(new new_model_from_templateRequest { model_name = model_name, file_path = file_path }).value;
    }
}
