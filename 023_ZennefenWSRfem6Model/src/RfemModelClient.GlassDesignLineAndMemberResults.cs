/*
 * Exposes a block of result queries of the model service as typed methods on a WCF client proxy
 * built on ClientBase. Each query comes as a pair of methods. The first is an explicit IRfemModel
 * implementation, hidden from the editor by the Advanced browsable state, that hands its request
 * message straight to base.Channel. The second is a public method that packs its plain arguments
 * into a new request object, calls the explicit implementation through an interface cast, and
 * returns the value array of the response. The glass design queries take only object locations,
 * while the line, member and modal queries also take a loading type and number, and six member
 * queries add a result coordinate system. These methods keep no state of their own, and nothing
 * here checks or catches, so nulls and exceptions pass through as they come.
 */
namespace Zennefen.WS.Rfem6.Model {
    public partial class RfemModelClient : System.ServiceModel.ClientBase<Zennefen.WS.Rfem6.Model.IRfemModel>, Zennefen.WS.Rfem6.Model.IRfemModel
    {
        
        /// <summary>
        /// Explicit interface member for the construction-stage query. It can be reached only
        /// through an IRfemModel reference, and the Advanced editor-browsable state keeps it out of
        /// default IntelliSense lists, so callers normally see the simpler public overload below.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_construction_stageResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_construction_stage(Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_construction_stageRequest request) {
            // Forwards the request object unchanged to the channel supplied by ClientBase.
            // Serialization, transport and fault handling happen inside that channel, and any
            // exception it raises propagates, because nothing in this method catches it.
            return base.Channel.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_construction_stage(request);
        }

