/*
 * Forwards typed requests to a remote model service over a WCF channel and returns the objects the
 * service sends back. Each operation comes as a pair: an explicit IRfemModel member that passes a
 * request message straight to base.Channel, and a public overload that takes plain arguments,
 * packs them into a new request and returns the response's value field. Most operations here send
 * an object_location array and receive an array of aluminum design ratio rows for one object kind
 * under one grouping. Apart from the channel that ClientBase holds, no state is shared between
 * calls, so the calls need no particular order.
 */
namespace Zennefen.WS.Rfem6.Model {
    public partial class RfemModelClient : System.ServiceModel.ClientBase<IRfemModel>, IRfemModel {
        /// <summary>
        /// The explicit member that does the actual send. EditorBrowsable Advanced hides it from
        /// default IntelliSense, so callers see the plainer public overload instead. Because it is
        /// an explicit implementation, it can only be reached through an IRfemModel reference.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_result_combinationResponse IRfemModel.get_result_combination(get_result_combinationRequest request) {
            // base.Channel is the proxy that ClientBase builds from its endpoint and binding, and
            // the call blocks until the reply arrives or the binding's send timeout passes, which
            // raises TimeoutException. A SOAP fault surfaces as a FaultException. A faulted
            // channel cannot be reopened, so a client in that state has to be replaced.
            return base.Channel.get_result_combination(request);
        }
        
        /// <summary>
        /// Hides the message contract from the caller. The two ints become fields of a fresh
        /// request. Neither value is checked here, so the service alone decides what an unknown no
        /// or child_no returns.
        /// </summary>
        public result_combination get_result_combination(int no, int child_no) {
            // A new request per call means no field values carry over from an earlier call, and
            // concurrent callers never share one message object.
            get_result_combinationRequest inValue = new get_result_combinationRequest();
            inValue.no = no;
            inValue.child_no = child_no;
            // The cast is required. The explicit member is not visible on the class type, so
            // without the cast the call would bind to this (int, int) overload and fail to
            // compile. Going through the interface also keeps a single send path, so a change to
            // the explicit member affects both entry points.
            get_result_combinationResponse retVal = ((IRfemModel)(this)).get_result_combination(inValue);
            // Only value is handed back, and nothing else in the response reaches the caller. A
            // null response object would make this line throw NullReferenceException rather than
            // return null.
            return retVal.value;
        }
        
