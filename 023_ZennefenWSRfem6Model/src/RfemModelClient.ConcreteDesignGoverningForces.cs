/*
 * Wraps the model service's concrete-design result queries as client calls, one pair of methods
 * per operation. Each public method takes an object_location array, packs it into a new request
 * object for that operation, and calls the matching explicit IRfemModel implementation through a
 * cast. That implementation passes the request to base.Channel, the one channel every call on this
 * client instance shares, and returns the whole response. The public method then returns the
 * response's value field as a row array. No call needs another to run first, nothing is cached or
 * validated, and warning 1591 for missing XML comments is off until the end.
 */
#pragma warning disable 1591

namespace Zennefen.WS.Rfem6.Model {
    /// <remarks/>
    public partial class RfemModelClient : global::System.ServiceModel.ClientBase<IRfemModel>, IRfemModel {
        
        /// <remarks/>
        public results_for_concrete_design_design_ratios_shear_walls_by_construction_stage_row[] get_results_for_concrete_design_design_ratios_shear_walls_by_construction_stage(object_location[] object_locations) {
            // A new request object is built on every call and never reused, so two calls never
            // share request state through this method.
            get_results_for_concrete_design_design_ratios_shear_walls_by_construction_stageRequest inValue = new get_results_for_concrete_design_design_ratios_shear_walls_by_construction_stageRequest();
            // Only the array reference is stored in the request; the array is not copied here.
            // There is no null or empty check, so whatever the caller passes, including null or a
            // zero-length array, goes into the request unchanged.
            inValue.object_locations = object_locations;
            // The cast is required: the method taking the request is an explicit interface
            // implementation, so it cannot be called by name on the class. Without the cast,
            // overload resolution would see only this array overload and the request argument
            // would not compile. The value field is returned as received, with no null check.
            return ((IRfemModel)(this)).get_results_for_concrete_design_design_ratios_shear_walls_by_construction_stage(inValue).value;
        }

        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_design_ratios_shear_walls_by_design_situationResponse IRfemModel.get_results_for_concrete_design_design_ratios_shear_walls_by_design_situation(get_results_for_concrete_design_design_ratios_shear_walls_by_design_situationRequest request) {
            // ClientBase opens the channel on first use if it was not opened explicitly. Once the
            // channel is faulted, this and every later call on the same client instance fail until
            // a new client is created.
            return base.Channel.get_results_for_concrete_design_design_ratios_shear_walls_by_design_situation(request);
        }
        
        /// <remarks/>
        public results_for_concrete_design_design_ratios_shear_walls_by_design_situation_row[] get_results_for_concrete_design_design_ratios_shear_walls_by_design_situation(object_location[] object_locations) {
            // Each operation has its own request type, so the wrapper can only reach the explicit
            // method whose parameter type matches this one. Pairing a request with the wrong
            // operation does not compile.
            get_results_for_concrete_design_design_ratios_shear_walls_by_design_situationRequest inValue = new get_results_for_concrete_design_design_ratios_shear_walls_by_design_situationRequest();
            // The caller's array becomes the request's object_locations field as is. Filtering,
            // ordering or removing duplicate locations is not done here; any of that is left to
            // the service.
            inValue.object_locations = object_locations;
            // Routing through the interface method instead of calling base.Channel directly gives
            // both entry points one path to the channel. A change made in the explicit
            // implementation therefore also affects this wrapper.
            return ((IRfemModel)(this)).get_results_for_concrete_design_design_ratios_shear_walls_by_design_situation(inValue).value;
        }

        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_design_ratios_shear_walls_by_loadingResponse IRfemModel.get_results_for_concrete_design_design_ratios_shear_walls_by_loading(get_results_for_concrete_design_design_ratios_shear_walls_by_loadingRequest request) {
            // EditorBrowsable Advanced only hides this member from code completion in some editor
            // settings; it does not change how the call behaves. The whole response object is
            // returned, not just its rows, for callers that hold an IRfemModel reference.
            return base.Channel.get_results_for_concrete_design_design_ratios_shear_walls_by_loading(request);
        }
        
        /// <remarks/>
        public results_for_concrete_design_design_ratios_shear_walls_by_loading_row[] get_results_for_concrete_design_design_ratios_shear_walls_by_loading(object_location[] object_locations) {
            // Like the other wrappers, this one needs no earlier call on the client; the only
            // shared state it touches is the channel behind base.Channel.
            get_results_for_concrete_design_design_ratios_shear_walls_by_loadingRequest inValue = new get_results_for_concrete_design_design_ratios_shear_walls_by_loadingRequest();
            inValue.object_locations = object_locations;
            // Nothing catches exceptions here. A service fault or a communication error raised by
            // the channel call reaches the caller of this wrapper unchanged, and no partial row
            // array is returned.
            return ((IRfemModel)(this)).get_results_for_concrete_design_design_ratios_shear_walls_by_loading(inValue).value;
        }

        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_design_ratios_shear_walls_by_locationResponse IRfemModel.get_results_for_concrete_design_design_ratios_shear_walls_by_location(get_results_for_concrete_design_design_ratios_shear_walls_by_locationRequest request) {
            // Forwards the request object as received, without copying or checking it, and hands
            // back whatever the channel returns.
            return base.Channel.get_results_for_concrete_design_design_ratios_shear_walls_by_location(request);
        }
        
