/*
 * Exposes result-reading operations of the IRfemModel contract on the client side. They cover
 * modal analysis (mode shapes, natural frequencies, participation factors), nodal release and node
 * results, and nonlinear stability results for members and surfaces. Each operation is a pair: an
 * explicit interface member hands the generated request message straight to the Channel inherited
 * from ClientBase, and a public overload packs plain arguments into a new request, calls that
 * member through an IRfemModel cast and returns the response's value array. The pairs share only
 * the inherited channel and impose no call order of their own. Every call is synchronous, and no
 * argument is validated before it is sent.
 */
using Zennefen.WS;

namespace Zennefen.WS.Rfem6.Model {
    public partial class RfemModelClient : System.ServiceModel.ClientBase<IRfemModel>, IRfemModel {
        
        /// <summary>
        /// Explicit implementation of the contract operation, reachable only through an IRfemModel
        /// reference. The EditorBrowsable Advanced attribute keeps it out of default IntelliSense
        /// lists, so callers mostly see the simpler overload below. The whole request message goes
        /// to the channel and the response object comes back untouched, so a service fault or a
        /// communication error reaches the caller as an exception thrown from this call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_modal_analysis_mode_shapes_by_nodeResponse IRfemModel.get_results_for_modal_analysis_mode_shapes_by_node(get_results_for_modal_analysis_mode_shapes_by_nodeRequest request) {
            // base.Channel is the proxy that ClientBase creates for the contract and opens on
            // first use. Once that channel has faulted, this call fails rather than reconnecting,
            // so a faulted client instance has to be replaced.
            return base.Channel.get_results_for_modal_analysis_mode_shapes_by_node(request);
        }
        
        /// <summary>
        /// Convenience form of the node mode-shape query. Callers pass the loading type, loading
        /// number and object locations directly and never handle the request or response message
        /// types. For example, a loading_no of 2 and a two-element object_locations array become a
        /// request whose three fields hold exactly those values.
        /// </summary>
        public modal_analysis_mode_shapes_by_node_row[] get_results_for_modal_analysis_mode_shapes_by_node(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            // A new request object is built for each call, so repeated calls never share message
            // instances. Its fields are then filled one at a time after the parameterless
            // constructor.
            get_results_for_modal_analysis_mode_shapes_by_nodeRequest inValue = new get_results_for_modal_analysis_mode_shapes_by_nodeRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            // The caller's array is shared rather than copied, so another thread changing its
            // elements while the call runs would change what is sent. A null array is stored as
            // null.
            inValue.object_locations = object_locations;
            // The cast is needed because the explicit implementation is not reachable through the
            // class type itself. Going through the interface keeps the channel call in one place,
            // so the explicit member is the only code that touches base.Channel for this
            // operation.
            get_results_for_modal_analysis_mode_shapes_by_nodeResponse retVal = ((IRfemModel)(this)).get_results_for_modal_analysis_mode_shapes_by_node(inValue);
            // Unwraps the response: the caller receives the value array itself, with no copy,
            // filtering or reordering applied in this layer.
            return retVal.value;
        }
        
