/*
 * Sends result queries named for aluminum slenderness, building stories, shear walls, calculation
 * diagrams, component design, and concrete deep-beam and design-strip design to the remote RFEM
 * model service, using the WCF channel that ClientBase holds. Each query is a pair of members. A
 * public method takes plain arguments, packs them into a request message and returns the row array
 * from the response. An explicit IRfemModel member hands that request to base.Channel. Every
 * public method reaches the channel through a cast to IRfemModel, so each call runs the public
 * method first and the forwarding member second. The only state involved is the channel owned by
 * the base class, and exceptions from the channel reach the caller unchanged.
 */
namespace Zennefen.WS.Rfem6.Model {
    public partial class RfemModelClient : System.ServiceModel.ClientBase<IRfemModel>, IRfemModel {
        /// <summary>
        /// This is an explicit interface member, so it can be called only through an IRfemModel
        /// reference; that is why the public overload below casts this before calling it. The
        /// Advanced editor-browsable flag hides it from default IntelliSense lists, so callers
        /// usually see only the overload that takes plain arguments.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_slenderness_by_member_set_representativeResponse IRfemModel.get_results_for_aluminum_design_slenderness_by_member_set_representative(get_results_for_aluminum_design_slenderness_by_member_set_representativeRequest request) {
            // base.Channel is the proxy that ClientBase creates. The call is synchronous and
            // blocks until the service replies or the binding's send timeout expires. If the
            // client has not been opened yet, ClientBase opens it on first use.
            return base.Channel.get_results_for_aluminum_design_slenderness_by_member_set_representative(request);
        }
        
        /// <summary>
        /// The result is the response's value field, returned as it was deserialized. This method
        /// does no filtering, sorting or merging of rows.
        /// </summary>
        public results_for_aluminum_design_slenderness_by_member_set_representative_row[] get_results_for_aluminum_design_slenderness_by_member_set_representative(object_location[] object_locations) {
            // A new request object is built on every call, so two calls never share request state
            // held in this method.
            get_results_for_aluminum_design_slenderness_by_member_set_representativeRequest inValue = new get_results_for_aluminum_design_slenderness_by_member_set_representativeRequest();
            // object_locations is not checked for null or emptiness; it goes into the request
            // unchanged, and whatever such a selection means is settled on the receiving side.
            inValue.object_locations = object_locations;
            // The cast is required because the request-taking overload is an explicit interface
            // implementation. Without the cast, the name resolves only to this public method,
            // whose object_location[] parameter cannot accept a request object, so the code would
            // not compile.
            get_results_for_aluminum_design_slenderness_by_member_set_representativeResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_slenderness_by_member_set_representative(inValue);
            // No null check is made on retVal or on its value. A null value reaches the caller as
            // null, and a null retVal would throw NullReferenceException on this line.
            return retVal.value;
        }
        
