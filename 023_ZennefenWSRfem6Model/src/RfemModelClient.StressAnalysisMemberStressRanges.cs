/*
 * Fetches stress-range result tables from the remote model service for deep beams, member
 * representatives, member set representatives, members and shear walls, each returned as an array
 * of row objects. Operations use two layers. An explicit IRfemModel implementation hands a request
 * object straight to the WCF channel from ClientBase, and a public method builds that request from
 * an object_location array, calls through the interface and unwraps the response. Each call runs
 * synchronously from the public method to base.Channel to the service and back. Only the
 * ClientBase channel is shared, so calls need no set order, but the client must not be closed or
 * faulted when one is made.
 */
namespace Zennefen.WS.Rfem6.Model {
    public partial class RfemModelClient : System.ServiceModel.ClientBase<Zennefen.WS.Rfem6.Model.IRfemModel>, Zennefen.WS.Rfem6.Model.IRfemModel {
        
        /// <summary>
        /// Gets the stress-range rows for deep beams, grouped by deep beam. It builds a fresh
        /// request, sends it through the interface implementation and returns only the response's
        /// value array, so the caller never handles the request or response wrappers.
        /// </summary>
        public results_for_stress_analysis_stress_ranges_on_deep_beams_by_deep_beam_row[] get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_deep_beam(object_location[] object_locations) {
            // A new request object is made on every call, so nothing from an earlier call can
            // carry over into this one, and the client keeps no per-operation state.
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_deep_beamRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_deep_beamRequest();
            // The array reference is stored, not copied, and no null or length check is made here.
            // A null or empty array goes to the serializer and the service exactly as given, and
            // the service decides what comes back for it.
            inValue.object_locations = object_locations;
            // The cast is required because the interface member is implemented explicitly, which
            // makes it reachable only through an IRfemModel reference. Without the cast, the name
            // would bind only to this public method taking object_location[], which does not
            // accept a request object.
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_deep_beamResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_deep_beam(inValue);
            // Only the value field is passed on, and any other content of the response object is
            // dropped here. No copy is made, so the caller receives the deserialized array itself.
            return retVal.value;
        }
        
        /// <summary>
        /// EditorBrowsable Advanced only hides this member from code-completion lists in editors
        /// that honour it. It has no effect at run time, and it steers callers to the public
        /// overload below.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_design_situationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_design_situation(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_design_situationRequest request) {
            // Forwards the request unchanged to the ClientBase channel and returns the reply as
            // received. The call blocks until the reply arrives or fails; service faults surface
            // as FaultException, and transport problems surface as CommunicationException or
            // TimeoutException.
            return base.Channel.get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_design_situation(request);
        }
        