        /// <remarks/>
        public results_for_concrete_design_design_ratios_shear_walls_by_location_row[] get_results_for_concrete_design_design_ratios_shear_walls_by_location(object_location[] object_locations) {
            // The request type named here must match the parameter of the explicit method called
            // two lines below; the two are tied by type, not by name alone.
            get_results_for_concrete_design_design_ratios_shear_walls_by_locationRequest inValue = new get_results_for_concrete_design_design_ratios_shear_walls_by_locationRequest();
            inValue.object_locations = object_locations;
            // The element type of the returned array is the row type for this operation. Changing
            // this method's return type without changing the response's value type would not
            // compile.
            return ((IRfemModel)(this)).get_results_for_concrete_design_design_ratios_shear_walls_by_location(inValue).value;
        }

        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_design_ratios_shear_walls_by_materialResponse IRfemModel.get_results_for_concrete_design_design_ratios_shear_walls_by_material(get_results_for_concrete_design_design_ratios_shear_walls_by_materialRequest request) {
            // This explicit method is the only place in this operation's pair that touches the
            // channel; the public overload always goes through it.
            return base.Channel.get_results_for_concrete_design_design_ratios_shear_walls_by_material(request);
        }
        
        /// <remarks/>
        public results_for_concrete_design_design_ratios_shear_walls_by_material_row[] get_results_for_concrete_design_design_ratios_shear_walls_by_material(object_location[] object_locations) {
            // A fresh request per call means the wrapper keeps no state between calls, so repeated
            // calls with the same locations each make their own round trip to the service.
            get_results_for_concrete_design_design_ratios_shear_walls_by_materialRequest inValue = new get_results_for_concrete_design_design_ratios_shear_walls_by_materialRequest();
            // Passing null here does not throw at this line, because only a reference is assigned;
            // any reaction to a null location list happens during the channel call or on the
            // service side.
            inValue.object_locations = object_locations;
            // The call is synchronous: this line blocks until the channel returns a response or
            // throws. The value field is read only after that.
            return ((IRfemModel)(this)).get_results_for_concrete_design_design_ratios_shear_walls_by_material(inValue).value;
        }

        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_design_ratios_shear_walls_by_sectionResponse IRfemModel.get_results_for_concrete_design_design_ratios_shear_walls_by_section(get_results_for_concrete_design_design_ratios_shear_walls_by_sectionRequest request) {
            // Returns the response object exactly as the channel produced it; the wrapper below
            // reads only its value field.
            return base.Channel.get_results_for_concrete_design_design_ratios_shear_walls_by_section(request);
        }
        
        /// <remarks/>
        public results_for_concrete_design_design_ratios_shear_walls_by_section_row[] get_results_for_concrete_design_design_ratios_shear_walls_by_section(object_location[] object_locations) {
            // Follows the same three steps as every wrapper here: build the request, set
            // object_locations, call through the interface and unwrap value.
            get_results_for_concrete_design_design_ratios_shear_walls_by_sectionRequest inValue = new get_results_for_concrete_design_design_ratios_shear_walls_by_sectionRequest();
            inValue.object_locations = object_locations;
            // If the response carries no rows, the caller gets whatever value holds, which may be
            // null or an empty array; callers should handle both.
            return ((IRfemModel)(this)).get_results_for_concrete_design_design_ratios_shear_walls_by_section(inValue).value;
        }

        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_design_ratios_shear_walls_by_shear_wallResponse IRfemModel.get_results_for_concrete_design_design_ratios_shear_walls_by_shear_wall(get_results_for_concrete_design_design_ratios_shear_walls_by_shear_wallRequest request) {
            // Shares base.Channel with every other operation on this client instance, so a fault
            // raised by any earlier call leaves this call unable to proceed as well.
            return base.Channel.get_results_for_concrete_design_design_ratios_shear_walls_by_shear_wall(request);
        }
        
        /// <remarks/>
        public results_for_concrete_design_design_ratios_shear_walls_by_shear_wall_row[] get_results_for_concrete_design_design_ratios_shear_walls_by_shear_wall(object_location[] object_locations) {
            // The request object is local to this call and becomes unreachable after the method
            // returns; the caller never sees it.
            get_results_for_concrete_design_design_ratios_shear_walls_by_shear_wallRequest inValue = new get_results_for_concrete_design_design_ratios_shear_walls_by_shear_wallRequest();
            inValue.object_locations = object_locations;
            // Only value is taken from the response; any other content the response type carries
            // is dropped by this overload. Use the explicit interface method when the full
            // response is needed.
            return ((IRfemModel)(this)).get_results_for_concrete_design_design_ratios_shear_walls_by_shear_wall(inValue).value;
        }

        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_design_ratios_surfaces_by_construction_stageResponse IRfemModel.get_results_for_concrete_design_design_ratios_surfaces_by_construction_stage(get_results_for_concrete_design_design_ratios_surfaces_by_construction_stageRequest request) {
            // This method and the surface-based operations after it follow the same forwarding
            // pattern as the shear wall group above; only the request and response types differ.
            return base.Channel.get_results_for_concrete_design_design_ratios_surfaces_by_construction_stage(request);
        }
        
