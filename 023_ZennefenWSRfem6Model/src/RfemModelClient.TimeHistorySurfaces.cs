/*
 * Exposes remote result queries and object lookups as ordinary typed method calls on a WCF client.
 * Each public method packs its arguments into a new request message and passes it to the explicit
 * IRfemModel method of the same name. That method forwards the message unchanged to the channel
 * held by ClientBase and returns the response. The public method then hands back only the
 * response's value field. All calls share the one channel in base.Channel and block until the
 * reply arrives. No fields are kept between calls.
 */
namespace Zennefen.WS.Rfem6.Model {
    public partial class RfemModelClient : System.ServiceModel.ClientBase<IRfemModel>, IRfemModel {
        /// <summary>
        /// Fetches time-history surface rows for the equivalent total strains bach grid points
        /// query. It builds a request, copies loading_type, loading_no and object_locations into
        /// it, and sends it through the IRfemModel method of the same name. It returns the row
        /// array from the response. Every public wrapper below follows this same pattern, so a
        /// change to how arguments are packed here should be matched across the whole group.
        /// </summary>
        public time_history_analysis_surfaces_equivalent_total_strains_bach_grid_points_row[] get_results_for_time_history_analysis_surfaces_equivalent_total_strains_bach_grid_points(Zennefen.WS.Common.Enums.Model.Enums.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            // A fresh request object is built on every call, so nothing from an earlier call can
            // leak into the next message.
            get_results_for_time_history_analysis_surfaces_equivalent_total_strains_bach_grid_pointsRequest inValue = new get_results_for_time_history_analysis_surfaces_equivalent_total_strains_bach_grid_pointsRequest();
            // The three assignments only move the caller's values into the message; nothing here
            // checks them. A negative loading_no or a null object_locations reaches the service
            // exactly as given.
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // The cast to IRfemModel is required because the request-taking overload is an
            // explicit interface implementation. It is not visible on the class type, so calling
            // it without the cast would not compile.
            get_results_for_time_history_analysis_surfaces_equivalent_total_strains_bach_grid_pointsResponse retVal = ((IRfemModel)(this)).get_results_for_time_history_analysis_surfaces_equivalent_total_strains_bach_grid_points(inValue);
            // Only the value field of the response reaches the caller; the response object itself
            // is dropped here.
            return retVal.value;
        }
        
        /// <summary>
        /// EditorBrowsableState.Advanced hides this request-based form from completion lists in
        /// editors that honour the attribute. That steers callers toward the flat-parameter
        /// overload below, which builds the request for them.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_time_history_analysis_surfaces_equivalent_total_strains_bach_mesh_nodesResponse IRfemModel.get_results_for_time_history_analysis_surfaces_equivalent_total_strains_bach_mesh_nodes(get_results_for_time_history_analysis_surfaces_equivalent_total_strains_bach_mesh_nodesRequest request) {
            // This line hands the request to the WCF channel proxy, with no change or check.
            // Service faults surface as FaultException, and transport problems surface as
            // CommunicationException or TimeoutException. These propagate through the public
            // wrapper to the caller.
            return base.Channel.get_results_for_time_history_analysis_surfaces_equivalent_total_strains_bach_mesh_nodes(request);
        }
        
        /// <summary>
        /// This is the mesh_nodes counterpart of the bach query. It takes the same three inputs as
        /// the grid_points version but returns its own row type. For example, a call with
        /// loading_no 3 sends a request whose loading_no is 3 and returns that response's rows.
        /// </summary>
        public time_history_analysis_surfaces_equivalent_total_strains_bach_mesh_nodes_row[] get_results_for_time_history_analysis_surfaces_equivalent_total_strains_bach_mesh_nodes(Zennefen.WS.Common.Enums.Model.Enums.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_time_history_analysis_surfaces_equivalent_total_strains_bach_mesh_nodesRequest inValue = new get_results_for_time_history_analysis_surfaces_equivalent_total_strains_bach_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // Dispatch goes through the interface so that the request passes through the single
            // forwarding method above, rather than reaching base.Channel directly from two places.
            get_results_for_time_history_analysis_surfaces_equivalent_total_strains_bach_mesh_nodesResponse retVal = ((IRfemModel)(this)).get_results_for_time_history_analysis_surfaces_equivalent_total_strains_bach_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// This explicit method is what the public mises grid_points overload reaches through its
        /// interface cast. It holds no logic of its own beyond the channel hop.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_time_history_analysis_surfaces_equivalent_total_strains_mises_grid_pointsResponse IRfemModel.get_results_for_time_history_analysis_surfaces_equivalent_total_strains_mises_grid_points(get_results_for_time_history_analysis_surfaces_equivalent_total_strains_mises_grid_pointsRequest request) {
            // The channel is the same proxy instance that every other method in this class uses.
            // If one call leaves it faulted, later calls through any method here are affected too.
            return base.Channel.get_results_for_time_history_analysis_surfaces_equivalent_total_strains_mises_grid_points(request);
        }
        
