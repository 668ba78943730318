/*
 * Sends result queries for nonlinear stability analysis on surface mesh nodes, and for pushover
 * analysis of building models, stories and diagrams, to a remote IRfemModel service through a WCF
 * client proxy. Each query comes as a pair of members. An explicit IRfemModel implementation hands
 * a typed request message straight to base.Channel. A public method takes loading_type, loading_no
 * and object_locations, packs them into that request, calls the explicit member through an
 * interface cast and unwraps the response's value array. The members hold no state of their own
 * beyond the channel that ClientBase manages, and nothing here requires them to be called in any
 * order.
 */
#pragma warning disable 1591

namespace Zennefen.WS.Rfem6.Model {
    
    public partial class RfemModelClient : System.ServiceModel.ClientBase<Zennefen.WS.Rfem6.Model.IRfemModel>, Zennefen.WS.Rfem6.Model.IRfemModel {
        
        /// <summary>
        /// Convenience form of the Rankine equivalent plastic strain query. Its three arguments go
        /// unchanged into a fresh request, one blocking service call is made, and the rows array
        /// from the response is returned. For example, loading_no 2 with a one-element
        /// object_locations array gives a request whose loading_type, loading_no and
        /// object_locations fields hold exactly those values. The caller then gets whatever row
        /// array the service put into value.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_rankine_mesh_nodes_row[] get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_rankine_mesh_nodes(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            // A new request object is made on every call, so no two calls share a request. Only
            // the caller's object_locations array can be shared, and the request refers to that
            // array rather than copying it.
            Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_rankine_mesh_nodesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_rankine_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            // Array assignment stores a reference, so the request points at the caller's own
            // array. If another thread changes that array while the call is running, the
            // serialized request may carry the changed contents.
            inValue.object_locations = object_locations;
            // The cast is required because the explicit IRfemModel member cannot be seen on the
            // class type. Without the cast, the name would resolve only to this three-argument
            // overload, and passing a request object would not compile. Going through the
            // interface reaches the request/response form, which forwards to base.Channel.
            Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_rankine_mesh_nodesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_rankine_mesh_nodes(inValue);
            // Only the value field of the response is used, and it is returned exactly as
            // deserialized. The response wrapper itself is dropped once this line runs.
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit interface implementation for the Tresca plastic strain query, reachable only
        /// through an IRfemModel reference. EditorBrowsable Advanced can hide it from default
        /// IntelliSense listings, which leaves the three-argument overload below as the form
        /// callers usually see.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_tresca_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_tresca_mesh_nodes(Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_tresca_mesh_nodesRequest request) {
            // base.Channel is the IRfemModel proxy that ClientBase creates, and this call blocks
            // until the service replies. Transport or service failures are thrown from here, for
            // example CommunicationException, TimeoutException or FaultException. Neither this
            // member nor its public wrapper catches them, so they reach the caller unchanged.
            return base.Channel.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_tresca_mesh_nodes(request);
        }
        
