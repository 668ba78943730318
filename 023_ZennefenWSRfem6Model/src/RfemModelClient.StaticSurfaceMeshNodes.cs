/*
 * Exposes typed queries for static-analysis surface results on a WCF client, each built in two
 * layers. A public method takes a loading type, a loading number and an array of object locations,
 * packs them into a request message specific to that query, and calls the matching explicit
 * IRfemModel member through an interface cast. That member hands the request to the ClientBase
 * channel, which carries it to the remote service and yields a response message. The public method
 * then returns the response's value field as an array of row objects. Calls share no state beyond
 * the client and its channel, and no argument is checked or altered on the way.
 */
namespace Zennefen.WS.Rfem6.Model {
    public partial class RfemModelClient : System.ServiceModel.ClientBase<IRfemModel>, IRfemModel {

        /// <summary>
        /// Builds the basic internal forces request for surface mesh nodes and returns the rows
        /// carried by the response. The three arguments go into the request unchanged, so a call
        /// with loading number 3 and a two-element location array sends exactly 3 and that same
        /// array reference.
        /// </summary>
        public static_analysis_surfaces_basic_internal_forces_mesh_nodes_row[] get_results_for_static_analysis_surfaces_basic_internal_forces_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            // A fresh request object is created on every call, so two calls on the same client
            // never share or overwrite one request instance.
            get_results_for_static_analysis_surfaces_basic_internal_forces_mesh_nodesRequest inValue = new get_results_for_static_analysis_surfaces_basic_internal_forces_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            // The array reference is stored, not copied, so a later change by the caller before
            // the send would be seen. A null or empty array is passed on as given, because nothing
            // here checks it.
            inValue.object_locations = object_locations;
            // The cast is required because the member taking the request object is an explicit
            // interface implementation, which cannot be reached through the class type. Without
            // the cast, the call would bind to this three-argument method and fail to compile.
            // Only the value field of the response is returned; the wrapper message is dropped.
            return ((IRfemModel)(this)).get_results_for_static_analysis_surfaces_basic_internal_forces_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// Explicit IRfemModel member for plastic strains at surface mesh nodes. It passes the
        /// request message to the channel untouched and returns whatever response the channel
        /// yields. The attribute marks it as an advanced member for editor member listings.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_static_analysis_surfaces_basic_plastic_strains_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_static_analysis_surfaces_basic_plastic_strains_mesh_nodes(get_results_for_static_analysis_surfaces_basic_plastic_strains_mesh_nodesRequest request) {
            // base.Channel is the proxy that ClientBase builds for IRfemModel. With no try/catch
            // here, any communication or fault exception from the call propagates straight to the
            // caller, through the public wrapper as well.
            return base.Channel.get_results_for_static_analysis_surfaces_basic_plastic_strains_mesh_nodes(request);
        }
        
