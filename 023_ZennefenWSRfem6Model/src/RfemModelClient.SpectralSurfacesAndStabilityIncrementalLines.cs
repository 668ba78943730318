#pragma warning disable 1591

namespace Zennefen.WS.Rfem6.Model {
    public partial class RfemModelClient : System.ServiceModel.ClientBase<IRfemModel>, IRfemModel {
        /// <summary>
        /// Public entry point for spectral Rankine equivalent total strains at mesh nodes. It takes
        /// four flat arguments, packs them into a request message and returns only the row array
        /// from the response. None of the arguments is checked here, so a null object_locations
        /// array or an out-of-range loading_no goes to the service as given. Any rejection comes
        /// back from the remote call as a fault or exception rather than from this method.
        /// </summary>
        public spectral_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodes_row[] get_results_for_spectral_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            // A new request object is created on every call, so concurrent or repeated calls never
            // share message state through this instance's fields.
            get_results_for_spectral_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodesRequest inValue = new get_results_for_spectral_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // Envelope is the only parameter that separates the spectral queries from the
            // stability incremental ones further down, which build their requests from three
            // fields.
            inValue.envelope = envelope;
            // The cast to IRfemModel is needed because the overload that takes a request object is
            // implemented explicitly. Explicit members are reachable only through the interface
            // type, so a plain this-call would not bind to it. The call runs synchronously. If the
            // channel ever returned a null response, reading .value would throw
            // NullReferenceException.
            return ((IRfemModel)(this)).get_results_for_spectral_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// EditorBrowsableState.Advanced keeps this message-level overload out of default
        /// IntelliSense lists, so callers normally see only the flat-parameter version that
        /// follows. It stays callable through an IRfemModel reference.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_surfaces_equivalent_total_strains_tresca_grid_pointsResponse IRfemModel.get_results_for_spectral_analysis_surfaces_equivalent_total_strains_tresca_grid_points(get_results_for_spectral_analysis_surfaces_equivalent_total_strains_tresca_grid_pointsRequest request) {
            // Delegates to ClientBase.Channel, the typed proxy that sends the request over the
            // configured binding and endpoint. Opening, faults and timeouts are handled by
            // ClientBase and the channel stack, not by code in this class.
            return base.Channel.get_results_for_spectral_analysis_surfaces_equivalent_total_strains_tresca_grid_points(request);
        }
        
        /// <summary>
        /// Tresca grid-point variant of the equivalent-strain query. Its shape matches the Rankine
        /// method above, with only the request, response and row types changed, so a change to the
        /// shared pattern must be repeated in every such method.
        /// </summary>
        public spectral_analysis_surfaces_equivalent_total_strains_tresca_grid_points_row[] get_results_for_spectral_analysis_surfaces_equivalent_total_strains_tresca_grid_points(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_surfaces_equivalent_total_strains_tresca_grid_pointsRequest inValue = new get_results_for_spectral_analysis_surfaces_equivalent_total_strains_tresca_grid_pointsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            // The explicit member above is reached through the interface cast. Its response's
            // value field is returned as is, with no filtering or copying of rows.
            return ((IRfemModel)(this)).get_results_for_spectral_analysis_surfaces_equivalent_total_strains_tresca_grid_points(inValue).value;
        }
        
