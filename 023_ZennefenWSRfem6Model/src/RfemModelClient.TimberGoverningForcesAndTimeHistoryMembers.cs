/*
 * Wraps a set of remote result queries from a WCF service contract so that callers can pass plain
 * arguments and get back row arrays. Most operations come as a pair. A public method packs its
 * arguments into that operation's request object, casts this to IRfemModel and calls the explicit
 * interface member. The explicit member hands the request to the channel that ClientBase owns, and
 * the wrapper returns only the response's value array. The timber design queries take only object
 * locations, the time-history queries also take a loading type and number, and the member
 * contact-force query adds a coordinate system choice.
 */
namespace Zennefen.WS.Rfem6.Model {
    public partial class RfemModelClient : System.ServiceModel.ClientBase<IRfemModel>, IRfemModel {
        /// <summary>
        /// Returns the representative member end rows of the timber governing internal forces table
        /// for the given locations by building a request and sending it through the explicit
        /// IRfemModel member of the same name.
        /// </summary>
        public results_for_timber_design_governing_internal_forces_by_member_representative_ends_row[] get_results_for_timber_design_governing_internal_forces_by_member_representative_ends(
                    object_location[] object_locations) {
            // A new request object is built on every call, so no request state is shared between
            // calls or between threads that use this method.
            get_results_for_timber_design_governing_internal_forces_by_member_representative_endsRequest inValue = new get_results_for_timber_design_governing_internal_forces_by_member_representative_endsRequest();
            // The caller's array reference is stored as is rather than copied, and null or empty
            // arrays pass through untouched, so what an empty selection means is decided by the
            // service.
            inValue.object_locations = object_locations;
            // The cast is required because explicit interface members can only be reached through
            // the interface type. Without it the name would bind to this public overload, which
            // does not accept a request object. Only the response's value leaves the method, and a
            // null value comes back to the caller as null.
            return ((IRfemModel)(this)).get_results_for_timber_design_governing_internal_forces_by_member_representative_ends(inValue).value;
        }

        /// <summary>
        /// EditorBrowsableState.Advanced hides this member from editor completion lists under
        /// default settings, which leaves the public overload with plain arguments as the visible
        /// entry point. It does not change how the member compiles or runs.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_timber_design_governing_internal_forces_by_member_setResponse IRfemModel.get_results_for_timber_design_governing_internal_forces_by_member_set(get_results_for_timber_design_governing_internal_forces_by_member_setRequest request) {
            // Forwards the request unchanged to the channel proxy that ClientBase manages. There
            // is no try/catch, so WCF communication errors, timeouts and service faults reach the
            // caller of the public wrapper directly.
            return base.Channel.get_results_for_timber_design_governing_internal_forces_by_member_set(request);
        }

        /// <summary>
        /// Returns member set rows of the timber governing internal forces table. The shape matches
        /// the previous query, but each operation has its own row type, so the returned arrays of
        /// different queries are not interchangeable.
        /// </summary>
        public results_for_timber_design_governing_internal_forces_by_member_set_row[] get_results_for_timber_design_governing_internal_forces_by_member_set(
                    object_location[] object_locations) {
            // Request and response types are paired by name with one operation. Handing this
            // request to a different explicit member would not compile, and that keeps each
            // wrapper tied to its own service call.
            get_results_for_timber_design_governing_internal_forces_by_member_setRequest inValue = new get_results_for_timber_design_governing_internal_forces_by_member_setRequest();
            inValue.object_locations = object_locations;
            // For example, a call with two locations puts that two-element array on the request,
            // the channel sends it, and the rows found in the reply's value are returned. The
            // number of rows is set by the service, not by this method.
            return ((IRfemModel)(this)).get_results_for_timber_design_governing_internal_forces_by_member_set(inValue).value;
        }