        /// <summary>
        /// Solid counterpart of the node query above. The forwarding is identical and only the
        /// message types differ, so any change to how channel calls are made has to be repeated in
        /// every such member.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_modal_analysis_mode_shapes_by_solidResponse IRfemModel.get_results_for_modal_analysis_mode_shapes_by_solid(get_results_for_modal_analysis_mode_shapes_by_solidRequest request) {
            return base.Channel.get_results_for_modal_analysis_mode_shapes_by_solid(request);
        }
        
        /// <summary>
        /// Builds a solid mode-shape request from the same three arguments and returns
        /// modal_analysis_mode_shapes_by_solid_row entries. Identical arguments produce an
        /// identical request apart from the message type.
        /// </summary>
        public modal_analysis_mode_shapes_by_solid_row[] get_results_for_modal_analysis_mode_shapes_by_solid(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_modal_analysis_mode_shapes_by_solidRequest inValue = new get_results_for_modal_analysis_mode_shapes_by_solidRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // The interface cast means this wrapper and any caller holding an IRfemModel reference
            // reach the service through the same code path.
            get_results_for_modal_analysis_mode_shapes_by_solidResponse retVal = ((IRfemModel)(this)).get_results_for_modal_analysis_mode_shapes_by_solid(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Surface mode shapes use the same pass-through. The response object is returned exactly
        /// as the channel produced it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_modal_analysis_mode_shapes_by_surfaceResponse IRfemModel.get_results_for_modal_analysis_mode_shapes_by_surface(get_results_for_modal_analysis_mode_shapes_by_surfaceRequest request) {
            return base.Channel.get_results_for_modal_analysis_mode_shapes_by_surface(request);
        }
        
        /// <summary>
        /// Surface form of the mode-shape query. It returns a
        /// modal_analysis_mode_shapes_by_surface_row array, so callers work with three plain inputs
        /// instead of the message type.
        /// </summary>
        public modal_analysis_mode_shapes_by_surface_row[] get_results_for_modal_analysis_mode_shapes_by_surface(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_modal_analysis_mode_shapes_by_surfaceRequest inValue = new get_results_for_modal_analysis_mode_shapes_by_surfaceRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_modal_analysis_mode_shapes_by_surfaceResponse retVal = ((IRfemModel)(this)).get_results_for_modal_analysis_mode_shapes_by_surface(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Natural-frequency results travel through the channel unchanged. No retry or timeout
        /// logic is added here, so the binding's own timeout settings decide how long the call may
        /// block.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_modal_analysis_natural_frequenciesResponse IRfemModel.get_results_for_modal_analysis_natural_frequencies(get_results_for_modal_analysis_natural_frequenciesRequest request) {
            return base.Channel.get_results_for_modal_analysis_natural_frequencies(request);
        }
        
        /// <summary>
        /// Takes the same three inputs as the mode-shape queries. A loading_no of 0 or a negative
        /// value is not rejected here; it goes into the request as is, and any objection can only
        /// come from the service side.
        /// </summary>
        public modal_analysis_natural_frequencies_row[] get_results_for_modal_analysis_natural_frequencies(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_modal_analysis_natural_frequenciesRequest inValue = new get_results_for_modal_analysis_natural_frequenciesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_modal_analysis_natural_frequenciesResponse retVal = ((IRfemModel)(this)).get_results_for_modal_analysis_natural_frequencies(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Forwards the nodes-by-mode-shape request message unchanged, like its sibling members.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_modal_analysis_nodes_by_mode_shapeResponse IRfemModel.get_results_for_modal_analysis_nodes_by_mode_shape(get_results_for_modal_analysis_nodes_by_mode_shapeRequest request) {
            return base.Channel.get_results_for_modal_analysis_nodes_by_mode_shape(request);
        }
        
        /// <summary>
        /// Returns modal_analysis_nodes_by_mode_shape_row entries. Its parameter list is identical
        /// to get_results_for_modal_analysis_mode_shapes_by_node, and the two differ only in name
        /// and row type, so the method name alone picks which result layout comes back.
        /// </summary>
        public modal_analysis_nodes_by_mode_shape_row[] get_results_for_modal_analysis_nodes_by_mode_shape(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_modal_analysis_nodes_by_mode_shapeRequest inValue = new get_results_for_modal_analysis_nodes_by_mode_shapeRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_modal_analysis_nodes_by_mode_shapeResponse retVal = ((IRfemModel)(this)).get_results_for_modal_analysis_nodes_by_mode_shape(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Participation-factor operation on the contract. The request is handed to the channel
        /// without inspection.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_modal_analysis_participation_factorsResponse IRfemModel.get_results_for_modal_analysis_participation_factors(get_results_for_modal_analysis_participation_factorsRequest request) {
            return base.Channel.get_results_for_modal_analysis_participation_factors(request);
        }
        
        /// <summary>
        /// Packs the arguments and returns participation-factor rows. If object_locations is null,
        /// the request field is simply null, and whatever that means is decided by the service, not
        /// by this method.
        /// </summary>
        public modal_analysis_participation_factors_row[] get_results_for_modal_analysis_participation_factors(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_modal_analysis_participation_factorsRequest inValue = new get_results_for_modal_analysis_participation_factorsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // As elsewhere, the explicit member performs the actual service call; this overload
            // only wraps and unwraps.
            get_results_for_modal_analysis_participation_factorsResponse retVal = ((IRfemModel)(this)).get_results_for_modal_analysis_participation_factors(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Solids-by-mode-shape operation, forwarded as a message with no changes.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_modal_analysis_solids_by_mode_shapeResponse IRfemModel.get_results_for_modal_analysis_solids_by_mode_shape(get_results_for_modal_analysis_solids_by_mode_shapeRequest request) {
            return base.Channel.get_results_for_modal_analysis_solids_by_mode_shape(request);
        }
        
        /// <summary>
        /// Returns modal_analysis_solids_by_mode_shape_row entries. It shares its argument list
        /// with the solid mode-shape query above, so a caller switching between them changes only
        /// the method name.
        /// </summary>
        public modal_analysis_solids_by_mode_shape_row[] get_results_for_modal_analysis_solids_by_mode_shape(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_modal_analysis_solids_by_mode_shapeRequest inValue = new get_results_for_modal_analysis_solids_by_mode_shapeRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_modal_analysis_solids_by_mode_shapeResponse retVal = ((IRfemModel)(this)).get_results_for_modal_analysis_solids_by_mode_shape(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Surfaces-by-mode-shape operation. The request and response pass through this member
        /// unaltered.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_modal_analysis_surfaces_by_mode_shapeResponse IRfemModel.get_results_for_modal_analysis_surfaces_by_mode_shape(get_results_for_modal_analysis_surfaces_by_mode_shapeRequest request) {
            return base.Channel.get_results_for_modal_analysis_surfaces_by_mode_shape(request);
        }
        
        /// <summary>
        /// Gives modal_analysis_surfaces_by_mode_shape_row entries for the given loading and
        /// locations. This is the last of the modal-analysis overloads with the three-argument
        /// signature in this file.
        /// </summary>
        public modal_analysis_surfaces_by_mode_shape_row[] get_results_for_modal_analysis_surfaces_by_mode_shape(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_modal_analysis_surfaces_by_mode_shapeRequest inValue = new get_results_for_modal_analysis_surfaces_by_mode_shapeRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_modal_analysis_surfaces_by_mode_shapeResponse retVal = ((IRfemModel)(this)).get_results_for_modal_analysis_surfaces_by_mode_shape(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Nodal release deformations are fetched through the same explicit-member pattern as the
        /// modal results.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_nodal_release_deformationsResponse IRfemModel.get_results_for_nodal_release_deformations(get_results_for_nodal_release_deformationsRequest request) {
            return base.Channel.get_results_for_nodal_release_deformations(request);
        }
        
        /// <summary>
        /// Builds a nodal release deformation request and returns nodal_release_deformations_row
        /// entries. The loading_type value is copied into the request exactly as given, with no
        /// mapping or defaulting.
        /// </summary>
        public nodal_release_deformations_row[] get_results_for_nodal_release_deformations(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_nodal_release_deformationsRequest inValue = new get_results_for_nodal_release_deformationsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_nodal_release_deformationsResponse retVal = ((IRfemModel)(this)).get_results_for_nodal_release_deformations(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Nodal release forces use the same pass-through to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_nodal_release_forcesResponse IRfemModel.get_results_for_nodal_release_forces(get_results_for_nodal_release_forcesRequest request) {
            return base.Channel.get_results_for_nodal_release_forces(request);
        }
        
        /// <summary>
        /// Returns nodal_release_forces_row entries. The arguments are the same as for the
        /// deformation query above, so one set of values can be used to request both result kinds
        /// one after the other.
        /// </summary>
        public nodal_release_forces_row[] get_results_for_nodal_release_forces(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_nodal_release_forcesRequest inValue = new get_results_for_nodal_release_forcesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_nodal_release_forcesResponse retVal = ((IRfemModel)(this)).get_results_for_nodal_release_forces(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Nodes-by-eigenvector operation. The request message is forwarded and the response
        /// returned as is.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_nodes_by_eigenvectorResponse IRfemModel.get_results_for_nodes_by_eigenvector(get_results_for_nodes_by_eigenvectorRequest request) {
            return base.Channel.get_results_for_nodes_by_eigenvector(request);
        }
        
        /// <summary>
        /// Returns nodes_by_eigenvector_row entries. Like the other wrappers, it blocks the calling
        /// thread until the channel call completes or throws.
        /// </summary>
        public nodes_by_eigenvector_row[] get_results_for_nodes_by_eigenvector(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_nodes_by_eigenvectorRequest inValue = new get_results_for_nodes_by_eigenvectorRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_nodes_by_eigenvectorResponse retVal = ((IRfemModel)(this)).get_results_for_nodes_by_eigenvector(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Node deformation results are requested through the inherited channel without
        /// modification.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_nodes_deformationsResponse IRfemModel.get_results_for_nodes_deformations(get_results_for_nodes_deformationsRequest request) {
            return base.Channel.get_results_for_nodes_deformations(request);
        }
        
        /// <summary>
        /// Wraps the node deformation query. With an empty object_locations array, the empty array
        /// itself is placed in the request, not replaced by null.
        /// </summary>
        public nodes_deformations_row[] get_results_for_nodes_deformations(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_nodes_deformationsRequest inValue = new get_results_for_nodes_deformationsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_nodes_deformationsResponse retVal = ((IRfemModel)(this)).get_results_for_nodes_deformations(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Node support forces operation, forwarded as a message object.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_nodes_support_forcesResponse IRfemModel.get_results_for_nodes_support_forces(get_results_for_nodes_support_forcesRequest request) {
            return base.Channel.get_results_for_nodes_support_forces(request);
        }
        
        /// <summary>
        /// Returns nodes_support_forces_row entries for the given loading. The row array is handed
        /// back without being checked, so its length is whatever the service returned.
        /// </summary>
        public nodes_support_forces_row[] get_results_for_nodes_support_forces(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_nodes_support_forcesRequest inValue = new get_results_for_nodes_support_forcesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_nodes_support_forcesResponse retVal = ((IRfemModel)(this)).get_results_for_nodes_support_forces(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Support forces with foundation load: the same forwarding, with its own request and
        /// response message types.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_nodes_support_forces_with_foundation_loadResponse IRfemModel.get_results_for_nodes_support_forces_with_foundation_load(get_results_for_nodes_support_forces_with_foundation_loadRequest request) {
            return base.Channel.get_results_for_nodes_support_forces_with_foundation_load(request);
        }
        
        /// <summary>
        /// Has the same inputs as the plain support force query but a different row type,
        /// nodes_support_forces_with_foundation_load_row. Callers choose between the two result
        /// forms by method, not by an argument.
        /// </summary>
        public nodes_support_forces_with_foundation_load_row[] get_results_for_nodes_support_forces_with_foundation_load(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_nodes_support_forces_with_foundation_loadRequest inValue = new get_results_for_nodes_support_forces_with_foundation_loadRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_nodes_support_forces_with_foundation_loadResponse retVal = ((IRfemModel)(this)).get_results_for_nodes_support_forces_with_foundation_load(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Member shape results for nonlinear stability analysis. The request carries one more
        /// field than its neighbours, and it travels inside the message unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_nonlinear_stability_analysis_members_shapeResponse IRfemModel.get_results_for_nonlinear_stability_analysis_members_shape(get_results_for_nonlinear_stability_analysis_members_shapeRequest request) {
            return base.Channel.get_results_for_nonlinear_stability_analysis_members_shape(request);
        }
        
        /// <summary>
        /// The only wrapper in this group with a fourth argument.
        /// member_result_coordinate_system_type, of type axes_type, is copied into the request
        /// alongside the usual three.
        /// </summary>
        public nonlinear_stability_analysis_members_shape_row[] get_results_for_nonlinear_stability_analysis_members_shape(case_object_types loading_type, int loading_no, object_location[] object_locations, axes_type member_result_coordinate_system_type) {
            get_results_for_nonlinear_stability_analysis_members_shapeRequest inValue = new get_results_for_nonlinear_stability_analysis_members_shapeRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // This assignment must stay in place for the axes choice to reach the service. If it
            // were removed, the request field would keep its default value, and the call would
            // still compile and run.
            inValue.member_result_coordinate_system_type = member_result_coordinate_system_type;
            get_results_for_nonlinear_stability_analysis_members_shapeResponse retVal = ((IRfemModel)(this)).get_results_for_nonlinear_stability_analysis_members_shape(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Nonlinear stability surface results at mesh nodes, basic internal forces: forwarded
        /// through the channel as a message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_nonlinear_stability_analysis_surfaces_basic_internal_forces_mesh_nodesResponse IRfemModel.get_results_for_nonlinear_stability_analysis_surfaces_basic_internal_forces_mesh_nodes(get_results_for_nonlinear_stability_analysis_surfaces_basic_internal_forces_mesh_nodesRequest request) {
            return base.Channel.get_results_for_nonlinear_stability_analysis_surfaces_basic_internal_forces_mesh_nodes(request);
        }
        
        /// <summary>
        /// Returns nonlinear_stability_analysis_surfaces_basic_internal_forces_mesh_nodes_row
        /// entries. Unlike the member shape query above, it takes no coordinate system argument.
        /// </summary>
        public nonlinear_stability_analysis_surfaces_basic_internal_forces_mesh_nodes_row[] get_results_for_nonlinear_stability_analysis_surfaces_basic_internal_forces_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_nonlinear_stability_analysis_surfaces_basic_internal_forces_mesh_nodesRequest inValue = new get_results_for_nonlinear_stability_analysis_surfaces_basic_internal_forces_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_nonlinear_stability_analysis_surfaces_basic_internal_forces_mesh_nodesResponse retVal = ((IRfemModel)(this)).get_results_for_nonlinear_stability_analysis_surfaces_basic_internal_forces_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Basic plastic strains at mesh nodes; the request and response pass through untouched.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_nonlinear_stability_analysis_surfaces_basic_plastic_strains_mesh_nodesResponse IRfemModel.get_results_for_nonlinear_stability_analysis_surfaces_basic_plastic_strains_mesh_nodes(get_results_for_nonlinear_stability_analysis_surfaces_basic_plastic_strains_mesh_nodesRequest request) {
            return base.Channel.get_results_for_nonlinear_stability_analysis_surfaces_basic_plastic_strains_mesh_nodes(request);
        }
        
        /// <summary>
        /// Builds the plastic strain request from the three usual arguments and returns the
        /// matching row array without changing it.
        /// </summary>
        public nonlinear_stability_analysis_surfaces_basic_plastic_strains_mesh_nodes_row[] get_results_for_nonlinear_stability_analysis_surfaces_basic_plastic_strains_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_nonlinear_stability_analysis_surfaces_basic_plastic_strains_mesh_nodesRequest inValue = new get_results_for_nonlinear_stability_analysis_surfaces_basic_plastic_strains_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_nonlinear_stability_analysis_surfaces_basic_plastic_strains_mesh_nodesResponse retVal = ((IRfemModel)(this)).get_results_for_nonlinear_stability_analysis_surfaces_basic_plastic_strains_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Basic stresses at mesh nodes, using the same explicit-member forwarding.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_nonlinear_stability_analysis_surfaces_basic_stresses_mesh_nodesResponse IRfemModel.get_results_for_nonlinear_stability_analysis_surfaces_basic_stresses_mesh_nodes(get_results_for_nonlinear_stability_analysis_surfaces_basic_stresses_mesh_nodesRequest request) {
            return base.Channel.get_results_for_nonlinear_stability_analysis_surfaces_basic_stresses_mesh_nodes(request);
        }
        
        /// <summary>
        /// Returns nonlinear_stability_analysis_surfaces_basic_stresses_mesh_nodes_row entries. The
        /// arguments are stored in the request field by field, in the same order as in every other
        /// wrapper here.
        /// </summary>
        public nonlinear_stability_analysis_surfaces_basic_stresses_mesh_nodes_row[] get_results_for_nonlinear_stability_analysis_surfaces_basic_stresses_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_nonlinear_stability_analysis_surfaces_basic_stresses_mesh_nodesRequest inValue = new get_results_for_nonlinear_stability_analysis_surfaces_basic_stresses_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_nonlinear_stability_analysis_surfaces_basic_stresses_mesh_nodesResponse retVal = ((IRfemModel)(this)).get_results_for_nonlinear_stability_analysis_surfaces_basic_stresses_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Basic total strains at mesh nodes, handed to the channel as a message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_nonlinear_stability_analysis_surfaces_basic_total_strains_mesh_nodesResponse IRfemModel.get_results_for_nonlinear_stability_analysis_surfaces_basic_total_strains_mesh_nodes(get_results_for_nonlinear_stability_analysis_surfaces_basic_total_strains_mesh_nodesRequest request) {
            return base.Channel.get_results_for_nonlinear_stability_analysis_surfaces_basic_total_strains_mesh_nodes(request);
        }
        
        /// <summary>
        /// Total strain rows come back exactly as received. Both this and the plastic strain query
        /// take the same arguments, so the method name decides which strain result is requested.
        /// </summary>
        public nonlinear_stability_analysis_surfaces_basic_total_strains_mesh_nodes_row[] get_results_for_nonlinear_stability_analysis_surfaces_basic_total_strains_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_nonlinear_stability_analysis_surfaces_basic_total_strains_mesh_nodesRequest inValue = new get_results_for_nonlinear_stability_analysis_surfaces_basic_total_strains_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_nonlinear_stability_analysis_surfaces_basic_total_strains_mesh_nodesResponse retVal = ((IRfemModel)(this)).get_results_for_nonlinear_stability_analysis_surfaces_basic_total_strains_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Concrete strains at grid points. This is the first of the grid_points operations, which
        /// otherwise follow the same pattern as the mesh_nodes ones.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_nonlinear_stability_analysis_surfaces_concrete_strains_grid_pointsResponse IRfemModel.get_results_for_nonlinear_stability_analysis_surfaces_concrete_strains_grid_points(get_results_for_nonlinear_stability_analysis_surfaces_concrete_strains_grid_pointsRequest request) {
            return base.Channel.get_results_for_nonlinear_stability_analysis_surfaces_concrete_strains_grid_points(request);
        }
        
        /// <summary>
        /// Returns nonlinear_stability_analysis_surfaces_concrete_strains_grid_points_row entries.
        /// Apart from the row type, it is built the same way as the mesh_nodes query that follows.
        /// </summary>
        public nonlinear_stability_analysis_surfaces_concrete_strains_grid_points_row[] get_results_for_nonlinear_stability_analysis_surfaces_concrete_strains_grid_points(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_nonlinear_stability_analysis_surfaces_concrete_strains_grid_pointsRequest inValue = new get_results_for_nonlinear_stability_analysis_surfaces_concrete_strains_grid_pointsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_nonlinear_stability_analysis_surfaces_concrete_strains_grid_pointsResponse retVal = ((IRfemModel)(this)).get_results_for_nonlinear_stability_analysis_surfaces_concrete_strains_grid_points(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Concrete strains at mesh nodes, forwarded unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_nonlinear_stability_analysis_surfaces_concrete_strains_mesh_nodesResponse IRfemModel.get_results_for_nonlinear_stability_analysis_surfaces_concrete_strains_mesh_nodes(get_results_for_nonlinear_stability_analysis_surfaces_concrete_strains_mesh_nodesRequest request) {
            return base.Channel.get_results_for_nonlinear_stability_analysis_surfaces_concrete_strains_mesh_nodes(request);
        }
        
        /// <summary>
        /// The mesh_nodes counterpart of the grid_points query above. The same three arguments
        /// produce a request of a different message type and a different row array.
        /// </summary>
        public nonlinear_stability_analysis_surfaces_concrete_strains_mesh_nodes_row[] get_results_for_nonlinear_stability_analysis_surfaces_concrete_strains_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_nonlinear_stability_analysis_surfaces_concrete_strains_mesh_nodesRequest inValue = new get_results_for_nonlinear_stability_analysis_surfaces_concrete_strains_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_nonlinear_stability_analysis_surfaces_concrete_strains_mesh_nodesResponse retVal = ((IRfemModel)(this)).get_results_for_nonlinear_stability_analysis_surfaces_concrete_strains_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Concrete stresses at grid points: the request goes to the channel and the response comes
        /// back without any handling here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_nonlinear_stability_analysis_surfaces_concrete_stresses_grid_pointsResponse IRfemModel.get_results_for_nonlinear_stability_analysis_surfaces_concrete_stresses_grid_points(get_results_for_nonlinear_stability_analysis_surfaces_concrete_stresses_grid_pointsRequest request) {
            return base.Channel.get_results_for_nonlinear_stability_analysis_surfaces_concrete_stresses_grid_points(request);
        }
        
        /// <summary>
        /// Returns concrete stress rows for grid points. A service fault propagates out of the
        /// interface call, and the value line is never reached.
        /// </summary>
        public nonlinear_stability_analysis_surfaces_concrete_stresses_grid_points_row[] get_results_for_nonlinear_stability_analysis_surfaces_concrete_stresses_grid_points(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_nonlinear_stability_analysis_surfaces_concrete_stresses_grid_pointsRequest inValue = new get_results_for_nonlinear_stability_analysis_surfaces_concrete_stresses_grid_pointsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_nonlinear_stability_analysis_surfaces_concrete_stresses_grid_pointsResponse retVal = ((IRfemModel)(this)).get_results_for_nonlinear_stability_analysis_surfaces_concrete_stresses_grid_points(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Concrete stresses at mesh nodes, using the same explicit forwarding as the grid_points
        /// form.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_nonlinear_stability_analysis_surfaces_concrete_stresses_mesh_nodesResponse IRfemModel.get_results_for_nonlinear_stability_analysis_surfaces_concrete_stresses_mesh_nodes(get_results_for_nonlinear_stability_analysis_surfaces_concrete_stresses_mesh_nodesRequest request) {
            return base.Channel.get_results_for_nonlinear_stability_analysis_surfaces_concrete_stresses_mesh_nodes(request);
        }
        
        /// <summary>
        /// Wraps the concrete stress query at mesh nodes. Its inputs and behaviour match the
        /// grid_points version, and only the message and row types differ.
        /// </summary>
        public nonlinear_stability_analysis_surfaces_concrete_stresses_mesh_nodes_row[] get_results_for_nonlinear_stability_analysis_surfaces_concrete_stresses_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_nonlinear_stability_analysis_surfaces_concrete_stresses_mesh_nodesRequest inValue = new get_results_for_nonlinear_stability_analysis_surfaces_concrete_stresses_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_nonlinear_stability_analysis_surfaces_concrete_stresses_mesh_nodesResponse retVal = ((IRfemModel)(this)).get_results_for_nonlinear_stability_analysis_surfaces_concrete_stresses_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Contact stresses at mesh nodes, passed straight to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_nonlinear_stability_analysis_surfaces_contact_stresses_mesh_nodesResponse IRfemModel.get_results_for_nonlinear_stability_analysis_surfaces_contact_stresses_mesh_nodes(get_results_for_nonlinear_stability_analysis_surfaces_contact_stresses_mesh_nodesRequest request) {
            return base.Channel.get_results_for_nonlinear_stability_analysis_surfaces_contact_stresses_mesh_nodes(request);
        }
        
        /// <summary>
        /// Returns nonlinear_stability_analysis_surfaces_contact_stresses_mesh_nodes_row entries
        /// for the given loading and object locations.
        /// </summary>
        public nonlinear_stability_analysis_surfaces_contact_stresses_mesh_nodes_row[] get_results_for_nonlinear_stability_analysis_surfaces_contact_stresses_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_nonlinear_stability_analysis_surfaces_contact_stresses_mesh_nodesRequest inValue = new get_results_for_nonlinear_stability_analysis_surfaces_contact_stresses_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_nonlinear_stability_analysis_surfaces_contact_stresses_mesh_nodesResponse retVal = ((IRfemModel)(this)).get_results_for_nonlinear_stability_analysis_surfaces_contact_stresses_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Design internal forces at mesh nodes; the request message travels unmodified.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_nonlinear_stability_analysis_surfaces_design_internal_forces_mesh_nodesResponse IRfemModel.get_results_for_nonlinear_stability_analysis_surfaces_design_internal_forces_mesh_nodes(get_results_for_nonlinear_stability_analysis_surfaces_design_internal_forces_mesh_nodesRequest request) {
            return base.Channel.get_results_for_nonlinear_stability_analysis_surfaces_design_internal_forces_mesh_nodes(request);
        }
        
        /// <summary>
        /// Same argument handling as the basic internal force query, but it targets the design
        /// internal force operation and its row type.
        /// </summary>
        public nonlinear_stability_analysis_surfaces_design_internal_forces_mesh_nodes_row[] get_results_for_nonlinear_stability_analysis_surfaces_design_internal_forces_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_nonlinear_stability_analysis_surfaces_design_internal_forces_mesh_nodesRequest inValue = new get_results_for_nonlinear_stability_analysis_surfaces_design_internal_forces_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_nonlinear_stability_analysis_surfaces_design_internal_forces_mesh_nodesResponse retVal = ((IRfemModel)(this)).get_results_for_nonlinear_stability_analysis_surfaces_design_internal_forces_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Elastic stress components at mesh nodes, forwarded through the inherited channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_nonlinear_stability_analysis_surfaces_elastic_stress_components_mesh_nodesResponse IRfemModel.get_results_for_nonlinear_stability_analysis_surfaces_elastic_stress_components_mesh_nodes(get_results_for_nonlinear_stability_analysis_surfaces_elastic_stress_components_mesh_nodesRequest request) {
            return base.Channel.get_results_for_nonlinear_stability_analysis_surfaces_elastic_stress_components_mesh_nodes(request);
        }
        
        /// <summary>
        /// Returns elastic stress component rows. As with its siblings, the caller's
        /// object_locations array is placed in the request by reference.
        /// </summary>
        public nonlinear_stability_analysis_surfaces_elastic_stress_components_mesh_nodes_row[] get_results_for_nonlinear_stability_analysis_surfaces_elastic_stress_components_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_nonlinear_stability_analysis_surfaces_elastic_stress_components_mesh_nodesRequest inValue = new get_results_for_nonlinear_stability_analysis_surfaces_elastic_stress_components_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_nonlinear_stability_analysis_surfaces_elastic_stress_components_mesh_nodesResponse retVal = ((IRfemModel)(this)).get_results_for_nonlinear_stability_analysis_surfaces_elastic_stress_components_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Equivalent plastic strains, bach variant, at mesh nodes, using the same pass-through.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_bach_mesh_nodesResponse IRfemModel.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_bach_mesh_nodes(get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_bach_mesh_nodesRequest request) {
            return base.Channel.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_bach_mesh_nodes(request);
        }
        
        /// <summary>
        /// Returns the bach equivalent plastic strain rows. It is one of several equivalent plastic
        /// strain queries that share a signature and differ only in name suffix.
        /// </summary>
        public nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_bach_mesh_nodes_row[] get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_bach_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_bach_mesh_nodesRequest inValue = new get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_bach_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_bach_mesh_nodesResponse retVal = ((IRfemModel)(this)).get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_bach_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Equivalent plastic strains, mises variant, at mesh nodes, handed to the channel
        /// unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_mises_mesh_nodesResponse IRfemModel.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_mises_mesh_nodes(get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_mises_mesh_nodesRequest request) {
            return base.Channel.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_mises_mesh_nodes(request);
        }
        
        /// <summary>
        /// Returns the mises equivalent plastic strain rows. Its arguments are identical to the
        /// bach and rankine queries, so the method name alone picks which variant is returned.
        /// </summary>
        public nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_mises_mesh_nodes_row[] get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_mises_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_mises_mesh_nodesRequest inValue = new get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_mises_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_mises_mesh_nodesResponse retVal = ((IRfemModel)(this)).get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_mises_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Equivalent plastic strains, rankine variant, at mesh nodes. Like every explicit member
        /// here, it can be called only through an IRfemModel reference and passes the request to
        /// the channel as is.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_rankine_mesh_nodesResponse IRfemModel.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_rankine_mesh_nodes(get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_rankine_mesh_nodesRequest request) {
            // The response is returned as the channel produced it, including any exception the
            // channel throws.
            return base.Channel.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_rankine_mesh_nodes(request);
        }
    }
}
