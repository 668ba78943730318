/*
 * Exposes the operations of a remote model service through a WCF client, and each operation can be
 * called in two ways: an explicit IRfemModel implementation that takes a request message, and a
 * public method that takes plain parameters. The public method creates the matching request
 * object, fills its fields from its arguments, calls the explicit implementation by casting this
 * to IRfemModel, and returns the response's value field, or returns nothing for void operations.
 * The explicit implementation hands the request to base.Channel, the proxy held by the ClientBase
 * base class, so each call is one request and one reply with the service. That channel is the only
 * state the methods share. None of these methods caches results, checks arguments or catches
 * exceptions, so faults and communication errors reach the caller as thrown exceptions.
 */
namespace Zennefen.WS.Rfem6.Model {
    public partial class RfemModelClient : System.ServiceModel.ClientBase<Zennefen.WS.Rfem6.Model.IRfemModel>, Zennefen.WS.Rfem6.Model.IRfemModel {
        
        /// <summary>
        /// The Advanced attribute lets editors hide this message-level form from ordinary
        /// completion lists, but it is still callable through an IRfemModel reference. It is also
        /// the only path by which the solid load lookup reaches the channel, so logging or
        /// interception added here covers both calling styles.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_solid_loadResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_solid_load(Zennefen.WS.Rfem6.Model.get_solid_loadRequest request) {
            // base.Channel is the proxy that ClientBase builds. The call blocks until a reply
            // arrives or the binding's timeout expires, and the response message is returned
            // exactly as received.
            return base.Channel.get_solid_load(request);
        }
        
