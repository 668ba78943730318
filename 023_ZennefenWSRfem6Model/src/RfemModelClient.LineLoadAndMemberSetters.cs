/*
 * Pushes model objects of many kinds to a remote service through the WCF channel that
 * ClientBase<IRfemModel> supplies. Most object kinds have two members that work as a pair. A
 * public method copies its plain arguments into a newly built request object and casts this to
 * IRfemModel to reach an explicit interface member. That member hands the request to base.Channel
 * and returns whatever response the service sends. The public methods return void, so the response
 * is dropped on that path. The client and its channel are the only state shared across calls,
 * arguments are not checked here, and channel errors reach the caller as exceptions.
 */
namespace Zennefen.WS.Rfem6.Model {
    /// <remarks/>
    public partial class RfemModelClient : System.ServiceModel.ClientBase<IRfemModel>, IRfemModel {
        /// <summary>
        /// Builds a fresh set_boreholeRequest on every call, fills it, and forwards it through the
        /// IRfemModel interface. The request is a local, so two threads calling at once never share
        /// one request object.
        /// </summary>
        public void set_borehole(borehole value) {
            set_boreholeRequest inValue = new set_boreholeRequest();
            // The borehole reference goes into the request as is, with no null check; a null value
            // reaches the channel, and the serializer and service decide what happens then.
            inValue.value = value;
            ((IRfemModel)(this)).set_borehole(inValue);
        }
        
        /// <summary>
        /// Explicit implementation of the IRfemModel operation, so it can only be called through an
        /// IRfemModel reference. The EditorBrowsable Advanced setting keeps it out of default
        /// IntelliSense listings, which steers callers to the simpler overload below.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_building_gridResponse IRfemModel.set_building_grid(set_building_gridRequest request) {
            // base.Channel is the IRfemModel proxy that ClientBase creates, and its first use
            // opens the client if it is not open yet. A service fault or transport failure comes
            // back as an exception rather than as a response.
            return base.Channel.set_building_grid(request);
        }
        
        /// <summary>
        /// Returns void although the channel call yields a set_building_gridResponse; a caller that
        /// needs that response has to cast the client to IRfemModel and pass its own request.
        /// </summary>
        public void set_building_grid(building_grid value) {
            set_building_gridRequest inValue = new set_building_gridRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_building_grid(inValue);
        }
        