        /// <summary>
        /// Same explicit send pattern as for result combinations. Here a single result section is
        /// fetched by its number.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_result_sectionResponse IRfemModel.get_result_section(get_result_sectionRequest request) {
            // Passes the request through unchanged. Any transport or fault exception propagates to
            // the public overload's caller without being wrapped.
            return base.Channel.get_result_section(request);
        }
        
        /// <summary>
        /// Takes only a number, unlike get_result_combination, which also needs child_no. The
        /// request therefore carries a single field.
        /// </summary>
        public result_section get_result_section(int no) {
            get_result_sectionRequest inValue = new get_result_sectionRequest();
            inValue.no = no;
            // This call goes through the same IRfemModel cast for the same reason: the explicit
            // member is the only one that accepts a request object.
            get_result_sectionResponse retVal = ((IRfemModel)(this)).get_result_section(inValue);
            // Returns one result_section, not an array. Single-object lookups differ from the row
            // queries below in exactly this way.
            return retVal.value;
        }
        
        /// <summary>
        /// First of the design-ratio queries. This one covers deep beams grouped by construction
        /// stage. The response carries its own row type, so results from different groupings cannot
        /// be mixed in one typed array.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_design_ratios_deep_beams_by_construction_stageResponse IRfemModel.get_results_for_aluminum_design_design_ratios_deep_beams_by_construction_stage(get_results_for_aluminum_design_design_ratios_deep_beams_by_construction_stageRequest request) {
            // A large selection can yield a reply bigger than the binding's
            // MaxReceivedMessageSize. In that case the call throws a CommunicationException
            // instead of returning partial rows.
            return base.Channel.get_results_for_aluminum_design_design_ratios_deep_beams_by_construction_stage(request);
        }
        
        /// <summary>
        /// object_locations is stored in the request by reference, not copied. If another thread
        /// changes the array during the call, the serialized message can reflect those changes.
        /// Null and empty arrays are forwarded as they are, with no filtering here.
        /// </summary>
        public results_for_aluminum_design_design_ratios_deep_beams_by_construction_stage_row[] get_results_for_aluminum_design_design_ratios_deep_beams_by_construction_stage(object_location[] object_locations) {
            get_results_for_aluminum_design_design_ratios_deep_beams_by_construction_stageRequest inValue = new get_results_for_aluminum_design_design_ratios_deep_beams_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            // Blocks until the service answers. The method therefore inherits the channel's
            // timeout and fault behaviour.
            get_results_for_aluminum_design_design_ratios_deep_beams_by_construction_stageResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_design_ratios_deep_beams_by_construction_stage(inValue);
            // The row array comes straight from the deserialized response. Depending on the
            // service and serializer, an empty result can arrive as null or as a zero-length
            // array, so callers should handle both.
            return retVal.value;
        }
        
        /// <summary>
        /// Deep beams again, this time grouped per deep beam. Renaming the operation means changing
        /// the interface member, this method and the request and response types together, because
        /// they are matched by name.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_design_ratios_deep_beams_by_deep_beamResponse IRfemModel.get_results_for_aluminum_design_design_ratios_deep_beams_by_deep_beam(get_results_for_aluminum_design_design_ratios_deep_beams_by_deep_beamRequest request) {
            return base.Channel.get_results_for_aluminum_design_design_ratios_deep_beams_by_deep_beam(request);
        }
        
        /// <summary>
        /// Same shape as the construction stage variant. Only the request, response and row types
        /// differ, so an edit to one wrapper usually has to be repeated in its siblings.
        /// </summary>
        public results_for_aluminum_design_design_ratios_deep_beams_by_deep_beam_row[] get_results_for_aluminum_design_design_ratios_deep_beams_by_deep_beam(object_location[] object_locations) {
            get_results_for_aluminum_design_design_ratios_deep_beams_by_deep_beamRequest inValue = new get_results_for_aluminum_design_design_ratios_deep_beams_by_deep_beamRequest();
            inValue.object_locations = object_locations;
            // Goes through the interface cast so the single send path in the explicit member is
            // reused.
            get_results_for_aluminum_design_design_ratios_deep_beams_by_deep_beamResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_design_ratios_deep_beams_by_deep_beam(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Deep beam ratios grouped by design situation. The explicit member adds no logic beyond
        /// the channel call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_design_ratios_deep_beams_by_design_situationResponse IRfemModel.get_results_for_aluminum_design_design_ratios_deep_beams_by_design_situation(get_results_for_aluminum_design_design_ratios_deep_beams_by_design_situationRequest request) {
            return base.Channel.get_results_for_aluminum_design_design_ratios_deep_beams_by_design_situation(request);
        }
        
        /// <summary>
        /// The object_location array selects which objects the service reports on. This wrapper
        /// neither validates the array nor removes duplicate entries.
        /// </summary>
        public results_for_aluminum_design_design_ratios_deep_beams_by_design_situation_row[] get_results_for_aluminum_design_design_ratios_deep_beams_by_design_situation(object_location[] object_locations) {
            get_results_for_aluminum_design_design_ratios_deep_beams_by_design_situationRequest inValue = new get_results_for_aluminum_design_design_ratios_deep_beams_by_design_situationRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_design_ratios_deep_beams_by_design_situationResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_design_ratios_deep_beams_by_design_situation(inValue);
            // Returns the rows in whatever order the response holds them. No sorting or grouping
            // happens on the client side.
            return retVal.value;
        }
        
        /// <summary>
        /// Deep beam ratios grouped by loading. As with the siblings, the request type is the only
        /// input the channel sees.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_design_ratios_deep_beams_by_loadingResponse IRfemModel.get_results_for_aluminum_design_design_ratios_deep_beams_by_loading(get_results_for_aluminum_design_design_ratios_deep_beams_by_loadingRequest request) {
            return base.Channel.get_results_for_aluminum_design_design_ratios_deep_beams_by_loading(request);
        }
        
        /// <summary>
        /// Builds a one-field request. Every field other than object_locations keeps its default
        /// value.
        /// </summary>
        public results_for_aluminum_design_design_ratios_deep_beams_by_loading_row[] get_results_for_aluminum_design_design_ratios_deep_beams_by_loading(object_location[] object_locations) {
            get_results_for_aluminum_design_design_ratios_deep_beams_by_loadingRequest inValue = new get_results_for_aluminum_design_design_ratios_deep_beams_by_loadingRequest();
            inValue.object_locations = object_locations;
            // A failure inside the channel call skips the return, so the caller never receives a
            // partially filled array.
            get_results_for_aluminum_design_design_ratios_deep_beams_by_loadingResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_design_ratios_deep_beams_by_loading(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Deep beam ratios grouped by location. This uses the same object_location filter type as
        /// every other design-ratio query in this class.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_design_ratios_deep_beams_by_locationResponse IRfemModel.get_results_for_aluminum_design_design_ratios_deep_beams_by_location(get_results_for_aluminum_design_design_ratios_deep_beams_by_locationRequest request) {
            return base.Channel.get_results_for_aluminum_design_design_ratios_deep_beams_by_location(request);
        }
        
        /// <summary>
        /// Nothing is cached between calls. Asking twice sends two messages and can return
        /// different rows if the model changed in between.
        /// </summary>
        public results_for_aluminum_design_design_ratios_deep_beams_by_location_row[] get_results_for_aluminum_design_design_ratios_deep_beams_by_location(object_location[] object_locations) {
            get_results_for_aluminum_design_design_ratios_deep_beams_by_locationRequest inValue = new get_results_for_aluminum_design_design_ratios_deep_beams_by_locationRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_design_ratios_deep_beams_by_locationResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_design_ratios_deep_beams_by_location(inValue);
            // The returned array belongs to the caller after this point. The client keeps no
            // reference to it.
            return retVal.value;
        }
        
        /// <summary>
        /// Deep beam ratios grouped by material. This is the channel-level entry point that the
        /// overload below delegates to.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_design_ratios_deep_beams_by_materialResponse IRfemModel.get_results_for_aluminum_design_design_ratios_deep_beams_by_material(get_results_for_aluminum_design_design_ratios_deep_beams_by_materialRequest request) {
            return base.Channel.get_results_for_aluminum_design_design_ratios_deep_beams_by_material(request);
        }
        
        /// <summary>
        /// Wraps the locations in the material-grouped request type. The service distinguishes the
        /// grouping by operation, not by any flag in the request.
        /// </summary>
        public results_for_aluminum_design_design_ratios_deep_beams_by_material_row[] get_results_for_aluminum_design_design_ratios_deep_beams_by_material(object_location[] object_locations) {
            get_results_for_aluminum_design_design_ratios_deep_beams_by_materialRequest inValue = new get_results_for_aluminum_design_design_ratios_deep_beams_by_materialRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_design_ratios_deep_beams_by_materialResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_design_ratios_deep_beams_by_material(inValue);
            // As in the other row queries, a null response object would throw here before any
            // value is returned.
            return retVal.value;
        }
        
        /// <summary>
        /// Deep beam ratios grouped by section. This is the last deep beam variant before the
        /// member representative queries begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_design_ratios_deep_beams_by_sectionResponse IRfemModel.get_results_for_aluminum_design_design_ratios_deep_beams_by_section(get_results_for_aluminum_design_design_ratios_deep_beams_by_sectionRequest request) {
            return base.Channel.get_results_for_aluminum_design_design_ratios_deep_beams_by_section(request);
        }
        
        /// <summary>
        /// Mirrors the other deep beam overloads. Callers pass the same kind of location array
        /// whichever grouping they want.
        /// </summary>
        public results_for_aluminum_design_design_ratios_deep_beams_by_section_row[] get_results_for_aluminum_design_design_ratios_deep_beams_by_section(object_location[] object_locations) {
            get_results_for_aluminum_design_design_ratios_deep_beams_by_sectionRequest inValue = new get_results_for_aluminum_design_design_ratios_deep_beams_by_sectionRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_design_ratios_deep_beams_by_sectionResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_design_ratios_deep_beams_by_section(inValue);
            // The result type name ties each row to this operation, so the compiler catches a
            // mismatched assignment.
            return retVal.value;
        }
        
        /// <summary>
        /// Member representatives grouped by construction stage. The set of groupings mirrors the
        /// deep beam block, with the object kind's own grouping added.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_design_ratios_member_representatives_by_construction_stageResponse IRfemModel.get_results_for_aluminum_design_design_ratios_member_representatives_by_construction_stage(get_results_for_aluminum_design_design_ratios_member_representatives_by_construction_stageRequest request) {
            // Forwards unchanged. Exceptions from the binding, such as TimeoutException or
            // CommunicationException, reach the caller directly.
            return base.Channel.get_results_for_aluminum_design_design_ratios_member_representatives_by_construction_stage(request);
        }
        
        /// <summary>
        /// Takes the same object_location array shape as the deep beam queries. Only the target
        /// operation changes.
        /// </summary>
        public results_for_aluminum_design_design_ratios_member_representatives_by_construction_stage_row[] get_results_for_aluminum_design_design_ratios_member_representatives_by_construction_stage(object_location[] object_locations) {
            get_results_for_aluminum_design_design_ratios_member_representatives_by_construction_stageRequest inValue = new get_results_for_aluminum_design_design_ratios_member_representatives_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_design_ratios_member_representatives_by_construction_stageResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_design_ratios_member_representatives_by_construction_stage(inValue);
            // Returns the response's value field and nothing else from the message.
            return retVal.value;
        }
        
        /// <summary>
        /// Member representatives grouped by design situation, using the same explicit-member
        /// pattern.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_design_ratios_member_representatives_by_design_situationResponse IRfemModel.get_results_for_aluminum_design_design_ratios_member_representatives_by_design_situation(get_results_for_aluminum_design_design_ratios_member_representatives_by_design_situationRequest request) {
            return base.Channel.get_results_for_aluminum_design_design_ratios_member_representatives_by_design_situation(request);
        }
        
        /// <summary>
        /// A fresh request is built per call, so repeated calls with different arrays do not
        /// interfere with one another.
        /// </summary>
        public results_for_aluminum_design_design_ratios_member_representatives_by_design_situation_row[] get_results_for_aluminum_design_design_ratios_member_representatives_by_design_situation(object_location[] object_locations) {
            get_results_for_aluminum_design_design_ratios_member_representatives_by_design_situationRequest inValue = new get_results_for_aluminum_design_design_ratios_member_representatives_by_design_situationRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_design_ratios_member_representatives_by_design_situationResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_design_ratios_member_representatives_by_design_situation(inValue);
            // Callers must allow for a null or empty array when no rows match, as with every row
            // query in this class.
            return retVal.value;
        }
        
        /// <summary>
        /// Member representatives grouped by loading.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_design_ratios_member_representatives_by_loadingResponse IRfemModel.get_results_for_aluminum_design_design_ratios_member_representatives_by_loading(get_results_for_aluminum_design_design_ratios_member_representatives_by_loadingRequest request) {
            return base.Channel.get_results_for_aluminum_design_design_ratios_member_representatives_by_loading(request);
        }
        
        /// <summary>
        /// The object_locations reference is placed into the request as is. The wrapper holds no
        /// copy after the call returns.
        /// </summary>
        public results_for_aluminum_design_design_ratios_member_representatives_by_loading_row[] get_results_for_aluminum_design_design_ratios_member_representatives_by_loading(object_location[] object_locations) {
            get_results_for_aluminum_design_design_ratios_member_representatives_by_loadingRequest inValue = new get_results_for_aluminum_design_design_ratios_member_representatives_by_loadingRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_design_ratios_member_representatives_by_loadingResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_design_ratios_member_representatives_by_loading(inValue);
            // The channel call above is synchronous, so by the time this line runs the whole
            // response has been received and deserialized.
            return retVal.value;
        }
        
        /// <summary>
        /// Member representatives grouped by location.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_design_ratios_member_representatives_by_locationResponse IRfemModel.get_results_for_aluminum_design_design_ratios_member_representatives_by_location(get_results_for_aluminum_design_design_ratios_member_representatives_by_locationRequest request) {
            return base.Channel.get_results_for_aluminum_design_design_ratios_member_representatives_by_location(request);
        }
        
        /// <summary>
        /// Has the same signature shape as its siblings. A generic helper could not easily replace
        /// these methods because each one needs its own request and response types.
        /// </summary>
        public results_for_aluminum_design_design_ratios_member_representatives_by_location_row[] get_results_for_aluminum_design_design_ratios_member_representatives_by_location(object_location[] object_locations) {
            get_results_for_aluminum_design_design_ratios_member_representatives_by_locationRequest inValue = new get_results_for_aluminum_design_design_ratios_member_representatives_by_locationRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_design_ratios_member_representatives_by_locationResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_design_ratios_member_representatives_by_location(inValue);
            // Passes back the deserialized rows without any post-processing.
            return retVal.value;
        }
        
        /// <summary>
        /// Member representatives grouped by material.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_design_ratios_member_representatives_by_materialResponse IRfemModel.get_results_for_aluminum_design_design_ratios_member_representatives_by_material(get_results_for_aluminum_design_design_ratios_member_representatives_by_materialRequest request) {
            return base.Channel.get_results_for_aluminum_design_design_ratios_member_representatives_by_material(request);
        }
        
        /// <summary>
        /// Fills only object_locations. The material grouping is implied by the operation being
        /// called.
        /// </summary>
        public results_for_aluminum_design_design_ratios_member_representatives_by_material_row[] get_results_for_aluminum_design_design_ratios_member_representatives_by_material(object_location[] object_locations) {
            get_results_for_aluminum_design_design_ratios_member_representatives_by_materialRequest inValue = new get_results_for_aluminum_design_design_ratios_member_representatives_by_materialRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_design_ratios_member_representatives_by_materialResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_design_ratios_member_representatives_by_material(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Member representatives grouped per member representative. This is the kind-specific
        /// grouping that matches the per-deep-beam query above.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_design_ratios_member_representatives_by_member_representativeResponse IRfemModel.get_results_for_aluminum_design_design_ratios_member_representatives_by_member_representative(get_results_for_aluminum_design_design_ratios_member_representatives_by_member_representativeRequest request) {
            return base.Channel.get_results_for_aluminum_design_design_ratios_member_representatives_by_member_representative(request);
        }
        
        /// <summary>
        /// Uses the same one-field request pattern. A null argument is sent as null, and the
        /// service's reply decides the outcome.
        /// </summary>
        public results_for_aluminum_design_design_ratios_member_representatives_by_member_representative_row[] get_results_for_aluminum_design_design_ratios_member_representatives_by_member_representative(object_location[] object_locations) {
            get_results_for_aluminum_design_design_ratios_member_representatives_by_member_representativeRequest inValue = new get_results_for_aluminum_design_design_ratios_member_representatives_by_member_representativeRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_design_ratios_member_representatives_by_member_representativeResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_design_ratios_member_representatives_by_member_representative(inValue);
            // The row type here is distinct from the member-set and member row types, even where
            // the columns may be similar.
            return retVal.value;
        }
        
        /// <summary>
        /// Member representatives grouped by section. This closes the member representative block.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_design_ratios_member_representatives_by_sectionResponse IRfemModel.get_results_for_aluminum_design_design_ratios_member_representatives_by_section(get_results_for_aluminum_design_design_ratios_member_representatives_by_sectionRequest request) {
            return base.Channel.get_results_for_aluminum_design_design_ratios_member_representatives_by_section(request);
        }
        
        /// <summary>
        /// Builds and sends the section-grouped request in the same three steps as every other row
        /// query: create, fill, send through the interface.
        /// </summary>
        public results_for_aluminum_design_design_ratios_member_representatives_by_section_row[] get_results_for_aluminum_design_design_ratios_member_representatives_by_section(object_location[] object_locations) {
            get_results_for_aluminum_design_design_ratios_member_representatives_by_sectionRequest inValue = new get_results_for_aluminum_design_design_ratios_member_representatives_by_sectionRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_design_ratios_member_representatives_by_sectionResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_design_ratios_member_representatives_by_section(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Member set representatives grouped by construction stage. This block follows the same
        /// grouping list as the member representative block.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_design_ratios_member_set_representatives_by_construction_stageResponse IRfemModel.get_results_for_aluminum_design_design_ratios_member_set_representatives_by_construction_stage(get_results_for_aluminum_design_design_ratios_member_set_representatives_by_construction_stageRequest request) {
            return base.Channel.get_results_for_aluminum_design_design_ratios_member_set_representatives_by_construction_stage(request);
        }
        
        /// <summary>
        /// The locations array is forwarded unchanged. What counts as a valid location for a member
        /// set is decided by the service.
        /// </summary>
        public results_for_aluminum_design_design_ratios_member_set_representatives_by_construction_stage_row[] get_results_for_aluminum_design_design_ratios_member_set_representatives_by_construction_stage(object_location[] object_locations) {
            get_results_for_aluminum_design_design_ratios_member_set_representatives_by_construction_stageRequest inValue = new get_results_for_aluminum_design_design_ratios_member_set_representatives_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_design_ratios_member_set_representatives_by_construction_stageResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_design_ratios_member_set_representatives_by_construction_stage(inValue);
            // Returns the rows exactly as received.
            return retVal.value;
        }
        
        /// <summary>
        /// Member set representatives grouped by design situation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_design_ratios_member_set_representatives_by_design_situationResponse IRfemModel.get_results_for_aluminum_design_design_ratios_member_set_representatives_by_design_situation(get_results_for_aluminum_design_design_ratios_member_set_representatives_by_design_situationRequest request) {
            return base.Channel.get_results_for_aluminum_design_design_ratios_member_set_representatives_by_design_situation(request);
        }
        
        /// <summary>
        /// A new request object is created on every call, so the wrapper is stateless apart from
        /// the inherited channel.
        /// </summary>
        public results_for_aluminum_design_design_ratios_member_set_representatives_by_design_situation_row[] get_results_for_aluminum_design_design_ratios_member_set_representatives_by_design_situation(object_location[] object_locations) {
            get_results_for_aluminum_design_design_ratios_member_set_representatives_by_design_situationRequest inValue = new get_results_for_aluminum_design_design_ratios_member_set_representatives_by_design_situationRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_design_ratios_member_set_representatives_by_design_situationResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_design_ratios_member_set_representatives_by_design_situation(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Member set representatives grouped by loading.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_design_ratios_member_set_representatives_by_loadingResponse IRfemModel.get_results_for_aluminum_design_design_ratios_member_set_representatives_by_loading(get_results_for_aluminum_design_design_ratios_member_set_representatives_by_loadingRequest request) {
            return base.Channel.get_results_for_aluminum_design_design_ratios_member_set_representatives_by_loading(request);
        }
        
        /// <summary>
        /// Has the same pattern as above. Any exception from the explicit member leaves this method
        /// before retVal is read.
        /// </summary>
        public results_for_aluminum_design_design_ratios_member_set_representatives_by_loading_row[] get_results_for_aluminum_design_design_ratios_member_set_representatives_by_loading(object_location[] object_locations) {
            get_results_for_aluminum_design_design_ratios_member_set_representatives_by_loadingRequest inValue = new get_results_for_aluminum_design_design_ratios_member_set_representatives_by_loadingRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_design_ratios_member_set_representatives_by_loadingResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_design_ratios_member_set_representatives_by_loading(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Member set representatives grouped by location.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_design_ratios_member_set_representatives_by_locationResponse IRfemModel.get_results_for_aluminum_design_design_ratios_member_set_representatives_by_location(get_results_for_aluminum_design_design_ratios_member_set_representatives_by_locationRequest request) {
            return base.Channel.get_results_for_aluminum_design_design_ratios_member_set_representatives_by_location(request);
        }
        
        /// <summary>
        /// Sends the location filter in the location-grouped request. The grouping is chosen by
        /// which operation is invoked.
        /// </summary>
        public results_for_aluminum_design_design_ratios_member_set_representatives_by_location_row[] get_results_for_aluminum_design_design_ratios_member_set_representatives_by_location(object_location[] object_locations) {
            get_results_for_aluminum_design_design_ratios_member_set_representatives_by_locationRequest inValue = new get_results_for_aluminum_design_design_ratios_member_set_representatives_by_locationRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_design_ratios_member_set_representatives_by_locationResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_design_ratios_member_set_representatives_by_location(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Member set representatives grouped by material.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_design_ratios_member_set_representatives_by_materialResponse IRfemModel.get_results_for_aluminum_design_design_ratios_member_set_representatives_by_material(get_results_for_aluminum_design_design_ratios_member_set_representatives_by_materialRequest request) {
            return base.Channel.get_results_for_aluminum_design_design_ratios_member_set_representatives_by_material(request);
        }
        
        /// <summary>
        /// Creates, fills and sends the request. No argument checks run before the network call.
        /// </summary>
        public results_for_aluminum_design_design_ratios_member_set_representatives_by_material_row[] get_results_for_aluminum_design_design_ratios_member_set_representatives_by_material(object_location[] object_locations) {
            get_results_for_aluminum_design_design_ratios_member_set_representatives_by_materialRequest inValue = new get_results_for_aluminum_design_design_ratios_member_set_representatives_by_materialRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_design_ratios_member_set_representatives_by_materialResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_design_ratios_member_set_representatives_by_material(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Member set representatives grouped per member set representative, the kind-specific
        /// grouping for this block.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_design_ratios_member_set_representatives_by_member_set_representativeResponse IRfemModel.get_results_for_aluminum_design_design_ratios_member_set_representatives_by_member_set_representative(get_results_for_aluminum_design_design_ratios_member_set_representatives_by_member_set_representativeRequest request) {
            return base.Channel.get_results_for_aluminum_design_design_ratios_member_set_representatives_by_member_set_representative(request);
        }
        
        /// <summary>
        /// Passes the caller's array by reference into the request, as every row query here does.
        /// </summary>
        public results_for_aluminum_design_design_ratios_member_set_representatives_by_member_set_representative_row[] get_results_for_aluminum_design_design_ratios_member_set_representatives_by_member_set_representative(object_location[] object_locations) {
            get_results_for_aluminum_design_design_ratios_member_set_representatives_by_member_set_representativeRequest inValue = new get_results_for_aluminum_design_design_ratios_member_set_representatives_by_member_set_representativeRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_design_ratios_member_set_representatives_by_member_set_representativeResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_design_ratios_member_set_representatives_by_member_set_representative(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Member set representatives grouped by section. This closes the member set block.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_design_ratios_member_set_representatives_by_sectionResponse IRfemModel.get_results_for_aluminum_design_design_ratios_member_set_representatives_by_section(get_results_for_aluminum_design_design_ratios_member_set_representatives_by_sectionRequest request) {
            return base.Channel.get_results_for_aluminum_design_design_ratios_member_set_representatives_by_section(request);
        }
        
        /// <summary>
        /// The same three-step wrapper. The row type returned is specific to this operation.
        /// </summary>
        public results_for_aluminum_design_design_ratios_member_set_representatives_by_section_row[] get_results_for_aluminum_design_design_ratios_member_set_representatives_by_section(object_location[] object_locations) {
            get_results_for_aluminum_design_design_ratios_member_set_representatives_by_sectionRequest inValue = new get_results_for_aluminum_design_design_ratios_member_set_representatives_by_sectionRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_design_ratios_member_set_representatives_by_sectionResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_design_ratios_member_set_representatives_by_section(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Plain members grouped by construction stage. This block also offers grouping by member
        /// and by member set.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_design_ratios_members_by_construction_stageResponse IRfemModel.get_results_for_aluminum_design_design_ratios_members_by_construction_stage(get_results_for_aluminum_design_design_ratios_members_by_construction_stageRequest request) {
            return base.Channel.get_results_for_aluminum_design_design_ratios_members_by_construction_stage(request);
        }
        
        /// <summary>
        /// Forwards object_locations without inspection. An empty selection still costs a full
        /// round trip to the service.
        /// </summary>
        public results_for_aluminum_design_design_ratios_members_by_construction_stage_row[] get_results_for_aluminum_design_design_ratios_members_by_construction_stage(object_location[] object_locations) {
            get_results_for_aluminum_design_design_ratios_members_by_construction_stageRequest inValue = new get_results_for_aluminum_design_design_ratios_members_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_design_ratios_members_by_construction_stageResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_design_ratios_members_by_construction_stage(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Members grouped by design situation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_design_ratios_members_by_design_situationResponse IRfemModel.get_results_for_aluminum_design_design_ratios_members_by_design_situation(get_results_for_aluminum_design_design_ratios_members_by_design_situationRequest request) {
            return base.Channel.get_results_for_aluminum_design_design_ratios_members_by_design_situation(request);
        }
        
        /// <summary>
        /// Builds the design-situation request from the caller's array and returns its rows.
        /// </summary>
        public results_for_aluminum_design_design_ratios_members_by_design_situation_row[] get_results_for_aluminum_design_design_ratios_members_by_design_situation(object_location[] object_locations) {
            get_results_for_aluminum_design_design_ratios_members_by_design_situationRequest inValue = new get_results_for_aluminum_design_design_ratios_members_by_design_situationRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_design_ratios_members_by_design_situationResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_design_ratios_members_by_design_situation(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Members grouped by loading.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_design_ratios_members_by_loadingResponse IRfemModel.get_results_for_aluminum_design_design_ratios_members_by_loading(get_results_for_aluminum_design_design_ratios_members_by_loadingRequest request) {
            return base.Channel.get_results_for_aluminum_design_design_ratios_members_by_loading(request);
        }
        
        /// <summary>
        /// As elsewhere, an empty or null result has to be checked by the caller before indexing.
        /// </summary>
        public results_for_aluminum_design_design_ratios_members_by_loading_row[] get_results_for_aluminum_design_design_ratios_members_by_loading(object_location[] object_locations) {
            get_results_for_aluminum_design_design_ratios_members_by_loadingRequest inValue = new get_results_for_aluminum_design_design_ratios_members_by_loadingRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_design_ratios_members_by_loadingResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_design_ratios_members_by_loading(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Members grouped by location.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_design_ratios_members_by_locationResponse IRfemModel.get_results_for_aluminum_design_design_ratios_members_by_location(get_results_for_aluminum_design_design_ratios_members_by_locationRequest request) {
            return base.Channel.get_results_for_aluminum_design_design_ratios_members_by_location(request);
        }
        
        /// <summary>
        /// Same wrapper shape. The location grouping is carried by the operation name, not by any
        /// argument.
        /// </summary>
        public results_for_aluminum_design_design_ratios_members_by_location_row[] get_results_for_aluminum_design_design_ratios_members_by_location(object_location[] object_locations) {
            get_results_for_aluminum_design_design_ratios_members_by_locationRequest inValue = new get_results_for_aluminum_design_design_ratios_members_by_locationRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_design_ratios_members_by_locationResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_design_ratios_members_by_location(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Members grouped by material.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_design_ratios_members_by_materialResponse IRfemModel.get_results_for_aluminum_design_design_ratios_members_by_material(get_results_for_aluminum_design_design_ratios_members_by_materialRequest request) {
            return base.Channel.get_results_for_aluminum_design_design_ratios_members_by_material(request);
        }
        
        /// <summary>
        /// Wraps the caller's locations and returns the material-grouped rows.
        /// </summary>
        public results_for_aluminum_design_design_ratios_members_by_material_row[] get_results_for_aluminum_design_design_ratios_members_by_material(object_location[] object_locations) {
            get_results_for_aluminum_design_design_ratios_members_by_materialRequest inValue = new get_results_for_aluminum_design_design_ratios_members_by_materialRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_design_ratios_members_by_materialResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_design_ratios_members_by_material(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Members grouped per member. This is the kind-specific grouping for plain members.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_design_ratios_members_by_memberResponse IRfemModel.get_results_for_aluminum_design_design_ratios_members_by_member(get_results_for_aluminum_design_design_ratios_members_by_memberRequest request) {
            return base.Channel.get_results_for_aluminum_design_design_ratios_members_by_member(request);
        }
        
        /// <summary>
        /// Each call is a separate blocking round trip, so querying many groupings costs one
        /// message exchange per grouping.
        /// </summary>
        public results_for_aluminum_design_design_ratios_members_by_member_row[] get_results_for_aluminum_design_design_ratios_members_by_member(object_location[] object_locations) {
            get_results_for_aluminum_design_design_ratios_members_by_memberRequest inValue = new get_results_for_aluminum_design_design_ratios_members_by_memberRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_design_ratios_members_by_memberResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_design_ratios_members_by_member(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Members grouped by member set. This grouping appears only for plain members among the
        /// blocks in this class.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_design_ratios_members_by_member_setResponse IRfemModel.get_results_for_aluminum_design_design_ratios_members_by_member_set(get_results_for_aluminum_design_design_ratios_members_by_member_setRequest request) {
            return base.Channel.get_results_for_aluminum_design_design_ratios_members_by_member_set(request);
        }
        
        /// <summary>
        /// Uses the same one-field request. The member set grouping is selected by calling this
        /// operation.
        /// </summary>
        public results_for_aluminum_design_design_ratios_members_by_member_set_row[] get_results_for_aluminum_design_design_ratios_members_by_member_set(object_location[] object_locations) {
            get_results_for_aluminum_design_design_ratios_members_by_member_setRequest inValue = new get_results_for_aluminum_design_design_ratios_members_by_member_setRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_design_ratios_members_by_member_setResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_design_ratios_members_by_member_set(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Members grouped by section. This closes the members block.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_design_ratios_members_by_sectionResponse IRfemModel.get_results_for_aluminum_design_design_ratios_members_by_section(get_results_for_aluminum_design_design_ratios_members_by_sectionRequest request) {
            return base.Channel.get_results_for_aluminum_design_design_ratios_members_by_section(request);
        }
        
        /// <summary>
        /// Fills the section-grouped request and returns its rows unchanged.
        /// </summary>
        public results_for_aluminum_design_design_ratios_members_by_section_row[] get_results_for_aluminum_design_design_ratios_members_by_section(object_location[] object_locations) {
            get_results_for_aluminum_design_design_ratios_members_by_sectionRequest inValue = new get_results_for_aluminum_design_design_ratios_members_by_sectionRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_design_ratios_members_by_sectionResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_design_ratios_members_by_section(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Shear walls grouped by construction stage. Only construction stage and design situation
        /// groupings appear for shear walls in this class.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_design_ratios_shear_walls_by_construction_stageResponse IRfemModel.get_results_for_aluminum_design_design_ratios_shear_walls_by_construction_stage(get_results_for_aluminum_design_design_ratios_shear_walls_by_construction_stageRequest request) {
            return base.Channel.get_results_for_aluminum_design_design_ratios_shear_walls_by_construction_stage(request);
        }
        
        /// <summary>
        /// Same create, fill and send pattern. The shear wall row type keeps these results apart
        /// from the member queries.
        /// </summary>
        public results_for_aluminum_design_design_ratios_shear_walls_by_construction_stage_row[] get_results_for_aluminum_design_design_ratios_shear_walls_by_construction_stage(object_location[] object_locations) {
            get_results_for_aluminum_design_design_ratios_shear_walls_by_construction_stageRequest inValue = new get_results_for_aluminum_design_design_ratios_shear_walls_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_design_ratios_shear_walls_by_construction_stageResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_design_ratios_shear_walls_by_construction_stage(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Shear walls grouped by design situation, using the last explicit member pair in this
        /// class.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_design_ratios_shear_walls_by_design_situationResponse IRfemModel.get_results_for_aluminum_design_design_ratios_shear_walls_by_design_situation(get_results_for_aluminum_design_design_ratios_shear_walls_by_design_situationRequest request) {
            return base.Channel.get_results_for_aluminum_design_design_ratios_shear_walls_by_design_situation(request);
        }
        
        /// <summary>
        /// The shear wall design-situation query follows the same steps as every other row query: a
        /// fresh request, the caller's array by reference and a synchronous send through the
        /// interface.
        /// </summary>
        public results_for_aluminum_design_design_ratios_shear_walls_by_design_situation_row[] get_results_for_aluminum_design_design_ratios_shear_walls_by_design_situation(object_location[] object_locations) {
            get_results_for_aluminum_design_design_ratios_shear_walls_by_design_situationRequest inValue = new get_results_for_aluminum_design_design_ratios_shear_walls_by_design_situationRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_design_ratios_shear_walls_by_design_situationResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_design_ratios_shear_walls_by_design_situation(inValue);
            // Returns the response rows as received, possibly null or empty when nothing matches.
            return retVal.value;
        }
    }
}
