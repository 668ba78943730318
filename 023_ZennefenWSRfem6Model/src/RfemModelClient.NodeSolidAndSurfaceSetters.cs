/*
 * Sends write operations for a model service over a WCF channel, one pair of methods per
 * operation. In each pair, an explicit IRfemModel implementation hands a request message straight
 * to ClientBase's Channel. A public void overload packs its arguments into that request type,
 * calls the explicit member through a cast of this to the interface, and discards the response.
 * The only shared state is the channel owned by the ClientBase base class, so a client that has
 * faulted or been closed affects every method here alike. The load setters also send a load case
 * number, and a few setters send arrays or a string instead of a single object.
 */
namespace Zennefen.WS.Rfem6.Model {
    public partial class RfemModelClient : System.ServiceModel.ClientBase<IRfemModel>, IRfemModel {

        /// <summary>
        /// This explicit implementation can only be reached through an IRfemModel-typed reference.
        /// EditorBrowsableState.Advanced hides it from default IntelliSense lists, so callers
        /// normally see only the public overload. It returns the service's response object
        /// unchanged.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_member_springResponse IRfemModel.set_member_spring(set_member_springRequest request) {
            // The call goes to base.Channel rather than to this, which prevents recursion. The
            // channel is the ClientBase proxy that serializes and sends the request, while a call
            // through this would land back in this same method.
            return base.Channel.set_member_spring(request);
        }

        /// <summary>
        /// Packs the member_spring into a fresh request, sends it through the explicit member and
        /// drops the response. A normal return is the only sign of success, since failures arrive
        /// as exceptions.
        /// </summary>
        public void set_member_spring(member_spring value) {
            // Each call builds its own request object, so concurrent or repeated calls never share
            // message state.
            set_member_springRequest inValue = new set_member_springRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_member_spring(inValue);
        }