        /// <summary>
        /// Public overload in which the caller supplies only the location filter. It hides the
        /// request and response message classes and hands back just the array of result rows.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_glass_design_design_ratios_surfaces_solid_model_by_construction_stage_row[] get_results_for_glass_design_design_ratios_surfaces_solid_model_by_construction_stage(object_location[] object_locations) {
            // A fresh request object is built on every call, so repeated calls never share message
            // state through this variable.
            Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_construction_stageRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_construction_stageRequest();
            // The array reference is stored as given, with no null or length check. A null or
            // empty filter reaches the service exactly as passed, and the service alone decides
            // what it returns for it.
            inValue.object_locations = object_locations;
            // The cast to IRfemModel is what binds this call to the explicit implementation above.
            // A plain call on this with the request type would not bind, because the public method
            // of the same name takes an object_location array instead.
            Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_construction_stageResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_glass_design_design_ratios_surfaces_solid_model_by_construction_stage(inValue);
            // Only the value field of the response reaches the caller. If the response carries a
            // null value, null is returned, not an empty array.
            return retVal.value;
        }

        /// <summary>
        /// Same forwarding shape as the construction-stage member, but typed to the
        /// design-situation request and response classes. Every query has its own message types, so
        /// every query needs its own interface member.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_design_situationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_design_situation(Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_design_situationRequest request) {
            // Returns the response wrapper exactly as the channel produced it and leaves
            // unwrapping to the public overload.
            return base.Channel.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_design_situation(request);
        }

        /// <summary>
        /// Works like the construction-stage wrapper but yields design-situation rows. For example,
        /// a filter of two object_location entries travels as the one object_locations field of a
        /// single request, and the rows that come back are whatever the service sends for that
        /// request.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_glass_design_design_ratios_surfaces_solid_model_by_design_situation_row[] get_results_for_glass_design_design_ratios_surfaces_solid_model_by_design_situation(object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_design_situationRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_design_situationRequest();
            inValue.object_locations = object_locations;
            // Routing through the interface member rather than calling base.Channel directly keeps
            // a single path per query, so a change to the explicit implementation affects both
            // entry points.
            Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_design_situationResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_glass_design_design_ratios_surfaces_solid_model_by_design_situation(inValue);
            // A failed service call never reaches this line, because the exception from the
            // channel leaves the method first.
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the loading-based variant of the same glass design surface and solid
        /// query. It differs from its neighbours only in the message classes it accepts and
        /// returns.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_loadingResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_loading(Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_loadingRequest request) {
            // Passes the request through untouched, so any value placed in object_locations by the
            // wrapper is what the channel serializes.
            return base.Channel.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_loading(request);
        }

        /// <summary>
        /// Builds a loading-variant request from the location filter alone. Unlike the line and
        /// member queries further down, this glass query has no loading_type or loading_no
        /// argument, so the filter is the only input the caller controls.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_glass_design_design_ratios_surfaces_solid_model_by_loading_row[] get_results_for_glass_design_design_ratios_surfaces_solid_model_by_loading(object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_loadingRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_loadingRequest();
            // This is the request's only assignment, so every other field of the request keeps the
            // default it received from its constructor.
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_loadingResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_glass_design_design_ratios_surfaces_solid_model_by_loading(inValue);
            // The element type of the returned array is fixed per query, so rows from this call
            // cannot be mixed into arrays from the design-situation or construction-stage calls
            // without conversion.
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the location-based glass design query. It is kept out of normal
        /// browsing like the other message-level members.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_locationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_location(Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_locationRequest request) {
            // Returns the channel's response directly, without copying or inspecting it.
            return base.Channel.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_location(request);
        }

        /// <summary>
        /// Public location-based overload that takes an object_location array and returns rows of
        /// the matching by_location row type.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_glass_design_design_ratios_surfaces_solid_model_by_location_row[] get_results_for_glass_design_design_ratios_surfaces_solid_model_by_location(object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_locationRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_locationRequest();
            inValue.object_locations = object_locations;
            // The response variable exists only to reach its value field; nothing else from the
            // response object is exposed to the caller.
            Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_locationResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_glass_design_design_ratios_surfaces_solid_model_by_location(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the material-based glass design query, using its own request and
        /// response message classes.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_materialResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_material(Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_materialRequest request) {
            // A single channel call per invocation; there is no retry, caching or batching at this
            // level.
            return base.Channel.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_material(request);
        }

        /// <summary>
        /// Material-based overload. Calling it twice with the same filter sends two separate
        /// requests, because no result is kept between calls.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_glass_design_design_ratios_surfaces_solid_model_by_material_row[] get_results_for_glass_design_design_ratios_surfaces_solid_model_by_material(object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_materialRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_materialRequest();
            inValue.object_locations = object_locations;
            // Goes through the interface cast for the same binding reason as the other wrappers;
            // calling the base channel here would bypass the explicit member.
            Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_materialResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_glass_design_design_ratios_surfaces_solid_model_by_material(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the solid-based glass design query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_solidResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_solid(Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_solidRequest request) {
            // The channel call blocks until the service replies or the call fails, because it is a
            // synchronous operation.
            return base.Channel.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_solid(request);
        }

        /// <summary>
        /// Solid-based overload. Its shape is identical to the other glass design wrappers, and
        /// only the request, response and row types change.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_glass_design_design_ratios_surfaces_solid_model_by_solid_row[] get_results_for_glass_design_design_ratios_surfaces_solid_model_by_solid(object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_solidRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_solidRequest();
            inValue.object_locations = object_locations;
            // Whatever the service returns is unwrapped on the next line; the response object
            // itself is discarded.
            Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_solidResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_glass_design_design_ratios_surfaces_solid_model_by_solid(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the surface-based glass design query. It is the last of the seven
        /// surfaces_solid_model variants in this block.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_surfaceResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_surface(Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_surfaceRequest request) {
            // Forwards the surface-based request to the channel unchanged.
            return base.Channel.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_surface(request);
        }

        /// <summary>
        /// Surface-based overload. With an empty filter array, the request still carries that empty
        /// array rather than null, because the reference is copied as is.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_glass_design_design_ratios_surfaces_solid_model_by_surface_row[] get_results_for_glass_design_design_ratios_surfaces_solid_model_by_surface(object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_surfaceRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_surfaceRequest();
            inValue.object_locations = object_locations;
            // The explicit member is invoked with the request just built; no other caller-visible
            // state is touched.
            Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_solid_model_by_surfaceResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_glass_design_design_ratios_surfaces_solid_model_by_surface(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the governing internal forces query by surface, which takes the same
        /// single-field request shape as the glass design ratio queries.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_glass_design_governing_internal_forces_by_surfaceResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_glass_design_governing_internal_forces_by_surface(Zennefen.WS.Rfem6.Model.get_results_for_glass_design_governing_internal_forces_by_surfaceRequest request) {
            // Returns the governing-internal-forces response exactly as received from the channel.
            return base.Channel.get_results_for_glass_design_governing_internal_forces_by_surface(request);
        }

        /// <summary>
        /// Public overload returning governing internal force rows by surface. As in the other
        /// glass design methods, only the location filter is sent.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_glass_design_governing_internal_forces_by_surface_row[] get_results_for_glass_design_governing_internal_forces_by_surface(object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_glass_design_governing_internal_forces_by_surfaceRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_glass_design_governing_internal_forces_by_surfaceRequest();
            inValue.object_locations = object_locations;
            // The result array is taken from the value field on the next line; the response
            // wrapper does not escape this method.
            Zennefen.WS.Rfem6.Model.get_results_for_glass_design_governing_internal_forces_by_surfaceResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_glass_design_governing_internal_forces_by_surface(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the governing loading query of glass design.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_glass_design_governing_loadingResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_glass_design_governing_loading(Zennefen.WS.Rfem6.Model.get_results_for_glass_design_governing_loadingRequest request) {
            // Forwards to the channel with no transformation of the request.
            return base.Channel.get_results_for_glass_design_governing_loading(request);
        }

        /// <summary>
        /// Returns governing loading rows for the given locations. The array reference supplied by
        /// the caller is placed into the request without copying.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_glass_design_governing_loading_row[] get_results_for_glass_design_governing_loading(object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_glass_design_governing_loadingRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_glass_design_governing_loadingRequest();
            inValue.object_locations = object_locations;
            // Binding through the interface cast selects the explicit governing-loading member
            // above.
            Zennefen.WS.Rfem6.Model.get_results_for_glass_design_governing_loadingResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_glass_design_governing_loading(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the glass design overview of errors and warnings.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_glass_design_overview_errors_and_warningsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_glass_design_overview_errors_and_warnings(Zennefen.WS.Rfem6.Model.get_results_for_glass_design_overview_errors_and_warningsRequest request) {
            // Any service-side fault surfaces here as an exception from the channel rather than as
            // rows in the response.
            return base.Channel.get_results_for_glass_design_overview_errors_and_warnings(request);
        }

        /// <summary>
        /// Public overload for the errors-and-warnings overview. It takes the same location filter
        /// argument as the other glass design queries.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_glass_design_overview_errors_and_warnings_row[] get_results_for_glass_design_overview_errors_and_warnings(object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_glass_design_overview_errors_and_warningsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_glass_design_overview_errors_and_warningsRequest();
            inValue.object_locations = object_locations;
            // One round trip per call; the returned rows are not merged with earlier results.
            Zennefen.WS.Rfem6.Model.get_results_for_glass_design_overview_errors_and_warningsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_glass_design_overview_errors_and_warnings(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the glass design overview of entries marked not valid or
        /// deactivated.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_glass_design_overview_not_valid_deactivatedResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_glass_design_overview_not_valid_deactivated(Zennefen.WS.Rfem6.Model.get_results_for_glass_design_overview_not_valid_deactivatedRequest request) {
            // Passes the request through to the channel unchanged.
            return base.Channel.get_results_for_glass_design_overview_not_valid_deactivated(request);
        }

        /// <summary>
        /// Public overload for the not-valid-or-deactivated overview. It ends the run of glass
        /// design queries that take only object_locations.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_glass_design_overview_not_valid_deactivated_row[] get_results_for_glass_design_overview_not_valid_deactivated(object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_glass_design_overview_not_valid_deactivatedRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_glass_design_overview_not_valid_deactivatedRequest();
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_glass_design_overview_not_valid_deactivatedResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_glass_design_overview_not_valid_deactivated(inValue);
            // A null value field in the response is returned as null, so callers that iterate the
            // result should handle that case.
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the line hinge deformation query. It opens the group whose requests
        /// carry loading_type and loading_no alongside the location filter.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_line_hinges_deformationsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_line_hinges_deformations(Zennefen.WS.Rfem6.Model.get_results_for_line_hinges_deformationsRequest request) {
            // Forwards the three-field request to the channel as built by the wrapper below.
            return base.Channel.get_results_for_line_hinges_deformations(request);
        }

        /// <summary>
        /// Takes a loading type, a loading number and a location filter. No argument is validated
        /// here: loading_no 0 or a negative number is sent exactly as given, and the service alone
        /// decides how to answer.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.line_hinges_deformations_row[] get_results_for_line_hinges_deformations(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_line_hinges_deformationsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_line_hinges_deformationsRequest();
            // The three assignments are independent of one another, so their order has no effect
            // on the request that is sent.
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            // For example, a call with loading_no 4 and a one-element location array yields one
            // request whose loading_no is 4 and whose object_locations is that same one-element
            // array.
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_line_hinges_deformationsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_line_hinges_deformations(inValue);
            // Returns the line_hinges_deformations_row array carried by the response, or null if
            // the response carries none.
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the line hinge forces query. It shares the three-field request shape
        /// of the deformation query above but uses its own message classes.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_line_hinges_forcesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_line_hinges_forces(Zennefen.WS.Rfem6.Model.get_results_for_line_hinges_forcesRequest request) {
            // The channel does the transport work; this member only relays the request and the
            // response.
            return base.Channel.get_results_for_line_hinges_forces(request);
        }

        /// <summary>
        /// Public overload for line hinge forces, taking the same three arguments in the same order
        /// as the deformation overload.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.line_hinges_forces_row[] get_results_for_line_hinges_forces(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_line_hinges_forcesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_line_hinges_forcesRequest();
            inValue.loading_type = loading_type;
            // The loading number is copied as an int with no range check, so any value the caller
            // passes, including int.MaxValue, is forwarded unchanged.
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_line_hinges_forcesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_line_hinges_forces(inValue);
            // Rows come back as line_hinges_forces_row elements, which are not interchangeable
            // with the deformation rows.
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the line release deformation query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_line_releases_deformationsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_line_releases_deformations(Zennefen.WS.Rfem6.Model.get_results_for_line_releases_deformationsRequest request) {
            // Relays the request to the channel without modifying it.
            return base.Channel.get_results_for_line_releases_deformations(request);
        }

        /// <summary>
        /// Public overload for line release deformations. It has the same argument list as the line
        /// hinge overloads.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.line_releases_deformations_row[] get_results_for_line_releases_deformations(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_line_releases_deformationsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_line_releases_deformationsRequest();
            inValue.loading_type = loading_type;
            // As with the other three-field requests, a field the caller leaves at its default,
            // such as loading_no 0, is still sent explicitly as that value.
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_line_releases_deformationsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_line_releases_deformations(inValue);
            // Unwraps the value array of the response and discards the wrapper.
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the line release forces query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_line_releases_forcesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_line_releases_forces(Zennefen.WS.Rfem6.Model.get_results_for_line_releases_forcesRequest request) {
            // Returns the channel's response without inspecting it.
            return base.Channel.get_results_for_line_releases_forces(request);
        }

        /// <summary>
        /// Public overload for line release forces. Each call builds and sends exactly one request.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.line_releases_forces_row[] get_results_for_line_releases_forces(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_line_releases_forcesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_line_releases_forcesRequest();
            inValue.loading_type = loading_type;
            // The location filter is shared by reference with the caller, so changing the caller's
            // array before this point would change what is sent.
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_line_releases_forcesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_line_releases_forces(inValue);
            // The array returned is the one held by the response object.
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the slab-wall connection query on lines.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_lines_slab_wall_connectionsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_lines_slab_wall_connections(Zennefen.WS.Rfem6.Model.get_results_for_lines_slab_wall_connectionsRequest request) {
            // Forwards the request to the channel unchanged.
            return base.Channel.get_results_for_lines_slab_wall_connections(request);
        }

        /// <summary>
        /// Public overload for slab-wall connection results on lines. It takes the loading pair
        /// plus the location filter, like the other line queries.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.lines_slab_wall_connections_row[] get_results_for_lines_slab_wall_connections(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_lines_slab_wall_connectionsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_lines_slab_wall_connectionsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // The interface cast routes the call through the explicit member above rather than
            // straight to the channel.
            Zennefen.WS.Rfem6.Model.get_results_for_lines_slab_wall_connectionsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_lines_slab_wall_connections(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the line support forces query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_lines_support_forcesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_lines_support_forces(Zennefen.WS.Rfem6.Model.get_results_for_lines_support_forcesRequest request) {
            // Relays the request; any communication failure raises an exception here that reaches
            // the caller of the public overload.
            return base.Channel.get_results_for_lines_support_forces(request);
        }

        /// <summary>
        /// Public overload for line support forces. It is the last of the line queries in this
        /// block.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.lines_support_forces_row[] get_results_for_lines_support_forces(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_lines_support_forcesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_lines_support_forcesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // No post-processing is applied to the response before its value is returned.
            Zennefen.WS.Rfem6.Model.get_results_for_lines_support_forcesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_lines_support_forces(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for member results by eigenvector. It begins the member queries, some of
        /// which add a coordinate system argument.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_members_by_eigenvectorResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_members_by_eigenvector(Zennefen.WS.Rfem6.Model.get_results_for_members_by_eigenvectorRequest request) {
            // Passes the eigenvector request straight to the channel.
            return base.Channel.get_results_for_members_by_eigenvector(request);
        }

        /// <summary>
        /// Public overload for member eigenvector results. It takes only the loading pair and
        /// locations, with no coordinate system argument.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.members_by_eigenvector_row[] get_results_for_members_by_eigenvector(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_members_by_eigenvectorRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_members_by_eigenvectorRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_members_by_eigenvectorResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_members_by_eigenvector(inValue);
            // Returns the members_by_eigenvector_row array from the response as is.
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for member contact forces. Its request carries a fourth field for the
        /// result coordinate system.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_members_contact_forcesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_members_contact_forces(Zennefen.WS.Rfem6.Model.get_results_for_members_contact_forcesRequest request) {
            // Forwards the four-field request unchanged to the channel.
            return base.Channel.get_results_for_members_contact_forces(request);
        }

        /// <summary>
        /// Public overload that adds member_result_coordinate_system_type to the usual three
        /// arguments. The axes_type value is copied into the request without any check on which
        /// member of the enum it is.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.members_contact_forces_row[] get_results_for_members_contact_forces(case_object_types loading_type, int loading_no, object_location[] object_locations, axes_type member_result_coordinate_system_type) {
            Zennefen.WS.Rfem6.Model.get_results_for_members_contact_forcesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_members_contact_forcesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // This fourth assignment is what sets the member overloads with an axes_type parameter
            // apart from the three-field ones; leaving it out would send the enum's default value
            // instead of the caller's choice.
            inValue.member_result_coordinate_system_type = member_result_coordinate_system_type;
            Zennefen.WS.Rfem6.Model.get_results_for_members_contact_forcesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_members_contact_forces(inValue);
            // Returns the contact force rows carried by the response.
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for member global deformations.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_members_global_deformationsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_members_global_deformations(Zennefen.WS.Rfem6.Model.get_results_for_members_global_deformationsRequest request) {
            // Relays the request to the channel and returns its response.
            return base.Channel.get_results_for_members_global_deformations(request);
        }

        /// <summary>
        /// Public overload for member global deformations. Unlike the local deformation overload
        /// further down, it takes no axes_type argument, so its request has only three fields set.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.members_global_deformations_row[] get_results_for_members_global_deformations(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_members_global_deformationsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_members_global_deformationsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_members_global_deformationsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_members_global_deformations(inValue);
            // The value array is returned without copying, so the caller receives the very array
            // held by the response.
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for member hinge deformations.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_members_hinge_deformationsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_members_hinge_deformations(Zennefen.WS.Rfem6.Model.get_results_for_members_hinge_deformationsRequest request) {
            // Forwards the hinge deformation request unchanged.
            return base.Channel.get_results_for_members_hinge_deformations(request);
        }

        /// <summary>
        /// Public overload for member hinge deformations, using the three-field request shape.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.members_hinge_deformations_row[] get_results_for_members_hinge_deformations(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_members_hinge_deformationsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_members_hinge_deformationsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_members_hinge_deformationsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_members_hinge_deformations(inValue);
            // Returns members_hinge_deformations_row elements, or null if the response holds none.
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for member hinge forces.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_members_hinge_forcesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_members_hinge_forces(Zennefen.WS.Rfem6.Model.get_results_for_members_hinge_forcesRequest request) {
            // Relays the request to the channel and returns the response as received.
            return base.Channel.get_results_for_members_hinge_forces(request);
        }

        /// <summary>
        /// Public overload for member hinge forces. Its arguments match those of the hinge
        /// deformation overload.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.members_hinge_forces_row[] get_results_for_members_hinge_forces(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_members_hinge_forcesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_members_hinge_forcesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_members_hinge_forcesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_members_hinge_forces(inValue);
            // The response wrapper is discarded after its value field is read.
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for member internal forces. Its request includes the result coordinate
        /// system field.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_members_internal_forcesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_members_internal_forces(Zennefen.WS.Rfem6.Model.get_results_for_members_internal_forcesRequest request) {
            // Forwards the internal forces request, including the coordinate system value set by
            // the wrapper.
            return base.Channel.get_results_for_members_internal_forces(request);
        }

        /// <summary>
        /// Public overload for member internal forces with a caller-chosen result coordinate
        /// system. For example, passing loading_no 2 and some axes_type value sets four request
        /// fields, and those four values are everything this method contributes to the request.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.members_internal_forces_row[] get_results_for_members_internal_forces(case_object_types loading_type, int loading_no, object_location[] object_locations, axes_type member_result_coordinate_system_type) {
            Zennefen.WS.Rfem6.Model.get_results_for_members_internal_forcesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_members_internal_forcesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // Omitting this assignment would not fail at compile time; the request would simply
            // carry the enum default.
            inValue.member_result_coordinate_system_type = member_result_coordinate_system_type;
            Zennefen.WS.Rfem6.Model.get_results_for_members_internal_forcesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_members_internal_forces(inValue);
            // Returns the internal force rows from the response.
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for member internal forces grouped by member set.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_members_internal_forces_by_member_setResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_members_internal_forces_by_member_set(Zennefen.WS.Rfem6.Model.get_results_for_members_internal_forces_by_member_setRequest request) {
            // Relays the by-member-set request to the channel unchanged.
            return base.Channel.get_results_for_members_internal_forces_by_member_set(request);
        }

        /// <summary>
        /// Public overload for internal forces by member set. It takes the same four arguments as
        /// the plain internal forces overload but returns a different row type.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.members_internal_forces_by_member_set_row[] get_results_for_members_internal_forces_by_member_set(case_object_types loading_type, int loading_no, object_location[] object_locations, axes_type member_result_coordinate_system_type) {
            Zennefen.WS.Rfem6.Model.get_results_for_members_internal_forces_by_member_setRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_members_internal_forces_by_member_setRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // The coordinate system value is forwarded exactly as given, in the same way as in the
            // other four-argument member overloads.
            inValue.member_result_coordinate_system_type = member_result_coordinate_system_type;
            Zennefen.WS.Rfem6.Model.get_results_for_members_internal_forces_by_member_setResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_members_internal_forces_by_member_set(inValue);
            // Returns members_internal_forces_by_member_set_row elements from the response.
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for member internal forces by section.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_members_internal_forces_by_sectionResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_members_internal_forces_by_section(Zennefen.WS.Rfem6.Model.get_results_for_members_internal_forces_by_sectionRequest request) {
            // Forwards the by-section request to the channel.
            return base.Channel.get_results_for_members_internal_forces_by_section(request);
        }

        /// <summary>
        /// Public overload for internal forces by section. It also takes the coordinate system
        /// argument, making it the third internal forces variant with four fields.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.members_internal_forces_by_section_row[] get_results_for_members_internal_forces_by_section(case_object_types loading_type, int loading_no, object_location[] object_locations, axes_type member_result_coordinate_system_type) {
            Zennefen.WS.Rfem6.Model.get_results_for_members_internal_forces_by_sectionRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_members_internal_forces_by_sectionRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.member_result_coordinate_system_type = member_result_coordinate_system_type;
            Zennefen.WS.Rfem6.Model.get_results_for_members_internal_forces_by_sectionResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_members_internal_forces_by_section(inValue);
            // Returns the rows held in the response's value field.
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for member internal force differences.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_members_internal_forces_differencesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_members_internal_forces_differences(Zennefen.WS.Rfem6.Model.get_results_for_members_internal_forces_differencesRequest request) {
            // Relays the request unchanged and returns the channel's response.
            return base.Channel.get_results_for_members_internal_forces_differences(request);
        }

        /// <summary>
        /// Public overload for internal force differences. Unlike the other internal forces
        /// variants, it has no coordinate system argument, so only three request fields are set.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.members_internal_forces_differences_row[] get_results_for_members_internal_forces_differences(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_members_internal_forces_differencesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_members_internal_forces_differencesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_members_internal_forces_differencesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_members_internal_forces_differences(inValue);
            // Returns the difference rows carried by the response.
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for primary member internal forces.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_members_internal_forces_primaryResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_members_internal_forces_primary(Zennefen.WS.Rfem6.Model.get_results_for_members_internal_forces_primaryRequest request) {
            // Forwards the request to the channel without change.
            return base.Channel.get_results_for_members_internal_forces_primary(request);
        }

        /// <summary>
        /// Public overload for primary internal forces. It uses the three-field shape with no
        /// axes_type argument.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.members_internal_forces_primary_row[] get_results_for_members_internal_forces_primary(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_members_internal_forces_primaryRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_members_internal_forces_primaryRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_members_internal_forces_primaryResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_members_internal_forces_primary(inValue);
            // Returns members_internal_forces_primary_row elements, or null if the response holds
            // none.
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for member local deformations, whose request carries the coordinate
        /// system field.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_members_local_deformationsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_members_local_deformations(Zennefen.WS.Rfem6.Model.get_results_for_members_local_deformationsRequest request) {
            // Relays the local deformation request to the channel.
            return base.Channel.get_results_for_members_local_deformations(request);
        }

        /// <summary>
        /// Public overload for member local deformations. The axes_type argument is passed through
        /// as the fourth request field.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.members_local_deformations_row[] get_results_for_members_local_deformations(case_object_types loading_type, int loading_no, object_location[] object_locations, axes_type member_result_coordinate_system_type) {
            Zennefen.WS.Rfem6.Model.get_results_for_members_local_deformationsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_members_local_deformationsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.member_result_coordinate_system_type = member_result_coordinate_system_type;
            Zennefen.WS.Rfem6.Model.get_results_for_members_local_deformationsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_members_local_deformations(inValue);
            // Returns the local deformation rows from the response.
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for local plastic deformation ratios of members.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_members_local_plastic_deformation_ratiosResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_members_local_plastic_deformation_ratios(Zennefen.WS.Rfem6.Model.get_results_for_members_local_plastic_deformation_ratiosRequest request) {
            // Forwards the request unchanged.
            return base.Channel.get_results_for_members_local_plastic_deformation_ratios(request);
        }

        /// <summary>
        /// Public overload for local plastic deformation ratios. It takes no coordinate system
        /// argument, unlike the local deformation overload above.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.members_local_plastic_deformation_ratios_row[] get_results_for_members_local_plastic_deformation_ratios(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_members_local_plastic_deformation_ratiosRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_members_local_plastic_deformation_ratiosRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_members_local_plastic_deformation_ratiosResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_members_local_plastic_deformation_ratios(inValue);
            // Returns the ratio rows held by the response.
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for member strains. It is the last member query in this block with a
        /// coordinate system field.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_members_strainsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_members_strains(Zennefen.WS.Rfem6.Model.get_results_for_members_strainsRequest request) {
            // Relays the strains request to the channel and returns its response.
            return base.Channel.get_results_for_members_strains(request);
        }

        /// <summary>
        /// Public overload for member strains, taking the loading pair, locations and the result
        /// coordinate system.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.members_strains_row[] get_results_for_members_strains(case_object_types loading_type, int loading_no, object_location[] object_locations, axes_type member_result_coordinate_system_type) {
            Zennefen.WS.Rfem6.Model.get_results_for_members_strainsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_members_strainsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.member_result_coordinate_system_type = member_result_coordinate_system_type;
            Zennefen.WS.Rfem6.Model.get_results_for_members_strainsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_members_strains(inValue);
            // Returns members_strains_row elements from the response's value field.
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for effective modal masses. It opens the modal analysis queries, all of
        /// which use the three-field request shape.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_modal_analysis_effective_modal_massesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_modal_analysis_effective_modal_masses(Zennefen.WS.Rfem6.Model.get_results_for_modal_analysis_effective_modal_massesRequest request) {
            // Forwards the modal request to the channel unchanged.
            return base.Channel.get_results_for_modal_analysis_effective_modal_masses(request);
        }

        /// <summary>
        /// Public overload for effective modal masses. The loading pair and filter are copied into
        /// the request without validation.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.modal_analysis_effective_modal_masses_row[] get_results_for_modal_analysis_effective_modal_masses(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_modal_analysis_effective_modal_massesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_modal_analysis_effective_modal_massesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_modal_analysis_effective_modal_massesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_modal_analysis_effective_modal_masses(inValue);
            // Returns the effective modal mass rows carried by the response.
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for modal masses in locations.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_modal_analysis_masses_in_locationsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_modal_analysis_masses_in_locations(Zennefen.WS.Rfem6.Model.get_results_for_modal_analysis_masses_in_locationsRequest request) {
            // Relays the request and returns the response as received.
            return base.Channel.get_results_for_modal_analysis_masses_in_locations(request);
        }

        /// <summary>
        /// Public overload for masses in locations. Its argument list matches the other modal
        /// overloads.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.modal_analysis_masses_in_locations_row[] get_results_for_modal_analysis_masses_in_locations(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_modal_analysis_masses_in_locationsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_modal_analysis_masses_in_locationsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_modal_analysis_masses_in_locationsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_modal_analysis_masses_in_locations(inValue);
            // The caller receives the response's array itself, not a copy of it.
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for modal member results by mode shape.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_modal_analysis_members_by_mode_shapeResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_modal_analysis_members_by_mode_shape(Zennefen.WS.Rfem6.Model.get_results_for_modal_analysis_members_by_mode_shapeRequest request) {
            // Forwards the request to the channel without changing it.
            return base.Channel.get_results_for_modal_analysis_members_by_mode_shape(request);
        }

        /// <summary>
        /// Public overload for member results by mode shape. Each call makes one synchronous round
        /// trip.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.modal_analysis_members_by_mode_shape_row[] get_results_for_modal_analysis_members_by_mode_shape(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_modal_analysis_members_by_mode_shapeRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_modal_analysis_members_by_mode_shapeRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_modal_analysis_members_by_mode_shapeResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_modal_analysis_members_by_mode_shape(inValue);
            // Returns modal_analysis_members_by_mode_shape_row elements, or null if the response
            // holds none.
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for modal mesh node results by mode shape.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_modal_analysis_mesh_nodes_by_mode_shapeResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_modal_analysis_mesh_nodes_by_mode_shape(Zennefen.WS.Rfem6.Model.get_results_for_modal_analysis_mesh_nodes_by_mode_shapeRequest request) {
            // Relays the mesh node request to the channel.
            return base.Channel.get_results_for_modal_analysis_mesh_nodes_by_mode_shape(request);
        }

        /// <summary>
        /// Public overload for mesh node results by mode shape. The location array is stored by
        /// reference, as in every other wrapper here.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.modal_analysis_mesh_nodes_by_mode_shape_row[] get_results_for_modal_analysis_mesh_nodes_by_mode_shape(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_modal_analysis_mesh_nodes_by_mode_shapeRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_modal_analysis_mesh_nodes_by_mode_shapeRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_modal_analysis_mesh_nodes_by_mode_shapeResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_modal_analysis_mesh_nodes_by_mode_shape(inValue);
            // Returns the mesh node rows carried by the response.
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for modal mode shapes by member.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_modal_analysis_mode_shapes_by_memberResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_modal_analysis_mode_shapes_by_member(Zennefen.WS.Rfem6.Model.get_results_for_modal_analysis_mode_shapes_by_memberRequest request) {
            // Forwards the request to the channel and returns its response.
            return base.Channel.get_results_for_modal_analysis_mode_shapes_by_member(request);
        }

        /// <summary>
        /// Public overload for mode shapes by member, the counterpart of the members-by-mode-shape
        /// query with its own row type.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.modal_analysis_mode_shapes_by_member_row[] get_results_for_modal_analysis_mode_shapes_by_member(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_modal_analysis_mode_shapes_by_memberRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_modal_analysis_mode_shapes_by_memberRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_modal_analysis_mode_shapes_by_memberResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_modal_analysis_mode_shapes_by_member(inValue);
            // Returns the mode shape rows held by the response.
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for modal mode shapes by mesh node, the last query pair in this block.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_modal_analysis_mode_shapes_by_mesh_nodeResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_modal_analysis_mode_shapes_by_mesh_node(Zennefen.WS.Rfem6.Model.get_results_for_modal_analysis_mode_shapes_by_mesh_nodeRequest request) {
            // Relays the request unchanged; channel exceptions propagate to the public overload's
            // caller.
            return base.Channel.get_results_for_modal_analysis_mode_shapes_by_mesh_node(request);
        }

        /// <summary>
        /// Public overload for mode shapes by mesh node. It builds a three-field request just like
        /// the other modal wrappers.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.modal_analysis_mode_shapes_by_mesh_node_row[] get_results_for_modal_analysis_mode_shapes_by_mesh_node(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_modal_analysis_mode_shapes_by_mesh_nodeRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_modal_analysis_mode_shapes_by_mesh_nodeRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_modal_analysis_mode_shapes_by_mesh_nodeResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_modal_analysis_mode_shapes_by_mesh_node(inValue);
            // Returns modal_analysis_mode_shapes_by_mesh_node_row elements from the response's
            // value field.
            return retVal.value;
        }
    }
}