        /// <remarks/>
        public results_for_concrete_design_design_ratios_surfaces_by_construction_stage_row[] get_results_for_concrete_design_design_ratios_surfaces_by_construction_stage(object_location[] object_locations) {
            // The operation is selected by the request's type, so the request built here must stay
            // paired with the explicit method of the same operation.
            get_results_for_concrete_design_design_ratios_surfaces_by_construction_stageRequest inValue = new get_results_for_concrete_design_design_ratios_surfaces_by_construction_stageRequest();
            // No defaults are applied: if the caller wants results for specific objects, the array
            // must already hold those locations.
            inValue.object_locations = object_locations;
            // The cast targets this same instance, so the call stays on this client and its
            // channel rather than creating a new connection.
            return ((IRfemModel)(this)).get_results_for_concrete_design_design_ratios_surfaces_by_construction_stage(inValue).value;
        }

        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_design_ratios_surfaces_by_design_situationResponse IRfemModel.get_results_for_concrete_design_design_ratios_surfaces_by_design_situation(get_results_for_concrete_design_design_ratios_surfaces_by_design_situationRequest request) {
            // Channel-level settings such as timeouts come from the ClientBase configuration this
            // client was constructed with, not from anything in this method.
            return base.Channel.get_results_for_concrete_design_design_ratios_surfaces_by_design_situation(request);
        }
        
        /// <remarks/>
        public results_for_concrete_design_design_ratios_surfaces_by_design_situation_row[] get_results_for_concrete_design_design_ratios_surfaces_by_design_situation(object_location[] object_locations) {
            // The request is built with its parameterless constructor, and object_locations is the
            // only field set before it is sent.
            get_results_for_concrete_design_design_ratios_surfaces_by_design_situationRequest inValue = new get_results_for_concrete_design_design_ratios_surfaces_by_design_situationRequest();
            inValue.object_locations = object_locations;
            // A timeout or lost connection surfaces from this line as an exception thrown by the
            // channel call; the wrapper does not retry.
            return ((IRfemModel)(this)).get_results_for_concrete_design_design_ratios_surfaces_by_design_situation(inValue).value;
        }

        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_design_ratios_surfaces_by_loadingResponse IRfemModel.get_results_for_concrete_design_design_ratios_surfaces_by_loading(get_results_for_concrete_design_design_ratios_surfaces_by_loadingRequest request) {
            // Explicit implementation so that the request-based form stays off the class's public
            // surface and is reached only through IRfemModel.
            return base.Channel.get_results_for_concrete_design_design_ratios_surfaces_by_loading(request);
        }
        
        /// <remarks/>
        public results_for_concrete_design_design_ratios_surfaces_by_loading_row[] get_results_for_concrete_design_design_ratios_surfaces_by_loading(object_location[] object_locations) {
            // Both overloads share one name; the compiler separates them by parameter type,
            // request object versus location array.
            get_results_for_concrete_design_design_ratios_surfaces_by_loadingRequest inValue = new get_results_for_concrete_design_design_ratios_surfaces_by_loadingRequest();
            inValue.object_locations = object_locations;
            // The rows come back in the order the response holds them; this method does not sort
            // or regroup them.
            return ((IRfemModel)(this)).get_results_for_concrete_design_design_ratios_surfaces_by_loading(inValue).value;
        }

        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_design_ratios_surfaces_by_locationResponse IRfemModel.get_results_for_concrete_design_design_ratios_surfaces_by_location(get_results_for_concrete_design_design_ratios_surfaces_by_locationRequest request) {
            // Passes the caller's request straight on, so a request reused by a caller across
            // calls is sent in whatever state it holds at the time.
            return base.Channel.get_results_for_concrete_design_design_ratios_surfaces_by_location(request);
        }
        
        /// <remarks/>
        public results_for_concrete_design_design_ratios_surfaces_by_location_row[] get_results_for_concrete_design_design_ratios_surfaces_by_location(object_location[] object_locations) {
            // Built once per call, so reentrant or concurrent calls to this wrapper each work on
            // their own request object.
            get_results_for_concrete_design_design_ratios_surfaces_by_locationRequest inValue = new get_results_for_concrete_design_design_ratios_surfaces_by_locationRequest();
            inValue.object_locations = object_locations;
            // Calling this wrapper twice returns two separate arrays from two round trips; nothing
            // is remembered between them.
            return ((IRfemModel)(this)).get_results_for_concrete_design_design_ratios_surfaces_by_location(inValue).value;
        }

        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_design_ratios_surfaces_by_materialResponse IRfemModel.get_results_for_concrete_design_design_ratios_surfaces_by_material(get_results_for_concrete_design_design_ratios_surfaces_by_materialRequest request) {
            // Holds no logic of its own: its result depends only on the channel and the service
            // behind it.
            return base.Channel.get_results_for_concrete_design_design_ratios_surfaces_by_material(request);
        }
        
