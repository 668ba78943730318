/*
 * Wraps a set of remote result queries (pushover surface strains, stresses and internal forces,
 * solid results, and spectral building-story and line-hinge results) behind a WCF client built on
 * ClientBase<IRfemModel>. Each query has two layers. An explicit IRfemModel member hands a request
 * message straight to base.Channel and returns the reply message. A public method with plain
 * parameters packs its arguments into that request, calls the explicit member through an
 * IRfemModel cast, and returns the reply's value array. The methods here keep no fields of their
 * own, so their calls need no particular order. The spectral variants differ only in carrying an
 * extra envelope argument into the request.
 */
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    
    
    public partial class RfemModelClient : System.ServiceModel.ClientBase<IRfemModel>, IRfemModel {
        
        /// <summary>
        /// Flattened form of the grid-point maximum total strain query: the three arguments become
        /// fields of one request message, and the rows come back as the reply's value array.
        /// Nothing is checked or changed on the way, so a null or empty object_locations reaches
        /// the service exactly as given, and how such input is treated is decided there.
        /// </summary>
        public pushover_analysis_surfaces_maximum_total_strains_grid_points_row[] get_results_for_pushover_analysis_surfaces_maximum_total_strains_grid_points(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            // A fresh request is built on every call, so no field set by an earlier query can leak
            // into this one.
            get_results_for_pushover_analysis_surfaces_maximum_total_strains_grid_pointsRequest inValue = new get_results_for_pushover_analysis_surfaces_maximum_total_strains_grid_pointsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            // The array is assigned by reference, not copied, so the request and the caller share
            // the same array instance when the message is sent.
            inValue.object_locations = object_locations;
            // The cast is required because the single-argument overload is an explicit interface
            // implementation. An unqualified call from inside the class would not bind to it, and
            // only the public three-argument overload would be considered.
            get_results_for_pushover_analysis_surfaces_maximum_total_strains_grid_pointsResponse retVal = ((IRfemModel)(this)).get_results_for_pushover_analysis_surfaces_maximum_total_strains_grid_points(inValue);
            // The reply's value is returned as is. There is no null check or copy here, so callers
            // get whatever array the response carries.
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for mesh-node maximum total strains. It passes the caller's request
        /// message to base.Channel unchanged and returns the whole reply message.
        /// EditorBrowsable(Advanced) keeps it out of default IntelliSense listings, so the
        /// flattened overload below is the usual entry point.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_pushover_analysis_surfaces_maximum_total_strains_mesh_nodesResponse IRfemModel.get_results_for_pushover_analysis_surfaces_maximum_total_strains_mesh_nodes(get_results_for_pushover_analysis_surfaces_maximum_total_strains_mesh_nodesRequest request) {
            // base.Channel is the proxy ClientBase creates for the IRfemModel contract, so this
            // line is where the synchronous round trip happens. Communication errors, timeouts and
            // service faults raised by the channel propagate out of this method unhandled.
            return base.Channel.get_results_for_pushover_analysis_surfaces_maximum_total_strains_mesh_nodes(request);
        }
        
        /// <summary>
        /// Example: passing loading_no 2 and a two-element object_locations array yields a request
        /// with loading_no = 2 and that same two-element array. It goes out through the explicit
        /// member above, and the method then returns the row array from the reply.
        /// </summary>
        public pushover_analysis_surfaces_maximum_total_strains_mesh_nodes_row[] get_results_for_pushover_analysis_surfaces_maximum_total_strains_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_pushover_analysis_surfaces_maximum_total_strains_mesh_nodesRequest inValue = new get_results_for_pushover_analysis_surfaces_maximum_total_strains_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // Routing through the explicit member rather than calling base.Channel directly keeps
            // one path per query, so any change made to the forwarding member applies to this
            // overload too.
            get_results_for_pushover_analysis_surfaces_maximum_total_strains_mesh_nodesResponse retVal = ((IRfemModel)(this)).get_results_for_pushover_analysis_surfaces_maximum_total_strains_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Forwards the principal internal forces request to the channel without inspecting it.
        /// Because the message object is the caller's own, any field the caller left unset is sent
        /// in its default state.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_pushover_analysis_surfaces_principal_internal_forcesResponse IRfemModel.get_results_for_pushover_analysis_surfaces_principal_internal_forces(get_results_for_pushover_analysis_surfaces_principal_internal_forcesRequest request) {
            return base.Channel.get_results_for_pushover_analysis_surfaces_principal_internal_forces(request);
        }
        
        /// <summary>
        /// Builds the principal internal forces request from loading_type, loading_no and
        /// object_locations. It returns the reply's rows, and the result is only as complete as the
        /// service makes it for that loading.
        /// </summary>
        public pushover_analysis_surfaces_principal_internal_forces_row[] get_results_for_pushover_analysis_surfaces_principal_internal_forces(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_pushover_analysis_surfaces_principal_internal_forcesRequest inValue = new get_results_for_pushover_analysis_surfaces_principal_internal_forcesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // The reply type is specific to this query, and its value field is what this overload
            // exposes. The rest of the reply message is dropped by the return below.
            get_results_for_pushover_analysis_surfaces_principal_internal_forcesResponse retVal = ((IRfemModel)(this)).get_results_for_pushover_analysis_surfaces_principal_internal_forces(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Mesh-node counterpart of the principal internal forces member. It is the same one-line
        /// hand-off of the request message to base.Channel, with the reply returned unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_pushover_analysis_surfaces_principal_internal_forces_mesh_nodesResponse IRfemModel.get_results_for_pushover_analysis_surfaces_principal_internal_forces_mesh_nodes(get_results_for_pushover_analysis_surfaces_principal_internal_forces_mesh_nodesRequest request) {
            return base.Channel.get_results_for_pushover_analysis_surfaces_principal_internal_forces_mesh_nodes(request);
        }
        
        /// <summary>
        /// Same three-field packing as the grid-point variant. Only the request and reply types
        /// differ, so a caller switches between grid points and mesh nodes just by choosing which
        /// method to call.
        /// </summary>
        public pushover_analysis_surfaces_principal_internal_forces_mesh_nodes_row[] get_results_for_pushover_analysis_surfaces_principal_internal_forces_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_pushover_analysis_surfaces_principal_internal_forces_mesh_nodesRequest inValue = new get_results_for_pushover_analysis_surfaces_principal_internal_forces_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // Calling the explicit member through the interface cast means this overload shares
            // that member's behaviour on channel failure, and any exception surfaces here as well.
            get_results_for_pushover_analysis_surfaces_principal_internal_forces_mesh_nodesResponse retVal = ((IRfemModel)(this)).get_results_for_pushover_analysis_surfaces_principal_internal_forces_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for grid-point principal plastic strains. It sends the given request
        /// message through base.Channel and returns the reply message as received.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_pushover_analysis_surfaces_principal_plastic_strains_grid_pointsResponse IRfemModel.get_results_for_pushover_analysis_surfaces_principal_plastic_strains_grid_points(get_results_for_pushover_analysis_surfaces_principal_plastic_strains_grid_pointsRequest request) {
            return base.Channel.get_results_for_pushover_analysis_surfaces_principal_plastic_strains_grid_points(request);
        }
        
        /// <summary>
        /// Packs the loading selection and the location list into a plastic-strain request. Since
        /// loading_no is a plain int, zero or negative numbers are sent without any client-side
        /// range check.
        /// </summary>
        public pushover_analysis_surfaces_principal_plastic_strains_grid_points_row[] get_results_for_pushover_analysis_surfaces_principal_plastic_strains_grid_points(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_pushover_analysis_surfaces_principal_plastic_strains_grid_pointsRequest inValue = new get_results_for_pushover_analysis_surfaces_principal_plastic_strains_grid_pointsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // The synchronous call blocks the calling thread until the reply arrives or the
            // channel raises an error.
            get_results_for_pushover_analysis_surfaces_principal_plastic_strains_grid_pointsResponse retVal = ((IRfemModel)(this)).get_results_for_pushover_analysis_surfaces_principal_plastic_strains_grid_points(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Mesh-node principal plastic strains: the request is forwarded to base.Channel as is, and
        /// the reply comes back unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_pushover_analysis_surfaces_principal_plastic_strains_mesh_nodesResponse IRfemModel.get_results_for_pushover_analysis_surfaces_principal_plastic_strains_mesh_nodes(get_results_for_pushover_analysis_surfaces_principal_plastic_strains_mesh_nodesRequest request) {
            return base.Channel.get_results_for_pushover_analysis_surfaces_principal_plastic_strains_mesh_nodes(request);
        }
        
        /// <summary>
        /// Example: with loading_no 5 and object_locations null, the request carries loading_no = 5
        /// and a null location list. The method returns whatever rows the service sends back for
        /// that request.
        /// </summary>
        public pushover_analysis_surfaces_principal_plastic_strains_mesh_nodes_row[] get_results_for_pushover_analysis_surfaces_principal_plastic_strains_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_pushover_analysis_surfaces_principal_plastic_strains_mesh_nodesRequest inValue = new get_results_for_pushover_analysis_surfaces_principal_plastic_strains_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_pushover_analysis_surfaces_principal_plastic_strains_mesh_nodesResponse retVal = ((IRfemModel)(this)).get_results_for_pushover_analysis_surfaces_principal_plastic_strains_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for principal stresses. It is a pure forwarder, and the only work done
        /// is the channel call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_pushover_analysis_surfaces_principal_stressesResponse IRfemModel.get_results_for_pushover_analysis_surfaces_principal_stresses(get_results_for_pushover_analysis_surfaces_principal_stressesRequest request) {
            return base.Channel.get_results_for_pushover_analysis_surfaces_principal_stresses(request);
        }
        
        /// <summary>
        /// Builds the principal-stress request field by field and returns the reply's value array
        /// unchanged.
        /// </summary>
        public pushover_analysis_surfaces_principal_stresses_row[] get_results_for_pushover_analysis_surfaces_principal_stresses(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_pushover_analysis_surfaces_principal_stressesRequest inValue = new get_results_for_pushover_analysis_surfaces_principal_stressesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // The reply is held only long enough to read its value, and nothing else from it is
            // kept.
            get_results_for_pushover_analysis_surfaces_principal_stressesResponse retVal = ((IRfemModel)(this)).get_results_for_pushover_analysis_surfaces_principal_stresses(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Mesh-node principal stresses: the request message passes to base.Channel untouched, and
        /// the reply message is returned whole.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_pushover_analysis_surfaces_principal_stresses_mesh_nodesResponse IRfemModel.get_results_for_pushover_analysis_surfaces_principal_stresses_mesh_nodes(get_results_for_pushover_analysis_surfaces_principal_stresses_mesh_nodesRequest request) {
            return base.Channel.get_results_for_pushover_analysis_surfaces_principal_stresses_mesh_nodes(request);
        }
        
        /// <summary>
        /// Same packing as the other surface queries. The three parameters map one-to-one onto
        /// request fields of the same names.
        /// </summary>
        public pushover_analysis_surfaces_principal_stresses_mesh_nodes_row[] get_results_for_pushover_analysis_surfaces_principal_stresses_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_pushover_analysis_surfaces_principal_stresses_mesh_nodesRequest inValue = new get_results_for_pushover_analysis_surfaces_principal_stresses_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_pushover_analysis_surfaces_principal_stresses_mesh_nodesResponse retVal = ((IRfemModel)(this)).get_results_for_pushover_analysis_surfaces_principal_stresses_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for grid-point principal total strains, forwarding the message to the
        /// channel and returning its reply.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_pushover_analysis_surfaces_principal_total_strains_grid_pointsResponse IRfemModel.get_results_for_pushover_analysis_surfaces_principal_total_strains_grid_points(get_results_for_pushover_analysis_surfaces_principal_total_strains_grid_pointsRequest request) {
            return base.Channel.get_results_for_pushover_analysis_surfaces_principal_total_strains_grid_points(request);
        }
        
        /// <summary>
        /// Builds the total-strain request and unwraps the reply. An empty array and a null from
        /// the service are passed back to the caller without distinction.
        /// </summary>
        public pushover_analysis_surfaces_principal_total_strains_grid_points_row[] get_results_for_pushover_analysis_surfaces_principal_total_strains_grid_points(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_pushover_analysis_surfaces_principal_total_strains_grid_pointsRequest inValue = new get_results_for_pushover_analysis_surfaces_principal_total_strains_grid_pointsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // The interface cast selects the message-based overload. Without it, this one-argument
            // call would not compile against the public three-argument method.
            get_results_for_pushover_analysis_surfaces_principal_total_strains_grid_pointsResponse retVal = ((IRfemModel)(this)).get_results_for_pushover_analysis_surfaces_principal_total_strains_grid_points(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Mesh-node principal total strains, with the request message handed straight to
        /// base.Channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_pushover_analysis_surfaces_principal_total_strains_mesh_nodesResponse IRfemModel.get_results_for_pushover_analysis_surfaces_principal_total_strains_mesh_nodes(get_results_for_pushover_analysis_surfaces_principal_total_strains_mesh_nodesRequest request) {
            return base.Channel.get_results_for_pushover_analysis_surfaces_principal_total_strains_mesh_nodes(request);
        }
        
        /// <summary>
        /// Flattened form of the mesh-node total strain query. It copies the three arguments into a
        /// fresh request and returns the rows from the reply.
        /// </summary>
        public pushover_analysis_surfaces_principal_total_strains_mesh_nodes_row[] get_results_for_pushover_analysis_surfaces_principal_total_strains_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_pushover_analysis_surfaces_principal_total_strains_mesh_nodesRequest inValue = new get_results_for_pushover_analysis_surfaces_principal_total_strains_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_pushover_analysis_surfaces_principal_total_strains_mesh_nodesResponse retVal = ((IRfemModel)(this)).get_results_for_pushover_analysis_surfaces_principal_total_strains_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for the target displacement query. It forwards the request message
        /// unchanged and returns the reply.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_pushover_analysis_target_displacementResponse IRfemModel.get_results_for_pushover_analysis_target_displacement(get_results_for_pushover_analysis_target_displacementRequest request) {
            return base.Channel.get_results_for_pushover_analysis_target_displacement(request);
        }
        
        /// <summary>
        /// Uses the same three parameters as the surface queries, although the result rows are of
        /// the target displacement type. The locations are passed through even if the service does
        /// not use them for this query.
        /// </summary>
        public pushover_analysis_target_displacement_row[] get_results_for_pushover_analysis_target_displacement(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_pushover_analysis_target_displacementRequest inValue = new get_results_for_pushover_analysis_target_displacementRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // Goes through the explicit member so that target displacement follows the same
            // forwarding path as every other query in this class.
            get_results_for_pushover_analysis_target_displacementResponse retVal = ((IRfemModel)(this)).get_results_for_pushover_analysis_target_displacement(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// First of the solid-result members: it sends the basic plastic strain request through
        /// base.Channel and returns the reply message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_solids_basic_plastic_strainsResponse IRfemModel.get_results_for_solids_basic_plastic_strains(get_results_for_solids_basic_plastic_strainsRequest request) {
            return base.Channel.get_results_for_solids_basic_plastic_strains(request);
        }
        
        /// <summary>
        /// Packs the loading and the locations into a solids basic plastic strain request. Apart
        /// from the types, it is the same shape as the pushover surface methods.
        /// </summary>
        public solids_basic_plastic_strains_row[] get_results_for_solids_basic_plastic_strains(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_solids_basic_plastic_strainsRequest inValue = new get_results_for_solids_basic_plastic_strainsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // The reply value is the only part passed back to the caller.
            get_results_for_solids_basic_plastic_strainsResponse retVal = ((IRfemModel)(this)).get_results_for_solids_basic_plastic_strains(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for solid basic stresses: a direct hand-off of the request message to
        /// the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_solids_basic_stressesResponse IRfemModel.get_results_for_solids_basic_stresses(get_results_for_solids_basic_stressesRequest request) {
            return base.Channel.get_results_for_solids_basic_stresses(request);
        }
        
        /// <summary>
        /// Builds the basic stresses request from the three arguments and returns the reply's rows
        /// without post-processing.
        /// </summary>
        public solids_basic_stresses_row[] get_results_for_solids_basic_stresses(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_solids_basic_stressesRequest inValue = new get_results_for_solids_basic_stressesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_solids_basic_stressesResponse retVal = ((IRfemModel)(this)).get_results_for_solids_basic_stresses(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Solid basic total strains, forwarding the request unchanged through base.Channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_solids_basic_total_strainsResponse IRfemModel.get_results_for_solids_basic_total_strains(get_results_for_solids_basic_total_strainsRequest request) {
            return base.Channel.get_results_for_solids_basic_total_strains(request);
        }
        
        /// <summary>
        /// Packs the basic total strain request. The object_locations array is the caller's own
        /// instance, sent by reference.
        /// </summary>
        public solids_basic_total_strains_row[] get_results_for_solids_basic_total_strains(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_solids_basic_total_strainsRequest inValue = new get_results_for_solids_basic_total_strainsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_solids_basic_total_strainsResponse retVal = ((IRfemModel)(this)).get_results_for_solids_basic_total_strains(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for solid results by eigenvector. The request message goes through
        /// base.Channel as given.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_solids_by_eigenvectorResponse IRfemModel.get_results_for_solids_by_eigenvector(get_results_for_solids_by_eigenvectorRequest request) {
            return base.Channel.get_results_for_solids_by_eigenvector(request);
        }
        
        /// <summary>
        /// The same loading_type and loading_no pair selects what is queried here, and the method
        /// forwards them without interpreting them.
        /// </summary>
        public solids_by_eigenvector_row[] get_results_for_solids_by_eigenvector(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_solids_by_eigenvectorRequest inValue = new get_results_for_solids_by_eigenvectorRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_solids_by_eigenvectorResponse retVal = ((IRfemModel)(this)).get_results_for_solids_by_eigenvector(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for solid deformations, forwarding to the channel and returning the
        /// reply message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_solids_deformationsResponse IRfemModel.get_results_for_solids_deformations(get_results_for_solids_deformationsRequest request) {
            return base.Channel.get_results_for_solids_deformations(request);
        }
        
        /// <summary>
        /// Example: loading_no 1 with an array of three locations gives a request holding 1 and
        /// that three-element array. The method returns the deformation rows the reply carries.
        /// </summary>
        public solids_deformations_row[] get_results_for_solids_deformations(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_solids_deformationsRequest inValue = new get_results_for_solids_deformationsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_solids_deformationsResponse retVal = ((IRfemModel)(this)).get_results_for_solids_deformations(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Solid equivalent plastic strains: a one-line pass-through to base.Channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_solids_equivalent_plastic_strainsResponse IRfemModel.get_results_for_solids_equivalent_plastic_strains(get_results_for_solids_equivalent_plastic_strainsRequest request) {
            return base.Channel.get_results_for_solids_equivalent_plastic_strains(request);
        }
        
        /// <summary>
        /// Packs the equivalent plastic strain request and returns the reply's value field.
        /// </summary>
        public solids_equivalent_plastic_strains_row[] get_results_for_solids_equivalent_plastic_strains(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_solids_equivalent_plastic_strainsRequest inValue = new get_results_for_solids_equivalent_plastic_strainsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_solids_equivalent_plastic_strainsResponse retVal = ((IRfemModel)(this)).get_results_for_solids_equivalent_plastic_strains(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for solid equivalent stresses. No field of the request is read or
        /// changed before sending.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_solids_equivalent_stressesResponse IRfemModel.get_results_for_solids_equivalent_stresses(get_results_for_solids_equivalent_stressesRequest request) {
            return base.Channel.get_results_for_solids_equivalent_stresses(request);
        }
        
        /// <summary>
        /// Builds the equivalent stress request. As with the other overloads, there is no
        /// client-side validation of the loading number or of the locations.
        /// </summary>
        public solids_equivalent_stresses_row[] get_results_for_solids_equivalent_stresses(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_solids_equivalent_stressesRequest inValue = new get_results_for_solids_equivalent_stressesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_solids_equivalent_stressesResponse retVal = ((IRfemModel)(this)).get_results_for_solids_equivalent_stresses(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Solid equivalent total strains, with the request message handed to the channel
        /// unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_solids_equivalent_total_strainsResponse IRfemModel.get_results_for_solids_equivalent_total_strains(get_results_for_solids_equivalent_total_strainsRequest request) {
            return base.Channel.get_results_for_solids_equivalent_total_strains(request);
        }
        
        /// <summary>
        /// Packs the three arguments into the equivalent total strain request and returns the row
        /// array from the reply.
        /// </summary>
        public solids_equivalent_total_strains_row[] get_results_for_solids_equivalent_total_strains(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_solids_equivalent_total_strainsRequest inValue = new get_results_for_solids_equivalent_total_strainsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_solids_equivalent_total_strainsResponse retVal = ((IRfemModel)(this)).get_results_for_solids_equivalent_total_strains(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for solid gas quantities, forwarding the request through base.Channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_solids_gas_quantitiesResponse IRfemModel.get_results_for_solids_gas_quantities(get_results_for_solids_gas_quantitiesRequest request) {
            return base.Channel.get_results_for_solids_gas_quantities(request);
        }
        
        /// <summary>
        /// Same flattened pattern as the other solid queries; only the request, reply and row types
        /// change.
        /// </summary>
        public solids_gas_quantities_row[] get_results_for_solids_gas_quantities(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_solids_gas_quantitiesRequest inValue = new get_results_for_solids_gas_quantitiesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_solids_gas_quantitiesResponse retVal = ((IRfemModel)(this)).get_results_for_solids_gas_quantities(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Solid principal plastic strains, sent through the channel with the reply returned as
        /// received.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_solids_principal_plastic_strainsResponse IRfemModel.get_results_for_solids_principal_plastic_strains(get_results_for_solids_principal_plastic_strainsRequest request) {
            return base.Channel.get_results_for_solids_principal_plastic_strains(request);
        }
        
        /// <summary>
        /// Builds the principal plastic strain request and returns the reply's rows to the caller.
        /// </summary>
        public solids_principal_plastic_strains_row[] get_results_for_solids_principal_plastic_strains(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_solids_principal_plastic_strainsRequest inValue = new get_results_for_solids_principal_plastic_strainsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_solids_principal_plastic_strainsResponse retVal = ((IRfemModel)(this)).get_results_for_solids_principal_plastic_strains(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for solid principal stresses. It is a pure forwarder with no local
        /// logic.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_solids_principal_stressesResponse IRfemModel.get_results_for_solids_principal_stresses(get_results_for_solids_principal_stressesRequest request) {
            return base.Channel.get_results_for_solids_principal_stresses(request);
        }
        
        /// <summary>
        /// Packs the principal stress request field by field, then calls through the interface
        /// cast.
        /// </summary>
        public solids_principal_stresses_row[] get_results_for_solids_principal_stresses(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_solids_principal_stressesRequest inValue = new get_results_for_solids_principal_stressesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_solids_principal_stressesResponse retVal = ((IRfemModel)(this)).get_results_for_solids_principal_stresses(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Solid principal total strains, forwarding the message to base.Channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_solids_principal_total_strainsResponse IRfemModel.get_results_for_solids_principal_total_strains(get_results_for_solids_principal_total_strainsRequest request) {
            return base.Channel.get_results_for_solids_principal_total_strains(request);
        }
        
        /// <summary>
        /// Last of the solid queries. It copies the three arguments into the request and returns
        /// the reply's value array unchanged.
        /// </summary>
        public solids_principal_total_strains_row[] get_results_for_solids_principal_total_strains(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_solids_principal_total_strainsRequest inValue = new get_results_for_solids_principal_total_strainsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_solids_principal_total_strainsResponse retVal = ((IRfemModel)(this)).get_results_for_solids_principal_total_strains(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// First spectral member: shear-wall member forces in the building model. The request
        /// message, envelope included, is sent through base.Channel as given.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_building_model_member_forces_in_shear_wallsResponse IRfemModel.get_results_for_spectral_analysis_building_model_member_forces_in_shear_walls(get_results_for_spectral_analysis_building_model_member_forces_in_shear_wallsRequest request) {
            return base.Channel.get_results_for_spectral_analysis_building_model_member_forces_in_shear_walls(request);
        }
        
        /// <summary>
        /// Spectral overloads take a fourth argument, envelope, on top of the three shared ones,
        /// and it travels in the same request message.
        /// </summary>
        public spectral_analysis_building_model_member_forces_in_shear_walls_row[] get_results_for_spectral_analysis_building_model_member_forces_in_shear_walls(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_building_model_member_forces_in_shear_wallsRequest inValue = new get_results_for_spectral_analysis_building_model_member_forces_in_shear_wallsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // The envelope value is assigned without validation, so whatever value the caller
            // passes is what the service receives.
            inValue.envelope = envelope;
            get_results_for_spectral_analysis_building_model_member_forces_in_shear_wallsResponse retVal = ((IRfemModel)(this)).get_results_for_spectral_analysis_building_model_member_forces_in_shear_walls(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for story centres of mass and rigidity, forwarding to the channel
        /// unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_building_stories_centres_mass_rigidityResponse IRfemModel.get_results_for_spectral_analysis_building_stories_centres_mass_rigidity(get_results_for_spectral_analysis_building_stories_centres_mass_rigidityRequest request) {
            return base.Channel.get_results_for_spectral_analysis_building_stories_centres_mass_rigidity(request);
        }
        
        /// <summary>
        /// Example: loading_no 4 plus a chosen envelope produces a request holding both, along with
        /// loading_type and the locations. The method returns the story rows from the reply.
        /// </summary>
        public spectral_analysis_building_stories_centres_mass_rigidity_row[] get_results_for_spectral_analysis_building_stories_centres_mass_rigidity(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_building_stories_centres_mass_rigidityRequest inValue = new get_results_for_spectral_analysis_building_stories_centres_mass_rigidityRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            get_results_for_spectral_analysis_building_stories_centres_mass_rigidityResponse retVal = ((IRfemModel)(this)).get_results_for_spectral_analysis_building_stories_centres_mass_rigidity(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Deep-beam forces for building stories: a one-line hand-off of the request message to
        /// base.Channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_building_stories_forces_in_deep_beamsResponse IRfemModel.get_results_for_spectral_analysis_building_stories_forces_in_deep_beams(get_results_for_spectral_analysis_building_stories_forces_in_deep_beamsRequest request) {
            return base.Channel.get_results_for_spectral_analysis_building_stories_forces_in_deep_beams(request);
        }
        
        /// <summary>
        /// Packs the four fields into the deep-beam request. Leaving out the envelope assignment
        /// would send that field in its default state instead of the caller's choice.
        /// </summary>
        public spectral_analysis_building_stories_forces_in_deep_beams_row[] get_results_for_spectral_analysis_building_stories_forces_in_deep_beams(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_building_stories_forces_in_deep_beamsRequest inValue = new get_results_for_spectral_analysis_building_stories_forces_in_deep_beamsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            get_results_for_spectral_analysis_building_stories_forces_in_deep_beamsResponse retVal = ((IRfemModel)(this)).get_results_for_spectral_analysis_building_stories_forces_in_deep_beams(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Shear-wall forces for building stories, forwarded to the channel without changes.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_building_stories_forces_in_shear_wallsResponse IRfemModel.get_results_for_spectral_analysis_building_stories_forces_in_shear_walls(get_results_for_spectral_analysis_building_stories_forces_in_shear_wallsRequest request) {
            return base.Channel.get_results_for_spectral_analysis_building_stories_forces_in_shear_walls(request);
        }
        
        /// <summary>
        /// Same four-field packing as the other story queries. It returns the reply's value array
        /// as is.
        /// </summary>
        public spectral_analysis_building_stories_forces_in_shear_walls_row[] get_results_for_spectral_analysis_building_stories_forces_in_shear_walls(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_building_stories_forces_in_shear_wallsRequest inValue = new get_results_for_spectral_analysis_building_stories_forces_in_shear_wallsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            get_results_for_spectral_analysis_building_stories_forces_in_shear_wallsResponse retVal = ((IRfemModel)(this)).get_results_for_spectral_analysis_building_stories_forces_in_shear_walls(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for interstory drifts, sending the request through base.Channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_building_stories_interstory_driftsResponse IRfemModel.get_results_for_spectral_analysis_building_stories_interstory_drifts(get_results_for_spectral_analysis_building_stories_interstory_driftsRequest request) {
            return base.Channel.get_results_for_spectral_analysis_building_stories_interstory_drifts(request);
        }
        
        /// <summary>
        /// Builds the interstory drift request from the loading, the locations and the envelope,
        /// then unwraps the reply.
        /// </summary>
        public spectral_analysis_building_stories_interstory_drifts_row[] get_results_for_spectral_analysis_building_stories_interstory_drifts(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_building_stories_interstory_driftsRequest inValue = new get_results_for_spectral_analysis_building_stories_interstory_driftsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            get_results_for_spectral_analysis_building_stories_interstory_driftsResponse retVal = ((IRfemModel)(this)).get_results_for_spectral_analysis_building_stories_interstory_drifts(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Story sensitivity coefficients, with the request message passed straight to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_building_stories_sensitivity_coefficientsResponse IRfemModel.get_results_for_spectral_analysis_building_stories_sensitivity_coefficients(get_results_for_spectral_analysis_building_stories_sensitivity_coefficientsRequest request) {
            return base.Channel.get_results_for_spectral_analysis_building_stories_sensitivity_coefficients(request);
        }
        
        /// <summary>
        /// Packs the sensitivity coefficient request. As in the other spectral methods, envelope is
        /// assigned last, and assignment order has no effect on the message.
        /// </summary>
        public spectral_analysis_building_stories_sensitivity_coefficients_row[] get_results_for_spectral_analysis_building_stories_sensitivity_coefficients(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_building_stories_sensitivity_coefficientsRequest inValue = new get_results_for_spectral_analysis_building_stories_sensitivity_coefficientsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            get_results_for_spectral_analysis_building_stories_sensitivity_coefficientsResponse retVal = ((IRfemModel)(this)).get_results_for_spectral_analysis_building_stories_sensitivity_coefficients(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for story actions, forwarding to base.Channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_building_stories_story_actionsResponse IRfemModel.get_results_for_spectral_analysis_building_stories_story_actions(get_results_for_spectral_analysis_building_stories_story_actionsRequest request) {
            return base.Channel.get_results_for_spectral_analysis_building_stories_story_actions(request);
        }
        
        /// <summary>
        /// Builds the story actions request with its four fields and returns the rows from the
        /// reply.
        /// </summary>
        public spectral_analysis_building_stories_story_actions_row[] get_results_for_spectral_analysis_building_stories_story_actions(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_building_stories_story_actionsRequest inValue = new get_results_for_spectral_analysis_building_stories_story_actionsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            get_results_for_spectral_analysis_building_stories_story_actionsResponse retVal = ((IRfemModel)(this)).get_results_for_spectral_analysis_building_stories_story_actions(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Line hinge deformations under spectral analysis: the request message goes to the channel
        /// unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_line_hinges_deformationsResponse IRfemModel.get_results_for_spectral_analysis_line_hinges_deformations(get_results_for_spectral_analysis_line_hinges_deformationsRequest request) {
            return base.Channel.get_results_for_spectral_analysis_line_hinges_deformations(request);
        }
        
        /// <summary>
        /// Packs the line hinge deformation request, envelope included, and returns the reply's
        /// value field.
        /// </summary>
        public spectral_analysis_line_hinges_deformations_row[] get_results_for_spectral_analysis_line_hinges_deformations(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_line_hinges_deformationsRequest inValue = new get_results_for_spectral_analysis_line_hinges_deformationsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            get_results_for_spectral_analysis_line_hinges_deformationsResponse retVal = ((IRfemModel)(this)).get_results_for_spectral_analysis_line_hinges_deformations(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for line hinge forces, a direct pass-through to base.Channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_line_hinges_forcesResponse IRfemModel.get_results_for_spectral_analysis_line_hinges_forces(get_results_for_spectral_analysis_line_hinges_forcesRequest request) {
            return base.Channel.get_results_for_spectral_analysis_line_hinges_forces(request);
        }
        
        /// <summary>
        /// Same four-field packing as the line hinge deformation query, but with the forces request
        /// and row types.
        /// </summary>
        public spectral_analysis_line_hinges_forces_row[] get_results_for_spectral_analysis_line_hinges_forces(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_line_hinges_forcesRequest inValue = new get_results_for_spectral_analysis_line_hinges_forcesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            get_results_for_spectral_analysis_line_hinges_forcesResponse retVal = ((IRfemModel)(this)).get_results_for_spectral_analysis_line_hinges_forces(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Forwards the line release deformation request message to base.Channel and returns the
        /// reply as received, adding nothing to the message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_line_releases_deformationsResponse IRfemModel.get_results_for_spectral_analysis_line_releases_deformations(get_results_for_spectral_analysis_line_releases_deformationsRequest request) {
            return base.Channel.get_results_for_spectral_analysis_line_releases_deformations(request);
        }
    }
}