        /// <summary>
        /// Looks up a solid load by two keys, the load number and the load case number. For
        /// example, get_solid_load(5, 2) sends no = 5 and load_case_no = 2. Swapping the two
        /// arguments still compiles, because both are plain ints, but it asks for load 2 in load
        /// case 5.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.solid_load get_solid_load(int no, int load_case_no) {
            // Each call creates a new request object, so no request state is shared between calls
            // to this method.
            Zennefen.WS.Rfem6.Model.get_solid_loadRequest inValue = new Zennefen.WS.Rfem6.Model.get_solid_loadRequest();
            inValue.no = no;
            inValue.load_case_no = load_case_no;
            // The cast to IRfemModel is needed because the message-level get_solid_load is an
            // explicit interface implementation. Without the cast, the compiler sees only the
            // public int, int overload and rejects a request argument.
            Zennefen.WS.Rfem6.Model.get_solid_loadResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_solid_load(inValue);
            // Only the value member of the response is returned to the caller and the response
            // wrapper is dropped. No null check is made here, so callers must handle an empty
            // result themselves.
            return retVal.value;
        }
        
        /// <summary>
        /// Forwards to the channel in the same way as the other advanced members. Because it is
        /// separate from the public overload, code that works with request messages, such as a
        /// wrapper around IRfemModel, can use this same client.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_solid_mesh_refinementResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_solid_mesh_refinement(Zennefen.WS.Rfem6.Model.get_solid_mesh_refinementRequest request) {
            return base.Channel.get_solid_mesh_refinement(request);
        }
        
        /// <summary>
        /// Mesh refinements for solids are looked up by number alone, so only no is set on the
        /// request. Unlike the solid load getters on either side, this lookup takes no load case
        /// number.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.solid_mesh_refinement get_solid_mesh_refinement(int no) {
            Zennefen.WS.Rfem6.Model.get_solid_mesh_refinementRequest inValue = new Zennefen.WS.Rfem6.Model.get_solid_mesh_refinementRequest();
            inValue.no = no;
            // The call runs through the interface cast for the same reason as in get_solid_load,
            // because the message-level method has no public name on the class.
            Zennefen.WS.Rfem6.Model.get_solid_mesh_refinementResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_solid_mesh_refinement(inValue);
            // Returns the service's solid_mesh_refinement as received. Nothing is cached, so two
            // calls with the same number make two service calls and can return different data if
            // the model changed in between.
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_solid_setResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_solid_set(Zennefen.WS.Rfem6.Model.get_solid_setRequest request) {
            return base.Channel.get_solid_set(request);
        }
        
        /// <summary>
        /// Solid sets use a single number as key. For example, get_solid_set(7) builds a request
        /// with no = 7 and returns the solid_set from the reply's value field.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.solid_set get_solid_set(int no) {
            Zennefen.WS.Rfem6.Model.get_solid_setRequest inValue = new Zennefen.WS.Rfem6.Model.get_solid_setRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_solid_setResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_solid_set(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_solid_set_loadResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_solid_set_load(Zennefen.WS.Rfem6.Model.get_solid_set_loadRequest request) {
            return base.Channel.get_solid_set_load(request);
        }
        
        /// <summary>
        /// Takes two keys, like get_solid_load, but for a set. The set number goes into no and the
        /// load case number into load_case_no, in that order.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.solid_set_load get_solid_set_load(int no, int load_case_no) {
            Zennefen.WS.Rfem6.Model.get_solid_set_loadRequest inValue = new Zennefen.WS.Rfem6.Model.get_solid_set_loadRequest();
            inValue.no = no;
            inValue.load_case_no = load_case_no;
            // Goes through the explicit implementation to base.Channel.get_solid_set_load. An
            // exception thrown there, such as a service fault, passes out of this method unchanged
            // because nothing here catches it.
            Zennefen.WS.Rfem6.Model.get_solid_set_loadResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_solid_set_load(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_spectral_analysis_settingsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_spectral_analysis_settings(Zennefen.WS.Rfem6.Model.get_spectral_analysis_settingsRequest request) {
            return base.Channel.get_spectral_analysis_settings(request);
        }
        
        /// <summary>
        /// Spectral analysis settings are fetched by number. The number is not checked, so zero or
        /// a negative value still makes a service call and the service decides the result.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.spectral_analysis_settings get_spectral_analysis_settings(int no) {
            Zennefen.WS.Rfem6.Model.get_spectral_analysis_settingsRequest inValue = new Zennefen.WS.Rfem6.Model.get_spectral_analysis_settingsRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_spectral_analysis_settingsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_spectral_analysis_settings(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_stability_analysis_settingsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_stability_analysis_settings(Zennefen.WS.Rfem6.Model.get_stability_analysis_settingsRequest request) {
            return base.Channel.get_stability_analysis_settings(request);
        }
        
        /// <summary>
        /// Stability analysis settings take a single number key. The method returns the reply's
        /// value, so a caller that needs the whole response message must call the IRfemModel form
        /// directly.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.stability_analysis_settings get_stability_analysis_settings(int no) {
            Zennefen.WS.Rfem6.Model.get_stability_analysis_settingsRequest inValue = new Zennefen.WS.Rfem6.Model.get_stability_analysis_settingsRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_stability_analysis_settingsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_stability_analysis_settings(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_static_analysis_settingsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_static_analysis_settings(Zennefen.WS.Rfem6.Model.get_static_analysis_settingsRequest request) {
            return base.Channel.get_static_analysis_settings(request);
        }
        
        /// <summary>
        /// Static analysis settings are looked up by number in the same way as the stability and
        /// spectral settings above. Each is a separate service operation with its own request and
        /// response types, so numbers are not shared between them by this client.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.static_analysis_settings get_static_analysis_settings(int no) {
            Zennefen.WS.Rfem6.Model.get_static_analysis_settingsRequest inValue = new Zennefen.WS.Rfem6.Model.get_static_analysis_settingsRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_static_analysis_settingsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_static_analysis_settings(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_steel_boundary_conditionsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_steel_boundary_conditions(Zennefen.WS.Rfem6.Model.get_steel_boundary_conditionsRequest request) {
            return base.Channel.get_steel_boundary_conditions(request);
        }
        
        /// <summary>
        /// Returns the steel_boundary_conditions object with the given number. The whole lookup is
        /// a single synchronous service call, so callers on a UI thread wait for the round trip.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.steel_boundary_conditions get_steel_boundary_conditions(int no) {
            Zennefen.WS.Rfem6.Model.get_steel_boundary_conditionsRequest inValue = new Zennefen.WS.Rfem6.Model.get_steel_boundary_conditionsRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_steel_boundary_conditionsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_steel_boundary_conditions(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_steel_design_fr_configurationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_steel_design_fr_configuration(Zennefen.WS.Rfem6.Model.get_steel_design_fr_configurationRequest request) {
            return base.Channel.get_steel_design_fr_configuration(request);
        }
        
        /// <summary>
        /// Fetches the steel_design_fr_configuration with the given number. Each of the steel
        /// design configuration getters that follow uses its own request and response pair, so
        /// fixing one leaves the others unchanged.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.steel_design_fr_configuration get_steel_design_fr_configuration(int no) {
            Zennefen.WS.Rfem6.Model.get_steel_design_fr_configurationRequest inValue = new Zennefen.WS.Rfem6.Model.get_steel_design_fr_configurationRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_steel_design_fr_configurationResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_steel_design_fr_configuration(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_steel_design_seismic_configurationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_steel_design_seismic_configuration(Zennefen.WS.Rfem6.Model.get_steel_design_seismic_configurationRequest request) {
            return base.Channel.get_steel_design_seismic_configuration(request);
        }
        
        /// <summary>
        /// The seismic configuration getter takes the same single number key as its neighbours. For
        /// example, get_steel_design_seismic_configuration(1) sends no = 1 and returns the reply's
        /// value.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.steel_design_seismic_configuration get_steel_design_seismic_configuration(int no) {
            Zennefen.WS.Rfem6.Model.get_steel_design_seismic_configurationRequest inValue = new Zennefen.WS.Rfem6.Model.get_steel_design_seismic_configurationRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_steel_design_seismic_configurationResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_steel_design_seismic_configuration(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_steel_design_sls_configurationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_steel_design_sls_configuration(Zennefen.WS.Rfem6.Model.get_steel_design_sls_configurationRequest request) {
            return base.Channel.get_steel_design_sls_configuration(request);
        }
        
        /// <summary>
        /// Returns the steel_design_sls_configuration named by no. Any service-side failure
        /// surfaces as an exception from the channel call inside the explicit implementation.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.steel_design_sls_configuration get_steel_design_sls_configuration(int no) {
            Zennefen.WS.Rfem6.Model.get_steel_design_sls_configurationRequest inValue = new Zennefen.WS.Rfem6.Model.get_steel_design_sls_configurationRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_steel_design_sls_configurationResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_steel_design_sls_configuration(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_steel_design_uls_configurationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_steel_design_uls_configuration(Zennefen.WS.Rfem6.Model.get_steel_design_uls_configurationRequest request) {
            return base.Channel.get_steel_design_uls_configuration(request);
        }
        
        /// <summary>
        /// Reads the steel_design_uls_configuration with the given number. The result is not
        /// validated, so callers should check it before reading its fields.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.steel_design_uls_configuration get_steel_design_uls_configuration(int no) {
            Zennefen.WS.Rfem6.Model.get_steel_design_uls_configurationRequest inValue = new Zennefen.WS.Rfem6.Model.get_steel_design_uls_configurationRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_steel_design_uls_configurationResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_steel_design_uls_configuration(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_steel_effective_lengthsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_steel_effective_lengths(Zennefen.WS.Rfem6.Model.get_steel_effective_lengthsRequest request) {
            return base.Channel.get_steel_effective_lengths(request);
        }
        
        /// <summary>
        /// Steel effective lengths are addressed by number only. The number goes into the request
        /// unchanged, and the reply's value object is returned to the caller.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.steel_effective_lengths get_steel_effective_lengths(int no) {
            Zennefen.WS.Rfem6.Model.get_steel_effective_lengthsRequest inValue = new Zennefen.WS.Rfem6.Model.get_steel_effective_lengthsRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_steel_effective_lengthsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_steel_effective_lengths(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_steel_member_local_cross_section_reductionResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_steel_member_local_cross_section_reduction(Zennefen.WS.Rfem6.Model.get_steel_member_local_cross_section_reductionRequest request) {
            return base.Channel.get_steel_member_local_cross_section_reduction(request);
        }
        
        /// <summary>
        /// Retrieves a steel_member_local_cross_section_reduction by number. Like the other
        /// getters, it builds a new request, calls through the interface cast and unwraps value.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.steel_member_local_cross_section_reduction get_steel_member_local_cross_section_reduction(int no) {
            Zennefen.WS.Rfem6.Model.get_steel_member_local_cross_section_reductionRequest inValue = new Zennefen.WS.Rfem6.Model.get_steel_member_local_cross_section_reductionRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_steel_member_local_cross_section_reductionResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_steel_member_local_cross_section_reduction(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_structure_modificationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_structure_modification(Zennefen.WS.Rfem6.Model.get_structure_modificationRequest request) {
            return base.Channel.get_structure_modification(request);
        }
        
        /// <summary>
        /// Fetches the structure_modification with the given number in a single service call. No
        /// state on this client changes as a result.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.structure_modification get_structure_modification(int no) {
            Zennefen.WS.Rfem6.Model.get_structure_modificationRequest inValue = new Zennefen.WS.Rfem6.Model.get_structure_modificationRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_structure_modificationResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_structure_modification(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_surfaceResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_surface(Zennefen.WS.Rfem6.Model.get_surfaceRequest request) {
            return base.Channel.get_surface(request);
        }
        
        /// <summary>
        /// Surface lookup by number. For example, get_surface(12) sends a get_surfaceRequest with
        /// no = 12, and the surface object in the reply's value field is returned.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.surface get_surface(int no) {
            Zennefen.WS.Rfem6.Model.get_surfaceRequest inValue = new Zennefen.WS.Rfem6.Model.get_surfaceRequest();
            inValue.no = no;
            // This goes to the explicit get_surface(get_surfaceRequest) implementation and not to
            // this overload. The argument types differ, so the call cannot recurse into itself.
            Zennefen.WS.Rfem6.Model.get_surfaceResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_surface(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_surface_eccentricityResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_surface_eccentricity(Zennefen.WS.Rfem6.Model.get_surface_eccentricityRequest request) {
            return base.Channel.get_surface_eccentricity(request);
        }
        
        /// <summary>
        /// Returns the surface_eccentricity for the given number. Only the number travels in the
        /// request, with nothing else from this client.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.surface_eccentricity get_surface_eccentricity(int no) {
            Zennefen.WS.Rfem6.Model.get_surface_eccentricityRequest inValue = new Zennefen.WS.Rfem6.Model.get_surface_eccentricityRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_surface_eccentricityResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_surface_eccentricity(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_surface_loadResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_surface_load(Zennefen.WS.Rfem6.Model.get_surface_loadRequest request) {
            return base.Channel.get_surface_load(request);
        }
        
        /// <summary>
        /// Surface loads are keyed by load number and load case number, the same as solid and solid
        /// set loads. For example, get_surface_load(3, 1) sends no = 3 and load_case_no = 1.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.surface_load get_surface_load(int no, int load_case_no) {
            Zennefen.WS.Rfem6.Model.get_surface_loadRequest inValue = new Zennefen.WS.Rfem6.Model.get_surface_loadRequest();
            inValue.no = no;
            inValue.load_case_no = load_case_no;
            // The reply type is get_surface_loadResponse. Its value member must be a surface_load,
            // because that is what this method declares it returns.
            Zennefen.WS.Rfem6.Model.get_surface_loadResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_surface_load(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_surface_mesh_refinementResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_surface_mesh_refinement(Zennefen.WS.Rfem6.Model.get_surface_mesh_refinementRequest request) {
            return base.Channel.get_surface_mesh_refinement(request);
        }
        
        /// <summary>
        /// Surface mesh refinements use a single number key, in contrast to the two-key surface
        /// load lookup just above.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.surface_mesh_refinement get_surface_mesh_refinement(int no) {
            Zennefen.WS.Rfem6.Model.get_surface_mesh_refinementRequest inValue = new Zennefen.WS.Rfem6.Model.get_surface_mesh_refinementRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_surface_mesh_refinementResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_surface_mesh_refinement(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_surface_reinforcementResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_surface_reinforcement(Zennefen.WS.Rfem6.Model.get_surface_reinforcementRequest request) {
            return base.Channel.get_surface_reinforcement(request);
        }
        
        /// <summary>
        /// Fetches the surface_reinforcement with the given number. The wrapper adds no behavior
        /// beyond packing and unpacking the request and response.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.surface_reinforcement get_surface_reinforcement(int no) {
            Zennefen.WS.Rfem6.Model.get_surface_reinforcementRequest inValue = new Zennefen.WS.Rfem6.Model.get_surface_reinforcementRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_surface_reinforcementResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_surface_reinforcement(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_surface_releaseResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_surface_release(Zennefen.WS.Rfem6.Model.get_surface_releaseRequest request) {
            return base.Channel.get_surface_release(request);
        }
        
        /// <summary>
        /// Returns the surface_release for no. The related surface_release_type below is a separate
        /// operation with its own numbering passed to the service.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.surface_release get_surface_release(int no) {
            Zennefen.WS.Rfem6.Model.get_surface_releaseRequest inValue = new Zennefen.WS.Rfem6.Model.get_surface_releaseRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_surface_releaseResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_surface_release(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_surface_release_typeResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_surface_release_type(Zennefen.WS.Rfem6.Model.get_surface_release_typeRequest request) {
            return base.Channel.get_surface_release_type(request);
        }
        
        /// <summary>
        /// Reads a surface_release_type by number. Reading a release and its type means two
        /// separate calls, because this client makes no combined request.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.surface_release_type get_surface_release_type(int no) {
            Zennefen.WS.Rfem6.Model.get_surface_release_typeRequest inValue = new Zennefen.WS.Rfem6.Model.get_surface_release_typeRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_surface_release_typeResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_surface_release_type(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_surface_results_adjustmentResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_surface_results_adjustment(Zennefen.WS.Rfem6.Model.get_surface_results_adjustmentRequest request) {
            return base.Channel.get_surface_results_adjustment(request);
        }
        
        /// <summary>
        /// Retrieves the surface_results_adjustment with the given number by the usual route:
        /// request, interface cast, channel, then the value field.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.surface_results_adjustment get_surface_results_adjustment(int no) {
            Zennefen.WS.Rfem6.Model.get_surface_results_adjustmentRequest inValue = new Zennefen.WS.Rfem6.Model.get_surface_results_adjustmentRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_surface_results_adjustmentResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_surface_results_adjustment(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_surface_setResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_surface_set(Zennefen.WS.Rfem6.Model.get_surface_setRequest request) {
            return base.Channel.get_surface_set(request);
        }
        
        /// <summary>
        /// Surface sets are looked up by number alone. The two-key surface_set_load lookup follows
        /// directly after.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.surface_set get_surface_set(int no) {
            Zennefen.WS.Rfem6.Model.get_surface_setRequest inValue = new Zennefen.WS.Rfem6.Model.get_surface_setRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_surface_setResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_surface_set(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_surface_set_loadResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_surface_set_load(Zennefen.WS.Rfem6.Model.get_surface_set_loadRequest request) {
            return base.Channel.get_surface_set_load(request);
        }
        
        /// <summary>
        /// Two-key lookup for loads on a surface set. The first argument is the load number and the
        /// second is the load case number, for example get_surface_set_load(2, 4) sends no = 2 and
        /// load_case_no = 4.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.surface_set_load get_surface_set_load(int no, int load_case_no) {
            Zennefen.WS.Rfem6.Model.get_surface_set_loadRequest inValue = new Zennefen.WS.Rfem6.Model.get_surface_set_loadRequest();
            inValue.no = no;
            inValue.load_case_no = load_case_no;
            Zennefen.WS.Rfem6.Model.get_surface_set_loadResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_surface_set_load(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_surface_stiffness_modificationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_surface_stiffness_modification(Zennefen.WS.Rfem6.Model.get_surface_stiffness_modificationRequest request) {
            return base.Channel.get_surface_stiffness_modification(request);
        }
        
        /// <summary>
        /// Returns the surface_stiffness_modification with the given number. Nothing else from the
        /// request is exposed to the caller.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.surface_stiffness_modification get_surface_stiffness_modification(int no) {
            Zennefen.WS.Rfem6.Model.get_surface_stiffness_modificationRequest inValue = new Zennefen.WS.Rfem6.Model.get_surface_stiffness_modificationRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_surface_stiffness_modificationResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_surface_stiffness_modification(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_surface_supportResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_surface_support(Zennefen.WS.Rfem6.Model.get_surface_supportRequest request) {
            return base.Channel.get_surface_support(request);
        }
        
        /// <summary>
        /// Fetches a surface_support by number. Calling it again with the same number calls the
        /// service again, because no result is kept.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.surface_support get_surface_support(int no) {
            Zennefen.WS.Rfem6.Model.get_surface_supportRequest inValue = new Zennefen.WS.Rfem6.Model.get_surface_supportRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_surface_supportResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_surface_support(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_surfaces_contactResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_surfaces_contact(Zennefen.WS.Rfem6.Model.get_surfaces_contactRequest request) {
            return base.Channel.get_surfaces_contact(request);
        }
        
        /// <summary>
        /// Returns the surfaces_contact with the given number. The surfaces_contact_type getter
        /// that follows is a separate lookup.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.surfaces_contact get_surfaces_contact(int no) {
            Zennefen.WS.Rfem6.Model.get_surfaces_contactRequest inValue = new Zennefen.WS.Rfem6.Model.get_surfaces_contactRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_surfaces_contactResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_surfaces_contact(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_surfaces_contact_typeResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_surfaces_contact_type(Zennefen.WS.Rfem6.Model.get_surfaces_contact_typeRequest request) {
            return base.Channel.get_surfaces_contact_type(request);
        }
        
        /// <summary>
        /// Reads the surfaces_contact_type with the given number through a dedicated request type.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.surfaces_contact_type get_surfaces_contact_type(int no) {
            Zennefen.WS.Rfem6.Model.get_surfaces_contact_typeRequest inValue = new Zennefen.WS.Rfem6.Model.get_surfaces_contact_typeRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_surfaces_contact_typeResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_surfaces_contact_type(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_terrainResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_terrain(Zennefen.WS.Rfem6.Model.get_terrainRequest request) {
            return base.Channel.get_terrain(request);
        }
        
        /// <summary>
        /// Fetches the terrain object with the given number. Its only input is the number, and it
        /// returns the reply's value unchanged.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.terrain get_terrain(int no) {
            Zennefen.WS.Rfem6.Model.get_terrainRequest inValue = new Zennefen.WS.Rfem6.Model.get_terrainRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_terrainResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_terrain(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_thicknessResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_thickness(Zennefen.WS.Rfem6.Model.get_thicknessRequest request) {
            return base.Channel.get_thickness(request);
        }
        
        /// <summary>
        /// Returns the thickness with the given number. Surfaces and their thicknesses are fetched
        /// by separate calls, so a caller that needs both makes two service calls.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.thickness get_thickness(int no) {
            Zennefen.WS.Rfem6.Model.get_thicknessRequest inValue = new Zennefen.WS.Rfem6.Model.get_thicknessRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_thicknessResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_thickness(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_timber_design_fr_configurationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_timber_design_fr_configuration(Zennefen.WS.Rfem6.Model.get_timber_design_fr_configurationRequest request) {
            return base.Channel.get_timber_design_fr_configuration(request);
        }
        
        /// <summary>
        /// Timber design configuration getters take a single number key, like the steel ones. This
        /// one returns timber_design_fr_configuration.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.timber_design_fr_configuration get_timber_design_fr_configuration(int no) {
            Zennefen.WS.Rfem6.Model.get_timber_design_fr_configurationRequest inValue = new Zennefen.WS.Rfem6.Model.get_timber_design_fr_configurationRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_timber_design_fr_configurationResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_timber_design_fr_configuration(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_timber_design_sls_configurationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_timber_design_sls_configuration(Zennefen.WS.Rfem6.Model.get_timber_design_sls_configurationRequest request) {
            return base.Channel.get_timber_design_sls_configuration(request);
        }
        
        /// <summary>
        /// Reads the timber_design_sls_configuration by number. Failures come back as exceptions
        /// and not as a null or default result, because the wrapper has no try block.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.timber_design_sls_configuration get_timber_design_sls_configuration(int no) {
            Zennefen.WS.Rfem6.Model.get_timber_design_sls_configurationRequest inValue = new Zennefen.WS.Rfem6.Model.get_timber_design_sls_configurationRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_timber_design_sls_configurationResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_timber_design_sls_configuration(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_timber_design_uls_configurationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_timber_design_uls_configuration(Zennefen.WS.Rfem6.Model.get_timber_design_uls_configurationRequest request) {
            return base.Channel.get_timber_design_uls_configuration(request);
        }
        
        /// <summary>
        /// Fetches timber_design_uls_configuration for no, through its own request type and
        /// explicit interface member.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.timber_design_uls_configuration get_timber_design_uls_configuration(int no) {
            Zennefen.WS.Rfem6.Model.get_timber_design_uls_configurationRequest inValue = new Zennefen.WS.Rfem6.Model.get_timber_design_uls_configurationRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_timber_design_uls_configurationResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_timber_design_uls_configuration(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_timber_effective_lengthsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_timber_effective_lengths(Zennefen.WS.Rfem6.Model.get_timber_effective_lengthsRequest request) {
            return base.Channel.get_timber_effective_lengths(request);
        }
        
        /// <summary>
        /// Timber effective lengths by number, with the same shape as the steel and aluminum
        /// effective length members in this client.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.timber_effective_lengths get_timber_effective_lengths(int no) {
            Zennefen.WS.Rfem6.Model.get_timber_effective_lengthsRequest inValue = new Zennefen.WS.Rfem6.Model.get_timber_effective_lengthsRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_timber_effective_lengthsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_timber_effective_lengths(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_timber_member_local_cross_section_reductionResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_timber_member_local_cross_section_reduction(Zennefen.WS.Rfem6.Model.get_timber_member_local_cross_section_reductionRequest request) {
            return base.Channel.get_timber_member_local_cross_section_reduction(request);
        }
        
        /// <summary>
        /// Retrieves a timber_member_local_cross_section_reduction. The number is passed through
        /// unchanged, so an out-of-range value is reported by the service and not by this client.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.timber_member_local_cross_section_reduction get_timber_member_local_cross_section_reduction(int no) {
            Zennefen.WS.Rfem6.Model.get_timber_member_local_cross_section_reductionRequest inValue = new Zennefen.WS.Rfem6.Model.get_timber_member_local_cross_section_reductionRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_timber_member_local_cross_section_reductionResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_timber_member_local_cross_section_reduction(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_timber_moisture_classResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_timber_moisture_class(Zennefen.WS.Rfem6.Model.get_timber_moisture_classRequest request) {
            return base.Channel.get_timber_moisture_class(request);
        }
        
        /// <summary>
        /// Returns the timber_moisture_class with the given number in a single blocking call.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.timber_moisture_class get_timber_moisture_class(int no) {
            Zennefen.WS.Rfem6.Model.get_timber_moisture_classRequest inValue = new Zennefen.WS.Rfem6.Model.get_timber_moisture_classRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_timber_moisture_classResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_timber_moisture_class(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_timber_service_classResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_timber_service_class(Zennefen.WS.Rfem6.Model.get_timber_service_classRequest request) {
            return base.Channel.get_timber_service_class(request);
        }
        
        /// <summary>
        /// Returns the timber_service_class with the given number. It shares no state with the
        /// moisture class or service conditions getters around it.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.timber_service_class get_timber_service_class(int no) {
            Zennefen.WS.Rfem6.Model.get_timber_service_classRequest inValue = new Zennefen.WS.Rfem6.Model.get_timber_service_classRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_timber_service_classResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_timber_service_class(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_timber_service_conditionsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_timber_service_conditions(Zennefen.WS.Rfem6.Model.get_timber_service_conditionsRequest request) {
            return base.Channel.get_timber_service_conditions(request);
        }
        
        /// <summary>
        /// Reads timber_service_conditions by number and returns the value field of the reply.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.timber_service_conditions get_timber_service_conditions(int no) {
            Zennefen.WS.Rfem6.Model.get_timber_service_conditionsRequest inValue = new Zennefen.WS.Rfem6.Model.get_timber_service_conditionsRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_timber_service_conditionsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_timber_service_conditions(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_visual_objectResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_visual_object(Zennefen.WS.Rfem6.Model.get_visual_objectRequest request) {
            return base.Channel.get_visual_object(request);
        }
        
        /// <summary>
        /// Fetches the visual_object with the given number. Like every getter here, it only reads
        /// and sets nothing on the client.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.visual_object get_visual_object(int no) {
            Zennefen.WS.Rfem6.Model.get_visual_objectRequest inValue = new Zennefen.WS.Rfem6.Model.get_visual_objectRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_visual_objectResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_visual_object(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_wind_profileResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_wind_profile(Zennefen.WS.Rfem6.Model.get_wind_profileRequest request) {
            return base.Channel.get_wind_profile(request);
        }
        
        /// <summary>
        /// Returns the wind_profile with the given number through the standard request, interface
        /// cast and value unwrap.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.wind_profile get_wind_profile(int no) {
            Zennefen.WS.Rfem6.Model.get_wind_profileRequest inValue = new Zennefen.WS.Rfem6.Model.get_wind_profileRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_wind_profileResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_wind_profile(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_wind_simulationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_wind_simulation(Zennefen.WS.Rfem6.Model.get_wind_simulationRequest request) {
            return base.Channel.get_wind_simulation(request);
        }
        
        /// <summary>
        /// Fetches the wind_simulation with the given number. Its analysis settings are read with
        /// the separate getter that follows.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.wind_simulation get_wind_simulation(int no) {
            Zennefen.WS.Rfem6.Model.get_wind_simulationRequest inValue = new Zennefen.WS.Rfem6.Model.get_wind_simulationRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_wind_simulationResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_wind_simulation(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_wind_simulation_analysis_settingsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_wind_simulation_analysis_settings(Zennefen.WS.Rfem6.Model.get_wind_simulation_analysis_settingsRequest request) {
            return base.Channel.get_wind_simulation_analysis_settings(request);
        }
        
        /// <summary>
        /// Returns the wind_simulation_analysis_settings with the given number, kept apart from the
        /// wind_simulation getter above.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.wind_simulation_analysis_settings get_wind_simulation_analysis_settings(int no) {
            Zennefen.WS.Rfem6.Model.get_wind_simulation_analysis_settingsRequest inValue = new Zennefen.WS.Rfem6.Model.get_wind_simulation_analysis_settingsRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_wind_simulation_analysis_settingsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_wind_simulation_analysis_settings(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.has_any_resultsResponse Zennefen.WS.Rfem6.Model.IRfemModel.has_any_results(Zennefen.WS.Rfem6.Model.has_any_resultsRequest request) {
            return base.Channel.has_any_results(request);
        }
        
        /// <summary>
        /// Takes no arguments, so the request is sent with no fields set. The bool in the reply is
        /// returned directly, and a failed call throws an exception instead of returning false.
        /// </summary>
        public bool has_any_results() {
            Zennefen.WS.Rfem6.Model.has_any_resultsRequest inValue = new Zennefen.WS.Rfem6.Model.has_any_resultsRequest();
            Zennefen.WS.Rfem6.Model.has_any_resultsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).has_any_results(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.has_resultsResponse Zennefen.WS.Rfem6.Model.IRfemModel.has_results(Zennefen.WS.Rfem6.Model.has_resultsRequest request) {
            return base.Channel.has_results(request);
        }
        
        /// <summary>
        /// Sends a loading type and a loading number together, so the number is read alongside its
        /// case_object_types value. This wrapper does not check that the pair matches anything in
        /// the model.
        /// </summary>
        public bool has_results(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no) {
            Zennefen.WS.Rfem6.Model.has_resultsRequest inValue = new Zennefen.WS.Rfem6.Model.has_resultsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            Zennefen.WS.Rfem6.Model.has_resultsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).has_results(inValue);
            // Returns the service's bool unchanged. An exception from the channel is not turned
            // into false here.
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.import_blockResponse Zennefen.WS.Rfem6.Model.IRfemModel.import_block(Zennefen.WS.Rfem6.Model.import_blockRequest request) {
            return base.Channel.import_block(request);
        }
        
        /// <summary>
        /// Sends block_id as given, with no check for null or empty strings. The int in the reply's
        /// value field is returned as received.
        /// </summary>
        public int import_block(string block_id) {
            Zennefen.WS.Rfem6.Model.import_blockRequest inValue = new Zennefen.WS.Rfem6.Model.import_blockRequest();
            inValue.block_id = block_id;
            Zennefen.WS.Rfem6.Model.import_blockResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).import_block(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Sends the check type together with the skip_warnings flag and returns the
        /// calculation_result from value without looking inside it. Callers must inspect it
        /// themselves, because this method throws only when the call itself fails.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.calculation_result plausibility_check(Zennefen.WS.Rfem6.Model.plausibility_check_type type, bool skip_warnings) {
            Zennefen.WS.Rfem6.Model.plausibility_checkRequest inValue = new Zennefen.WS.Rfem6.Model.plausibility_checkRequest();
            inValue.type = type;
            inValue.skip_warnings = skip_warnings;
            // The explicit plausibility_check member is declared after this method. Member order
            // has no effect in C#, so this cast reaches it the same way as for the other
            // operations.
            Zennefen.WS.Rfem6.Model.plausibility_checkResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).plausibility_check(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// The message-level plausibility check, marked Advanced like the others. It forwards the
        /// request and returns the response without change.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.plausibility_checkResponse Zennefen.WS.Rfem6.Model.IRfemModel.plausibility_check(Zennefen.WS.Rfem6.Model.plausibility_checkRequest request) {
            return base.Channel.plausibility_check(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.print_printout_reportResponse Zennefen.WS.Rfem6.Model.IRfemModel.print_printout_report(Zennefen.WS.Rfem6.Model.print_printout_reportRequest request) {
            return base.Channel.print_printout_report(request);
        }
        
        /// <summary>
        /// Sends the printout report id and returns nothing. The method still waits for the reply,
        /// so it returns only after the service has answered, and a fault is thrown here.
        /// </summary>
        public void print_printout_report(int printout_report_id) {
            Zennefen.WS.Rfem6.Model.print_printout_reportRequest inValue = new Zennefen.WS.Rfem6.Model.print_printout_reportRequest();
            inValue.printout_report_id = printout_report_id;
            Zennefen.WS.Rfem6.Model.print_printout_reportResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).print_printout_report(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.resetResponse Zennefen.WS.Rfem6.Model.IRfemModel.reset(Zennefen.WS.Rfem6.Model.resetRequest request) {
            return base.Channel.reset(request);
        }
        
        /// <summary>
        /// Sends a reset request with no fields set. Because the call waits for a reply, control
        /// returns only after the service has answered or the call has failed.
        /// </summary>
        public void reset() {
            Zennefen.WS.Rfem6.Model.resetRequest inValue = new Zennefen.WS.Rfem6.Model.resetRequest();
            Zennefen.WS.Rfem6.Model.resetResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).reset(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.run_scriptResponse Zennefen.WS.Rfem6.Model.IRfemModel.run_script(Zennefen.WS.Rfem6.Model.run_scriptRequest request) {
            return base.Channel.run_script(request);
        }
        
        /// <summary>
        /// Passes script_file_path to the service as an unchanged string. This wrapper does not
        /// check whether the path exists or is empty.
        /// </summary>
        public void run_script(string script_file_path) {
            Zennefen.WS.Rfem6.Model.run_scriptRequest inValue = new Zennefen.WS.Rfem6.Model.run_scriptRequest();
            inValue.script_file_path = script_file_path;
            Zennefen.WS.Rfem6.Model.run_scriptResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).run_script(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.saveResponse Zennefen.WS.Rfem6.Model.IRfemModel.save(Zennefen.WS.Rfem6.Model.saveRequest request) {
            return base.Channel.save(request);
        }
        
        /// <summary>
        /// Sends the target path and returns the bool from the reply. A false result is returned to
        /// the caller and not turned into an exception, so callers must check it.
        /// </summary>
        public bool save(string file_path) {
            Zennefen.WS.Rfem6.Model.saveRequest inValue = new Zennefen.WS.Rfem6.Model.saveRequest();
            inValue.file_path = file_path;
            Zennefen.WS.Rfem6.Model.saveResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).save(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.set_accelerogramResponse Zennefen.WS.Rfem6.Model.IRfemModel.set_accelerogram(Zennefen.WS.Rfem6.Model.set_accelerogramRequest request) {
            return base.Channel.set_accelerogram(request);
        }
        
        /// <summary>
        /// The setters take a whole object instead of a number. Here the accelerogram is placed in
        /// request.value and sent without any null or field check.
        /// </summary>
        public void set_accelerogram(Zennefen.WS.Rfem6.Model.accelerogram value) {
            Zennefen.WS.Rfem6.Model.set_accelerogramRequest inValue = new Zennefen.WS.Rfem6.Model.set_accelerogramRequest();
            inValue.value = value;
            // The reply carries no value that this setter returns. The call still blocks until the
            // service answers, so errors surface at this line.
            Zennefen.WS.Rfem6.Model.set_accelerogramResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).set_accelerogram(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.set_actionResponse Zennefen.WS.Rfem6.Model.IRfemModel.set_action(Zennefen.WS.Rfem6.Model.set_actionRequest request) {
            return base.Channel.set_action(request);
        }
        
        /// <summary>
        /// Sends the given action object in the request's value field. The object's fields are not
        /// checked here, so its content is left to the service.
        /// </summary>
        public void set_action(Zennefen.WS.Rfem6.Model.action value) {
            Zennefen.WS.Rfem6.Model.set_actionRequest inValue = new Zennefen.WS.Rfem6.Model.set_actionRequest();
            inValue.value = value;
            Zennefen.WS.Rfem6.Model.set_actionResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).set_action(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.set_action_combinationResponse Zennefen.WS.Rfem6.Model.IRfemModel.set_action_combination(Zennefen.WS.Rfem6.Model.set_action_combinationRequest request) {
            return base.Channel.set_action_combination(request);
        }
        
        /// <summary>
        /// Places the action_combination into the request and sends it. Like the other setters, it
        /// returns nothing to the caller.
        /// </summary>
        public void set_action_combination(Zennefen.WS.Rfem6.Model.action_combination value) {
            Zennefen.WS.Rfem6.Model.set_action_combinationRequest inValue = new Zennefen.WS.Rfem6.Model.set_action_combinationRequest();
            inValue.value = value;
            Zennefen.WS.Rfem6.Model.set_action_combinationResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).set_action_combination(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.set_addon_statusesResponse Zennefen.WS.Rfem6.Model.IRfemModel.set_addon_statuses(Zennefen.WS.Rfem6.Model.set_addon_statusesRequest request) {
            return base.Channel.set_addon_statuses(request);
        }
        
        /// <summary>
        /// Unlike the other setters, the request field is named addon_statuses and not value. The
        /// addon_list_type argument goes there unchanged.
        /// </summary>
        public void set_addon_statuses(Zennefen.WS.Rfem6.Model.addon_list_type addon_statuses) {
            Zennefen.WS.Rfem6.Model.set_addon_statusesRequest inValue = new Zennefen.WS.Rfem6.Model.set_addon_statusesRequest();
            inValue.addon_statuses = addon_statuses;
            Zennefen.WS.Rfem6.Model.set_addon_statusesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).set_addon_statuses(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.set_aluminum_design_sls_configurationResponse Zennefen.WS.Rfem6.Model.IRfemModel.set_aluminum_design_sls_configuration(Zennefen.WS.Rfem6.Model.set_aluminum_design_sls_configurationRequest request) {
            return base.Channel.set_aluminum_design_sls_configuration(request);
        }
        
        /// <summary>
        /// Sends an aluminum_design_sls_configuration object in value. The ULS counterpart below
        /// follows the same pattern with its own request type.
        /// </summary>
        public void set_aluminum_design_sls_configuration(Zennefen.WS.Rfem6.Model.aluminum_design_sls_configuration value) {
            Zennefen.WS.Rfem6.Model.set_aluminum_design_sls_configurationRequest inValue = new Zennefen.WS.Rfem6.Model.set_aluminum_design_sls_configurationRequest();
            inValue.value = value;
            Zennefen.WS.Rfem6.Model.set_aluminum_design_sls_configurationResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).set_aluminum_design_sls_configuration(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.set_aluminum_design_uls_configurationResponse Zennefen.WS.Rfem6.Model.IRfemModel.set_aluminum_design_uls_configuration(Zennefen.WS.Rfem6.Model.set_aluminum_design_uls_configurationRequest request) {
            return base.Channel.set_aluminum_design_uls_configuration(request);
        }
        
        /// <summary>
        /// Sends the aluminum_design_uls_configuration given by the caller. A null argument is
        /// placed in the request as it is, because no check is made.
        /// </summary>
        public void set_aluminum_design_uls_configuration(Zennefen.WS.Rfem6.Model.aluminum_design_uls_configuration value) {
            Zennefen.WS.Rfem6.Model.set_aluminum_design_uls_configurationRequest inValue = new Zennefen.WS.Rfem6.Model.set_aluminum_design_uls_configurationRequest();
            inValue.value = value;
            Zennefen.WS.Rfem6.Model.set_aluminum_design_uls_configurationResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).set_aluminum_design_uls_configuration(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.set_aluminum_effective_lengthsResponse Zennefen.WS.Rfem6.Model.IRfemModel.set_aluminum_effective_lengths(Zennefen.WS.Rfem6.Model.set_aluminum_effective_lengthsRequest request) {
            return base.Channel.set_aluminum_effective_lengths(request);
        }
        
        /// <summary>
        /// Sends aluminum_effective_lengths in the request's value field. The call waits for the
        /// reply before returning.
        /// </summary>
        public void set_aluminum_effective_lengths(Zennefen.WS.Rfem6.Model.aluminum_effective_lengths value) {
            Zennefen.WS.Rfem6.Model.set_aluminum_effective_lengthsRequest inValue = new Zennefen.WS.Rfem6.Model.set_aluminum_effective_lengthsRequest();
            inValue.value = value;
            Zennefen.WS.Rfem6.Model.set_aluminum_effective_lengthsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).set_aluminum_effective_lengths(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.set_aluminum_member_local_cross_section_reductionResponse Zennefen.WS.Rfem6.Model.IRfemModel.set_aluminum_member_local_cross_section_reduction(Zennefen.WS.Rfem6.Model.set_aluminum_member_local_cross_section_reductionRequest request) {
            return base.Channel.set_aluminum_member_local_cross_section_reduction(request);
        }
        
        /// <summary>
        /// Sends an aluminum_member_local_cross_section_reduction. The matching steel and timber
        /// reductions are read through separate getters in this client.
        /// </summary>
        public void set_aluminum_member_local_cross_section_reduction(Zennefen.WS.Rfem6.Model.aluminum_member_local_cross_section_reduction value) {
            Zennefen.WS.Rfem6.Model.set_aluminum_member_local_cross_section_reductionRequest inValue = new Zennefen.WS.Rfem6.Model.set_aluminum_member_local_cross_section_reductionRequest();
            inValue.value = value;
            Zennefen.WS.Rfem6.Model.set_aluminum_member_local_cross_section_reductionResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).set_aluminum_member_local_cross_section_reduction(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.set_aluminum_member_transverse_weldResponse Zennefen.WS.Rfem6.Model.IRfemModel.set_aluminum_member_transverse_weld(Zennefen.WS.Rfem6.Model.set_aluminum_member_transverse_weldRequest request) {
            return base.Channel.set_aluminum_member_transverse_weld(request);
        }
        
        /// <summary>
        /// Sends the aluminum_member_transverse_weld object to the service in request.value.
        /// </summary>
        public void set_aluminum_member_transverse_weld(Zennefen.WS.Rfem6.Model.aluminum_member_transverse_weld value) {
            Zennefen.WS.Rfem6.Model.set_aluminum_member_transverse_weldRequest inValue = new Zennefen.WS.Rfem6.Model.set_aluminum_member_transverse_weldRequest();
            inValue.value = value;
            Zennefen.WS.Rfem6.Model.set_aluminum_member_transverse_weldResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).set_aluminum_member_transverse_weld(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.set_blockResponse Zennefen.WS.Rfem6.Model.IRfemModel.set_block(Zennefen.WS.Rfem6.Model.set_blockRequest request) {
            return base.Channel.set_block(request);
        }
        
        /// <summary>
        /// Sends a block object. Importing a block by its string id is done through import_block
        /// and not through this method.
        /// </summary>
        public void set_block(Zennefen.WS.Rfem6.Model.block value) {
            Zennefen.WS.Rfem6.Model.set_blockRequest inValue = new Zennefen.WS.Rfem6.Model.set_blockRequest();
            inValue.value = value;
            Zennefen.WS.Rfem6.Model.set_blockResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).set_block(inValue);
        }
        
        /// <summary>
        /// Message-level borehole setter, marked Advanced. As an explicit implementation it can be
        /// reached only through an IRfemModel reference.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.set_boreholeResponse Zennefen.WS.Rfem6.Model.IRfemModel.set_borehole(Zennefen.WS.Rfem6.Model.set_boreholeRequest request) {
            // Forwards the set_boreholeRequest to the channel and returns its response message
            // unchanged.
            return base.Channel.set_borehole(request);
        }
    }
}