        /// <remarks/>
        public results_for_concrete_design_design_ratios_surfaces_by_material_row[] get_results_for_concrete_design_design_ratios_surfaces_by_material(object_location[] object_locations) {
            // Same shape as the other wrappers; to add an operation, copy the pair and replace the
            // request, response and row type names consistently.
            get_results_for_concrete_design_design_ratios_surfaces_by_materialRequest inValue = new get_results_for_concrete_design_design_ratios_surfaces_by_materialRequest();
            inValue.object_locations = object_locations;
            // An exception from the channel means no value is read and nothing is returned; the
            // caller sees only the exception.
            return ((IRfemModel)(this)).get_results_for_concrete_design_design_ratios_surfaces_by_material(inValue).value;
        }

        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_design_ratios_surfaces_by_surfaceResponse IRfemModel.get_results_for_concrete_design_design_ratios_surfaces_by_surface(get_results_for_concrete_design_design_ratios_surfaces_by_surfaceRequest request) {
            // The response type here belongs to this operation; its value field holds the row type
            // returned by the public overload below.
            return base.Channel.get_results_for_concrete_design_design_ratios_surfaces_by_surface(request);
        }
        
        /// <remarks/>
        public results_for_concrete_design_design_ratios_surfaces_by_surface_row[] get_results_for_concrete_design_design_ratios_surfaces_by_surface(object_location[] object_locations) {
            // Only object_locations is filled in; any other field on this request type keeps its
            // default value.
            get_results_for_concrete_design_design_ratios_surfaces_by_surfaceRequest inValue = new get_results_for_concrete_design_design_ratios_surfaces_by_surfaceRequest();
            inValue.object_locations = object_locations;
            // The returned reference is the array held in the response; nothing here copies it
            // before handing it to the caller.
            return ((IRfemModel)(this)).get_results_for_concrete_design_design_ratios_surfaces_by_surface(inValue).value;
        }

        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_design_ratios_surfaces_by_surface_setResponse IRfemModel.get_results_for_concrete_design_design_ratios_surfaces_by_surface_set(get_results_for_concrete_design_design_ratios_surfaces_by_surface_setRequest request) {
            // Like every explicit method in this class, it goes through base.Channel and never
            // creates a channel of its own.
            return base.Channel.get_results_for_concrete_design_design_ratios_surfaces_by_surface_set(request);
        }
        
        /// <remarks/>
        public results_for_concrete_design_design_ratios_surfaces_by_surface_set_row[] get_results_for_concrete_design_design_ratios_surfaces_by_surface_set(object_location[] object_locations) {
            // Builds the request for this operation; a request type from another operation would
            // not match the explicit method called below.
            get_results_for_concrete_design_design_ratios_surfaces_by_surface_setRequest inValue = new get_results_for_concrete_design_design_ratios_surfaces_by_surface_setRequest();
            inValue.object_locations = object_locations;
            // The result is whatever rows the service sends back for the given locations; the
            // wrapper adds or removes none.
            return ((IRfemModel)(this)).get_results_for_concrete_design_design_ratios_surfaces_by_surface_set(inValue).value;
        }

        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_design_ratios_surfaces_by_thicknessResponse IRfemModel.get_results_for_concrete_design_design_ratios_surfaces_by_thickness(get_results_for_concrete_design_design_ratios_surfaces_by_thicknessRequest request) {
            // Marked Advanced like its siblings; hiding it from code completion is a convenience
            // for editors and has no effect at run time.
            return base.Channel.get_results_for_concrete_design_design_ratios_surfaces_by_thickness(request);
        }
        
        /// <remarks/>
        public results_for_concrete_design_design_ratios_surfaces_by_thickness_row[] get_results_for_concrete_design_design_ratios_surfaces_by_thickness(object_location[] object_locations) {
            // Allocation per call is the only work done before the network round trip; nothing
            // else is prepared or checked.
            get_results_for_concrete_design_design_ratios_surfaces_by_thicknessRequest inValue = new get_results_for_concrete_design_design_ratios_surfaces_by_thicknessRequest();
            inValue.object_locations = object_locations;
            // Read value only after the call returns; if the channel faulted during the call, an
            // exception is thrown before this point.
            return ((IRfemModel)(this)).get_results_for_concrete_design_design_ratios_surfaces_by_thickness(inValue).value;
        }

        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_design_strip_reinforcementResponse IRfemModel.get_results_for_concrete_design_design_strip_reinforcement(get_results_for_concrete_design_design_strip_reinforcementRequest request) {
            // Forwards to the channel unchanged. Its caller is the public overload below or any
            // code holding the client as IRfemModel.
            return base.Channel.get_results_for_concrete_design_design_strip_reinforcement(request);
        }
        
