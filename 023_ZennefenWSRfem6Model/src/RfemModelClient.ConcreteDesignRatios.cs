/*
 * Turns typed result queries into request and response messages for the IRfemModel service
 * contract, one method pair per query. Each public method takes an array of object_location
 * values, puts it in a new request object, and calls the matching explicit interface
 * implementation through a cast to IRfemModel. That implementation hands the request to
 * base.Channel, the proxy that ClientBase<IRfemModel> keeps and every method here shares. The
 * response comes back the same way, and the public method returns only its value array of result
 * rows. No call depends on another, so the methods can be called in any order.
 */
namespace Zennefen.WS.Rfem6.Model {
    public partial class RfemModelClient : System.ServiceModel.ClientBase<Zennefen.WS.Rfem6.Model.IRfemModel>, Zennefen.WS.Rfem6.Model.IRfemModel {
        
        /// <summary>
        /// Explicit interface implementation, so it can only be reached through an IRfemModel
        /// reference. The EditorBrowsable Advanced attribute keeps it out of default completion
        /// lists, which leaves the array-based overload below as the visible entry point.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_design_strips_by_loadingResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_design_ratios_design_strips_by_loading(Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_design_strips_by_loadingRequest request) {
            // base.Channel is the proxy held by ClientBase<IRfemModel>, shared by every method in
            // this class. The call blocks until a reply arrives or the binding times out, and
            // service faults or communication errors are not caught here.
            return base.Channel.get_results_for_concrete_design_design_ratios_design_strips_by_loading(request);
        }
        
