/*
 * Wraps a service channel so that each model query can be called with plain arguments and returns
 * a plain value. Each public method puts its arguments into a new request object. It then passes
 * that object through the matching explicit IRfemModel member and returns only the response's
 * value field. The explicit members only forward the request to base.Channel, the proxy that
 * ClientBase<IRfemModel> supplies. So every call is one blocking round trip, and the shown code
 * keeps no cache, retry logic or state between calls. The endpoint, binding and channel lifetime
 * all come from ClientBase, and any exception from the channel reaches the caller unchanged.
 */
namespace Zennefen.WS.Rfem6.Model {
    public partial class RfemModelClient : System.ServiceModel.ClientBase<IRfemModel>, IRfemModel {
        /// <summary>
        /// Explicit IRfemModel member, so it can be reached only through an IRfemModel reference.
        /// The Advanced editor-browsable state lets editors hide it from ordinary member lists. It
        /// returns the whole get_blockResponse from the channel, so whoever calls it must read the
        /// value out of the response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_blockResponse IRfemModel.get_block(Zennefen.WS.Rfem6.Model.get_blockRequest request) {
            return base.Channel.get_block(request);
        }
        
        /// <summary>
        /// Looks up block information by a string id, the one key here that is not a number. The id
        /// is stored in the request as given, with no null, empty or format check before the
        /// channel call.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.block_info get_block_info(string block_id) {
            Zennefen.WS.Rfem6.Model.get_block_infoRequest inValue = new Zennefen.WS.Rfem6.Model.get_block_infoRequest();
            inValue.block_id = block_id;
            // The cast to IRfemModel is what selects the explicit member that takes the request
            // object. Without it, the call would bind to this public overload, which takes a
            // string, and would not compile.
            Zennefen.WS.Rfem6.Model.get_block_infoResponse retVal = ((IRfemModel)(this)).get_block_info(inValue);
            // Only the response's value field reaches the caller, and any other response content
            // is dropped. Because retVal is dereferenced directly, a null response would raise a
            // NullReferenceException here instead of returning null.
            return retVal.value;
        }
        
        /// <summary>
        /// Forwards the request object unchanged. base.Channel is the ClientBase proxy, so this
        /// blocks until the reply arrives or a communication or fault exception is thrown, and that
        /// exception is not caught anywhere in this class.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_block_infoResponse IRfemModel.get_block_info(Zennefen.WS.Rfem6.Model.get_block_infoRequest request) {
            return base.Channel.get_block_info(request);
        }
        
        /// <summary>
        /// Fetches one borehole by its number. For example, get_borehole(4) creates a request, sets
        /// no = 4, sends it through the interface member below and returns the borehole object from
        /// the reply.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.borehole get_borehole(int no) {
            Zennefen.WS.Rfem6.Model.get_boreholeRequest inValue = new Zennefen.WS.Rfem6.Model.get_boreholeRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_boreholeResponse retVal = ((IRfemModel)(this)).get_borehole(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Same forwarding as every other explicit member. The public get_borehole above reaches it
        /// only through the IRfemModel cast, never by a direct call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_boreholeResponse IRfemModel.get_borehole(Zennefen.WS.Rfem6.Model.get_boreholeRequest request) {
            return base.Channel.get_borehole(request);
        }
        
        /// <summary>
        /// Building-grid lookup by number. Any int is copied into the request's no field, including
        /// zero, negatives and int.MaxValue, because no range check happens on this side; the
        /// service alone decides how such numbers are answered.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.building_grid get_building_grid(int no) {
            Zennefen.WS.Rfem6.Model.get_building_gridRequest inValue = new Zennefen.WS.Rfem6.Model.get_building_gridRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_building_gridResponse retVal = ((IRfemModel)(this)).get_building_grid(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Passes the building-grid request straight to the channel, so the response object, not
        /// just its value, is what IRfemModel callers receive.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_building_gridResponse IRfemModel.get_building_grid(Zennefen.WS.Rfem6.Model.get_building_gridRequest request) {
            return base.Channel.get_building_grid(request);
        }
        
        /// <summary>
        /// Returns the building_story with the given number. A new request is created on every
        /// call, so two calls, even from different threads, never share or overwrite the same
        /// request object.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.building_story get_building_story(int no) {
            Zennefen.WS.Rfem6.Model.get_building_storyRequest inValue = new Zennefen.WS.Rfem6.Model.get_building_storyRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_building_storyResponse retVal = ((IRfemModel)(this)).get_building_story(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Interface-level entry for building stories, which hands the request to base.Channel
        /// without looking at it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_building_storyResponse IRfemModel.get_building_story(Zennefen.WS.Rfem6.Model.get_building_storyRequest request) {
            return base.Channel.get_building_story(request);
        }
        
        /// <summary>
        /// Reads a calculation_diagram by number. For example, get_calculation_diagram(1) sends a
        /// request with no = 1 and returns the reply's value field, or null if the reply carries
        /// none.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.calculation_diagram get_calculation_diagram(int no) {
            Zennefen.WS.Rfem6.Model.get_calculation_diagramRequest inValue = new Zennefen.WS.Rfem6.Model.get_calculation_diagramRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_calculation_diagramResponse retVal = ((IRfemModel)(this)).get_calculation_diagram(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Channel forwarder for calculation diagrams, with the Advanced editor-browsable state so
        /// it stays out of ordinary member lists.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_calculation_diagramResponse IRfemModel.get_calculation_diagram(Zennefen.WS.Rfem6.Model.get_calculation_diagramRequest request) {
            return base.Channel.get_calculation_diagram(request);
        }
        
        /// <summary>
        /// Declared ahead of its public wrapper. Member order has no effect, because the two are
        /// linked only through the interface cast.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_calculation_errorsResponse IRfemModel.get_calculation_errors(Zennefen.WS.Rfem6.Model.get_calculation_errorsRequest request) {
            return base.Channel.get_calculation_errors(request);
        }
        
        /// <summary>
        /// Takes no arguments, so the request is sent with no fields set by this code. The reply's
        /// array of errors_row is returned as received, whether it is null, empty or full, with no
        /// conversion on this side.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.errors_row[] get_calculation_errors() {
            Zennefen.WS.Rfem6.Model.get_calculation_errorsRequest inValue = new Zennefen.WS.Rfem6.Model.get_calculation_errorsRequest();
            Zennefen.WS.Rfem6.Model.get_calculation_errorsResponse retVal = ((IRfemModel)(this)).get_calculation_errors(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Forwards the center-of-gravity request, which is the one request here built from a
        /// caller-supplied array.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_center_of_gravity_and_objects_infoResponse IRfemModel.get_center_of_gravity_and_objects_info(Zennefen.WS.Rfem6.Model.get_center_of_gravity_and_objects_infoRequest request) {
            return base.Channel.get_center_of_gravity_and_objects_info(request);
        }
        
        /// <summary>
        /// The caller's array reference is stored in the request itself, not copied element by
        /// element. A null array is not replaced with an empty one before sending. The result is a
        /// separate array of center_of_gravity_and_objects_info taken from the reply.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.center_of_gravity_and_objects_info[] get_center_of_gravity_and_objects_info(Zennefen.WS.Rfem6.Model.center_of_gravity_object[] center_of_gravity_objects) {
            Zennefen.WS.Rfem6.Model.get_center_of_gravity_and_objects_infoRequest inValue = new Zennefen.WS.Rfem6.Model.get_center_of_gravity_and_objects_infoRequest();
            inValue.center_of_gravity_objects = center_of_gravity_objects;
            Zennefen.WS.Rfem6.Model.get_center_of_gravity_and_objects_infoResponse retVal = ((IRfemModel)(this)).get_center_of_gravity_and_objects_info(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Fetches a clipping_box by number. For example, get_clipping_box(2) sets no = 2 on a new
        /// get_clipping_boxRequest, and the value of the matching response is returned.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.clipping_box get_clipping_box(int no) {
            Zennefen.WS.Rfem6.Model.get_clipping_boxRequest inValue = new Zennefen.WS.Rfem6.Model.get_clipping_boxRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_clipping_boxResponse retVal = ((IRfemModel)(this)).get_clipping_box(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit forwarder for clipping boxes; only IRfemModel references, including the cast in
        /// the wrapper above, can call it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_clipping_boxResponse IRfemModel.get_clipping_box(Zennefen.WS.Rfem6.Model.get_clipping_boxRequest request) {
            return base.Channel.get_clipping_box(request);
        }
        
        /// <summary>
        /// Same single-number pattern for a clipping_plane. The number travels unchanged from the
        /// int parameter to the request's no field.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.clipping_plane get_clipping_plane(int no) {
            Zennefen.WS.Rfem6.Model.get_clipping_planeRequest inValue = new Zennefen.WS.Rfem6.Model.get_clipping_planeRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_clipping_planeResponse retVal = ((IRfemModel)(this)).get_clipping_plane(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Hands the clipping-plane request to base.Channel, which blocks until the reply or an
        /// exception arrives.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_clipping_planeResponse IRfemModel.get_clipping_plane(Zennefen.WS.Rfem6.Model.get_clipping_planeRequest request) {
            return base.Channel.get_clipping_plane(request);
        }
        
        /// <summary>
        /// Returns one combination_wizard by number. Nothing on the result is altered here; the
        /// object is returned as the channel deserialized it.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.combination_wizard get_combination_wizard(int no) {
            Zennefen.WS.Rfem6.Model.get_combination_wizardRequest inValue = new Zennefen.WS.Rfem6.Model.get_combination_wizardRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_combination_wizardResponse retVal = ((IRfemModel)(this)).get_combination_wizard(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Interface forwarder for combination wizards, returning the full response object.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_combination_wizardResponse IRfemModel.get_combination_wizard(Zennefen.WS.Rfem6.Model.get_combination_wizardRequest request) {
            return base.Channel.get_combination_wizard(request);
        }
        
        /// <summary>
        /// Reads the concrete_design_sls_configuration with the given number, using the same
        /// request, cast and value-only path as the other numbered lookups.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.concrete_design_sls_configuration get_concrete_design_sls_configuration(int no) {
            Zennefen.WS.Rfem6.Model.get_concrete_design_sls_configurationRequest inValue = new Zennefen.WS.Rfem6.Model.get_concrete_design_sls_configurationRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_concrete_design_sls_configurationResponse retVal = ((IRfemModel)(this)).get_concrete_design_sls_configuration(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Forwards the sls configuration request without inspecting it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_concrete_design_sls_configurationResponse IRfemModel.get_concrete_design_sls_configuration(Zennefen.WS.Rfem6.Model.get_concrete_design_sls_configurationRequest request) {
            return base.Channel.get_concrete_design_sls_configuration(request);
        }
        
        /// <summary>
        /// Twin of the sls lookup above, with its own request and response types. The two calls
        /// share no request object, so neither affects the other.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.concrete_design_uls_configuration get_concrete_design_uls_configuration(int no) {
            Zennefen.WS.Rfem6.Model.get_concrete_design_uls_configurationRequest inValue = new Zennefen.WS.Rfem6.Model.get_concrete_design_uls_configurationRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_concrete_design_uls_configurationResponse retVal = ((IRfemModel)(this)).get_concrete_design_uls_configuration(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Channel forwarder for the uls configuration.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_concrete_design_uls_configurationResponse IRfemModel.get_concrete_design_uls_configuration(Zennefen.WS.Rfem6.Model.get_concrete_design_uls_configurationRequest request) {
            return base.Channel.get_concrete_design_uls_configuration(request);
        }
        
        /// <summary>
        /// Fetches a concrete_durability by number. For example, get_concrete_durability(3) leads
        /// to a request with no = 3, and the durability object is returned.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.concrete_durability get_concrete_durability(int no) {
            Zennefen.WS.Rfem6.Model.get_concrete_durabilityRequest inValue = new Zennefen.WS.Rfem6.Model.get_concrete_durabilityRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_concrete_durabilityResponse retVal = ((IRfemModel)(this)).get_concrete_durability(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member that forwards the durability request as received.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_concrete_durabilityResponse IRfemModel.get_concrete_durability(Zennefen.WS.Rfem6.Model.get_concrete_durabilityRequest request) {
            return base.Channel.get_concrete_durability(request);
        }
        
        /// <summary>
        /// Returns the concrete_effective_lengths numbered no, with the int passed through
        /// unchecked.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.concrete_effective_lengths get_concrete_effective_lengths(int no) {
            Zennefen.WS.Rfem6.Model.get_concrete_effective_lengthsRequest inValue = new Zennefen.WS.Rfem6.Model.get_concrete_effective_lengthsRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_concrete_effective_lengthsResponse retVal = ((IRfemModel)(this)).get_concrete_effective_lengths(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Forwarder for effective lengths, hidden from ordinary member lists by the Advanced
        /// state.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_concrete_effective_lengthsResponse IRfemModel.get_concrete_effective_lengths(Zennefen.WS.Rfem6.Model.get_concrete_effective_lengthsRequest request) {
            return base.Channel.get_concrete_effective_lengths(request);
        }
        
        /// <summary>
        /// Looks up a construction_stage by number. Each call is its own round trip, so repeated
        /// calls with the same number send repeated requests, because nothing is cached here.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.construction_stage get_construction_stage(int no) {
            Zennefen.WS.Rfem6.Model.get_construction_stageRequest inValue = new Zennefen.WS.Rfem6.Model.get_construction_stageRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_construction_stageResponse retVal = ((IRfemModel)(this)).get_construction_stage(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Passes the construction-stage request to the channel and returns the whole response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_construction_stageResponse IRfemModel.get_construction_stage(Zennefen.WS.Rfem6.Model.get_construction_stageRequest request) {
            return base.Channel.get_construction_stage(request);
        }
        
        /// <summary>
        /// Returns the coordinate_system with the given number, using the usual single-field
        /// request.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.coordinate_system get_coordinate_system(int no) {
            Zennefen.WS.Rfem6.Model.get_coordinate_systemRequest inValue = new Zennefen.WS.Rfem6.Model.get_coordinate_systemRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_coordinate_systemResponse retVal = ((IRfemModel)(this)).get_coordinate_system(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit forwarder for coordinate systems.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_coordinate_systemResponse IRfemModel.get_coordinate_system(Zennefen.WS.Rfem6.Model.get_coordinate_systemRequest request) {
            return base.Channel.get_coordinate_system(request);
        }
        
        /// <summary>
        /// Fetches a cross_section by number. For example, get_cross_section(10) sets no = 10 on
        /// the request and returns the reply's cross_section value.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.cross_section get_cross_section(int no) {
            Zennefen.WS.Rfem6.Model.get_cross_sectionRequest inValue = new Zennefen.WS.Rfem6.Model.get_cross_sectionRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_cross_sectionResponse retVal = ((IRfemModel)(this)).get_cross_section(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Interface entry for cross sections that forwards to base.Channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_cross_sectionResponse IRfemModel.get_cross_section(Zennefen.WS.Rfem6.Model.get_cross_sectionRequest request) {
            return base.Channel.get_cross_section(request);
        }
        
        /// <summary>
        /// Reads a deep_beam by number. A fault or communication error during the call propagates
        /// out of this method, because nothing here catches it.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.deep_beam get_deep_beam(int no) {
            Zennefen.WS.Rfem6.Model.get_deep_beamRequest inValue = new Zennefen.WS.Rfem6.Model.get_deep_beamRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_deep_beamResponse retVal = ((IRfemModel)(this)).get_deep_beam(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Channel forwarder for deep beams.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_deep_beamResponse IRfemModel.get_deep_beam(Zennefen.WS.Rfem6.Model.get_deep_beamRequest request) {
            return base.Channel.get_deep_beam(request);
        }
        
        /// <summary>
        /// Explicit member for the design overview, placed before its public wrapper. As elsewhere,
        /// the order is irrelevant to behaviour.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_design_overviewResponse IRfemModel.get_design_overview(Zennefen.WS.Rfem6.Model.get_design_overviewRequest request) {
            return base.Channel.get_design_overview(request);
        }
        
        /// <summary>
        /// Parameterless query: it sends an empty get_design_overviewRequest and returns the
        /// reply's design_overview_row array as received, which may be null or empty.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.design_overview_row[] get_design_overview() {
            Zennefen.WS.Rfem6.Model.get_design_overviewRequest inValue = new Zennefen.WS.Rfem6.Model.get_design_overviewRequest();
            Zennefen.WS.Rfem6.Model.get_design_overviewResponse retVal = ((IRfemModel)(this)).get_design_overview(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Returns one design_situation by number, through the same request, cast and value path as
        /// the other single-number lookups.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.design_situation get_design_situation(int no) {
            Zennefen.WS.Rfem6.Model.get_design_situationRequest inValue = new Zennefen.WS.Rfem6.Model.get_design_situationRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_design_situationResponse retVal = ((IRfemModel)(this)).get_design_situation(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Forwards the design-situation request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_design_situationResponse IRfemModel.get_design_situation(Zennefen.WS.Rfem6.Model.get_design_situationRequest request) {
            return base.Channel.get_design_situation(request);
        }
        
        /// <summary>
        /// Explicit forwarder for the list of design situation types. It sits before its wrapper
        /// and is linked to it only through the interface cast.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_design_situation_typesResponse IRfemModel.get_design_situation_types(Zennefen.WS.Rfem6.Model.get_design_situation_typesRequest request) {
            return base.Channel.get_design_situation_types(request);
        }
        
        /// <summary>
        /// Takes no key, so the request goes out empty, and the design_situation_type array from
        /// the reply is passed back unchanged.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.design_situation_type[] get_design_situation_types() {
            Zennefen.WS.Rfem6.Model.get_design_situation_typesRequest inValue = new Zennefen.WS.Rfem6.Model.get_design_situation_typesRequest();
            Zennefen.WS.Rfem6.Model.get_design_situation_typesResponse retVal = ((IRfemModel)(this)).get_design_situation_types(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Fetches a design_support by number. For example, get_design_support(5) puts 5 into the
        /// request's no field and returns the design_support from the reply.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.design_support get_design_support(int no) {
            Zennefen.WS.Rfem6.Model.get_design_supportRequest inValue = new Zennefen.WS.Rfem6.Model.get_design_supportRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_design_supportResponse retVal = ((IRfemModel)(this)).get_design_support(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit forwarder for design supports.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_design_supportResponse IRfemModel.get_design_support(Zennefen.WS.Rfem6.Model.get_design_supportRequest request) {
            return base.Channel.get_design_support(request);
        }
        
        /// <summary>
        /// Returns the dimension object with the given number; any int is sent as is.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.dimension get_dimension(int no) {
            Zennefen.WS.Rfem6.Model.get_dimensionRequest inValue = new Zennefen.WS.Rfem6.Model.get_dimensionRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_dimensionResponse retVal = ((IRfemModel)(this)).get_dimension(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Passes the dimension request straight through to base.Channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_dimensionResponse IRfemModel.get_dimension(Zennefen.WS.Rfem6.Model.get_dimensionRequest request) {
            return base.Channel.get_dimension(request);
        }
        
        /// <summary>
        /// Looks up a Dxf_file_model_object by a single number. Unlike get_Dxf_model_object below,
        /// it takes no parent number.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.Dxf_file_model_object get_Dxf_file_model_object(int no) {
            Zennefen.WS.Rfem6.Model.get_Dxf_file_model_objectRequest inValue = new Zennefen.WS.Rfem6.Model.get_Dxf_file_model_objectRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_Dxf_file_model_objectResponse retVal = ((IRfemModel)(this)).get_Dxf_file_model_object(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Forwarder for the Dxf file-level object.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_Dxf_file_model_objectResponse IRfemModel.get_Dxf_file_model_object(Zennefen.WS.Rfem6.Model.get_Dxf_file_model_objectRequest request) {
            return base.Channel.get_Dxf_file_model_object(request);
        }
        
        /// <summary>
        /// Keyed by two numbers that are both copied into the request. For example,
        /// get_Dxf_model_object(2, 7) sends no = 2 and parent_no = 7. Swapping the arguments sends
        /// a different key pair, because both are plain ints and the compiler cannot catch the
        /// swap.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.Dxf_model_object get_Dxf_model_object(int no, int parent_no) {
            Zennefen.WS.Rfem6.Model.get_Dxf_model_objectRequest inValue = new Zennefen.WS.Rfem6.Model.get_Dxf_model_objectRequest();
            inValue.no = no;
            inValue.parent_no = parent_no;
            Zennefen.WS.Rfem6.Model.get_Dxf_model_objectResponse retVal = ((IRfemModel)(this)).get_Dxf_model_object(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Forwards the two-number Dxf request unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_Dxf_model_objectResponse IRfemModel.get_Dxf_model_object(Zennefen.WS.Rfem6.Model.get_Dxf_model_objectRequest request) {
            return base.Channel.get_Dxf_model_object(request);
        }
        
        /// <summary>
        /// Keyed by FE_element_no rather than no. The request field has the same name as the
        /// parameter, so the number reaches the service under that field name.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.FE_1D_element get_FE_1D_element(int FE_element_no) {
            Zennefen.WS.Rfem6.Model.get_FE_1D_elementRequest inValue = new Zennefen.WS.Rfem6.Model.get_FE_1D_elementRequest();
            inValue.FE_element_no = FE_element_no;
            Zennefen.WS.Rfem6.Model.get_FE_1D_elementResponse retVal = ((IRfemModel)(this)).get_FE_1D_element(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit forwarder for FE_1D_element lookups.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_FE_1D_elementResponse IRfemModel.get_FE_1D_element(Zennefen.WS.Rfem6.Model.get_FE_1D_elementRequest request) {
            return base.Channel.get_FE_1D_element(request);
        }
        
        /// <summary>
        /// Same shape as the FE_1D_element lookup, but with its own request and response types. For
        /// example, get_FE_2D_element(12) sends FE_element_no = 12 and returns an FE_2D_element.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.FE_2D_element get_FE_2D_element(int FE_element_no) {
            Zennefen.WS.Rfem6.Model.get_FE_2D_elementRequest inValue = new Zennefen.WS.Rfem6.Model.get_FE_2D_elementRequest();
            inValue.FE_element_no = FE_element_no;
            Zennefen.WS.Rfem6.Model.get_FE_2D_elementResponse retVal = ((IRfemModel)(this)).get_FE_2D_element(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Forwarder for FE_2D_element requests.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_FE_2D_elementResponse IRfemModel.get_FE_2D_element(Zennefen.WS.Rfem6.Model.get_FE_2D_elementRequest request) {
            return base.Channel.get_FE_2D_element(request);
        }
        
        /// <summary>
        /// Third element lookup in the series, returning an FE_3D_element for the given
        /// FE_element_no.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.FE_3D_element get_FE_3D_element(int FE_element_no) {
            Zennefen.WS.Rfem6.Model.get_FE_3D_elementRequest inValue = new Zennefen.WS.Rfem6.Model.get_FE_3D_elementRequest();
            inValue.FE_element_no = FE_element_no;
            Zennefen.WS.Rfem6.Model.get_FE_3D_elementResponse retVal = ((IRfemModel)(this)).get_FE_3D_element(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Passes the FE_3D_element request through to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_FE_3D_elementResponse IRfemModel.get_FE_3D_element(Zennefen.WS.Rfem6.Model.get_FE_3D_elementRequest request) {
            return base.Channel.get_FE_3D_element(request);
        }
        
        /// <summary>
        /// Explicit member for mesh indices, declared before the wrapper that calls it through the
        /// interface.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_FE_mesh_indicesResponse IRfemModel.get_FE_mesh_indices(Zennefen.WS.Rfem6.Model.get_FE_mesh_indicesRequest request) {
            return base.Channel.get_FE_mesh_indices(request);
        }
        
        /// <summary>
        /// The only lookup here that returns plain ints. The mesh_element_type value is sent as
        /// given, including an enum value that was cast from an undefined int, and the int array
        /// from the reply is returned as received.
        /// </summary>
        public int[] get_FE_mesh_indices(Zennefen.WS.Rfem6.Model.mesh_element_type mesh_element_type) {
            Zennefen.WS.Rfem6.Model.get_FE_mesh_indicesRequest inValue = new Zennefen.WS.Rfem6.Model.get_FE_mesh_indicesRequest();
            inValue.mesh_element_type = mesh_element_type;
            Zennefen.WS.Rfem6.Model.get_FE_mesh_indicesResponse retVal = ((IRfemModel)(this)).get_FE_mesh_indices(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Fetches an FE_node from the deformed mesh. It needs both a node number and a
        /// deformed_mesh_options value, and both are placed on the request before the single
        /// channel call.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.FE_node get_FE_node_deformed_mesh(int FE_node_no, Zennefen.WS.Rfem6.Model.deformed_mesh_options deformed_mesh_options) {
            Zennefen.WS.Rfem6.Model.get_FE_node_deformed_meshRequest inValue = new Zennefen.WS.Rfem6.Model.get_FE_node_deformed_meshRequest();
            inValue.FE_node_no = FE_node_no;
            inValue.deformed_mesh_options = deformed_mesh_options;
            Zennefen.WS.Rfem6.Model.get_FE_node_deformed_meshResponse retVal = ((IRfemModel)(this)).get_FE_node_deformed_mesh(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Forwarder for the deformed-mesh node request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_FE_node_deformed_meshResponse IRfemModel.get_FE_node_deformed_mesh(Zennefen.WS.Rfem6.Model.get_FE_node_deformed_meshRequest request) {
            return base.Channel.get_FE_node_deformed_mesh(request);
        }
        
        /// <summary>
        /// Takes the same deformed_mesh_options type as the deformed-mesh lookup but uses its own
        /// request type, so the service can tell the two queries apart even when the arguments are
        /// identical.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.FE_node get_FE_node_initial_state_mesh(int FE_node_no, Zennefen.WS.Rfem6.Model.deformed_mesh_options deformed_mesh_options) {
            Zennefen.WS.Rfem6.Model.get_FE_node_initial_state_meshRequest inValue = new Zennefen.WS.Rfem6.Model.get_FE_node_initial_state_meshRequest();
            inValue.FE_node_no = FE_node_no;
            inValue.deformed_mesh_options = deformed_mesh_options;
            Zennefen.WS.Rfem6.Model.get_FE_node_initial_state_meshResponse retVal = ((IRfemModel)(this)).get_FE_node_initial_state_mesh(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit forwarder for initial-state mesh nodes.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_FE_node_initial_state_meshResponse IRfemModel.get_FE_node_initial_state_mesh(Zennefen.WS.Rfem6.Model.get_FE_node_initial_state_meshRequest request) {
            return base.Channel.get_FE_node_initial_state_mesh(request);
        }
        
        /// <summary>
        /// Node lookup that needs only FE_node_no and sends no mesh options, unlike the two lookups
        /// above that also return an FE_node.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.FE_node get_FE_node_original_mesh(int FE_node_no) {
            Zennefen.WS.Rfem6.Model.get_FE_node_original_meshRequest inValue = new Zennefen.WS.Rfem6.Model.get_FE_node_original_meshRequest();
            inValue.FE_node_no = FE_node_no;
            Zennefen.WS.Rfem6.Model.get_FE_node_original_meshResponse retVal = ((IRfemModel)(this)).get_FE_node_original_mesh(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Forwards the original-mesh node request unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_FE_node_original_meshResponse IRfemModel.get_FE_node_original_mesh(Zennefen.WS.Rfem6.Model.get_FE_node_original_meshRequest request) {
            return base.Channel.get_FE_node_original_mesh(request);
        }
        
        /// <summary>
        /// Explicit member for the first-free-number query, placed before its public wrapper.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_first_free_numberResponse IRfemModel.get_first_free_number(Zennefen.WS.Rfem6.Model.get_first_free_numberRequest request) {
            return base.Channel.get_first_free_number(request);
        }
        
        /// <summary>
        /// Returns an int rather than a model object, from an object_types value and a parent_no.
        /// For example, passing some type with parent_no = 0 sends both fields, and the int in the
        /// reply's value field comes straight back. Because the return type is a value type, there
        /// is no null case here.
        /// </summary>
        public int get_first_free_number(Zennefen.WS.Rfem6.Model.object_types type, int parent_no) {
            Zennefen.WS.Rfem6.Model.get_first_free_numberRequest inValue = new Zennefen.WS.Rfem6.Model.get_first_free_numberRequest();
            inValue.type = type;
            inValue.parent_no = parent_no;
            Zennefen.WS.Rfem6.Model.get_first_free_numberResponse retVal = ((IRfemModel)(this)).get_first_free_number(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Reads a floor_set by number through the usual single-field request.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.floor_set get_floor_set(int no) {
            Zennefen.WS.Rfem6.Model.get_floor_setRequest inValue = new Zennefen.WS.Rfem6.Model.get_floor_setRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_floor_setResponse retVal = ((IRfemModel)(this)).get_floor_set(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Channel forwarder for floor sets.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_floor_setResponse IRfemModel.get_floor_set(Zennefen.WS.Rfem6.Model.get_floor_setRequest request) {
            return base.Channel.get_floor_set(request);
        }
        
        /// <summary>
        /// Needs two location objects, and both references are placed on the request as given. An
        /// object_parameter_location taken from the array returned by
        /// get_list_of_parameters_formula_allowed_for has exactly the type this method accepts, so
        /// such an element can be passed here directly.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.formula_data get_formula(Zennefen.WS.Rfem6.Model.object_location object_location, Zennefen.WS.Rfem6.Model.object_parameter_location object_parameter_location) {
            Zennefen.WS.Rfem6.Model.get_formulaRequest inValue = new Zennefen.WS.Rfem6.Model.get_formulaRequest();
            inValue.object_location = object_location;
            inValue.object_parameter_location = object_parameter_location;
            Zennefen.WS.Rfem6.Model.get_formulaResponse retVal = ((IRfemModel)(this)).get_formula(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Forwards the formula request, with both location objects still attached, to
        /// base.Channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_formulaResponse IRfemModel.get_formula(Zennefen.WS.Rfem6.Model.get_formulaRequest request) {
            return base.Channel.get_formula(request);
        }
        
        /// <summary>
        /// Load lookups are keyed by the load's own number and its load case number. For example,
        /// get_free_circular_load(3, 1) sends no = 3 and load_case_no = 1, so the same no under a
        /// different load case is a different request.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.free_circular_load get_free_circular_load(int no, int load_case_no) {
            Zennefen.WS.Rfem6.Model.get_free_circular_loadRequest inValue = new Zennefen.WS.Rfem6.Model.get_free_circular_loadRequest();
            inValue.no = no;
            inValue.load_case_no = load_case_no;
            Zennefen.WS.Rfem6.Model.get_free_circular_loadResponse retVal = ((IRfemModel)(this)).get_free_circular_load(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit forwarder for free circular loads.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_free_circular_loadResponse IRfemModel.get_free_circular_load(Zennefen.WS.Rfem6.Model.get_free_circular_loadRequest request) {
            return base.Channel.get_free_circular_load(request);
        }
        
        /// <summary>
        /// Same two-key pattern for free_concentrated_load. Both ints are copied into the request
        /// in parameter order.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.free_concentrated_load get_free_concentrated_load(int no, int load_case_no) {
            Zennefen.WS.Rfem6.Model.get_free_concentrated_loadRequest inValue = new Zennefen.WS.Rfem6.Model.get_free_concentrated_loadRequest();
            inValue.no = no;
            inValue.load_case_no = load_case_no;
            Zennefen.WS.Rfem6.Model.get_free_concentrated_loadResponse retVal = ((IRfemModel)(this)).get_free_concentrated_load(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Passes the free concentrated load request through unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_free_concentrated_loadResponse IRfemModel.get_free_concentrated_load(Zennefen.WS.Rfem6.Model.get_free_concentrated_loadRequest request) {
            return base.Channel.get_free_concentrated_load(request);
        }
        
        /// <summary>
        /// Returns the free_line_load identified by no within load case load_case_no. Neither
        /// number is checked here before sending.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.free_line_load get_free_line_load(int no, int load_case_no) {
            Zennefen.WS.Rfem6.Model.get_free_line_loadRequest inValue = new Zennefen.WS.Rfem6.Model.get_free_line_loadRequest();
            inValue.no = no;
            inValue.load_case_no = load_case_no;
            Zennefen.WS.Rfem6.Model.get_free_line_loadResponse retVal = ((IRfemModel)(this)).get_free_line_load(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Forwarder for free line loads.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_free_line_loadResponse IRfemModel.get_free_line_load(Zennefen.WS.Rfem6.Model.get_free_line_loadRequest request) {
            return base.Channel.get_free_line_load(request);
        }
        
        /// <summary>
        /// Two-key lookup for a free_polygon_load. The reply's value is returned even if it is
        /// null, with no substitute object.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.free_polygon_load get_free_polygon_load(int no, int load_case_no) {
            Zennefen.WS.Rfem6.Model.get_free_polygon_loadRequest inValue = new Zennefen.WS.Rfem6.Model.get_free_polygon_loadRequest();
            inValue.no = no;
            inValue.load_case_no = load_case_no;
            Zennefen.WS.Rfem6.Model.get_free_polygon_loadResponse retVal = ((IRfemModel)(this)).get_free_polygon_load(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for free polygon loads, reachable through the interface cast above.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_free_polygon_loadResponse IRfemModel.get_free_polygon_load(Zennefen.WS.Rfem6.Model.get_free_polygon_loadRequest request) {
            return base.Channel.get_free_polygon_load(request);
        }
        
        /// <summary>
        /// Fetches a free_rectangular_load by load number and load case number. For example, (8, 2)
        /// sends no = 8 and load_case_no = 2.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.free_rectangular_load get_free_rectangular_load(int no, int load_case_no) {
            Zennefen.WS.Rfem6.Model.get_free_rectangular_loadRequest inValue = new Zennefen.WS.Rfem6.Model.get_free_rectangular_loadRequest();
            inValue.no = no;
            inValue.load_case_no = load_case_no;
            Zennefen.WS.Rfem6.Model.get_free_rectangular_loadResponse retVal = ((IRfemModel)(this)).get_free_rectangular_load(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Forwards the free rectangular load request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_free_rectangular_loadResponse IRfemModel.get_free_rectangular_load(Zennefen.WS.Rfem6.Model.get_free_rectangular_loadRequest request) {
            return base.Channel.get_free_rectangular_load(request);
        }
        
        /// <summary>
        /// Explicit forwarder for global parameters, declared ahead of the public method that uses
        /// it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_global_parameterResponse IRfemModel.get_global_parameter(Zennefen.WS.Rfem6.Model.get_global_parameterRequest request) {
            return base.Channel.get_global_parameter(request);
        }
        
        /// <summary>
        /// Returns one global_parameter by number, through the same build, cast and unwrap steps as
        /// the other numbered lookups.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.global_parameter get_global_parameter(int no) {
            Zennefen.WS.Rfem6.Model.get_global_parameterRequest inValue = new Zennefen.WS.Rfem6.Model.get_global_parameterRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_global_parameterResponse retVal = ((IRfemModel)(this)).get_global_parameter(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Channel forwarder for the ifc file-level object.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_ifc_file_model_objectResponse IRfemModel.get_ifc_file_model_object(Zennefen.WS.Rfem6.Model.get_ifc_file_model_objectRequest request) {
            return base.Channel.get_ifc_file_model_object(request);
        }
        
        /// <summary>
        /// Single-number lookup for an ifc_file_model_object, with no parent number, unlike the
        /// ifc_model_object lookup below.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.ifc_file_model_object get_ifc_file_model_object(int no) {
            Zennefen.WS.Rfem6.Model.get_ifc_file_model_objectRequest inValue = new Zennefen.WS.Rfem6.Model.get_ifc_file_model_objectRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_ifc_file_model_objectResponse retVal = ((IRfemModel)(this)).get_ifc_file_model_object(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for the two-key ifc_model_object request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_ifc_model_objectResponse IRfemModel.get_ifc_model_object(Zennefen.WS.Rfem6.Model.get_ifc_model_objectRequest request) {
            return base.Channel.get_ifc_model_object(request);
        }
        
        /// <summary>
        /// Both no and parent_no are written to the request. For example, get_ifc_model_object(4,
        /// 1) sends no = 4 and parent_no = 1 and returns the reply's ifc_model_object.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.ifc_model_object get_ifc_model_object(int no, int parent_no) {
            Zennefen.WS.Rfem6.Model.get_ifc_model_objectRequest inValue = new Zennefen.WS.Rfem6.Model.get_ifc_model_objectRequest();
            inValue.no = no;
            inValue.parent_no = parent_no;
            Zennefen.WS.Rfem6.Model.get_ifc_model_objectResponse retVal = ((IRfemModel)(this)).get_ifc_model_object(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Forwarder for imperfection cases, declared before its wrapper.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_imperfection_caseResponse IRfemModel.get_imperfection_case(Zennefen.WS.Rfem6.Model.get_imperfection_caseRequest request) {
            return base.Channel.get_imperfection_case(request);
        }
        
        /// <summary>
        /// Keyed by no plus child_no, not by a load case number. For example,
        /// get_imperfection_case(2, 0) sends no = 2 and child_no = 0 exactly as given.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.imperfection_case get_imperfection_case(int no, int child_no) {
            Zennefen.WS.Rfem6.Model.get_imperfection_caseRequest inValue = new Zennefen.WS.Rfem6.Model.get_imperfection_caseRequest();
            inValue.no = no;
            inValue.child_no = child_no;
            Zennefen.WS.Rfem6.Model.get_imperfection_caseResponse retVal = ((IRfemModel)(this)).get_imperfection_case(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit forwarder for imposed line deformations.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_imposed_line_deformationResponse IRfemModel.get_imposed_line_deformation(Zennefen.WS.Rfem6.Model.get_imposed_line_deformationRequest request) {
            return base.Channel.get_imposed_line_deformation(request);
        }
        
        /// <summary>
        /// Two-key lookup, load number and load case number, that returns an
        /// imposed_line_deformation from the reply.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.imposed_line_deformation get_imposed_line_deformation(int no, int load_case_no) {
            Zennefen.WS.Rfem6.Model.get_imposed_line_deformationRequest inValue = new Zennefen.WS.Rfem6.Model.get_imposed_line_deformationRequest();
            inValue.no = no;
            inValue.load_case_no = load_case_no;
            Zennefen.WS.Rfem6.Model.get_imposed_line_deformationResponse retVal = ((IRfemModel)(this)).get_imposed_line_deformation(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Passes the imposed nodal deformation request through to base.Channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_imposed_nodal_deformationResponse IRfemModel.get_imposed_nodal_deformation(Zennefen.WS.Rfem6.Model.get_imposed_nodal_deformationRequest request) {
            return base.Channel.get_imposed_nodal_deformation(request);
        }
        
        /// <summary>
        /// Same keys as the line deformation above, with its own request type. For example, (1, 3)
        /// sends no = 1 and load_case_no = 3.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.imposed_nodal_deformation get_imposed_nodal_deformation(int no, int load_case_no) {
            Zennefen.WS.Rfem6.Model.get_imposed_nodal_deformationRequest inValue = new Zennefen.WS.Rfem6.Model.get_imposed_nodal_deformationRequest();
            inValue.no = no;
            inValue.load_case_no = load_case_no;
            Zennefen.WS.Rfem6.Model.get_imposed_nodal_deformationResponse retVal = ((IRfemModel)(this)).get_imposed_nodal_deformation(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit forwarder for intersections.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_intersectionResponse IRfemModel.get_intersection(Zennefen.WS.Rfem6.Model.get_intersectionRequest request) {
            return base.Channel.get_intersection(request);
        }
        
        /// <summary>
        /// Returns the intersection with the given number; any int value is sent unchecked.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.intersection get_intersection(int no) {
            Zennefen.WS.Rfem6.Model.get_intersectionRequest inValue = new Zennefen.WS.Rfem6.Model.get_intersectionRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_intersectionResponse retVal = ((IRfemModel)(this)).get_intersection(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Forwarder for line lookups, reachable only through an IRfemModel reference.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_lineResponse IRfemModel.get_line(Zennefen.WS.Rfem6.Model.get_lineRequest request) {
            return base.Channel.get_line(request);
        }
        
        /// <summary>
        /// Fetches a line by number. For example, get_line(15) sends a request with no = 15 and
        /// returns the line from the reply.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.line get_line(int no) {
            Zennefen.WS.Rfem6.Model.get_lineRequest inValue = new Zennefen.WS.Rfem6.Model.get_lineRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_lineResponse retVal = ((IRfemModel)(this)).get_line(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for line hinges.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_line_hingeResponse IRfemModel.get_line_hinge(Zennefen.WS.Rfem6.Model.get_line_hingeRequest request) {
            return base.Channel.get_line_hinge(request);
        }
        
        /// <summary>
        /// Single-number lookup for a line_hinge, following the usual request, cast and value
        /// steps.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.line_hinge get_line_hinge(int no) {
            Zennefen.WS.Rfem6.Model.get_line_hingeRequest inValue = new Zennefen.WS.Rfem6.Model.get_line_hingeRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_line_hingeResponse retVal = ((IRfemModel)(this)).get_line_hinge(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Forwards line load requests to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_line_loadResponse IRfemModel.get_line_load(Zennefen.WS.Rfem6.Model.get_line_loadRequest request) {
            return base.Channel.get_line_load(request);
        }
        
        /// <summary>
        /// Line loads are keyed by both numbers. For example, get_line_load(3, 1) and
        /// get_line_load(3, 2) are separate requests that can return different objects.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.line_load get_line_load(int no, int load_case_no) {
            Zennefen.WS.Rfem6.Model.get_line_loadRequest inValue = new Zennefen.WS.Rfem6.Model.get_line_loadRequest();
            inValue.no = no;
            inValue.load_case_no = load_case_no;
            Zennefen.WS.Rfem6.Model.get_line_loadResponse retVal = ((IRfemModel)(this)).get_line_load(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit forwarder for line mesh refinements.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_line_mesh_refinementResponse IRfemModel.get_line_mesh_refinement(Zennefen.WS.Rfem6.Model.get_line_mesh_refinementRequest request) {
            return base.Channel.get_line_mesh_refinement(request);
        }
        
        /// <summary>
        /// Returns the line_mesh_refinement with the given number, as a single blocking call.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.line_mesh_refinement get_line_mesh_refinement(int no) {
            Zennefen.WS.Rfem6.Model.get_line_mesh_refinementRequest inValue = new Zennefen.WS.Rfem6.Model.get_line_mesh_refinementRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_line_mesh_refinementResponse retVal = ((IRfemModel)(this)).get_line_mesh_refinement(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Channel forwarder for line releases.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_line_releaseResponse IRfemModel.get_line_release(Zennefen.WS.Rfem6.Model.get_line_releaseRequest request) {
            return base.Channel.get_line_release(request);
        }
        
        /// <summary>
        /// Reads a line_release by number. Any exception from the channel is left for the caller to
        /// handle.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.line_release get_line_release(int no) {
            Zennefen.WS.Rfem6.Model.get_line_releaseRequest inValue = new Zennefen.WS.Rfem6.Model.get_line_releaseRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_line_releaseResponse retVal = ((IRfemModel)(this)).get_line_release(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Forwarder for line release types.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_line_release_typeResponse IRfemModel.get_line_release_type(Zennefen.WS.Rfem6.Model.get_line_release_typeRequest request) {
            return base.Channel.get_line_release_type(request);
        }
        
        /// <summary>
        /// Looks up a line_release_type by number. Its request and response types are separate from
        /// those of line_release, so the two lookups do not share any request data.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.line_release_type get_line_release_type(int no) {
            Zennefen.WS.Rfem6.Model.get_line_release_typeRequest inValue = new Zennefen.WS.Rfem6.Model.get_line_release_typeRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_line_release_typeResponse retVal = ((IRfemModel)(this)).get_line_release_type(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for line sets.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_line_setResponse IRfemModel.get_line_set(Zennefen.WS.Rfem6.Model.get_line_setRequest request) {
            return base.Channel.get_line_set(request);
        }
        
        /// <summary>
        /// Returns the line_set with the given number through the usual single-field request.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.line_set get_line_set(int no) {
            Zennefen.WS.Rfem6.Model.get_line_setRequest inValue = new Zennefen.WS.Rfem6.Model.get_line_setRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_line_setResponse retVal = ((IRfemModel)(this)).get_line_set(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Forwards line set load requests.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_line_set_loadResponse IRfemModel.get_line_set_load(Zennefen.WS.Rfem6.Model.get_line_set_loadRequest request) {
            return base.Channel.get_line_set_load(request);
        }
        
        /// <summary>
        /// Two-key lookup for a line_set_load. For example, (6, 4) sends no = 6 and load_case_no =
        /// 4.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.line_set_load get_line_set_load(int no, int load_case_no) {
            Zennefen.WS.Rfem6.Model.get_line_set_loadRequest inValue = new Zennefen.WS.Rfem6.Model.get_line_set_loadRequest();
            inValue.no = no;
            inValue.load_case_no = load_case_no;
            Zennefen.WS.Rfem6.Model.get_line_set_loadResponse retVal = ((IRfemModel)(this)).get_line_set_load(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit forwarder for line supports.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_line_supportResponse IRfemModel.get_line_support(Zennefen.WS.Rfem6.Model.get_line_supportRequest request) {
            return base.Channel.get_line_support(request);
        }
        
        /// <summary>
        /// Fetches a line_support by number, returning the reply's value without change.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.line_support get_line_support(int no) {
            Zennefen.WS.Rfem6.Model.get_line_supportRequest inValue = new Zennefen.WS.Rfem6.Model.get_line_supportRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_line_supportResponse retVal = ((IRfemModel)(this)).get_line_support(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Channel forwarder for line welded joints.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_line_welded_jointResponse IRfemModel.get_line_welded_joint(Zennefen.WS.Rfem6.Model.get_line_welded_jointRequest request) {
            return base.Channel.get_line_welded_joint(request);
        }
        
        /// <summary>
        /// Returns the line_welded_joint with the given number; nothing is cached between calls, so
        /// each call makes a new round trip.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.line_welded_joint get_line_welded_joint(int no) {
            Zennefen.WS.Rfem6.Model.get_line_welded_jointRequest inValue = new Zennefen.WS.Rfem6.Model.get_line_welded_jointRequest();
            inValue.no = no;
            Zennefen.WS.Rfem6.Model.get_line_welded_jointResponse retVal = ((IRfemModel)(this)).get_line_welded_joint(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for the formula-capable parameter list.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_list_of_parameters_formula_allowed_forResponse IRfemModel.get_list_of_parameters_formula_allowed_for(Zennefen.WS.Rfem6.Model.get_list_of_parameters_formula_allowed_forRequest request) {
            return base.Channel.get_list_of_parameters_formula_allowed_for(request);
        }
        
        /// <summary>
        /// Sends one object_location and returns an array of object_parameter_location. Any element
        /// of that array can be passed unchanged as the second argument of get_formula above.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.object_parameter_location[] get_list_of_parameters_formula_allowed_for(Zennefen.WS.Rfem6.Model.object_location object_location) {
            Zennefen.WS.Rfem6.Model.get_list_of_parameters_formula_allowed_forRequest inValue = new Zennefen.WS.Rfem6.Model.get_list_of_parameters_formula_allowed_forRequest();
            inValue.object_location = object_location;
            Zennefen.WS.Rfem6.Model.get_list_of_parameters_formula_allowed_forResponse retVal = ((IRfemModel)(this)).get_list_of_parameters_formula_allowed_for(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Forwarder for the printout report listing, declared before its wrapper.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_list_of_printout_reportsResponse IRfemModel.get_list_of_printout_reports(Zennefen.WS.Rfem6.Model.get_list_of_printout_reportsRequest request) {
            return base.Channel.get_list_of_printout_reports(request);
        }
        
        /// <summary>
        /// Parameterless query that sends an empty request and returns the printout_report_info
        /// array from the reply, null or empty included.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.printout_report_info[] get_list_of_printout_reports() {
            Zennefen.WS.Rfem6.Model.get_list_of_printout_reportsRequest inValue = new Zennefen.WS.Rfem6.Model.get_list_of_printout_reportsRequest();
            Zennefen.WS.Rfem6.Model.get_list_of_printout_reportsResponse retVal = ((IRfemModel)(this)).get_list_of_printout_reports(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit forwarder for load cases.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_load_caseResponse IRfemModel.get_load_case(Zennefen.WS.Rfem6.Model.get_load_caseRequest request) {
            return base.Channel.get_load_case(request);
        }
        
        /// <summary>
        /// Load cases are keyed by no and child_no, which are written to the request in that order.
        /// For example, get_load_case(1, 0) sends no = 1 and child_no = 0.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.load_case get_load_case(int no, int child_no) {
            Zennefen.WS.Rfem6.Model.get_load_caseRequest inValue = new Zennefen.WS.Rfem6.Model.get_load_caseRequest();
            inValue.no = no;
            inValue.child_no = child_no;
            Zennefen.WS.Rfem6.Model.get_load_caseResponse retVal = ((IRfemModel)(this)).get_load_case(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for the combined load case and combination query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_load_cases_and_combinationsResponse IRfemModel.get_load_cases_and_combinations(Zennefen.WS.Rfem6.Model.get_load_cases_and_combinationsRequest request) {
            return base.Channel.get_load_cases_and_combinations(request);
        }
        
        /// <summary>
        /// Parameterless, like the other list queries, but it returns a single
        /// load_cases_and_combinations object rather than an array; a null value from the reply is
        /// passed back as null.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.load_cases_and_combinations get_load_cases_and_combinations() {
            Zennefen.WS.Rfem6.Model.get_load_cases_and_combinationsRequest inValue = new Zennefen.WS.Rfem6.Model.get_load_cases_and_combinationsRequest();
            Zennefen.WS.Rfem6.Model.get_load_cases_and_combinationsResponse retVal = ((IRfemModel)(this)).get_load_cases_and_combinations(inValue);
            return retVal.value;
        }
    }
}