        /// <remarks/>
        public results_for_concrete_design_design_strip_reinforcement_row[] get_results_for_concrete_design_design_strip_reinforcement(object_location[] object_locations) {
            // The request and row type names for this operation do not follow the design-ratio
            // pattern above, but the method body has the same shape.
            get_results_for_concrete_design_design_strip_reinforcementRequest inValue = new get_results_for_concrete_design_design_strip_reinforcementRequest();
            inValue.object_locations = object_locations;
            // No conversion is applied to the rows; their fields are exactly as deserialized from
            // the response.
            return ((IRfemModel)(this)).get_results_for_concrete_design_design_strip_reinforcement(inValue).value;
        }

        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_governing_internal_forces_by_deep_beamResponse IRfemModel.get_results_for_concrete_design_governing_internal_forces_by_deep_beam(get_results_for_concrete_design_governing_internal_forces_by_deep_beamRequest request) {
            // This and the following governing internal forces operations forward to the channel
            // in the same way as the design ratio operations above.
            return base.Channel.get_results_for_concrete_design_governing_internal_forces_by_deep_beam(request);
        }
        
        /// <remarks/>
        public results_for_concrete_design_governing_internal_forces_by_deep_beam_row[] get_results_for_concrete_design_governing_internal_forces_by_deep_beam(object_location[] object_locations) {
            // A new request per call keeps each call on its own object.
            get_results_for_concrete_design_governing_internal_forces_by_deep_beamRequest inValue = new get_results_for_concrete_design_governing_internal_forces_by_deep_beamRequest();
            // The location array decides which objects the query covers; this code does not
            // inspect its contents.
            inValue.object_locations = object_locations;
            // The explicit method returns the response object, and the wrapper reads value from
            // it. A response without rows reaches the caller as whatever value holds.
            return ((IRfemModel)(this)).get_results_for_concrete_design_governing_internal_forces_by_deep_beam(inValue).value;
        }

        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_governing_internal_forces_by_deep_beam_endsResponse IRfemModel.get_results_for_concrete_design_governing_internal_forces_by_deep_beam_ends(get_results_for_concrete_design_governing_internal_forces_by_deep_beam_endsRequest request) {
            // The ends variant has its own request and response types, so its calls cannot be
            // mixed with the plain deep_beam operation above.
            return base.Channel.get_results_for_concrete_design_governing_internal_forces_by_deep_beam_ends(request);
        }
        
        /// <remarks/>
        public results_for_concrete_design_governing_internal_forces_by_deep_beam_ends_row[] get_results_for_concrete_design_governing_internal_forces_by_deep_beam_ends(object_location[] object_locations) {
            get_results_for_concrete_design_governing_internal_forces_by_deep_beam_endsRequest inValue = new get_results_for_concrete_design_governing_internal_forces_by_deep_beam_endsRequest();
            inValue.object_locations = object_locations;
            // Blocks until the service responds; nothing here runs asynchronously.
            return ((IRfemModel)(this)).get_results_for_concrete_design_governing_internal_forces_by_deep_beam_ends(inValue).value;
        }

        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_governing_internal_forces_by_design_stripResponse IRfemModel.get_results_for_concrete_design_governing_internal_forces_by_design_strip(get_results_for_concrete_design_governing_internal_forces_by_design_stripRequest request) {
            // Like every explicit method here, it adds nothing to the request before sending it.
            return base.Channel.get_results_for_concrete_design_governing_internal_forces_by_design_strip(request);
        }
        
        /// <remarks/>
        public results_for_concrete_design_governing_internal_forces_by_design_strip_row[] get_results_for_concrete_design_governing_internal_forces_by_design_strip(object_location[] object_locations) {
            // The type name ties this request to the design strip operation only; the explicit
            // method below accepts no other request type.
            get_results_for_concrete_design_governing_internal_forces_by_design_stripRequest inValue = new get_results_for_concrete_design_governing_internal_forces_by_design_stripRequest();
            inValue.object_locations = object_locations;
            // Null or empty results pass through without substitution, so the caller has to check
            // before using the array.
            return ((IRfemModel)(this)).get_results_for_concrete_design_governing_internal_forces_by_design_strip(inValue).value;
        }

        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_governing_internal_forces_by_design_strip_endsResponse IRfemModel.get_results_for_concrete_design_governing_internal_forces_by_design_strip_ends(get_results_for_concrete_design_governing_internal_forces_by_design_strip_endsRequest request) {
            // The response is returned to the caller without being inspected, so any error state
            // it carries has to be read by the caller.
            return base.Channel.get_results_for_concrete_design_governing_internal_forces_by_design_strip_ends(request);
        }
        