        /// <summary>
        /// This wrapper requests the mises equivalent total strains at grid points. The caller
        /// passes plain values, and the request type stays an internal detail of the call.
        /// </summary>
        public time_history_analysis_surfaces_equivalent_total_strains_mises_grid_points_row[] get_results_for_time_history_analysis_surfaces_equivalent_total_strains_mises_grid_points(Zennefen.WS.Common.Enums.Model.Enums.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_time_history_analysis_surfaces_equivalent_total_strains_mises_grid_pointsRequest inValue = new get_results_for_time_history_analysis_surfaces_equivalent_total_strains_mises_grid_pointsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            // object_locations is passed through as is. Any narrowing of which objects the rows
            // cover is left to the service, since no filtering happens in this method.
            inValue.object_locations = object_locations;
            get_results_for_time_history_analysis_surfaces_equivalent_total_strains_mises_grid_pointsResponse retVal = ((IRfemModel)(this)).get_results_for_time_history_analysis_surfaces_equivalent_total_strains_mises_grid_points(inValue);
            // The returned array is whatever the response carried in value. The wrapper does not
            // inspect its length or contents.
            return retVal.value;
        }
        
        /// <summary>
        /// This is the request-level entry for mises at mesh nodes. Code that already holds a built
        /// request, and an IRfemModel reference, can call this directly and skip the wrapper.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_time_history_analysis_surfaces_equivalent_total_strains_mises_mesh_nodesResponse IRfemModel.get_results_for_time_history_analysis_surfaces_equivalent_total_strains_mises_mesh_nodes(get_results_for_time_history_analysis_surfaces_equivalent_total_strains_mises_mesh_nodesRequest request) {
            return base.Channel.get_results_for_time_history_analysis_surfaces_equivalent_total_strains_mises_mesh_nodes(request);
        }
        
        /// <summary>
        /// This wrapper covers the mises query at mesh nodes. Its parameter list matches the
        /// grid_points form, so callers can switch between the two by changing only the method
        /// name.
        /// </summary>
        public time_history_analysis_surfaces_equivalent_total_strains_mises_mesh_nodes_row[] get_results_for_time_history_analysis_surfaces_equivalent_total_strains_mises_mesh_nodes(Zennefen.WS.Common.Enums.Model.Enums.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_time_history_analysis_surfaces_equivalent_total_strains_mises_mesh_nodesRequest inValue = new get_results_for_time_history_analysis_surfaces_equivalent_total_strains_mises_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // The call blocks until the reply arrives or the binding's timeout expires. It has no
            // asynchronous path.
            get_results_for_time_history_analysis_surfaces_equivalent_total_strains_mises_mesh_nodesResponse retVal = ((IRfemModel)(this)).get_results_for_time_history_analysis_surfaces_equivalent_total_strains_mises_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// This is the forwarding step for the rankine grid_points query. Keeping it a single line
        /// means the request is sent to the channel exactly as the wrapper built it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_time_history_analysis_surfaces_equivalent_total_strains_rankine_grid_pointsResponse IRfemModel.get_results_for_time_history_analysis_surfaces_equivalent_total_strains_rankine_grid_points(get_results_for_time_history_analysis_surfaces_equivalent_total_strains_rankine_grid_pointsRequest request) {
            return base.Channel.get_results_for_time_history_analysis_surfaces_equivalent_total_strains_rankine_grid_points(request);
        }
        
        /// <summary>
        /// This wrapper returns rankine equivalent total strains at grid points. For example, with
        /// loading_no 1 and a two-entry object_locations array, the request carries 1 and that same
        /// array.
        /// </summary>
        public time_history_analysis_surfaces_equivalent_total_strains_rankine_grid_points_row[] get_results_for_time_history_analysis_surfaces_equivalent_total_strains_rankine_grid_points(Zennefen.WS.Common.Enums.Model.Enums.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_time_history_analysis_surfaces_equivalent_total_strains_rankine_grid_pointsRequest inValue = new get_results_for_time_history_analysis_surfaces_equivalent_total_strains_rankine_grid_pointsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // If the interface method throws, retVal is never assigned and the exception leaves
            // this method before the return.
            get_results_for_time_history_analysis_surfaces_equivalent_total_strains_rankine_grid_pointsResponse retVal = ((IRfemModel)(this)).get_results_for_time_history_analysis_surfaces_equivalent_total_strains_rankine_grid_points(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// This is the rankine mesh_nodes forwarding method. Like every explicit method here, it
        /// returns the full response so that the wrapper can pick out value.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_time_history_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodesResponse IRfemModel.get_results_for_time_history_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodes(get_results_for_time_history_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodesRequest request) {
            return base.Channel.get_results_for_time_history_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodes(request);
        }
        
        /// <summary>
        /// This wrapper covers the rankine mesh-node form. It mirrors the grid_points wrapper line
        /// for line, differing only in the request, response and row types.
        /// </summary>
        public time_history_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodes_row[] get_results_for_time_history_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodes(Zennefen.WS.Common.Enums.Model.Enums.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_time_history_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodesRequest inValue = new get_results_for_time_history_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_time_history_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodesResponse retVal = ((IRfemModel)(this)).get_results_for_time_history_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// This is the tresca grid_points forwarding method. It is reachable only through an
        /// IRfemModel-typed reference, because it is implemented explicitly.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_time_history_analysis_surfaces_equivalent_total_strains_tresca_grid_pointsResponse IRfemModel.get_results_for_time_history_analysis_surfaces_equivalent_total_strains_tresca_grid_points(get_results_for_time_history_analysis_surfaces_equivalent_total_strains_tresca_grid_pointsRequest request) {
            return base.Channel.get_results_for_time_history_analysis_surfaces_equivalent_total_strains_tresca_grid_points(request);
        }
        
        /// <summary>
        /// This wrapper fetches tresca equivalent total strains at grid points. It follows the same
        /// build, dispatch and unwrap sequence as the other strain queries.
        /// </summary>
        public time_history_analysis_surfaces_equivalent_total_strains_tresca_grid_points_row[] get_results_for_time_history_analysis_surfaces_equivalent_total_strains_tresca_grid_points(Zennefen.WS.Common.Enums.Model.Enums.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_time_history_analysis_surfaces_equivalent_total_strains_tresca_grid_pointsRequest inValue = new get_results_for_time_history_analysis_surfaces_equivalent_total_strains_tresca_grid_pointsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            // All three fields must be set before dispatch. A field left unassigned would go out
            // with its default value, such as 0 for loading_no.
            inValue.object_locations = object_locations;
            get_results_for_time_history_analysis_surfaces_equivalent_total_strains_tresca_grid_pointsResponse retVal = ((IRfemModel)(this)).get_results_for_time_history_analysis_surfaces_equivalent_total_strains_tresca_grid_points(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// This is the tresca mesh_nodes forwarding method. Its body is a single channel call that
        /// passes the request straight through.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_time_history_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodesResponse IRfemModel.get_results_for_time_history_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodes(get_results_for_time_history_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodesRequest request) {
            return base.Channel.get_results_for_time_history_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodes(request);
        }
        
        /// <summary>
        /// This wrapper covers the tresca mesh-node form. Together with the grid_points form, it
        /// completes the four equivalent-total-strain variants in this group, each offered at both
        /// point kinds.
        /// </summary>
        public time_history_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodes_row[] get_results_for_time_history_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodes(Zennefen.WS.Common.Enums.Model.Enums.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_time_history_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodesRequest inValue = new get_results_for_time_history_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_time_history_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodesResponse retVal = ((IRfemModel)(this)).get_results_for_time_history_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// This is the forwarding method for the global deformations time-history query. Unlike the
        /// strain queries, its name has no grid_points or mesh_nodes suffix.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_time_history_analysis_surfaces_global_deformationsResponse IRfemModel.get_results_for_time_history_analysis_surfaces_global_deformations(get_results_for_time_history_analysis_surfaces_global_deformationsRequest request) {
            return base.Channel.get_results_for_time_history_analysis_surfaces_global_deformations(request);
        }
        
        /// <summary>
        /// This wrapper returns global deformation rows for surfaces. It takes the same
        /// loading_type, loading_no and object_locations triple as the strain queries.
        /// </summary>
        public time_history_analysis_surfaces_global_deformations_row[] get_results_for_time_history_analysis_surfaces_global_deformations(Zennefen.WS.Common.Enums.Model.Enums.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_time_history_analysis_surfaces_global_deformationsRequest inValue = new get_results_for_time_history_analysis_surfaces_global_deformationsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // The request is built entirely from the caller's arguments. Nothing from an earlier
            // call or from the channel's state is mixed into it.
            get_results_for_time_history_analysis_surfaces_global_deformationsResponse retVal = ((IRfemModel)(this)).get_results_for_time_history_analysis_surfaces_global_deformations(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// This is the forwarding method for the mesh-node variant of global deformations. It is
        /// paired with the unsuffixed query above.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_time_history_analysis_surfaces_global_deformations_mesh_nodesResponse IRfemModel.get_results_for_time_history_analysis_surfaces_global_deformations_mesh_nodes(get_results_for_time_history_analysis_surfaces_global_deformations_mesh_nodesRequest request) {
            return base.Channel.get_results_for_time_history_analysis_surfaces_global_deformations_mesh_nodes(request);
        }
        
        /// <summary>
        /// This wrapper returns global deformations at mesh nodes. For example, with loading_no 2
        /// the service receives loading_no 2, and whatever rows it returns are passed back
        /// unchanged.
        /// </summary>
        public time_history_analysis_surfaces_global_deformations_mesh_nodes_row[] get_results_for_time_history_analysis_surfaces_global_deformations_mesh_nodes(Zennefen.WS.Common.Enums.Model.Enums.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_time_history_analysis_surfaces_global_deformations_mesh_nodesRequest inValue = new get_results_for_time_history_analysis_surfaces_global_deformations_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_time_history_analysis_surfaces_global_deformations_mesh_nodesResponse retVal = ((IRfemModel)(this)).get_results_for_time_history_analysis_surfaces_global_deformations_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// This is the forwarding method for the local deformations query. It is the counterpart of
        /// the global deformations forwarding method above.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_time_history_analysis_surfaces_local_deformationsResponse IRfemModel.get_results_for_time_history_analysis_surfaces_local_deformations(get_results_for_time_history_analysis_surfaces_local_deformationsRequest request) {
            return base.Channel.get_results_for_time_history_analysis_surfaces_local_deformations(request);
        }
        
        /// <summary>
        /// This wrapper returns local deformation rows for surfaces. Its inputs and flow are the
        /// same as the global deformations wrapper, and only the message and row types change.
        /// </summary>
        public time_history_analysis_surfaces_local_deformations_row[] get_results_for_time_history_analysis_surfaces_local_deformations(Zennefen.WS.Common.Enums.Model.Enums.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_time_history_analysis_surfaces_local_deformationsRequest inValue = new get_results_for_time_history_analysis_surfaces_local_deformationsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_time_history_analysis_surfaces_local_deformationsResponse retVal = ((IRfemModel)(this)).get_results_for_time_history_analysis_surfaces_local_deformations(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// This is the local deformations mesh_nodes forwarding method. It returns the response
        /// object, not the rows; unwrapping happens in the public overload.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_time_history_analysis_surfaces_local_deformations_mesh_nodesResponse IRfemModel.get_results_for_time_history_analysis_surfaces_local_deformations_mesh_nodes(get_results_for_time_history_analysis_surfaces_local_deformations_mesh_nodesRequest request) {
            return base.Channel.get_results_for_time_history_analysis_surfaces_local_deformations_mesh_nodes(request);
        }
        
        /// <summary>
        /// This wrapper returns local deformations at mesh nodes. The caller gets the row array
        /// straight from the response.
        /// </summary>
        public time_history_analysis_surfaces_local_deformations_mesh_nodes_row[] get_results_for_time_history_analysis_surfaces_local_deformations_mesh_nodes(Zennefen.WS.Common.Enums.Model.Enums.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_time_history_analysis_surfaces_local_deformations_mesh_nodesRequest inValue = new get_results_for_time_history_analysis_surfaces_local_deformations_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_time_history_analysis_surfaces_local_deformations_mesh_nodesResponse retVal = ((IRfemModel)(this)).get_results_for_time_history_analysis_surfaces_local_deformations_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// This is the forwarding method for maximum plastic strains at grid points. It is hidden
        /// from editor completion like the other request-based overloads.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_time_history_analysis_surfaces_maximum_plastic_strains_grid_pointsResponse IRfemModel.get_results_for_time_history_analysis_surfaces_maximum_plastic_strains_grid_points(get_results_for_time_history_analysis_surfaces_maximum_plastic_strains_grid_pointsRequest request) {
            return base.Channel.get_results_for_time_history_analysis_surfaces_maximum_plastic_strains_grid_points(request);
        }
        
        /// <summary>
        /// This wrapper fetches maximum plastic strains at grid points. It is another instance of
        /// the three-argument pattern, with its own row type.
        /// </summary>
        public time_history_analysis_surfaces_maximum_plastic_strains_grid_points_row[] get_results_for_time_history_analysis_surfaces_maximum_plastic_strains_grid_points(Zennefen.WS.Common.Enums.Model.Enums.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_time_history_analysis_surfaces_maximum_plastic_strains_grid_pointsRequest inValue = new get_results_for_time_history_analysis_surfaces_maximum_plastic_strains_grid_pointsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // The cast routes this call through the explicit method directly above. Skipping that
            // method would bypass the single point where the request reaches the channel.
            get_results_for_time_history_analysis_surfaces_maximum_plastic_strains_grid_pointsResponse retVal = ((IRfemModel)(this)).get_results_for_time_history_analysis_surfaces_maximum_plastic_strains_grid_points(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// This is the mesh-node forwarding method for maximum plastic strains.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_time_history_analysis_surfaces_maximum_plastic_strains_mesh_nodesResponse IRfemModel.get_results_for_time_history_analysis_surfaces_maximum_plastic_strains_mesh_nodes(get_results_for_time_history_analysis_surfaces_maximum_plastic_strains_mesh_nodesRequest request) {
            return base.Channel.get_results_for_time_history_analysis_surfaces_maximum_plastic_strains_mesh_nodes(request);
        }
        
        /// <summary>
        /// This wrapper returns maximum plastic strains at mesh nodes. Its signature is parallel to
        /// the grid_points form.
        /// </summary>
        public time_history_analysis_surfaces_maximum_plastic_strains_mesh_nodes_row[] get_results_for_time_history_analysis_surfaces_maximum_plastic_strains_mesh_nodes(Zennefen.WS.Common.Enums.Model.Enums.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_time_history_analysis_surfaces_maximum_plastic_strains_mesh_nodesRequest inValue = new get_results_for_time_history_analysis_surfaces_maximum_plastic_strains_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_time_history_analysis_surfaces_maximum_plastic_strains_mesh_nodesResponse retVal = ((IRfemModel)(this)).get_results_for_time_history_analysis_surfaces_maximum_plastic_strains_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// This is the forwarding method for maximum total strains at grid points.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_time_history_analysis_surfaces_maximum_total_strains_grid_pointsResponse IRfemModel.get_results_for_time_history_analysis_surfaces_maximum_total_strains_grid_points(get_results_for_time_history_analysis_surfaces_maximum_total_strains_grid_pointsRequest request) {
            return base.Channel.get_results_for_time_history_analysis_surfaces_maximum_total_strains_grid_points(request);
        }
        
        /// <summary>
        /// This wrapper fetches maximum total strains at grid points. For example, loading_no 5
        /// with object_locations null sends a request holding 5 and null, with no substitution made
        /// here.
        /// </summary>
        public time_history_analysis_surfaces_maximum_total_strains_grid_points_row[] get_results_for_time_history_analysis_surfaces_maximum_total_strains_grid_points(Zennefen.WS.Common.Enums.Model.Enums.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_time_history_analysis_surfaces_maximum_total_strains_grid_pointsRequest inValue = new get_results_for_time_history_analysis_surfaces_maximum_total_strains_grid_pointsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_time_history_analysis_surfaces_maximum_total_strains_grid_pointsResponse retVal = ((IRfemModel)(this)).get_results_for_time_history_analysis_surfaces_maximum_total_strains_grid_points(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// This is the mesh-node forwarding method for maximum total strains.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_time_history_analysis_surfaces_maximum_total_strains_mesh_nodesResponse IRfemModel.get_results_for_time_history_analysis_surfaces_maximum_total_strains_mesh_nodes(get_results_for_time_history_analysis_surfaces_maximum_total_strains_mesh_nodesRequest request) {
            return base.Channel.get_results_for_time_history_analysis_surfaces_maximum_total_strains_mesh_nodes(request);
        }
        
        /// <summary>
        /// This wrapper covers the mesh-node form of maximum total strains. Like every wrapper
        /// here, it returns the response's value field.
        /// </summary>
        public time_history_analysis_surfaces_maximum_total_strains_mesh_nodes_row[] get_results_for_time_history_analysis_surfaces_maximum_total_strains_mesh_nodes(Zennefen.WS.Common.Enums.Model.Enums.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_time_history_analysis_surfaces_maximum_total_strains_mesh_nodesRequest inValue = new get_results_for_time_history_analysis_surfaces_maximum_total_strains_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_time_history_analysis_surfaces_maximum_total_strains_mesh_nodesResponse retVal = ((IRfemModel)(this)).get_results_for_time_history_analysis_surfaces_maximum_total_strains_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// This is the forwarding method for principal internal forces. Like the deformation
        /// queries, its name carries no point-kind suffix.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_time_history_analysis_surfaces_principal_internal_forcesResponse IRfemModel.get_results_for_time_history_analysis_surfaces_principal_internal_forces(get_results_for_time_history_analysis_surfaces_principal_internal_forcesRequest request) {
            return base.Channel.get_results_for_time_history_analysis_surfaces_principal_internal_forces(request);
        }
        
        /// <summary>
        /// This wrapper returns principal internal force rows for surfaces. The three inputs are
        /// copied into the request without any checks.
        /// </summary>
        public time_history_analysis_surfaces_principal_internal_forces_row[] get_results_for_time_history_analysis_surfaces_principal_internal_forces(Zennefen.WS.Common.Enums.Model.Enums.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_time_history_analysis_surfaces_principal_internal_forcesRequest inValue = new get_results_for_time_history_analysis_surfaces_principal_internal_forcesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_time_history_analysis_surfaces_principal_internal_forcesResponse retVal = ((IRfemModel)(this)).get_results_for_time_history_analysis_surfaces_principal_internal_forces(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// This is the mesh-node forwarding method for principal internal forces.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_time_history_analysis_surfaces_principal_internal_forces_mesh_nodesResponse IRfemModel.get_results_for_time_history_analysis_surfaces_principal_internal_forces_mesh_nodes(get_results_for_time_history_analysis_surfaces_principal_internal_forces_mesh_nodesRequest request) {
            return base.Channel.get_results_for_time_history_analysis_surfaces_principal_internal_forces_mesh_nodes(request);
        }
        
        /// <summary>
        /// This wrapper returns principal internal forces at mesh nodes. It keeps the same argument
        /// order as the other surface queries: loading_type, then loading_no, then
        /// object_locations.
        /// </summary>
        public time_history_analysis_surfaces_principal_internal_forces_mesh_nodes_row[] get_results_for_time_history_analysis_surfaces_principal_internal_forces_mesh_nodes(Zennefen.WS.Common.Enums.Model.Enums.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_time_history_analysis_surfaces_principal_internal_forces_mesh_nodesRequest inValue = new get_results_for_time_history_analysis_surfaces_principal_internal_forces_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_time_history_analysis_surfaces_principal_internal_forces_mesh_nodesResponse retVal = ((IRfemModel)(this)).get_results_for_time_history_analysis_surfaces_principal_internal_forces_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// This is the forwarding method for principal plastic strains at grid points.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_time_history_analysis_surfaces_principal_plastic_strains_grid_pointsResponse IRfemModel.get_results_for_time_history_analysis_surfaces_principal_plastic_strains_grid_points(get_results_for_time_history_analysis_surfaces_principal_plastic_strains_grid_pointsRequest request) {
            return base.Channel.get_results_for_time_history_analysis_surfaces_principal_plastic_strains_grid_points(request);
        }
        
        /// <summary>
        /// This wrapper fetches principal plastic strains at grid points. It differs from the
        /// maximum plastic strains wrapper only in its message and row types.
        /// </summary>
        public time_history_analysis_surfaces_principal_plastic_strains_grid_points_row[] get_results_for_time_history_analysis_surfaces_principal_plastic_strains_grid_points(Zennefen.WS.Common.Enums.Model.Enums.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_time_history_analysis_surfaces_principal_plastic_strains_grid_pointsRequest inValue = new get_results_for_time_history_analysis_surfaces_principal_plastic_strains_grid_pointsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_time_history_analysis_surfaces_principal_plastic_strains_grid_pointsResponse retVal = ((IRfemModel)(this)).get_results_for_time_history_analysis_surfaces_principal_plastic_strains_grid_points(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// This is the mesh-node forwarding method for principal plastic strains.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_time_history_analysis_surfaces_principal_plastic_strains_mesh_nodesResponse IRfemModel.get_results_for_time_history_analysis_surfaces_principal_plastic_strains_mesh_nodes(get_results_for_time_history_analysis_surfaces_principal_plastic_strains_mesh_nodesRequest request) {
            return base.Channel.get_results_for_time_history_analysis_surfaces_principal_plastic_strains_mesh_nodes(request);
        }
        
        /// <summary>
        /// This wrapper returns principal plastic strains at mesh nodes.
        /// </summary>
        public time_history_analysis_surfaces_principal_plastic_strains_mesh_nodes_row[] get_results_for_time_history_analysis_surfaces_principal_plastic_strains_mesh_nodes(Zennefen.WS.Common.Enums.Model.Enums.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_time_history_analysis_surfaces_principal_plastic_strains_mesh_nodesRequest inValue = new get_results_for_time_history_analysis_surfaces_principal_plastic_strains_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_time_history_analysis_surfaces_principal_plastic_strains_mesh_nodesResponse retVal = ((IRfemModel)(this)).get_results_for_time_history_analysis_surfaces_principal_plastic_strains_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// This is the forwarding method for principal stresses, which uses no point-kind suffix.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_time_history_analysis_surfaces_principal_stressesResponse IRfemModel.get_results_for_time_history_analysis_surfaces_principal_stresses(get_results_for_time_history_analysis_surfaces_principal_stressesRequest request) {
            return base.Channel.get_results_for_time_history_analysis_surfaces_principal_stresses(request);
        }
        
        /// <summary>
        /// This wrapper returns principal stress rows for surfaces. The response's value array is
        /// handed back without change.
        /// </summary>
        public time_history_analysis_surfaces_principal_stresses_row[] get_results_for_time_history_analysis_surfaces_principal_stresses(Zennefen.WS.Common.Enums.Model.Enums.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_time_history_analysis_surfaces_principal_stressesRequest inValue = new get_results_for_time_history_analysis_surfaces_principal_stressesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_time_history_analysis_surfaces_principal_stressesResponse retVal = ((IRfemModel)(this)).get_results_for_time_history_analysis_surfaces_principal_stresses(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// This is the mesh-node forwarding method for principal stresses.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_time_history_analysis_surfaces_principal_stresses_mesh_nodesResponse IRfemModel.get_results_for_time_history_analysis_surfaces_principal_stresses_mesh_nodes(get_results_for_time_history_analysis_surfaces_principal_stresses_mesh_nodesRequest request) {
            return base.Channel.get_results_for_time_history_analysis_surfaces_principal_stresses_mesh_nodes(request);
        }
        
        /// <summary>
        /// This wrapper returns principal stresses at mesh nodes, using the same build, cast and
        /// unwrap steps as the other wrappers.
        /// </summary>
        public time_history_analysis_surfaces_principal_stresses_mesh_nodes_row[] get_results_for_time_history_analysis_surfaces_principal_stresses_mesh_nodes(Zennefen.WS.Common.Enums.Model.Enums.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_time_history_analysis_surfaces_principal_stresses_mesh_nodesRequest inValue = new get_results_for_time_history_analysis_surfaces_principal_stresses_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_time_history_analysis_surfaces_principal_stresses_mesh_nodesResponse retVal = ((IRfemModel)(this)).get_results_for_time_history_analysis_surfaces_principal_stresses_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// This is the forwarding method for principal total strains at grid points.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_time_history_analysis_surfaces_principal_total_strains_grid_pointsResponse IRfemModel.get_results_for_time_history_analysis_surfaces_principal_total_strains_grid_points(get_results_for_time_history_analysis_surfaces_principal_total_strains_grid_pointsRequest request) {
            return base.Channel.get_results_for_time_history_analysis_surfaces_principal_total_strains_grid_points(request);
        }
        
        /// <summary>
        /// This wrapper fetches principal total strains at grid points.
        /// </summary>
        public time_history_analysis_surfaces_principal_total_strains_grid_points_row[] get_results_for_time_history_analysis_surfaces_principal_total_strains_grid_points(Zennefen.WS.Common.Enums.Model.Enums.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_time_history_analysis_surfaces_principal_total_strains_grid_pointsRequest inValue = new get_results_for_time_history_analysis_surfaces_principal_total_strains_grid_pointsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_time_history_analysis_surfaces_principal_total_strains_grid_pointsResponse retVal = ((IRfemModel)(this)).get_results_for_time_history_analysis_surfaces_principal_total_strains_grid_points(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// This is the mesh-node forwarding method for principal total strains.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_time_history_analysis_surfaces_principal_total_strains_mesh_nodesResponse IRfemModel.get_results_for_time_history_analysis_surfaces_principal_total_strains_mesh_nodes(get_results_for_time_history_analysis_surfaces_principal_total_strains_mesh_nodesRequest request) {
            return base.Channel.get_results_for_time_history_analysis_surfaces_principal_total_strains_mesh_nodes(request);
        }
        
        /// <summary>
        /// This wrapper returns principal total strains at mesh nodes.
        /// </summary>
        public time_history_analysis_surfaces_principal_total_strains_mesh_nodes_row[] get_results_for_time_history_analysis_surfaces_principal_total_strains_mesh_nodes(Zennefen.WS.Common.Enums.Model.Enums.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_time_history_analysis_surfaces_principal_total_strains_mesh_nodesRequest inValue = new get_results_for_time_history_analysis_surfaces_principal_total_strains_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_time_history_analysis_surfaces_principal_total_strains_mesh_nodesResponse retVal = ((IRfemModel)(this)).get_results_for_time_history_analysis_surfaces_principal_total_strains_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// This is the forwarding method for the wind simulation summary. Its request carries only
        /// the loading identifiers.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_wind_simulation_analysis_summaryResponse IRfemModel.get_results_for_wind_simulation_analysis_summary(get_results_for_wind_simulation_analysis_summaryRequest request) {
            return base.Channel.get_results_for_wind_simulation_analysis_summary(request);
        }
        
        /// <summary>
        /// This wrapper takes only loading_type and loading_no, and no object_locations. The caller
        /// therefore has no way to narrow this summary by object location. For example, loading_no
        /// 4 produces a request holding just the type and 4.
        /// </summary>
        public wind_simulation_analysis_summary_row[] get_results_for_wind_simulation_analysis_summary(Zennefen.WS.Common.Enums.Model.Enums.case_object_types loading_type, int loading_no) {
            get_results_for_wind_simulation_analysis_summaryRequest inValue = new get_results_for_wind_simulation_analysis_summaryRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            // The cast and unwrap work as in the surface queries, even though this request has one
            // field fewer.
            get_results_for_wind_simulation_analysis_summaryResponse retVal = ((IRfemModel)(this)).get_results_for_wind_simulation_analysis_summary(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// This is the forwarding method for looking up a rigid link by number.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_rigid_linkResponse IRfemModel.get_rigid_link(get_rigid_linkRequest request) {
            return base.Channel.get_rigid_link(request);
        }
        
        /// <summary>
        /// This wrapper looks up one rigid_link by its number and returns a single object rather
        /// than a row array. For example, get_rigid_link(7) sends a request with no equal to 7 and
        /// returns that response's value.
        /// </summary>
        public rigid_link get_rigid_link(int no) {
            get_rigid_linkRequest inValue = new get_rigid_linkRequest();
            // no is the only key sent. No range check is made here, so zero or negative numbers
            // are passed to the service as given.
            inValue.no = no;
            get_rigid_linkResponse retVal = ((IRfemModel)(this)).get_rigid_link(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// This is the forwarding method for the session id query. Its request message carries no
        /// fields.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_session_idResponse IRfemModel.get_session_id(get_session_idRequest request) {
            return base.Channel.get_session_id(request);
        }
        
        /// <summary>
        /// This wrapper takes no arguments. It sends an empty request and returns the string held
        /// in the response's value.
        /// </summary>
        public string get_session_id() {
            get_session_idRequest inValue = new get_session_idRequest();
            // Even with nothing to send, a request object is still built, because the interface
            // method takes one as its parameter.
            get_session_idResponse retVal = ((IRfemModel)(this)).get_session_id(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// This is the forwarding method for looking up a shear wall by number.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_shear_wallResponse IRfemModel.get_shear_wall(get_shear_wallRequest request) {
            return base.Channel.get_shear_wall(request);
        }
        
        /// <summary>
        /// This wrapper fetches one shear_wall by its number, using the same single-key lookup
        /// pattern as get_rigid_link.
        /// </summary>
        public shear_wall get_shear_wall(int no) {
            get_shear_wallRequest inValue = new get_shear_wallRequest();
            inValue.no = no;
            get_shear_wallResponse retVal = ((IRfemModel)(this)).get_shear_wall(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// This is the forwarding method for the soil massif lookup.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_soil_massifResponse IRfemModel.get_soil_massif(get_soil_massifRequest request) {
            return base.Channel.get_soil_massif(request);
        }
        
        /// <summary>
        /// This wrapper fetches one soil_massif by its number. The response's value is returned as
        /// the result.
        /// </summary>
        public soil_massif get_soil_massif(int no) {
            get_soil_massifRequest inValue = new get_soil_massifRequest();
            inValue.no = no;
            get_soil_massifResponse retVal = ((IRfemModel)(this)).get_soil_massif(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// This is the forwarding method for looking up a solid by number.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_solidResponse IRfemModel.get_solid(get_solidRequest request) {
            return base.Channel.get_solid(request);
        }
        
        /// <summary>
        /// This wrapper fetches one solid by its number. For example, get_solid(1) sends no equal
        /// to 1 and returns the solid carried in the reply.
        /// </summary>
        public solid get_solid(int no) {
            get_solidRequest inValue = new get_solidRequest();
            inValue.no = no;
            get_solidResponse retVal = ((IRfemModel)(this)).get_solid(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// This is the forwarding method for the solid contacts lookup.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_solid_contactsResponse IRfemModel.get_solid_contacts(get_solid_contactsRequest request) {
            return base.Channel.get_solid_contacts(request);
        }
        
        /// <summary>
        /// This wrapper fetches one solid_contacts object by its number. Despite the plural name,
        /// the return type is a single object, not an array.
        /// </summary>
        public solid_contacts get_solid_contacts(int no) {
            get_solid_contactsRequest inValue = new get_solid_contactsRequest();
            inValue.no = no;
            get_solid_contactsResponse retVal = ((IRfemModel)(this)).get_solid_contacts(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// This is the forwarding method for the solid gas lookup, the last lookup on this channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_solid_gasResponse IRfemModel.get_solid_gas(get_solid_gasRequest request) {
            return base.Channel.get_solid_gas(request);
        }
        
        /// <summary>
        /// This wrapper fetches one solid_gas by its number. Any fault from the channel reaches the
        /// caller directly, since no step in this method catches exceptions.
        /// </summary>
        public solid_gas get_solid_gas(int no) {
            get_solid_gasRequest inValue = new get_solid_gasRequest();
            inValue.no = no;
            get_solid_gasResponse retVal = ((IRfemModel)(this)).get_solid_gas(inValue);
            return retVal.value;
        }
    }
}
