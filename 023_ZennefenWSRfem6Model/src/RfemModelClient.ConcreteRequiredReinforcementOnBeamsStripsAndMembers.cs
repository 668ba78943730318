/*
 * Exposes the service's required-reinforcement-area queries for concrete design as client-side
 * calls, each built in two layers. An explicit IRfemModel member hands a request wrapper straight
 * to the WCF channel that ClientBase supplies. A public overload puts an object_location array
 * into a new request object, calls that explicit member through an interface cast, and returns the
 * value field of the response as a row array. The only state the methods share is the inherited
 * channel; each call builds its own request, so calls can be made in any order. There are five
 * query variants for deep beams and six each for design strips, member representatives, member set
 * representatives and members.
 */
namespace Zennefen.WS.Rfem6.Model {
    public partial class RfemModelClient : System.ServiceModel.ClientBase<IRfemModel>, IRfemModel {
        /// <summary>
        /// Marked Advanced so that editors which honour EditorBrowsableState can hide this
        /// message-level signature from completion lists. Callers normally use the array overload
        /// below, while code holding an IRfemModel reference reaches this member directly.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_deep_beamResponse IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_deep_beam(get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_deep_beamRequest request) {
            // Channel is the proxy ClientBase builds for IRfemModel. On the first call ClientBase
            // opens the client if it is not yet open, then the request is serialized and sent. The
            // call blocks until the reply arrives or the binding's send timeout passes, which
            // raises TimeoutException.
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_deep_beam(request);
        }
        
        /// <summary>
        /// Array-level entry point for deep beam rows of the by_deep_beam type. The caller passes
        /// only the object_location filters and never handles the request or response wrappers.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_deep_beam_row[] get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_deep_beam(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_deep_beamRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_deep_beamRequest();
            // The caller's array is stored by reference, not copied; it is serialized only when
            // the channel call below sends the message.
            inValue.object_locations = object_locations;
            // The cast is required because an explicit interface member can be called only through
            // an IRfemModel reference. Called on this directly, the name binds to this public
            // overload, whose object_location[] parameter does not accept the request type, so the
            // code would not compile.
            get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_deep_beamResponse retVal = ((IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_deep_beam(inValue);
            // Nothing here ties the length of the returned array to the length of
            // object_locations; what comes back is whatever array the response's value field
            // holds.
            return retVal.value;
        }
        
        /// <summary>
        /// Same Advanced marking as the by_deep_beam member; this one forwards the
        /// by_design_situation request for deep beams.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_design_situationResponse IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_design_situation(get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_design_situationRequest request) {
            // No try/catch surrounds the channel call. A service fault therefore reaches the
            // caller as a FaultException and a transport failure as a CommunicationException, and
            // both pass out through the public overload unchanged.
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_design_situation(request);
        }
        