        /// <summary>
        /// Convenience form of the plastic strains query. The three arguments become request
        /// fields, the request goes through the explicit member above via the interface cast, and
        /// the row array in value comes back.
        /// </summary>
        public static_analysis_surfaces_basic_plastic_strains_mesh_nodes_row[] get_results_for_static_analysis_surfaces_basic_plastic_strains_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_static_analysis_surfaces_basic_plastic_strains_mesh_nodesRequest inValue = new get_results_for_static_analysis_surfaces_basic_plastic_strains_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            // The loading number is an int taken as is. Zero or negative numbers are not rejected
            // in this method and reach the service unchanged.
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // The array from the response is returned exactly as received; this method neither
            // filters, sorts nor copies the rows.
            return ((IRfemModel)(this)).get_results_for_static_analysis_surfaces_basic_plastic_strains_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// Explicit member for basic stresses at mesh nodes. Like the other explicit members here,
        /// its body is a single channel call with no logic of its own, so it adds no retries,
        /// caching or validation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_static_analysis_surfaces_basic_stresses_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_static_analysis_surfaces_basic_stresses_mesh_nodes(get_results_for_static_analysis_surfaces_basic_stresses_mesh_nodesRequest request) {
            // The request and response types are specific to this query. The compiler therefore
            // rejects passing, for example, a total strains request to this member.
            return base.Channel.get_results_for_static_analysis_surfaces_basic_stresses_mesh_nodes(request);
        }
        
        /// <summary>
        /// Basic stresses at surface mesh nodes. The loading type is copied into the request
        /// without interpretation, so which results the service selects depends only on how it
        /// reads that enum value together with loading_no.
        /// </summary>
        public static_analysis_surfaces_basic_stresses_mesh_nodes_row[] get_results_for_static_analysis_surfaces_basic_stresses_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_static_analysis_surfaces_basic_stresses_mesh_nodesRequest inValue = new get_results_for_static_analysis_surfaces_basic_stresses_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // The response is dereferenced at once for its value field, so this method returns
            // nothing besides that array.
            return ((IRfemModel)(this)).get_results_for_static_analysis_surfaces_basic_stresses_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// Forwards the basic total strains request for mesh nodes to the channel and returns the
        /// matching response type unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_static_analysis_surfaces_basic_total_strains_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_static_analysis_surfaces_basic_total_strains_mesh_nodes(get_results_for_static_analysis_surfaces_basic_total_strains_mesh_nodesRequest request) {
            return base.Channel.get_results_for_static_analysis_surfaces_basic_total_strains_mesh_nodes(request);
        }
        
        /// <summary>
        /// Public query for basic total strains at mesh nodes. It follows the same sequence as the
        /// other wrappers: create request, set three fields, call through IRfemModel, return value.
        /// </summary>
        public static_analysis_surfaces_basic_total_strains_mesh_nodes_row[] get_results_for_static_analysis_surfaces_basic_total_strains_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_static_analysis_surfaces_basic_total_strains_mesh_nodesRequest inValue = new get_results_for_static_analysis_surfaces_basic_total_strains_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // The interface cast dispatches to the explicit member declared just above, which is
            // the only place the channel is touched for this query.
            return ((IRfemModel)(this)).get_results_for_static_analysis_surfaces_basic_total_strains_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// Explicit member for concrete strains at grid points. It is a separate operation from the
        /// mesh-node variant below, with its own request and response types, even though both take
        /// the same three inputs.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_static_analysis_surfaces_concrete_strains_grid_pointsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_static_analysis_surfaces_concrete_strains_grid_points(get_results_for_static_analysis_surfaces_concrete_strains_grid_pointsRequest request) {
            // The channel call blocks until the service replies or the call fails, because this is
            // the synchronous form of the operation.
            return base.Channel.get_results_for_static_analysis_surfaces_concrete_strains_grid_points(request);
        }
        
        /// <summary>
        /// Concrete strains at grid points. Choosing this method over the mesh-node one selects a
        /// different request type and therefore a different service operation; the arguments
        /// themselves are identical.
        /// </summary>
        public static_analysis_surfaces_concrete_strains_grid_points_row[] get_results_for_static_analysis_surfaces_concrete_strains_grid_points(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_static_analysis_surfaces_concrete_strains_grid_pointsRequest inValue = new get_results_for_static_analysis_surfaces_concrete_strains_grid_pointsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // Returns the grid-point row array; its element type differs from the mesh-node rows,
            // so results of the two variants cannot be mixed in one array without conversion.
            return ((IRfemModel)(this)).get_results_for_static_analysis_surfaces_concrete_strains_grid_points(inValue).value;
        }
        
        /// <summary>
        /// Explicit member for concrete strains at mesh nodes. It forwards the request unchanged to
        /// the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_static_analysis_surfaces_concrete_strains_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_static_analysis_surfaces_concrete_strains_mesh_nodes(get_results_for_static_analysis_surfaces_concrete_strains_mesh_nodesRequest request) {
            return base.Channel.get_results_for_static_analysis_surfaces_concrete_strains_mesh_nodes(request);
        }
        
        /// <summary>
        /// Mesh-node counterpart of the grid-point concrete strains query above. For the same
        /// loading type, loading number and locations, it sends the same three values in a
        /// different request type.
        /// </summary>
        public static_analysis_surfaces_concrete_strains_mesh_nodes_row[] get_results_for_static_analysis_surfaces_concrete_strains_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_static_analysis_surfaces_concrete_strains_mesh_nodesRequest inValue = new get_results_for_static_analysis_surfaces_concrete_strains_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // Only the value field is read from the response; no other member of the response is
            // inspected here.
            return ((IRfemModel)(this)).get_results_for_static_analysis_surfaces_concrete_strains_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// Explicit member for concrete stresses at grid points. It forwards to the channel with no
        /// processing.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_static_analysis_surfaces_concrete_stresses_grid_pointsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_static_analysis_surfaces_concrete_stresses_grid_points(get_results_for_static_analysis_surfaces_concrete_stresses_grid_pointsRequest request) {
            return base.Channel.get_results_for_static_analysis_surfaces_concrete_stresses_grid_points(request);
        }
        
        /// <summary>
        /// Concrete stresses at grid points. The request fields are set one by one on a new object,
        /// so no field carries over from an earlier call.
        /// </summary>
        public static_analysis_surfaces_concrete_stresses_grid_points_row[] get_results_for_static_analysis_surfaces_concrete_stresses_grid_points(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_static_analysis_surfaces_concrete_stresses_grid_pointsRequest inValue = new get_results_for_static_analysis_surfaces_concrete_stresses_grid_pointsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // The cast-and-call sends the request through the explicit member; the value of its
            // response is the method's result.
            return ((IRfemModel)(this)).get_results_for_static_analysis_surfaces_concrete_stresses_grid_points(inValue).value;
        }
        
        /// <summary>
        /// Explicit member for concrete stresses at mesh nodes. Its body is the same single channel
        /// call used throughout.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_static_analysis_surfaces_concrete_stresses_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_static_analysis_surfaces_concrete_stresses_mesh_nodes(get_results_for_static_analysis_surfaces_concrete_stresses_mesh_nodesRequest request) {
            return base.Channel.get_results_for_static_analysis_surfaces_concrete_stresses_mesh_nodes(request);
        }
        
        /// <summary>
        /// Concrete stresses at mesh nodes. Argument handling matches the grid-point variant, so
        /// one location array can be reused for both calls.
        /// </summary>
        public static_analysis_surfaces_concrete_stresses_mesh_nodes_row[] get_results_for_static_analysis_surfaces_concrete_stresses_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_static_analysis_surfaces_concrete_stresses_mesh_nodesRequest inValue = new get_results_for_static_analysis_surfaces_concrete_stresses_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // If the service raises a fault, the exception comes out of this line before value is
            // read, and the method returns nothing.
            return ((IRfemModel)(this)).get_results_for_static_analysis_surfaces_concrete_stresses_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// Explicit member for contact stresses at surface mesh nodes. It forwards the request
        /// message to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_static_analysis_surfaces_contact_stresses_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_static_analysis_surfaces_contact_stresses_mesh_nodes(get_results_for_static_analysis_surfaces_contact_stresses_mesh_nodesRequest request) {
            return base.Channel.get_results_for_static_analysis_surfaces_contact_stresses_mesh_nodes(request);
        }
        
        /// <summary>
        /// Contact stresses at mesh nodes. The location array is handed over by reference, so the
        /// caller should not change it while the call is in progress.
        /// </summary>
        public static_analysis_surfaces_contact_stresses_mesh_nodes_row[] get_results_for_static_analysis_surfaces_contact_stresses_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_static_analysis_surfaces_contact_stresses_mesh_nodesRequest inValue = new get_results_for_static_analysis_surfaces_contact_stresses_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // Returns the contact stress rows found in the response's value field.
            return ((IRfemModel)(this)).get_results_for_static_analysis_surfaces_contact_stresses_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// Explicit member for design internal forces at mesh nodes. It forwards the request to the
        /// channel and returns the response as is.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_static_analysis_surfaces_design_internal_forces_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_static_analysis_surfaces_design_internal_forces_mesh_nodes(get_results_for_static_analysis_surfaces_design_internal_forces_mesh_nodesRequest request) {
            return base.Channel.get_results_for_static_analysis_surfaces_design_internal_forces_mesh_nodes(request);
        }
        
        /// <summary>
        /// Design internal forces at mesh nodes. This is a separate operation from the basic
        /// internal forces query at the top, though both take the same three inputs.
        /// </summary>
        public static_analysis_surfaces_design_internal_forces_mesh_nodes_row[] get_results_for_static_analysis_surfaces_design_internal_forces_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_static_analysis_surfaces_design_internal_forces_mesh_nodesRequest inValue = new get_results_for_static_analysis_surfaces_design_internal_forces_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // The response type is specific to design internal forces, and its value holds rows of
            // the matching design row type.
            return ((IRfemModel)(this)).get_results_for_static_analysis_surfaces_design_internal_forces_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// Explicit member for elastic stress components at mesh nodes. It passes the request
        /// straight to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_static_analysis_surfaces_elastic_stress_components_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_static_analysis_surfaces_elastic_stress_components_mesh_nodes(get_results_for_static_analysis_surfaces_elastic_stress_components_mesh_nodesRequest request) {
            return base.Channel.get_results_for_static_analysis_surfaces_elastic_stress_components_mesh_nodes(request);
        }
        
        /// <summary>
        /// Elastic stress components at mesh nodes. The request is assembled from the three
        /// arguments with no defaults added by this method.
        /// </summary>
        public static_analysis_surfaces_elastic_stress_components_mesh_nodes_row[] get_results_for_static_analysis_surfaces_elastic_stress_components_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_static_analysis_surfaces_elastic_stress_components_mesh_nodesRequest inValue = new get_results_for_static_analysis_surfaces_elastic_stress_components_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // Hands the request to the explicit member through the interface and unwraps the row
            // array.
            return ((IRfemModel)(this)).get_results_for_static_analysis_surfaces_elastic_stress_components_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// Explicit member for the bach variant of equivalent plastic strains at mesh nodes. It
        /// forwards to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_static_analysis_surfaces_equivalent_plastic_strains_bach_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_static_analysis_surfaces_equivalent_plastic_strains_bach_mesh_nodes(get_results_for_static_analysis_surfaces_equivalent_plastic_strains_bach_mesh_nodesRequest request) {
            return base.Channel.get_results_for_static_analysis_surfaces_equivalent_plastic_strains_bach_mesh_nodes(request);
        }
        
        /// <summary>
        /// Equivalent plastic strains, bach variant. It is one of four parallel queries that differ
        /// only in the request type and therefore in the operation called.
        /// </summary>
        public static_analysis_surfaces_equivalent_plastic_strains_bach_mesh_nodes_row[] get_results_for_static_analysis_surfaces_equivalent_plastic_strains_bach_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_static_analysis_surfaces_equivalent_plastic_strains_bach_mesh_nodesRequest inValue = new get_results_for_static_analysis_surfaces_equivalent_plastic_strains_bach_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // Returns the value array for the bach variant; rows from the mises, rankine and
            // tresca variants come from separate calls.
            return ((IRfemModel)(this)).get_results_for_static_analysis_surfaces_equivalent_plastic_strains_bach_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// Explicit member for the mises variant of equivalent plastic strains. It is a single
        /// forwarding call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_static_analysis_surfaces_equivalent_plastic_strains_mises_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_static_analysis_surfaces_equivalent_plastic_strains_mises_mesh_nodes(get_results_for_static_analysis_surfaces_equivalent_plastic_strains_mises_mesh_nodesRequest request) {
            return base.Channel.get_results_for_static_analysis_surfaces_equivalent_plastic_strains_mises_mesh_nodes(request);
        }
        
        /// <summary>
        /// Equivalent plastic strains, mises variant. Given the same inputs as the bach call, it
        /// sends identical field values in a different request type.
        /// </summary>
        public static_analysis_surfaces_equivalent_plastic_strains_mises_mesh_nodes_row[] get_results_for_static_analysis_surfaces_equivalent_plastic_strains_mises_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_static_analysis_surfaces_equivalent_plastic_strains_mises_mesh_nodesRequest inValue = new get_results_for_static_analysis_surfaces_equivalent_plastic_strains_mises_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // Unwraps and returns the rows from the mises response.
            return ((IRfemModel)(this)).get_results_for_static_analysis_surfaces_equivalent_plastic_strains_mises_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// Explicit member for the rankine variant of equivalent plastic strains. It forwards the
        /// request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_static_analysis_surfaces_equivalent_plastic_strains_rankine_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_static_analysis_surfaces_equivalent_plastic_strains_rankine_mesh_nodes(get_results_for_static_analysis_surfaces_equivalent_plastic_strains_rankine_mesh_nodesRequest request) {
            return base.Channel.get_results_for_static_analysis_surfaces_equivalent_plastic_strains_rankine_mesh_nodes(request);
        }
        
        /// <summary>
        /// Equivalent plastic strains, rankine variant. Argument handling is the same as in the
        /// sibling variants.
        /// </summary>
        public static_analysis_surfaces_equivalent_plastic_strains_rankine_mesh_nodes_row[] get_results_for_static_analysis_surfaces_equivalent_plastic_strains_rankine_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_static_analysis_surfaces_equivalent_plastic_strains_rankine_mesh_nodesRequest inValue = new get_results_for_static_analysis_surfaces_equivalent_plastic_strains_rankine_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // Calls the explicit member through the interface and returns its value field.
            return ((IRfemModel)(this)).get_results_for_static_analysis_surfaces_equivalent_plastic_strains_rankine_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// Explicit member for the tresca variant of equivalent plastic strains. It passes the
        /// request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_static_analysis_surfaces_equivalent_plastic_strains_tresca_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_static_analysis_surfaces_equivalent_plastic_strains_tresca_mesh_nodes(get_results_for_static_analysis_surfaces_equivalent_plastic_strains_tresca_mesh_nodesRequest request) {
            return base.Channel.get_results_for_static_analysis_surfaces_equivalent_plastic_strains_tresca_mesh_nodes(request);
        }
        
        /// <summary>
        /// Equivalent plastic strains, tresca variant. This is the last of the four plastic-strain
        /// variants in this group.
        /// </summary>
        public static_analysis_surfaces_equivalent_plastic_strains_tresca_mesh_nodes_row[] get_results_for_static_analysis_surfaces_equivalent_plastic_strains_tresca_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_static_analysis_surfaces_equivalent_plastic_strains_tresca_mesh_nodesRequest inValue = new get_results_for_static_analysis_surfaces_equivalent_plastic_strains_tresca_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_static_analysis_surfaces_equivalent_plastic_strains_tresca_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// Explicit member for equivalent stresses, bach variant. It forwards unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_static_analysis_surfaces_equivalent_stresses_bach_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_static_analysis_surfaces_equivalent_stresses_bach_mesh_nodes(get_results_for_static_analysis_surfaces_equivalent_stresses_bach_mesh_nodesRequest request) {
            return base.Channel.get_results_for_static_analysis_surfaces_equivalent_stresses_bach_mesh_nodes(request);
        }
        
        /// <summary>
        /// Equivalent stresses, bach variant, at mesh nodes. It mirrors the plastic-strain bach
        /// query but uses the stresses request type.
        /// </summary>
        public static_analysis_surfaces_equivalent_stresses_bach_mesh_nodes_row[] get_results_for_static_analysis_surfaces_equivalent_stresses_bach_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_static_analysis_surfaces_equivalent_stresses_bach_mesh_nodesRequest inValue = new get_results_for_static_analysis_surfaces_equivalent_stresses_bach_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // Returns the stresses rows; their row type is distinct from the plastic-strain bach
            // rows.
            return ((IRfemModel)(this)).get_results_for_static_analysis_surfaces_equivalent_stresses_bach_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// Explicit member for equivalent stresses, mises variant. It is a single channel call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_static_analysis_surfaces_equivalent_stresses_mises_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_static_analysis_surfaces_equivalent_stresses_mises_mesh_nodes(get_results_for_static_analysis_surfaces_equivalent_stresses_mises_mesh_nodesRequest request) {
            return base.Channel.get_results_for_static_analysis_surfaces_equivalent_stresses_mises_mesh_nodes(request);
        }
        
        /// <summary>
        /// Equivalent stresses, mises variant. The three arguments are stored on the request
        /// exactly as passed.
        /// </summary>
        public static_analysis_surfaces_equivalent_stresses_mises_mesh_nodes_row[] get_results_for_static_analysis_surfaces_equivalent_stresses_mises_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_static_analysis_surfaces_equivalent_stresses_mises_mesh_nodesRequest inValue = new get_results_for_static_analysis_surfaces_equivalent_stresses_mises_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_static_analysis_surfaces_equivalent_stresses_mises_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// Explicit member for equivalent stresses, rankine variant. It forwards to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_static_analysis_surfaces_equivalent_stresses_rankine_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_static_analysis_surfaces_equivalent_stresses_rankine_mesh_nodes(get_results_for_static_analysis_surfaces_equivalent_stresses_rankine_mesh_nodesRequest request) {
            return base.Channel.get_results_for_static_analysis_surfaces_equivalent_stresses_rankine_mesh_nodes(request);
        }
        
        /// <summary>
        /// Equivalent stresses, rankine variant. It follows the same build, call and unwrap
        /// sequence.
        /// </summary>
        public static_analysis_surfaces_equivalent_stresses_rankine_mesh_nodes_row[] get_results_for_static_analysis_surfaces_equivalent_stresses_rankine_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_static_analysis_surfaces_equivalent_stresses_rankine_mesh_nodesRequest inValue = new get_results_for_static_analysis_surfaces_equivalent_stresses_rankine_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_static_analysis_surfaces_equivalent_stresses_rankine_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// Explicit member for equivalent stresses, tresca variant. It forwards unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_static_analysis_surfaces_equivalent_stresses_tresca_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_static_analysis_surfaces_equivalent_stresses_tresca_mesh_nodes(get_results_for_static_analysis_surfaces_equivalent_stresses_tresca_mesh_nodesRequest request) {
            return base.Channel.get_results_for_static_analysis_surfaces_equivalent_stresses_tresca_mesh_nodes(request);
        }
        
        /// <summary>
        /// Equivalent stresses, tresca variant. This is the last of the four stress variants.
        /// </summary>
        public static_analysis_surfaces_equivalent_stresses_tresca_mesh_nodes_row[] get_results_for_static_analysis_surfaces_equivalent_stresses_tresca_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_static_analysis_surfaces_equivalent_stresses_tresca_mesh_nodesRequest inValue = new get_results_for_static_analysis_surfaces_equivalent_stresses_tresca_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_static_analysis_surfaces_equivalent_stresses_tresca_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// Explicit member for equivalent total strains, bach variant. It passes the request to the
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_static_analysis_surfaces_equivalent_total_strains_bach_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_static_analysis_surfaces_equivalent_total_strains_bach_mesh_nodes(get_results_for_static_analysis_surfaces_equivalent_total_strains_bach_mesh_nodesRequest request) {
            return base.Channel.get_results_for_static_analysis_surfaces_equivalent_total_strains_bach_mesh_nodes(request);
        }
        
        /// <summary>
        /// Equivalent total strains, bach variant. It begins a third group of four variants with
        /// the same parameter list.
        /// </summary>
        public static_analysis_surfaces_equivalent_total_strains_bach_mesh_nodes_row[] get_results_for_static_analysis_surfaces_equivalent_total_strains_bach_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_static_analysis_surfaces_equivalent_total_strains_bach_mesh_nodesRequest inValue = new get_results_for_static_analysis_surfaces_equivalent_total_strains_bach_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_static_analysis_surfaces_equivalent_total_strains_bach_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// Explicit member for equivalent total strains, mises variant. It forwards the request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_static_analysis_surfaces_equivalent_total_strains_mises_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_static_analysis_surfaces_equivalent_total_strains_mises_mesh_nodes(get_results_for_static_analysis_surfaces_equivalent_total_strains_mises_mesh_nodesRequest request) {
            return base.Channel.get_results_for_static_analysis_surfaces_equivalent_total_strains_mises_mesh_nodes(request);
        }
        
        /// <summary>
        /// Equivalent total strains, mises variant. The request is rebuilt from scratch on each
        /// call.
        /// </summary>
        public static_analysis_surfaces_equivalent_total_strains_mises_mesh_nodes_row[] get_results_for_static_analysis_surfaces_equivalent_total_strains_mises_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_static_analysis_surfaces_equivalent_total_strains_mises_mesh_nodesRequest inValue = new get_results_for_static_analysis_surfaces_equivalent_total_strains_mises_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_static_analysis_surfaces_equivalent_total_strains_mises_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// Explicit member for equivalent total strains, rankine variant. It is a single forwarding
        /// call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_static_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_static_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodes(get_results_for_static_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodesRequest request) {
            return base.Channel.get_results_for_static_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodes(request);
        }
        
        /// <summary>
        /// Equivalent total strains, rankine variant. It sends the arguments through to the service
        /// unchecked.
        /// </summary>
        public static_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodes_row[] get_results_for_static_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_static_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodesRequest inValue = new get_results_for_static_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_static_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// Explicit member for equivalent total strains, tresca variant. It forwards unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_static_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_static_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodes(get_results_for_static_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodesRequest request) {
            return base.Channel.get_results_for_static_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodes(request);
        }
        
        /// <summary>
        /// Equivalent total strains, tresca variant. This closes the group of total-strain
        /// variants.
        /// </summary>
        public static_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodes_row[] get_results_for_static_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_static_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodesRequest inValue = new get_results_for_static_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_static_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// Explicit member for global deformations at mesh nodes. It forwards the request to the
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_static_analysis_surfaces_global_deformations_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_static_analysis_surfaces_global_deformations_mesh_nodes(get_results_for_static_analysis_surfaces_global_deformations_mesh_nodesRequest request) {
            return base.Channel.get_results_for_static_analysis_surfaces_global_deformations_mesh_nodes(request);
        }
        
        /// <summary>
        /// Global deformations at mesh nodes. The local deformations query below is a separate
        /// operation that takes the same inputs.
        /// </summary>
        public static_analysis_surfaces_global_deformations_mesh_nodes_row[] get_results_for_static_analysis_surfaces_global_deformations_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_static_analysis_surfaces_global_deformations_mesh_nodesRequest inValue = new get_results_for_static_analysis_surfaces_global_deformations_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // Returns the global deformation rows carried in the response's value field.
            return ((IRfemModel)(this)).get_results_for_static_analysis_surfaces_global_deformations_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// Explicit member for local deformations at mesh nodes. It passes the request through.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_static_analysis_surfaces_local_deformations_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_static_analysis_surfaces_local_deformations_mesh_nodes(get_results_for_static_analysis_surfaces_local_deformations_mesh_nodesRequest request) {
            return base.Channel.get_results_for_static_analysis_surfaces_local_deformations_mesh_nodes(request);
        }
        
        /// <summary>
        /// Local deformations at mesh nodes. Only the request type differs from the global query,
        /// so the same three arguments can be reused for both.
        /// </summary>
        public static_analysis_surfaces_local_deformations_mesh_nodes_row[] get_results_for_static_analysis_surfaces_local_deformations_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_static_analysis_surfaces_local_deformations_mesh_nodesRequest inValue = new get_results_for_static_analysis_surfaces_local_deformations_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_static_analysis_surfaces_local_deformations_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// Explicit member for maximum plastic strains at mesh nodes. It forwards to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_static_analysis_surfaces_maximum_plastic_strains_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_static_analysis_surfaces_maximum_plastic_strains_mesh_nodes(get_results_for_static_analysis_surfaces_maximum_plastic_strains_mesh_nodesRequest request) {
            return base.Channel.get_results_for_static_analysis_surfaces_maximum_plastic_strains_mesh_nodes(request);
        }
        
        /// <summary>
        /// Maximum plastic strains at mesh nodes. This is a separate operation from the equivalent
        /// plastic strain variants, with its own row type.
        /// </summary>
        public static_analysis_surfaces_maximum_plastic_strains_mesh_nodes_row[] get_results_for_static_analysis_surfaces_maximum_plastic_strains_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_static_analysis_surfaces_maximum_plastic_strains_mesh_nodesRequest inValue = new get_results_for_static_analysis_surfaces_maximum_plastic_strains_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_static_analysis_surfaces_maximum_plastic_strains_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// Explicit member for maximum total strains at mesh nodes. It is a single channel call
        /// like the rest.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_static_analysis_surfaces_maximum_total_strains_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_static_analysis_surfaces_maximum_total_strains_mesh_nodes(get_results_for_static_analysis_surfaces_maximum_total_strains_mesh_nodesRequest request) {
            return base.Channel.get_results_for_static_analysis_surfaces_maximum_total_strains_mesh_nodes(request);
        }
        
        /// <summary>
        /// Maximum total strains at mesh nodes. It follows the same three-field request pattern as
        /// every public wrapper here.
        /// </summary>
        public static_analysis_surfaces_maximum_total_strains_mesh_nodes_row[] get_results_for_static_analysis_surfaces_maximum_total_strains_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_static_analysis_surfaces_maximum_total_strains_mesh_nodesRequest inValue = new get_results_for_static_analysis_surfaces_maximum_total_strains_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // As in every wrapper, exceptions from the channel pass through uncaught, and only the
            // response's value array is returned.
            return ((IRfemModel)(this)).get_results_for_static_analysis_surfaces_maximum_total_strains_mesh_nodes(inValue).value;
        }
    }
}