        /// <summary>
        /// Public entry point for design strip rows by loading. It hides the message types: callers
        /// pass a plain array and get a plain row array back.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_concrete_design_design_ratios_design_strips_by_loading_row[] get_results_for_concrete_design_design_ratios_design_strips_by_loading(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            // A new request object is built on each call, so two calls never share or overwrite
            // each other's request.
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_design_strips_by_loadingRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_design_strips_by_loadingRequest();
            // The array reference is stored as given, without a copy or a null check, so whatever
            // the caller passed is what the request carries.
            inValue.object_locations = object_locations;
            // The cast to IRfemModel is required because the explicit implementation above is not
            // visible through this. Without the cast, overload resolution sees only the array
            // overload, the request type does not convert, and the code would not compile.
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_design_strips_by_loadingResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_design_ratios_design_strips_by_loading(inValue);
            // Only the value field of the response is returned. The rows are not sorted, filtered
            // or copied, so the caller gets the array the response holds.
            return retVal.value;
        }
        
        /// <summary>
        /// Message-level form of the design strips by location query, kept for callers that hold an
        /// IRfemModel reference and build the request themselves.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_design_strips_by_locationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_design_ratios_design_strips_by_location(Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_design_strips_by_locationRequest request) {
            // Same shared channel as every other call here, so if the channel faults, later calls
            // through this client fail as well.
            return base.Channel.get_results_for_concrete_design_design_ratios_design_strips_by_location(request);
        }
        
        /// <summary>
        /// For example, an array of two object_location entries produces one request carrying both
        /// entries, so the service is contacted once rather than twice.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_concrete_design_design_ratios_design_strips_by_location_row[] get_results_for_concrete_design_design_ratios_design_strips_by_location(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_design_strips_by_locationRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_design_strips_by_locationRequest();
            // The caller's array goes into the request unchanged, so its length and order are
            // exactly what the service receives.
            inValue.object_locations = object_locations;
            // Goes through the interface cast so that a subclass or caller working at the message
            // level and this wrapper both reach the same channel call.
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_design_strips_by_locationResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_design_ratios_design_strips_by_location(inValue);
            // The wrapper returns the row array without inspecting it, so an empty result stays
            // empty and is not replaced by anything else.
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit implementation for the design strips by material query, which forwards the
        /// request object unchanged and returns the response unchanged.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_design_strips_by_materialResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_design_ratios_design_strips_by_material(Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_design_strips_by_materialRequest request) {
            // No retry or error handling is added, so any exception thrown by the channel reaches
            // the caller of the public overload.
            return base.Channel.get_results_for_concrete_design_design_ratios_design_strips_by_material(request);
        }
        
        /// <summary>
        /// Wraps the design strips by material query. Its shape matches the other public methods in
        /// this class: array in, array out.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_concrete_design_design_ratios_design_strips_by_material_row[] get_results_for_concrete_design_design_ratios_design_strips_by_material(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            // The request is created empty and only object_locations is set before sending.
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_design_strips_by_materialRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_design_strips_by_materialRequest();
            inValue.object_locations = object_locations;
            // The response object is used only to read its value, and it is not kept after the
            // method returns.
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_design_strips_by_materialResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_design_ratios_design_strips_by_material(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Message-level entry for design strip rows by section, hidden from default completion by
        /// the Advanced attribute.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_design_strips_by_sectionResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_design_ratios_design_strips_by_section(Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_design_strips_by_sectionRequest request) {
            // Sends the request as it is and returns the reply object, with no change to either.
            return base.Channel.get_results_for_concrete_design_design_ratios_design_strips_by_section(request);
        }
        
        /// <summary>
        /// Design strip rows by section. With one location in the array, one request and one round
        /// trip result, and the service's rows for it come back as a single array.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_concrete_design_design_ratios_design_strips_by_section_row[] get_results_for_concrete_design_design_ratios_design_strips_by_section(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_design_strips_by_sectionRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_design_strips_by_sectionRequest();
            // The only field filled in on the request, which makes the location list the sole
            // input the query passes on.
            inValue.object_locations = object_locations;
            // The channel call happens here, inside the explicit implementation that this cast
            // selects.
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_design_strips_by_sectionResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_design_ratios_design_strips_by_section(inValue);
            // The value is returned directly, so a caller that needs a stable copy has to make
            // one.
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit form of the member representatives by construction stage query. It is used by
        /// the wrapper below through an interface cast.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_representatives_by_construction_stageResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_design_ratios_member_representatives_by_construction_stage(Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_representatives_by_construction_stageRequest request) {
            // Synchronous call on the shared proxy, and the calling thread waits here until a
            // reply or an exception arrives.
            return base.Channel.get_results_for_concrete_design_design_ratios_member_representatives_by_construction_stage(request);
        }
        
        /// <summary>
        /// Array-based wrapper for member representative rows grouped by construction stage.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_concrete_design_design_ratios_member_representatives_by_construction_stage_row[] get_results_for_concrete_design_design_ratios_member_representatives_by_construction_stage(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            // Each call gets its own request instance, so the object cannot leak state from an
            // earlier query.
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_representatives_by_construction_stageRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_representatives_by_construction_stageRequest();
            // The reference is handed over, not cloned, so the request and the caller point at the
            // same array during the call.
            inValue.object_locations = object_locations;
            // Calling through IRfemModel keeps one path to the channel for both the message and
            // the array forms of this query.
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_representatives_by_construction_stageResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_design_ratios_member_representatives_by_construction_stage(inValue);
            // Returns the rows in the order the response holds them. The wrapper adds no ordering
            // of its own.
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member representatives by design situation implementation, reachable only
        /// through the interface type.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_representatives_by_design_situationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_design_ratios_member_representatives_by_design_situation(Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_representatives_by_design_situationRequest request) {
            // The channel proxy serializes the request and deserializes the reply, so this line is
            // where transport errors surface.
            return base.Channel.get_results_for_concrete_design_design_ratios_member_representatives_by_design_situation(request);
        }
        
        /// <summary>
        /// For example, passing three locations sends all three in a single request, and the row
        /// array that comes back is returned in full.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_concrete_design_design_ratios_member_representatives_by_design_situation_row[] get_results_for_concrete_design_design_ratios_member_representatives_by_design_situation(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_representatives_by_design_situationRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_representatives_by_design_situationRequest();
            // Stores the locations on the request, which holds no other data from this method.
            inValue.object_locations = object_locations;
            // Without this cast the line would resolve to the array overload, which has no
            // overload taking the request type, and would not compile.
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_representatives_by_design_situationResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_design_ratios_member_representatives_by_design_situation(inValue);
            // Hands back the response's value field and discards the rest of the response object.
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit implementation of the member representatives by loading query, kept out of
        /// default editor completion lists.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_representatives_by_loadingResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_design_ratios_member_representatives_by_loading(Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_representatives_by_loadingRequest request) {
            // Direct pass-through to the shared channel, with no caching, so repeating a call
            // repeats the round trip.
            return base.Channel.get_results_for_concrete_design_design_ratios_member_representatives_by_loading(request);
        }
        
        /// <summary>
        /// Array wrapper for member representative rows by loading. It performs exactly one channel
        /// call per invocation.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_concrete_design_design_ratios_member_representatives_by_loading_row[] get_results_for_concrete_design_design_ratios_member_representatives_by_loading(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_representatives_by_loadingRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_representatives_by_loadingRequest();
            // Whatever array was passed, empty or not, is placed in the request as is.
            inValue.object_locations = object_locations;
            // Routes through the explicit implementation, so the array and message forms of the
            // query behave the same.
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_representatives_by_loadingResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_design_ratios_member_representatives_by_loading(inValue);
            // Result rows are returned without post-processing.
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member representatives by location implementation that forwards the request
        /// unchanged.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_representatives_by_locationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_design_ratios_member_representatives_by_location(Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_representatives_by_locationRequest request) {
            // Blocking call on the ClientBase proxy, and it shares that proxy's open or faulted
            // state with every other method.
            return base.Channel.get_results_for_concrete_design_design_ratios_member_representatives_by_location(request);
        }
        
        /// <summary>
        /// Returns member representative rows by location for the given locations in a single
        /// request.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_concrete_design_design_ratios_member_representatives_by_location_row[] get_results_for_concrete_design_design_ratios_member_representatives_by_location(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_representatives_by_locationRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_representatives_by_locationRequest();
            // Sets the only input of the query. The request type carries the array to the service.
            inValue.object_locations = object_locations;
            // The interface cast is what makes the explicit implementation callable from inside
            // the class.
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_representatives_by_locationResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_design_ratios_member_representatives_by_location(inValue);
            // The response wrapper is unpacked here, so callers never see the response type.
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit form of the member representatives by material query, hidden by the Advanced
        /// attribute from default completion.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_representatives_by_materialResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_design_ratios_member_representatives_by_material(Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_representatives_by_materialRequest request) {
            // Any fault the service sends back is raised from this line and is not handled within
            // the class.
            return base.Channel.get_results_for_concrete_design_design_ratios_member_representatives_by_material(request);
        }
        
        /// <summary>
        /// Array-based wrapper for member representative rows by material, built the same way as
        /// the other wrappers: new request, interface call, value returned.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_concrete_design_design_ratios_member_representatives_by_material_row[] get_results_for_concrete_design_design_ratios_member_representatives_by_material(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_representatives_by_materialRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_representatives_by_materialRequest();
            // Passes the caller's array by reference into the new request.
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_representatives_by_materialResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_design_ratios_member_representatives_by_material(inValue);
            // The rows come back exactly as the response delivered them.
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member representatives by member representative implementation, reachable
        /// through IRfemModel only.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_representatives_by_member_representativeResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_design_ratios_member_representatives_by_member_representative(Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_representatives_by_member_representativeRequest request) {
            // Forwards to the channel without touching the request, so the caller controls every
            // field of it.
            return base.Channel.get_results_for_concrete_design_design_ratios_member_representatives_by_member_representative(request);
        }
        
        /// <summary>
        /// For example, a caller with an array of four locations gets one request and one row array
        /// back, not four separate results.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_concrete_design_design_ratios_member_representatives_by_member_representative_row[] get_results_for_concrete_design_design_ratios_member_representatives_by_member_representative(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_representatives_by_member_representativeRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_representatives_by_member_representativeRequest();
            // The array is attached to the request, and nothing else about the query is set here.
            inValue.object_locations = object_locations;
            // Calls the interface method, which the cast requires because explicit implementations
            // are not members of this in overload resolution.
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_representatives_by_member_representativeResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_design_ratios_member_representatives_by_member_representative(inValue);
            // Returns the response value unchanged.
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit implementation of member representatives by section, used when the request
        /// object is built by the caller.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_representatives_by_sectionResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_design_ratios_member_representatives_by_section(Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_representatives_by_sectionRequest request) {
            // One round trip on the shared channel per call.
            return base.Channel.get_results_for_concrete_design_design_ratios_member_representatives_by_section(request);
        }
        
        /// <summary>
        /// Wraps the member representatives by section query for callers that only have an
        /// object_location array.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_concrete_design_design_ratios_member_representatives_by_section_row[] get_results_for_concrete_design_design_ratios_member_representatives_by_section(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            // A fresh request on each call keeps concurrent callers from sharing message objects.
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_representatives_by_sectionRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_representatives_by_sectionRequest();
            inValue.object_locations = object_locations;
            // Same cast-and-call pattern as the other wrappers, leading to the channel call in the
            // explicit method.
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_representatives_by_sectionResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_design_ratios_member_representatives_by_section(inValue);
            // Only the row array leaves the method.
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member set representatives by construction stage implementation, hidden from
        /// default completion lists.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_set_representatives_by_construction_stageResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_design_ratios_member_set_representatives_by_construction_stage(Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_set_representatives_by_construction_stageRequest request) {
            // Passes the request straight to the channel, and exceptions from the transport or the
            // service propagate unchanged.
            return base.Channel.get_results_for_concrete_design_design_ratios_member_set_representatives_by_construction_stage(request);
        }
        
        /// <summary>
        /// Array wrapper for member set representative rows by construction stage.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_concrete_design_design_ratios_member_set_representatives_by_construction_stage_row[] get_results_for_concrete_design_design_ratios_member_set_representatives_by_construction_stage(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_set_representatives_by_construction_stageRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_set_representatives_by_construction_stageRequest();
            // The location array is stored by reference in the request.
            inValue.object_locations = object_locations;
            // The interface cast is needed to reach the explicit implementation. It also keeps
            // both forms of the query on one code path.
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_set_representatives_by_construction_stageResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_design_ratios_member_set_representatives_by_construction_stage(inValue);
            // The value array is returned without copying, sorting or filtering.
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit implementation of member set representatives by design situation, reachable
        /// only through IRfemModel.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_set_representatives_by_design_situationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_design_ratios_member_set_representatives_by_design_situation(Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_set_representatives_by_design_situationRequest request) {
            // Synchronous call on the proxy that ClientBase creates for this client.
            return base.Channel.get_results_for_concrete_design_design_ratios_member_set_representatives_by_design_situation(request);
        }
        
        /// <summary>
        /// For example, passing an empty array still sends one request, and the wrapper returns
        /// whatever value the response holds.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_concrete_design_design_ratios_member_set_representatives_by_design_situation_row[] get_results_for_concrete_design_design_ratios_member_set_representatives_by_design_situation(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_set_representatives_by_design_situationRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_set_representatives_by_design_situationRequest();
            // No validation happens before the array is placed in the request.
            inValue.object_locations = object_locations;
            // This call goes through the explicit method above, which owns the only contact with
            // the channel.
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_set_representatives_by_design_situationResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_design_ratios_member_set_representatives_by_design_situation(inValue);
            // The result rows are returned exactly as received.
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member set representatives by loading implementation, forwarding the request
        /// unchanged.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_set_representatives_by_loadingResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_design_ratios_member_set_representatives_by_loading(Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_set_representatives_by_loadingRequest request) {
            // No retry is made, so a timeout or communication error here is raised to the caller
            // at once.
            return base.Channel.get_results_for_concrete_design_design_ratios_member_set_representatives_by_loading(request);
        }
        
        /// <summary>
        /// Array wrapper for member set representative rows by loading, with one channel call per
        /// invocation.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_concrete_design_design_ratios_member_set_representatives_by_loading_row[] get_results_for_concrete_design_design_ratios_member_set_representatives_by_loading(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_set_representatives_by_loadingRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_set_representatives_by_loadingRequest();
            // Attaches the caller's locations to the new request.
            inValue.object_locations = object_locations;
            // Uses the interface cast because the matching request-based method is explicit.
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_set_representatives_by_loadingResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_design_ratios_member_set_representatives_by_loading(inValue);
            // Returns the rows from the response and drops the response object.
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member set representatives by location implementation, kept out of default
        /// completion by the Advanced attribute.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_set_representatives_by_locationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_design_ratios_member_set_representatives_by_location(Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_set_representatives_by_locationRequest request) {
            // Shares the channel with every other query in the class, so channel state affects
            // this call too.
            return base.Channel.get_results_for_concrete_design_design_ratios_member_set_representatives_by_location(request);
        }
        
        /// <summary>
        /// Member set representative rows by location for the given array of locations.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_concrete_design_design_ratios_member_set_representatives_by_location_row[] get_results_for_concrete_design_design_ratios_member_set_representatives_by_location(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_set_representatives_by_locationRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_set_representatives_by_locationRequest();
            // The request carries exactly the array passed in, with the same length and order.
            inValue.object_locations = object_locations;
            // Dispatches through the explicit implementation by casting this to IRfemModel.
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_set_representatives_by_locationResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_design_ratios_member_set_representatives_by_location(inValue);
            // The unwrapped value is the method's only output.
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit form of the member set representatives by material query, reachable only
        /// through the interface.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_set_representatives_by_materialResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_design_ratios_member_set_representatives_by_material(Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_set_representatives_by_materialRequest request) {
            // Forwards to the channel, and this line is where the network call happens.
            return base.Channel.get_results_for_concrete_design_design_ratios_member_set_representatives_by_material(request);
        }
        
        /// <summary>
        /// For example, a single-element array yields one request and one round trip, and the
        /// caller receives the row array from that one reply.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_concrete_design_design_ratios_member_set_representatives_by_material_row[] get_results_for_concrete_design_design_ratios_member_set_representatives_by_material(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_set_representatives_by_materialRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_set_representatives_by_materialRequest();
            // Puts the location array into the request without cloning it.
            inValue.object_locations = object_locations;
            // Calls through the interface, since the request overload is not visible on this
            // directly.
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_set_representatives_by_materialResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_design_ratios_member_set_representatives_by_material(inValue);
            // Returns the rows untouched.
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member set representatives by member set representative implementation, used by
        /// the wrapper below.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_set_representatives_by_member_set_representativeResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_design_ratios_member_set_representatives_by_member_set_representative(Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_set_representatives_by_member_set_representativeRequest request) {
            // Blocks until the reply arrives, and errors are not caught here.
            return base.Channel.get_results_for_concrete_design_design_ratios_member_set_representatives_by_member_set_representative(request);
        }
        
        /// <summary>
        /// Array wrapper for member set representative rows grouped by member set representative.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_concrete_design_design_ratios_member_set_representatives_by_member_set_representative_row[] get_results_for_concrete_design_design_ratios_member_set_representatives_by_member_set_representative(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_set_representatives_by_member_set_representativeRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_set_representatives_by_member_set_representativeRequest();
            // The only request field set, so all query input comes from this array.
            inValue.object_locations = object_locations;
            // The cast routes the call to the explicit method that owns the channel call.
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_set_representatives_by_member_set_representativeResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_design_ratios_member_set_representatives_by_member_set_representative(inValue);
            // The response's value field is returned directly.
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member set representatives by section implementation, hidden from default
        /// completion lists.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_set_representatives_by_sectionResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_design_ratios_member_set_representatives_by_section(Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_set_representatives_by_sectionRequest request) {
            // Hands the request object to the shared channel and returns the reply object.
            return base.Channel.get_results_for_concrete_design_design_ratios_member_set_representatives_by_section(request);
        }
        
        /// <summary>
        /// Wraps the member set representatives by section query: array in, one request, row array
        /// out.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_concrete_design_design_ratios_member_set_representatives_by_section_row[] get_results_for_concrete_design_design_ratios_member_set_representatives_by_section(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_set_representatives_by_sectionRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_set_representatives_by_sectionRequest();
            // The caller's array reference is placed in the request.
            inValue.object_locations = object_locations;
            // Needed cast: without it the call would bind to this array overload and fail to
            // compile.
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_member_set_representatives_by_sectionResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_design_ratios_member_set_representatives_by_section(inValue);
            // Rows are returned in response order.
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit members by construction stage implementation, reachable through IRfemModel
        /// only.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_members_by_construction_stageResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_design_ratios_members_by_construction_stage(Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_members_by_construction_stageRequest request) {
            // One synchronous round trip on the shared ClientBase channel.
            return base.Channel.get_results_for_concrete_design_design_ratios_members_by_construction_stage(request);
        }
        
        /// <summary>
        /// Array wrapper for member rows by construction stage.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_concrete_design_design_ratios_members_by_construction_stage_row[] get_results_for_concrete_design_design_ratios_members_by_construction_stage(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            // A new request per call, never reused across calls.
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_members_by_construction_stageRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_members_by_construction_stageRequest();
            // Stores the array by reference, with no null check in this method.
            inValue.object_locations = object_locations;
            // Interface call into the explicit implementation above.
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_members_by_construction_stageResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_design_ratios_members_by_construction_stage(inValue);
            // Returns the value array from the response, unchanged.
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit members by design situation implementation, forwarding the request unchanged.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_members_by_design_situationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_design_ratios_members_by_design_situation(Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_members_by_design_situationRequest request) {
            // Exceptions from the service or transport surface on this line and propagate to the
            // caller.
            return base.Channel.get_results_for_concrete_design_design_ratios_members_by_design_situation(request);
        }
        
        /// <summary>
        /// For example, five locations in the array travel in one request, and the reply's rows for
        /// them are returned together.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_concrete_design_design_ratios_members_by_design_situation_row[] get_results_for_concrete_design_design_ratios_members_by_design_situation(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_members_by_design_situationRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_members_by_design_situationRequest();
            // The locations are the request's only input from this method.
            inValue.object_locations = object_locations;
            // The cast selects the explicit method, since it is not reachable through this.
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_members_by_design_situationResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_design_ratios_members_by_design_situation(inValue);
            // The result array is returned without copying.
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit members by loading implementation, hidden by the Advanced attribute.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_members_by_loadingResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_design_ratios_members_by_loading(Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_members_by_loadingRequest request) {
            // Sends the request on the shared proxy and returns its reply.
            return base.Channel.get_results_for_concrete_design_design_ratios_members_by_loading(request);
        }
        
        /// <summary>
        /// Array wrapper for member rows by loading.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_concrete_design_design_ratios_members_by_loading_row[] get_results_for_concrete_design_design_ratios_members_by_loading(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_members_by_loadingRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_members_by_loadingRequest();
            // The caller's array goes into the request as given.
            inValue.object_locations = object_locations;
            // Goes through IRfemModel so the array and message forms share one channel path.
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_members_by_loadingResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_design_ratios_members_by_loading(inValue);
            // Only the row array is returned to the caller.
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit members by location implementation, reachable only through the interface.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_members_by_locationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_design_ratios_members_by_location(Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_members_by_locationRequest request) {
            // Blocking channel call with no retry.
            return base.Channel.get_results_for_concrete_design_design_ratios_members_by_location(request);
        }
        
        /// <summary>
        /// Member rows by location for the given object_location array, one request per call.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_concrete_design_design_ratios_members_by_location_row[] get_results_for_concrete_design_design_ratios_members_by_location(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_members_by_locationRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_members_by_locationRequest();
            // The array is attached without validation or copying.
            inValue.object_locations = object_locations;
            // Interface cast required to reach the explicit method.
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_members_by_locationResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_design_ratios_members_by_location(inValue);
            // Returns the response rows as they arrived.
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit members by material implementation, kept out of default completion.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_members_by_materialResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_design_ratios_members_by_material(Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_members_by_materialRequest request) {
            // Forwards on the shared channel, so a faulted channel makes this call fail too.
            return base.Channel.get_results_for_concrete_design_design_ratios_members_by_material(request);
        }
        
        /// <summary>
        /// Array wrapper for member rows by material.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_concrete_design_design_ratios_members_by_material_row[] get_results_for_concrete_design_design_ratios_members_by_material(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_members_by_materialRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_members_by_materialRequest();
            // Sets the request's locations from the argument.
            inValue.object_locations = object_locations;
            // Calls the explicit method through the interface cast.
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_members_by_materialResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_design_ratios_members_by_material(inValue);
            // The value field is the whole result of the method.
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit members by member implementation, used by the wrapper below.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_members_by_memberResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_design_ratios_members_by_member(Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_members_by_memberRequest request) {
            // Sends the request and waits for the reply on the ClientBase channel.
            return base.Channel.get_results_for_concrete_design_design_ratios_members_by_member(request);
        }
        
        /// <summary>
        /// For example, two locations naming different members are sent together in one request,
        /// and the combined rows come back as one array.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_concrete_design_design_ratios_members_by_member_row[] get_results_for_concrete_design_design_ratios_members_by_member(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_members_by_memberRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_members_by_memberRequest();
            // Stores the array on the request by reference.
            inValue.object_locations = object_locations;
            // Cast to IRfemModel routes the call to the explicit implementation.
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_members_by_memberResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_design_ratios_members_by_member(inValue);
            // Rows are returned without post-processing.
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit members by member set implementation, hidden by the Advanced attribute.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_members_by_member_setResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_design_ratios_members_by_member_set(Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_members_by_member_setRequest request) {
            // Pass-through to the shared channel, and faults propagate unchanged.
            return base.Channel.get_results_for_concrete_design_design_ratios_members_by_member_set(request);
        }
        
        /// <summary>
        /// Array wrapper for member rows by member set.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_concrete_design_design_ratios_members_by_member_set_row[] get_results_for_concrete_design_design_ratios_members_by_member_set(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_members_by_member_setRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_members_by_member_setRequest();
            // The request carries the caller's array unchanged.
            inValue.object_locations = object_locations;
            // The interface call reaches the explicit method and through it the channel.
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_members_by_member_setResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_design_ratios_members_by_member_set(inValue);
            // Returns the response's value array.
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit members by section implementation, reachable only through IRfemModel.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_members_by_sectionResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_design_ratios_members_by_section(Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_members_by_sectionRequest request) {
            // One blocking round trip per call on the shared proxy.
            return base.Channel.get_results_for_concrete_design_design_ratios_members_by_section(request);
        }
        
        /// <summary>
        /// Array wrapper for member rows by section.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_concrete_design_design_ratios_members_by_section_row[] get_results_for_concrete_design_design_ratios_members_by_section(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_members_by_sectionRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_members_by_sectionRequest();
            // Places the location array in the new request.
            inValue.object_locations = object_locations;
            // The cast is required since the request overload is an explicit implementation.
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_members_by_sectionResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_design_ratios_members_by_section(inValue);
            // Result rows are returned directly.
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit nodes by construction stage implementation, hidden from default completion
        /// lists.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_nodes_by_construction_stageResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_design_ratios_nodes_by_construction_stage(Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_nodes_by_construction_stageRequest request) {
            // Forwards the request to the shared ClientBase channel without change.
            return base.Channel.get_results_for_concrete_design_design_ratios_nodes_by_construction_stage(request);
        }
        
        /// <summary>
        /// Array wrapper for node rows by construction stage.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_concrete_design_design_ratios_nodes_by_construction_stage_row[] get_results_for_concrete_design_design_ratios_nodes_by_construction_stage(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_nodes_by_construction_stageRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_nodes_by_construction_stageRequest();
            // The array goes into the request by reference, with no copy.
            inValue.object_locations = object_locations;
            // Routes through the explicit implementation via the interface cast.
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_nodes_by_construction_stageResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_design_ratios_nodes_by_construction_stage(inValue);
            // Returns the rows in response order.
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit nodes by design situation implementation, reachable only through the interface.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_nodes_by_design_situationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_design_ratios_nodes_by_design_situation(Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_nodes_by_design_situationRequest request) {
            // Synchronous call, and errors from the service or transport are not caught.
            return base.Channel.get_results_for_concrete_design_design_ratios_nodes_by_design_situation(request);
        }
        
        /// <summary>
        /// For example, one location yields one request and one reply, and the row array from that
        /// reply is returned.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_concrete_design_design_ratios_nodes_by_design_situation_row[] get_results_for_concrete_design_design_ratios_nodes_by_design_situation(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_nodes_by_design_situationRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_nodes_by_design_situationRequest();
            // The request's only input from this method is the location array.
            inValue.object_locations = object_locations;
            // Calls the explicit method, which the interface cast makes accessible.
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_nodes_by_design_situationResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_design_ratios_nodes_by_design_situation(inValue);
            // The value array is returned without copying or filtering.
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit nodes by loading implementation, kept out of default completion by the Advanced
        /// attribute.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_nodes_by_loadingResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_design_ratios_nodes_by_loading(Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_nodes_by_loadingRequest request) {
            // Shares the single channel with the other queries here.
            return base.Channel.get_results_for_concrete_design_design_ratios_nodes_by_loading(request);
        }
        
        /// <summary>
        /// Array wrapper for node rows by loading.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_concrete_design_design_ratios_nodes_by_loading_row[] get_results_for_concrete_design_design_ratios_nodes_by_loading(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_nodes_by_loadingRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_nodes_by_loadingRequest();
            // Stores the caller's array in the request.
            inValue.object_locations = object_locations;
            // Interface cast required to reach the request-based overload.
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_nodes_by_loadingResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_design_ratios_nodes_by_loading(inValue);
            // Only the row array leaves the method.
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit nodes by material implementation, forwarding the request unchanged.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_nodes_by_materialResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_design_ratios_nodes_by_material(Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_nodes_by_materialRequest request) {
            // Blocking call on the shared proxy, and any exception propagates.
            return base.Channel.get_results_for_concrete_design_design_ratios_nodes_by_material(request);
        }
        
        /// <summary>
        /// Array wrapper for node rows by material.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_concrete_design_design_ratios_nodes_by_material_row[] get_results_for_concrete_design_design_ratios_nodes_by_material(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_nodes_by_materialRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_nodes_by_materialRequest();
            // The request holds the caller's array unchanged.
            inValue.object_locations = object_locations;
            // Dispatches to the explicit implementation through IRfemModel.
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_nodes_by_materialResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_design_ratios_nodes_by_material(inValue);
            // Returns the response value as is.
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit nodes by node implementation, reachable only through the interface.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_nodes_by_nodeResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_design_ratios_nodes_by_node(Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_nodes_by_nodeRequest request) {
            // One round trip on the ClientBase channel per call.
            return base.Channel.get_results_for_concrete_design_design_ratios_nodes_by_node(request);
        }
        
        /// <summary>
        /// For example, three node locations are sent in one request, and the rows the reply
        /// carries for them come back in one array.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_concrete_design_design_ratios_nodes_by_node_row[] get_results_for_concrete_design_design_ratios_nodes_by_node(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_nodes_by_nodeRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_nodes_by_nodeRequest();
            // Attaches the array to the new request by reference.
            inValue.object_locations = object_locations;
            // The cast selects the explicit method, which owns the channel call.
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_nodes_by_nodeResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_design_ratios_nodes_by_node(inValue);
            // Rows are returned without change.
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit nodes by surface implementation, hidden from default completion lists.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_nodes_by_surfaceResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_design_ratios_nodes_by_surface(Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_nodes_by_surfaceRequest request) {
            // Forwards to the shared channel, so a faulted channel makes this call fail.
            return base.Channel.get_results_for_concrete_design_design_ratios_nodes_by_surface(request);
        }
        
        /// <summary>
        /// Array wrapper for node rows by surface.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_concrete_design_design_ratios_nodes_by_surface_row[] get_results_for_concrete_design_design_ratios_nodes_by_surface(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_nodes_by_surfaceRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_nodes_by_surfaceRequest();
            // The location array is the request's only input set here.
            inValue.object_locations = object_locations;
            // Interface call into the explicit implementation.
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_nodes_by_surfaceResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_design_ratios_nodes_by_surface(inValue);
            // Returns the response rows directly.
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit nodes by thickness implementation, reachable only through IRfemModel.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_nodes_by_thicknessResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_design_ratios_nodes_by_thickness(Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_nodes_by_thicknessRequest request) {
            // Synchronous pass-through with no error handling.
            return base.Channel.get_results_for_concrete_design_design_ratios_nodes_by_thickness(request);
        }
        
        /// <summary>
        /// Array wrapper for node rows by thickness, with one channel call per invocation.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_concrete_design_design_ratios_nodes_by_thickness_row[] get_results_for_concrete_design_design_ratios_nodes_by_thickness(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_nodes_by_thicknessRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_nodes_by_thicknessRequest();
            // Places the caller's array in the request without copying.
            inValue.object_locations = object_locations;
            // Interface cast needed to reach the explicit request-based method.
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_nodes_by_thicknessResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_design_ratios_nodes_by_thickness(inValue);
            // The response's value array is the result.
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit shear walls by construction stage implementation. It takes a caller-built
        /// request and is reachable only through an IRfemModel reference.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_shear_walls_by_construction_stageResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_design_ratios_shear_walls_by_construction_stage(Zennefen.WS.Rfem6.Model.get_results_for_concrete_design_design_ratios_shear_walls_by_construction_stageRequest request) {
            // Hands the request to the shared ClientBase channel and returns the reply object
            // unchanged. Any exception the call raises propagates to the caller.
            return base.Channel.get_results_for_concrete_design_design_ratios_shear_walls_by_construction_stage(request);
        }
    }
}