        public results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_design_situation_row[] get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_design_situation(object_location[] object_locations) {
            // A fresh request object is built on every call, so two calls never share a request
            // instance and nothing from an earlier query carries into this one.
            get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_design_situationRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_design_situationRequest();
            inValue.object_locations = object_locations;
            get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_design_situationResponse retVal = ((IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_design_situation(inValue);
            // The rows are handed back exactly as the response holds them; this layer adds no
            // sorting, merging or copying.
            return retVal.value;
        }
        
        /// <summary>
        /// Message-level form of the by_location query for deep beams. Like the other Advanced
        /// members, it takes and returns the request and response wrappers rather than bare arrays.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_locationResponse IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_location(get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_locationRequest request) {
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_location(request);
        }
        
        /// <summary>
        /// When object_locations is null, null goes into the request unchanged, because this
        /// overload performs no argument check of its own.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_location_row[] get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_location(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_locationRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_locationRequest();
            inValue.object_locations = object_locations;
            // The response type here is specific to the by_location variant, so its value field is
            // already typed as the matching row array and no cast or conversion is needed.
            get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_locationResponse retVal = ((IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_location(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_materialResponse IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_material(get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_materialRequest request) {
            // The request object passes through untouched; this layer neither reads nor alters
            // object_locations.
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_material(request);
        }
        
        /// <summary>
        /// Wraps the by_material deep beam query: each call is one round trip to the service, with
        /// the filter array going in and the by_material row array coming out.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_material_row[] get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_material(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_materialRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_materialRequest();
            inValue.object_locations = object_locations;
            // Routing through the interface member rather than base.Channel keeps one place per
            // operation where the channel is used, so both entry points send the same message.
            get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_materialResponse retVal = ((IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_material(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Last of the five deep beam variants; it differs from the others only in its request,
        /// response and row types.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_sectionResponse IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_section(get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_sectionRequest request) {
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_section(request);
        }
        
        /// <summary>
        /// For example, passing an array with three object_location entries produces one request
        /// carrying those same three entries, and the by_section rows in the reply are returned
        /// directly.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_section_row[] get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_section(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_sectionRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_sectionRequest();
            inValue.object_locations = object_locations;
            // If the service replies with a fault, the exception is thrown from this line, retVal
            // is never assigned, and the return below does not run.
            get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_sectionResponse retVal = ((IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_section(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// The design strip queries start here; the six variants that follow have the same
        /// two-layer shape as the deep beam ones.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_construction_stageResponse IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_construction_stage(get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_construction_stageRequest request) {
            // After a communication failure a WCF client's channel can enter the Faulted state,
            // and later calls on the same RfemModelClient then fail. Recovery means aborting this
            // client and creating a new one.
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_construction_stage(request);
        }
        
        /// <summary>
        /// Returns rows of the by_construction_stage type for design strips; the filter array is
        /// the only input.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_design_strips_by_construction_stage_row[] get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_construction_stage(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_construction_stageRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            // The explicit member above does the sending; this line only waits for its result and
            // keeps the typed response in a local.
            get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_construction_stageResponse retVal = ((IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_construction_stage(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for the by_design_situation design strip query. The Advanced flag hides
        /// it from ordinary completion, but it stays callable on any IRfemModel reference.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_design_situationResponse IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_design_situation(get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_design_situationRequest request) {
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_design_situation(request);
        }
        
        /// <summary>
        /// Each call is synchronous: the calling thread waits for the whole reply before the row
        /// array is returned.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_design_strips_by_design_situation_row[] get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_design_situation(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_design_situationRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_design_situationRequest();
            inValue.object_locations = object_locations;
            get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_design_situationResponse retVal = ((IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_design_situation(inValue);
            // Returns the response's array itself rather than a copy, so the caller owns the only
            // remaining reference once retVal goes out of scope.
            return retVal.value;
        }
        
        /// <summary>
        /// Forwards the by_design_strip request. Members like this exist so that the class
        /// satisfies IRfemModel, whose operations take and return the wrapper types.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_design_stripResponse IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_design_strip(get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_design_stripRequest request) {
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_design_strip(request);
        }
        
        /// <summary>
        /// Overload returning design strip rows of the by_design_strip type for the given
        /// object_location filters.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_design_strips_by_design_strip_row[] get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_design_strip(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_design_stripRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_design_stripRequest();
            inValue.object_locations = object_locations;
            // Traced through: a request holding the given array is sent, the reply is read into a
            // by_design_strip response, and its value field becomes the return value on the next
            // line.
            get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_design_stripResponse retVal = ((IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_design_strip(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_locationResponse IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_location(get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_locationRequest request) {
            // The timeout comes from the binding configured for this client, not from this method;
            // a slow reply raises TimeoutException out of this line.
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_location(request);
        }
        
        /// <summary>
        /// Location-variant rows for design strips; the array goes in as given and the rows come
        /// back as received.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_design_strips_by_location_row[] get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_location(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_locationRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_locationRequest();
            // An empty array is stored just like a non-empty one; the wrapper supplies no default
            // locations when none are given.
            inValue.object_locations = object_locations;
            get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_locationResponse retVal = ((IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_location(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Material variant for design strips, paired with the public overload just below, which is
        /// the usual way to reach it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_materialResponse IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_material(get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_materialRequest request) {
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_material(request);
        }
        
        /// <summary>
        /// Returns by_material rows for design strips. Like each public method in this class, it
        /// changes no client state beyond the channel traffic it causes.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_design_strips_by_material_row[] get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_material(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_materialRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_materialRequest();
            inValue.object_locations = object_locations;
            // retVal is local to this call, so separate calls get separate response objects,
            // although all of them go through the one inherited channel.
            get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_materialResponse retVal = ((IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_material(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// The section variant closes the design strip group; its body is the same single channel
        /// call as its siblings.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_sectionResponse IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_section(get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_sectionRequest request) {
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_section(request);
        }
        
        /// <summary>
        /// Section-variant rows for design strips; the only difference from the material overload
        /// above is the set of wrapper and row types.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_design_strips_by_section_row[] get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_section(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_sectionRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_sectionRequest();
            // Because only a reference is stored, the request does not take the array over; the
            // caller still holds it and may reuse it for a later call.
            inValue.object_locations = object_locations;
            get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_sectionResponse retVal = ((IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_section(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// The member representative queries begin here: six variants, one of them keyed by member
        /// representative.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_construction_stageResponse IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_construction_stage(get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_construction_stageRequest request) {
            // The channel's response object is returned without inspection, so a caller of this
            // member sees the full response wrapper rather than just its rows.
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_construction_stage(request);
        }
        
        /// <summary>
        /// Construction-stage rows for member representatives; the caller supplies object_location
        /// entries and receives the typed rows.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_construction_stage_row[] get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_construction_stage(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_construction_stageRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            // Calling through the interface means any exception from the channel surfaces at this
            // point, before anything is returned to the caller.
            get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_construction_stageResponse retVal = ((IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_construction_stage(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Design-situation variant for member representatives. Apart from its types, its behaviour
        /// matches every other explicit member in this class.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_design_situationResponse IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_design_situation(get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_design_situationRequest request) {
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_design_situation(request);
        }
        
        /// <summary>
        /// Array overload for member representatives in the by_design_situation variant; it keeps
        /// no record of earlier calls, so each result depends only on this call's filters and the
        /// service.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_design_situation_row[] get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_design_situation(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_design_situationRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_design_situationRequest();
            inValue.object_locations = object_locations;
            get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_design_situationResponse retVal = ((IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_design_situation(inValue);
            // With a two-entry filter array, for example, the value returned here is simply the
            // row array from the reply, whatever its length.
            return retVal.value;
        }
        
        /// <summary>
        /// Location variant for member representatives; it forwards the wrapper unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_locationResponse IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_location(get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_locationRequest request) {
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_location(request);
        }
        
        /// <summary>
        /// Returns by_location rows for member representatives, taking the object_location filters
        /// exactly as given.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_location_row[] get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_location(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_locationRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_locationRequest();
            // This assignment is the only change made to the new request before it is sent.
            inValue.object_locations = object_locations;
            get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_locationResponse retVal = ((IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_location(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Material variant for member representatives, reached from the overload below or from any
        /// code typed against IRfemModel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_materialResponse IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_material(get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_materialRequest request) {
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_material(request);
        }
        
        /// <summary>
        /// Returns member representative rows of the by_material type; one service call per
        /// invocation, with no caching between calls.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_material_row[] get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_material(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_materialRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_materialRequest();
            inValue.object_locations = object_locations;
            // A Faulted channel left by an earlier failure makes this call fail as well, even
            // though its own request is well formed.
            get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_materialResponse retVal = ((IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_material(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Forwards the query keyed by member representative, the one variant in this group named
        /// after the object type itself.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_member_representativeResponse IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_member_representative(get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_member_representativeRequest request) {
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_member_representative(request);
        }
        
        /// <summary>
        /// Returns by_member_representative rows for the object_location filters supplied.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_member_representative_row[] get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_member_representative(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_member_representativeRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_member_representativeRequest();
            inValue.object_locations = object_locations;
            // Both layers run on the calling thread; nothing here starts a task or callback, so
            // the rows are ready as soon as this line completes.
            get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_member_representativeResponse retVal = ((IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_member_representative(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// The section variant ends the member representative group.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_sectionResponse IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_section(get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_sectionRequest request) {
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_section(request);
        }
        
        /// <summary>
        /// Section-variant rows for member representatives; a null or empty filter array goes out
        /// unchanged, as in every overload here.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_section_row[] get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_section(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_sectionRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_sectionRequest();
            inValue.object_locations = object_locations;
            get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_sectionResponse retVal = ((IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_section(inValue);
            // The result is not checked or transformed; whatever value the response holds is what
            // the caller receives.
            return retVal.value;
        }
        
        /// <summary>
        /// The member set representative queries start here, six variants mirroring the member
        /// representative ones.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_construction_stageResponse IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_construction_stage(get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_construction_stageRequest request) {
            // Only the request type differs from the neighbouring explicit members; the same
            // inherited channel carries every operation in the class.
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_construction_stage(request);
        }
        
        /// <summary>
        /// Construction-stage rows for member set representatives, requested with the given
        /// object_location array.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_construction_stage_row[] get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_construction_stage(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_construction_stageRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            // The interface cast keeps this overload and the explicit member on one path, so a
            // change to the explicit member applies to both entry points.
            get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_construction_stageResponse retVal = ((IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_construction_stage(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Design-situation variant for member set representatives, exposed through IRfemModel and
        /// hidden from ordinary completion.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_design_situationResponse IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_design_situation(get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_design_situationRequest request) {
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_design_situation(request);
        }
        
        /// <summary>
        /// Returns member set representative rows of the by_design_situation type; the filters are
        /// the only input.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_design_situation_row[] get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_design_situation(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_design_situationRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_design_situationRequest();
            // The array keeps its identity inside the request, so the entries sent are exactly the
            // caller's entries at the moment the message is serialized.
            inValue.object_locations = object_locations;
            get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_design_situationResponse retVal = ((IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_design_situation(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Location variant for member set representatives; it passes the wrapper to the channel as
        /// received.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_locationResponse IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_location(get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_locationRequest request) {
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_location(request);
        }
        
        /// <summary>
        /// By_location rows for member set representatives. No local state is read or written, so
        /// calls can be repeated with the same filters at any time.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_location_row[] get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_location(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_locationRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_locationRequest();
            inValue.object_locations = object_locations;
            get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_locationResponse retVal = ((IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_location(inValue);
            // For example, if the service answers with an empty row array, that empty array is
            // returned as is, and the caller sees zero rows rather than an exception.
            return retVal.value;
        }
        
        /// <summary>
        /// Material variant for member set representatives.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_materialResponse IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_material(get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_materialRequest request) {
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_material(request);
        }
        
        /// <summary>
        /// Returns by_material rows for member set representatives; the call either yields the
        /// typed array or throws the channel's exception.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_material_row[] get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_material(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_materialRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_materialRequest();
            inValue.object_locations = object_locations;
            // The typed response comes back through the explicit member, so this line never
            // touches base.Channel itself.
            get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_materialResponse retVal = ((IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_material(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Forwards the query keyed by member set representative, the group's counterpart of the
        /// member representative variant.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_member_set_representativeResponse IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_member_set_representative(get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_member_set_representativeRequest request) {
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_member_set_representative(request);
        }
        
        /// <summary>
        /// Returns by_member_set_representative rows for the object_location filters given.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_member_set_representative_row[] get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_member_set_representative(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_member_set_representativeRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_member_set_representativeRequest();
            // The request carries nothing but this array; no other field is set before sending.
            inValue.object_locations = object_locations;
            get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_member_set_representativeResponse retVal = ((IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_member_set_representative(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// The section variant closes the member set representative group.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_sectionResponse IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_section(get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_sectionRequest request) {
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_section(request);
        }
        
        /// <summary>
        /// Section-variant rows for member set representatives; the wrapper adds nothing to the
        /// query beyond packaging the filters.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_section_row[] get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_section(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_sectionRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_sectionRequest();
            inValue.object_locations = object_locations;
            // A timeout, fault or transport error thrown here ends the method, and no partial row
            // array is returned.
            get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_sectionResponse retVal = ((IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_section(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// The plain member queries begin here: six variants, including ones keyed by member and by
        /// member set.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_members_by_construction_stageResponse IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_members_by_construction_stage(get_results_for_concrete_design_required_reinforcement_area_on_members_by_construction_stageRequest request) {
            // This member and its siblings form the only path from this class to the channel in
            // this part of the class.
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_members_by_construction_stage(request);
        }
        
        /// <summary>
        /// Construction-stage rows for members, requested with the supplied object_location
        /// filters.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_members_by_construction_stage_row[] get_results_for_concrete_design_required_reinforcement_area_on_members_by_construction_stage(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_members_by_construction_stageRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_members_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            // The explicit member returns the complete response; only its value field is kept.
            get_results_for_concrete_design_required_reinforcement_area_on_members_by_construction_stageResponse retVal = ((IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_members_by_construction_stage(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Design-situation variant for members, hidden by the Advanced flag in the same way as the
        /// others.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_members_by_design_situationResponse IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_members_by_design_situation(get_results_for_concrete_design_required_reinforcement_area_on_members_by_design_situationRequest request) {
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_members_by_design_situation(request);
        }
        
        /// <summary>
        /// Returns by_design_situation rows for members. Calling it twice with the same array sends
        /// two separate requests, since nothing is cached.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_members_by_design_situation_row[] get_results_for_concrete_design_required_reinforcement_area_on_members_by_design_situation(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_members_by_design_situationRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_members_by_design_situationRequest();
            inValue.object_locations = object_locations;
            get_results_for_concrete_design_required_reinforcement_area_on_members_by_design_situationResponse retVal = ((IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_members_by_design_situation(inValue);
            // The array reference from the response is handed straight out, so mutating it affects
            // no other call's results.
            return retVal.value;
        }
        
        /// <summary>
        /// Location variant for members; the request goes to the channel untouched.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_members_by_locationResponse IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_members_by_location(get_results_for_concrete_design_required_reinforcement_area_on_members_by_locationRequest request) {
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_members_by_location(request);
        }
        
        /// <summary>
        /// Returns by_location rows for members from a single synchronous service call.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_members_by_location_row[] get_results_for_concrete_design_required_reinforcement_area_on_members_by_location(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_members_by_locationRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_members_by_locationRequest();
            // The filter array is shared with the caller rather than duplicated, so large filter
            // lists are not copied here.
            inValue.object_locations = object_locations;
            get_results_for_concrete_design_required_reinforcement_area_on_members_by_locationResponse retVal = ((IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_members_by_location(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Material variant for members.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_members_by_materialResponse IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_members_by_material(get_results_for_concrete_design_required_reinforcement_area_on_members_by_materialRequest request) {
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_members_by_material(request);
        }
        
        /// <summary>
        /// By_material rows for members; with a null filter array, null is what the request
        /// carries.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_members_by_material_row[] get_results_for_concrete_design_required_reinforcement_area_on_members_by_material(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_members_by_materialRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_members_by_materialRequest();
            inValue.object_locations = object_locations;
            // Any exception from the channel propagates from this line without being wrapped or
            // logged.
            get_results_for_concrete_design_required_reinforcement_area_on_members_by_materialResponse retVal = ((IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_members_by_material(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Forwards the query keyed by member, the group's counterpart of the member representative
        /// variant.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_members_by_memberResponse IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_members_by_member(get_results_for_concrete_design_required_reinforcement_area_on_members_by_memberRequest request) {
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_members_by_member(request);
        }
        
        /// <summary>
        /// Returns by_member rows for the given object_location filters.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_members_by_member_row[] get_results_for_concrete_design_required_reinforcement_area_on_members_by_member(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_members_by_memberRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_members_by_memberRequest();
            inValue.object_locations = object_locations;
            // Dispatch through IRfemModel reaches the explicit member above, which sends the
            // request on the inherited channel.
            get_results_for_concrete_design_required_reinforcement_area_on_members_by_memberResponse retVal = ((IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_members_by_member(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// The member set variant is the final operation in this class; it is reached in the same
        /// way as the rest.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_members_by_member_setResponse IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_members_by_member_set(get_results_for_concrete_design_required_reinforcement_area_on_members_by_member_setRequest request) {
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_members_by_member_set(request);
        }
        
        /// <summary>
        /// Returns by_member_set rows for members. For instance, one object_location in yields one
        /// request with that single entry, and the reply's rows come back unchanged.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_members_by_member_set_row[] get_results_for_concrete_design_required_reinforcement_area_on_members_by_member_set(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_members_by_member_setRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_members_by_member_setRequest();
            inValue.object_locations = object_locations;
            // The response is held only long enough to read its value field on the next line;
            // nothing else from it is kept.
            get_results_for_concrete_design_required_reinforcement_area_on_members_by_member_setResponse retVal = ((IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_members_by_member_set(inValue);
            return retVal.value;
        }
    }
}