        /// <summary>
        /// The explicit member still runs normally when it is called through any IRfemModel
        /// reference, and that is how the wrapper below reaches it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_timber_design_governing_internal_forces_by_member_set_endsResponse IRfemModel.get_results_for_timber_design_governing_internal_forces_by_member_set_ends(get_results_for_timber_design_governing_internal_forces_by_member_set_endsRequest request) {
            // Each call is a separate synchronous round trip through the channel. The calling
            // thread blocks until the reply arrives or WCF reports a failure.
            return base.Channel.get_results_for_timber_design_governing_internal_forces_by_member_set_ends(request);
        }

        public results_for_timber_design_governing_internal_forces_by_member_set_ends_row[] get_results_for_timber_design_governing_internal_forces_by_member_set_ends(
                    object_location[] object_locations) {
            // Nothing is cached here. Two calls with the same locations send two requests and
            // return two separate arrays.
            get_results_for_timber_design_governing_internal_forces_by_member_set_endsRequest inValue = new get_results_for_timber_design_governing_internal_forces_by_member_set_endsRequest();
            inValue.object_locations = object_locations;
            // The response object itself is discarded after its value is read, so callers that
            // need anything beyond the rows must call the explicit interface member directly.
            return ((IRfemModel)(this)).get_results_for_timber_design_governing_internal_forces_by_member_set_ends(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_timber_design_governing_internal_forces_by_member_set_representativeResponse IRfemModel.get_results_for_timber_design_governing_internal_forces_by_member_set_representative(get_results_for_timber_design_governing_internal_forces_by_member_set_representativeRequest request) {
            // Every query in this class goes through the same base.Channel. If an earlier failure
            // left that channel faulted, WCF rejects this call as well until a new client is
            // created.
            return base.Channel.get_results_for_timber_design_governing_internal_forces_by_member_set_representative(request);
        }

        /// <summary>
        /// Returns representative rows for member sets. The only input is the location filter,
        /// which is copied onto the request without checks.
        /// </summary>
        public results_for_timber_design_governing_internal_forces_by_member_set_representative_row[] get_results_for_timber_design_governing_internal_forces_by_member_set_representative(
                    object_location[] object_locations) {
            get_results_for_timber_design_governing_internal_forces_by_member_set_representativeRequest inValue = new get_results_for_timber_design_governing_internal_forces_by_member_set_representativeRequest();
            inValue.object_locations = object_locations;
            // The value array comes straight from the deserialized reply and is not copied, so the
            // caller owns it and may modify it freely.
            return ((IRfemModel)(this)).get_results_for_timber_design_governing_internal_forces_by_member_set_representative(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_timber_design_governing_internal_forces_by_member_set_representative_endsResponse IRfemModel.get_results_for_timber_design_governing_internal_forces_by_member_set_representative_ends(get_results_for_timber_design_governing_internal_forces_by_member_set_representative_endsRequest request) {
            // Passes the request through without touching its fields, so whatever the public
            // wrapper set is exactly what is sent.
            return base.Channel.get_results_for_timber_design_governing_internal_forces_by_member_set_representative_ends(request);
        }

        /// <summary>
        /// Representative end rows for member sets. The wrapper follows the same three steps as its
        /// neighbours: build the request, assign the locations, unwrap the reply.
        /// </summary>
        public results_for_timber_design_governing_internal_forces_by_member_set_representative_ends_row[] get_results_for_timber_design_governing_internal_forces_by_member_set_representative_ends(
                    object_location[] object_locations) {
            get_results_for_timber_design_governing_internal_forces_by_member_set_representative_endsRequest inValue = new get_results_for_timber_design_governing_internal_forces_by_member_set_representative_endsRequest();
            inValue.object_locations = object_locations;
            // If the channel call throws, the exception propagates before value is read, so the
            // caller sees either a full row array or an exception and never a partial array from
            // this method.
            return ((IRfemModel)(this)).get_results_for_timber_design_governing_internal_forces_by_member_set_representative_ends(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_timber_design_governing_internal_forces_by_shear_wallResponse IRfemModel.get_results_for_timber_design_governing_internal_forces_by_shear_wall(get_results_for_timber_design_governing_internal_forces_by_shear_wallRequest request) {
            // Dispatches the shear wall query over the shared channel; the request reaches the
            // service in the form the wrapper built it.
            return base.Channel.get_results_for_timber_design_governing_internal_forces_by_shear_wall(request);
        }

        /// <summary>
        /// Shear wall rows of the timber governing internal forces table, filtered by the given
        /// object locations.
        /// </summary>
        public results_for_timber_design_governing_internal_forces_by_shear_wall_row[] get_results_for_timber_design_governing_internal_forces_by_shear_wall(
                    object_location[] object_locations) {
            get_results_for_timber_design_governing_internal_forces_by_shear_wallRequest inValue = new get_results_for_timber_design_governing_internal_forces_by_shear_wallRequest();
            // Locations are the only request field assigned here. Any other field the request type
            // may have keeps the default it gets from construction.
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_timber_design_governing_internal_forces_by_shear_wall(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_timber_design_governing_internal_forces_by_shear_wall_endsResponse IRfemModel.get_results_for_timber_design_governing_internal_forces_by_shear_wall_ends(get_results_for_timber_design_governing_internal_forces_by_shear_wall_endsRequest request) {
            // Shear wall end query forwarded as is; no logging, retry or conversion happens
            // between the wrapper and the channel.
            return base.Channel.get_results_for_timber_design_governing_internal_forces_by_shear_wall_ends(request);
        }

        /// <summary>
        /// Returns shear wall end rows. The cast-and-unwrap pattern here is identical to the shear
        /// wall query above; only the request, response and row types differ.
        /// </summary>
        public results_for_timber_design_governing_internal_forces_by_shear_wall_ends_row[] get_results_for_timber_design_governing_internal_forces_by_shear_wall_ends(
                    object_location[] object_locations) {
            get_results_for_timber_design_governing_internal_forces_by_shear_wall_endsRequest inValue = new get_results_for_timber_design_governing_internal_forces_by_shear_wall_endsRequest();
            inValue.object_locations = object_locations;
            // Reading value directly assumes a non-null response object from the channel call.
            return ((IRfemModel)(this)).get_results_for_timber_design_governing_internal_forces_by_shear_wall_ends(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_timber_design_governing_internal_forces_by_surfaceResponse IRfemModel.get_results_for_timber_design_governing_internal_forces_by_surface(get_results_for_timber_design_governing_internal_forces_by_surfaceRequest request) {
            // Surface variant of the governing internal forces query, sent through the same
            // channel as the member and shear wall variants.
            return base.Channel.get_results_for_timber_design_governing_internal_forces_by_surface(request);
        }

        /// <summary>
        /// Returns governing internal force rows for surfaces at the requested locations.
        /// </summary>
        public results_for_timber_design_governing_internal_forces_by_surface_row[] get_results_for_timber_design_governing_internal_forces_by_surface(
                    object_location[] object_locations) {
            get_results_for_timber_design_governing_internal_forces_by_surfaceRequest inValue = new get_results_for_timber_design_governing_internal_forces_by_surfaceRequest();
            inValue.object_locations = object_locations;
            // Keep the cast when editing. Calling the method on this without it resolves to the
            // public overload and fails to compile with a request argument.
            return ((IRfemModel)(this)).get_results_for_timber_design_governing_internal_forces_by_surface(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_timber_design_governing_internal_forces_by_surface_setResponse IRfemModel.get_results_for_timber_design_governing_internal_forces_by_surface_set(get_results_for_timber_design_governing_internal_forces_by_surface_setRequest request) {
            // Forwards the surface set request; any service fault for unknown or invalid locations
            // arrives here as an exception from the channel.
            return base.Channel.get_results_for_timber_design_governing_internal_forces_by_surface_set(request);
        }

        /// <summary>
        /// Returns surface set rows. As with every timber query in this class, the location array
        /// is the whole input.
        /// </summary>
        public results_for_timber_design_governing_internal_forces_by_surface_set_row[] get_results_for_timber_design_governing_internal_forces_by_surface_set(
                    object_location[] object_locations) {
            get_results_for_timber_design_governing_internal_forces_by_surface_setRequest inValue = new get_results_for_timber_design_governing_internal_forces_by_surface_setRequest();
            inValue.object_locations = object_locations;
            // The returned array is whatever the service put in value, which may be empty when no
            // rows match.
            return ((IRfemModel)(this)).get_results_for_timber_design_governing_internal_forces_by_surface_set(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_timber_design_governing_loadingResponse IRfemModel.get_results_for_timber_design_governing_loading(get_results_for_timber_design_governing_loadingRequest request) {
            // Sends the governing loading request over the channel without inspecting it.
            return base.Channel.get_results_for_timber_design_governing_loading(request);
        }

        /// <summary>
        /// Returns governing loading rows of the timber design results for the given locations,
        /// using the same request-building path as the internal force queries.
        /// </summary>
        public results_for_timber_design_governing_loading_row[] get_results_for_timber_design_governing_loading(
                    object_location[] object_locations) {
            get_results_for_timber_design_governing_loadingRequest inValue = new get_results_for_timber_design_governing_loadingRequest();
            inValue.object_locations = object_locations;
            // The unwrap step turns the response object into a plain row array, so callers never
            // handle the request or response wrapper types.
            return ((IRfemModel)(this)).get_results_for_timber_design_governing_loading(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_timber_design_overview_errors_and_warningsResponse IRfemModel.get_results_for_timber_design_overview_errors_and_warnings(get_results_for_timber_design_overview_errors_and_warningsRequest request) {
            // Dispatches the errors and warnings overview request; a failure of the call itself
            // surfaces as an exception, not as rows in this table.
            return base.Channel.get_results_for_timber_design_overview_errors_and_warnings(request);
        }

        /// <summary>
        /// Returns the error and warning overview rows. The selection is narrowed only by the
        /// location filter on the request.
        /// </summary>
        public results_for_timber_design_overview_errors_and_warnings_row[] get_results_for_timber_design_overview_errors_and_warnings(
                    object_location[] object_locations) {
            get_results_for_timber_design_overview_errors_and_warningsRequest inValue = new get_results_for_timber_design_overview_errors_and_warningsRequest();
            inValue.object_locations = object_locations;
            // The array is not checked or filtered on the client side, so every row in the reply
            // is passed on.
            return ((IRfemModel)(this)).get_results_for_timber_design_overview_errors_and_warnings(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_timber_design_overview_not_valid_deactivatedResponse IRfemModel.get_results_for_timber_design_overview_not_valid_deactivated(get_results_for_timber_design_overview_not_valid_deactivatedRequest request) {
            // Forwards the overview of invalid or deactivated objects exactly like the other
            // overview query.
            return base.Channel.get_results_for_timber_design_overview_not_valid_deactivated(request);
        }

        /// <summary>
        /// Returns rows from the not valid or deactivated overview. This and the errors and
        /// warnings query share one wrapper shape and differ only in their types.
        /// </summary>
        public results_for_timber_design_overview_not_valid_deactivated_row[] get_results_for_timber_design_overview_not_valid_deactivated(
                    object_location[] object_locations) {
            get_results_for_timber_design_overview_not_valid_deactivatedRequest inValue = new get_results_for_timber_design_overview_not_valid_deactivatedRequest();
            inValue.object_locations = object_locations;
            // The request and response instances are local to this call and become unreachable
            // once the value array is returned.
            return ((IRfemModel)(this)).get_results_for_timber_design_overview_not_valid_deactivated(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_timber_design_slenderness_by_memberResponse IRfemModel.get_results_for_timber_design_slenderness_by_member(get_results_for_timber_design_slenderness_by_memberRequest request) {
            // Slenderness by member request, passed unchanged to the channel proxy.
            return base.Channel.get_results_for_timber_design_slenderness_by_member(request);
        }

        /// <summary>
        /// Returns slenderness rows for members at the given locations.
        /// </summary>
        public results_for_timber_design_slenderness_by_member_row[] get_results_for_timber_design_slenderness_by_member(
                    object_location[] object_locations) {
            get_results_for_timber_design_slenderness_by_memberRequest inValue = new get_results_for_timber_design_slenderness_by_memberRequest();
            inValue.object_locations = object_locations;
            // Like the governing force queries, this is one blocking service round trip per call;
            // looping over locations one call at a time multiplies the round trips.
            return ((IRfemModel)(this)).get_results_for_timber_design_slenderness_by_member(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_timber_design_slenderness_by_member_representativeResponse IRfemModel.get_results_for_timber_design_slenderness_by_member_representative(get_results_for_timber_design_slenderness_by_member_representativeRequest request) {
            // Member representative slenderness query forwarded over the shared channel.
            return base.Channel.get_results_for_timber_design_slenderness_by_member_representative(request);
        }

        /// <summary>
        /// Returns slenderness rows for representative members; the location array goes onto the
        /// request without validation.
        /// </summary>
        public results_for_timber_design_slenderness_by_member_representative_row[] get_results_for_timber_design_slenderness_by_member_representative(
                    object_location[] object_locations) {
            get_results_for_timber_design_slenderness_by_member_representativeRequest inValue = new get_results_for_timber_design_slenderness_by_member_representativeRequest();
            inValue.object_locations = object_locations;
            // Goes through the interface cast so that the call reaches the explicit member and
            // then the channel.
            return ((IRfemModel)(this)).get_results_for_timber_design_slenderness_by_member_representative(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_timber_design_slenderness_by_member_setResponse IRfemModel.get_results_for_timber_design_slenderness_by_member_set(get_results_for_timber_design_slenderness_by_member_setRequest request) {
            // Member set slenderness request forwarded untouched.
            return base.Channel.get_results_for_timber_design_slenderness_by_member_set(request);
        }

        /// <summary>
        /// Returns member set slenderness rows, the set counterpart of the member slenderness query
        /// above.
        /// </summary>
        public results_for_timber_design_slenderness_by_member_set_row[] get_results_for_timber_design_slenderness_by_member_set(
                    object_location[] object_locations) {
            get_results_for_timber_design_slenderness_by_member_setRequest inValue = new get_results_for_timber_design_slenderness_by_member_setRequest();
            inValue.object_locations = object_locations;
            // Only value is handed back, as in every other wrapper here.
            return ((IRfemModel)(this)).get_results_for_timber_design_slenderness_by_member_set(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_timber_design_slenderness_by_member_set_representativeResponse IRfemModel.get_results_for_timber_design_slenderness_by_member_set_representative(get_results_for_timber_design_slenderness_by_member_set_representativeRequest request) {
            // Last of the timber slenderness operations; it is dispatched to the channel like the
            // rest.
            return base.Channel.get_results_for_timber_design_slenderness_by_member_set_representative(request);
        }

        /// <summary>
        /// Returns representative slenderness rows for member sets. The location filter is the only
        /// argument.
        /// </summary>
        public results_for_timber_design_slenderness_by_member_set_representative_row[] get_results_for_timber_design_slenderness_by_member_set_representative(
                    object_location[] object_locations) {
            get_results_for_timber_design_slenderness_by_member_set_representativeRequest inValue = new get_results_for_timber_design_slenderness_by_member_set_representativeRequest();
            inValue.object_locations = object_locations;
            // A null location array is sent as null; this method does not substitute an empty
            // array.
            return ((IRfemModel)(this)).get_results_for_timber_design_slenderness_by_member_set_representative(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_time_history_analysis_building_model_member_forces_in_shear_wallsResponse IRfemModel.get_results_for_time_history_analysis_building_model_member_forces_in_shear_walls(get_results_for_time_history_analysis_building_model_member_forces_in_shear_wallsRequest request) {
            // First time-history operation in this group. Its request carries a loading type and a
            // loading number as well as locations, and all three are sent as the wrapper set them.
            return base.Channel.get_results_for_time_history_analysis_building_model_member_forces_in_shear_walls(request);
        }

        /// <summary>
        /// Returns shear wall member force rows of the building model from time-history analysis.
        /// The loading_type and loading_no pair picks the loading, and the locations narrow the
        /// rows.
        /// </summary>
        public time_history_analysis_building_model_member_forces_in_shear_walls_row[] get_results_for_time_history_analysis_building_model_member_forces_in_shear_walls(
                    case_object_types loading_type, 
                    int loading_no, 
                    object_location[] object_locations) {
            get_results_for_time_history_analysis_building_model_member_forces_in_shear_wallsRequest inValue = new get_results_for_time_history_analysis_building_model_member_forces_in_shear_wallsRequest();
            // The loading type and number are copied without any range check, so zero, negative or
            // nonexistent numbers reach the service and any rejection comes back as a fault.
            inValue.loading_type = loading_type;
            // For example, a loading_type value with loading_no 3 produces a request whose
            // loading_no is 3 and whose loading_type is that same enum value, alongside the
            // caller's location array.
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // Field assignments are finished before the call, so the request is complete when it
            // is handed to the channel.
            return ((IRfemModel)(this)).get_results_for_time_history_analysis_building_model_member_forces_in_shear_walls(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_time_history_analysis_building_stories_centres_mass_rigidityResponse IRfemModel.get_results_for_time_history_analysis_building_stories_centres_mass_rigidity(get_results_for_time_history_analysis_building_stories_centres_mass_rigidityRequest request) {
            // Story centres of mass and rigidity request, forwarded unchanged.
            return base.Channel.get_results_for_time_history_analysis_building_stories_centres_mass_rigidity(request);
        }

        /// <summary>
        /// Returns centre of mass and rigidity rows for building stories under the chosen
        /// time-history loading.
        /// </summary>
        public time_history_analysis_building_stories_centres_mass_rigidity_row[] get_results_for_time_history_analysis_building_stories_centres_mass_rigidity(
                    case_object_types loading_type, 
                    int loading_no, 
                    object_location[] object_locations) {
            // Each time-history wrapper sets the same three fields in the same order. The order
            // does not matter, because nothing is sent until the interface call.
            get_results_for_time_history_analysis_building_stories_centres_mass_rigidityRequest inValue = new get_results_for_time_history_analysis_building_stories_centres_mass_rigidityRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // The rows returned depend on all three request fields, so changing only loading_no
            // can return a different array for the same locations.
            return ((IRfemModel)(this)).get_results_for_time_history_analysis_building_stories_centres_mass_rigidity(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_time_history_analysis_building_stories_forces_in_deep_beamsResponse IRfemModel.get_results_for_time_history_analysis_building_stories_forces_in_deep_beams(get_results_for_time_history_analysis_building_stories_forces_in_deep_beamsRequest request) {
            // Deep beam story force request passed straight through to the channel.
            return base.Channel.get_results_for_time_history_analysis_building_stories_forces_in_deep_beams(request);
        }

        /// <summary>
        /// Returns story force rows for deep beams for one loading identified by type and number.
        /// </summary>
        public time_history_analysis_building_stories_forces_in_deep_beams_row[] get_results_for_time_history_analysis_building_stories_forces_in_deep_beams(
                    case_object_types loading_type, 
                    int loading_no, 
                    object_location[] object_locations) {
            // The request has no link to earlier requests, so switching loading between calls
            // carries no leftover state.
            get_results_for_time_history_analysis_building_stories_forces_in_deep_beamsRequest inValue = new get_results_for_time_history_analysis_building_stories_forces_in_deep_beamsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_time_history_analysis_building_stories_forces_in_deep_beams(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_time_history_analysis_building_stories_forces_in_shear_wallsResponse IRfemModel.get_results_for_time_history_analysis_building_stories_forces_in_shear_walls(get_results_for_time_history_analysis_building_stories_forces_in_shear_wallsRequest request) {
            // Story shear wall force request forwarded without changes.
            return base.Channel.get_results_for_time_history_analysis_building_stories_forces_in_shear_walls(request);
        }

        /// <summary>
        /// Returns story-level shear wall force rows, as distinct from the per-member shear wall
        /// forces returned by the first time-history query.
        /// </summary>
        public time_history_analysis_building_stories_forces_in_shear_walls_row[] get_results_for_time_history_analysis_building_stories_forces_in_shear_walls(
                    case_object_types loading_type, 
                    int loading_no, 
                    object_location[] object_locations) {
            get_results_for_time_history_analysis_building_stories_forces_in_shear_wallsRequest inValue = new get_results_for_time_history_analysis_building_stories_forces_in_shear_wallsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // The result is the raw row array from the reply, and no sorting or grouping by story
            // is done here.
            return ((IRfemModel)(this)).get_results_for_time_history_analysis_building_stories_forces_in_shear_walls(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_time_history_analysis_building_stories_interstory_driftsResponse IRfemModel.get_results_for_time_history_analysis_building_stories_interstory_drifts(get_results_for_time_history_analysis_building_stories_interstory_driftsRequest request) {
            // Interstory drift request dispatched over the shared channel.
            return base.Channel.get_results_for_time_history_analysis_building_stories_interstory_drifts(request);
        }

        /// <summary>
        /// Returns interstory drift rows for the selected loading and locations.
        /// </summary>
        public time_history_analysis_building_stories_interstory_drifts_row[] get_results_for_time_history_analysis_building_stories_interstory_drifts(
                    case_object_types loading_type, 
                    int loading_no, 
                    object_location[] object_locations) {
            // Same three-field request as the other time-history queries, so a helper that picks
            // loading type and number can feed any of them.
            get_results_for_time_history_analysis_building_stories_interstory_driftsRequest inValue = new get_results_for_time_history_analysis_building_stories_interstory_driftsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_time_history_analysis_building_stories_interstory_drifts(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_time_history_analysis_building_stories_story_actionsResponse IRfemModel.get_results_for_time_history_analysis_building_stories_story_actions(get_results_for_time_history_analysis_building_stories_story_actionsRequest request) {
            // Story actions request forwarded as is.
            return base.Channel.get_results_for_time_history_analysis_building_stories_story_actions(request);
        }

        /// <summary>
        /// Returns story action rows for one time-history loading.
        /// </summary>
        public time_history_analysis_building_stories_story_actions_row[] get_results_for_time_history_analysis_building_stories_story_actions(
                    case_object_types loading_type, 
                    int loading_no, 
                    object_location[] object_locations) {
            get_results_for_time_history_analysis_building_stories_story_actionsRequest inValue = new get_results_for_time_history_analysis_building_stories_story_actionsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // Blocking call; the thread waits for the full reply before the rows are returned.
            return ((IRfemModel)(this)).get_results_for_time_history_analysis_building_stories_story_actions(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_time_history_analysis_calculation_diagramsResponse IRfemModel.get_results_for_time_history_analysis_calculation_diagrams(get_results_for_time_history_analysis_calculation_diagramsRequest request) {
            // Calculation diagram request forwarded to the channel.
            return base.Channel.get_results_for_time_history_analysis_calculation_diagrams(request);
        }

        /// <summary>
        /// Returns calculation diagram rows. This query uses the same loading pair and location
        /// filter as the structural result queries.
        /// </summary>
        public time_history_analysis_calculation_diagrams_row[] get_results_for_time_history_analysis_calculation_diagrams(
                    case_object_types loading_type, 
                    int loading_no, 
                    object_location[] object_locations) {
            get_results_for_time_history_analysis_calculation_diagramsRequest inValue = new get_results_for_time_history_analysis_calculation_diagramsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // Passing a loading that has no time-history results does not fail here. Whatever the
            // service returns or faults with is passed on.
            return ((IRfemModel)(this)).get_results_for_time_history_analysis_calculation_diagrams(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_time_history_analysis_convergence_diagramsResponse IRfemModel.get_results_for_time_history_analysis_convergence_diagrams(get_results_for_time_history_analysis_convergence_diagramsRequest request) {
            // Convergence diagram request forwarded to the channel.
            return base.Channel.get_results_for_time_history_analysis_convergence_diagrams(request);
        }

        /// <summary>
        /// Returns convergence diagram rows for the chosen loading, built the same way as the
        /// calculation diagram query.
        /// </summary>
        public time_history_analysis_convergence_diagrams_row[] get_results_for_time_history_analysis_convergence_diagrams(
                    case_object_types loading_type, 
                    int loading_no, 
                    object_location[] object_locations) {
            get_results_for_time_history_analysis_convergence_diagramsRequest inValue = new get_results_for_time_history_analysis_convergence_diagramsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_time_history_analysis_convergence_diagrams(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_time_history_analysis_line_hinges_deformationsResponse IRfemModel.get_results_for_time_history_analysis_line_hinges_deformations(get_results_for_time_history_analysis_line_hinges_deformationsRequest request) {
            // Line hinge deformation request passed through unchanged.
            return base.Channel.get_results_for_time_history_analysis_line_hinges_deformations(request);
        }

        /// <summary>
        /// Returns deformation rows for line hinges at the requested locations under one loading.
        /// </summary>
        public time_history_analysis_line_hinges_deformations_row[] get_results_for_time_history_analysis_line_hinges_deformations(
                    case_object_types loading_type, 
                    int loading_no, 
                    object_location[] object_locations) {
            get_results_for_time_history_analysis_line_hinges_deformationsRequest inValue = new get_results_for_time_history_analysis_line_hinges_deformationsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // The response's value array is returned as is, with no unit or sign conversion on the
            // client side.
            return ((IRfemModel)(this)).get_results_for_time_history_analysis_line_hinges_deformations(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_time_history_analysis_line_hinges_forcesResponse IRfemModel.get_results_for_time_history_analysis_line_hinges_forces(get_results_for_time_history_analysis_line_hinges_forcesRequest request) {
            // Line hinge force request forwarded to the channel.
            return base.Channel.get_results_for_time_history_analysis_line_hinges_forces(request);
        }

        /// <summary>
        /// Returns line hinge force rows, the force counterpart of the deformation query above with
        /// the same three inputs.
        /// </summary>
        public time_history_analysis_line_hinges_forces_row[] get_results_for_time_history_analysis_line_hinges_forces(
                    case_object_types loading_type, 
                    int loading_no, 
                    object_location[] object_locations) {
            get_results_for_time_history_analysis_line_hinges_forcesRequest inValue = new get_results_for_time_history_analysis_line_hinges_forcesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_time_history_analysis_line_hinges_forces(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_time_history_analysis_line_releases_deformationsResponse IRfemModel.get_results_for_time_history_analysis_line_releases_deformations(get_results_for_time_history_analysis_line_releases_deformationsRequest request) {
            // Line release deformation request dispatched unchanged.
            return base.Channel.get_results_for_time_history_analysis_line_releases_deformations(request);
        }

        /// <summary>
        /// Returns line release deformation rows for one loading and set of locations.
        /// </summary>
        public time_history_analysis_line_releases_deformations_row[] get_results_for_time_history_analysis_line_releases_deformations(
                    case_object_types loading_type, 
                    int loading_no, 
                    object_location[] object_locations) {
            get_results_for_time_history_analysis_line_releases_deformationsRequest inValue = new get_results_for_time_history_analysis_line_releases_deformationsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_time_history_analysis_line_releases_deformations(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_time_history_analysis_line_releases_forcesResponse IRfemModel.get_results_for_time_history_analysis_line_releases_forces(get_results_for_time_history_analysis_line_releases_forcesRequest request) {
            // Line release force request dispatched unchanged.
            return base.Channel.get_results_for_time_history_analysis_line_releases_forces(request);
        }

        /// <summary>
        /// Returns line release force rows; the request is built exactly like its deformation
        /// counterpart.
        /// </summary>
        public time_history_analysis_line_releases_forces_row[] get_results_for_time_history_analysis_line_releases_forces(
                    case_object_types loading_type, 
                    int loading_no, 
                    object_location[] object_locations) {
            get_results_for_time_history_analysis_line_releases_forcesRequest inValue = new get_results_for_time_history_analysis_line_releases_forcesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_time_history_analysis_line_releases_forces(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_time_history_analysis_lines_slab_wall_connectionsResponse IRfemModel.get_results_for_time_history_analysis_lines_slab_wall_connections(get_results_for_time_history_analysis_lines_slab_wall_connectionsRequest request) {
            // Slab-wall connection line request forwarded over the channel.
            return base.Channel.get_results_for_time_history_analysis_lines_slab_wall_connections(request);
        }

        /// <summary>
        /// Returns rows for slab-wall connection lines under the chosen loading.
        /// </summary>
        public time_history_analysis_lines_slab_wall_connections_row[] get_results_for_time_history_analysis_lines_slab_wall_connections(
                    case_object_types loading_type, 
                    int loading_no, 
                    object_location[] object_locations) {
            get_results_for_time_history_analysis_lines_slab_wall_connectionsRequest inValue = new get_results_for_time_history_analysis_lines_slab_wall_connectionsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_time_history_analysis_lines_slab_wall_connections(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_time_history_analysis_lines_support_forcesResponse IRfemModel.get_results_for_time_history_analysis_lines_support_forces(get_results_for_time_history_analysis_lines_support_forcesRequest request) {
            // Line support force request passed straight through.
            return base.Channel.get_results_for_time_history_analysis_lines_support_forces(request);
        }

        /// <summary>
        /// Returns support force rows for lines at the requested locations.
        /// </summary>
        public time_history_analysis_lines_support_forces_row[] get_results_for_time_history_analysis_lines_support_forces(
                    case_object_types loading_type, 
                    int loading_no, 
                    object_location[] object_locations) {
            get_results_for_time_history_analysis_lines_support_forcesRequest inValue = new get_results_for_time_history_analysis_lines_support_forcesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_time_history_analysis_lines_support_forces(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_time_history_analysis_members_contact_forcesResponse IRfemModel.get_results_for_time_history_analysis_members_contact_forces(get_results_for_time_history_analysis_members_contact_forcesRequest request) {
            // Member contact force request forwarded. It carries a fourth field, the result
            // coordinate system, which the wrapper below sets.
            return base.Channel.get_results_for_time_history_analysis_members_contact_forces(request);
        }

        /// <summary>
        /// Returns member contact force rows. Besides the loading pair and locations, the caller
        /// picks an axes_type that tells the service which coordinate system to report the results
        /// in.
        /// </summary>
        public time_history_analysis_members_contact_forces_row[] get_results_for_time_history_analysis_members_contact_forces(
                    case_object_types loading_type, 
                    int loading_no, 
                    object_location[] object_locations, 
                    axes_type member_result_coordinate_system_type) {
            get_results_for_time_history_analysis_members_contact_forcesRequest inValue = new get_results_for_time_history_analysis_members_contact_forcesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // This field is assigned only in this wrapper. Leaving out the assignment would send
            // the enum's default value instead of the caller's choice.
            inValue.member_result_coordinate_system_type = member_result_coordinate_system_type;
            // All four fields are set before dispatch, so the coordinate system choice travels
            // with the request.
            return ((IRfemModel)(this)).get_results_for_time_history_analysis_members_contact_forces(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_time_history_analysis_members_global_deformationsResponse IRfemModel.get_results_for_time_history_analysis_members_global_deformations(get_results_for_time_history_analysis_members_global_deformationsRequest request) {
            // Global member deformation request forwarded unchanged.
            return base.Channel.get_results_for_time_history_analysis_members_global_deformations(request);
        }

        /// <summary>
        /// Returns global deformation rows for members. Unlike the contact force query, it takes no
        /// coordinate system argument.
        /// </summary>
        public time_history_analysis_members_global_deformations_row[] get_results_for_time_history_analysis_members_global_deformations(
                    case_object_types loading_type, 
                    int loading_no, 
                    object_location[] object_locations) {
            get_results_for_time_history_analysis_members_global_deformationsRequest inValue = new get_results_for_time_history_analysis_members_global_deformationsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_time_history_analysis_members_global_deformations(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_time_history_analysis_members_hinge_deformationsResponse IRfemModel.get_results_for_time_history_analysis_members_hinge_deformations(get_results_for_time_history_analysis_members_hinge_deformationsRequest request) {
            // Member hinge deformation request dispatched over the channel.
            return base.Channel.get_results_for_time_history_analysis_members_hinge_deformations(request);
        }

        /// <summary>
        /// Returns hinge deformation rows for members under one loading.
        /// </summary>
        public time_history_analysis_members_hinge_deformations_row[] get_results_for_time_history_analysis_members_hinge_deformations(
                    case_object_types loading_type, 
                    int loading_no, 
                    object_location[] object_locations) {
            get_results_for_time_history_analysis_members_hinge_deformationsRequest inValue = new get_results_for_time_history_analysis_members_hinge_deformationsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_time_history_analysis_members_hinge_deformations(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_time_history_analysis_members_hinge_forcesResponse IRfemModel.get_results_for_time_history_analysis_members_hinge_forces(get_results_for_time_history_analysis_members_hinge_forcesRequest request) {
            // Member hinge force request dispatched over the channel.
            return base.Channel.get_results_for_time_history_analysis_members_hinge_forces(request);
        }

        /// <summary>
        /// Returns hinge force rows for members, built the same way as the hinge deformation query.
        /// </summary>
        public time_history_analysis_members_hinge_forces_row[] get_results_for_time_history_analysis_members_hinge_forces(
                    case_object_types loading_type, 
                    int loading_no, 
                    object_location[] object_locations) {
            get_results_for_time_history_analysis_members_hinge_forcesRequest inValue = new get_results_for_time_history_analysis_members_hinge_forcesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_time_history_analysis_members_hinge_forces(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_time_history_analysis_members_internal_forcesResponse IRfemModel.get_results_for_time_history_analysis_members_internal_forces(get_results_for_time_history_analysis_members_internal_forcesRequest request) {
            // Forwards the member internal force request to the channel unchanged. Like every
            // explicit member in this class, it only passes the request on and returns the
            // response.
            return base.Channel.get_results_for_time_history_analysis_members_internal_forces(request);
        }
    }
}