        /// <summary>
        /// Pure pass-through: no logging, retry or exception handling sits between the request and
        /// the channel, so a timeout or communication error reaches the caller unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_building_storyResponse IRfemModel.set_building_story(set_building_storyRequest request) {
            return base.Channel.set_building_story(request);
        }
        
        /// <summary>
        /// The cast to IRfemModel is what reaches the explicit member. Without it, the only visible
        /// set_building_story takes a building_story, so passing the request object would not
        /// compile.
        /// </summary>
        public void set_building_story(building_story value) {
            set_building_storyRequest inValue = new set_building_storyRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_building_story(inValue);
        }
        
        /// <summary>
        /// The channel call is synchronous, so the calling thread waits until the reply arrives or
        /// the binding's send timeout runs out.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_calculation_diagramResponse IRfemModel.set_calculation_diagram(set_calculation_diagramRequest request) {
            return base.Channel.set_calculation_diagram(request);
        }
        
        /// <summary>
        /// The calculation_diagram is sent without conversion or validation; units, numbering and
        /// consistency with other objects are left to the caller and the service.
        /// </summary>
        public void set_calculation_diagram(calculation_diagram value) {
            set_calculation_diagramRequest inValue = new set_calculation_diagramRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_calculation_diagram(inValue);
        }
        
        /// <summary>
        /// Returns the channel's response object directly, so a caller using the interface gets
        /// exactly what the channel deserialized, with nothing added or removed.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_clipping_boxResponse IRfemModel.set_clipping_box(set_clipping_boxRequest request) {
            return base.Channel.set_clipping_box(request);
        }
        
        /// <summary>
        /// Sends one clipping_box per call, so setting several boxes takes one call, and one round
        /// trip to the service, for each box.
        /// </summary>
        public void set_clipping_box(clipping_box value) {
            set_clipping_boxRequest inValue = new set_clipping_boxRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_clipping_box(inValue);
        }
        
        /// <summary>
        /// The request reference is forwarded as received, without being copied or inspected, so on
        /// this path the caller fully controls what the request contains.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_clipping_planeResponse IRfemModel.set_clipping_plane(set_clipping_planeRequest request) {
            return base.Channel.set_clipping_plane(request);
        }
        
        /// <summary>
        /// Follows the single-argument pattern: the clipping_plane goes into the request's value
        /// field, and the request goes to the interface member.
        /// </summary>
        public void set_clipping_plane(clipping_plane value) {
            set_clipping_planeRequest inValue = new set_clipping_planeRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_clipping_plane(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_combination_wizardResponse IRfemModel.set_combination_wizard(set_combination_wizardRequest request) {
            return base.Channel.set_combination_wizard(request);
        }
        
        /// <summary>
        /// An exception from the channel passes out of this void method unhandled. After a
        /// communication failure a WCF client usually moves to the Faulted state, and later calls
        /// on the same instance fail until a new client is created.
        /// </summary>
        public void set_combination_wizard(combination_wizard value) {
            set_combination_wizardRequest inValue = new set_combination_wizardRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_combination_wizard(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_concrete_design_sls_configurationResponse IRfemModel.set_concrete_design_sls_configuration(set_concrete_design_sls_configurationRequest request) {
            return base.Channel.set_concrete_design_sls_configuration(request);
        }
        
        /// <summary>
        /// The SLS configuration has its own request type and its own service operation, separate
        /// from the ULS one below. Updating both takes two calls, and either call can fail on its
        /// own.
        /// </summary>
        public void set_concrete_design_sls_configuration(concrete_design_sls_configuration value) {
            set_concrete_design_sls_configurationRequest inValue = new set_concrete_design_sls_configurationRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_concrete_design_sls_configuration(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_concrete_design_uls_configurationResponse IRfemModel.set_concrete_design_uls_configuration(set_concrete_design_uls_configurationRequest request) {
            return base.Channel.set_concrete_design_uls_configuration(request);
        }
        
        /// <summary>
        /// Mirrors the SLS setter above with the ULS configuration type. The two share no code, so
        /// a change made to one does not carry over to the other.
        /// </summary>
        public void set_concrete_design_uls_configuration(concrete_design_uls_configuration value) {
            set_concrete_design_uls_configurationRequest inValue = new set_concrete_design_uls_configurationRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_concrete_design_uls_configuration(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_concrete_durabilityResponse IRfemModel.set_concrete_durability(set_concrete_durabilityRequest request) {
            return base.Channel.set_concrete_durability(request);
        }
        
        /// <summary>
        /// A normal return only shows that the channel call finished without an exception. Because
        /// the response is dropped, anything it carries about the concrete_durability update is not
        /// seen here.
        /// </summary>
        public void set_concrete_durability(concrete_durability value) {
            set_concrete_durabilityRequest inValue = new set_concrete_durabilityRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_concrete_durability(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_concrete_effective_lengthsResponse IRfemModel.set_concrete_effective_lengths(set_concrete_effective_lengthsRequest request) {
            return base.Channel.set_concrete_effective_lengths(request);
        }
        
        /// <summary>
        /// concrete_effective_lengths is sent whole in one request; this method has no way to send
        /// only part of the object.
        /// </summary>
        public void set_concrete_effective_lengths(concrete_effective_lengths value) {
            set_concrete_effective_lengthsRequest inValue = new set_concrete_effective_lengthsRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_concrete_effective_lengths(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_construction_stageResponse IRfemModel.set_construction_stage(set_construction_stageRequest request) {
            return base.Channel.set_construction_stage(request);
        }
        
        /// <summary>
        /// No ordering is enforced between the setters in this class because each call stands
        /// alone. Any dependency, such as one object having to exist before another that refers to
        /// it, must be kept by the caller.
        /// </summary>
        public void set_construction_stage(construction_stage value) {
            set_construction_stageRequest inValue = new set_construction_stageRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_construction_stage(inValue);
        }
        
        /// <summary>
        /// Each explicit member maps one request type to one channel operation of the same name;
        /// the channel, not this class, turns the request into a message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_coordinate_systemResponse IRfemModel.set_coordinate_system(set_coordinate_systemRequest request) {
            return base.Channel.set_coordinate_system(request);
        }
        
        /// <summary>
        /// coordinate_system is copied into the request unchanged, and no default is substituted
        /// when the caller passes null.
        /// </summary>
        public void set_coordinate_system(coordinate_system value) {
            set_coordinate_systemRequest inValue = new set_coordinate_systemRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_coordinate_system(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_cross_sectionResponse IRfemModel.set_cross_section(set_cross_sectionRequest request) {
            return base.Channel.set_cross_section(request);
        }
        
        /// <summary>
        /// Returns as soon as the channel call does and reads nothing back, so this method never
        /// writes to the cross_section object passed in.
        /// </summary>
        public void set_cross_section(cross_section value) {
            set_cross_sectionRequest inValue = new set_cross_sectionRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_cross_section(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_deep_beamResponse IRfemModel.set_deep_beam(set_deep_beamRequest request) {
            return base.Channel.set_deep_beam(request);
        }
        
        /// <summary>
        /// deep_beam goes through the same single-value path as the other object setters, and
        /// nothing specific to the type is handled here.
        /// </summary>
        public void set_deep_beam(deep_beam value) {
            set_deep_beamRequest inValue = new set_deep_beamRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_deep_beam(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_design_situationResponse IRfemModel.set_design_situation(set_design_situationRequest request) {
            return base.Channel.set_design_situation(request);
        }
        
        /// <summary>
        /// Every call builds and sends a complete request, so calling this twice with the same
        /// design_situation sends it twice; the client does no de-duplication.
        /// </summary>
        public void set_design_situation(design_situation value) {
            set_design_situationRequest inValue = new set_design_situationRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_design_situation(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_design_supportResponse IRfemModel.set_design_support(set_design_supportRequest request) {
            return base.Channel.set_design_support(request);
        }
        
        public void set_design_support(design_support value) {
            set_design_supportRequest inValue = new set_design_supportRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_design_support(inValue);
        }
        
        /// <summary>
        /// Timeouts for this operation and the others come from the binding the client was built
        /// with; nothing in these members sets or overrides them.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_dimensionResponse IRfemModel.set_dimension(set_dimensionRequest request) {
            return base.Channel.set_dimension(request);
        }
        
        public void set_dimension(dimension value) {
            set_dimensionRequest inValue = new set_dimensionRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_dimension(inValue);
        }
        
        /// <summary>
        /// The file-level Dxf object uses a single-value request, while Dxf_model_object below also
        /// takes a parent_no. The two are separate operations with separate request types.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_Dxf_file_model_objectResponse IRfemModel.set_Dxf_file_model_object(set_Dxf_file_model_objectRequest request) {
            return base.Channel.set_Dxf_file_model_object(request);
        }
        
        public void set_Dxf_file_model_object(Dxf_file_model_object value) {
            set_Dxf_file_model_objectRequest inValue = new set_Dxf_file_model_objectRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_Dxf_file_model_object(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_Dxf_model_objectResponse IRfemModel.set_Dxf_model_object(set_Dxf_model_objectRequest request) {
            return base.Channel.set_Dxf_model_object(request);
        }

        /// <summary>
        /// Sends two fields in one request: parent_no and the Dxf_model_object. Both are set before
        /// the call, so they reach the service together. parent_no is an int with no range check,
        /// so 0 or a negative number is sent unchanged.
        /// </summary>
        public void set_Dxf_model_object(int parent_no, Dxf_model_object value) {
            set_Dxf_model_objectRequest inValue = new set_Dxf_model_objectRequest();
            inValue.parent_no = parent_no;
            inValue.value = value;
            ((IRfemModel)(this)).set_Dxf_model_object(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_floor_setResponse IRfemModel.set_floor_set(set_floor_setRequest request) {
            return base.Channel.set_floor_set(request);
        }
        
        public void set_floor_set(floor_set value) {
            set_floor_setRequest inValue = new set_floor_setRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_floor_set(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_formulaResponse IRfemModel.set_formula(set_formulaRequest request) {
            return base.Channel.set_formula(request);
        }

        /// <summary>
        /// Takes three arguments instead of a single object, and each goes into the request field
        /// of the same name. None of them is checked, so an empty or null formula string is sent as
        /// given.
        /// </summary>
        public void set_formula(object_location object_location, object_parameter_location object_parameter_location, string formula) {
            set_formulaRequest inValue = new set_formulaRequest();
            inValue.object_location = object_location;
            inValue.object_parameter_location = object_parameter_location;
            inValue.formula = formula;
            ((IRfemModel)(this)).set_formula(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_free_circular_loadResponse IRfemModel.set_free_circular_load(set_free_circular_loadRequest request) {
            return base.Channel.set_free_circular_load(request);
        }

        /// <summary>
        /// Load setters put load_case_no beside the value in the same request. Because load_case_no
        /// is a plain int it always carries a number, and 0 or a negative number is forwarded
        /// without a check for the service to judge.
        /// </summary>
        public void set_free_circular_load(int load_case_no, free_circular_load value) {
            set_free_circular_loadRequest inValue = new set_free_circular_loadRequest();
            inValue.load_case_no = load_case_no;
            inValue.value = value;
            ((IRfemModel)(this)).set_free_circular_load(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_free_concentrated_loadResponse IRfemModel.set_free_concentrated_load(set_free_concentrated_loadRequest request) {
            return base.Channel.set_free_concentrated_load(request);
        }

        /// <summary>
        /// The case number and the free_concentrated_load travel in one message. Both request
        /// fields are assigned before the interface call, so the pair never goes out half set.
        /// </summary>
        public void set_free_concentrated_load(int load_case_no, free_concentrated_load value) {
            set_free_concentrated_loadRequest inValue = new set_free_concentrated_loadRequest();
            inValue.load_case_no = load_case_no;
            inValue.value = value;
            ((IRfemModel)(this)).set_free_concentrated_load(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_free_line_loadResponse IRfemModel.set_free_line_load(set_free_line_loadRequest request) {
            return base.Channel.set_free_line_load(request);
        }

        /// <summary>
        /// Same shape as the other free loads: one case number plus one load object per call.
        /// Placing the same line load in two cases therefore takes two calls with different
        /// load_case_no values.
        /// </summary>
        public void set_free_line_load(int load_case_no, free_line_load value) {
            set_free_line_loadRequest inValue = new set_free_line_loadRequest();
            inValue.load_case_no = load_case_no;
            inValue.value = value;
            ((IRfemModel)(this)).set_free_line_load(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_free_polygon_loadResponse IRfemModel.set_free_polygon_load(set_free_polygon_loadRequest request) {
            return base.Channel.set_free_polygon_load(request);
        }

        /// <summary>
        /// free_polygon_load is passed by reference into the request; this method does not read the
        /// polygon, so its size and point order are not checked here.
        /// </summary>
        public void set_free_polygon_load(int load_case_no, free_polygon_load value) {
            set_free_polygon_loadRequest inValue = new set_free_polygon_loadRequest();
            inValue.load_case_no = load_case_no;
            inValue.value = value;
            ((IRfemModel)(this)).set_free_polygon_load(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_free_rectangular_loadResponse IRfemModel.set_free_rectangular_load(set_free_rectangular_loadRequest request) {
            return base.Channel.set_free_rectangular_load(request);
        }

        /// <summary>
        /// Rectangular free loads use the same two-field request as the other free loads; only the
        /// type of the value field differs.
        /// </summary>
        public void set_free_rectangular_load(int load_case_no, free_rectangular_load value) {
            set_free_rectangular_loadRequest inValue = new set_free_rectangular_loadRequest();
            inValue.load_case_no = load_case_no;
            inValue.value = value;
            ((IRfemModel)(this)).set_free_rectangular_load(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_global_parameterResponse IRfemModel.set_global_parameter(set_global_parameterRequest request) {
            return base.Channel.set_global_parameter(request);
        }
        
        /// <summary>
        /// global_parameter travels as a single value field with no case number, so this request
        /// does not tie it to a load case.
        /// </summary>
        public void set_global_parameter(global_parameter value) {
            set_global_parameterRequest inValue = new set_global_parameterRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_global_parameter(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_ifc_file_model_objectResponse IRfemModel.set_ifc_file_model_object(set_ifc_file_model_objectRequest request) {
            return base.Channel.set_ifc_file_model_object(request);
        }
        
        /// <summary>
        /// Like the Dxf file setter, the file-level ifc object needs no parent number; the
        /// ifc_model_object setter below does.
        /// </summary>
        public void set_ifc_file_model_object(ifc_file_model_object value) {
            set_ifc_file_model_objectRequest inValue = new set_ifc_file_model_objectRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_ifc_file_model_object(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_ifc_model_objectResponse IRfemModel.set_ifc_model_object(set_ifc_model_objectRequest request) {
            return base.Channel.set_ifc_model_object(request);
        }

        /// <summary>
        /// parent_no and the ifc_model_object are both copied into the request before the call, and
        /// any wrong parent_no can only be rejected by the service.
        /// </summary>
        public void set_ifc_model_object(int parent_no, ifc_model_object value) {
            set_ifc_model_objectRequest inValue = new set_ifc_model_objectRequest();
            inValue.parent_no = parent_no;
            inValue.value = value;
            ((IRfemModel)(this)).set_ifc_model_object(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_imperfection_caseResponse IRfemModel.set_imperfection_case(set_imperfection_caseRequest request) {
            return base.Channel.set_imperfection_case(request);
        }
        
        /// <summary>
        /// Sets the imperfection_case object itself. The member and member-set imperfection setters
        /// further down refer to a case only by its number, through imperfection_case_no.
        /// </summary>
        public void set_imperfection_case(imperfection_case value) {
            set_imperfection_caseRequest inValue = new set_imperfection_caseRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_imperfection_case(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_imposed_line_deformationResponse IRfemModel.set_imposed_line_deformation(set_imposed_line_deformationRequest request) {
            return base.Channel.set_imposed_line_deformation(request);
        }

        /// <summary>
        /// Imposed deformations are sent with a load_case_no, like the loads. The line variant here
        /// and the nodal one below differ only in the value type and the operation they call.
        /// </summary>
        public void set_imposed_line_deformation(int load_case_no, imposed_line_deformation value) {
            set_imposed_line_deformationRequest inValue = new set_imposed_line_deformationRequest();
            inValue.load_case_no = load_case_no;
            inValue.value = value;
            ((IRfemModel)(this)).set_imposed_line_deformation(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_imposed_nodal_deformationResponse IRfemModel.set_imposed_nodal_deformation(set_imposed_nodal_deformationRequest request) {
            return base.Channel.set_imposed_nodal_deformation(request);
        }

        public void set_imposed_nodal_deformation(int load_case_no, imposed_nodal_deformation value) {
            set_imposed_nodal_deformationRequest inValue = new set_imposed_nodal_deformationRequest();
            // The two field assignments could be swapped without effect, since nothing is sent
            // until the interface call that follows them.
            inValue.load_case_no = load_case_no;
            inValue.value = value;
            ((IRfemModel)(this)).set_imposed_nodal_deformation(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_intersectionResponse IRfemModel.set_intersection(set_intersectionRequest request) {
            return base.Channel.set_intersection(request);
        }
        
        public void set_intersection(intersection value) {
            set_intersectionRequest inValue = new set_intersectionRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_intersection(inValue);
        }
        
        /// <summary>
        /// set_line sends the line object on its own. Line loads, hinges, releases and supports
        /// below are separate objects with their own setters and requests.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_lineResponse IRfemModel.set_line(set_lineRequest request) {
            return base.Channel.set_line(request);
        }
        
        public void set_line(line value) {
            set_lineRequest inValue = new set_lineRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_line(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_line_hingeResponse IRfemModel.set_line_hinge(set_line_hingeRequest request) {
            return base.Channel.set_line_hinge(request);
        }
        
        public void set_line_hinge(line_hinge value) {
            set_line_hingeRequest inValue = new set_line_hingeRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_line_hinge(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_line_loadResponse IRfemModel.set_line_load(set_line_loadRequest request) {
            return base.Channel.set_line_load(request);
        }

        /// <summary>
        /// line_load needs a load_case_no, while line itself does not. The number is copied into
        /// the request ahead of the value, and both go out in one call.
        /// </summary>
        public void set_line_load(int load_case_no, line_load value) {
            set_line_loadRequest inValue = new set_line_loadRequest();
            inValue.load_case_no = load_case_no;
            inValue.value = value;
            ((IRfemModel)(this)).set_line_load(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_line_mesh_refinementResponse IRfemModel.set_line_mesh_refinement(set_line_mesh_refinementRequest request) {
            return base.Channel.set_line_mesh_refinement(request);
        }
        
        public void set_line_mesh_refinement(line_mesh_refinement value) {
            set_line_mesh_refinementRequest inValue = new set_line_mesh_refinementRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_line_mesh_refinement(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_line_releaseResponse IRfemModel.set_line_release(set_line_releaseRequest request) {
            return base.Channel.set_line_release(request);
        }
        
        /// <summary>
        /// line_release and line_release_type have separate setters, and sending one does not send
        /// the other, so each needs its own call.
        /// </summary>
        public void set_line_release(line_release value) {
            set_line_releaseRequest inValue = new set_line_releaseRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_line_release(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_line_release_typeResponse IRfemModel.set_line_release_type(set_line_release_typeRequest request) {
            return base.Channel.set_line_release_type(request);
        }
        
        public void set_line_release_type(line_release_type value) {
            set_line_release_typeRequest inValue = new set_line_release_typeRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_line_release_type(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_line_setResponse IRfemModel.set_line_set(set_line_setRequest request) {
            return base.Channel.set_line_set(request);
        }
        
        public void set_line_set(line_set value) {
            set_line_setRequest inValue = new set_line_setRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_line_set(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_line_set_loadResponse IRfemModel.set_line_set_load(set_line_set_loadRequest request) {
            return base.Channel.set_line_set_load(request);
        }

        public void set_line_set_load(int load_case_no, line_set_load value) {
            set_line_set_loadRequest inValue = new set_line_set_loadRequest();
            inValue.load_case_no = load_case_no;
            inValue.value = value;
            ((IRfemModel)(this)).set_line_set_load(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_line_supportResponse IRfemModel.set_line_support(set_line_supportRequest request) {
            return base.Channel.set_line_support(request);
        }
        
        public void set_line_support(line_support value) {
            set_line_supportRequest inValue = new set_line_supportRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_line_support(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_line_welded_jointResponse IRfemModel.set_line_welded_joint(set_line_welded_jointRequest request) {
            return base.Channel.set_line_welded_joint(request);
        }
        
        public void set_line_welded_joint(line_welded_joint value) {
            set_line_welded_jointRequest inValue = new set_line_welded_jointRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_line_welded_joint(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_load_caseResponse IRfemModel.set_load_case(set_load_caseRequest request) {
            return base.Channel.set_load_case(request);
        }
        
        /// <summary>
        /// Sends a single load_case object. The load setters above pass only a load_case_no and do
        /// not send the case itself, so the case is set through this method.
        /// </summary>
        public void set_load_case(load_case value) {
            set_load_caseRequest inValue = new set_load_caseRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_load_case(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_load_cases_and_combinationsResponse IRfemModel.set_load_cases_and_combinations(set_load_cases_and_combinationsRequest request) {
            return base.Channel.set_load_cases_and_combinations(request);
        }
        
        /// <summary>
        /// load_cases_and_combinations goes out as one object in one request, unlike set_load_case
        /// and set_load_combination, which send single cases and combinations.
        /// </summary>
        public void set_load_cases_and_combinations(load_cases_and_combinations value) {
            set_load_cases_and_combinationsRequest inValue = new set_load_cases_and_combinationsRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_load_cases_and_combinations(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_load_combinationResponse IRfemModel.set_load_combination(set_load_combinationRequest request) {
            return base.Channel.set_load_combination(request);
        }
        
        public void set_load_combination(load_combination value) {
            set_load_combinationRequest inValue = new set_load_combinationRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_load_combination(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_main_objects_to_activateResponse IRfemModel.set_main_objects_to_activate(set_main_objects_to_activateRequest request) {
            return base.Channel.set_main_objects_to_activate(request);
        }
        
        /// <summary>
        /// Here the request carries its payload in a field named main_objects_to_activate rather
        /// than value, unlike the other single-argument setters in this class, so edits must keep
        /// assigning that field.
        /// </summary>
        public void set_main_objects_to_activate(main_objects_to_activate main_objects_to_activate) {
            set_main_objects_to_activateRequest inValue = new set_main_objects_to_activateRequest();
            inValue.main_objects_to_activate = main_objects_to_activate;
            ((IRfemModel)(this)).set_main_objects_to_activate(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_materialResponse IRfemModel.set_material(set_materialRequest request) {
            return base.Channel.set_material(request);
        }
        
        public void set_material(material value) {
            set_materialRequest inValue = new set_materialRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_material(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_memberResponse IRfemModel.set_member(set_memberRequest request) {
            return base.Channel.set_member(request);
        }
        
        /// <summary>
        /// member is sent as a whole object. Its hinges, eccentricities, loads and other data below
        /// go through their own requests and calls.
        /// </summary>
        public void set_member(member value) {
            set_memberRequest inValue = new set_memberRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_member(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_member_definable_stiffnessResponse IRfemModel.set_member_definable_stiffness(set_member_definable_stiffnessRequest request) {
            return base.Channel.set_member_definable_stiffness(request);
        }
        
        public void set_member_definable_stiffness(member_definable_stiffness value) {
            set_member_definable_stiffnessRequest inValue = new set_member_definable_stiffnessRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_member_definable_stiffness(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_member_eccentricityResponse IRfemModel.set_member_eccentricity(set_member_eccentricityRequest request) {
            return base.Channel.set_member_eccentricity(request);
        }
        
        public void set_member_eccentricity(member_eccentricity value) {
            set_member_eccentricityRequest inValue = new set_member_eccentricityRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_member_eccentricity(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_member_hingeResponse IRfemModel.set_member_hinge(set_member_hingeRequest request) {
            return base.Channel.set_member_hinge(request);
        }
        
        public void set_member_hinge(member_hinge value) {
            set_member_hingeRequest inValue = new set_member_hingeRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_member_hinge(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_member_imperfectionResponse IRfemModel.set_member_imperfection(set_member_imperfectionRequest request) {
            return base.Channel.set_member_imperfection(request);
        }

        /// <summary>
        /// Takes imperfection_case_no rather than load_case_no and copies it into the request
        /// beside the member_imperfection. Like the other case numbers, it is an int with no range
        /// check.
        /// </summary>
        public void set_member_imperfection(int imperfection_case_no, member_imperfection value) {
            set_member_imperfectionRequest inValue = new set_member_imperfectionRequest();
            inValue.imperfection_case_no = imperfection_case_no;
            inValue.value = value;
            ((IRfemModel)(this)).set_member_imperfection(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_member_loadResponse IRfemModel.set_member_load(set_member_loadRequest request) {
            return base.Channel.set_member_load(request);
        }

        /// <summary>
        /// member_load follows the load pattern. For example, set_member_load(3, load) builds a
        /// request with load_case_no 3 and value load, then sends both in one call.
        /// </summary>
        public void set_member_load(int load_case_no, member_load value) {
            set_member_loadRequest inValue = new set_member_loadRequest();
            inValue.load_case_no = load_case_no;
            inValue.value = value;
            ((IRfemModel)(this)).set_member_load(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_member_nonlinearityResponse IRfemModel.set_member_nonlinearity(set_member_nonlinearityRequest request) {
            return base.Channel.set_member_nonlinearity(request);
        }
        
        public void set_member_nonlinearity(member_nonlinearity value) {
            set_member_nonlinearityRequest inValue = new set_member_nonlinearityRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_member_nonlinearity(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_member_openingsResponse IRfemModel.set_member_openings(set_member_openingsRequest request) {
            return base.Channel.set_member_openings(request);
        }
        
        public void set_member_openings(member_openings value) {
            set_member_openingsRequest inValue = new set_member_openingsRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_member_openings(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_member_representativeResponse IRfemModel.set_member_representative(set_member_representativeRequest request) {
            return base.Channel.set_member_representative(request);
        }
        
        public void set_member_representative(member_representative value) {
            set_member_representativeRequest inValue = new set_member_representativeRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_member_representative(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_member_result_intermediate_pointResponse IRfemModel.set_member_result_intermediate_point(set_member_result_intermediate_pointRequest request) {
            return base.Channel.set_member_result_intermediate_point(request);
        }
        
        public void set_member_result_intermediate_point(member_result_intermediate_point value) {
            set_member_result_intermediate_pointRequest inValue = new set_member_result_intermediate_pointRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_member_result_intermediate_point(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_member_rotational_restraintResponse IRfemModel.set_member_rotational_restraint(set_member_rotational_restraintRequest request) {
            return base.Channel.set_member_rotational_restraint(request);
        }
        
        public void set_member_rotational_restraint(member_rotational_restraint value) {
            set_member_rotational_restraintRequest inValue = new set_member_rotational_restraintRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_member_rotational_restraint(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_member_setResponse IRfemModel.set_member_set(set_member_setRequest request) {
            return base.Channel.set_member_set(request);
        }
        
        /// <summary>
        /// member_set is sent as its own object; its loads, imperfections and representatives below
        /// each take separate calls.
        /// </summary>
        public void set_member_set(member_set value) {
            set_member_setRequest inValue = new set_member_setRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_member_set(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_member_set_imperfectionResponse IRfemModel.set_member_set_imperfection(set_member_set_imperfectionRequest request) {
            return base.Channel.set_member_set_imperfection(request);
        }

        /// <summary>
        /// Uses the same two-field request shape as set_member_imperfection, with the
        /// member_set_imperfection type, and again takes the case number as imperfection_case_no.
        /// </summary>
        public void set_member_set_imperfection(int imperfection_case_no, member_set_imperfection value) {
            set_member_set_imperfectionRequest inValue = new set_member_set_imperfectionRequest();
            inValue.imperfection_case_no = imperfection_case_no;
            inValue.value = value;
            ((IRfemModel)(this)).set_member_set_imperfection(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_member_set_loadResponse IRfemModel.set_member_set_load(set_member_set_loadRequest request) {
            return base.Channel.set_member_set_load(request);
        }

        /// <summary>
        /// Member-set loads pair a load_case_no with the value, so sending the same value under a
        /// different case number is a separate call.
        /// </summary>
        public void set_member_set_load(int load_case_no, member_set_load value) {
            set_member_set_loadRequest inValue = new set_member_set_loadRequest();
            inValue.load_case_no = load_case_no;
            inValue.value = value;
            ((IRfemModel)(this)).set_member_set_load(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_member_set_representativeResponse IRfemModel.set_member_set_representative(set_member_set_representativeRequest request) {
            return base.Channel.set_member_set_representative(request);
        }
        
        public void set_member_set_representative(member_set_representative value) {
            set_member_set_representativeRequest inValue = new set_member_set_representativeRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_member_set_representative(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        set_member_shear_panelResponse IRfemModel.set_member_shear_panel(set_member_shear_panelRequest request) {
            return base.Channel.set_member_shear_panel(request);
        }
        
        /// <summary>
        /// Like the other setters, this keeps no state of its own, so the client can be used for
        /// further calls as soon as it returns.
        /// </summary>
        public void set_member_shear_panel(member_shear_panel value) {
            set_member_shear_panelRequest inValue = new set_member_shear_panelRequest();
            inValue.value = value;
            ((IRfemModel)(this)).set_member_shear_panel(inValue);
        }
    }
}