        /// <remarks/>
        public results_for_concrete_design_governing_internal_forces_by_design_strip_ends_row[] get_results_for_concrete_design_governing_internal_forces_by_design_strip_ends(object_location[] object_locations) {
            // Each call builds a separate request, so this ends variant keeps no state shared with
            // the design strip variant above.
            get_results_for_concrete_design_governing_internal_forces_by_design_strip_endsRequest inValue = new get_results_for_concrete_design_governing_internal_forces_by_design_strip_endsRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_concrete_design_governing_internal_forces_by_design_strip_ends(inValue).value;
        }

        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_governing_internal_forces_by_memberResponse IRfemModel.get_results_for_concrete_design_governing_internal_forces_by_member(get_results_for_concrete_design_governing_internal_forces_by_memberRequest request) {
            // Member-based queries in this group all share the single channel of this client
            // instance.
            return base.Channel.get_results_for_concrete_design_governing_internal_forces_by_member(request);
        }
        
        /// <remarks/>
        public results_for_concrete_design_governing_internal_forces_by_member_row[] get_results_for_concrete_design_governing_internal_forces_by_member(object_location[] object_locations) {
            // Only the caller's locations vary between calls; everything else in the request stays
            // at its defaults.
            get_results_for_concrete_design_governing_internal_forces_by_memberRequest inValue = new get_results_for_concrete_design_governing_internal_forces_by_memberRequest();
            inValue.object_locations = object_locations;
            // Read-only use of the response: only value is taken, and the response object is
            // dropped afterwards.
            return ((IRfemModel)(this)).get_results_for_concrete_design_governing_internal_forces_by_member(inValue).value;
        }

        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_governing_internal_forces_by_member_endsResponse IRfemModel.get_results_for_concrete_design_governing_internal_forces_by_member_ends(get_results_for_concrete_design_governing_internal_forces_by_member_endsRequest request) {
            // Its own request and response types keep this operation separate from the plain
            // member query above.
            return base.Channel.get_results_for_concrete_design_governing_internal_forces_by_member_ends(request);
        }
        
        /// <remarks/>
        public results_for_concrete_design_governing_internal_forces_by_member_ends_row[] get_results_for_concrete_design_governing_internal_forces_by_member_ends(object_location[] object_locations) {
            // The constructor call has no arguments, so every request starts from the same default
            // state.
            get_results_for_concrete_design_governing_internal_forces_by_member_endsRequest inValue = new get_results_for_concrete_design_governing_internal_forces_by_member_endsRequest();
            inValue.object_locations = object_locations;
            // Exceptions from the service or the transport are not translated here; they reach the
            // caller as the channel raised them.
            return ((IRfemModel)(this)).get_results_for_concrete_design_governing_internal_forces_by_member_ends(inValue).value;
        }

        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_governing_internal_forces_by_member_representativeResponse IRfemModel.get_results_for_concrete_design_governing_internal_forces_by_member_representative(get_results_for_concrete_design_governing_internal_forces_by_member_representativeRequest request) {
            // Forwards without change; the representative variant differs from the member query
            // only in the request and response types it uses.
            return base.Channel.get_results_for_concrete_design_governing_internal_forces_by_member_representative(request);
        }
        
        /// <remarks/>
        public results_for_concrete_design_governing_internal_forces_by_member_representative_row[] get_results_for_concrete_design_governing_internal_forces_by_member_representative(object_location[] object_locations) {
            // No validation that the locations refer to representative members; the service alone
            // decides what to return.
            get_results_for_concrete_design_governing_internal_forces_by_member_representativeRequest inValue = new get_results_for_concrete_design_governing_internal_forces_by_member_representativeRequest();
            inValue.object_locations = object_locations;
            // Rows are handed back in the response's own array instance.
            return ((IRfemModel)(this)).get_results_for_concrete_design_governing_internal_forces_by_member_representative(inValue).value;
        }

        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_governing_internal_forces_by_member_representative_endsResponse IRfemModel.get_results_for_concrete_design_governing_internal_forces_by_member_representative_ends(get_results_for_concrete_design_governing_internal_forces_by_member_representative_endsRequest request) {
            // Combines the representative and ends variants as its own operation, with request and
            // response types that match no other method here.
            return base.Channel.get_results_for_concrete_design_governing_internal_forces_by_member_representative_ends(request);
        }
        
        /// <remarks/>
        public results_for_concrete_design_governing_internal_forces_by_member_representative_ends_row[] get_results_for_concrete_design_governing_internal_forces_by_member_representative_ends(object_location[] object_locations) {
            get_results_for_concrete_design_governing_internal_forces_by_member_representative_endsRequest inValue = new get_results_for_concrete_design_governing_internal_forces_by_member_representative_endsRequest();
            inValue.object_locations = object_locations;
            // The cast to the interface is what makes the explicit method reachable; removing it
            // breaks the build, not just the behavior.
            return ((IRfemModel)(this)).get_results_for_concrete_design_governing_internal_forces_by_member_representative_ends(inValue).value;
        }

        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_governing_internal_forces_by_member_setResponse IRfemModel.get_results_for_concrete_design_governing_internal_forces_by_member_set(get_results_for_concrete_design_governing_internal_forces_by_member_setRequest request) {
            // Member set queries use the same channel as member queries; no separate connection is
            // opened.
            return base.Channel.get_results_for_concrete_design_governing_internal_forces_by_member_set(request);
        }
        
