/*
 * Exposes a family of remote result queries from the IRfemModel service contract, mostly stability
 * incremental analysis results on surfaces, and each one returns an array of typed result rows.
 * Every operation has two halves. A public method takes loose arguments, packs them into a freshly
 * built request message and calls the matching explicit IRfemModel member on this same object.
 * That explicit member hands the message to the channel inherited from ClientBase, and the public
 * method then returns only the value field of the response. The only state the operations share is
 * that inherited channel, so they all use one connection and share its fault state. Nothing is
 * cached, validated or retried here, and each call is one blocking round trip.
 */
namespace Zennefen.WS.Rfem6.Model {
    public partial class RfemModelClient : System.ServiceModel.ClientBase<Zennefen.WS.Rfem6.Model.IRfemModel>, Zennefen.WS.Rfem6.Model.IRfemModel {
        
        /// <summary>
        /// Returns the basic internal force rows for surfaces of one loading. loading_type and
        /// loading_no are sent exactly as passed, so a zero, negative or unknown number is not
        /// rejected on the client side and is left for the service to judge.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.stability_incremental_analysis_surfaces_basic_internal_forces_row[] get_results_for_stability_incremental_analysis_surfaces_basic_internal_forces(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            // A new request message is built on every call, so no argument from an earlier call
            // can carry over into this one.
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_basic_internal_forcesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_basic_internal_forcesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            // The caller's array reference is stored as it is, not copied, and a null array is
            // stored without any check.
            inValue.object_locations = object_locations;
            // The cast to IRfemModel is required because the operation that takes a request
            // message is implemented explicitly. An explicit interface member can only be called
            // through an interface-typed reference. Without the cast, the name resolves only to
            // the public overload with loose arguments, which does not accept a request message.
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_basic_internal_forcesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stability_incremental_analysis_surfaces_basic_internal_forces(inValue);
            // Only the value field leaves the method and the response wrapper is dropped. If
            // retVal were null, this line would throw NullReferenceException before anything is
            // returned.
            return retVal.value;
        }
        