        /// <summary>
        /// Gets the deep-beam stress ranges grouped by design situation. For example, passing three
        /// locations sends one request whose object_locations holds those same three elements, and
        /// the number of rows returned is set by the service, not by the input length.
        /// </summary>
        public results_for_stress_analysis_stress_ranges_on_deep_beams_by_design_situation_row[] get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_design_situation(object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_design_situationRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_design_situationRequest();
            inValue.object_locations = object_locations;
            // This goes through the explicit implementation above rather than through base.Channel
            // directly, so any change made to that implementation also applies to this public
            // path.
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_design_situationResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_design_situation(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit interface implementations are not virtual and cannot be overridden in a derived
        /// class. To change how this call reaches the service, this body must be edited.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_locationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_location(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_locationRequest request) {
            // ClientBase creates the channel on first use and opens the client on the first call
            // if it was not opened explicitly. A call on a closed, aborted or faulted client
            // throws rather than reconnecting.
            return base.Channel.get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_location(request);
        }
        
        /// <summary>
        /// Gets the deep-beam stress ranges grouped by location. The input array chooses which
        /// objects are queried, and the row type differs from the other groupings, so arrays
        /// returned by different methods are not interchangeable.
        /// </summary>
        public results_for_stress_analysis_stress_ranges_on_deep_beams_by_location_row[] get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_location(object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_locationRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_locationRequest();
            // Assigning the array is the only input handling here. The request carries exactly the
            // caller's array, and no other field is set on it.
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_locationResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_location(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Like its siblings, this member is hidden from completion lists. Only code holding an
        /// IRfemModel reference, or the public wrapper below, reaches this body.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_materialResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_material(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_materialRequest request) {
            // Returns the channel's response object itself. A caller going through the interface
            // gets the full wrapper, while the public overload strips it down to value.
            return base.Channel.get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_material(request);
        }
        
        /// <summary>
        /// Gets the deep-beam stress ranges grouped by material, with the same build, send and
        /// unwrap steps as the other wrappers.
        /// </summary>
        public results_for_stress_analysis_stress_ranges_on_deep_beams_by_material_row[] get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_material(object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_materialRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_materialRequest();
            inValue.object_locations = object_locations;
            // If the channel throws, the exception passes through here untouched and nothing is
            // returned; this method has no retry or fallback.
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_materialResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_material(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_sectionResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_section(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_sectionRequest request) {
            // Each call makes exactly one service round trip, and earlier results are not cached
            // anywhere in this code.
            return base.Channel.get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_section(request);
        }
        
        /// <summary>
        /// Gets the deep-beam stress ranges grouped by section. An empty input array is still sent
        /// and still costs a full round trip to the service.
        /// </summary>
        public results_for_stress_analysis_stress_ranges_on_deep_beams_by_section_row[] get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_section(object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_sectionRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_sectionRequest();
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_sectionResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_section(inValue);
            // The row count is whatever the service sends back. Nothing here ties it to the number
            // of requested locations, so callers should not assume one row per location.
            return retVal.value;
        }
        
        /// <summary>
        /// The body adds no logic, so this member behaves exactly like the channel call it wraps.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_stress_pointResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_stress_point(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_stress_pointRequest request) {
            // The caller's request instance is handed to the channel as is; this method keeps no
            // reference to it after returning.
            return base.Channel.get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_stress_point(request);
        }
        
        /// <summary>
        /// Gets the deep-beam stress ranges grouped by stress point. Every deep-beam wrapper takes
        /// an object_location[] and differs from the others only in its request, response and row
        /// types.
        /// </summary>
        public results_for_stress_analysis_stress_ranges_on_deep_beams_by_stress_point_row[] get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_stress_point(object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_stress_pointRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_stress_pointRequest();
            inValue.object_locations = object_locations;
            // Trace for a two-element array: one request is created with those two elements, the
            // explicit member calls the channel once and gets one response, and its value is read
            // on the next line.
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_stress_pointResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_stress_point(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// The member-representative operations follow the same two-layer shape as the deep-beam
        /// ones, each with its own request, response and row types.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_design_situationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_design_situation(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_design_situationRequest request) {
            // The response type must match the IRfemModel declaration exactly, or this explicit
            // implementation would not compile against the interface.
            return base.Channel.get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_design_situation(request);
        }
        
        /// <summary>
        /// Gets the member-representative stress ranges grouped by design situation and returns the
        /// rows held in the response's value.
        /// </summary>
        public results_for_stress_analysis_stress_ranges_on_member_representatives_by_design_situation_row[] get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_design_situation(object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_design_situationRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_design_situationRequest();
            // Every request type used here exposes the same object_locations field, so every
            // wrapper sets its input with the same single assignment.
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_design_situationResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_design_situation(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_locationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_location(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_locationRequest request) {
            // Nothing is kept between calls in these bodies, so concurrent callers share only the
            // channel provided by ClientBase.
            return base.Channel.get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_location(request);
        }
        
        /// <summary>
        /// Gets the member-representative stress ranges grouped by location.
        /// </summary>
        public results_for_stress_analysis_stress_ranges_on_member_representatives_by_location_row[] get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_location(object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_locationRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_locationRequest();
            inValue.object_locations = object_locations;
            // The response lives only in this local; once value is returned, no reference to the
            // response remains in the client.
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_locationResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_location(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_materialResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_material(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_materialRequest request) {
            // Passes the caller's own request instance to the channel, not a copy.
            return base.Channel.get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_material(request);
        }
        
        /// <summary>
        /// Gets the member-representative stress ranges grouped by material. There is no element
        /// check, so an array containing null entries reaches the serializer unchanged.
        /// </summary>
        public results_for_stress_analysis_stress_ranges_on_member_representatives_by_material_row[] get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_material(object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_materialRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_materialRequest();
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_materialResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_material(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// This interface member groups results by the member representative itself, as opposed to
        /// by material, section, location, stress point or design situation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_member_representativeResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_member_representative(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_member_representativeRequest request) {
            return base.Channel.get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_member_representative(request);
        }
        
        /// <summary>
        /// Returns the representative-grouped rows in a row type specific to this grouping.
        /// </summary>
        public results_for_stress_analysis_stress_ranges_on_member_representatives_by_member_representative_row[] get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_member_representative(object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_member_representativeRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_member_representativeRequest();
            inValue.object_locations = object_locations;
            // Failures from the channel surface here as exceptions, so the return on the next line
            // only runs after a successful reply.
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_member_representativeResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_member_representative(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_sectionResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_section(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_sectionRequest request) {
            // The call is synchronous: the calling thread waits for the reply, so a slow service
            // delays the caller until the binding's send timeout expires.
            return base.Channel.get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_section(request);
        }
        
        /// <summary>
        /// Gets the member-representative stress ranges grouped by section. The input is passed
        /// through exactly as supplied.
        /// </summary>
        public results_for_stress_analysis_stress_ranges_on_member_representatives_by_section_row[] get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_section(object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_sectionRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_sectionRequest();
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_sectionResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_section(inValue);
            // Any empty or null value sent by the service is returned as is, with no substitution
            // of an empty array.
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_stress_pointResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_stress_point(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_stress_pointRequest request) {
            // Returns the reply unchanged, so any post-processing must happen in the caller or in
            // the public wrapper.
            return base.Channel.get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_stress_point(request);
        }
        
        /// <summary>
        /// Gets the member-representative stress ranges grouped by stress point, which is the last
        /// grouping for member representatives.
        /// </summary>
        public results_for_stress_analysis_stress_ranges_on_member_representatives_by_stress_point_row[] get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_stress_point(object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_stress_pointRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_stress_pointRequest();
            inValue.object_locations = object_locations;
            // Routing through the interface cast, rather than calling base.Channel here, keeps a
            // single place where each operation reaches the channel.
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_stress_pointResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_stress_point(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// The member-set-representative operations follow the same pattern; only the object kind
        /// in the request, response and row type names changes.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_design_situationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_design_situation(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_design_situationRequest request) {
            // Uses the same channel as all other operations in the client, so a fault raised by
            // any earlier call also blocks this one.
            return base.Channel.get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_design_situation(request);
        }
        
        /// <summary>
        /// Gets the member-set-representative stress ranges grouped by design situation.
        /// </summary>
        public results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_design_situation_row[] get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_design_situation(object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_design_situationRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_design_situationRequest();
            // The locations array decides which objects the service reports on; no default
            // selection is applied when it is null or empty.
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_design_situationResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_design_situation(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_locationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_location(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_locationRequest request) {
            // Same one-line forwarding as the other interface members; exceptions from the channel
            // propagate to whoever called through the interface.
            return base.Channel.get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_location(request);
        }
        
        /// <summary>
        /// Gets the member-set-representative stress ranges grouped by location and returns the
        /// deserialized rows.
        /// </summary>
        public results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_location_row[] get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_location(object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_locationRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_locationRequest();
            inValue.object_locations = object_locations;
            // This dispatches to the explicit member above through the interface, not to this
            // overload again, so there is no recursion.
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_locationResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_location(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_materialResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_material(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_materialRequest request) {
            // The response contains the rows in its value field; callers using the interface
            // directly must read that field themselves.
            return base.Channel.get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_material(request);
        }
        
        /// <summary>
        /// Gets the member-set-representative stress ranges grouped by material.
        /// </summary>
        public results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_material_row[] get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_material(object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_materialRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_materialRequest();
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_materialResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_material(inValue);
            // The returned array belongs to the caller, and the client keeps no reference to it.
            return retVal.value;
        }
        
        /// <summary>
        /// Grouping is by the member set representative itself, matching the per-representative
        /// grouping used for plain member representatives.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_member_set_representativeResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_member_set_representative(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_member_set_representativeRequest request) {
            return base.Channel.get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_member_set_representative(request);
        }
        
        /// <summary>
        /// Gets the member-set-representative stress ranges grouped by member set representative,
        /// using its own row type.
        /// </summary>
        public results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_member_set_representative_row[] get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_member_set_representative(object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_member_set_representativeRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_member_set_representativeRequest();
            inValue.object_locations = object_locations;
            // One request produces one response; there is no paging or batching, so all rows for
            // the given locations come back in this single reply.
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_member_set_representativeResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_member_set_representative(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_sectionResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_section(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_sectionRequest request) {
            // Returns exactly what the channel returns, with no wrapping or logging added.
            return base.Channel.get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_section(request);
        }
        
        /// <summary>
        /// Gets the member-set-representative stress ranges grouped by section. No input is altered
        /// before sending.
        /// </summary>
        public results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_section_row[] get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_section(object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_sectionRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_sectionRequest();
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_sectionResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_section(inValue);
            // The value is returned without sorting or filtering, so row order is the order in
            // which the service sends the rows.
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_stress_pointResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_stress_point(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_stress_pointRequest request) {
            // Forwards the stress-point request for member set representatives unchanged to the
            // channel.
            return base.Channel.get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_stress_point(request);
        }
        
        /// <summary>
        /// Gets the member-set-representative stress ranges grouped by stress point, which is the
        /// last grouping for that object kind.
        /// </summary>
        public results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_stress_point_row[] get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_stress_point(object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_stress_pointRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_stress_pointRequest();
            inValue.object_locations = object_locations;
            // A faulted channel makes this call throw before any rows are read; recovering
            // requires a new client instance, because this code never recreates the channel.
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_stress_pointResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_stress_point(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// The plain member operations have more groupings than the others: design situation,
        /// location, material, member, member set, section and stress point.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_members_by_design_situationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stress_ranges_on_members_by_design_situation(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_members_by_design_situationRequest request) {
            // Synchronous request-reply; the reply's type is fixed by the interface signature.
            return base.Channel.get_results_for_stress_analysis_stress_ranges_on_members_by_design_situation(request);
        }
        
        /// <summary>
        /// Gets the member stress ranges grouped by design situation.
        /// </summary>
        public results_for_stress_analysis_stress_ranges_on_members_by_design_situation_row[] get_results_for_stress_analysis_stress_ranges_on_members_by_design_situation(object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_members_by_design_situationRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_members_by_design_situationRequest();
            // The caller keeps ownership of the array, and changes made to it after this method
            // returns do not affect the reply already received.
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_members_by_design_situationResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_stress_ranges_on_members_by_design_situation(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_members_by_locationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stress_ranges_on_members_by_location(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_members_by_locationRequest request) {
            // Forwards the location-grouped member request straight to the channel.
            return base.Channel.get_results_for_stress_analysis_stress_ranges_on_members_by_location(request);
        }
        
        /// <summary>
        /// Gets the member stress ranges grouped by location. Each row type belongs to a single
        /// operation.
        /// </summary>
        public results_for_stress_analysis_stress_ranges_on_members_by_location_row[] get_results_for_stress_analysis_stress_ranges_on_members_by_location(object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_members_by_locationRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_members_by_locationRequest();
            inValue.object_locations = object_locations;
            // The interface cast resolves at compile time to the explicit member, which costs only
            // a virtual dispatch before the channel call.
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_members_by_locationResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_stress_ranges_on_members_by_location(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_members_by_materialResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stress_ranges_on_members_by_material(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_members_by_materialRequest request) {
            // Returns the material-grouped member response object as received from the channel.
            return base.Channel.get_results_for_stress_analysis_stress_ranges_on_members_by_material(request);
        }
        
        /// <summary>
        /// Gets the member stress ranges grouped by material.
        /// </summary>
        public results_for_stress_analysis_stress_ranges_on_members_by_material_row[] get_results_for_stress_analysis_stress_ranges_on_members_by_material(object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_members_by_materialRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_members_by_materialRequest();
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_members_by_materialResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_stress_ranges_on_members_by_material(inValue);
            // The value is handed back directly; callers that need a defensive copy must make it
            // themselves.
            return retVal.value;
        }
        
        /// <summary>
        /// Grouping is by individual member, which differs from the member-set grouping just below.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_members_by_memberResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stress_ranges_on_members_by_member(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_members_by_memberRequest request) {
            return base.Channel.get_results_for_stress_analysis_stress_ranges_on_members_by_member(request);
        }
        
        /// <summary>
        /// Gets the member stress ranges grouped by member. For an input of one location, exactly
        /// one request goes out, and the reply's rows are returned whatever their count.
        /// </summary>
        public results_for_stress_analysis_stress_ranges_on_members_by_member_row[] get_results_for_stress_analysis_stress_ranges_on_members_by_member(object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_members_by_memberRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_members_by_memberRequest();
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_members_by_memberResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_stress_ranges_on_members_by_member(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Grouping is by member set, while the objects reported on are still members.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_members_by_member_setResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stress_ranges_on_members_by_member_set(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_members_by_member_setRequest request) {
            return base.Channel.get_results_for_stress_analysis_stress_ranges_on_members_by_member_set(request);
        }
        
        /// <summary>
        /// Gets the member stress ranges grouped by member set; the input handling is the same as
        /// in the other wrappers.
        /// </summary>
        public results_for_stress_analysis_stress_ranges_on_members_by_member_set_row[] get_results_for_stress_analysis_stress_ranges_on_members_by_member_set(object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_members_by_member_setRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_members_by_member_setRequest();
            inValue.object_locations = object_locations;
            // Any FaultException from the service reaches the caller of this public method
            // unchanged.
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_members_by_member_setResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_stress_ranges_on_members_by_member_set(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_members_by_sectionResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stress_ranges_on_members_by_section(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_members_by_sectionRequest request) {
            // Forwards the section-grouped member request to the channel without touching it.
            return base.Channel.get_results_for_stress_analysis_stress_ranges_on_members_by_section(request);
        }
        
        /// <summary>
        /// Gets the member stress ranges grouped by section.
        /// </summary>
        public results_for_stress_analysis_stress_ranges_on_members_by_section_row[] get_results_for_stress_analysis_stress_ranges_on_members_by_section(object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_members_by_sectionRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_members_by_sectionRequest();
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_members_by_sectionResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_stress_ranges_on_members_by_section(inValue);
            // Returns the rows exactly as deserialized from the reply.
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_members_by_stress_pointResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stress_ranges_on_members_by_stress_point(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_members_by_stress_pointRequest request) {
            // The request is sent as is, so any validation of the locations happens only on the
            // service side.
            return base.Channel.get_results_for_stress_analysis_stress_ranges_on_members_by_stress_point(request);
        }
        
        /// <summary>
        /// Gets the member stress ranges grouped by stress point, which is the last member
        /// grouping.
        /// </summary>
        public results_for_stress_analysis_stress_ranges_on_members_by_stress_point_row[] get_results_for_stress_analysis_stress_ranges_on_members_by_stress_point(object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_members_by_stress_pointRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_members_by_stress_pointRequest();
            inValue.object_locations = object_locations;
            // Completes one full round trip before returning; there is no asynchronous variant
            // among these members.
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_members_by_stress_pointResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_stress_ranges_on_members_by_stress_point(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// The shear-wall operations use the same two-layer structure, with groupings by design
        /// situation, location, material, section, shear wall and stress point.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_design_situationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_design_situation(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_design_situationRequest request) {
            return base.Channel.get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_design_situation(request);
        }
        
        /// <summary>
        /// Gets the shear-wall stress ranges grouped by design situation.
        /// </summary>
        public results_for_stress_analysis_stress_ranges_on_shear_walls_by_design_situation_row[] get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_design_situation(object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_design_situationRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_design_situationRequest();
            // The object_locations set here is the only data this request carries to the service.
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_design_situationResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_design_situation(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_locationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_location(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_locationRequest request) {
            // Forwards the location-grouped shear-wall request to the channel unchanged.
            return base.Channel.get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_location(request);
        }
        
        /// <summary>
        /// Gets the shear-wall stress ranges grouped by location, returned as rows of that
        /// grouping's own type.
        /// </summary>
        public results_for_stress_analysis_stress_ranges_on_shear_walls_by_location_row[] get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_location(object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_locationRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_locationRequest();
            inValue.object_locations = object_locations;
            // The explicit member is reached through the interface, so changing its body changes
            // this method's behaviour too.
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_locationResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_location(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_materialResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_material(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_materialRequest request) {
            // Returns the material-grouped shear-wall reply object without reading or altering it.
            return base.Channel.get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_material(request);
        }
        
        /// <summary>
        /// Gets the shear-wall stress ranges grouped by material.
        /// </summary>
        public results_for_stress_analysis_stress_ranges_on_shear_walls_by_material_row[] get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_material(object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_materialRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_materialRequest();
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_materialResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_material(inValue);
            // No null or empty check is applied to value before it is returned.
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_sectionResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_section(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_sectionRequest request) {
            // Section-grouped shear-wall request, forwarded to the channel as is.
            return base.Channel.get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_section(request);
        }
        
        /// <summary>
        /// Gets the shear-wall stress ranges grouped by section; a new request object is built for
        /// each call.
        /// </summary>
        public results_for_stress_analysis_stress_ranges_on_shear_walls_by_section_row[] get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_section(object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_sectionRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_sectionRequest();
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_sectionResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_section(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Grouping is by shear wall itself, parallel to the per-member and per-deep-beam
        /// groupings.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_shear_wallResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_shear_wall(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_shear_wallRequest request) {
            return base.Channel.get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_shear_wall(request);
        }
        
        /// <summary>
        /// Gets the shear-wall stress ranges grouped by shear wall, using the row type specific to
        /// that grouping.
        /// </summary>
        public results_for_stress_analysis_stress_ranges_on_shear_walls_by_shear_wall_row[] get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_shear_wall(object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_shear_wallRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_shear_wallRequest();
            inValue.object_locations = object_locations;
            // Exceptions from the channel or from deserialization propagate from here, and the
            // next line runs only on success.
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_shear_wallResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_shear_wall(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// This interface member returns the stress-point-grouped shear-wall response. Like the
        /// others, it is reachable only through an IRfemModel reference, because it is implemented
        /// explicitly.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_stress_pointResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_stress_point(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_stress_pointRequest request) {
            // Sends the request over the ClientBase channel and returns the reply unchanged; a
            // caller using it must read the response's value itself to get the rows.
            return base.Channel.get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_stress_point(request);
        }
    }
}
