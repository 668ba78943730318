/*
 * Fetches pushover-analysis result tables from the remote model service, one WCF operation per
 * kind of result, through the channel that ClientBase manages. Most result kinds have two members.
 * A public method takes loading_type, loading_no and, except for the summary, object_locations,
 * and packs them into a new request message. An explicit IRfemModel member hands that message to
 * base.Channel and returns the response message. The public method reaches the explicit member
 * through a cast and returns only the response's value array of rows. The partial class keeps no
 * fields of its own, but once the shared channel faults, later calls through it fail as well.
 */
namespace Zennefen.WS.Rfem6.Model {
    
    
    public partial class RfemModelClient : System.ServiceModel.ClientBase<IRfemModel>, IRfemModel {
        
        /// <summary>
        /// Gets the equivalent-total-strain rows for solids. It copies the three arguments into a
        /// fresh request, sends it through the request-taking IRfemModel member of the same name,
        /// and returns the response's rows. For example, loading_no 4 with a two-element
        /// object_locations array goes out as a request with loading_no 4 and that same two-element
        /// array; this method filters and checks nothing.
        /// </summary>
        public pushover_analysis_solids_equivalent_total_strains_row[] get_results_for_pushover_analysis_solids_equivalent_total_strains(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            // A new request per call means no message state is shared, so two calls with different
            // loading numbers never see each other's fields.
            get_results_for_pushover_analysis_solids_equivalent_total_strainsRequest inValue = new get_results_for_pushover_analysis_solids_equivalent_total_strainsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            // The caller's array is stored by reference, not copied, and null is stored as null;
            // what an absent location list means is decided by serialization and the service, not
            // here.
            inValue.object_locations = object_locations;
            // The cast is required because the request-taking overload is an explicit interface
            // implementation, which is not visible through the class type, so without IRfemModel
            // this call would not bind. The call blocks until the service replies or the binding's
            // timeout expires. Communication errors surface here as exceptions, not as an empty
            // result.
            get_results_for_pushover_analysis_solids_equivalent_total_strainsResponse retVal = ((IRfemModel)(this)).get_results_for_pushover_analysis_solids_equivalent_total_strains(inValue);
            // Only the response's value field is passed back, exactly as deserialized. Nothing
            // substitutes an empty array if it arrives null, so callers must handle both shapes.
            return retVal.value;
        }
        
        /// <summary>
        /// The Advanced setting lets editors that honour this attribute hide the message-level
        /// overload from ordinary member lists, leaving the parameter-style method below as the
        /// visible entry point. It changes nothing at run time.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_pushover_analysis_solids_gas_quantitiesResponse IRfemModel.get_results_for_pushover_analysis_solids_gas_quantities(get_results_for_pushover_analysis_solids_gas_quantitiesRequest request) {
            // base.Channel is the typed proxy owned by ClientBase. Calling it serializes the
            // request, sends it over the configured binding and deserializes the matching
            // response. If the client was not opened explicitly, ClientBase opens it on first use.
            return base.Channel.get_results_for_pushover_analysis_solids_gas_quantities(request);
        }
        
        /// <summary>
        /// Gets gas-quantity rows for solids in the same way. Passing loading_no 2 and a
        /// three-element location array produces a request holding 2 and that array; if the service
        /// answers with five rows, the returned array holds those five rows.
        /// </summary>
        public pushover_analysis_solids_gas_quantities_row[] get_results_for_pushover_analysis_solids_gas_quantities(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            // All three fields must be assigned before the call, because the message is serialized
            // only when it is sent. A field left unset goes out with its default value, for
            // example 0 for loading_no.
            get_results_for_pushover_analysis_solids_gas_quantitiesRequest inValue = new get_results_for_pushover_analysis_solids_gas_quantitiesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // Going through the interface member, rather than calling base.Channel directly, keeps
            // one sending point per operation. Anything added to the explicit member therefore
            // also applies to this wrapper.
            get_results_for_pushover_analysis_solids_gas_quantitiesResponse retVal = ((IRfemModel)(this)).get_results_for_pushover_analysis_solids_gas_quantities(inValue);
            // The response message is dropped once its value is read; only the row array survives
            // the call.
            return retVal.value;
        }
        