        /// <remarks/>
        public results_for_concrete_design_governing_internal_forces_by_member_set_row[] get_results_for_concrete_design_governing_internal_forces_by_member_set(object_location[] object_locations) {
            // A new request each time, so the same location array can be passed to several
            // operations one after another with no interference.
            get_results_for_concrete_design_governing_internal_forces_by_member_setRequest inValue = new get_results_for_concrete_design_governing_internal_forces_by_member_setRequest();
            inValue.object_locations = object_locations;
            // Returns value directly; callers that need more of the response must call the
            // interface method instead.
            return ((IRfemModel)(this)).get_results_for_concrete_design_governing_internal_forces_by_member_set(inValue).value;
        }

        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_governing_internal_forces_by_member_set_endsResponse IRfemModel.get_results_for_concrete_design_governing_internal_forces_by_member_set_ends(get_results_for_concrete_design_governing_internal_forces_by_member_set_endsRequest request) {
            // Accepts only the request type for member set ends; calling it with another
            // operation's request does not compile.
            return base.Channel.get_results_for_concrete_design_governing_internal_forces_by_member_set_ends(request);
        }
        
        /// <remarks/>
        public results_for_concrete_design_governing_internal_forces_by_member_set_ends_row[] get_results_for_concrete_design_governing_internal_forces_by_member_set_ends(object_location[] object_locations) {
            // Only the object_locations field is set on the request; it stays reachable only while
            // this call runs.
            get_results_for_concrete_design_governing_internal_forces_by_member_set_endsRequest inValue = new get_results_for_concrete_design_governing_internal_forces_by_member_set_endsRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_concrete_design_governing_internal_forces_by_member_set_ends(inValue).value;
        }

        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_governing_internal_forces_by_member_set_representativeResponse IRfemModel.get_results_for_concrete_design_governing_internal_forces_by_member_set_representative(get_results_for_concrete_design_governing_internal_forces_by_member_set_representativeRequest request) {
            // The response is passed back whole; only the public overload narrows it to rows.
            return base.Channel.get_results_for_concrete_design_governing_internal_forces_by_member_set_representative(request);
        }
        
        /// <remarks/>
        public results_for_concrete_design_governing_internal_forces_by_member_set_representative_row[] get_results_for_concrete_design_governing_internal_forces_by_member_set_representative(object_location[] object_locations) {
            // The same caller array may be passed here and to the member set query above; each
            // call wraps it in its own request.
            get_results_for_concrete_design_governing_internal_forces_by_member_set_representativeRequest inValue = new get_results_for_concrete_design_governing_internal_forces_by_member_set_representativeRequest();
            inValue.object_locations = object_locations;
            // Blocks on the channel, then reads value; nothing runs between those two steps.
            return ((IRfemModel)(this)).get_results_for_concrete_design_governing_internal_forces_by_member_set_representative(inValue).value;
        }

        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_governing_internal_forces_by_member_set_representative_endsResponse IRfemModel.get_results_for_concrete_design_governing_internal_forces_by_member_set_representative_ends(get_results_for_concrete_design_governing_internal_forces_by_member_set_representative_endsRequest request) {
            // The longest operation name in this group, but the body is the same one-line forward
            // to the channel as all the others.
            return base.Channel.get_results_for_concrete_design_governing_internal_forces_by_member_set_representative_ends(request);
        }
        
        /// <remarks/>
        public results_for_concrete_design_governing_internal_forces_by_member_set_representative_ends_row[] get_results_for_concrete_design_governing_internal_forces_by_member_set_representative_ends(object_location[] object_locations) {
            // Type names must match the explicit method exactly; only this request type is
            // accepted by the call below.
            get_results_for_concrete_design_governing_internal_forces_by_member_set_representative_endsRequest inValue = new get_results_for_concrete_design_governing_internal_forces_by_member_set_representative_endsRequest();
            inValue.object_locations = object_locations;
            // Whatever value holds, null included, is what the caller receives; there is no
            // fallback to an empty array.
            return ((IRfemModel)(this)).get_results_for_concrete_design_governing_internal_forces_by_member_set_representative_ends(inValue).value;
        }

        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_governing_internal_forces_by_nodeResponse IRfemModel.get_results_for_concrete_design_governing_internal_forces_by_node(get_results_for_concrete_design_governing_internal_forces_by_nodeRequest request) {
            // Node results use the same channel and the same forwarding as the member and surface
            // operations.
            return base.Channel.get_results_for_concrete_design_governing_internal_forces_by_node(request);
        }
        
        /// <remarks/>
        public results_for_concrete_design_governing_internal_forces_by_node_row[] get_results_for_concrete_design_governing_internal_forces_by_node(object_location[] object_locations) {
            // The request is built fresh and dropped after the call, as in every wrapper here.
            get_results_for_concrete_design_governing_internal_forces_by_nodeRequest inValue = new get_results_for_concrete_design_governing_internal_forces_by_nodeRequest();
            inValue.object_locations = object_locations;
            // No rows are filtered by node here; any filtering by location is done by the service.
            return ((IRfemModel)(this)).get_results_for_concrete_design_governing_internal_forces_by_node(inValue).value;
        }

        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_governing_internal_forces_by_shear_wallResponse IRfemModel.get_results_for_concrete_design_governing_internal_forces_by_shear_wall(get_results_for_concrete_design_governing_internal_forces_by_shear_wallRequest request) {
            // Shear wall governing forces go through the same shared channel as the shear wall
            // design ratio queries earlier in the class.
            return base.Channel.get_results_for_concrete_design_governing_internal_forces_by_shear_wall(request);
        }
        
