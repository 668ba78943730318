/*
 * Adds the client's modification calls, getters for single model objects by number, three setters
 * and three shorter overloads. Each operation has two halves. A public method builds the request
 * from its arguments and casts this to IRfemModel to reach the explicit member, which hands the
 * request to ClientBase's Channel. Getters return the reply's value field; void methods return
 * nothing but still wait for the reply, so a failure reaches the caller as an exception. No state
 * is kept between calls.
 */
namespace Zennefen.WS.Rfem6.Model {
    // Operations that 103 calls and no other piece holds, in the pattern of the other pieces.
    public partial class RfemModelClient : System.ServiceModel.ClientBase<IRfemModel>, IRfemModel {
        
        /// <summary>
        /// Advanced in EditorBrowsable keeps these message-level members out of ordinary completion
        /// lists, so the typed public method below each one is what callers see.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        begin_modificationResponse IRfemModel.begin_modification(begin_modificationRequest request) {
            // Channel is ClientBase's typed proxy for IRfemModel; calling through it serializes
            // the request, sends it to the endpoint given to the constructor and blocks until the
            // response arrives.
            return base.Channel.begin_modification(request);
        }
        
        /// <summary>
        /// modification_name is copied into the request as given, with no check for null or empty.
        /// Nothing in this class records that a modification is open, so pairing this call with
        /// finish_modification or cancel_modification rests with the caller.
        /// </summary>
        public void begin_modification(string modification_name) {
            begin_modificationRequest inValue = new begin_modificationRequest();
            inValue.modification_name = modification_name;
            // The cast is required because the request-taking begin_modification is an explicit
            // interface member and cannot be called on this directly; without it the call would
            // bind to the public string overload.
            begin_modificationResponse retVal = ((IRfemModel)(this)).begin_modification(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        cancel_modificationResponse IRfemModel.cancel_modification(cancel_modificationRequest request) {
            return base.Channel.cancel_modification(request);
        }
        
        /// <summary>
        /// The request has no fields, so the call identifies nothing beyond itself; like every void
        /// wrapper here it blocks until the reply comes back and then discards it.
        /// </summary>
        public void cancel_modification() {
            cancel_modificationRequest inValue = new cancel_modificationRequest();
            cancel_modificationResponse retVal = ((IRfemModel)(this)).cancel_modification(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        delete_allResponse IRfemModel.delete_all(delete_allRequest request) {
            return base.Channel.delete_all(request);
        }
        
        /// <summary>
        /// delete_allRequest is sent with no field set, so the call names no object type or number.
        /// The client holds no local copy of the model that would need updating afterwards.
        /// </summary>
        public void delete_all() {
            delete_allRequest inValue = new delete_allRequest();
            delete_allResponse retVal = ((IRfemModel)(this)).delete_all(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        finish_modificationResponse IRfemModel.finish_modification(finish_modificationRequest request) {
            return base.Channel.finish_modification(request);
        }
        
        /// <summary>
        /// finish_modification takes no name, so the request itself does not say which
        /// begin_modification call it follows; matching the two is left to the order in which the
        /// caller sends them.
        /// </summary>
        public void finish_modification() {
            finish_modificationRequest inValue = new finish_modificationRequest();
            finish_modificationResponse retVal = ((IRfemModel)(this)).finish_modification(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_all_object_numbersResponse IRfemModel.get_all_object_numbers(get_all_object_numbersRequest request) {
            return base.Channel.get_all_object_numbers(request);
        }
        
        /// <summary>
        /// Both keys are copied into the request, and the int array from the reply is returned
        /// unsorted and unchecked. Example:
        /// get_all_object_numbers(object_types.E_OBJECT_TYPE_MEMBER, 0) sends type
        /// E_OBJECT_TYPE_MEMBER and parent_no 0, and whatever array the reply holds comes straight
        /// back.
        /// </summary>
        public int[] get_all_object_numbers(object_types type, int parent_no) {
            get_all_object_numbersRequest inValue = new get_all_object_numbersRequest();
            inValue.type = type;
            inValue.parent_no = parent_no;
            get_all_object_numbersResponse retVal = ((IRfemModel)(this)).get_all_object_numbers(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_load_combinationResponse IRfemModel.get_load_combination(get_load_combinationRequest request) {
            return base.Channel.get_load_combination(request);
        }
        
        /// <summary>
        /// no is sent as given, with no range check, so a number the model lacks is answered by the
        /// service however it answers; this method only returns the reply's value.
        /// </summary>
        public load_combination get_load_combination(int no) {
            get_load_combinationRequest inValue = new get_load_combinationRequest();
            inValue.no = no;
            get_load_combinationResponse retVal = ((IRfemModel)(this)).get_load_combination(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_materialResponse IRfemModel.get_material(get_materialRequest request) {
            return base.Channel.get_material(request);
        }
        
        /// <summary>
        /// Same single-key shape as get_load_combination: get_material(2) sends no = 2 and returns
        /// the deserialized material from the reply.
        /// </summary>
        public material get_material(int no) {
            get_materialRequest inValue = new get_materialRequest();
            inValue.no = no;
            get_materialResponse retVal = ((IRfemModel)(this)).get_material(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_memberResponse IRfemModel.get_member(get_memberRequest request) {
            return base.Channel.get_member(request);
        }
        
        /// <summary>
        /// The returned member is a new object built from the reply; editing it changes nothing in
        /// the model, since no call is made until the caller sends something back.
        /// </summary>
        public member get_member(int no) {
            get_memberRequest inValue = new get_memberRequest();
            inValue.no = no;
            get_memberResponse retVal = ((IRfemModel)(this)).get_member(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_member_definable_stiffnessResponse IRfemModel.get_member_definable_stiffness(get_member_definable_stiffnessRequest request) {
            return base.Channel.get_member_definable_stiffness(request);
        }
        
        /// <summary>
        /// no = 0 and negative numbers are passed on like any other int, since nothing here
        /// restricts the range.
        /// </summary>
        public member_definable_stiffness get_member_definable_stiffness(int no) {
            get_member_definable_stiffnessRequest inValue = new get_member_definable_stiffnessRequest();
            inValue.no = no;
            get_member_definable_stiffnessResponse retVal = ((IRfemModel)(this)).get_member_definable_stiffness(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_member_eccentricityResponse IRfemModel.get_member_eccentricity(get_member_eccentricityRequest request) {
            return base.Channel.get_member_eccentricity(request);
        }
        
        /// <summary>
        /// Single key again; the eccentricity object returned is whatever the reply's value field
        /// holds.
        /// </summary>
        public member_eccentricity get_member_eccentricity(int no) {
            get_member_eccentricityRequest inValue = new get_member_eccentricityRequest();
            inValue.no = no;
            get_member_eccentricityResponse retVal = ((IRfemModel)(this)).get_member_eccentricity(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_member_hingeResponse IRfemModel.get_member_hinge(get_member_hingeRequest request) {
            return base.Channel.get_member_hinge(request);
        }
        
        /// <summary>
        /// get_member_hinge(5) builds a request with no = 5, sends it and returns the reply's
        /// member_hinge unchanged.
        /// </summary>
        public member_hinge get_member_hinge(int no) {
            get_member_hingeRequest inValue = new get_member_hingeRequest();
            inValue.no = no;
            get_member_hingeResponse retVal = ((IRfemModel)(this)).get_member_hinge(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_member_imperfectionResponse IRfemModel.get_member_imperfection(get_member_imperfectionRequest request) {
            return base.Channel.get_member_imperfection(request);
        }
        
        /// <summary>
        /// Two keys go into the request in this order: the object number, then the imperfection
        /// case. Example: get_member_imperfection(4, 1) sends no = 4 and imperfection_case_no = 1.
        /// Both are plain ints, so swapped arguments still compile and ask for object 1 in case 4.
        /// </summary>
        public member_imperfection get_member_imperfection(int no, int imperfection_case_no) {
            get_member_imperfectionRequest inValue = new get_member_imperfectionRequest();
            inValue.no = no;
            inValue.imperfection_case_no = imperfection_case_no;
            get_member_imperfectionResponse retVal = ((IRfemModel)(this)).get_member_imperfection(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_member_loadResponse IRfemModel.get_member_load(get_member_loadRequest request) {
            return base.Channel.get_member_load(request);
        }
        
        /// <summary>
        /// Keyed like get_member_imperfection but by load case: get_member_load(3, 2) sends no = 3
        /// and load_case_no = 2.
        /// </summary>
        public member_load get_member_load(int no, int load_case_no) {
            get_member_loadRequest inValue = new get_member_loadRequest();
            inValue.no = no;
            inValue.load_case_no = load_case_no;
            get_member_loadResponse retVal = ((IRfemModel)(this)).get_member_load(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_member_nonlinearityResponse IRfemModel.get_member_nonlinearity(get_member_nonlinearityRequest request) {
            return base.Channel.get_member_nonlinearity(request);
        }
        
        /// <summary>
        /// Single-key getter; the member_nonlinearity is returned without any check on what it
        /// contains.
        /// </summary>
        public member_nonlinearity get_member_nonlinearity(int no) {
            get_member_nonlinearityRequest inValue = new get_member_nonlinearityRequest();
            inValue.no = no;
            get_member_nonlinearityResponse retVal = ((IRfemModel)(this)).get_member_nonlinearity(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_member_setResponse IRfemModel.get_member_set(get_member_setRequest request) {
            return base.Channel.get_member_set(request);
        }
        
        /// <summary>
        /// get_member_set(1) sends no = 1; the member_set returned reflects the model only as of
        /// this reply.
        /// </summary>
        public member_set get_member_set(int no) {
            get_member_setRequest inValue = new get_member_setRequest();
            inValue.no = no;
            get_member_setResponse retVal = ((IRfemModel)(this)).get_member_set(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_member_set_imperfectionResponse IRfemModel.get_member_set_imperfection(get_member_set_imperfectionRequest request) {
            return base.Channel.get_member_set_imperfection(request);
        }
        
        /// <summary>
        /// Same two-key order as get_member_imperfection: the set number first, then
        /// imperfection_case_no.
        /// </summary>
        public member_set_imperfection get_member_set_imperfection(int no, int imperfection_case_no) {
            get_member_set_imperfectionRequest inValue = new get_member_set_imperfectionRequest();
            inValue.no = no;
            inValue.imperfection_case_no = imperfection_case_no;
            get_member_set_imperfectionResponse retVal = ((IRfemModel)(this)).get_member_set_imperfection(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_member_set_loadResponse IRfemModel.get_member_set_load(get_member_set_loadRequest request) {
            return base.Channel.get_member_set_load(request);
        }
        
        /// <summary>
        /// get_member_set_load(7, 3) sends no = 7 and load_case_no = 3, in that order.
        /// </summary>
        public member_set_load get_member_set_load(int no, int load_case_no) {
            get_member_set_loadRequest inValue = new get_member_set_loadRequest();
            inValue.no = no;
            inValue.load_case_no = load_case_no;
            get_member_set_loadResponse retVal = ((IRfemModel)(this)).get_member_set_load(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_mesh_settingsResponse IRfemModel.get_mesh_settings(get_mesh_settingsRequest request) {
            return base.Channel.get_mesh_settings(request);
        }
        
        /// <summary>
        /// The request carries no fields, so there is no number to pass; the reply's value comes
        /// back typed as meshConfig.
        /// </summary>
        public meshConfig get_mesh_settings() {
            get_mesh_settingsRequest inValue = new get_mesh_settingsRequest();
            get_mesh_settingsResponse retVal = ((IRfemModel)(this)).get_mesh_settings(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_model_settings_and_optionsResponse IRfemModel.get_model_settings_and_options(get_model_settings_and_optionsRequest request) {
            return base.Channel.get_model_settings_and_options(request);
        }
        
        /// <summary>
        /// Parameterless like get_mesh_settings; the result is a snapshot taken at reply time.
        /// </summary>
        public model_settings_and_options get_model_settings_and_options() {
            get_model_settings_and_optionsRequest inValue = new get_model_settings_and_optionsRequest();
            get_model_settings_and_optionsResponse retVal = ((IRfemModel)(this)).get_model_settings_and_options(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_nodal_loadResponse IRfemModel.get_nodal_load(get_nodal_loadRequest request) {
            return base.Channel.get_nodal_load(request);
        }
        
        /// <summary>
        /// Object number first, load case second: get_nodal_load(2, 1) sends no = 2 and
        /// load_case_no = 1.
        /// </summary>
        public nodal_load get_nodal_load(int no, int load_case_no) {
            get_nodal_loadRequest inValue = new get_nodal_loadRequest();
            inValue.no = no;
            inValue.load_case_no = load_case_no;
            get_nodal_loadResponse retVal = ((IRfemModel)(this)).get_nodal_load(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_nodal_mesh_refinementResponse IRfemModel.get_nodal_mesh_refinement(get_nodal_mesh_refinementRequest request) {
            return base.Channel.get_nodal_mesh_refinement(request);
        }
        
        /// <summary>
        /// Single-key getter following the same request, cast, channel and value path as the
        /// others.
        /// </summary>
        public nodal_mesh_refinement get_nodal_mesh_refinement(int no) {
            get_nodal_mesh_refinementRequest inValue = new get_nodal_mesh_refinementRequest();
            inValue.no = no;
            get_nodal_mesh_refinementResponse retVal = ((IRfemModel)(this)).get_nodal_mesh_refinement(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_nodal_releaseResponse IRfemModel.get_nodal_release(get_nodal_releaseRequest request) {
            return base.Channel.get_nodal_release(request);
        }
        
        /// <summary>
        /// get_nodal_release(3) asks for number 3 and returns the reply's nodal_release.
        /// </summary>
        public nodal_release get_nodal_release(int no) {
            get_nodal_releaseRequest inValue = new get_nodal_releaseRequest();
            inValue.no = no;
            get_nodal_releaseResponse retVal = ((IRfemModel)(this)).get_nodal_release(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_nodal_release_typeResponse IRfemModel.get_nodal_release_type(get_nodal_release_typeRequest request) {
            return base.Channel.get_nodal_release_type(request);
        }
        
        /// <summary>
        /// Fetches a nodal_release_type by its own number, which is a different key from the number
        /// passed to get_nodal_release.
        /// </summary>
        public nodal_release_type get_nodal_release_type(int no) {
            get_nodal_release_typeRequest inValue = new get_nodal_release_typeRequest();
            inValue.no = no;
            get_nodal_release_typeResponse retVal = ((IRfemModel)(this)).get_nodal_release_type(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_nodal_supportResponse IRfemModel.get_nodal_support(get_nodal_supportRequest request) {
            return base.Channel.get_nodal_support(request);
        }
        
        /// <summary>
        /// Single-key getter; a wrong number is not caught here.
        /// </summary>
        public nodal_support get_nodal_support(int no) {
            get_nodal_supportRequest inValue = new get_nodal_supportRequest();
            inValue.no = no;
            get_nodal_supportResponse retVal = ((IRfemModel)(this)).get_nodal_support(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_nodeResponse IRfemModel.get_node(get_nodeRequest request) {
            return base.Channel.get_node(request);
        }
        
        /// <summary>
        /// get_node(1) sends no = 1 and hands back the deserialized node.
        /// </summary>
        public node get_node(int no) {
            get_nodeRequest inValue = new get_nodeRequest();
            inValue.no = no;
            get_nodeResponse retVal = ((IRfemModel)(this)).get_node(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_openingResponse IRfemModel.get_opening(get_openingRequest request) {
            return base.Channel.get_opening(request);
        }
        
        /// <summary>
        /// Single-key getter for an opening.
        /// </summary>
        public opening get_opening(int no) {
            get_openingRequest inValue = new get_openingRequest();
            inValue.no = no;
            get_openingResponse retVal = ((IRfemModel)(this)).get_opening(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_opening_loadResponse IRfemModel.get_opening_load(get_opening_loadRequest request) {
            return base.Channel.get_opening_load(request);
        }
        
        /// <summary>
        /// Two keys, as in get_nodal_load: the opening load number, then its load case.
        /// </summary>
        public opening_load get_opening_load(int no, int load_case_no) {
            get_opening_loadRequest inValue = new get_opening_loadRequest();
            inValue.no = no;
            inValue.load_case_no = load_case_no;
            get_opening_loadResponse retVal = ((IRfemModel)(this)).get_opening_load(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_surfaces_contactResponse IRfemModel.set_surfaces_contact(set_surfaces_contactRequest request) {
            return base.Channel.set_surfaces_contact(request);
        }
        
        /// <summary>
        /// The whole surfaces_contact object becomes the request's value and is serialized when the
        /// call is made, so edits to it afterwards are not sent. The reply carries nothing back to
        /// the caller.
        /// </summary>
        public void set_surfaces_contact(surfaces_contact value) {
            set_surfaces_contactRequest inValue = new set_surfaces_contactRequest();
            inValue.value = value;
            set_surfaces_contactResponse retVal = ((IRfemModel)(this)).set_surfaces_contact(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_surfaces_contact_typeResponse IRfemModel.set_surfaces_contact_type(set_surfaces_contact_typeRequest request) {
            return base.Channel.set_surfaces_contact_type(request);
        }
        
        /// <summary>
        /// Same path as set_surfaces_contact, carrying a surfaces_contact_type instead.
        /// </summary>
        public void set_surfaces_contact_type(surfaces_contact_type value) {
            set_surfaces_contact_typeRequest inValue = new set_surfaces_contact_typeRequest();
            inValue.value = value;
            set_surfaces_contact_typeResponse retVal = ((IRfemModel)(this)).set_surfaces_contact_type(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_thicknessResponse IRfemModel.set_thickness(set_thicknessRequest request) {
            return base.Channel.set_thickness(request);
        }
        
        /// <summary>
        /// Sends the thickness object as the request's value; any failure reported by the service
        /// surfaces as an exception from the channel call.
        /// </summary>
        public void set_thickness(thickness value) {
            set_thicknessRequest inValue = new set_thicknessRequest();
            inValue.value = value;
            set_thicknessResponse retVal = ((IRfemModel)(this)).set_thickness(inValue);
        }
        
        /// <summary>
        /// Fixes parent_no to 0, so get_all_object_numbers(object_types.E_OBJECT_TYPE_NODE) sends
        /// the same request as get_all_object_numbers(object_types.E_OBJECT_TYPE_NODE, 0).
        /// </summary>
        public int[] get_all_object_numbers(object_types type) {
            return this.get_all_object_numbers(type, 0);
        }
        
        /// <summary>
        /// Passes 0 as the second argument of the two-argument get_imperfection_case; what 0
        /// selects is up to that overload and the service.
        /// </summary>
        public imperfection_case get_imperfection_case(int no) {
            return this.get_imperfection_case(no, 0);
        }
        
        /// <summary>
        /// Passes 0 as the second argument of the two-argument get_load_case, in the same way as
        /// the imperfection case shorthand above.
        /// </summary>
        public load_case get_load_case(int no) {
            return this.get_load_case(no, 0);
        }
    }
}