        /// <summary>
        /// Message-level overload for principal plastic strains of solids. Its callers get the
        /// whole response message rather than only the row array.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_pushover_analysis_solids_principal_plastic_strainsResponse IRfemModel.get_results_for_pushover_analysis_solids_principal_plastic_strains(get_results_for_pushover_analysis_solids_principal_plastic_strainsRequest request) {
            // If the service replies with a SOAP fault, WCF raises it from this call as a
            // FaultException. Nothing here catches it, so it reaches the public wrapper's caller
            // unchanged.
            return base.Channel.get_results_for_pushover_analysis_solids_principal_plastic_strains(request);
        }
        
        /// <summary>
        /// Gets principal plastic strain rows for solids. loading_type and loading_no pick the load
        /// case or combination whose results are returned, and object_locations travels as given.
        /// </summary>
        public pushover_analysis_solids_principal_plastic_strains_row[] get_results_for_pushover_analysis_solids_principal_plastic_strains(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_pushover_analysis_solids_principal_plastic_strainsRequest inValue = new get_results_for_pushover_analysis_solids_principal_plastic_strainsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // A failed call can leave the shared channel faulted, and later calls from any of
            // these methods then fail too. The client must be recreated in that state, not reused.
            get_results_for_pushover_analysis_solids_principal_plastic_strainsResponse retVal = ((IRfemModel)(this)).get_results_for_pushover_analysis_solids_principal_plastic_strains(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Message-level overload for principal stresses of solids. Its request and response types
        /// alone decide which service operation is invoked.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_pushover_analysis_solids_principal_stressesResponse IRfemModel.get_results_for_pushover_analysis_solids_principal_stresses(get_results_for_pushover_analysis_solids_principal_stressesRequest request) {
            // The request is forwarded untouched, so any field the caller left at its default
            // reaches the service as that default.
            return base.Channel.get_results_for_pushover_analysis_solids_principal_stresses(request);
        }
        
        /// <summary>
        /// Gets principal stress rows for solids. The request and row types differ from the
        /// neighbouring operations, so swapping one request type for another would call a different
        /// service operation.
        /// </summary>
        public pushover_analysis_solids_principal_stresses_row[] get_results_for_pushover_analysis_solids_principal_stresses(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_pushover_analysis_solids_principal_stressesRequest inValue = new get_results_for_pushover_analysis_solids_principal_stressesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // Resolves to the explicit member above through the interface, not to this method, so
            // no recursion occurs even though both share a name.
            get_results_for_pushover_analysis_solids_principal_stressesResponse retVal = ((IRfemModel)(this)).get_results_for_pushover_analysis_solids_principal_stresses(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Message-level overload for principal total strains of solids.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_pushover_analysis_solids_principal_total_strainsResponse IRfemModel.get_results_for_pushover_analysis_solids_principal_total_strains(get_results_for_pushover_analysis_solids_principal_total_strainsRequest request) {
            // The result is handed back synchronously. There is no asynchronous variant among the
            // shown members for this operation.
            return base.Channel.get_results_for_pushover_analysis_solids_principal_total_strains(request);
        }
        
        /// <summary>
        /// Gets principal total strain rows for solids. With loading_no 3 and a single location,
        /// the request carries 3 and a one-element array, and the rows come back in the order the
        /// response holds them.
        /// </summary>
        public pushover_analysis_solids_principal_total_strains_row[] get_results_for_pushover_analysis_solids_principal_total_strains(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_pushover_analysis_solids_principal_total_strainsRequest inValue = new get_results_for_pushover_analysis_solids_principal_total_strainsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_pushover_analysis_solids_principal_total_strainsResponse retVal = ((IRfemModel)(this)).get_results_for_pushover_analysis_solids_principal_total_strains(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Message-level overload for the pushover summary. Its request type, unlike the others
        /// here, has no location field set by the wrapper.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_pushover_analysis_summaryResponse IRfemModel.get_results_for_pushover_analysis_summary(get_results_for_pushover_analysis_summaryRequest request) {
            // The summary request is forwarded as built, with only the case selection filled in.
            return base.Channel.get_results_for_pushover_analysis_summary(request);
        }
        
        /// <summary>
        /// Gets summary rows for one loading. This method offers no way to narrow the result to
        /// chosen objects, because only loading_type and loading_no are set. For example,
        /// loading_no 1 sends a request holding 1 for the given loading type.
        /// </summary>
        public pushover_analysis_summary_row[] get_results_for_pushover_analysis_summary(case_object_types loading_type, int loading_no) {
            get_results_for_pushover_analysis_summaryRequest inValue = new get_results_for_pushover_analysis_summaryRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            // As in the other wrappers, the cast is what lets this call reach the explicit member,
            // since the summary overload taking a request is not public on the class.
            get_results_for_pushover_analysis_summaryResponse retVal = ((IRfemModel)(this)).get_results_for_pushover_analysis_summary(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Message-level overload for basic internal forces of surfaces.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_pushover_analysis_surfaces_basic_internal_forcesResponse IRfemModel.get_results_for_pushover_analysis_surfaces_basic_internal_forces(get_results_for_pushover_analysis_surfaces_basic_internal_forcesRequest request) {
            // The response is returned as received, with no unwrapping, so callers of this
            // overload read value themselves.
            return base.Channel.get_results_for_pushover_analysis_surfaces_basic_internal_forces(request);
        }
        
        /// <summary>
        /// Gets basic internal force rows for surfaces. Because object_locations is shared by
        /// reference, changing the caller's array from another thread during the call could change
        /// what is serialized.
        /// </summary>
        public pushover_analysis_surfaces_basic_internal_forces_row[] get_results_for_pushover_analysis_surfaces_basic_internal_forces(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_pushover_analysis_surfaces_basic_internal_forcesRequest inValue = new get_results_for_pushover_analysis_surfaces_basic_internal_forcesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_pushover_analysis_surfaces_basic_internal_forcesResponse retVal = ((IRfemModel)(this)).get_results_for_pushover_analysis_surfaces_basic_internal_forces(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Message-level overload for the mesh-node variant of surface basic internal forces. It is
        /// a separate service operation from the one above, with its own request and response
        /// types.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_pushover_analysis_surfaces_basic_internal_forces_mesh_nodesResponse IRfemModel.get_results_for_pushover_analysis_surfaces_basic_internal_forces_mesh_nodes(get_results_for_pushover_analysis_surfaces_basic_internal_forces_mesh_nodesRequest request) {
            return base.Channel.get_results_for_pushover_analysis_surfaces_basic_internal_forces_mesh_nodes(request);
        }
        
        /// <summary>
        /// Gets mesh-node rows of surface basic internal forces. Only the request and row types
        /// distinguish it from the method at the previous pair.
        /// </summary>
        public pushover_analysis_surfaces_basic_internal_forces_mesh_nodes_row[] get_results_for_pushover_analysis_surfaces_basic_internal_forces_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_pushover_analysis_surfaces_basic_internal_forces_mesh_nodesRequest inValue = new get_results_for_pushover_analysis_surfaces_basic_internal_forces_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_pushover_analysis_surfaces_basic_internal_forces_mesh_nodesResponse retVal = ((IRfemModel)(this)).get_results_for_pushover_analysis_surfaces_basic_internal_forces_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Message-level overload for surface basic plastic strains at grid points.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_pushover_analysis_surfaces_basic_plastic_strains_grid_pointsResponse IRfemModel.get_results_for_pushover_analysis_surfaces_basic_plastic_strains_grid_points(get_results_for_pushover_analysis_surfaces_basic_plastic_strains_grid_pointsRequest request) {
            return base.Channel.get_results_for_pushover_analysis_surfaces_basic_plastic_strains_grid_points(request);
        }
        
        /// <summary>
        /// Gets grid-point rows of surface basic plastic strains. For example, loading_no 5 and an
        /// empty location array go out as a request holding 5 and a zero-length array, which is
        /// different from passing null.
        /// </summary>
        public pushover_analysis_surfaces_basic_plastic_strains_grid_points_row[] get_results_for_pushover_analysis_surfaces_basic_plastic_strains_grid_points(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_pushover_analysis_surfaces_basic_plastic_strains_grid_pointsRequest inValue = new get_results_for_pushover_analysis_surfaces_basic_plastic_strains_grid_pointsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_pushover_analysis_surfaces_basic_plastic_strains_grid_pointsResponse retVal = ((IRfemModel)(this)).get_results_for_pushover_analysis_surfaces_basic_plastic_strains_grid_points(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Message-level overload for surface basic plastic strains at mesh nodes.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_pushover_analysis_surfaces_basic_plastic_strains_mesh_nodesResponse IRfemModel.get_results_for_pushover_analysis_surfaces_basic_plastic_strains_mesh_nodes(get_results_for_pushover_analysis_surfaces_basic_plastic_strains_mesh_nodesRequest request) {
            return base.Channel.get_results_for_pushover_analysis_surfaces_basic_plastic_strains_mesh_nodes(request);
        }
        
        /// <summary>
        /// Gets mesh-node rows of surface basic plastic strains. It pairs with the grid-point
        /// method above, differing only in message and row types.
        /// </summary>
        public pushover_analysis_surfaces_basic_plastic_strains_mesh_nodes_row[] get_results_for_pushover_analysis_surfaces_basic_plastic_strains_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_pushover_analysis_surfaces_basic_plastic_strains_mesh_nodesRequest inValue = new get_results_for_pushover_analysis_surfaces_basic_plastic_strains_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_pushover_analysis_surfaces_basic_plastic_strains_mesh_nodesResponse retVal = ((IRfemModel)(this)).get_results_for_pushover_analysis_surfaces_basic_plastic_strains_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Message-level overload for basic stresses of surfaces.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_pushover_analysis_surfaces_basic_stressesResponse IRfemModel.get_results_for_pushover_analysis_surfaces_basic_stresses(get_results_for_pushover_analysis_surfaces_basic_stressesRequest request) {
            return base.Channel.get_results_for_pushover_analysis_surfaces_basic_stresses(request);
        }
        
        /// <summary>
        /// Gets basic stress rows for surfaces. The loading number is passed through unchecked, so
        /// a negative or nonexistent number is left for the service to reject or answer.
        /// </summary>
        public pushover_analysis_surfaces_basic_stresses_row[] get_results_for_pushover_analysis_surfaces_basic_stresses(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_pushover_analysis_surfaces_basic_stressesRequest inValue = new get_results_for_pushover_analysis_surfaces_basic_stressesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_pushover_analysis_surfaces_basic_stressesResponse retVal = ((IRfemModel)(this)).get_results_for_pushover_analysis_surfaces_basic_stresses(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Message-level overload for the mesh-node variant of surface basic stresses.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_pushover_analysis_surfaces_basic_stresses_mesh_nodesResponse IRfemModel.get_results_for_pushover_analysis_surfaces_basic_stresses_mesh_nodes(get_results_for_pushover_analysis_surfaces_basic_stresses_mesh_nodesRequest request) {
            return base.Channel.get_results_for_pushover_analysis_surfaces_basic_stresses_mesh_nodes(request);
        }
        
        /// <summary>
        /// Gets mesh-node rows of surface basic stresses, built and returned the same way as the
        /// other wrappers.
        /// </summary>
        public pushover_analysis_surfaces_basic_stresses_mesh_nodes_row[] get_results_for_pushover_analysis_surfaces_basic_stresses_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_pushover_analysis_surfaces_basic_stresses_mesh_nodesRequest inValue = new get_results_for_pushover_analysis_surfaces_basic_stresses_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_pushover_analysis_surfaces_basic_stresses_mesh_nodesResponse retVal = ((IRfemModel)(this)).get_results_for_pushover_analysis_surfaces_basic_stresses_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Message-level overload for surface basic total strains at grid points.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_pushover_analysis_surfaces_basic_total_strains_grid_pointsResponse IRfemModel.get_results_for_pushover_analysis_surfaces_basic_total_strains_grid_points(get_results_for_pushover_analysis_surfaces_basic_total_strains_grid_pointsRequest request) {
            return base.Channel.get_results_for_pushover_analysis_surfaces_basic_total_strains_grid_points(request);
        }
        
        /// <summary>
        /// Gets grid-point rows of surface basic total strains. loading_type and loading_no must
        /// name the same kind of loading, since the pair is sent together as one selection.
        /// </summary>
        public pushover_analysis_surfaces_basic_total_strains_grid_points_row[] get_results_for_pushover_analysis_surfaces_basic_total_strains_grid_points(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_pushover_analysis_surfaces_basic_total_strains_grid_pointsRequest inValue = new get_results_for_pushover_analysis_surfaces_basic_total_strains_grid_pointsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_pushover_analysis_surfaces_basic_total_strains_grid_pointsResponse retVal = ((IRfemModel)(this)).get_results_for_pushover_analysis_surfaces_basic_total_strains_grid_points(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Message-level overload for surface basic total strains at mesh nodes.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_pushover_analysis_surfaces_basic_total_strains_mesh_nodesResponse IRfemModel.get_results_for_pushover_analysis_surfaces_basic_total_strains_mesh_nodes(get_results_for_pushover_analysis_surfaces_basic_total_strains_mesh_nodesRequest request) {
            return base.Channel.get_results_for_pushover_analysis_surfaces_basic_total_strains_mesh_nodes(request);
        }
        
        /// <summary>
        /// Gets mesh-node rows of surface basic total strains. Each call creates and sends exactly
        /// one request.
        /// </summary>
        public pushover_analysis_surfaces_basic_total_strains_mesh_nodes_row[] get_results_for_pushover_analysis_surfaces_basic_total_strains_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_pushover_analysis_surfaces_basic_total_strains_mesh_nodesRequest inValue = new get_results_for_pushover_analysis_surfaces_basic_total_strains_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_pushover_analysis_surfaces_basic_total_strains_mesh_nodesResponse retVal = ((IRfemModel)(this)).get_results_for_pushover_analysis_surfaces_basic_total_strains_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Message-level overload for surface concrete strains at grid points.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_pushover_analysis_surfaces_concrete_strains_grid_pointsResponse IRfemModel.get_results_for_pushover_analysis_surfaces_concrete_strains_grid_points(get_results_for_pushover_analysis_surfaces_concrete_strains_grid_pointsRequest request) {
            return base.Channel.get_results_for_pushover_analysis_surfaces_concrete_strains_grid_points(request);
        }
        
        /// <summary>
        /// Gets grid-point rows of surface concrete strains. Passing loading_no 8 with two
        /// locations yields a request holding 8 and those two entries, and the reply's rows are
        /// returned without reordering.
        /// </summary>
        public pushover_analysis_surfaces_concrete_strains_grid_points_row[] get_results_for_pushover_analysis_surfaces_concrete_strains_grid_points(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_pushover_analysis_surfaces_concrete_strains_grid_pointsRequest inValue = new get_results_for_pushover_analysis_surfaces_concrete_strains_grid_pointsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_pushover_analysis_surfaces_concrete_strains_grid_pointsResponse retVal = ((IRfemModel)(this)).get_results_for_pushover_analysis_surfaces_concrete_strains_grid_points(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Message-level overload for surface concrete strains at mesh nodes.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_pushover_analysis_surfaces_concrete_strains_mesh_nodesResponse IRfemModel.get_results_for_pushover_analysis_surfaces_concrete_strains_mesh_nodes(get_results_for_pushover_analysis_surfaces_concrete_strains_mesh_nodesRequest request) {
            return base.Channel.get_results_for_pushover_analysis_surfaces_concrete_strains_mesh_nodes(request);
        }
        
        /// <summary>
        /// Gets mesh-node rows of surface concrete strains. It is the mesh-node counterpart of the
        /// grid-point method above.
        /// </summary>
        public pushover_analysis_surfaces_concrete_strains_mesh_nodes_row[] get_results_for_pushover_analysis_surfaces_concrete_strains_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_pushover_analysis_surfaces_concrete_strains_mesh_nodesRequest inValue = new get_results_for_pushover_analysis_surfaces_concrete_strains_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_pushover_analysis_surfaces_concrete_strains_mesh_nodesResponse retVal = ((IRfemModel)(this)).get_results_for_pushover_analysis_surfaces_concrete_strains_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Message-level overload for surface concrete stresses at grid points.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_pushover_analysis_surfaces_concrete_stresses_grid_pointsResponse IRfemModel.get_results_for_pushover_analysis_surfaces_concrete_stresses_grid_points(get_results_for_pushover_analysis_surfaces_concrete_stresses_grid_pointsRequest request) {
            return base.Channel.get_results_for_pushover_analysis_surfaces_concrete_stresses_grid_points(request);
        }
        
        /// <summary>
        /// Gets grid-point rows of surface concrete stresses. No caching takes place, so repeating
        /// a call with identical arguments sends a new request each time.
        /// </summary>
        public pushover_analysis_surfaces_concrete_stresses_grid_points_row[] get_results_for_pushover_analysis_surfaces_concrete_stresses_grid_points(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_pushover_analysis_surfaces_concrete_stresses_grid_pointsRequest inValue = new get_results_for_pushover_analysis_surfaces_concrete_stresses_grid_pointsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_pushover_analysis_surfaces_concrete_stresses_grid_pointsResponse retVal = ((IRfemModel)(this)).get_results_for_pushover_analysis_surfaces_concrete_stresses_grid_points(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Message-level overload for surface concrete stresses at mesh nodes.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_pushover_analysis_surfaces_concrete_stresses_mesh_nodesResponse IRfemModel.get_results_for_pushover_analysis_surfaces_concrete_stresses_mesh_nodes(get_results_for_pushover_analysis_surfaces_concrete_stresses_mesh_nodesRequest request) {
            return base.Channel.get_results_for_pushover_analysis_surfaces_concrete_stresses_mesh_nodes(request);
        }
        
        /// <summary>
        /// Gets mesh-node rows of surface concrete stresses.
        /// </summary>
        public pushover_analysis_surfaces_concrete_stresses_mesh_nodes_row[] get_results_for_pushover_analysis_surfaces_concrete_stresses_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_pushover_analysis_surfaces_concrete_stresses_mesh_nodesRequest inValue = new get_results_for_pushover_analysis_surfaces_concrete_stresses_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_pushover_analysis_surfaces_concrete_stresses_mesh_nodesResponse retVal = ((IRfemModel)(this)).get_results_for_pushover_analysis_surfaces_concrete_stresses_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Message-level overload for contact stresses of surfaces.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_pushover_analysis_surfaces_contact_stressesResponse IRfemModel.get_results_for_pushover_analysis_surfaces_contact_stresses(get_results_for_pushover_analysis_surfaces_contact_stressesRequest request) {
            return base.Channel.get_results_for_pushover_analysis_surfaces_contact_stresses(request);
        }
        
        /// <summary>
        /// Gets contact stress rows for surfaces. Exceptions from the channel pass straight
        /// through, and no partial result is returned when the call fails.
        /// </summary>
        public pushover_analysis_surfaces_contact_stresses_row[] get_results_for_pushover_analysis_surfaces_contact_stresses(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_pushover_analysis_surfaces_contact_stressesRequest inValue = new get_results_for_pushover_analysis_surfaces_contact_stressesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_pushover_analysis_surfaces_contact_stressesResponse retVal = ((IRfemModel)(this)).get_results_for_pushover_analysis_surfaces_contact_stresses(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Message-level overload for the mesh-node variant of surface contact stresses.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_pushover_analysis_surfaces_contact_stresses_mesh_nodesResponse IRfemModel.get_results_for_pushover_analysis_surfaces_contact_stresses_mesh_nodes(get_results_for_pushover_analysis_surfaces_contact_stresses_mesh_nodesRequest request) {
            return base.Channel.get_results_for_pushover_analysis_surfaces_contact_stresses_mesh_nodes(request);
        }
        
        /// <summary>
        /// Gets mesh-node rows of surface contact stresses.
        /// </summary>
        public pushover_analysis_surfaces_contact_stresses_mesh_nodes_row[] get_results_for_pushover_analysis_surfaces_contact_stresses_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_pushover_analysis_surfaces_contact_stresses_mesh_nodesRequest inValue = new get_results_for_pushover_analysis_surfaces_contact_stresses_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_pushover_analysis_surfaces_contact_stresses_mesh_nodesResponse retVal = ((IRfemModel)(this)).get_results_for_pushover_analysis_surfaces_contact_stresses_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Message-level overload for design internal forces of surfaces.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_pushover_analysis_surfaces_design_internal_forcesResponse IRfemModel.get_results_for_pushover_analysis_surfaces_design_internal_forces(get_results_for_pushover_analysis_surfaces_design_internal_forcesRequest request) {
            return base.Channel.get_results_for_pushover_analysis_surfaces_design_internal_forces(request);
        }
        
        /// <summary>
        /// Gets design internal force rows for surfaces. The argument order matches the other
        /// wrappers, so call sites can switch between result kinds by changing only the method
        /// name.
        /// </summary>
        public pushover_analysis_surfaces_design_internal_forces_row[] get_results_for_pushover_analysis_surfaces_design_internal_forces(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_pushover_analysis_surfaces_design_internal_forcesRequest inValue = new get_results_for_pushover_analysis_surfaces_design_internal_forcesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_pushover_analysis_surfaces_design_internal_forcesResponse retVal = ((IRfemModel)(this)).get_results_for_pushover_analysis_surfaces_design_internal_forces(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Message-level overload for the mesh-node variant of surface design internal forces.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_pushover_analysis_surfaces_design_internal_forces_mesh_nodesResponse IRfemModel.get_results_for_pushover_analysis_surfaces_design_internal_forces_mesh_nodes(get_results_for_pushover_analysis_surfaces_design_internal_forces_mesh_nodesRequest request) {
            return base.Channel.get_results_for_pushover_analysis_surfaces_design_internal_forces_mesh_nodes(request);
        }
        
        /// <summary>
        /// Gets mesh-node rows of surface design internal forces.
        /// </summary>
        public pushover_analysis_surfaces_design_internal_forces_mesh_nodes_row[] get_results_for_pushover_analysis_surfaces_design_internal_forces_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_pushover_analysis_surfaces_design_internal_forces_mesh_nodesRequest inValue = new get_results_for_pushover_analysis_surfaces_design_internal_forces_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_pushover_analysis_surfaces_design_internal_forces_mesh_nodesResponse retVal = ((IRfemModel)(this)).get_results_for_pushover_analysis_surfaces_design_internal_forces_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Message-level overload for elastic stress components of surfaces.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_pushover_analysis_surfaces_elastic_stress_componentsResponse IRfemModel.get_results_for_pushover_analysis_surfaces_elastic_stress_components(get_results_for_pushover_analysis_surfaces_elastic_stress_componentsRequest request) {
            return base.Channel.get_results_for_pushover_analysis_surfaces_elastic_stress_components(request);
        }
        
        /// <summary>
        /// Gets elastic stress component rows for surfaces. With loading_no 6 and three locations,
        /// the request holds 6 and that three-element array, and the returned array is the reply's
        /// value.
        /// </summary>
        public pushover_analysis_surfaces_elastic_stress_components_row[] get_results_for_pushover_analysis_surfaces_elastic_stress_components(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_pushover_analysis_surfaces_elastic_stress_componentsRequest inValue = new get_results_for_pushover_analysis_surfaces_elastic_stress_componentsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_pushover_analysis_surfaces_elastic_stress_componentsResponse retVal = ((IRfemModel)(this)).get_results_for_pushover_analysis_surfaces_elastic_stress_components(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Message-level overload for the mesh-node variant of surface elastic stress components.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_pushover_analysis_surfaces_elastic_stress_components_mesh_nodesResponse IRfemModel.get_results_for_pushover_analysis_surfaces_elastic_stress_components_mesh_nodes(get_results_for_pushover_analysis_surfaces_elastic_stress_components_mesh_nodesRequest request) {
            return base.Channel.get_results_for_pushover_analysis_surfaces_elastic_stress_components_mesh_nodes(request);
        }
        
        /// <summary>
        /// Gets mesh-node rows of surface elastic stress components.
        /// </summary>
        public pushover_analysis_surfaces_elastic_stress_components_mesh_nodes_row[] get_results_for_pushover_analysis_surfaces_elastic_stress_components_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_pushover_analysis_surfaces_elastic_stress_components_mesh_nodesRequest inValue = new get_results_for_pushover_analysis_surfaces_elastic_stress_components_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_pushover_analysis_surfaces_elastic_stress_components_mesh_nodesResponse retVal = ((IRfemModel)(this)).get_results_for_pushover_analysis_surfaces_elastic_stress_components_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Message-level overload for surface equivalent plastic strains (bach) at grid points.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_bach_grid_pointsResponse IRfemModel.get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_bach_grid_points(get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_bach_grid_pointsRequest request) {
            return base.Channel.get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_bach_grid_points(request);
        }
        
        /// <summary>
        /// Gets grid-point rows of surface equivalent plastic strains (bach). The wrapper adds
        /// nothing beyond packing the arguments and unwrapping value.
        /// </summary>
        public pushover_analysis_surfaces_equivalent_plastic_strains_bach_grid_points_row[] get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_bach_grid_points(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_bach_grid_pointsRequest inValue = new get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_bach_grid_pointsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_bach_grid_pointsResponse retVal = ((IRfemModel)(this)).get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_bach_grid_points(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Message-level overload for surface equivalent plastic strains (bach) at mesh nodes.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_bach_mesh_nodesResponse IRfemModel.get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_bach_mesh_nodes(get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_bach_mesh_nodesRequest request) {
            return base.Channel.get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_bach_mesh_nodes(request);
        }
        
        /// <summary>
        /// Gets mesh-node rows of surface equivalent plastic strains (bach).
        /// </summary>
        public pushover_analysis_surfaces_equivalent_plastic_strains_bach_mesh_nodes_row[] get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_bach_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_bach_mesh_nodesRequest inValue = new get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_bach_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_bach_mesh_nodesResponse retVal = ((IRfemModel)(this)).get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_bach_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Message-level overload for surface equivalent plastic strains (mises) at grid points.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_mises_grid_pointsResponse IRfemModel.get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_mises_grid_points(get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_mises_grid_pointsRequest request) {
            return base.Channel.get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_mises_grid_points(request);
        }
        
        /// <summary>
        /// Gets grid-point rows of surface equivalent plastic strains (mises). Its request type
        /// differs from the bach variant above, so each wrapper reaches its own operation.
        /// </summary>
        public pushover_analysis_surfaces_equivalent_plastic_strains_mises_grid_points_row[] get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_mises_grid_points(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_mises_grid_pointsRequest inValue = new get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_mises_grid_pointsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_mises_grid_pointsResponse retVal = ((IRfemModel)(this)).get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_mises_grid_points(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Message-level overload for surface equivalent plastic strains (mises) at mesh nodes.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_mises_mesh_nodesResponse IRfemModel.get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_mises_mesh_nodes(get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_mises_mesh_nodesRequest request) {
            return base.Channel.get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_mises_mesh_nodes(request);
        }
        
        /// <summary>
        /// Gets mesh-node rows of surface equivalent plastic strains (mises).
        /// </summary>
        public pushover_analysis_surfaces_equivalent_plastic_strains_mises_mesh_nodes_row[] get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_mises_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_mises_mesh_nodesRequest inValue = new get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_mises_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_mises_mesh_nodesResponse retVal = ((IRfemModel)(this)).get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_mises_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Message-level overload for surface equivalent plastic strains (rankine) at grid points.
        /// Callers use it by casting the client to IRfemModel and building the request themselves.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_rankine_grid_pointsResponse IRfemModel.get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_rankine_grid_points(get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_rankine_grid_pointsRequest request) {
            // Like every member of this kind here, it only forwards the request, so the caller
            // must fill each request field before calling.
            return base.Channel.get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_rankine_grid_points(request);
        }
    }
}