        /// <summary>
        /// Packs arguments the same way as the Rankine plastic strain method; only the request,
        /// response and row types differ. Each result quantity therefore comes back as its own
        /// strongly typed row array instead of a shared generic one.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_tresca_mesh_nodes_row[] get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_tresca_mesh_nodes(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_tresca_mesh_nodesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_tresca_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // Calls through the interface as the other wrappers do. Changing this to call
            // base.Channel directly would skip the explicit member, so any behaviour added there
            // later would no longer apply to this path.
            Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_tresca_mesh_nodesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_tresca_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit forwarder for the Bach equivalent stress query. The request arrives fully built
        /// and goes to the channel untouched, so checks on loading_type, loading_no or
        /// object_locations are made only on the service side, not in this code.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_bach_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_bach_mesh_nodes(Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_bach_mesh_nodesRequest request) {
            return base.Channel.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_bach_mesh_nodes(request);
        }
        
        /// <summary>
        /// loading_no is passed on as a plain int with no range check here. Zero, a negative
        /// number, or a number that matches no loading of the given type is forwarded, and the
        /// service decides the outcome.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.nonlinear_stability_analysis_surfaces_equivalent_stresses_bach_mesh_nodes_row[] get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_bach_mesh_nodes(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_bach_mesh_nodesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_bach_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // The Bach stress response type is used only to read its value field. The same
            // call-then-unwrap step is repeated in every wrapper, each with its own response type.
            Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_bach_mesh_nodesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_bach_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit forwarder for the von Mises equivalent stress query. Like every explicit member
        /// here, it adds no logic, so its behaviour is entirely that of the channel call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_mises_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_mises_mesh_nodes(Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_mises_mesh_nodesRequest request) {
            return base.Channel.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_mises_mesh_nodes(request);
        }
        
        /// <summary>
        /// object_locations can be any array the caller supplies, including null or an empty one.
        /// This method forwards it as given, and how either case is treated is decided remotely.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.nonlinear_stability_analysis_surfaces_equivalent_stresses_mises_mesh_nodes_row[] get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_mises_mesh_nodes(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_mises_mesh_nodesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_mises_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // The row type returned is specific to Mises stresses on mesh nodes. Assigning the
            // result to a row array of another query would fail at compile time, which keeps
            // mixed-up result types from going unnoticed.
            Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_mises_mesh_nodesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_mises_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit forwarder for the Rankine equivalent stress query. It is the only path from the
        /// public wrapper below to the service.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_rankine_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_rankine_mesh_nodes(Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_rankine_mesh_nodesRequest request) {
            return base.Channel.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_rankine_mesh_nodes(request);
        }
        
        /// <summary>
        /// Rankine stress variant of the wrapper. Calling it twice with identical arguments sends
        /// two separate requests, because nothing here caches earlier results.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.nonlinear_stability_analysis_surfaces_equivalent_stresses_rankine_mesh_nodes_row[] get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_rankine_mesh_nodes(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_rankine_mesh_nodesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_rankine_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // One round trip per call. A caller that needs several quantities for the same loading
            // must call each wrapper in turn, and each call pays its own network and serialization
            // cost.
            Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_rankine_mesh_nodesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_rankine_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit forwarder for the Tresca equivalent stress query. It is the request/response
        /// form that the generated contract defines.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_tresca_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_tresca_mesh_nodes(Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_tresca_mesh_nodesRequest request) {
            return base.Channel.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_tresca_mesh_nodes(request);
        }
        
        /// <summary>
        /// Tresca stress variant of the wrapper. Like its neighbours, it has exactly three inputs
        /// and passes them through without defaulting or normalizing.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.nonlinear_stability_analysis_surfaces_equivalent_stresses_tresca_mesh_nodes_row[] get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_tresca_mesh_nodes(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_tresca_mesh_nodesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_tresca_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // If the channel call throws, the assignment to retVal never happens and the exception
            // goes straight out of this method. No partial result is returned.
            Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_tresca_mesh_nodesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_tresca_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit forwarder for the Bach equivalent total strain query. It passes the request to
        /// the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_bach_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_bach_mesh_nodes(Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_bach_mesh_nodesRequest request) {
            return base.Channel.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_bach_mesh_nodes(request);
        }
        
        /// <summary>
        /// Bach total strain variant of the wrapper. The total strain methods follow the same
        /// three-argument pattern as the plastic strain and stress methods above them.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.nonlinear_stability_analysis_surfaces_equivalent_total_strains_bach_mesh_nodes_row[] get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_bach_mesh_nodes(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_bach_mesh_nodesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_bach_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // The value read here is the same array instance the deserializer produced. The caller
            // owns it after return and can change it freely without affecting the client.
            Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_bach_mesh_nodesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_bach_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit forwarder for the von Mises equivalent total strain query. It contains only the
        /// channel call, so it holds no state between calls.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_mises_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_mises_mesh_nodes(Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_mises_mesh_nodesRequest request) {
            return base.Channel.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_mises_mesh_nodes(request);
        }
        
        /// <summary>
        /// Mises total strain variant of the wrapper. Both the public and the explicit member run
        /// on the caller's thread, and the call completes before this method returns.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.nonlinear_stability_analysis_surfaces_equivalent_total_strains_mises_mesh_nodes_row[] get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_mises_mesh_nodes(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_mises_mesh_nodesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_mises_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_mises_mesh_nodesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_mises_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit forwarder for the Rankine equivalent total strain query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodes(Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodesRequest request) {
            return base.Channel.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodes(request);
        }
        
        /// <summary>
        /// Rankine total strain variant of the wrapper. Passing the same object_locations array to
        /// several wrappers is possible, because none of them modifies it.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.nonlinear_stability_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodes_row[] get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodes(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit forwarder for the Tresca equivalent total strain query. Its request type
        /// carries the same three fields that every wrapper in this class sets.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodes(Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodesRequest request) {
            return base.Channel.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodes(request);
        }
        
        /// <summary>
        /// Tresca total strain variant of the wrapper. It is the last of the equivalent-measure
        /// queries in this stretch before the deformation queries.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.nonlinear_stability_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodes_row[] get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodes(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit forwarder for the global deformation query on surface mesh nodes.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_global_deformations_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_nonlinear_stability_analysis_surfaces_global_deformations_mesh_nodes(Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_global_deformations_mesh_nodesRequest request) {
            return base.Channel.get_results_for_nonlinear_stability_analysis_surfaces_global_deformations_mesh_nodes(request);
        }
        
        /// <summary>
        /// Global deformation wrapper. Its arguments are identical to those of the strain and
        /// stress wrappers, so one loading selection can be reused across these result tables.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.nonlinear_stability_analysis_surfaces_global_deformations_mesh_nodes_row[] get_results_for_nonlinear_stability_analysis_surfaces_global_deformations_mesh_nodes(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_global_deformations_mesh_nodesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_global_deformations_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // Global and local deformations are separate service calls with separate response
            // types. A caller wanting both needs two requests.
            Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_global_deformations_mesh_nodesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_nonlinear_stability_analysis_surfaces_global_deformations_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit forwarder for the local deformation query on surface mesh nodes.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_local_deformations_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_nonlinear_stability_analysis_surfaces_local_deformations_mesh_nodes(Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_local_deformations_mesh_nodesRequest request) {
            return base.Channel.get_results_for_nonlinear_stability_analysis_surfaces_local_deformations_mesh_nodes(request);
        }
        
        /// <summary>
        /// Local deformation wrapper. Each row type is fixed by the signature, so a mismatch with
        /// the service contract would appear during deserialization rather than here.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.nonlinear_stability_analysis_surfaces_local_deformations_mesh_nodes_row[] get_results_for_nonlinear_stability_analysis_surfaces_local_deformations_mesh_nodes(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_local_deformations_mesh_nodesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_local_deformations_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_local_deformations_mesh_nodesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_nonlinear_stability_analysis_surfaces_local_deformations_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit forwarder for the maximum plastic strain query on surface mesh nodes.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_maximum_plastic_strains_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_nonlinear_stability_analysis_surfaces_maximum_plastic_strains_mesh_nodes(Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_maximum_plastic_strains_mesh_nodesRequest request) {
            return base.Channel.get_results_for_nonlinear_stability_analysis_surfaces_maximum_plastic_strains_mesh_nodes(request);
        }
        
        /// <summary>
        /// Maximum plastic strain wrapper. It packs the request the same way as every other
        /// wrapper, with its own request and row types.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.nonlinear_stability_analysis_surfaces_maximum_plastic_strains_mesh_nodes_row[] get_results_for_nonlinear_stability_analysis_surfaces_maximum_plastic_strains_mesh_nodes(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_maximum_plastic_strains_mesh_nodesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_maximum_plastic_strains_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_maximum_plastic_strains_mesh_nodesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_nonlinear_stability_analysis_surfaces_maximum_plastic_strains_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit forwarder for the maximum total strain query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_maximum_total_strains_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_nonlinear_stability_analysis_surfaces_maximum_total_strains_mesh_nodes(Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_maximum_total_strains_mesh_nodesRequest request) {
            return base.Channel.get_results_for_nonlinear_stability_analysis_surfaces_maximum_total_strains_mesh_nodes(request);
        }
        
        /// <summary>
        /// Maximum total strain wrapper. Any failure in the remote call leaves no state behind in
        /// this client, because nothing is stored between calls.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.nonlinear_stability_analysis_surfaces_maximum_total_strains_mesh_nodes_row[] get_results_for_nonlinear_stability_analysis_surfaces_maximum_total_strains_mesh_nodes(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_maximum_total_strains_mesh_nodesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_maximum_total_strains_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_maximum_total_strains_mesh_nodesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_nonlinear_stability_analysis_surfaces_maximum_total_strains_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit forwarder for the principal internal forces query on surface mesh nodes.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_principal_internal_forces_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_nonlinear_stability_analysis_surfaces_principal_internal_forces_mesh_nodes(Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_principal_internal_forces_mesh_nodesRequest request) {
            return base.Channel.get_results_for_nonlinear_stability_analysis_surfaces_principal_internal_forces_mesh_nodes(request);
        }
        
        /// <summary>
        /// Principal internal forces wrapper. It is the only internal-force query among the
        /// nonlinear stability members in this file.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.nonlinear_stability_analysis_surfaces_principal_internal_forces_mesh_nodes_row[] get_results_for_nonlinear_stability_analysis_surfaces_principal_internal_forces_mesh_nodes(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_principal_internal_forces_mesh_nodesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_principal_internal_forces_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_principal_internal_forces_mesh_nodesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_nonlinear_stability_analysis_surfaces_principal_internal_forces_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit forwarder for the principal plastic strain query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_principal_plastic_strains_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_nonlinear_stability_analysis_surfaces_principal_plastic_strains_mesh_nodes(Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_principal_plastic_strains_mesh_nodesRequest request) {
            return base.Channel.get_results_for_nonlinear_stability_analysis_surfaces_principal_plastic_strains_mesh_nodes(request);
        }
        
        /// <summary>
        /// Principal plastic strain wrapper. The principal results for plastic strains, stresses
        /// and total strains each get their own pair of members.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.nonlinear_stability_analysis_surfaces_principal_plastic_strains_mesh_nodes_row[] get_results_for_nonlinear_stability_analysis_surfaces_principal_plastic_strains_mesh_nodes(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_principal_plastic_strains_mesh_nodesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_principal_plastic_strains_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_principal_plastic_strains_mesh_nodesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_nonlinear_stability_analysis_surfaces_principal_plastic_strains_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit forwarder for the principal stress query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_principal_stresses_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_nonlinear_stability_analysis_surfaces_principal_stresses_mesh_nodes(Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_principal_stresses_mesh_nodesRequest request) {
            return base.Channel.get_results_for_nonlinear_stability_analysis_surfaces_principal_stresses_mesh_nodes(request);
        }
        
        /// <summary>
        /// Principal stress wrapper. The request is built, sent and unwrapped in one pass, with no
        /// retry if the call fails.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.nonlinear_stability_analysis_surfaces_principal_stresses_mesh_nodes_row[] get_results_for_nonlinear_stability_analysis_surfaces_principal_stresses_mesh_nodes(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_principal_stresses_mesh_nodesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_principal_stresses_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_principal_stresses_mesh_nodesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_nonlinear_stability_analysis_surfaces_principal_stresses_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit forwarder for the principal total strain query, the last nonlinear stability
        /// query in this file.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_principal_total_strains_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_nonlinear_stability_analysis_surfaces_principal_total_strains_mesh_nodes(Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_principal_total_strains_mesh_nodesRequest request) {
            return base.Channel.get_results_for_nonlinear_stability_analysis_surfaces_principal_total_strains_mesh_nodes(request);
        }
        
        /// <summary>
        /// Principal total strain wrapper. The pushover members that follow use the same three
        /// parameters, so callers select loadings the same way for both analysis kinds.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.nonlinear_stability_analysis_surfaces_principal_total_strains_mesh_nodes_row[] get_results_for_nonlinear_stability_analysis_surfaces_principal_total_strains_mesh_nodes(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_principal_total_strains_mesh_nodesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_principal_total_strains_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_nonlinear_stability_analysis_surfaces_principal_total_strains_mesh_nodesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_nonlinear_stability_analysis_surfaces_principal_total_strains_mesh_nodes(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit forwarder for pushover member forces in shear walls of the building model.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_building_model_member_forces_in_shear_wallsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_pushover_analysis_building_model_member_forces_in_shear_walls(Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_building_model_member_forces_in_shear_wallsRequest request) {
            return base.Channel.get_results_for_pushover_analysis_building_model_member_forces_in_shear_walls(request);
        }
        
        /// <summary>
        /// Pushover shear wall member force wrapper. Here object_locations selects building model
        /// objects rather than surface mesh nodes, but the parameter type is the same
        /// object_location array.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.pushover_analysis_building_model_member_forces_in_shear_walls_row[] get_results_for_pushover_analysis_building_model_member_forces_in_shear_walls(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_building_model_member_forces_in_shear_wallsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_building_model_member_forces_in_shear_wallsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_building_model_member_forces_in_shear_wallsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_pushover_analysis_building_model_member_forces_in_shear_walls(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit forwarder for the query on pushover story centres of mass and rigidity.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_building_stories_centres_mass_rigidityResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_pushover_analysis_building_stories_centres_mass_rigidity(Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_building_stories_centres_mass_rigidityRequest request) {
            return base.Channel.get_results_for_pushover_analysis_building_stories_centres_mass_rigidity(request);
        }
        
        /// <summary>
        /// Story centres of mass and rigidity wrapper. It returns one row array for the selected
        /// loading, in whatever order the service supplies the rows.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.pushover_analysis_building_stories_centres_mass_rigidity_row[] get_results_for_pushover_analysis_building_stories_centres_mass_rigidity(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_building_stories_centres_mass_rigidityRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_building_stories_centres_mass_rigidityRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_building_stories_centres_mass_rigidityResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_pushover_analysis_building_stories_centres_mass_rigidity(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit forwarder for pushover forces in deep beams of building stories.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_building_stories_forces_in_deep_beamsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_pushover_analysis_building_stories_forces_in_deep_beams(Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_building_stories_forces_in_deep_beamsRequest request) {
            return base.Channel.get_results_for_pushover_analysis_building_stories_forces_in_deep_beams(request);
        }
        
        /// <summary>
        /// Deep beam force wrapper. Together with the shear wall wrappers, it covers the
        /// story-level force tables among the pushover queries here.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.pushover_analysis_building_stories_forces_in_deep_beams_row[] get_results_for_pushover_analysis_building_stories_forces_in_deep_beams(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_building_stories_forces_in_deep_beamsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_building_stories_forces_in_deep_beamsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_building_stories_forces_in_deep_beamsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_pushover_analysis_building_stories_forces_in_deep_beams(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit forwarder for pushover forces in shear walls at story level. It is distinct
        /// from the building model member force query above, with its own request and response
        /// types.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_building_stories_forces_in_shear_wallsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_pushover_analysis_building_stories_forces_in_shear_walls(Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_building_stories_forces_in_shear_wallsRequest request) {
            return base.Channel.get_results_for_pushover_analysis_building_stories_forces_in_shear_walls(request);
        }
        
        /// <summary>
        /// Story-level shear wall force wrapper. Confusing it with the member-level method would
        /// still compile, because both take identical arguments, but the two return different row
        /// types.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.pushover_analysis_building_stories_forces_in_shear_walls_row[] get_results_for_pushover_analysis_building_stories_forces_in_shear_walls(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_building_stories_forces_in_shear_wallsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_building_stories_forces_in_shear_wallsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_building_stories_forces_in_shear_wallsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_pushover_analysis_building_stories_forces_in_shear_walls(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit forwarder for the pushover interstory drift query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_building_stories_interstory_driftsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_pushover_analysis_building_stories_interstory_drifts(Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_building_stories_interstory_driftsRequest request) {
            return base.Channel.get_results_for_pushover_analysis_building_stories_interstory_drifts(request);
        }
        
        /// <summary>
        /// Interstory drift wrapper. It forwards the caller's loading selection unchanged, like the
        /// other story queries.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.pushover_analysis_building_stories_interstory_drifts_row[] get_results_for_pushover_analysis_building_stories_interstory_drifts(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_building_stories_interstory_driftsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_building_stories_interstory_driftsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_building_stories_interstory_driftsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_pushover_analysis_building_stories_interstory_drifts(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit forwarder for the pushover story actions query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_building_stories_story_actionsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_pushover_analysis_building_stories_story_actions(Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_building_stories_story_actionsRequest request) {
            return base.Channel.get_results_for_pushover_analysis_building_stories_story_actions(request);
        }
        
        /// <summary>
        /// Story actions wrapper. Its results come from a separate service operation, not from the
        /// drift or force calls.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.pushover_analysis_building_stories_story_actions_row[] get_results_for_pushover_analysis_building_stories_story_actions(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_building_stories_story_actionsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_building_stories_story_actionsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_building_stories_story_actionsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_pushover_analysis_building_stories_story_actions(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit forwarder for the pushover calculation diagram query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_calculation_diagramsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_pushover_analysis_calculation_diagrams(Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_calculation_diagramsRequest request) {
            return base.Channel.get_results_for_pushover_analysis_calculation_diagrams(request);
        }
        
        /// <summary>
        /// Calculation diagram wrapper. The diagram rows arrive in one response, so a large diagram
        /// is transferred in a single message.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.pushover_analysis_calculation_diagrams_row[] get_results_for_pushover_analysis_calculation_diagrams(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_calculation_diagramsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_calculation_diagramsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_calculation_diagramsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_pushover_analysis_calculation_diagrams(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit forwarder for the pushover convergence diagram query. It is reachable through
        /// an IRfemModel reference and hands its request to the channel like every other explicit
        /// member.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_convergence_diagramsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_pushover_analysis_convergence_diagrams(Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_convergence_diagramsRequest request) {
            // The same blocking channel call as the others. Its response is returned whole, so a
            // caller using this member reads value itself.
            return base.Channel.get_results_for_pushover_analysis_convergence_diagrams(request);
        }
    }
}

#pragma warning restore 1591
