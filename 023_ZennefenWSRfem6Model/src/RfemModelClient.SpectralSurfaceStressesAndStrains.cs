/*
 * Runs spectral-analysis result queries for surfaces against a WCF service: each query has two
 * methods that work as a pair. An explicit IRfemModel member takes a ready-built request message,
 * hands it to base.Channel (the proxy supplied by ClientBase) and returns the response message as
 * received. A public overload takes loading_type, loading_no, object_locations and envelope,
 * copies them into a new request, calls the explicit member through an IRfemModel cast and returns
 * only the response's value field as a row array. Nothing here keeps state beyond the channel held
 * by ClientBase, checks arguments or catches exceptions, so service faults and transport errors
 * reach the caller unchanged.
 */
namespace Zennefen.WS.Rfem6.Model {
    public partial class RfemModelClient : System.ServiceModel.ClientBase<Zennefen.WS.Rfem6.Model.IRfemModel>, Zennefen.WS.Rfem6.Model.IRfemModel {
        /// <summary>
        /// EditorBrowsable Advanced hides this message-level member from default IntelliSense
        /// lists, which steers callers toward the flat-argument overload. Because it is an explicit
        /// implementation, it can only be called through an IRfemModel reference.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_surfaces_basic_internal_forcesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_spectral_analysis_surfaces_basic_internal_forces(get_results_for_spectral_analysis_surfaces_basic_internal_forcesRequest request) {
            // Forwarding through base.Channel sends the request as one synchronous call that
            // blocks until the reply arrives or the binding's timeout expires. No try block
            // surrounds it, so fault and communication exceptions propagate to whoever called this
            // member or the overload that wraps it.
            return base.Channel.get_results_for_spectral_analysis_surfaces_basic_internal_forces(request);
        }
        
        /// <summary>
        /// Builds the request and unwraps the reply so callers never deal with message types.
        /// Example: called with some loading_type, loading_no 2, a locations array and an envelope,
        /// the request carries loading_no = 2 and the same enum, array and envelope references, and
        /// the method returns response.value.
        /// </summary>
        public spectral_analysis_surfaces_basic_internal_forces_row[] get_results_for_spectral_analysis_surfaces_basic_internal_forces(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            // Each call creates a new request, so no field values carry over from an earlier query
            // made on the same client.
            get_results_for_spectral_analysis_surfaces_basic_internal_forcesRequest inValue = new get_results_for_spectral_analysis_surfaces_basic_internal_forcesRequest();
            inValue.loading_type = loading_type;
            // loading_no is copied without a range check, so zero, negative or nonexistent numbers
            // are sent as given and any rejection comes back from the service as an exception.
            inValue.loading_no = loading_no;
            // The array reference is stored as given, with no null or length check, so a null or
            // empty object_locations is sent as such. What it selects is up to the service.
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            // The cast is needed because an explicitly implemented member is not visible on a
            // RfemModelClient-typed reference, and this call must reach the forwarding member
            // above. If the channel ever returned a null response, reading value would throw
            // NullReferenceException.
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_spectral_analysis_surfaces_basic_internal_forces(inValue).value;
        }
        