        /// <summary>
        /// This forwarding member has the same shape as the aluminum one, but its request type
        /// carries loading_type and loading_no in addition to the locations, so its message
        /// contract differs.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_building_model_member_forces_in_shear_wallsResponse IRfemModel.get_results_for_building_model_member_forces_in_shear_walls(get_results_for_building_model_member_forces_in_shear_wallsRequest request) {
            // A SOAP fault from the service surfaces here as FaultException, while transport
            // failures surface as CommunicationException or TimeoutException. This class catches
            // none of them. After a transport failure, a WCF client is left Faulted and has to be
            // aborted and recreated before further calls can succeed.
            return base.Channel.get_results_for_building_model_member_forces_in_shear_walls(request);
        }
        
        /// <summary>
        /// The parameters are named loading_type and loading_no here, unlike the location-only
        /// queries. loading_no is an int with no range check, so 0 or negative numbers are sent as
        /// given; for example, loading_no = 5 arrives in the request as 5.
        /// </summary>
        public building_model_member_forces_in_shear_walls_row[] get_results_for_building_model_member_forces_in_shear_walls(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            // Every request field this operation uses must be filled before the call on the line
            // after the assignments, because the request is serialized and sent at that point.
            get_results_for_building_model_member_forces_in_shear_wallsRequest inValue = new get_results_for_building_model_member_forces_in_shear_wallsRequest();
            // The enum value is copied into the request as given, so a value cast from an
            // undefined integer would also be sent without a check here.
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            // The three assignments set separate fields, so their order does not matter; what
            // matters is that all of them come before the send.
            inValue.object_locations = object_locations;
            // Because the call goes through the interface member, any change made in that
            // forwarding member also applies to this overload.
            get_results_for_building_model_member_forces_in_shear_wallsResponse retVal = ((IRfemModel)(this)).get_results_for_building_model_member_forces_in_shear_walls(inValue);
            // The array comes back as the response delivered it; an empty selection or an empty
            // result is not turned into an exception here.
            return retVal.value;
        }
        
        /// <summary>
        /// The story centres query uses the same three-argument request shape as the shear-wall
        /// queries. Only the request, response and row types change from one operation to the next.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_building_stories_centres_mass_rigidityResponse IRfemModel.get_results_for_building_stories_centres_mass_rigidity(get_results_for_building_stories_centres_mass_rigidityRequest request) {
            // Each operation has its own request and response message types. Editing this
            // forwarding member therefore leaves the other queries in this class untouched.
            return base.Channel.get_results_for_building_stories_centres_mass_rigidity(request);
        }
        
        /// <summary>
        /// The caller chooses the loading by type and number and the objects by location. All three
        /// values travel in a single request, so one round trip returns every row for that
        /// selection.
        /// </summary>
        public building_stories_centres_mass_rigidity_row[] get_results_for_building_stories_centres_mass_rigidity(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            // The request object is local and never stored, so it can be collected once the call
            // returns.
            get_results_for_building_stories_centres_mass_rigidityRequest inValue = new get_results_for_building_stories_centres_mass_rigidityRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            // The locations array is placed in the request after the loading fields; the order of
            // assignment has no effect on the message content.
            inValue.object_locations = object_locations;
            // Any exception thrown by the channel propagates from this line with no retry, so a
            // failed query reaches the caller on its first attempt.
            get_results_for_building_stories_centres_mass_rigidityResponse retVal = ((IRfemModel)(this)).get_results_for_building_stories_centres_mass_rigidity(inValue);
            // Only value is taken from the response. Any other content in the response object is
            // dropped at this point.
            return retVal.value;
        }
        
        /// <summary>
        /// Removing this explicit member would leave the IRfemModel member for deep-beam story
        /// forces unimplemented, because the public overload has a different parameter list and
        /// cannot satisfy the interface.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_building_stories_forces_in_deep_beamsResponse IRfemModel.get_results_for_building_stories_forces_in_deep_beams(get_results_for_building_stories_forces_in_deep_beamsRequest request) {
            // This forwards the same request object it receives, so a caller that uses the
            // interface directly controls every request field, including ones the public overload
            // fills for it.
            return base.Channel.get_results_for_building_stories_forces_in_deep_beams(request);
        }
        
        /// <summary>
        /// The three-argument shape matches the other story queries. Swapping loading_type or
        /// loading_no with another parameter at a call site would compile only where the types line
        /// up, so take care when editing callers.
        /// </summary>
        public building_stories_forces_in_deep_beams_row[] get_results_for_building_stories_forces_in_deep_beams(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_building_stories_forces_in_deep_beamsRequest inValue = new get_results_for_building_stories_forces_in_deep_beamsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            // object_locations is stored as the same reference the caller passed, and nothing here
            // reads or changes it.
            inValue.object_locations = object_locations;
            // The call runs on the calling thread. A caller on a UI thread waits here for the full
            // service round trip.
            get_results_for_building_stories_forces_in_deep_beamsResponse retVal = ((IRfemModel)(this)).get_results_for_building_stories_forces_in_deep_beams(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_building_stories_forces_in_shear_wallsResponse IRfemModel.get_results_for_building_stories_forces_in_shear_walls(get_results_for_building_stories_forces_in_shear_wallsRequest request) {
            return base.Channel.get_results_for_building_stories_forces_in_shear_walls(request);
        }
        
        /// <summary>
        /// The returned row type is specific to this operation, so a caller cannot pass these rows
        /// to code written for the member-forces shear-wall rows.
        /// </summary>
        public building_stories_forces_in_shear_walls_row[] get_results_for_building_stories_forces_in_shear_walls(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_building_stories_forces_in_shear_wallsRequest inValue = new get_results_for_building_stories_forces_in_shear_wallsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // If the client has been closed or disposed, this call throws instead of sending the
            // request.
            get_results_for_building_stories_forces_in_shear_wallsResponse retVal = ((IRfemModel)(this)).get_results_for_building_stories_forces_in_shear_walls(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Interstory drift results follow the loading-plus-locations pattern. Because the member
        /// is hidden, IntelliSense normally shows only the public overload with plain arguments.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_building_stories_interstory_driftsResponse IRfemModel.get_results_for_building_stories_interstory_drifts(get_results_for_building_stories_interstory_driftsRequest request) {
            return base.Channel.get_results_for_building_stories_interstory_drifts(request);
        }
        
        /// <summary>
        /// For example, a call with loading_no 2 and a one-element locations array builds one
        /// request with 2 and that array, sends it once, and returns whatever rows the reply holds.
        /// </summary>
        public building_stories_interstory_drifts_row[] get_results_for_building_stories_interstory_drifts(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_building_stories_interstory_driftsRequest inValue = new get_results_for_building_stories_interstory_driftsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // There is exactly one channel call per invocation; no caching happens in this method,
            // so repeated calls reach the service each time.
            get_results_for_building_stories_interstory_driftsResponse retVal = ((IRfemModel)(this)).get_results_for_building_stories_interstory_drifts(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Story actions use the same pairing: the explicit member does the sending, and the public
        /// one builds the request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_building_stories_story_actionsResponse IRfemModel.get_results_for_building_stories_story_actions(get_results_for_building_stories_story_actionsRequest request) {
            return base.Channel.get_results_for_building_stories_story_actions(request);
        }
        
        /// <summary>
        /// The loading fields are required arguments here, so a caller cannot ask for story actions
        /// without naming a loading type and number.
        /// </summary>
        public building_stories_story_actions_row[] get_results_for_building_stories_story_actions(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_building_stories_story_actionsRequest inValue = new get_results_for_building_stories_story_actionsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // Reaching the channel through the interface cast costs nothing extra beyond a normal
            // interface call; no new proxy is created.
            get_results_for_building_stories_story_actionsResponse retVal = ((IRfemModel)(this)).get_results_for_building_stories_story_actions(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Calculation diagram results are the last operation in this class that takes loading
        /// parameters. The operations from here on send only object locations.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_calculation_diagramsResponse IRfemModel.get_results_for_calculation_diagrams(get_results_for_calculation_diagramsRequest request) {
            return base.Channel.get_results_for_calculation_diagrams(request);
        }
        
        /// <summary>
        /// The loading type and number are written straight into the request with no defaulting, so
        /// an uninitialized enum value is sent as its zero member.
        /// </summary>
        public calculation_diagrams_row[] get_results_for_calculation_diagrams(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_calculation_diagramsRequest inValue = new get_results_for_calculation_diagramsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // The service's reply is deserialized into the response type before this line returns;
            // serialization errors surface here as exceptions.
            get_results_for_calculation_diagramsResponse retVal = ((IRfemModel)(this)).get_results_for_calculation_diagrams(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// From here on, every request carries only object_locations, so each public overload takes
        /// a single array argument.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_component_design_design_ratios_members_by_componentResponse IRfemModel.get_results_for_component_design_design_ratios_members_by_component(get_results_for_component_design_design_ratios_members_by_componentRequest request) {
            return base.Channel.get_results_for_component_design_design_ratios_members_by_component(request);
        }
        
        /// <summary>
        /// Unlike the story queries, no loading is chosen here; which loadings are reported is
        /// decided by the service from the request alone.
        /// </summary>
        public results_for_component_design_design_ratios_members_by_component_row[] get_results_for_component_design_design_ratios_members_by_component(object_location[] object_locations) {
            get_results_for_component_design_design_ratios_members_by_componentRequest inValue = new get_results_for_component_design_design_ratios_members_by_componentRequest();
            inValue.object_locations = object_locations;
            // The forwarding member receives the request built here; a caller that holds an
            // IRfemModel reference can skip this overload and build the request itself.
            get_results_for_component_design_design_ratios_members_by_componentResponse retVal = ((IRfemModel)(this)).get_results_for_component_design_design_ratios_members_by_component(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// This member is the component-series variant of the design-ratio query, with its own
        /// request and response types.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_component_design_design_ratios_members_by_component_seriesResponse IRfemModel.get_results_for_component_design_design_ratios_members_by_component_series(get_results_for_component_design_design_ratios_members_by_component_seriesRequest request) {
            return base.Channel.get_results_for_component_design_design_ratios_members_by_component_series(request);
        }
        
        /// <summary>
        /// One array argument is the whole input; passing null compiles and is sent as null.
        /// </summary>
        public results_for_component_design_design_ratios_members_by_component_series_row[] get_results_for_component_design_design_ratios_members_by_component_series(object_location[] object_locations) {
            get_results_for_component_design_design_ratios_members_by_component_seriesRequest inValue = new get_results_for_component_design_design_ratios_members_by_component_seriesRequest();
            inValue.object_locations = object_locations;
            // As with the other operations, a Faulted or closed client makes this call throw
            // before any rows are returned.
            get_results_for_component_design_design_ratios_members_by_component_seriesResponse retVal = ((IRfemModel)(this)).get_results_for_component_design_design_ratios_members_by_component_series(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// The construction-stage variant forwards the same way. Adding a new grouping means adding
        /// both a forwarding member like this one and a public overload, matched to a member of
        /// IRfemModel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_component_design_design_ratios_members_by_construction_stageResponse IRfemModel.get_results_for_component_design_design_ratios_members_by_construction_stage(get_results_for_component_design_design_ratios_members_by_construction_stageRequest request) {
            return base.Channel.get_results_for_component_design_design_ratios_members_by_construction_stage(request);
        }
        
        /// <summary>
        /// The rows are grouped in the response by whatever the service reports; this method does
        /// not group them.
        /// </summary>
        public results_for_component_design_design_ratios_members_by_construction_stage_row[] get_results_for_component_design_design_ratios_members_by_construction_stage(object_location[] object_locations) {
            get_results_for_component_design_design_ratios_members_by_construction_stageRequest inValue = new get_results_for_component_design_design_ratios_members_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            // The only work between building the request and returning is this channel round trip.
            get_results_for_component_design_design_ratios_members_by_construction_stageResponse retVal = ((IRfemModel)(this)).get_results_for_component_design_design_ratios_members_by_construction_stage(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// This forwarding member uses the design-situation message types; its body is the same
        /// one-line hand-off used throughout the class.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_component_design_design_ratios_members_by_design_situationResponse IRfemModel.get_results_for_component_design_design_ratios_members_by_design_situation(get_results_for_component_design_design_ratios_members_by_design_situationRequest request) {
            return base.Channel.get_results_for_component_design_design_ratios_members_by_design_situation(request);
        }
        
        /// <summary>
        /// The result array element type names the design-situation grouping, which keeps rows from
        /// different groupings apart at compile time.
        /// </summary>
        public results_for_component_design_design_ratios_members_by_design_situation_row[] get_results_for_component_design_design_ratios_members_by_design_situation(object_location[] object_locations) {
            get_results_for_component_design_design_ratios_members_by_design_situationRequest inValue = new get_results_for_component_design_design_ratios_members_by_design_situationRequest();
            inValue.object_locations = object_locations;
            // The cast reaches the explicit member declared just above; the compiler binds it by
            // the request's type.
            get_results_for_component_design_design_ratios_members_by_design_situationResponse retVal = ((IRfemModel)(this)).get_results_for_component_design_design_ratios_members_by_design_situation(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// The by-loading design-ratio query forwards through the channel like the others. Its name
        /// overlaps with the loading parameters of earlier methods, but it takes none.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_component_design_design_ratios_members_by_loadingResponse IRfemModel.get_results_for_component_design_design_ratios_members_by_loading(get_results_for_component_design_design_ratios_members_by_loadingRequest request) {
            return base.Channel.get_results_for_component_design_design_ratios_members_by_loading(request);
        }
        
        /// <summary>
        /// No loading type or number is accepted here, even though rows are grouped by loading; the
        /// selection is by object location only.
        /// </summary>
        public results_for_component_design_design_ratios_members_by_loading_row[] get_results_for_component_design_design_ratios_members_by_loading(object_location[] object_locations) {
            get_results_for_component_design_design_ratios_members_by_loadingRequest inValue = new get_results_for_component_design_design_ratios_members_by_loadingRequest();
            inValue.object_locations = object_locations;
            get_results_for_component_design_design_ratios_members_by_loadingResponse retVal = ((IRfemModel)(this)).get_results_for_component_design_design_ratios_members_by_loading(inValue);
            // The response's value is returned directly, so an empty array from the service
            // becomes an empty array for the caller.
            return retVal.value;
        }
        
        /// <summary>
        /// The by-location variant forwards its request unchanged to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_component_design_design_ratios_members_by_locationResponse IRfemModel.get_results_for_component_design_design_ratios_members_by_location(get_results_for_component_design_design_ratios_members_by_locationRequest request) {
            return base.Channel.get_results_for_component_design_design_ratios_members_by_location(request);
        }
        
        /// <summary>
        /// The caller's object_locations filter and the by-location grouping of the rows are
        /// separate things; this method only forwards the filter.
        /// </summary>
        public results_for_component_design_design_ratios_members_by_location_row[] get_results_for_component_design_design_ratios_members_by_location(object_location[] object_locations) {
            get_results_for_component_design_design_ratios_members_by_locationRequest inValue = new get_results_for_component_design_design_ratios_members_by_locationRequest();
            inValue.object_locations = object_locations;
            // Channel exceptions from this call are not wrapped, so callers see the original WCF
            // exception type.
            get_results_for_component_design_design_ratios_members_by_locationResponse retVal = ((IRfemModel)(this)).get_results_for_component_design_design_ratios_members_by_location(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Removing or renaming this explicit member would break the class's implementation of
        /// IRfemModel for the by-member design-ratio query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_component_design_design_ratios_members_by_memberResponse IRfemModel.get_results_for_component_design_design_ratios_members_by_member(get_results_for_component_design_design_ratios_members_by_memberRequest request) {
            return base.Channel.get_results_for_component_design_design_ratios_members_by_member(request);
        }
        
        /// <summary>
        /// The per-member design-ratio rows come back in one array for all the selected locations,
        /// with no paging.
        /// </summary>
        public results_for_component_design_design_ratios_members_by_member_row[] get_results_for_component_design_design_ratios_members_by_member(object_location[] object_locations) {
            get_results_for_component_design_design_ratios_members_by_memberRequest inValue = new get_results_for_component_design_design_ratios_members_by_memberRequest();
            inValue.object_locations = object_locations;
            // This is a single synchronous round trip, and its duration depends on the service and
            // the binding timeouts.
            get_results_for_component_design_design_ratios_members_by_memberResponse retVal = ((IRfemModel)(this)).get_results_for_component_design_design_ratios_members_by_member(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// This starts the start/end variants, which mirror the design-ratio queries above with
        /// separate message and row types.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_component_design_design_ratios_members_start_end_by_componentResponse IRfemModel.get_results_for_component_design_design_ratios_members_start_end_by_component(get_results_for_component_design_design_ratios_members_start_end_by_componentRequest request) {
            return base.Channel.get_results_for_component_design_design_ratios_members_start_end_by_component(request);
        }
        
        /// <summary>
        /// The start/end per-component result is requested with the same single array of locations
        /// as the plain variant.
        /// </summary>
        public results_for_component_design_design_ratios_members_start_end_by_component_row[] get_results_for_component_design_design_ratios_members_start_end_by_component(object_location[] object_locations) {
            get_results_for_component_design_design_ratios_members_start_end_by_componentRequest inValue = new get_results_for_component_design_design_ratios_members_start_end_by_componentRequest();
            inValue.object_locations = object_locations;
            // The request is built fresh per call, so calling this method repeatedly with the same
            // array sends the same content each time.
            get_results_for_component_design_design_ratios_members_start_end_by_componentResponse retVal = ((IRfemModel)(this)).get_results_for_component_design_design_ratios_members_start_end_by_component(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// This component-series start/end member forwards without changing anything in the
        /// request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_component_design_design_ratios_members_start_end_by_component_seriesResponse IRfemModel.get_results_for_component_design_design_ratios_members_start_end_by_component_series(get_results_for_component_design_design_ratios_members_start_end_by_component_seriesRequest request) {
            return base.Channel.get_results_for_component_design_design_ratios_members_start_end_by_component_series(request);
        }
        
        /// <summary>
        /// The row type differs from the plain component-series method, so results from the two
        /// methods are not interchangeable.
        /// </summary>
        public results_for_component_design_design_ratios_members_start_end_by_component_series_row[] get_results_for_component_design_design_ratios_members_start_end_by_component_series(object_location[] object_locations) {
            get_results_for_component_design_design_ratios_members_start_end_by_component_seriesRequest inValue = new get_results_for_component_design_design_ratios_members_start_end_by_component_seriesRequest();
            inValue.object_locations = object_locations;
            // No retry or fallback happens here; a timeout surfaces directly to the caller.
            get_results_for_component_design_design_ratios_members_start_end_by_component_seriesResponse retVal = ((IRfemModel)(this)).get_results_for_component_design_design_ratios_members_start_end_by_component_series(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// This is the construction-stage start/end forwarding member; like the others, it holds no
        /// state of its own.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_component_design_design_ratios_members_start_end_by_construction_stageResponse IRfemModel.get_results_for_component_design_design_ratios_members_start_end_by_construction_stage(get_results_for_component_design_design_ratios_members_start_end_by_construction_stageRequest request) {
            return base.Channel.get_results_for_component_design_design_ratios_members_start_end_by_construction_stage(request);
        }
        
        /// <summary>
        /// The one parameter is stored into the request exactly as given before sending.
        /// </summary>
        public results_for_component_design_design_ratios_members_start_end_by_construction_stage_row[] get_results_for_component_design_design_ratios_members_start_end_by_construction_stage(object_location[] object_locations) {
            get_results_for_component_design_design_ratios_members_start_end_by_construction_stageRequest inValue = new get_results_for_component_design_design_ratios_members_start_end_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            // The call binds to the explicit member above through the interface cast, using the
            // request's exact type.
            get_results_for_component_design_design_ratios_members_start_end_by_construction_stageResponse retVal = ((IRfemModel)(this)).get_results_for_component_design_design_ratios_members_start_end_by_construction_stage(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// This forwarding member handles the design-situation start/end query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_component_design_design_ratios_members_start_end_by_design_situationResponse IRfemModel.get_results_for_component_design_design_ratios_members_start_end_by_design_situation(get_results_for_component_design_design_ratios_members_start_end_by_design_situationRequest request) {
            return base.Channel.get_results_for_component_design_design_ratios_members_start_end_by_design_situation(request);
        }
        
        /// <summary>
        /// The design-situation start/end rows are returned as one array covering every location
        /// sent.
        /// </summary>
        public results_for_component_design_design_ratios_members_start_end_by_design_situation_row[] get_results_for_component_design_design_ratios_members_start_end_by_design_situation(object_location[] object_locations) {
            get_results_for_component_design_design_ratios_members_start_end_by_design_situationRequest inValue = new get_results_for_component_design_design_ratios_members_start_end_by_design_situationRequest();
            inValue.object_locations = object_locations;
            // A fault raised by the service for this operation reaches the caller as
            // FaultException from this line.
            get_results_for_component_design_design_ratios_members_start_end_by_design_situationResponse retVal = ((IRfemModel)(this)).get_results_for_component_design_design_ratios_members_start_end_by_design_situation(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// The by-loading start/end variant forwards the same way as its plain counterpart.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_component_design_design_ratios_members_start_end_by_loadingResponse IRfemModel.get_results_for_component_design_design_ratios_members_start_end_by_loading(get_results_for_component_design_design_ratios_members_start_end_by_loadingRequest request) {
            return base.Channel.get_results_for_component_design_design_ratios_members_start_end_by_loading(request);
        }
        
        /// <summary>
        /// As with the plain by-loading query, no loading type or number can be passed; only
        /// locations are sent.
        /// </summary>
        public results_for_component_design_design_ratios_members_start_end_by_loading_row[] get_results_for_component_design_design_ratios_members_start_end_by_loading(object_location[] object_locations) {
            get_results_for_component_design_design_ratios_members_start_end_by_loadingRequest inValue = new get_results_for_component_design_design_ratios_members_start_end_by_loadingRequest();
            inValue.object_locations = object_locations;
            get_results_for_component_design_design_ratios_members_start_end_by_loadingResponse retVal = ((IRfemModel)(this)).get_results_for_component_design_design_ratios_members_start_end_by_loading(inValue);
            // The value comes back without any null-to-empty conversion.
            return retVal.value;
        }
        
        /// <summary>
        /// This is the by-member start/end forwarding member, with its own message types.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_component_design_design_ratios_members_start_end_by_memberResponse IRfemModel.get_results_for_component_design_design_ratios_members_start_end_by_member(get_results_for_component_design_design_ratios_members_start_end_by_memberRequest request) {
            return base.Channel.get_results_for_component_design_design_ratios_members_start_end_by_member(request);
        }
        
        /// <summary>
        /// Per-member start/end rows are requested for the given locations in a single call.
        /// </summary>
        public results_for_component_design_design_ratios_members_start_end_by_member_row[] get_results_for_component_design_design_ratios_members_start_end_by_member(object_location[] object_locations) {
            get_results_for_component_design_design_ratios_members_start_end_by_memberRequest inValue = new get_results_for_component_design_design_ratios_members_start_end_by_memberRequest();
            inValue.object_locations = object_locations;
            // Every public overload in the class follows this same cast-and-forward path, so a
            // change to how calls are sent belongs in the forwarding members.
            get_results_for_component_design_design_ratios_members_start_end_by_memberResponse retVal = ((IRfemModel)(this)).get_results_for_component_design_design_ratios_members_start_end_by_member(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Governing internal forces at member ends use a separate operation from the design-ratio
        /// queries, although the call shape is the same.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_component_design_governing_internal_forces_by_member_endResponse IRfemModel.get_results_for_component_design_governing_internal_forces_by_member_end(get_results_for_component_design_governing_internal_forces_by_member_endRequest request) {
            return base.Channel.get_results_for_component_design_governing_internal_forces_by_member_end(request);
        }
        
        /// <summary>
        /// The rows describe governing internal forces by member end; this method passes them
        /// through as returned.
        /// </summary>
        public results_for_component_design_governing_internal_forces_by_member_end_row[] get_results_for_component_design_governing_internal_forces_by_member_end(object_location[] object_locations) {
            get_results_for_component_design_governing_internal_forces_by_member_endRequest inValue = new get_results_for_component_design_governing_internal_forces_by_member_endRequest();
            inValue.object_locations = object_locations;
            // If the binding's timeout is reached before the reply, TimeoutException propagates
            // from here.
            get_results_for_component_design_governing_internal_forces_by_member_endResponse retVal = ((IRfemModel)(this)).get_results_for_component_design_governing_internal_forces_by_member_end(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// The governing-loading operation forwards its request like the others.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_component_design_governing_loadingResponse IRfemModel.get_results_for_component_design_governing_loading(get_results_for_component_design_governing_loadingRequest request) {
            return base.Channel.get_results_for_component_design_governing_loading(request);
        }
        
        /// <summary>
        /// Only locations are sent; which loading governs is part of what the service returns, not
        /// something chosen here.
        /// </summary>
        public results_for_component_design_governing_loading_row[] get_results_for_component_design_governing_loading(object_location[] object_locations) {
            get_results_for_component_design_governing_loadingRequest inValue = new get_results_for_component_design_governing_loadingRequest();
            inValue.object_locations = object_locations;
            // The response is fully received before value is read on the next line.
            get_results_for_component_design_governing_loadingResponse retVal = ((IRfemModel)(this)).get_results_for_component_design_governing_loading(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// The errors-and-warnings query goes through the channel the same way; its rows are
        /// ordinary data, not exceptions.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_component_design_overview_errors_and_warningsResponse IRfemModel.get_results_for_component_design_overview_errors_and_warnings(get_results_for_component_design_overview_errors_and_warningsRequest request) {
            return base.Channel.get_results_for_component_design_overview_errors_and_warnings(request);
        }
        
        /// <summary>
        /// Errors and warnings reported by the service arrive as rows in the returned array. This
        /// method does not turn them into exceptions or filter them.
        /// </summary>
        public results_for_component_design_overview_errors_and_warnings_row[] get_results_for_component_design_overview_errors_and_warnings(object_location[] object_locations) {
            get_results_for_component_design_overview_errors_and_warningsRequest inValue = new get_results_for_component_design_overview_errors_and_warningsRequest();
            inValue.object_locations = object_locations;
            // A transport failure here leaves the client Faulted, which affects every later call
            // on this client, not just this operation.
            get_results_for_component_design_overview_errors_and_warningsResponse retVal = ((IRfemModel)(this)).get_results_for_component_design_overview_errors_and_warnings(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Concrete deep-beam reinforcement results use their own request and response types and
        /// are forwarded unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_deep_beam_reinforcementResponse IRfemModel.get_results_for_concrete_design_deep_beam_reinforcement(get_results_for_concrete_design_deep_beam_reinforcementRequest request) {
            return base.Channel.get_results_for_concrete_design_deep_beam_reinforcement(request);
        }
        
        /// <summary>
        /// The reinforcement rows are returned exactly as the service sent them.
        /// </summary>
        public results_for_concrete_design_deep_beam_reinforcement_row[] get_results_for_concrete_design_deep_beam_reinforcement(object_location[] object_locations) {
            get_results_for_concrete_design_deep_beam_reinforcementRequest inValue = new get_results_for_concrete_design_deep_beam_reinforcementRequest();
            inValue.object_locations = object_locations;
            // The single channel call is the only side effect; nothing on the client is updated.
            get_results_for_concrete_design_deep_beam_reinforcementResponse retVal = ((IRfemModel)(this)).get_results_for_concrete_design_deep_beam_reinforcement(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// This starts the concrete deep-beam design-ratio variants, grouped the same way as the
        /// component-design ones.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_design_ratios_deep_beams_by_construction_stageResponse IRfemModel.get_results_for_concrete_design_design_ratios_deep_beams_by_construction_stage(get_results_for_concrete_design_design_ratios_deep_beams_by_construction_stageRequest request) {
            return base.Channel.get_results_for_concrete_design_design_ratios_deep_beams_by_construction_stage(request);
        }
        
        /// <summary>
        /// The construction-stage grouping for deep beams takes only the locations array.
        /// </summary>
        public results_for_concrete_design_design_ratios_deep_beams_by_construction_stage_row[] get_results_for_concrete_design_design_ratios_deep_beams_by_construction_stage(object_location[] object_locations) {
            get_results_for_concrete_design_design_ratios_deep_beams_by_construction_stageRequest inValue = new get_results_for_concrete_design_design_ratios_deep_beams_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            // The request goes out through the interface cast to the explicit member above.
            get_results_for_concrete_design_design_ratios_deep_beams_by_construction_stageResponse retVal = ((IRfemModel)(this)).get_results_for_concrete_design_design_ratios_deep_beams_by_construction_stage(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// The deep-beam grouping member forwards without any processing.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_design_ratios_deep_beams_by_deep_beamResponse IRfemModel.get_results_for_concrete_design_design_ratios_deep_beams_by_deep_beam(get_results_for_concrete_design_design_ratios_deep_beams_by_deep_beamRequest request) {
            return base.Channel.get_results_for_concrete_design_design_ratios_deep_beams_by_deep_beam(request);
        }
        
        /// <summary>
        /// Rows grouped by deep beam come back in one array for all the requested locations.
        /// </summary>
        public results_for_concrete_design_design_ratios_deep_beams_by_deep_beam_row[] get_results_for_concrete_design_design_ratios_deep_beams_by_deep_beam(object_location[] object_locations) {
            get_results_for_concrete_design_design_ratios_deep_beams_by_deep_beamRequest inValue = new get_results_for_concrete_design_design_ratios_deep_beams_by_deep_beamRequest();
            inValue.object_locations = object_locations;
            get_results_for_concrete_design_design_ratios_deep_beams_by_deep_beamResponse retVal = ((IRfemModel)(this)).get_results_for_concrete_design_design_ratios_deep_beams_by_deep_beam(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// The design-situation member for deep beams forwards like the others.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_design_ratios_deep_beams_by_design_situationResponse IRfemModel.get_results_for_concrete_design_design_ratios_deep_beams_by_design_situation(get_results_for_concrete_design_design_ratios_deep_beams_by_design_situationRequest request) {
            return base.Channel.get_results_for_concrete_design_design_ratios_deep_beams_by_design_situation(request);
        }
        
        /// <summary>
        /// Design-situation deep-beam rows are returned with no post-processing.
        /// </summary>
        public results_for_concrete_design_design_ratios_deep_beams_by_design_situation_row[] get_results_for_concrete_design_design_ratios_deep_beams_by_design_situation(object_location[] object_locations) {
            get_results_for_concrete_design_design_ratios_deep_beams_by_design_situationRequest inValue = new get_results_for_concrete_design_design_ratios_deep_beams_by_design_situationRequest();
            inValue.object_locations = object_locations;
            get_results_for_concrete_design_design_ratios_deep_beams_by_design_situationResponse retVal = ((IRfemModel)(this)).get_results_for_concrete_design_design_ratios_deep_beams_by_design_situation(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// The deep-beam by-loading member is the same one-line forward to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_design_ratios_deep_beams_by_loadingResponse IRfemModel.get_results_for_concrete_design_design_ratios_deep_beams_by_loading(get_results_for_concrete_design_design_ratios_deep_beams_by_loadingRequest request) {
            return base.Channel.get_results_for_concrete_design_design_ratios_deep_beams_by_loading(request);
        }
        
        /// <summary>
        /// No loading parameters are accepted here either; only locations are sent.
        /// </summary>
        public results_for_concrete_design_design_ratios_deep_beams_by_loading_row[] get_results_for_concrete_design_design_ratios_deep_beams_by_loading(object_location[] object_locations) {
            get_results_for_concrete_design_design_ratios_deep_beams_by_loadingRequest inValue = new get_results_for_concrete_design_design_ratios_deep_beams_by_loadingRequest();
            inValue.object_locations = object_locations;
            get_results_for_concrete_design_design_ratios_deep_beams_by_loadingResponse retVal = ((IRfemModel)(this)).get_results_for_concrete_design_design_ratios_deep_beams_by_loading(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// The deep-beam by-location member passes its request straight through.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_design_ratios_deep_beams_by_locationResponse IRfemModel.get_results_for_concrete_design_design_ratios_deep_beams_by_location(get_results_for_concrete_design_design_ratios_deep_beams_by_locationRequest request) {
            return base.Channel.get_results_for_concrete_design_design_ratios_deep_beams_by_location(request);
        }
        
        /// <summary>
        /// The caller's filter of locations is sent unchanged, and the rows come back grouped by
        /// location.
        /// </summary>
        public results_for_concrete_design_design_ratios_deep_beams_by_location_row[] get_results_for_concrete_design_design_ratios_deep_beams_by_location(object_location[] object_locations) {
            get_results_for_concrete_design_design_ratios_deep_beams_by_locationRequest inValue = new get_results_for_concrete_design_design_ratios_deep_beams_by_locationRequest();
            inValue.object_locations = object_locations;
            get_results_for_concrete_design_design_ratios_deep_beams_by_locationResponse retVal = ((IRfemModel)(this)).get_results_for_concrete_design_design_ratios_deep_beams_by_location(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// The by-material grouping for deep beams has its own message types.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_design_ratios_deep_beams_by_materialResponse IRfemModel.get_results_for_concrete_design_design_ratios_deep_beams_by_material(get_results_for_concrete_design_design_ratios_deep_beams_by_materialRequest request) {
            return base.Channel.get_results_for_concrete_design_design_ratios_deep_beams_by_material(request);
        }
        
        /// <summary>
        /// Material-grouped deep-beam rows come back as one array.
        /// </summary>
        public results_for_concrete_design_design_ratios_deep_beams_by_material_row[] get_results_for_concrete_design_design_ratios_deep_beams_by_material(object_location[] object_locations) {
            get_results_for_concrete_design_design_ratios_deep_beams_by_materialRequest inValue = new get_results_for_concrete_design_design_ratios_deep_beams_by_materialRequest();
            inValue.object_locations = object_locations;
            get_results_for_concrete_design_design_ratios_deep_beams_by_materialResponse retVal = ((IRfemModel)(this)).get_results_for_concrete_design_design_ratios_deep_beams_by_material(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// The by-section member for deep beams forwards without change.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_design_ratios_deep_beams_by_sectionResponse IRfemModel.get_results_for_concrete_design_design_ratios_deep_beams_by_section(get_results_for_concrete_design_design_ratios_deep_beams_by_sectionRequest request) {
            return base.Channel.get_results_for_concrete_design_design_ratios_deep_beams_by_section(request);
        }
        
        /// <summary>
        /// Rows grouped by section are returned from the response's value field as is.
        /// </summary>
        public results_for_concrete_design_design_ratios_deep_beams_by_section_row[] get_results_for_concrete_design_design_ratios_deep_beams_by_section(object_location[] object_locations) {
            get_results_for_concrete_design_design_ratios_deep_beams_by_sectionRequest inValue = new get_results_for_concrete_design_design_ratios_deep_beams_by_sectionRequest();
            inValue.object_locations = object_locations;
            get_results_for_concrete_design_design_ratios_deep_beams_by_sectionResponse retVal = ((IRfemModel)(this)).get_results_for_concrete_design_design_ratios_deep_beams_by_section(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// This starts the design-strip variants, which follow the same pattern as the deep-beam
        /// ones.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_design_ratios_design_strips_by_construction_stageResponse IRfemModel.get_results_for_concrete_design_design_ratios_design_strips_by_construction_stage(get_results_for_concrete_design_design_ratios_design_strips_by_construction_stageRequest request) {
            return base.Channel.get_results_for_concrete_design_design_ratios_design_strips_by_construction_stage(request);
        }
        
        /// <summary>
        /// The construction-stage rows for design strips are requested by location only.
        /// </summary>
        public results_for_concrete_design_design_ratios_design_strips_by_construction_stage_row[] get_results_for_concrete_design_design_ratios_design_strips_by_construction_stage(object_location[] object_locations) {
            get_results_for_concrete_design_design_ratios_design_strips_by_construction_stageRequest inValue = new get_results_for_concrete_design_design_ratios_design_strips_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            get_results_for_concrete_design_design_ratios_design_strips_by_construction_stageResponse retVal = ((IRfemModel)(this)).get_results_for_concrete_design_design_ratios_design_strips_by_construction_stage(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// The design-situation member for design strips forwards its request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_design_ratios_design_strips_by_design_situationResponse IRfemModel.get_results_for_concrete_design_design_ratios_design_strips_by_design_situation(get_results_for_concrete_design_design_ratios_design_strips_by_design_situationRequest request) {
            return base.Channel.get_results_for_concrete_design_design_ratios_design_strips_by_design_situation(request);
        }
        
        /// <summary>
        /// Design-situation rows for design strips are returned without change.
        /// </summary>
        public results_for_concrete_design_design_ratios_design_strips_by_design_situation_row[] get_results_for_concrete_design_design_ratios_design_strips_by_design_situation(object_location[] object_locations) {
            get_results_for_concrete_design_design_ratios_design_strips_by_design_situationRequest inValue = new get_results_for_concrete_design_design_ratios_design_strips_by_design_situationRequest();
            inValue.object_locations = object_locations;
            get_results_for_concrete_design_design_ratios_design_strips_by_design_situationResponse retVal = ((IRfemModel)(this)).get_results_for_concrete_design_design_ratios_design_strips_by_design_situation(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// This is the per-design-strip forwarding member, and it follows the same pattern as every
        /// forwarding member above.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_design_ratios_design_strips_by_design_stripResponse IRfemModel.get_results_for_concrete_design_design_ratios_design_strips_by_design_strip(get_results_for_concrete_design_design_ratios_design_strips_by_design_stripRequest request) {
            return base.Channel.get_results_for_concrete_design_design_ratios_design_strips_by_design_strip(request);
        }
        
        /// <summary>
        /// Rows grouped by design strip come back in one array for every location sent.
        /// </summary>
        public results_for_concrete_design_design_ratios_design_strips_by_design_strip_row[] get_results_for_concrete_design_design_ratios_design_strips_by_design_strip(object_location[] object_locations) {
            get_results_for_concrete_design_design_ratios_design_strips_by_design_stripRequest inValue = new get_results_for_concrete_design_design_ratios_design_strips_by_design_stripRequest();
            inValue.object_locations = object_locations;
            // As with every operation here, exceptions from this call reach the caller uncaught.
            get_results_for_concrete_design_design_ratios_design_strips_by_design_stripResponse retVal = ((IRfemModel)(this)).get_results_for_concrete_design_design_ratios_design_strips_by_design_strip(inValue);
            return retVal.value;
        }
    }
}