        /// <summary>
        /// On first use ClientBase creates its channel and opens it automatically if the client is
        /// still in the Created state. This first call can therefore fail while connecting as well
        /// as while sending.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_member_stiffness_modificationResponse IRfemModel.set_member_stiffness_modification(set_member_stiffness_modificationRequest request) {
            // The call is synchronous. It blocks until the reply arrives or the binding's send
            // timeout expires, which surfaces as a TimeoutException.
            return base.Channel.set_member_stiffness_modification(request);
        }

        /// <summary>
        /// The cast to IRfemModel is required because explicit interface members are not visible
        /// through the class type. Without it, the call would bind to this public overload, which
        /// takes a member_stiffness_modification rather than a request, and the code would not
        /// compile.
        /// </summary>
        public void set_member_stiffness_modification(member_stiffness_modification value) {
            set_member_stiffness_modificationRequest inValue = new set_member_stiffness_modificationRequest();
            // The value is stored without a null check. A null argument goes into the request as
            // is, and any rejection comes from serialization or from the service.
            inValue.value = value;
            ((IRfemModel)(this)).set_member_stiffness_modification(inValue);
        }

        /// <summary>
        /// Service faults arrive as FaultException and transport problems as
        /// CommunicationException. After a transport failure the client can be left Faulted, and
        /// every later call then throws CommunicationObjectFaultedException until a new client
        /// instance is created.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_member_supportResponse IRfemModel.set_member_support(set_member_supportRequest request) {
            // Only callers that use the interface receive whatever set_member_supportResponse
            // carries; the public overload below drops it.
            return base.Channel.set_member_support(request);
        }

        /// <summary>
        /// The caller gets no confirmation value back, so code that needs to know the support was
        /// accepted must rely on the absence of an exception.
        /// </summary>
        public void set_member_support(member_support value) {
            set_member_supportRequest inValue = new set_member_supportRequest();
            // Assigning the field before the call matters. If this line is skipped, the request is
            // sent with value left null, which is the default for a reference field.
            inValue.value = value;
            ((IRfemModel)(this)).set_member_support(inValue);
        }

        /// <summary>
        /// A client that has been closed or aborted cannot be reopened, so calling this member on
        /// one throws instead of reconnecting.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_member_transverse_stiffenerResponse IRfemModel.set_member_transverse_stiffener(set_member_transverse_stiffenerRequest request) {
            return base.Channel.set_member_transverse_stiffener(request);
        }

        /// <summary>
        /// Follows the same wrap, send and discard steps as the other single-value setters, so
        /// changing the request shape requires changing only the request class and this method.
        /// </summary>
        public void set_member_transverse_stiffener(member_transverse_stiffener value) {
            set_member_transverse_stiffenerRequest inValue = new set_member_transverse_stiffenerRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_member_transverse_stiffener(inValue);
        }

        /// <summary>
        /// The response type is distinct per operation, even where several operations might return
        /// nothing useful, so each explicit member keeps its own return type.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_mesh_settingsResponse IRfemModel.set_mesh_settings(set_mesh_settingsRequest request) {
            return base.Channel.set_mesh_settings(request);
        }

        /// <summary>
        /// The parameter type is meshConfig, whose name does not match the operation's name. The
        /// type of the request's value field, not the method name, decides what can be passed.
        /// </summary>
        public void set_mesh_settings(meshConfig value) {
            set_mesh_settingsRequest inValue = new set_mesh_settingsRequest();
            // The meshConfig reference is stored into the request unchanged, and the wrapper
            // performs no validation of its contents before sending.
            inValue.value = value;
            ((IRfemModel)(this)).set_mesh_settings(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_modal_analysis_settingsResponse IRfemModel.set_modal_analysis_settings(set_modal_analysis_settingsRequest request) {
            // The request object itself is what gets serialized, so its field names and
            // attributes, defined with the request class, shape the message on the wire.
            return base.Channel.set_modal_analysis_settings(request);
        }

        /// <summary>
        /// Sends one modal_analysis_settings object. The call blocks the calling thread for the
        /// full round trip, which matters when it is invoked from a UI thread.
        /// </summary>
        public void set_modal_analysis_settings(modal_analysis_settings value) {
            set_modal_analysis_settingsRequest inValue = new set_modal_analysis_settingsRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_modal_analysis_settings(inValue);
        }

        /// <summary>
        /// The request for this operation carries a table of rows rather than a single value, but
        /// the forwarding step is identical.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_model_historyResponse IRfemModel.set_model_history(set_model_historyRequest request) {
            return base.Channel.set_model_history(request);
        }

        /// <summary>
        /// Sends the rows as a whole array. For example, set_model_history of three rows builds one
        /// request whose table_values refers to that three-element array, and the rows go out in
        /// one message.
        /// </summary>
        public void set_model_history(model_history_row[] table_values) {
            set_model_historyRequest inValue = new set_model_historyRequest();
            // The wrapper never inspects the array. An empty array is forwarded as empty, and a
            // null array is forwarded as null.
            inValue.table_values = table_values;
            ((IRfemModel)(this)).set_model_history(inValue);
        }

        /// <summary>
        /// Like the other explicit members, this one adds no behaviour of its own, so a mock of
        /// IRfemModel can stand in for the whole client in tests.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_model_idResponse IRfemModel.set_model_id(set_model_idRequest request) {
            return base.Channel.set_model_id(request);
        }

        /// <summary>
        /// Takes the identifier as a plain string. The request field is named id rather than value,
        /// so the assignment below must target that field.
        /// </summary>
        public void set_model_id(string id) {
            set_model_idRequest inValue = new set_model_idRequest();
            // Any string, including null, is passed through with no trimming or format check.
            inValue.id = id;
            ((IRfemModel)(this)).set_model_id(inValue);
        }

        /// <summary>
        /// The request for this operation carries model_parameters_row entries under table_values,
        /// matching the other table-style setters.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_model_parametersResponse IRfemModel.set_model_parameters(set_model_parametersRequest request) {
            return base.Channel.set_model_parameters(request);
        }

        /// <summary>
        /// For example, passing two model_parameters_row items sends one request with a two-element
        /// table_values. Row order is whatever order the caller's array holds.
        /// </summary>
        public void set_model_parameters(model_parameters_row[] table_values) {
            set_model_parametersRequest inValue = new set_model_parametersRequest();
            // The array reference is placed in the request as given; its length and element
            // contents are left to the service to judge.
            inValue.table_values = table_values;
            ((IRfemModel)(this)).set_model_parameters(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_model_parameters_locationResponse IRfemModel.set_model_parameters_location(set_model_parameters_locationRequest request) {
            // Returns the channel's response directly, so an exception from the channel propagates
            // to the caller with no wrapping.
            return base.Channel.set_model_parameters_location(request);
        }

        /// <summary>
        /// Sends model_parameters_location_row entries in a single request. It shares the
        /// table-style shape of set_model_parameters but uses a separate request type and
        /// operation.
        /// </summary>
        public void set_model_parameters_location(model_parameters_location_row[] table_values) {
            set_model_parameters_locationRequest inValue = new set_model_parameters_locationRequest();
            inValue.table_values = table_values;
            ((IRfemModel)(this)).set_model_parameters_location(inValue);
        }

        /// <summary>
        /// Like the other explicit members, this one relies on the request already being fully
        /// populated, because it forwards without touching any field.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_model_settings_and_optionsResponse IRfemModel.set_model_settings_and_options(set_model_settings_and_optionsRequest request) {
            return base.Channel.set_model_settings_and_options(request);
        }

        /// <summary>
        /// Here the parameter and the request field are both named model_settings_and_options
        /// rather than value. Renaming one without the other would break the assignment below.
        /// </summary>
        public void set_model_settings_and_options(model_settings_and_options model_settings_and_options) {
            set_model_settings_and_optionsRequest inValue = new set_model_settings_and_optionsRequest();
            inValue.model_settings_and_options = model_settings_and_options;
            ((IRfemModel)(this)).set_model_settings_and_options(inValue);
        }

        /// <summary>
        /// The request type set_model_typeRequest is specific to this operation, so a request built
        /// for another setter cannot be passed here.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_model_typeResponse IRfemModel.set_model_type(set_model_typeRequest request) {
            return base.Channel.set_model_type(request);
        }

        /// <summary>
        /// The model_type argument goes into a field also named model_type, following the request's
        /// own field naming rather than the usual value field.
        /// </summary>
        public void set_model_type(model_type model_type) {
            set_model_typeRequest inValue = new set_model_typeRequest();
            inValue.model_type = model_type;
            ((IRfemModel)(this)).set_model_type(inValue);
        }

        /// <summary>
        /// This explicit member forwards the load case number and the load together, because both
        /// live inside the same request object.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_nodal_loadResponse IRfemModel.set_nodal_load(set_nodal_loadRequest request) {
            return base.Channel.set_nodal_load(request);
        }

        /// <summary>
        /// Sends one nodal_load under a given load case. For example, set_nodal_load(4, load)
        /// builds a request with load_case_no 4 and value load, then sends it in one call.
        /// </summary>
        public void set_nodal_load(int load_case_no, nodal_load value) {
            set_nodal_loadRequest inValue = new set_nodal_loadRequest();
            // No range check is made, so 0 or a negative load case number reaches the service
            // unchanged. If this assignment were dropped, the int field would keep its default of
            // 0.
            inValue.load_case_no = load_case_no;
            // Both fields are set before the send. Their order does not matter, but each must be
            // assigned before the explicit member runs.
            inValue.value = value;
            ((IRfemModel)(this)).set_nodal_load(inValue);
        }

        /// <summary>
        /// Every call through this member uses the same ClientBase channel, so all setters on one
        /// client instance share its connection state.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_nodal_mesh_refinementResponse IRfemModel.set_nodal_mesh_refinement(set_nodal_mesh_refinementRequest request) {
            return base.Channel.set_nodal_mesh_refinement(request);
        }

        /// <summary>
        /// Sends a nodal_mesh_refinement as the request's single value; the wrapper keeps no copy
        /// and returns nothing.
        /// </summary>
        public void set_nodal_mesh_refinement(nodal_mesh_refinement value) {
            set_nodal_mesh_refinementRequest inValue = new set_nodal_mesh_refinementRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_nodal_mesh_refinement(inValue);
        }

        /// <summary>
        /// A failure here, such as a FaultException from the service, propagates unchanged through
        /// the public overload as well, because neither layer catches anything.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_nodal_releaseResponse IRfemModel.set_nodal_release(set_nodal_releaseRequest request) {
            return base.Channel.set_nodal_release(request);
        }

        /// <summary>
        /// Sends one nodal_release object. There is no load case argument, unlike the load setters
        /// in this class.
        /// </summary>
        public void set_nodal_release(nodal_release value) {
            set_nodal_releaseRequest inValue = new set_nodal_releaseRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_nodal_release(inValue);
        }

        /// <summary>
        /// The request for this operation is sent only when the explicit member runs, not when the
        /// public overload creates it.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_nodal_release_typeResponse IRfemModel.set_nodal_release_type(set_nodal_release_typeRequest request) {
            return base.Channel.set_nodal_release_type(request);
        }

        /// <summary>
        /// Wraps the nodal_release_type in a fresh request; a null value is sent as null.
        /// </summary>
        public void set_nodal_release_type(nodal_release_type value) {
            set_nodal_release_typeRequest inValue = new set_nodal_release_typeRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_nodal_release_type(inValue);
        }

        /// <summary>
        /// Because the channel's proxy is typed as IRfemModel, base.Channel.set_nodal_support is a
        /// remote call and not a dispatch back into this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_nodal_supportResponse IRfemModel.set_nodal_support(set_nodal_supportRequest request) {
            return base.Channel.set_nodal_support(request);
        }

        /// <summary>
        /// Sends a single nodal_support object and discards whatever response comes back.
        /// </summary>
        public void set_nodal_support(nodal_support value) {
            set_nodal_supportRequest inValue = new set_nodal_supportRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_nodal_support(inValue);
        }

        /// <summary>
        /// As with the other explicit members, the client must have a reachable endpoint
        /// configured, since this line is where the message leaves the process.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_nodeResponse IRfemModel.set_node(set_nodeRequest request) {
            return base.Channel.set_node(request);
        }

        /// <summary>
        /// Sends one node object per call, so setting many nodes takes one round trip each through
        /// this method.
        /// </summary>
        public void set_node(node value) {
            set_nodeRequest inValue = new set_nodeRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_node(inValue);
        }

        /// <summary>
        /// Returns set_noteResponse so that interface users can read the reply, which the public
        /// overload below does not expose.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_noteResponse IRfemModel.set_note(set_noteRequest request) {
            return base.Channel.set_note(request);
        }

        /// <summary>
        /// Wraps the note in a request and sends it synchronously; the method returns only after
        /// the service replies.
        /// </summary>
        public void set_note(note value) {
            set_noteRequest inValue = new set_noteRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_note(inValue);
        }

        /// <summary>
        /// The explicit member adds no retry, so a timeout or transport error is reported to the
        /// caller after a single attempt.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_object_snapResponse IRfemModel.set_object_snap(set_object_snapRequest request) {
            return base.Channel.set_object_snap(request);
        }

        /// <summary>
        /// Sends the object_snap object in one request, with no checks made on its contents.
        /// </summary>
        public void set_object_snap(object_snap value) {
            set_object_snapRequest inValue = new set_object_snapRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_object_snap(inValue);
        }

        /// <summary>
        /// Forwards the set_openingRequest unchanged. Any field the caller left unset goes out with
        /// its default value.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_openingResponse IRfemModel.set_opening(set_openingRequest request) {
            return base.Channel.set_opening(request);
        }

        /// <summary>
        /// Sends one opening object; the response is dropped, leaving the return as the only
        /// success signal.
        /// </summary>
        public void set_opening(opening value) {
            set_openingRequest inValue = new set_openingRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_opening(inValue);
        }

        /// <summary>
        /// This explicit member, like the other load operations, needs the load case number to
        /// already be in the request.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_opening_loadResponse IRfemModel.set_opening_load(set_opening_loadRequest request) {
            return base.Channel.set_opening_load(request);
        }

        /// <summary>
        /// For example, set_opening_load(1, load) sends a request with load_case_no 1 and value
        /// load. The number is taken as given, so it must match what the service expects.
        /// </summary>
        public void set_opening_load(int load_case_no, opening_load value) {
            set_opening_loadRequest inValue = new set_opening_loadRequest();
            // An int load case number cannot be null, so omitting this line would silently send 0
            // rather than fail.
            inValue.load_case_no = load_case_no;
            inValue.value = value;
            ((IRfemModel)(this)).set_opening_load(inValue);
        }

        /// <summary>
        /// Because the method is explicit, interface consumers and class consumers reach this
        /// operation by different paths, but both end at the same channel call.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_optimization_settingsResponse IRfemModel.set_optimization_settings(set_optimization_settingsRequest request) {
            return base.Channel.set_optimization_settings(request);
        }

        /// <summary>
        /// Sends the optimization_settings object as the request's value, blocking until the
        /// service answers or the send times out.
        /// </summary>
        public void set_optimization_settings(optimization_settings value) {
            set_optimization_settingsRequest inValue = new set_optimization_settingsRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_optimization_settings(inValue);
        }

        /// <summary>
        /// A closed client throws here rather than reopening, so the client's lifetime must cover
        /// every setter call made through it.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_punching_reinforcementResponse IRfemModel.set_punching_reinforcement(set_punching_reinforcementRequest request) {
            return base.Channel.set_punching_reinforcement(request);
        }

        /// <summary>
        /// Sends one punching_reinforcement object with no checks in between.
        /// </summary>
        public void set_punching_reinforcement(punching_reinforcement value) {
            set_punching_reinforcementRequest inValue = new set_punching_reinforcementRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_punching_reinforcement(inValue);
        }

        /// <summary>
        /// Passes the request straight through. The response object is built from the reply message
        /// and handed back as is.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_pushover_analysis_settingsResponse IRfemModel.set_pushover_analysis_settings(set_pushover_analysis_settingsRequest request) {
            return base.Channel.set_pushover_analysis_settings(request);
        }

        /// <summary>
        /// Sends pushover_analysis_settings in one synchronous call and ignores the returned
        /// response.
        /// </summary>
        public void set_pushover_analysis_settings(pushover_analysis_settings value) {
            set_pushover_analysis_settingsRequest inValue = new set_pushover_analysis_settingsRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_pushover_analysis_settings(inValue);
        }

        /// <summary>
        /// The request type here is specific to this operation, so the message contract for one
        /// setter never affects another.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_reinforcement_directionResponse IRfemModel.set_reinforcement_direction(set_reinforcement_directionRequest request) {
            return base.Channel.set_reinforcement_direction(request);
        }

        /// <summary>
        /// Sends one reinforcement_direction object; a null argument is forwarded without a check.
        /// </summary>
        public void set_reinforcement_direction(reinforcement_direction value) {
            set_reinforcement_directionRequest inValue = new set_reinforcement_directionRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_reinforcement_direction(inValue);
        }

        /// <summary>
        /// Forwards the request over the shared channel. If the channel faulted on an earlier call,
        /// this call fails before anything is sent.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_relationship_between_load_casesResponse IRfemModel.set_relationship_between_load_cases(set_relationship_between_load_casesRequest request) {
            return base.Channel.set_relationship_between_load_cases(request);
        }

        /// <summary>
        /// Sends a relationship_between_load_cases object. Unlike the load setters, it takes no
        /// load case number argument, so any case references must be inside the object itself.
        /// </summary>
        public void set_relationship_between_load_cases(relationship_between_load_cases value) {
            set_relationship_between_load_casesRequest inValue = new set_relationship_between_load_casesRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_relationship_between_load_cases(inValue);
        }

        /// <summary>
        /// Returns the channel's response unchanged; this layer does not map or log errors.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_response_spectrumResponse IRfemModel.set_response_spectrum(set_response_spectrumRequest request) {
            return base.Channel.set_response_spectrum(request);
        }

        /// <summary>
        /// Sends one response_spectrum object and discards the reply.
        /// </summary>
        public void set_response_spectrum(response_spectrum value) {
            set_response_spectrumRequest inValue = new set_response_spectrumRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_response_spectrum(inValue);
        }

        /// <summary>
        /// Like every explicit member shown, this one is a single-line pass-through to the channel
        /// with nothing in between.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_result_combinationResponse IRfemModel.set_result_combination(set_result_combinationRequest request) {
            return base.Channel.set_result_combination(request);
        }

        /// <summary>
        /// Sends a result_combination object; the wrapper does not look at or alter it.
        /// </summary>
        public void set_result_combination(result_combination value) {
            set_result_combinationRequest inValue = new set_result_combinationRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_result_combination(inValue);
        }

        /// <summary>
        /// The response from the channel goes back only to interface callers.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_result_sectionResponse IRfemModel.set_result_section(set_result_sectionRequest request) {
            return base.Channel.set_result_section(request);
        }

        /// <summary>
        /// Sends one result_section object in its own request and blocks for the reply.
        /// </summary>
        public void set_result_section(result_section value) {
            set_result_sectionRequest inValue = new set_result_sectionRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_result_section(inValue);
        }

        /// <summary>
        /// Forwarding through base.Channel means the channel's configured timeouts and behaviours
        /// apply to this call as well.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_rigid_linkResponse IRfemModel.set_rigid_link(set_rigid_linkRequest request) {
            return base.Channel.set_rigid_link(request);
        }

        /// <summary>
        /// Sends a rigid_link object and gives no return value; errors surface only as exceptions.
        /// </summary>
        public void set_rigid_link(rigid_link value) {
            set_rigid_linkRequest inValue = new set_rigid_linkRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_rigid_link(inValue);
        }

        /// <summary>
        /// The request for this operation carries a list of object locations instead of a single
        /// value.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_selected_objectsResponse IRfemModel.set_selected_objects(set_selected_objectsRequest request) {
            return base.Channel.set_selected_objects(request);
        }

        /// <summary>
        /// Sends all locations in one request. For example, an array of five object_location items
        /// goes out as one five-element object_locations field rather than five separate calls.
        /// </summary>
        public void set_selected_objects(object_location[] object_locations) {
            set_selected_objectsRequest inValue = new set_selected_objectsRequest();
            // The array is forwarded as given, so an empty or null array reaches the service
            // unchanged.
            inValue.object_locations = object_locations;
            ((IRfemModel)(this)).set_selected_objects(inValue);
        }

        /// <summary>
        /// Returns the service's set_shear_wallResponse directly to interface callers.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_shear_wallResponse IRfemModel.set_shear_wall(set_shear_wallRequest request) {
            return base.Channel.set_shear_wall(request);
        }

        /// <summary>
        /// Sends one shear_wall object through the explicit member and drops the response.
        /// </summary>
        public void set_shear_wall(shear_wall value) {
            set_shear_wallRequest inValue = new set_shear_wallRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_shear_wall(inValue);
        }

        /// <summary>
        /// Any exception thrown while sending propagates out of this member unchanged.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_soil_massifResponse IRfemModel.set_soil_massif(set_soil_massifRequest request) {
            return base.Channel.set_soil_massif(request);
        }

        /// <summary>
        /// Sends a soil_massif object wrapped in a fresh request.
        /// </summary>
        public void set_soil_massif(soil_massif value) {
            set_soil_massifRequest inValue = new set_soil_massifRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_soil_massif(inValue);
        }

        /// <summary>
        /// Forwards the solid request over the shared channel, so all solid-related setters below
        /// depend on the same connection state.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_solidResponse IRfemModel.set_solid(set_solidRequest request) {
            return base.Channel.set_solid(request);
        }

        /// <summary>
        /// Sends one solid object; there is no check for null before it is stored.
        /// </summary>
        public void set_solid(solid value) {
            set_solidRequest inValue = new set_solidRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_solid(inValue);
        }

        /// <summary>
        /// The channel serializes set_solid_contactsRequest according to its own contract,
        /// independent of the other request types.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_solid_contactsResponse IRfemModel.set_solid_contacts(set_solid_contactsRequest request) {
            return base.Channel.set_solid_contacts(request);
        }

        /// <summary>
        /// Sends solid_contacts in a single blocking call and returns nothing.
        /// </summary>
        public void set_solid_contacts(solid_contacts value) {
            set_solid_contactsRequest inValue = new set_solid_contactsRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_solid_contacts(inValue);
        }

        /// <summary>
        /// Returns the response built from the reply, whatever it contains, without inspecting it.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_solid_gasResponse IRfemModel.set_solid_gas(set_solid_gasRequest request) {
            return base.Channel.set_solid_gas(request);
        }

        /// <summary>
        /// Sends one solid_gas object; the wrapper's only work is packing it into the request.
        /// </summary>
        public void set_solid_gas(solid_gas value) {
            set_solid_gasRequest inValue = new set_solid_gasRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_solid_gas(inValue);
        }

        /// <summary>
        /// The load case number travels inside the request, so this member needs no parameter
        /// besides the request itself.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_solid_loadResponse IRfemModel.set_solid_load(set_solid_loadRequest request) {
            return base.Channel.set_solid_load(request);
        }

        /// <summary>
        /// For example, set_solid_load(7, load) produces a request with load_case_no 7 and value
        /// load. The number is not checked against existing cases before sending.
        /// </summary>
        public void set_solid_load(int load_case_no, solid_load value) {
            set_solid_loadRequest inValue = new set_solid_loadRequest();
            // If this assignment were removed, every solid load would be sent under case 0, the
            // int default.
            inValue.load_case_no = load_case_no;
            inValue.value = value;
            ((IRfemModel)(this)).set_solid_load(inValue);
        }

        /// <summary>
        /// Uses the same channel call pattern as the other mesh refinement setters.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_solid_mesh_refinementResponse IRfemModel.set_solid_mesh_refinement(set_solid_mesh_refinementRequest request) {
            return base.Channel.set_solid_mesh_refinement(request);
        }

        /// <summary>
        /// Sends a solid_mesh_refinement object and discards the reply.
        /// </summary>
        public void set_solid_mesh_refinement(solid_mesh_refinement value) {
            set_solid_mesh_refinementRequest inValue = new set_solid_mesh_refinementRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_solid_mesh_refinement(inValue);
        }

        /// <summary>
        /// Passes set_solid_setRequest through unchanged; the request alone determines what is
        /// sent.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_solid_setResponse IRfemModel.set_solid_set(set_solid_setRequest request) {
            return base.Channel.set_solid_set(request);
        }

        /// <summary>
        /// Sends one solid_set object per call.
        /// </summary>
        public void set_solid_set(solid_set value) {
            set_solid_setRequest inValue = new set_solid_setRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_solid_set(inValue);
        }

        /// <summary>
        /// Like the other set-load operations, the request carries both a load case number and the
        /// load itself.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_solid_set_loadResponse IRfemModel.set_solid_set_load(set_solid_set_loadRequest request) {
            return base.Channel.set_solid_set_load(request);
        }

        /// <summary>
        /// For example, set_solid_set_load(2, load) sends load_case_no 2 with value load. Zero and
        /// negative numbers are forwarded unchanged.
        /// </summary>
        public void set_solid_set_load(int load_case_no, solid_set_load value) {
            set_solid_set_loadRequest inValue = new set_solid_set_loadRequest();
            // Both fields must be set here, because the explicit member only forwards what is
            // already in the request.
            inValue.load_case_no = load_case_no;
            inValue.value = value;
            ((IRfemModel)(this)).set_solid_set_load(inValue);
        }

        /// <summary>
        /// Returns set_spectral_analysis_settingsResponse directly; only interface callers can see
        /// it.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_spectral_analysis_settingsResponse IRfemModel.set_spectral_analysis_settings(set_spectral_analysis_settingsRequest request) {
            return base.Channel.set_spectral_analysis_settings(request);
        }

        /// <summary>
        /// Sends the spectral_analysis_settings object in one synchronous request.
        /// </summary>
        public void set_spectral_analysis_settings(spectral_analysis_settings value) {
            set_spectral_analysis_settingsRequest inValue = new set_spectral_analysis_settingsRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_spectral_analysis_settings(inValue);
        }

        /// <summary>
        /// The timeout and fault behaviour of the shared channel apply to this settings call as
        /// well.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_stability_analysis_settingsResponse IRfemModel.set_stability_analysis_settings(set_stability_analysis_settingsRequest request) {
            return base.Channel.set_stability_analysis_settings(request);
        }

        /// <summary>
        /// Sends stability_analysis_settings and returns once the service replies.
        /// </summary>
        public void set_stability_analysis_settings(stability_analysis_settings value) {
            set_stability_analysis_settingsRequest inValue = new set_stability_analysis_settingsRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_stability_analysis_settings(inValue);
        }

        /// <summary>
        /// Forwards the static analysis settings request without modification.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_static_analysis_settingsResponse IRfemModel.set_static_analysis_settings(set_static_analysis_settingsRequest request) {
            return base.Channel.set_static_analysis_settings(request);
        }

        /// <summary>
        /// Sends one static_analysis_settings object; a null value reaches the request unchanged.
        /// </summary>
        public void set_static_analysis_settings(static_analysis_settings value) {
            set_static_analysis_settingsRequest inValue = new set_static_analysis_settingsRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_static_analysis_settings(inValue);
        }

        /// <summary>
        /// This member is a single channel call, so it gains any behaviour configured on the
        /// endpoint and adds none of its own.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_steel_boundary_conditionsResponse IRfemModel.set_steel_boundary_conditions(set_steel_boundary_conditionsRequest request) {
            return base.Channel.set_steel_boundary_conditions(request);
        }

        /// <summary>
        /// Sends a steel_boundary_conditions object through the explicit member.
        /// </summary>
        public void set_steel_boundary_conditions(steel_boundary_conditions value) {
            set_steel_boundary_conditionsRequest inValue = new set_steel_boundary_conditionsRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_steel_boundary_conditions(inValue);
        }

        /// <summary>
        /// The next four explicit members differ only in their request and response types; each
        /// goes to its own remote operation.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_steel_design_fr_configurationResponse IRfemModel.set_steel_design_fr_configuration(set_steel_design_fr_configurationRequest request) {
            return base.Channel.set_steel_design_fr_configuration(request);
        }

        /// <summary>
        /// Sends a steel_design_fr_configuration object; the name is used as it stands.
        /// </summary>
        public void set_steel_design_fr_configuration(steel_design_fr_configuration value) {
            set_steel_design_fr_configurationRequest inValue = new set_steel_design_fr_configurationRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_steel_design_fr_configuration(inValue);
        }

        /// <summary>
        /// Returns the response for the seismic configuration operation unchanged.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_steel_design_seismic_configurationResponse IRfemModel.set_steel_design_seismic_configuration(set_steel_design_seismic_configurationRequest request) {
            return base.Channel.set_steel_design_seismic_configuration(request);
        }

        /// <summary>
        /// Sends one steel_design_seismic_configuration object in a fresh request.
        /// </summary>
        public void set_steel_design_seismic_configuration(steel_design_seismic_configuration value) {
            set_steel_design_seismic_configurationRequest inValue = new set_steel_design_seismic_configurationRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_steel_design_seismic_configuration(inValue);
        }

        /// <summary>
        /// Forwards set_steel_design_sls_configurationRequest over the channel with no extra
        /// handling.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_steel_design_sls_configurationResponse IRfemModel.set_steel_design_sls_configuration(set_steel_design_sls_configurationRequest request) {
            return base.Channel.set_steel_design_sls_configuration(request);
        }

        /// <summary>
        /// Sends a steel_design_sls_configuration object and ignores the reply.
        /// </summary>
        public void set_steel_design_sls_configuration(steel_design_sls_configuration value) {
            set_steel_design_sls_configurationRequest inValue = new set_steel_design_sls_configurationRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_steel_design_sls_configuration(inValue);
        }

        /// <summary>
        /// Like its neighbours, this member sends to a separate operation, so a failure here does
        /// not affect earlier configuration calls that already completed.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_steel_design_uls_configurationResponse IRfemModel.set_steel_design_uls_configuration(set_steel_design_uls_configurationRequest request) {
            return base.Channel.set_steel_design_uls_configuration(request);
        }

        /// <summary>
        /// Sends a steel_design_uls_configuration object and blocks until the reply arrives.
        /// </summary>
        public void set_steel_design_uls_configuration(steel_design_uls_configuration value) {
            set_steel_design_uls_configurationRequest inValue = new set_steel_design_uls_configurationRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_steel_design_uls_configuration(inValue);
        }

        /// <summary>
        /// Returns the channel's response for effective lengths as is.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_steel_effective_lengthsResponse IRfemModel.set_steel_effective_lengths(set_steel_effective_lengthsRequest request) {
            return base.Channel.set_steel_effective_lengths(request);
        }

        /// <summary>
        /// Sends one steel_effective_lengths object with no checks on its contents.
        /// </summary>
        public void set_steel_effective_lengths(steel_effective_lengths value) {
            set_steel_effective_lengthsRequest inValue = new set_steel_effective_lengthsRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_steel_effective_lengths(inValue);
        }

        /// <summary>
        /// Forwards the cross-section reduction request; this member uses the longest operation
        /// name here, but the pattern is the same.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_steel_member_local_cross_section_reductionResponse IRfemModel.set_steel_member_local_cross_section_reduction(set_steel_member_local_cross_section_reductionRequest request) {
            return base.Channel.set_steel_member_local_cross_section_reduction(request);
        }

        /// <summary>
        /// Sends a steel_member_local_cross_section_reduction object in a single call.
        /// </summary>
        public void set_steel_member_local_cross_section_reduction(steel_member_local_cross_section_reduction value) {
            set_steel_member_local_cross_section_reductionRequest inValue = new set_steel_member_local_cross_section_reductionRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_steel_member_local_cross_section_reduction(inValue);
        }

        /// <summary>
        /// Passes the structure modification request straight to the channel.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_structure_modificationResponse IRfemModel.set_structure_modification(set_structure_modificationRequest request) {
            return base.Channel.set_structure_modification(request);
        }

        /// <summary>
        /// Sends one structure_modification object and returns nothing.
        /// </summary>
        public void set_structure_modification(structure_modification value) {
            set_structure_modificationRequest inValue = new set_structure_modificationRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_structure_modification(inValue);
        }

        /// <summary>
        /// Forwards set_surfaceRequest over the shared channel, which the surface-related setters
        /// below also use.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_surfaceResponse IRfemModel.set_surface(set_surfaceRequest request) {
            return base.Channel.set_surface(request);
        }

        /// <summary>
        /// Sends one surface object; a null argument is placed in the request unchanged.
        /// </summary>
        public void set_surface(surface value) {
            set_surfaceRequest inValue = new set_surfaceRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_surface(inValue);
        }

        /// <summary>
        /// Returns the reply for the eccentricity operation directly.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_surface_eccentricityResponse IRfemModel.set_surface_eccentricity(set_surface_eccentricityRequest request) {
            return base.Channel.set_surface_eccentricity(request);
        }

        /// <summary>
        /// Sends a surface_eccentricity object wrapped in its own request.
        /// </summary>
        public void set_surface_eccentricity(surface_eccentricity value) {
            set_surface_eccentricityRequest inValue = new set_surface_eccentricityRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_surface_eccentricity(inValue);
        }

        /// <summary>
        /// The load case number inside the request is passed on as part of the same message.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_surface_loadResponse IRfemModel.set_surface_load(set_surface_loadRequest request) {
            return base.Channel.set_surface_load(request);
        }

        /// <summary>
        /// For example, set_surface_load(3, load) builds a request with load_case_no 3 and value
        /// load, then sends it in one call.
        /// </summary>
        public void set_surface_load(int load_case_no, surface_load value) {
            set_surface_loadRequest inValue = new set_surface_loadRequest();
            // The number is stored unchecked, so an out-of-range case is caught only by the
            // service, if at all.
            inValue.load_case_no = load_case_no;
            inValue.value = value;
            ((IRfemModel)(this)).set_surface_load(inValue);
        }

        /// <summary>
        /// Forwards the surface mesh refinement request unchanged.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_surface_mesh_refinementResponse IRfemModel.set_surface_mesh_refinement(set_surface_mesh_refinementRequest request) {
            return base.Channel.set_surface_mesh_refinement(request);
        }

        /// <summary>
        /// Sends a surface_mesh_refinement object and discards the reply.
        /// </summary>
        public void set_surface_mesh_refinement(surface_mesh_refinement value) {
            set_surface_mesh_refinementRequest inValue = new set_surface_mesh_refinementRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_surface_mesh_refinement(inValue);
        }

        /// <summary>
        /// Returns set_surface_reinforcementResponse to interface callers only.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_surface_reinforcementResponse IRfemModel.set_surface_reinforcement(set_surface_reinforcementRequest request) {
            return base.Channel.set_surface_reinforcement(request);
        }

        /// <summary>
        /// Sends one surface_reinforcement object per call.
        /// </summary>
        public void set_surface_reinforcement(surface_reinforcement value) {
            set_surface_reinforcementRequest inValue = new set_surface_reinforcementRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_surface_reinforcement(inValue);
        }

        /// <summary>
        /// Forwards the surface release request, following the same path as the nodal release
        /// operation above.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_surface_releaseResponse IRfemModel.set_surface_release(set_surface_releaseRequest request) {
            return base.Channel.set_surface_release(request);
        }

        /// <summary>
        /// Sends a surface_release object synchronously.
        /// </summary>
        public void set_surface_release(surface_release value) {
            set_surface_releaseRequest inValue = new set_surface_releaseRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_surface_release(inValue);
        }

        /// <summary>
        /// Passes set_surface_release_typeRequest straight to the channel.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_surface_release_typeResponse IRfemModel.set_surface_release_type(set_surface_release_typeRequest request) {
            return base.Channel.set_surface_release_type(request);
        }

        /// <summary>
        /// Sends one surface_release_type object; a null value is forwarded without a check.
        /// </summary>
        public void set_surface_release_type(surface_release_type value) {
            set_surface_release_typeRequest inValue = new set_surface_release_typeRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_surface_release_type(inValue);
        }

        /// <summary>
        /// Returns the channel's response for the results adjustment operation unchanged.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_surface_results_adjustmentResponse IRfemModel.set_surface_results_adjustment(set_surface_results_adjustmentRequest request) {
            return base.Channel.set_surface_results_adjustment(request);
        }

        /// <summary>
        /// Sends a surface_results_adjustment object in a fresh request.
        /// </summary>
        public void set_surface_results_adjustment(surface_results_adjustment value) {
            set_surface_results_adjustmentRequest inValue = new set_surface_results_adjustmentRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_surface_results_adjustment(inValue);
        }

        /// <summary>
        /// Forwards set_surface_setRequest with no handling of its own.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_surface_setResponse IRfemModel.set_surface_set(set_surface_setRequest request) {
            return base.Channel.set_surface_set(request);
        }

        /// <summary>
        /// Sends one surface_set object and ignores the response.
        /// </summary>
        public void set_surface_set(surface_set value) {
            set_surface_setRequest inValue = new set_surface_setRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_surface_set(inValue);
        }

        /// <summary>
        /// The request for this operation carries both the load case number and the surface set
        /// load.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_surface_set_loadResponse IRfemModel.set_surface_set_load(set_surface_set_loadRequest request) {
            return base.Channel.set_surface_set_load(request);
        }

        /// <summary>
        /// For example, set_surface_set_load(5, load) sends load_case_no 5 and value load in a
        /// single request.
        /// </summary>
        public void set_surface_set_load(int load_case_no, surface_set_load value) {
            set_surface_set_loadRequest inValue = new set_surface_set_loadRequest();
            // Omitting this assignment would send case 0, the int default, rather than raise an
            // error.
            inValue.load_case_no = load_case_no;
            inValue.value = value;
            ((IRfemModel)(this)).set_surface_set_load(inValue);
        }

        /// <summary>
        /// Returns the response for the stiffness modification operation directly.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_surface_stiffness_modificationResponse IRfemModel.set_surface_stiffness_modification(set_surface_stiffness_modificationRequest request) {
            return base.Channel.set_surface_stiffness_modification(request);
        }

        /// <summary>
        /// Sends one surface_stiffness_modification object through the explicit member.
        /// </summary>
        public void set_surface_stiffness_modification(surface_stiffness_modification value) {
            set_surface_stiffness_modificationRequest inValue = new set_surface_stiffness_modificationRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_surface_stiffness_modification(inValue);
        }

        /// <summary>
        /// Like every explicit member here, this one forwards over the shared ClientBase channel,
        /// so a faulted or closed client makes it throw too.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        set_surface_supportResponse IRfemModel.set_surface_support(set_surface_supportRequest request) {
            return base.Channel.set_surface_support(request);
        }

        /// <summary>
        /// Sends one surface_support object, drops the response, and reports failure only by
        /// throwing.
        /// </summary>
        public void set_surface_support(surface_support value) {
            set_surface_supportRequest inValue = new set_surface_supportRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_surface_support(inValue);
        }
    }
}