        /// <summary>
        /// Works exactly like the internal-forces member above, but has its own request and
        /// response types. Passing the wrong message type is therefore a compile-time error, not a
        /// wrong query at run time.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_surfaces_basic_internal_forces_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_spectral_analysis_surfaces_basic_internal_forces_mesh_nodes(get_results_for_spectral_analysis_surfaces_basic_internal_forces_mesh_nodesRequest request) {
            // The operation invoked on the channel is the only thing that selects the mesh-node
            // result set. The request content has the same shape as in the plain internal-forces
            // query.
            return base.Channel.get_results_for_spectral_analysis_surfaces_basic_internal_forces_mesh_nodes(request);
        }
        
        /// <summary>
        /// Takes the same four parameters as the plain internal-forces overload. A caller switching
        /// between the two changes only the method name, and the row type returned changes with it.
        /// </summary>
        public spectral_analysis_surfaces_basic_internal_forces_mesh_nodes_row[] get_results_for_spectral_analysis_surfaces_basic_internal_forces_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_surfaces_basic_internal_forces_mesh_nodesRequest inValue = new get_results_for_spectral_analysis_surfaces_basic_internal_forces_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // envelope is forwarded untouched. Which envelope values are accepted for a given
            // loading is decided by the service, not by this client.
            inValue.envelope = envelope;
            // The generic response type fixes the type of value, so the row array type matches the
            // request type used on the line that created inValue.
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_spectral_analysis_surfaces_basic_internal_forces_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// Message-level entry point for the basic stresses query. It is called either directly
        /// through an IRfemModel reference or by the overload below after it builds the request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_surfaces_basic_stressesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_spectral_analysis_surfaces_basic_stresses(get_results_for_spectral_analysis_surfaces_basic_stressesRequest request) {
            // Returns whatever response object the channel produced. There is no post-processing,
            // filtering or caching here.
            return base.Channel.get_results_for_spectral_analysis_surfaces_basic_stresses(request);
        }
        
        /// <summary>
        /// Returns stress rows for the selected loading and locations. Calling it twice with the
        /// same arguments makes two separate service round trips, because results are not kept
        /// between calls.
        /// </summary>
        public spectral_analysis_surfaces_basic_stresses_row[] get_results_for_spectral_analysis_surfaces_basic_stresses(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_surfaces_basic_stressesRequest inValue = new get_results_for_spectral_analysis_surfaces_basic_stressesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // All four request fields are assigned before the request is sent. Their order does
            // not matter because nothing is transmitted until the call on the next line.
            inValue.envelope = envelope;
            // Only value is taken from the response. Any other data the response type might carry
            // is dropped by this overload, and callers who need it must use the explicit member.
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_spectral_analysis_surfaces_basic_stresses(inValue).value;
        }
        
        /// <summary>
        /// Forwards the mesh-node basic stresses request. The pattern is the same as for the other
        /// explicit members: one channel call and an unchanged response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_surfaces_basic_stresses_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_spectral_analysis_surfaces_basic_stresses_mesh_nodes(get_results_for_spectral_analysis_surfaces_basic_stresses_mesh_nodesRequest request) {
            return base.Channel.get_results_for_spectral_analysis_surfaces_basic_stresses_mesh_nodes(request);
        }
        
        /// <summary>
        /// A caller that needs stresses at mesh nodes rather than the plain stress rows uses this
        /// overload. The arguments mean the same as for the plain basic stresses overload.
        /// </summary>
        public spectral_analysis_surfaces_basic_stresses_mesh_nodes_row[] get_results_for_spectral_analysis_surfaces_basic_stresses_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_surfaces_basic_stresses_mesh_nodesRequest inValue = new get_results_for_spectral_analysis_surfaces_basic_stresses_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            // An empty object_locations array is sent as an empty array, not replaced by null. The
            // service's handling of that case is what the caller sees in the returned rows.
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            // Whether the returned array is null or empty when no rows match depends on what the
            // service sends back. This method does not replace either case with a default.
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_spectral_analysis_surfaces_basic_stresses_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// Message-level forwarder for basic total strains at grid points. Like every explicit
        /// member here, it adds no validation around the channel call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_surfaces_basic_total_strains_grid_pointsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_spectral_analysis_surfaces_basic_total_strains_grid_points(get_results_for_spectral_analysis_surfaces_basic_total_strains_grid_pointsRequest request) {
            // If the channel is faulted, the exception is raised here by WCF and surfaces
            // unchanged through the public overload.
            return base.Channel.get_results_for_spectral_analysis_surfaces_basic_total_strains_grid_points(request);
        }
        
        /// <summary>
        /// Returns grid-point rows for total strains. This is the only part of the call that
        /// differs from the mesh-node variant that follows.
        /// </summary>
        public spectral_analysis_surfaces_basic_total_strains_grid_points_row[] get_results_for_spectral_analysis_surfaces_basic_total_strains_grid_points(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_surfaces_basic_total_strains_grid_pointsRequest inValue = new get_results_for_spectral_analysis_surfaces_basic_total_strains_grid_pointsRequest();
            // loading_type is an enum copied as is, so even a value cast from an undefined integer
            // is sent without any check in this method.
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            // To change this query, the request type created on the first line of the method and
            // the member called here must change together, because the explicit member accepts
            // only its own request type.
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_spectral_analysis_surfaces_basic_total_strains_grid_points(inValue).value;
        }
        
        /// <summary>
        /// Forwards the mesh-node total strains request. It pairs with the grid-point member above
        /// in the same way the stress queries are paired.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_surfaces_basic_total_strains_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_spectral_analysis_surfaces_basic_total_strains_mesh_nodes(get_results_for_spectral_analysis_surfaces_basic_total_strains_mesh_nodesRequest request) {
            return base.Channel.get_results_for_spectral_analysis_surfaces_basic_total_strains_mesh_nodes(request);
        }
        
        /// <summary>
        /// Same four-argument contract as the grid-point total strains overload, but with a
        /// mesh-node row type. Code that reads these rows should not assume they share fields with
        /// grid-point rows.
        /// </summary>
        public spectral_analysis_surfaces_basic_total_strains_mesh_nodes_row[] get_results_for_spectral_analysis_surfaces_basic_total_strains_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_surfaces_basic_total_strains_mesh_nodesRequest inValue = new get_results_for_spectral_analysis_surfaces_basic_total_strains_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            // The call blocks the current thread until the reply is deserialized into the response
            // object, so very large location selections mean longer waits here.
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_spectral_analysis_surfaces_basic_total_strains_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// Message-level forwarder for contact stresses at grid points. It is reached from the
        /// overload below via the IRfemModel cast.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_surfaces_contact_stresses_grid_pointsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_spectral_analysis_surfaces_contact_stresses_grid_points(get_results_for_spectral_analysis_surfaces_contact_stresses_grid_pointsRequest request) {
            return base.Channel.get_results_for_spectral_analysis_surfaces_contact_stresses_grid_points(request);
        }
        
        /// <summary>
        /// Bundles loading, locations and envelope into a contact-stresses request. The rows come
        /// back in the order the service sends them, since no sorting happens on this side.
        /// </summary>
        public spectral_analysis_surfaces_contact_stresses_grid_points_row[] get_results_for_spectral_analysis_surfaces_contact_stresses_grid_points(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_surfaces_contact_stresses_grid_pointsRequest inValue = new get_results_for_spectral_analysis_surfaces_contact_stresses_grid_pointsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            // The same array instance that the caller passed is placed in the request. Changing
            // its elements after this line and before the send on the next line would change what
            // is sent, though no code here does so.
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_spectral_analysis_surfaces_contact_stresses_grid_points(inValue).value;
        }
        
        /// <summary>
        /// Forwarder for the contact-stresses query at mesh nodes. Apart from its message types, it
        /// is identical to the grid-point forwarder above.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_surfaces_contact_stresses_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_spectral_analysis_surfaces_contact_stresses_mesh_nodes(get_results_for_spectral_analysis_surfaces_contact_stresses_mesh_nodesRequest request) {
            return base.Channel.get_results_for_spectral_analysis_surfaces_contact_stresses_mesh_nodes(request);
        }
        
        /// <summary>
        /// Returns contact-stress rows at mesh nodes for one loading. Combining several loadings
        /// takes one call per loading_no, because the request holds a single number.
        /// </summary>
        public spectral_analysis_surfaces_contact_stresses_mesh_nodes_row[] get_results_for_spectral_analysis_surfaces_contact_stresses_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_surfaces_contact_stresses_mesh_nodesRequest inValue = new get_results_for_spectral_analysis_surfaces_contact_stresses_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            // The response is used only long enough to read value. The response object itself is
            // not stored anywhere on the client.
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_spectral_analysis_surfaces_contact_stresses_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// Message-level forwarder for design internal forces. Its request type differs from the
        /// basic internal-forces request even though the overloads take identical arguments.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_surfaces_design_internal_forcesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_spectral_analysis_surfaces_design_internal_forces(get_results_for_spectral_analysis_surfaces_design_internal_forcesRequest request) {
            return base.Channel.get_results_for_spectral_analysis_surfaces_design_internal_forces(request);
        }
        
        /// <summary>
        /// Same argument shape as the basic internal-forces overload. Mixing up the two methods
        /// would compile and run but return design rows where basic rows were expected, so the
        /// method name is the only guard.
        /// </summary>
        public spectral_analysis_surfaces_design_internal_forces_row[] get_results_for_spectral_analysis_surfaces_design_internal_forces(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_surfaces_design_internal_forcesRequest inValue = new get_results_for_spectral_analysis_surfaces_design_internal_forcesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            // As in every overload here, the IRfemModel cast routes the call through the explicit
            // member, so wrapping that member with logging or retries would also cover this path.
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_spectral_analysis_surfaces_design_internal_forces(inValue).value;
        }
        
        /// <summary>
        /// Mesh-node variant of the design internal forces forwarder. The same pass-through rules
        /// apply.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_surfaces_design_internal_forces_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_spectral_analysis_surfaces_design_internal_forces_mesh_nodes(get_results_for_spectral_analysis_surfaces_design_internal_forces_mesh_nodesRequest request) {
            return base.Channel.get_results_for_spectral_analysis_surfaces_design_internal_forces_mesh_nodes(request);
        }
        
        /// <summary>
        /// Returns design internal forces per mesh node for the given loading, locations and
        /// envelope.
        /// </summary>
        public spectral_analysis_surfaces_design_internal_forces_mesh_nodes_row[] get_results_for_spectral_analysis_surfaces_design_internal_forces_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_surfaces_design_internal_forces_mesh_nodesRequest inValue = new get_results_for_spectral_analysis_surfaces_design_internal_forces_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            // Any exception raised by the channel for this request leaves the method before value
            // is read, so a caller never receives a partial row array from a failed call.
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_spectral_analysis_surfaces_design_internal_forces_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// Forwarder for the elastic stress components query. It uses the same single channel call
        /// as the others.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_surfaces_elastic_stress_componentsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_spectral_analysis_surfaces_elastic_stress_components(get_results_for_spectral_analysis_surfaces_elastic_stress_componentsRequest request) {
            return base.Channel.get_results_for_spectral_analysis_surfaces_elastic_stress_components(request);
        }
        
        /// <summary>
        /// Returns elastic stress component rows. As with the other overloads, a null envelope or
        /// locations argument is placed in the request without a check.
        /// </summary>
        public spectral_analysis_surfaces_elastic_stress_components_row[] get_results_for_spectral_analysis_surfaces_elastic_stress_components(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_surfaces_elastic_stress_componentsRequest inValue = new get_results_for_spectral_analysis_surfaces_elastic_stress_componentsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            // The value field of the elastic stress components response is returned directly to
            // the caller.
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_spectral_analysis_surfaces_elastic_stress_components(inValue).value;
        }
        
        /// <summary>
        /// Mesh-node variant of the elastic stress components forwarder.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_surfaces_elastic_stress_components_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_spectral_analysis_surfaces_elastic_stress_components_mesh_nodes(get_results_for_spectral_analysis_surfaces_elastic_stress_components_mesh_nodesRequest request) {
            return base.Channel.get_results_for_spectral_analysis_surfaces_elastic_stress_components_mesh_nodes(request);
        }
        
        /// <summary>
        /// Gives the same arguments as the grid-level elastic stress components overload and
        /// returns mesh-node rows.
        /// </summary>
        public spectral_analysis_surfaces_elastic_stress_components_mesh_nodes_row[] get_results_for_spectral_analysis_surfaces_elastic_stress_components_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_surfaces_elastic_stress_components_mesh_nodesRequest inValue = new get_results_for_spectral_analysis_surfaces_elastic_stress_components_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_spectral_analysis_surfaces_elastic_stress_components_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// Forwarder for the Bach equivalent stresses query. It is one of four equivalent-stress
        /// queries in this class that differ only by hypothesis name and message types.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_surfaces_equivalent_stresses_bachResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_spectral_analysis_surfaces_equivalent_stresses_bach(get_results_for_spectral_analysis_surfaces_equivalent_stresses_bachRequest request) {
            return base.Channel.get_results_for_spectral_analysis_surfaces_equivalent_stresses_bach(request);
        }
        
        /// <summary>
        /// Returns Bach equivalent stress rows. Comparing hypotheses takes one call each, with the
        /// same four arguments repeated.
        /// </summary>
        public spectral_analysis_surfaces_equivalent_stresses_bach_row[] get_results_for_spectral_analysis_surfaces_equivalent_stresses_bach(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_surfaces_equivalent_stresses_bachRequest inValue = new get_results_for_spectral_analysis_surfaces_equivalent_stresses_bachRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            // The cast call reaches the Bach forwarder above, and that forwarder then reaches the
            // channel.
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_spectral_analysis_surfaces_equivalent_stresses_bach(inValue).value;
        }
        
        /// <summary>
        /// Mesh-node variant of the Bach equivalent stresses forwarder.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_surfaces_equivalent_stresses_bach_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_spectral_analysis_surfaces_equivalent_stresses_bach_mesh_nodes(get_results_for_spectral_analysis_surfaces_equivalent_stresses_bach_mesh_nodesRequest request) {
            return base.Channel.get_results_for_spectral_analysis_surfaces_equivalent_stresses_bach_mesh_nodes(request);
        }
        
        /// <summary>
        /// Returns Bach equivalent stresses at mesh nodes for one loading number and the selected
        /// locations.
        /// </summary>
        public spectral_analysis_surfaces_equivalent_stresses_bach_mesh_nodes_row[] get_results_for_spectral_analysis_surfaces_equivalent_stresses_bach_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_surfaces_equivalent_stresses_bach_mesh_nodesRequest inValue = new get_results_for_spectral_analysis_surfaces_equivalent_stresses_bach_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_spectral_analysis_surfaces_equivalent_stresses_bach_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// Forwarder for the Mises equivalent stresses query. The request is sent as built, without
        /// any change.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_surfaces_equivalent_stresses_misesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_spectral_analysis_surfaces_equivalent_stresses_mises(get_results_for_spectral_analysis_surfaces_equivalent_stresses_misesRequest request) {
            return base.Channel.get_results_for_spectral_analysis_surfaces_equivalent_stresses_mises(request);
        }
        
        /// <summary>
        /// Returns Mises equivalent stress rows. The argument contract matches the Bach overload
        /// exactly.
        /// </summary>
        public spectral_analysis_surfaces_equivalent_stresses_mises_row[] get_results_for_spectral_analysis_surfaces_equivalent_stresses_mises(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_surfaces_equivalent_stresses_misesRequest inValue = new get_results_for_spectral_analysis_surfaces_equivalent_stresses_misesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            // The value of the Mises response is returned as the row array, just as in the other
            // overloads.
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_spectral_analysis_surfaces_equivalent_stresses_mises(inValue).value;
        }
        
        /// <summary>
        /// Mesh-node variant of the Mises equivalent stresses forwarder.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_surfaces_equivalent_stresses_mises_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_spectral_analysis_surfaces_equivalent_stresses_mises_mesh_nodes(get_results_for_spectral_analysis_surfaces_equivalent_stresses_mises_mesh_nodesRequest request) {
            return base.Channel.get_results_for_spectral_analysis_surfaces_equivalent_stresses_mises_mesh_nodes(request);
        }
        
        /// <summary>
        /// Returns Mises equivalent stresses at mesh nodes. A nonexistent loading_no is only
        /// detected by the service.
        /// </summary>
        public spectral_analysis_surfaces_equivalent_stresses_mises_mesh_nodes_row[] get_results_for_spectral_analysis_surfaces_equivalent_stresses_mises_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_surfaces_equivalent_stresses_mises_mesh_nodesRequest inValue = new get_results_for_spectral_analysis_surfaces_equivalent_stresses_mises_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_spectral_analysis_surfaces_equivalent_stresses_mises_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// Forwarder for the Rankine equivalent stresses query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_surfaces_equivalent_stresses_rankineResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_spectral_analysis_surfaces_equivalent_stresses_rankine(get_results_for_spectral_analysis_surfaces_equivalent_stresses_rankineRequest request) {
            return base.Channel.get_results_for_spectral_analysis_surfaces_equivalent_stresses_rankine(request);
        }
        
        /// <summary>
        /// Returns Rankine equivalent stress rows for the given loading, locations and envelope.
        /// </summary>
        public spectral_analysis_surfaces_equivalent_stresses_rankine_row[] get_results_for_spectral_analysis_surfaces_equivalent_stresses_rankine(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_surfaces_equivalent_stresses_rankineRequest inValue = new get_results_for_spectral_analysis_surfaces_equivalent_stresses_rankineRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_spectral_analysis_surfaces_equivalent_stresses_rankine(inValue).value;
        }
        
        /// <summary>
        /// Mesh-node variant of the Rankine equivalent stresses forwarder.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_surfaces_equivalent_stresses_rankine_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_spectral_analysis_surfaces_equivalent_stresses_rankine_mesh_nodes(get_results_for_spectral_analysis_surfaces_equivalent_stresses_rankine_mesh_nodesRequest request) {
            return base.Channel.get_results_for_spectral_analysis_surfaces_equivalent_stresses_rankine_mesh_nodes(request);
        }
        
        /// <summary>
        /// Returns Rankine equivalent stresses at mesh nodes. No caching takes place, so each call
        /// goes to the service.
        /// </summary>
        public spectral_analysis_surfaces_equivalent_stresses_rankine_mesh_nodes_row[] get_results_for_spectral_analysis_surfaces_equivalent_stresses_rankine_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_surfaces_equivalent_stresses_rankine_mesh_nodesRequest inValue = new get_results_for_spectral_analysis_surfaces_equivalent_stresses_rankine_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_spectral_analysis_surfaces_equivalent_stresses_rankine_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// Forwarder for the Tresca equivalent stresses query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_surfaces_equivalent_stresses_trescaResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_spectral_analysis_surfaces_equivalent_stresses_tresca(get_results_for_spectral_analysis_surfaces_equivalent_stresses_trescaRequest request) {
            return base.Channel.get_results_for_spectral_analysis_surfaces_equivalent_stresses_tresca(request);
        }
        
        /// <summary>
        /// Returns Tresca equivalent stress rows, built from the same four arguments as the other
        /// equivalent-stress overloads.
        /// </summary>
        public spectral_analysis_surfaces_equivalent_stresses_tresca_row[] get_results_for_spectral_analysis_surfaces_equivalent_stresses_tresca(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_surfaces_equivalent_stresses_trescaRequest inValue = new get_results_for_spectral_analysis_surfaces_equivalent_stresses_trescaRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_spectral_analysis_surfaces_equivalent_stresses_tresca(inValue).value;
        }
        
        /// <summary>
        /// Mesh-node variant of the Tresca equivalent stresses forwarder.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_surfaces_equivalent_stresses_tresca_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_spectral_analysis_surfaces_equivalent_stresses_tresca_mesh_nodes(get_results_for_spectral_analysis_surfaces_equivalent_stresses_tresca_mesh_nodesRequest request) {
            return base.Channel.get_results_for_spectral_analysis_surfaces_equivalent_stresses_tresca_mesh_nodes(request);
        }
        
        /// <summary>
        /// Returns Tresca equivalent stresses at mesh nodes for one loading.
        /// </summary>
        public spectral_analysis_surfaces_equivalent_stresses_tresca_mesh_nodes_row[] get_results_for_spectral_analysis_surfaces_equivalent_stresses_tresca_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_surfaces_equivalent_stresses_tresca_mesh_nodesRequest inValue = new get_results_for_spectral_analysis_surfaces_equivalent_stresses_tresca_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_spectral_analysis_surfaces_equivalent_stresses_tresca_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// Forwarder for Bach equivalent total strains at grid points. The strain queries split
        /// into grid-point and mesh-node variants, like the stress queries.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_surfaces_equivalent_total_strains_bach_grid_pointsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_spectral_analysis_surfaces_equivalent_total_strains_bach_grid_points(get_results_for_spectral_analysis_surfaces_equivalent_total_strains_bach_grid_pointsRequest request) {
            return base.Channel.get_results_for_spectral_analysis_surfaces_equivalent_total_strains_bach_grid_points(request);
        }
        
        /// <summary>
        /// Returns Bach equivalent total strain rows at grid points.
        /// </summary>
        public spectral_analysis_surfaces_equivalent_total_strains_bach_grid_points_row[] get_results_for_spectral_analysis_surfaces_equivalent_total_strains_bach_grid_points(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_surfaces_equivalent_total_strains_bach_grid_pointsRequest inValue = new get_results_for_spectral_analysis_surfaces_equivalent_total_strains_bach_grid_pointsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_spectral_analysis_surfaces_equivalent_total_strains_bach_grid_points(inValue).value;
        }
        
        /// <summary>
        /// Mesh-node variant of the Bach equivalent total strains forwarder.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_surfaces_equivalent_total_strains_bach_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_spectral_analysis_surfaces_equivalent_total_strains_bach_mesh_nodes(get_results_for_spectral_analysis_surfaces_equivalent_total_strains_bach_mesh_nodesRequest request) {
            return base.Channel.get_results_for_spectral_analysis_surfaces_equivalent_total_strains_bach_mesh_nodes(request);
        }
        
        /// <summary>
        /// Returns Bach equivalent total strains at mesh nodes, with arguments passed through
        /// unchecked.
        /// </summary>
        public spectral_analysis_surfaces_equivalent_total_strains_bach_mesh_nodes_row[] get_results_for_spectral_analysis_surfaces_equivalent_total_strains_bach_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_surfaces_equivalent_total_strains_bach_mesh_nodesRequest inValue = new get_results_for_spectral_analysis_surfaces_equivalent_total_strains_bach_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_spectral_analysis_surfaces_equivalent_total_strains_bach_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// Forwarder for Mises equivalent total strains at grid points.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_surfaces_equivalent_total_strains_mises_grid_pointsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_spectral_analysis_surfaces_equivalent_total_strains_mises_grid_points(get_results_for_spectral_analysis_surfaces_equivalent_total_strains_mises_grid_pointsRequest request) {
            return base.Channel.get_results_for_spectral_analysis_surfaces_equivalent_total_strains_mises_grid_points(request);
        }
        
        /// <summary>
        /// Returns Mises equivalent total strain rows at grid points.
        /// </summary>
        public spectral_analysis_surfaces_equivalent_total_strains_mises_grid_points_row[] get_results_for_spectral_analysis_surfaces_equivalent_total_strains_mises_grid_points(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_surfaces_equivalent_total_strains_mises_grid_pointsRequest inValue = new get_results_for_spectral_analysis_surfaces_equivalent_total_strains_mises_grid_pointsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_spectral_analysis_surfaces_equivalent_total_strains_mises_grid_points(inValue).value;
        }
        
        /// <summary>
        /// Mesh-node variant of the Mises equivalent total strains forwarder.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_surfaces_equivalent_total_strains_mises_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_spectral_analysis_surfaces_equivalent_total_strains_mises_mesh_nodes(get_results_for_spectral_analysis_surfaces_equivalent_total_strains_mises_mesh_nodesRequest request) {
            return base.Channel.get_results_for_spectral_analysis_surfaces_equivalent_total_strains_mises_mesh_nodes(request);
        }
        
        /// <summary>
        /// Returns Mises equivalent total strains at mesh nodes for the selected loading and
        /// locations.
        /// </summary>
        public spectral_analysis_surfaces_equivalent_total_strains_mises_mesh_nodes_row[] get_results_for_spectral_analysis_surfaces_equivalent_total_strains_mises_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_surfaces_equivalent_total_strains_mises_mesh_nodesRequest inValue = new get_results_for_spectral_analysis_surfaces_equivalent_total_strains_mises_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_spectral_analysis_surfaces_equivalent_total_strains_mises_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// Forwarder for Rankine equivalent total strains at grid points.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_surfaces_equivalent_total_strains_rankine_grid_pointsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_spectral_analysis_surfaces_equivalent_total_strains_rankine_grid_points(get_results_for_spectral_analysis_surfaces_equivalent_total_strains_rankine_grid_pointsRequest request) {
            return base.Channel.get_results_for_spectral_analysis_surfaces_equivalent_total_strains_rankine_grid_points(request);
        }
        
        /// <summary>
        /// Returns Rankine equivalent total strain rows at grid points. The request is built in the
        /// same order and from the same fields as every other overload.
        /// </summary>
        public spectral_analysis_surfaces_equivalent_total_strains_rankine_grid_points_row[] get_results_for_spectral_analysis_surfaces_equivalent_total_strains_rankine_grid_points(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_surfaces_equivalent_total_strains_rankine_grid_pointsRequest inValue = new get_results_for_spectral_analysis_surfaces_equivalent_total_strains_rankine_grid_pointsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_spectral_analysis_surfaces_equivalent_total_strains_rankine_grid_points(inValue).value;
        }
        
        /// <summary>
        /// Forwarder for Rankine equivalent total strains at mesh nodes. It can be called only
        /// through an IRfemModel reference, passing a request built by the caller, because no
        /// flat-argument overload for this query appears in this class.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_spectral_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodes(get_results_for_spectral_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodesRequest request) {
            // The request goes to the channel unchanged, and the full response object, not just
            // its value, is returned to the caller.
            return base.Channel.get_results_for_spectral_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodes(request);
        }
    }
}