        /// <remarks/>
        public results_for_concrete_design_governing_internal_forces_by_shear_wall_row[] get_results_for_concrete_design_governing_internal_forces_by_shear_wall(object_location[] object_locations) {
            // Nothing but object_locations is set before sending.
            get_results_for_concrete_design_governing_internal_forces_by_shear_wallRequest inValue = new get_results_for_concrete_design_governing_internal_forces_by_shear_wallRequest();
            inValue.object_locations = object_locations;
            // A faulted channel makes this line throw, and it keeps throwing on later calls until
            // a new client instance is created.
            return ((IRfemModel)(this)).get_results_for_concrete_design_governing_internal_forces_by_shear_wall(inValue).value;
        }

        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_governing_internal_forces_by_shear_wall_endsResponse IRfemModel.get_results_for_concrete_design_governing_internal_forces_by_shear_wall_ends(get_results_for_concrete_design_governing_internal_forces_by_shear_wall_endsRequest request) {
            // A thin forward with no state of its own; its result depends only on the request and
            // the service.
            return base.Channel.get_results_for_concrete_design_governing_internal_forces_by_shear_wall_ends(request);
        }
        
        /// <remarks/>
        public results_for_concrete_design_governing_internal_forces_by_shear_wall_ends_row[] get_results_for_concrete_design_governing_internal_forces_by_shear_wall_ends(object_location[] object_locations) {
            // Separate request type from the plain shear wall query, so the two ends and non-ends
            // operations cannot be swapped.
            get_results_for_concrete_design_governing_internal_forces_by_shear_wall_endsRequest inValue = new get_results_for_concrete_design_governing_internal_forces_by_shear_wall_endsRequest();
            inValue.object_locations = object_locations;
            // The array returned belongs to the deserialized response; changing it does not affect
            // the service.
            return ((IRfemModel)(this)).get_results_for_concrete_design_governing_internal_forces_by_shear_wall_ends(inValue).value;
        }

        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_governing_internal_forces_by_surfaceResponse IRfemModel.get_results_for_concrete_design_governing_internal_forces_by_surface(get_results_for_concrete_design_governing_internal_forces_by_surfaceRequest request) {
            // Surface governing forces follow the same request and response forwarding as every
            // other operation in this class.
            return base.Channel.get_results_for_concrete_design_governing_internal_forces_by_surface(request);
        }
        
        /// <remarks/>
        public results_for_concrete_design_governing_internal_forces_by_surface_row[] get_results_for_concrete_design_governing_internal_forces_by_surface(object_location[] object_locations) {
            // The request's only input is the location array below; no other parameter reaches the
            // service from this overload.
            get_results_for_concrete_design_governing_internal_forces_by_surfaceRequest inValue = new get_results_for_concrete_design_governing_internal_forces_by_surfaceRequest();
            inValue.object_locations = object_locations;
            // An empty result reaches the caller as whatever value holds, which may be null or an
            // empty array.
            return ((IRfemModel)(this)).get_results_for_concrete_design_governing_internal_forces_by_surface(inValue).value;
        }

        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_governing_internal_forces_by_surface_setResponse IRfemModel.get_results_for_concrete_design_governing_internal_forces_by_surface_set(get_results_for_concrete_design_governing_internal_forces_by_surface_setRequest request) {
            // Surface set queries use their own request and response types but the same shared
            // channel.
            return base.Channel.get_results_for_concrete_design_governing_internal_forces_by_surface_set(request);
        }
        
        /// <remarks/>
        public results_for_concrete_design_governing_internal_forces_by_surface_set_row[] get_results_for_concrete_design_governing_internal_forces_by_surface_set(object_location[] object_locations) {
            // A caller-owned array becomes the request's field for the length of the call; it is
            // not copied first.
            get_results_for_concrete_design_governing_internal_forces_by_surface_setRequest inValue = new get_results_for_concrete_design_governing_internal_forces_by_surface_setRequest();
            inValue.object_locations = object_locations;
            // Exceptions and empty results pass through unchanged, as in every wrapper in this
            // class.
            return ((IRfemModel)(this)).get_results_for_concrete_design_governing_internal_forces_by_surface_set(inValue).value;
        }

        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_governing_loadingResponse IRfemModel.get_results_for_concrete_design_governing_loading(get_results_for_concrete_design_governing_loadingRequest request) {
            // Returns the full governing loading response straight from the channel; nothing in
            // this file reads its contents.
            return base.Channel.get_results_for_concrete_design_governing_loading(request);
        }
    }
}

#pragma warning restore 1591