        /// <summary>
        /// Message-level forwarder for Tresca strains at mesh nodes. Like the other explicit
        /// members, it adds no logic, so wrapping a behaviour such as logging belongs in the
        /// channel or in the public overload.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodesResponse IRfemModel.get_results_for_spectral_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodes(get_results_for_spectral_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodesRequest request) {
            // The request object passes through untouched. Whatever the public overload put into
            // it is exactly what reaches the channel.
            return base.Channel.get_results_for_spectral_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodes(request);
        }
        
        /// <summary>
        /// Mesh-node counterpart of the Tresca grid-point query. Both take the same four arguments,
        /// and the choice between them only selects which remote operation and row type are used.
        /// </summary>
        public spectral_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodes_row[] get_results_for_spectral_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodesRequest inValue = new get_results_for_spectral_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            // Returns the mesh-node row array from the response. An empty result from the service
            // shows up here as whatever the deserialized value holds, which may be an empty or
            // null array.
            return ((IRfemModel)(this)).get_results_for_spectral_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// Forwards the surface global deformations request. This and the mesh-node form below
        /// share parameter lists and differ only in operation name and types.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_surfaces_global_deformationsResponse IRfemModel.get_results_for_spectral_analysis_surfaces_global_deformations(get_results_for_spectral_analysis_surfaces_global_deformationsRequest request) {
            // Runs under the same channel as every other query in this class, so a faulted channel
            // from an earlier call affects this one as well.
            return base.Channel.get_results_for_spectral_analysis_surfaces_global_deformations(request);
        }
        
        /// <summary>
        /// Flat-parameter wrapper for surface global deformations in a spectral analysis. The four
        /// arguments become the request's fields one for one. For example, loading_no 2 with a
        /// given envelope sends loading_no = 2 and that same envelope value.
        /// </summary>
        public spectral_analysis_surfaces_global_deformations_row[] get_results_for_spectral_analysis_surfaces_global_deformations(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_surfaces_global_deformationsRequest inValue = new get_results_for_spectral_analysis_surfaces_global_deformationsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            // Routes through the interface so that the explicit member, not a recursive call to
            // this method, performs the channel send.
            return ((IRfemModel)(this)).get_results_for_spectral_analysis_surfaces_global_deformations(inValue).value;
        }
        
        /// <summary>
        /// Channel pass-through for global deformations at mesh nodes. It sits behind the Advanced
        /// browsable state like its siblings.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_surfaces_global_deformations_mesh_nodesResponse IRfemModel.get_results_for_spectral_analysis_surfaces_global_deformations_mesh_nodes(get_results_for_spectral_analysis_surfaces_global_deformations_mesh_nodesRequest request) {
            return base.Channel.get_results_for_spectral_analysis_surfaces_global_deformations_mesh_nodes(request);
        }
        
        /// <summary>
        /// Public query for global deformations evaluated at mesh nodes. Its sequence matches the
        /// others: create the request, set loading_type, loading_no, object_locations and envelope,
        /// send it, then unwrap the value.
        /// </summary>
        public spectral_analysis_surfaces_global_deformations_mesh_nodes_row[] get_results_for_spectral_analysis_surfaces_global_deformations_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_surfaces_global_deformations_mesh_nodesRequest inValue = new get_results_for_spectral_analysis_surfaces_global_deformations_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            return ((IRfemModel)(this)).get_results_for_spectral_analysis_surfaces_global_deformations_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// Local-deformation forwarder. Local and global deformation operations are separate
        /// service calls, each with its own request type.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_surfaces_local_deformationsResponse IRfemModel.get_results_for_spectral_analysis_surfaces_local_deformations(get_results_for_spectral_analysis_surfaces_local_deformationsRequest request) {
            return base.Channel.get_results_for_spectral_analysis_surfaces_local_deformations(request);
        }
        
        /// <summary>
        /// Wrapper for spectral local deformations of surfaces. It returns
        /// spectral_analysis_surfaces_local_deformations_row items from the response's value field.
        /// </summary>
        public spectral_analysis_surfaces_local_deformations_row[] get_results_for_spectral_analysis_surfaces_local_deformations(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_surfaces_local_deformationsRequest inValue = new get_results_for_spectral_analysis_surfaces_local_deformationsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            return ((IRfemModel)(this)).get_results_for_spectral_analysis_surfaces_local_deformations(inValue).value;
        }
        
        /// <summary>
        /// Explicit forwarder for local deformations at mesh nodes. Because it is explicit,
        /// renaming or removing it breaks the wrapper below, which depends on the interface cast
        /// resolving to it.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_surfaces_local_deformations_mesh_nodesResponse IRfemModel.get_results_for_spectral_analysis_surfaces_local_deformations_mesh_nodes(get_results_for_spectral_analysis_surfaces_local_deformations_mesh_nodesRequest request) {
            return base.Channel.get_results_for_spectral_analysis_surfaces_local_deformations_mesh_nodes(request);
        }
        
        /// <summary>
        /// Mesh-node local deformations query. Arguments are copied field by field into a fresh
        /// request before it is sent.
        /// </summary>
        public spectral_analysis_surfaces_local_deformations_mesh_nodes_row[] get_results_for_spectral_analysis_surfaces_local_deformations_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_surfaces_local_deformations_mesh_nodesRequest inValue = new get_results_for_spectral_analysis_surfaces_local_deformations_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            return ((IRfemModel)(this)).get_results_for_spectral_analysis_surfaces_local_deformations_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// Forwarder for maximum total strains at grid points. It sends the request unchanged to
        /// the channel.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_surfaces_maximum_total_strains_grid_pointsResponse IRfemModel.get_results_for_spectral_analysis_surfaces_maximum_total_strains_grid_points(get_results_for_spectral_analysis_surfaces_maximum_total_strains_grid_pointsRequest request) {
            return base.Channel.get_results_for_spectral_analysis_surfaces_maximum_total_strains_grid_points(request);
        }
        
        /// <summary>
        /// Public grid-point query for maximum total strains. It has no local validation, so the
        /// service alone decides how it handles loading types or location arrays it does not
        /// accept.
        /// </summary>
        public spectral_analysis_surfaces_maximum_total_strains_grid_points_row[] get_results_for_spectral_analysis_surfaces_maximum_total_strains_grid_points(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_surfaces_maximum_total_strains_grid_pointsRequest inValue = new get_results_for_spectral_analysis_surfaces_maximum_total_strains_grid_pointsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            return ((IRfemModel)(this)).get_results_for_spectral_analysis_surfaces_maximum_total_strains_grid_points(inValue).value;
        }
        
        /// <summary>
        /// Forwarder for maximum total strains at mesh nodes, paired with the grid-point form
        /// above.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_surfaces_maximum_total_strains_mesh_nodesResponse IRfemModel.get_results_for_spectral_analysis_surfaces_maximum_total_strains_mesh_nodes(get_results_for_spectral_analysis_surfaces_maximum_total_strains_mesh_nodesRequest request) {
            return base.Channel.get_results_for_spectral_analysis_surfaces_maximum_total_strains_mesh_nodes(request);
        }
        
        /// <summary>
        /// Mesh-node maximum total strains wrapper. It builds a four-field request and returns the
        /// response rows.
        /// </summary>
        public spectral_analysis_surfaces_maximum_total_strains_mesh_nodes_row[] get_results_for_spectral_analysis_surfaces_maximum_total_strains_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_surfaces_maximum_total_strains_mesh_nodesRequest inValue = new get_results_for_spectral_analysis_surfaces_maximum_total_strains_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            return ((IRfemModel)(this)).get_results_for_spectral_analysis_surfaces_maximum_total_strains_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// Forwarder for principal internal forces on surfaces.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_surfaces_principal_internal_forcesResponse IRfemModel.get_results_for_spectral_analysis_surfaces_principal_internal_forces(get_results_for_spectral_analysis_surfaces_principal_internal_forcesRequest request) {
            return base.Channel.get_results_for_spectral_analysis_surfaces_principal_internal_forces(request);
        }
        
        /// <summary>
        /// Public query for spectral principal internal forces. Assigning the same envelope and
        /// location arguments here as in another surface query asks the service for this result
        /// type over the same set of objects.
        /// </summary>
        public spectral_analysis_surfaces_principal_internal_forces_row[] get_results_for_spectral_analysis_surfaces_principal_internal_forces(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_surfaces_principal_internal_forcesRequest inValue = new get_results_for_spectral_analysis_surfaces_principal_internal_forcesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            return ((IRfemModel)(this)).get_results_for_spectral_analysis_surfaces_principal_internal_forces(inValue).value;
        }
        
        /// <summary>
        /// Forwarder for principal internal forces at mesh nodes.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_surfaces_principal_internal_forces_mesh_nodesResponse IRfemModel.get_results_for_spectral_analysis_surfaces_principal_internal_forces_mesh_nodes(get_results_for_spectral_analysis_surfaces_principal_internal_forces_mesh_nodesRequest request) {
            return base.Channel.get_results_for_spectral_analysis_surfaces_principal_internal_forces_mesh_nodes(request);
        }
        
        /// <summary>
        /// Mesh-node principal internal forces wrapper. The row type in the returned array is
        /// specific to this operation, so results are not interchangeable with the grid-based form.
        /// </summary>
        public spectral_analysis_surfaces_principal_internal_forces_mesh_nodes_row[] get_results_for_spectral_analysis_surfaces_principal_internal_forces_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_surfaces_principal_internal_forces_mesh_nodesRequest inValue = new get_results_for_spectral_analysis_surfaces_principal_internal_forces_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            return ((IRfemModel)(this)).get_results_for_spectral_analysis_surfaces_principal_internal_forces_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// Forwarder for principal stresses on surfaces.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_surfaces_principal_stressesResponse IRfemModel.get_results_for_spectral_analysis_surfaces_principal_stresses(get_results_for_spectral_analysis_surfaces_principal_stressesRequest request) {
            return base.Channel.get_results_for_spectral_analysis_surfaces_principal_stresses(request);
        }
        
        /// <summary>
        /// Public spectral principal stresses query. It follows the shared request, send and unwrap
        /// sequence used throughout the spectral methods.
        /// </summary>
        public spectral_analysis_surfaces_principal_stresses_row[] get_results_for_spectral_analysis_surfaces_principal_stresses(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_surfaces_principal_stressesRequest inValue = new get_results_for_spectral_analysis_surfaces_principal_stressesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            return ((IRfemModel)(this)).get_results_for_spectral_analysis_surfaces_principal_stresses(inValue).value;
        }
        
        /// <summary>
        /// Forwarder for principal stresses at mesh nodes.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_surfaces_principal_stresses_mesh_nodesResponse IRfemModel.get_results_for_spectral_analysis_surfaces_principal_stresses_mesh_nodes(get_results_for_spectral_analysis_surfaces_principal_stresses_mesh_nodesRequest request) {
            return base.Channel.get_results_for_spectral_analysis_surfaces_principal_stresses_mesh_nodes(request);
        }
        
        /// <summary>
        /// Mesh-node principal stresses wrapper. It passes the envelope argument through unchanged,
        /// like every spectral query in this class.
        /// </summary>
        public spectral_analysis_surfaces_principal_stresses_mesh_nodes_row[] get_results_for_spectral_analysis_surfaces_principal_stresses_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_surfaces_principal_stresses_mesh_nodesRequest inValue = new get_results_for_spectral_analysis_surfaces_principal_stresses_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            return ((IRfemModel)(this)).get_results_for_spectral_analysis_surfaces_principal_stresses_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// Forwarder for principal total strains at grid points.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_surfaces_principal_total_strains_grid_pointsResponse IRfemModel.get_results_for_spectral_analysis_surfaces_principal_total_strains_grid_points(get_results_for_spectral_analysis_surfaces_principal_total_strains_grid_pointsRequest request) {
            return base.Channel.get_results_for_spectral_analysis_surfaces_principal_total_strains_grid_points(request);
        }
        
        /// <summary>
        /// Public grid-point principal total strains query. It returns the response's value array
        /// directly.
        /// </summary>
        public spectral_analysis_surfaces_principal_total_strains_grid_points_row[] get_results_for_spectral_analysis_surfaces_principal_total_strains_grid_points(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_surfaces_principal_total_strains_grid_pointsRequest inValue = new get_results_for_spectral_analysis_surfaces_principal_total_strains_grid_pointsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            return ((IRfemModel)(this)).get_results_for_spectral_analysis_surfaces_principal_total_strains_grid_points(inValue).value;
        }
        
        /// <summary>
        /// Forwarder for principal total strains at mesh nodes, the last spectral operation in this
        /// class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_surfaces_principal_total_strains_mesh_nodesResponse IRfemModel.get_results_for_spectral_analysis_surfaces_principal_total_strains_mesh_nodes(get_results_for_spectral_analysis_surfaces_principal_total_strains_mesh_nodesRequest request) {
            return base.Channel.get_results_for_spectral_analysis_surfaces_principal_total_strains_mesh_nodes(request);
        }
        
        /// <summary>
        /// Mesh-node principal total strains wrapper. After this point the queries switch to
        /// stability incremental analysis results and take no envelope argument.
        /// </summary>
        public spectral_analysis_surfaces_principal_total_strains_mesh_nodes_row[] get_results_for_spectral_analysis_surfaces_principal_total_strains_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_surfaces_principal_total_strains_mesh_nodesRequest inValue = new get_results_for_spectral_analysis_surfaces_principal_total_strains_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            return ((IRfemModel)(this)).get_results_for_spectral_analysis_surfaces_principal_total_strains_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// First stability incremental forwarder, for building-model member forces in shear walls.
        /// Its request type carries no envelope field.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stability_incremental_analysis_building_model_member_forces_in_shear_wallsResponse IRfemModel.get_results_for_stability_incremental_analysis_building_model_member_forces_in_shear_walls(get_results_for_stability_incremental_analysis_building_model_member_forces_in_shear_wallsRequest request) {
            return base.Channel.get_results_for_stability_incremental_analysis_building_model_member_forces_in_shear_walls(request);
        }
        
        /// <summary>
        /// Public query for member forces in shear walls of the building model. It takes three
        /// arguments instead of four, so code written for the spectral overloads cannot pass an
        /// envelope here.
        /// </summary>
        public stability_incremental_analysis_building_model_member_forces_in_shear_walls_row[] get_results_for_stability_incremental_analysis_building_model_member_forces_in_shear_walls(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_stability_incremental_analysis_building_model_member_forces_in_shear_wallsRequest inValue = new get_results_for_stability_incremental_analysis_building_model_member_forces_in_shear_wallsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // Only loading_type, loading_no and object_locations were set on the request. The
            // interface call then sends it and returns the value rows.
            return ((IRfemModel)(this)).get_results_for_stability_incremental_analysis_building_model_member_forces_in_shear_walls(inValue).value;
        }
        
        /// <summary>
        /// Forwarder for building stories centres of mass and rigidity.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stability_incremental_analysis_building_stories_centres_mass_rigidityResponse IRfemModel.get_results_for_stability_incremental_analysis_building_stories_centres_mass_rigidity(get_results_for_stability_incremental_analysis_building_stories_centres_mass_rigidityRequest request) {
            return base.Channel.get_results_for_stability_incremental_analysis_building_stories_centres_mass_rigidity(request);
        }
        
        /// <summary>
        /// Public query for story centres of mass and rigidity. It follows the same three-field
        /// request pattern as the other stability incremental wrappers.
        /// </summary>
        public stability_incremental_analysis_building_stories_centres_mass_rigidity_row[] get_results_for_stability_incremental_analysis_building_stories_centres_mass_rigidity(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_stability_incremental_analysis_building_stories_centres_mass_rigidityRequest inValue = new get_results_for_stability_incremental_analysis_building_stories_centres_mass_rigidityRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stability_incremental_analysis_building_stories_centres_mass_rigidity(inValue).value;
        }
        
        /// <summary>
        /// Forwarder for story forces in deep beams.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stability_incremental_analysis_building_stories_forces_in_deep_beamsResponse IRfemModel.get_results_for_stability_incremental_analysis_building_stories_forces_in_deep_beams(get_results_for_stability_incremental_analysis_building_stories_forces_in_deep_beamsRequest request) {
            return base.Channel.get_results_for_stability_incremental_analysis_building_stories_forces_in_deep_beams(request);
        }
        
        /// <summary>
        /// Public query for story forces in deep beams. It returns the deep-beam row array from the
        /// response.
        /// </summary>
        public stability_incremental_analysis_building_stories_forces_in_deep_beams_row[] get_results_for_stability_incremental_analysis_building_stories_forces_in_deep_beams(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_stability_incremental_analysis_building_stories_forces_in_deep_beamsRequest inValue = new get_results_for_stability_incremental_analysis_building_stories_forces_in_deep_beamsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stability_incremental_analysis_building_stories_forces_in_deep_beams(inValue).value;
        }
        
        /// <summary>
        /// Forwarder for story forces in shear walls. It is a different operation from the
        /// building-model member-forces query above, despite the similar subject.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stability_incremental_analysis_building_stories_forces_in_shear_wallsResponse IRfemModel.get_results_for_stability_incremental_analysis_building_stories_forces_in_shear_walls(get_results_for_stability_incremental_analysis_building_stories_forces_in_shear_wallsRequest request) {
            return base.Channel.get_results_for_stability_incremental_analysis_building_stories_forces_in_shear_walls(request);
        }
        
        /// <summary>
        /// Public query for story-level shear wall forces. It builds a three-field request and
        /// unwraps the value.
        /// </summary>
        public stability_incremental_analysis_building_stories_forces_in_shear_walls_row[] get_results_for_stability_incremental_analysis_building_stories_forces_in_shear_walls(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_stability_incremental_analysis_building_stories_forces_in_shear_wallsRequest inValue = new get_results_for_stability_incremental_analysis_building_stories_forces_in_shear_wallsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stability_incremental_analysis_building_stories_forces_in_shear_walls(inValue).value;
        }
        
        /// <summary>
        /// Forwarder for interstory drifts.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stability_incremental_analysis_building_stories_interstory_driftsResponse IRfemModel.get_results_for_stability_incremental_analysis_building_stories_interstory_drifts(get_results_for_stability_incremental_analysis_building_stories_interstory_driftsRequest request) {
            return base.Channel.get_results_for_stability_incremental_analysis_building_stories_interstory_drifts(request);
        }
        
        /// <summary>
        /// Public query for interstory drift results in a stability incremental analysis. The
        /// argument values reach the service exactly as passed.
        /// </summary>
        public stability_incremental_analysis_building_stories_interstory_drifts_row[] get_results_for_stability_incremental_analysis_building_stories_interstory_drifts(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_stability_incremental_analysis_building_stories_interstory_driftsRequest inValue = new get_results_for_stability_incremental_analysis_building_stories_interstory_driftsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stability_incremental_analysis_building_stories_interstory_drifts(inValue).value;
        }
        
        /// <summary>
        /// Forwarder for story actions.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stability_incremental_analysis_building_stories_story_actionsResponse IRfemModel.get_results_for_stability_incremental_analysis_building_stories_story_actions(get_results_for_stability_incremental_analysis_building_stories_story_actionsRequest request) {
            return base.Channel.get_results_for_stability_incremental_analysis_building_stories_story_actions(request);
        }
        
        /// <summary>
        /// Public query for story actions. It shares the request construction used by all stability
        /// incremental wrappers here.
        /// </summary>
        public stability_incremental_analysis_building_stories_story_actions_row[] get_results_for_stability_incremental_analysis_building_stories_story_actions(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_stability_incremental_analysis_building_stories_story_actionsRequest inValue = new get_results_for_stability_incremental_analysis_building_stories_story_actionsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stability_incremental_analysis_building_stories_story_actions(inValue).value;
        }
        
        /// <summary>
        /// Forwarder for calculation diagrams.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stability_incremental_analysis_calculation_diagramsResponse IRfemModel.get_results_for_stability_incremental_analysis_calculation_diagrams(get_results_for_stability_incremental_analysis_calculation_diagramsRequest request) {
            return base.Channel.get_results_for_stability_incremental_analysis_calculation_diagrams(request);
        }
        
        /// <summary>
        /// Public query for calculation diagram rows of a stability incremental analysis.
        /// </summary>
        public stability_incremental_analysis_calculation_diagrams_row[] get_results_for_stability_incremental_analysis_calculation_diagrams(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_stability_incremental_analysis_calculation_diagramsRequest inValue = new get_results_for_stability_incremental_analysis_calculation_diagramsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stability_incremental_analysis_calculation_diagrams(inValue).value;
        }
        
        /// <summary>
        /// Forwarder for convergence diagrams.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stability_incremental_analysis_convergence_diagramsResponse IRfemModel.get_results_for_stability_incremental_analysis_convergence_diagrams(get_results_for_stability_incremental_analysis_convergence_diagramsRequest request) {
            return base.Channel.get_results_for_stability_incremental_analysis_convergence_diagrams(request);
        }
        
        /// <summary>
        /// Public query for convergence diagram rows. Like the others, it does no paging or
        /// caching, so each call makes one round trip to the service.
        /// </summary>
        public stability_incremental_analysis_convergence_diagrams_row[] get_results_for_stability_incremental_analysis_convergence_diagrams(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_stability_incremental_analysis_convergence_diagramsRequest inValue = new get_results_for_stability_incremental_analysis_convergence_diagramsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stability_incremental_analysis_convergence_diagrams(inValue).value;
        }
        
        /// <summary>
        /// Forwarder for line hinge deformations.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stability_incremental_analysis_line_hinges_deformationsResponse IRfemModel.get_results_for_stability_incremental_analysis_line_hinges_deformations(get_results_for_stability_incremental_analysis_line_hinges_deformationsRequest request) {
            return base.Channel.get_results_for_stability_incremental_analysis_line_hinges_deformations(request);
        }
        
        /// <summary>
        /// Public query for line hinge deformations. Its partner forces query follows, with
        /// identical parameters.
        /// </summary>
        public stability_incremental_analysis_line_hinges_deformations_row[] get_results_for_stability_incremental_analysis_line_hinges_deformations(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_stability_incremental_analysis_line_hinges_deformationsRequest inValue = new get_results_for_stability_incremental_analysis_line_hinges_deformationsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stability_incremental_analysis_line_hinges_deformations(inValue).value;
        }
        
        /// <summary>
        /// Forwarder for line hinge forces.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stability_incremental_analysis_line_hinges_forcesResponse IRfemModel.get_results_for_stability_incremental_analysis_line_hinges_forces(get_results_for_stability_incremental_analysis_line_hinges_forcesRequest request) {
            return base.Channel.get_results_for_stability_incremental_analysis_line_hinges_forces(request);
        }
        
        /// <summary>
        /// Public query for line hinge forces. It returns that operation's row type.
        /// </summary>
        public stability_incremental_analysis_line_hinges_forces_row[] get_results_for_stability_incremental_analysis_line_hinges_forces(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_stability_incremental_analysis_line_hinges_forcesRequest inValue = new get_results_for_stability_incremental_analysis_line_hinges_forcesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stability_incremental_analysis_line_hinges_forces(inValue).value;
        }
        
        /// <summary>
        /// Forwarder for line release deformations.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stability_incremental_analysis_line_releases_deformationsResponse IRfemModel.get_results_for_stability_incremental_analysis_line_releases_deformations(get_results_for_stability_incremental_analysis_line_releases_deformationsRequest request) {
            return base.Channel.get_results_for_stability_incremental_analysis_line_releases_deformations(request);
        }
        
        /// <summary>
        /// Public query for line release deformations. It builds the request from the same three
        /// arguments and returns the value array.
        /// </summary>
        public stability_incremental_analysis_line_releases_deformations_row[] get_results_for_stability_incremental_analysis_line_releases_deformations(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_stability_incremental_analysis_line_releases_deformationsRequest inValue = new get_results_for_stability_incremental_analysis_line_releases_deformationsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stability_incremental_analysis_line_releases_deformations(inValue).value;
        }
        
        /// <summary>
        /// Forwarder for line release forces.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stability_incremental_analysis_line_releases_forcesResponse IRfemModel.get_results_for_stability_incremental_analysis_line_releases_forces(get_results_for_stability_incremental_analysis_line_releases_forcesRequest request) {
            return base.Channel.get_results_for_stability_incremental_analysis_line_releases_forces(request);
        }
        
        /// <summary>
        /// Public query for line release forces, paired with the deformations query above.
        /// </summary>
        public stability_incremental_analysis_line_releases_forces_row[] get_results_for_stability_incremental_analysis_line_releases_forces(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_stability_incremental_analysis_line_releases_forcesRequest inValue = new get_results_for_stability_incremental_analysis_line_releases_forcesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stability_incremental_analysis_line_releases_forces(inValue).value;
        }
        
        /// <summary>
        /// Forwarder for lines at slab-wall connections.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stability_incremental_analysis_lines_slab_wall_connectionsResponse IRfemModel.get_results_for_stability_incremental_analysis_lines_slab_wall_connections(get_results_for_stability_incremental_analysis_lines_slab_wall_connectionsRequest request) {
            return base.Channel.get_results_for_stability_incremental_analysis_lines_slab_wall_connections(request);
        }
        
        /// <summary>
        /// Public query for slab-wall connection line results. It sends a three-field request
        /// through the interface and returns the rows.
        /// </summary>
        public stability_incremental_analysis_lines_slab_wall_connections_row[] get_results_for_stability_incremental_analysis_lines_slab_wall_connections(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_stability_incremental_analysis_lines_slab_wall_connectionsRequest inValue = new get_results_for_stability_incremental_analysis_lines_slab_wall_connectionsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stability_incremental_analysis_lines_slab_wall_connections(inValue).value;
        }
        
        /// <summary>
        /// Message-level forwarder for line support forces. Only this request-object form appears
        /// here, so calls to it go through an IRfemModel reference with a prepared request.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stability_incremental_analysis_lines_support_forcesResponse IRfemModel.get_results_for_stability_incremental_analysis_lines_support_forces(get_results_for_stability_incremental_analysis_lines_support_forcesRequest request) {
            // Forwards the caller's request to the channel and returns the whole response object,
            // not just its value field.
            return base.Channel.get_results_for_stability_incremental_analysis_lines_support_forces(request);
        }
    }
}

#pragma warning restore 1591