        /// <summary>
        /// Forwards the plastic strain request unchanged to the channel, which ClientBase creates
        /// and opens on first use. EditorBrowsable Advanced hides this message-level form from
        /// default IntelliSense lists, so callers normally see only the loose-argument overload
        /// below.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_basic_plastic_strainsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stability_incremental_analysis_surfaces_basic_plastic_strains(Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_basic_plastic_strainsRequest request) {
            // base.Channel is used instead of a cast of this, because a cast here would call this
            // same explicit member again and recurse without end.
            return base.Channel.get_results_for_stability_incremental_analysis_surfaces_basic_plastic_strains(request);
        }
        
        /// <summary>
        /// Gets the basic plastic strain rows for surfaces. The three arguments have the same order
        /// and roles as in the internal forces query above; only the request, response and row
        /// types differ.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.stability_incremental_analysis_surfaces_basic_plastic_strains_row[] get_results_for_stability_incremental_analysis_surfaces_basic_plastic_strains(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_basic_plastic_strainsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_basic_plastic_strainsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_basic_plastic_strainsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stability_incremental_analysis_surfaces_basic_plastic_strains(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// No try/catch wraps the channel call. A CommunicationException, a FaultException sent by
        /// the service, or a TimeoutException raised when the binding's send timeout elapses
        /// therefore reaches the public caller unchanged.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_basic_stressesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stability_incremental_analysis_surfaces_basic_stresses(Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_basic_stressesRequest request) {
            return base.Channel.get_results_for_stability_incremental_analysis_surfaces_basic_stresses(request);
        }
        
        /// <summary>
        /// Fetches the basic stress rows for surfaces of one loading. The calling thread blocks
        /// until the whole reply arrives or the call fails.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.stability_incremental_analysis_surfaces_basic_stresses_row[] get_results_for_stability_incremental_analysis_surfaces_basic_stresses(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_basic_stressesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_basic_stressesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_basic_stressesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stability_incremental_analysis_surfaces_basic_stresses(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// This member can be reached only through a reference typed as IRfemModel, which is how
        /// the public total strains method below gets to it. A plain RfemModelClient reference does
        /// not see it.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_basic_total_strainsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stability_incremental_analysis_surfaces_basic_total_strains(Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_basic_total_strainsRequest request) {
            return base.Channel.get_results_for_stability_incremental_analysis_surfaces_basic_total_strains(request);
        }
        
        /// <summary>
        /// Returns the basic total strain rows. loading_type and loading_no are always written
        /// together into one request, so the service sees exactly the pair passed here.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.stability_incremental_analysis_surfaces_basic_total_strains_row[] get_results_for_stability_incremental_analysis_surfaces_basic_total_strains(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_basic_total_strainsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_basic_total_strainsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_basic_total_strainsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stability_incremental_analysis_surfaces_basic_total_strains(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// If the shared channel enters the faulted state after a failed call, this forwarder and
        /// every other operation of the same client instance fail too, because they all use the one
        /// Channel inherited from ClientBase. Recovering therefore means building a new client.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_contact_stressesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stability_incremental_analysis_surfaces_contact_stresses(Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_contact_stressesRequest request) {
            return base.Channel.get_results_for_stability_incremental_analysis_surfaces_contact_stresses(request);
        }
        
        /// <summary>
        /// Returns the contact stress rows for surfaces. The row array comes straight from the
        /// deserialized response, with no filtering, sorting or counting applied here.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.stability_incremental_analysis_surfaces_contact_stresses_row[] get_results_for_stability_incremental_analysis_surfaces_contact_stresses(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_contact_stressesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_contact_stressesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_contact_stressesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stability_incremental_analysis_surfaces_contact_stresses(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Pure pass-through. The request it receives is the one the public overload built, and the
        /// response it returns is what the channel produced, with no inspection in between.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_design_internal_forcesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stability_incremental_analysis_surfaces_design_internal_forces(Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_design_internal_forcesRequest request) {
            return base.Channel.get_results_for_stability_incremental_analysis_surfaces_design_internal_forces(request);
        }
        
        /// <summary>
        /// Fetches the design internal force rows. As in every query here, the parameters map one
        /// to one onto same-named fields of the request. Adding a parameter therefore means adding
        /// both a field on the request type and an assignment in this method.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.stability_incremental_analysis_surfaces_design_internal_forces_row[] get_results_for_stability_incremental_analysis_surfaces_design_internal_forces(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_design_internal_forcesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_design_internal_forcesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_design_internal_forcesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stability_incremental_analysis_surfaces_design_internal_forces(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Each call here is one request and one reply on the shared channel. Nothing is batched
        /// with other result queries, so asking for several result kinds costs one round trip each.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_elastic_stress_componentsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stability_incremental_analysis_surfaces_elastic_stress_components(Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_elastic_stress_componentsRequest request) {
            return base.Channel.get_results_for_stability_incremental_analysis_surfaces_elastic_stress_components(request);
        }
        
        /// <summary>
        /// Returns the elastic stress component rows for surfaces. The method adds no state to the
        /// client, so calls for different loadings can be made one after another in any order.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.stability_incremental_analysis_surfaces_elastic_stress_components_row[] get_results_for_stability_incremental_analysis_surfaces_elastic_stress_components(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_elastic_stress_componentsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_elastic_stress_componentsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_elastic_stress_componentsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stability_incremental_analysis_surfaces_elastic_stress_components(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Forwards the equivalent_plastic_strains_bach request. The bach, mises, rankine and
        /// tresca variants that follow are four separate service operations, each with its own
        /// request, response and row types; they are not one call with a selector argument.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_bachResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_bach(Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_bachRequest request) {
            return base.Channel.get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_bach(request);
        }
        
        /// <summary>
        /// Returns the rows for the bach variant of equivalent plastic strains. Its row type is
        /// distinct from those of the other three variants, so results of different variants cannot
        /// share one typed array without conversion.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.stability_incremental_analysis_surfaces_equivalent_plastic_strains_bach_row[] get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_bach(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_bachRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_bachRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_bachResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_bach(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Forwards the request the same way as its siblings. The EditorBrowsable attribute only
        /// affects how editors list the member and has no effect on what is sent or received.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_misesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_mises(Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_misesRequest request) {
            return base.Channel.get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_mises(request);
        }
        
        /// <summary>
        /// Returns the mises variant rows of equivalent plastic strains. An exception from the
        /// channel propagates out before retVal is assigned, so no partial array is ever returned.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.stability_incremental_analysis_surfaces_equivalent_plastic_strains_mises_row[] get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_mises(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_misesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_misesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_misesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_mises(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Channel is read from the base class on every call rather than kept in a local field, so
        /// each forwarder uses whatever channel ClientBase holds at that moment.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_rankineResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_rankine(Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_rankineRequest request) {
            return base.Channel.get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_rankine(request);
        }
        
        /// <summary>
        /// Returns the rankine variant rows of equivalent plastic strains. The client side places
        /// no limit on how many locations are requested or how many rows come back, beyond the
        /// message size limits configured on the binding.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.stability_incremental_analysis_surfaces_equivalent_plastic_strains_rankine_row[] get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_rankine(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_rankineRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_rankineRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_rankineResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_rankine(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Once the client is closed or aborted, the shared channel can no longer send, and this
        /// forwarder throws instead. Calls must therefore happen between opening and closing the
        /// client.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_trescaResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_tresca(Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_trescaRequest request) {
            return base.Channel.get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_tresca(request);
        }
        
        /// <summary>
        /// Returns the tresca variant rows of equivalent plastic strains. Across this method and
        /// the three above it, the variant is fixed by which method is called, not by any argument.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.stability_incremental_analysis_surfaces_equivalent_plastic_strains_tresca_row[] get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_tresca(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_trescaRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_trescaRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_trescaResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_tresca(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Starts the equivalent stresses group, which matches the equivalent plastic strains group
        /// above variant for variant. Each forwarder differs only in its request and response
        /// types.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_bachResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_bach(Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_bachRequest request) {
            return base.Channel.get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_bach(request);
        }
        
        /// <summary>
        /// Returns the bach variant equivalent stress rows. For example, a call with loading_no 3
        /// builds a request whose loading_no field is 3 and whose other two fields hold the
        /// caller's loading_type and array, then returns that reply's value.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.stability_incremental_analysis_surfaces_equivalent_stresses_bach_row[] get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_bach(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_bachRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_bachRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_bachResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_bach(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Receives a complete request, either one built by the public overload below or one built
        /// by a caller holding an IRfemModel reference. In the second case the caller fills the
        /// request fields itself.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_misesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_mises(Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_misesRequest request) {
            return base.Channel.get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_mises(request);
        }
        
        /// <summary>
        /// Returns the mises variant equivalent stress rows. The result is whatever the reply's
        /// value holds, so an empty array or a null is passed on unchanged rather than turned into
        /// the other.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.stability_incremental_analysis_surfaces_equivalent_stresses_mises_row[] get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_mises(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_misesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_misesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_misesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_mises(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Implements the message-level rankine stresses operation of IRfemModel, which the class
        /// must provide because it declares that interface. The public overload below builds on it.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_rankineResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_rankine(Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_rankineRequest request) {
            return base.Channel.get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_rankine(request);
        }
        
        /// <summary>
        /// Returns the rankine variant equivalent stress rows. Nothing here checks that the loading
        /// exists or has results; the request is sent regardless.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.stability_incremental_analysis_surfaces_equivalent_stresses_rankine_row[] get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_rankine(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_rankineRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_rankineRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_rankineResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_rankine(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// ClientBase opens the channel automatically on the first call, so whichever result query
        /// runs first on a new client also bears the connection setup cost.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_trescaResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_tresca(Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_trescaRequest request) {
            return base.Channel.get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_tresca(request);
        }
        
        /// <summary>
        /// Returns the tresca variant equivalent stress rows and closes the equivalent stresses
        /// group. As with its siblings, the reply is unwrapped in one step with no further
        /// processing.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.stability_incremental_analysis_surfaces_equivalent_stresses_tresca_row[] get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_tresca(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_trescaRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_trescaRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_trescaResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_tresca(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Begins the third equivalent group, total strains, which again has one operation per
        /// variant. This forwarder serves the bach variant.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_bachResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_bach(Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_bachRequest request) {
            return base.Channel.get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_bach(request);
        }
        
        /// <summary>
        /// Returns the bach variant equivalent total strain rows. Like every method here it takes
        /// no lock, so any coordination between concurrent calls on one client is left to the
        /// channel.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.stability_incremental_analysis_surfaces_equivalent_total_strains_bach_row[] get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_bach(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_bachRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_bachRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_bachResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_bach(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Receives the request object by reference from the public overload, so the instance built
        /// there is the one the channel serializes.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_misesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_mises(Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_misesRequest request) {
            return base.Channel.get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_mises(request);
        }
        
        /// <summary>
        /// Returns the mises variant equivalent total strain rows. The local inValue exists only
        /// for this call and is unreachable once the method returns.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.stability_incremental_analysis_surfaces_equivalent_total_strains_mises_row[] get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_mises(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_misesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_misesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_misesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_mises(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Like every explicit member here, it returns the full response wrapper rather than rows,
        /// which keeps the contract signature message-based. The public method below reduces the
        /// wrapper to its value.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_rankineResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_rankine(Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_rankineRequest request) {
            return base.Channel.get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_rankine(request);
        }
        
        /// <summary>
        /// Returns the rankine variant equivalent total strain rows. A failure anywhere along the
        /// path from this method through the forwarder to the channel ends the call with an
        /// exception, and no value is returned.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.stability_incremental_analysis_surfaces_equivalent_total_strains_rankine_row[] get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_rankine(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_rankineRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_rankineRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_rankineResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_rankine(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// This is the last of the equivalent total strain forwarders. The queries after it move
        /// from equivalent values to deformations.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_trescaResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_tresca(Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_trescaRequest request) {
            return base.Channel.get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_tresca(request);
        }
        
        /// <summary>
        /// Returns the tresca variant equivalent total strain rows. The three arguments reach the
        /// request unchanged, so a loading_no of 0 is sent as 0 and is not replaced with a default.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.stability_incremental_analysis_surfaces_equivalent_total_strains_tresca_row[] get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_tresca(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_trescaRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_trescaRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_trescaResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_tresca(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Forwards the global deformations request. This explicit member and the public overload
        /// below share one operation name. C# allows this because the explicit member belongs to
        /// the interface, not to the class's own member list.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_global_deformationsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stability_incremental_analysis_surfaces_global_deformations(Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_global_deformationsRequest request) {
            return base.Channel.get_results_for_stability_incremental_analysis_surfaces_global_deformations(request);
        }
        
        /// <summary>
        /// Returns the global deformation rows for one loading per call. Results for several
        /// loadings need one call each, with a different loading_no.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.stability_incremental_analysis_surfaces_global_deformations_row[] get_results_for_stability_incremental_analysis_surfaces_global_deformations(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_global_deformationsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_global_deformationsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_global_deformationsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stability_incremental_analysis_surfaces_global_deformations(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Differs from the global deformations forwarder above only in its operation and message
        /// types, and both go over the same channel.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_local_deformationsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stability_incremental_analysis_surfaces_local_deformations(Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_local_deformationsRequest request) {
            return base.Channel.get_results_for_stability_incremental_analysis_surfaces_local_deformations(request);
        }
        
        /// <summary>
        /// Returns the local deformation rows. Their row type differs from the global one, so code
        /// that handles both needs two separately typed arrays.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.stability_incremental_analysis_surfaces_local_deformations_row[] get_results_for_stability_incremental_analysis_surfaces_local_deformations(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_local_deformationsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_local_deformationsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_local_deformationsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stability_incremental_analysis_surfaces_local_deformations(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Exceptions from the channel are not translated here, so a FaultException reaches the
        /// caller of the public overload carrying whatever detail the service put in it.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_maximum_plastic_strainsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stability_incremental_analysis_surfaces_maximum_plastic_strains(Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_maximum_plastic_strainsRequest request) {
            return base.Channel.get_results_for_stability_incremental_analysis_surfaces_maximum_plastic_strains(request);
        }
        
        /// <summary>
        /// Returns the maximum plastic strain rows for surfaces. It takes the same three arguments
        /// as the basic and equivalent plastic strain queries, so one loading and one location
        /// array can be reused across all of them.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.stability_incremental_analysis_surfaces_maximum_plastic_strains_row[] get_results_for_stability_incremental_analysis_surfaces_maximum_plastic_strains(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_maximum_plastic_strainsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_maximum_plastic_strainsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_maximum_plastic_strainsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stability_incremental_analysis_surfaces_maximum_plastic_strains(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Pairs with the maximum plastic strains forwarder above; together they form the two
        /// maximum strain operations in this group.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_maximum_total_strainsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stability_incremental_analysis_surfaces_maximum_total_strains(Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_maximum_total_strainsRequest request) {
            return base.Channel.get_results_for_stability_incremental_analysis_surfaces_maximum_total_strains(request);
        }
        
        /// <summary>
        /// Returns the maximum total strain rows. The method keeps no reference to the returned
        /// array after it returns.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.stability_incremental_analysis_surfaces_maximum_total_strains_row[] get_results_for_stability_incremental_analysis_surfaces_maximum_total_strains(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_maximum_total_strainsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_maximum_total_strainsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_maximum_total_strainsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stability_incremental_analysis_surfaces_maximum_total_strains(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Opens the principal results, which come as four operations here: internal forces,
        /// plastic strains, stresses and total strains.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_principal_internal_forcesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stability_incremental_analysis_surfaces_principal_internal_forces(Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_principal_internal_forcesRequest request) {
            return base.Channel.get_results_for_stability_incremental_analysis_surfaces_principal_internal_forces(request);
        }
        
        /// <summary>
        /// Returns the principal internal force rows for surfaces. The basic internal forces query
        /// at the top takes identical arguments but returns a different row type.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.stability_incremental_analysis_surfaces_principal_internal_forces_row[] get_results_for_stability_incremental_analysis_surfaces_principal_internal_forces(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_principal_internal_forcesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_principal_internal_forcesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_principal_internal_forcesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stability_incremental_analysis_surfaces_principal_internal_forces(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Forwards the principal plastic strains request. The channel call blocks the calling
        /// thread, so calling it from a UI thread freezes that thread until the reply arrives.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_principal_plastic_strainsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stability_incremental_analysis_surfaces_principal_plastic_strains(Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_principal_plastic_strainsRequest request) {
            return base.Channel.get_results_for_stability_incremental_analysis_surfaces_principal_plastic_strains(request);
        }
        
        /// <summary>
        /// Returns the principal plastic strain rows. Only the reply's value field is used, so any
        /// other member of the response type is ignored here.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.stability_incremental_analysis_surfaces_principal_plastic_strains_row[] get_results_for_stability_incremental_analysis_surfaces_principal_plastic_strains(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_principal_plastic_strainsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_principal_plastic_strainsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_principal_plastic_strainsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stability_incremental_analysis_surfaces_principal_plastic_strains(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Forwards the principal stresses request. As with all forwarders, the message is sent to
        /// the endpoint address and over the binding the client was configured with.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_principal_stressesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stability_incremental_analysis_surfaces_principal_stresses(Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_principal_stressesRequest request) {
            return base.Channel.get_results_for_stability_incremental_analysis_surfaces_principal_stresses(request);
        }
        
        /// <summary>
        /// Returns the principal stress rows in the order of the deserialized array, since nothing
        /// here sorts them.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.stability_incremental_analysis_surfaces_principal_stresses_row[] get_results_for_stability_incremental_analysis_surfaces_principal_stresses(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_principal_stressesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_principal_stressesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_principal_stressesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stability_incremental_analysis_surfaces_principal_stresses(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// This is the last stability incremental surface forwarder; the operations that follow
        /// belong to static analysis.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_principal_total_strainsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stability_incremental_analysis_surfaces_principal_total_strains(Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_principal_total_strainsRequest request) {
            return base.Channel.get_results_for_stability_incremental_analysis_surfaces_principal_total_strains(request);
        }
        
        /// <summary>
        /// Returns the principal total strain rows and closes the stability incremental analysis
        /// surface queries. Each of those queries takes exactly loading_type, loading_no and
        /// object_locations.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.stability_incremental_analysis_surfaces_principal_total_strains_row[] get_results_for_stability_incremental_analysis_surfaces_principal_total_strains(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_principal_total_strainsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_principal_total_strainsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stability_incremental_analysis_surfaces_principal_total_strainsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stability_incremental_analysis_surfaces_principal_total_strains(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Forwards the static analysis member shape request, whose message carries one more field
        /// than the stability queries above.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_static_analysis_members_shapeResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_static_analysis_members_shape(Zennefen.WS.Rfem6.Model.get_results_for_static_analysis_members_shapeRequest request) {
            return base.Channel.get_results_for_static_analysis_members_shape(request);
        }
        
        /// <summary>
        /// Returns the member shape rows from static analysis. Unlike the surface queries, it also
        /// takes member_result_coordinate_system_type, an axes_type value that is copied into the
        /// request along with the other three fields before dispatch.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.static_analysis_members_shape_row[] get_results_for_static_analysis_members_shape(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations, Zennefen.WS.Rfem6.Model.axes_type member_result_coordinate_system_type) {
            Zennefen.WS.Rfem6.Model.get_results_for_static_analysis_members_shapeRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_static_analysis_members_shapeRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // The extra field is set before the call, like the others. If this assignment were
            // left out, the request would carry whatever the new request holds for this field
            // instead of the caller's choice.
            inValue.member_result_coordinate_system_type = member_result_coordinate_system_type;
            Zennefen.WS.Rfem6.Model.get_results_for_static_analysis_members_shapeResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_static_analysis_members_shape(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Forwards the static analysis basic internal forces mesh nodes request. Callers reach it
        /// by building that request themselves and calling through an IRfemModel reference. The
        /// response comes back whole, with its value field still wrapped.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_static_analysis_surfaces_basic_internal_forces_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_static_analysis_surfaces_basic_internal_forces_mesh_nodes(Zennefen.WS.Rfem6.Model.get_results_for_static_analysis_surfaces_basic_internal_forces_mesh_nodesRequest request) {
            return base.Channel.get_results_for_static_analysis_surfaces_basic_internal_forces_mesh_nodes(request);
        }
    }
}
