/*
 * Sends result-table queries over a WCF channel and hands back the rows the service returns. The
 * methods are named for steel design, steel joints and stress analysis, and the channel is the one
 * System.ServiceModel.ClientBase creates for the IRfemModel contract. Most queries come as a pair:
 * a public method takes an object_location array, wraps it in a request message, calls the
 * explicit IRfemModel implementation by casting this to the interface, and returns the response's
 * value field. The explicit implementation passes the request to base.Channel unchanged. The
 * methods keep no state of their own and share only that channel, so they may be called in any
 * order. Each call waits for the reply, and any channel exception reaches the caller because
 * nothing here catches it.
 */
namespace Zennefen.WS.Rfem6.Model {
    public partial class RfemModelClient : System.ServiceModel.ClientBase<Zennefen.WS.Rfem6.Model.IRfemModel>, Zennefen.WS.Rfem6.Model.IRfemModel {
        
        /// <summary>
        /// EditorBrowsableState.Advanced hides this member from editor listings under default
        /// settings but does not limit access. As an explicit implementation, it is reachable only
        /// through an IRfemModel reference. It sends the request message as it is over base.Channel
        /// and returns the response message without reading it.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_steel_design_overview_errors_and_warningsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_design_overview_errors_and_warnings(Zennefen.WS.Rfem6.Model.get_results_for_steel_design_overview_errors_and_warningsRequest request) {
            // After a communication error, a ClientBase channel enters the Faulted state. From
            // then on, every call through any method of this client throws, because all of them
            // share this one channel. The usual recovery is to discard the client and create a new
            // one.
            return base.Channel.get_results_for_steel_design_overview_errors_and_warnings(request);
        }
        
        /// <summary>
        /// Builds a new request around the caller's array and routes it through the explicit
        /// implementation above. There is no null or length check here, so a null or empty array
        /// goes to the service unchanged and the service alone decides the reply.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_steel_design_overview_errors_and_warnings_row[] get_results_for_steel_design_overview_errors_and_warnings(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            // A fresh request object is made on each call and never reused. Concurrent calls
            // therefore do not share a message, though they do share the client's channel.
            Zennefen.WS.Rfem6.Model.get_results_for_steel_design_overview_errors_and_warningsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_steel_design_overview_errors_and_warningsRequest();
            // Arrays are reference types, so the request holds the same array object as the caller
            // rather than a copy. For example, a two-entry array passed in is the very array that
            // ends up in inValue.object_locations.
            inValue.object_locations = object_locations;
            // The cast is required because an explicit implementation cannot be reached through
            // the class type. Calling the method on this with inValue would find only the public
            // overload, which takes an object_location array, and would not compile.
            Zennefen.WS.Rfem6.Model.get_results_for_steel_design_overview_errors_and_warningsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_design_overview_errors_and_warnings(inValue);
            // retVal is used without a null check, and value is returned as received, null
            // included. The row count is set by the service: the two-location example may return
            // any number of rows, because nothing here ties the result length to the input length.
            return retVal.value;
        }
        
        /// <summary>
        /// Passes the not-valid/deactivated overview request to base.Channel and returns the typed
        /// response untouched. Its signature must keep matching the IRfemModel member. Otherwise
        /// the interface mapping breaks, and so does the cast in the wrapper below.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_steel_design_overview_not_valid_deactivatedResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_design_overview_not_valid_deactivated(Zennefen.WS.Rfem6.Model.get_results_for_steel_design_overview_not_valid_deactivatedRequest request) {
            return base.Channel.get_results_for_steel_design_overview_not_valid_deactivated(request);
        }
        
        /// <summary>
        /// Returns results_for_steel_design_overview_not_valid_deactivated_row entries taken from
        /// the response's value field. The caller's object_locations array is the only input, and
        /// it is stored in the request rather than copied.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_steel_design_overview_not_valid_deactivated_row[] get_results_for_steel_design_overview_not_valid_deactivated(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_steel_design_overview_not_valid_deactivatedRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_steel_design_overview_not_valid_deactivatedRequest();
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_steel_design_overview_not_valid_deactivatedResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_design_overview_not_valid_deactivated(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for the slenderness-by-member query. Code that already holds an
        /// IRfemModel reference can call it directly with its own request object and skip the array
        /// wrapper below.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_steel_design_slenderness_by_memberResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_design_slenderness_by_member(Zennefen.WS.Rfem6.Model.get_results_for_steel_design_slenderness_by_memberRequest request) {
            return base.Channel.get_results_for_steel_design_slenderness_by_member(request);
        }
        
        /// <summary>
        /// Makes one round trip per call and caches nothing. Calling twice with the same array
        /// therefore sends two requests and may return two different arrays if the service's data
        /// changed in between.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_steel_design_slenderness_by_member_row[] get_results_for_steel_design_slenderness_by_member(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_steel_design_slenderness_by_memberRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_steel_design_slenderness_by_memberRequest();
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_steel_design_slenderness_by_memberResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_design_slenderness_by_member(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Forwards the representative slenderness request to the channel. Any FaultException,
        /// CommunicationException or TimeoutException raised by the channel passes through
        /// unchanged and reaches whoever called the wrapper.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_steel_design_slenderness_by_member_representativeResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_design_slenderness_by_member_representative(Zennefen.WS.Rfem6.Model.get_results_for_steel_design_slenderness_by_member_representativeRequest request) {
            return base.Channel.get_results_for_steel_design_slenderness_by_member_representative(request);
        }
        
        /// <summary>
        /// Builds the request, sends it through the cast to IRfemModel, and returns the row array
        /// from value. This query uses different request and row types from the plain by-member
        /// slenderness query. Rows from one therefore cannot be passed where the other's row type
        /// is expected.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_steel_design_slenderness_by_member_representative_row[] get_results_for_steel_design_slenderness_by_member_representative(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_steel_design_slenderness_by_member_representativeRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_steel_design_slenderness_by_member_representativeRequest();
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_steel_design_slenderness_by_member_representativeResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_design_slenderness_by_member_representative(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Hands the member-set slenderness request to base.Channel. ClientBase opens a client that
        /// has not been opened on the first call through its channel, so the first query on a new
        /// client also bears the connection setup.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_steel_design_slenderness_by_member_setResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_design_slenderness_by_member_set(Zennefen.WS.Rfem6.Model.get_results_for_steel_design_slenderness_by_member_setRequest request) {
            return base.Channel.get_results_for_steel_design_slenderness_by_member_set(request);
        }
        
        /// <summary>
        /// Packs object_locations into the member-set slenderness request and unwraps the reply.
        /// The parameter list is identical to the by-member wrapper's, so only the method name
        /// chooses which table the service is asked for.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_steel_design_slenderness_by_member_set_row[] get_results_for_steel_design_slenderness_by_member_set(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_steel_design_slenderness_by_member_setRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_steel_design_slenderness_by_member_setRequest();
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_steel_design_slenderness_by_member_setResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_design_slenderness_by_member_set(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Channel pass-through for the member-set representative slenderness query. Its caller
        /// receives the whole response object, not just the value array the wrapper below extracts.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_steel_design_slenderness_by_member_set_representativeResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_design_slenderness_by_member_set_representative(Zennefen.WS.Rfem6.Model.get_results_for_steel_design_slenderness_by_member_set_representativeRequest request) {
            return base.Channel.get_results_for_steel_design_slenderness_by_member_set_representative(request);
        }
        
        /// <summary>
        /// Extracts only the value field from
        /// get_results_for_steel_design_slenderness_by_member_set_representativeResponse. Anything
        /// else the response object carries is dropped at this point, so callers needing more must
        /// use the explicit member.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_steel_design_slenderness_by_member_set_representative_row[] get_results_for_steel_design_slenderness_by_member_set_representative(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_steel_design_slenderness_by_member_set_representativeRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_steel_design_slenderness_by_member_set_representativeRequest();
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_steel_design_slenderness_by_member_set_representativeResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_design_slenderness_by_member_set_representative(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Forwards the stability bracing by member request. How long the call waits is bounded by
        /// the send and receive timeouts on the client's binding, not by anything in this method.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_steel_design_stability_bracing_by_memberResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_design_stability_bracing_by_member(Zennefen.WS.Rfem6.Model.get_results_for_steel_design_stability_bracing_by_memberRequest request) {
            return base.Channel.get_results_for_steel_design_stability_bracing_by_member(request);
        }
        
        /// <summary>
        /// Returns results_for_steel_design_stability_bracing_by_member_row entries for the given
        /// locations. If sending or receiving throws, no array is returned and the request object
        /// is simply dropped.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_steel_design_stability_bracing_by_member_row[] get_results_for_steel_design_stability_bracing_by_member(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_steel_design_stability_bracing_by_memberRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_steel_design_stability_bracing_by_memberRequest();
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_steel_design_stability_bracing_by_memberResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_design_stability_bracing_by_member(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Request-to-channel hand-off for stability bracing by member set. Nothing is logged,
        /// retried or validated on the way.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_steel_design_stability_bracing_by_member_setResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_design_stability_bracing_by_member_set(Zennefen.WS.Rfem6.Model.get_results_for_steel_design_stability_bracing_by_member_setRequest request) {
            return base.Channel.get_results_for_steel_design_stability_bracing_by_member_set(request);
        }
        
        /// <summary>
        /// Follows the same wrap, send and unwrap steps as the by-member bracing wrapper but with
        /// the member-set request and row types. Swapping the two calls would compile, because both
        /// take the same array type, yet it would return a different table.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_steel_design_stability_bracing_by_member_set_row[] get_results_for_steel_design_stability_bracing_by_member_set(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_steel_design_stability_bracing_by_member_setRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_steel_design_stability_bracing_by_member_setRequest();
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_steel_design_stability_bracing_by_member_setResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_design_stability_bracing_by_member_set(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Passes the steel joints buckling request straight to base.Channel and returns the
        /// response message it gets back.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_buckling_resultsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_joints_buckling_results(Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_buckling_resultsRequest request) {
            return base.Channel.get_results_for_steel_joints_buckling_results(request);
        }
        
        /// <summary>
        /// Collects buckling rows for the given object locations. The return type is the row array,
        /// so callers of this overload never see the
        /// get_results_for_steel_joints_buckling_resultsResponse object itself.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_steel_joints_buckling_results_row[] get_results_for_steel_joints_buckling_results(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_buckling_resultsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_buckling_resultsRequest();
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_buckling_resultsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_joints_buckling_results(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Shares its name with the public overload below, and the two are told apart only by
        /// parameter type. This explicit member is the one that satisfies the IRfemModel contract
        /// for design ratios by component.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_design_ratios_by_componentResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_joints_design_ratios_by_component(Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_design_ratios_by_componentRequest request) {
            return base.Channel.get_results_for_steel_joints_design_ratios_by_component(request);
        }
        
        /// <summary>
        /// Returns design ratio rows by component. The array passed in is only stored in the
        /// request, never read, so any check of its entries happens on the service side.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_steel_joints_design_ratios_by_component_row[] get_results_for_steel_joints_design_ratios_by_component(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_design_ratios_by_componentRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_design_ratios_by_componentRequest();
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_design_ratios_by_componentResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_joints_design_ratios_by_component(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Channel forwarding for design ratios by construction stage. The response object is
        /// returned exactly as the channel produced it.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_design_ratios_by_construction_stageResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_joints_design_ratios_by_construction_stage(Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_design_ratios_by_construction_stageRequest request) {
            return base.Channel.get_results_for_steel_joints_design_ratios_by_construction_stage(request);
        }
        
        /// <summary>
        /// Wraps, sends and unwraps the construction-stage design-ratio query. The returned array's
        /// length and order are whatever the service sent, since this method neither sorts nor
        /// filters.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_steel_joints_design_ratios_by_construction_stage_row[] get_results_for_steel_joints_design_ratios_by_construction_stage(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_design_ratios_by_construction_stageRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_design_ratios_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_design_ratios_by_construction_stageResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_joints_design_ratios_by_construction_stage(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Sends the design-situation ratio request to the channel unaltered and returns the reply
        /// message.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_design_ratios_by_design_situationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_joints_design_ratios_by_design_situation(Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_design_ratios_by_design_situationRequest request) {
            return base.Channel.get_results_for_steel_joints_design_ratios_by_design_situation(request);
        }
        
        /// <summary>
        /// Fetches design ratios by design situation. This wrapper never writes to the array, so
        /// the same object_locations array can be reused to query several tables in turn.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_steel_joints_design_ratios_by_design_situation_row[] get_results_for_steel_joints_design_ratios_by_design_situation(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_design_ratios_by_design_situationRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_design_ratios_by_design_situationRequest();
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_design_ratios_by_design_situationResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_joints_design_ratios_by_design_situation(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Forwards the design ratios by joint request over the shared channel. A faulted channel
        /// makes this call throw, just like every other method in this client.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_design_ratios_by_jointResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_joints_design_ratios_by_joint(Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_design_ratios_by_jointRequest request) {
            return base.Channel.get_results_for_steel_joints_design_ratios_by_joint(request);
        }
        
        /// <summary>
        /// Returns results_for_steel_joints_design_ratios_by_joint_row entries. An empty input
        /// array still produces a request and a round trip, because no early return exists for zero
        /// locations.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_steel_joints_design_ratios_by_joint_row[] get_results_for_steel_joints_design_ratios_by_joint(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_design_ratios_by_jointRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_design_ratios_by_jointRequest();
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_design_ratios_by_jointResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_joints_design_ratios_by_joint(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Passes the by-loading ratio request to base.Channel with no changes.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_design_ratios_by_loadingResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_joints_design_ratios_by_loading(Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_design_ratios_by_loadingRequest request) {
            return base.Channel.get_results_for_steel_joints_design_ratios_by_loading(request);
        }
        
        /// <summary>
        /// Design ratios grouped by loading come back as the response's value array. A null value
        /// is handed on to the caller unchanged.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_steel_joints_design_ratios_by_loading_row[] get_results_for_steel_joints_design_ratios_by_loading(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_design_ratios_by_loadingRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_design_ratios_by_loadingRequest();
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_design_ratios_by_loadingResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_joints_design_ratios_by_loading(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for design ratios by node. It can be reached only by casting the client
        /// to IRfemModel, as the wrapper below does.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_design_ratios_by_nodeResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_joints_design_ratios_by_node(Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_design_ratios_by_nodeRequest request) {
            return base.Channel.get_results_for_steel_joints_design_ratios_by_node(request);
        }
        
        /// <summary>
        /// Builds the by-node request, sends it, and returns value. Each call is independent, and
        /// no earlier query has to be made first.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_steel_joints_design_ratios_by_node_row[] get_results_for_steel_joints_design_ratios_by_node(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_design_ratios_by_nodeRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_design_ratios_by_nodeRequest();
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_design_ratios_by_nodeResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_joints_design_ratios_by_node(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Forwards the preliminary design request to the channel and returns the typed response.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_preliminary_designResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_joints_preliminary_design(Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_preliminary_designRequest request) {
            return base.Channel.get_results_for_steel_joints_preliminary_design(request);
        }
        
        /// <summary>
        /// Returns preliminary design rows for the locations given. The call blocks the current
        /// thread until the reply arrives or a timeout or fault is raised.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_steel_joints_preliminary_design_row[] get_results_for_steel_joints_preliminary_design(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_preliminary_designRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_preliminary_designRequest();
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_preliminary_designResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_joints_preliminary_design(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Sends the stiffness analysis results request over base.Channel without inspecting it.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_stiffness_analysis_resultsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_joints_stiffness_analysis_results(Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_stiffness_analysis_resultsRequest request) {
            return base.Channel.get_results_for_steel_joints_stiffness_analysis_results(request);
        }
        
        /// <summary>
        /// Packs object_locations, calls through the interface cast, and unwraps the rows of
        /// results_for_steel_joints_stiffness_analysis_results_row. Exceptions from the channel are
        /// not caught, so no partial array is ever returned.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_steel_joints_stiffness_analysis_results_row[] get_results_for_steel_joints_stiffness_analysis_results(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_stiffness_analysis_resultsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_stiffness_analysis_resultsRequest();
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_stiffness_analysis_resultsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_joints_stiffness_analysis_results(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Channel pass-through for stiffness classification. It is kept explicit so that it
        /// satisfies the IRfemModel member without appearing on the class's public surface.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_stiffness_classificationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_joints_stiffness_classification(Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_stiffness_classificationRequest request) {
            return base.Channel.get_results_for_steel_joints_stiffness_classification(request);
        }
        
        /// <summary>
        /// Returns stiffness classification rows. Because the caller's array goes into the request
        /// by reference, the request and the caller see one array object for the length of the
        /// call.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_steel_joints_stiffness_classification_row[] get_results_for_steel_joints_stiffness_classification(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_stiffness_classificationRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_stiffness_classificationRequest();
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_steel_joints_stiffness_classificationResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_joints_stiffness_classification(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Forwards the deep-beam governing internal forces request to the channel and returns its
        /// response message.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_deep_beamResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_governing_internal_forces_by_deep_beam(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_deep_beamRequest request) {
            return base.Channel.get_results_for_stress_analysis_governing_internal_forces_by_deep_beam(request);
        }
        
        /// <summary>
        /// Fetches governing internal forces by deep beam. Rows are returned in the service's
        /// order, and nothing here merges, sorts or removes duplicates.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_stress_analysis_governing_internal_forces_by_deep_beam_row[] get_results_for_stress_analysis_governing_internal_forces_by_deep_beam(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_deep_beamRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_deep_beamRequest();
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_deep_beamResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_governing_internal_forces_by_deep_beam(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Sends the deep-beam ends request unaltered over base.Channel.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_deep_beam_endsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_governing_internal_forces_by_deep_beam_ends(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_deep_beam_endsRequest request) {
            return base.Channel.get_results_for_stress_analysis_governing_internal_forces_by_deep_beam_ends(request);
        }
        
        /// <summary>
        /// Uses a request and row type separate from the deep-beam query above, so its rows cannot
        /// stand in for that query's rows. Otherwise the wrap, send and unwrap steps are the same.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_stress_analysis_governing_internal_forces_by_deep_beam_ends_row[] get_results_for_stress_analysis_governing_internal_forces_by_deep_beam_ends(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_deep_beam_endsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_deep_beam_endsRequest();
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_deep_beam_endsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_governing_internal_forces_by_deep_beam_ends(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Forwards governing internal forces by member. Like every other explicit member here, it
        /// adds no behavior beyond the channel call.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_memberResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_governing_internal_forces_by_member(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_memberRequest request) {
            return base.Channel.get_results_for_stress_analysis_governing_internal_forces_by_member(request);
        }
        
        /// <summary>
        /// Returns results_for_stress_analysis_governing_internal_forces_by_member_row entries for
        /// the given locations. A null input array is passed on, and what follows is decided by the
        /// service.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_stress_analysis_governing_internal_forces_by_member_row[] get_results_for_stress_analysis_governing_internal_forces_by_member(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_memberRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_memberRequest();
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_memberResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_governing_internal_forces_by_member(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Passes the member-ends governing forces request to the channel.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_member_endsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_governing_internal_forces_by_member_ends(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_member_endsRequest request) {
            return base.Channel.get_results_for_stress_analysis_governing_internal_forces_by_member_ends(request);
        }
        
        /// <summary>
        /// Wraps, sends and unwraps the member-ends query. Callers that need both whole-member and
        /// member-end results make two separate calls, each with its own round trip.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_stress_analysis_governing_internal_forces_by_member_ends_row[] get_results_for_stress_analysis_governing_internal_forces_by_member_ends(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_member_endsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_member_endsRequest();
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_member_endsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_governing_internal_forces_by_member_ends(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Channel forwarding for the representative-member governing forces request.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_member_representativeResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_governing_internal_forces_by_member_representative(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_member_representativeRequest request) {
            return base.Channel.get_results_for_stress_analysis_governing_internal_forces_by_member_representative(request);
        }
        
        /// <summary>
        /// Returns representative-member rows from the response's value field. No field other than
        /// object_locations is set on the request, so any other request members keep their default
        /// values.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_stress_analysis_governing_internal_forces_by_member_representative_row[] get_results_for_stress_analysis_governing_internal_forces_by_member_representative(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_member_representativeRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_member_representativeRequest();
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_member_representativeResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_governing_internal_forces_by_member_representative(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Sends the representative-member ends request through base.Channel and returns the reply
        /// as is.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_member_representative_endsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_governing_internal_forces_by_member_representative_ends(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_member_representative_endsRequest request) {
            return base.Channel.get_results_for_stress_analysis_governing_internal_forces_by_member_representative_ends(request);
        }
        
        /// <summary>
        /// Fetches governing forces at representative-member ends. Each call creates its own
        /// request and shares nothing with other calls except the client's channel.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_stress_analysis_governing_internal_forces_by_member_representative_ends_row[] get_results_for_stress_analysis_governing_internal_forces_by_member_representative_ends(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_member_representative_endsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_member_representative_endsRequest();
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_member_representative_endsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_governing_internal_forces_by_member_representative_ends(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Forwards the member-set governing forces request.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_member_setResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_governing_internal_forces_by_member_set(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_member_setRequest request) {
            return base.Channel.get_results_for_stress_analysis_governing_internal_forces_by_member_set(request);
        }
        
        /// <summary>
        /// Returns results_for_stress_analysis_governing_internal_forces_by_member_set_row entries.
        /// The input type matches the by-member wrapper, so only the method chosen decides the
        /// grouping that is asked for.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_stress_analysis_governing_internal_forces_by_member_set_row[] get_results_for_stress_analysis_governing_internal_forces_by_member_set(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_member_setRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_member_setRequest();
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_member_setResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_governing_internal_forces_by_member_set(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Passes the member-set ends request to the channel without touching it.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_member_set_endsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_governing_internal_forces_by_member_set_ends(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_member_set_endsRequest request) {
            return base.Channel.get_results_for_stress_analysis_governing_internal_forces_by_member_set_ends(request);
        }
        
        /// <summary>
        /// Packs object_locations into the member-set ends request and returns value. Exceptions
        /// raised on the channel propagate, and nothing is returned in that case.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_stress_analysis_governing_internal_forces_by_member_set_ends_row[] get_results_for_stress_analysis_governing_internal_forces_by_member_set_ends(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_member_set_endsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_member_set_endsRequest();
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_member_set_endsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_governing_internal_forces_by_member_set_ends(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Channel pass-through for governing forces by representative member set.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_member_set_representativeResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_governing_internal_forces_by_member_set_representative(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_member_set_representativeRequest request) {
            return base.Channel.get_results_for_stress_analysis_governing_internal_forces_by_member_set_representative(request);
        }
        
        /// <summary>
        /// Returns representative member-set rows. This wrapper keeps no reference to the request
        /// or the response after it returns.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_stress_analysis_governing_internal_forces_by_member_set_representative_row[] get_results_for_stress_analysis_governing_internal_forces_by_member_set_representative(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_member_set_representativeRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_member_set_representativeRequest();
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_member_set_representativeResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_governing_internal_forces_by_member_set_representative(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Forwards the representative member-set ends request over base.Channel.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_member_set_representative_endsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_governing_internal_forces_by_member_set_representative_ends(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_member_set_representative_endsRequest request) {
            return base.Channel.get_results_for_stress_analysis_governing_internal_forces_by_member_set_representative_ends(request);
        }
        
        /// <summary>
        /// Wraps, sends and unwraps the representative member-set ends query. The row type in its
        /// signature has to match the value field of the response type, or the return statement
        /// fails to compile.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_stress_analysis_governing_internal_forces_by_member_set_representative_ends_row[] get_results_for_stress_analysis_governing_internal_forces_by_member_set_representative_ends(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_member_set_representative_endsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_member_set_representative_endsRequest();
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_member_set_representative_endsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_governing_internal_forces_by_member_set_representative_ends(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Sends the shear-wall governing forces request to the channel and returns the response
        /// message.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_shear_wallResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_governing_internal_forces_by_shear_wall(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_shear_wallRequest request) {
            return base.Channel.get_results_for_stress_analysis_governing_internal_forces_by_shear_wall(request);
        }
        
        /// <summary>
        /// Returns results_for_stress_analysis_governing_internal_forces_by_shear_wall_row entries.
        /// An empty array still triggers a full round trip.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_stress_analysis_governing_internal_forces_by_shear_wall_row[] get_results_for_stress_analysis_governing_internal_forces_by_shear_wall(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_shear_wallRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_shear_wallRequest();
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_shear_wallResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_governing_internal_forces_by_shear_wall(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Passes the shear-wall ends request unaltered to base.Channel.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_shear_wall_endsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_governing_internal_forces_by_shear_wall_ends(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_shear_wall_endsRequest request) {
            return base.Channel.get_results_for_stress_analysis_governing_internal_forces_by_shear_wall_ends(request);
        }
        
        /// <summary>
        /// Fetches governing forces at shear-wall ends, a separate table from the whole-wall query
        /// above, with its own request and row types.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_stress_analysis_governing_internal_forces_by_shear_wall_ends_row[] get_results_for_stress_analysis_governing_internal_forces_by_shear_wall_ends(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_shear_wall_endsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_shear_wall_endsRequest();
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_shear_wall_endsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_governing_internal_forces_by_shear_wall_ends(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Forwards the by-surface governing forces request.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_surfaceResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_governing_internal_forces_by_surface(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_surfaceRequest request) {
            return base.Channel.get_results_for_stress_analysis_governing_internal_forces_by_surface(request);
        }
        
        /// <summary>
        /// Returns governing internal force rows by surface for the given locations. The order and
        /// count of rows are set by the service.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_stress_analysis_governing_internal_forces_by_surface_row[] get_results_for_stress_analysis_governing_internal_forces_by_surface(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_surfaceRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_surfaceRequest();
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_surfaceResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_governing_internal_forces_by_surface(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Channel pass-through for the surface-set governing forces request.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_surface_setResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_governing_internal_forces_by_surface_set(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_surface_setRequest request) {
            return base.Channel.get_results_for_stress_analysis_governing_internal_forces_by_surface_set(request);
        }
        
        /// <summary>
        /// Wraps, sends and unwraps the surface-set query. It blocks until the reply arrives or the
        /// binding's timeout raises an exception.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_stress_analysis_governing_internal_forces_by_surface_set_row[] get_results_for_stress_analysis_governing_internal_forces_by_surface_set(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_surface_setRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_surface_setRequest();
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_internal_forces_by_surface_setResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_governing_internal_forces_by_surface_set(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Forwards the governing loading request and returns its typed response.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_loadingResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_governing_loading(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_loadingRequest request) {
            return base.Channel.get_results_for_stress_analysis_governing_loading(request);
        }
        
        /// <summary>
        /// Returns results_for_stress_analysis_governing_loading_row entries. The caller's array is
        /// neither read nor changed here; it is only passed along.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_stress_analysis_governing_loading_row[] get_results_for_stress_analysis_governing_loading(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_loadingRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_loadingRequest();
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_loadingResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_governing_loading(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Sends the solid governing stresses request through base.Channel without changes.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_stresses_by_solidResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_governing_stresses_by_solid(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_stresses_by_solidRequest request) {
            return base.Channel.get_results_for_stress_analysis_governing_stresses_by_solid(request);
        }
        
        /// <summary>
        /// Fetches governing stresses by solid. Unlike the internal-force queries above, it returns
        /// results_for_stress_analysis_governing_stresses_by_solid_row entries.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_stress_analysis_governing_stresses_by_solid_row[] get_results_for_stress_analysis_governing_stresses_by_solid(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_stresses_by_solidRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_stresses_by_solidRequest();
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_stresses_by_solidResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_governing_stresses_by_solid(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Passes the solid-set governing stresses request to the channel.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_stresses_by_solid_setResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_governing_stresses_by_solid_set(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_stresses_by_solid_setRequest request) {
            return base.Channel.get_results_for_stress_analysis_governing_stresses_by_solid_set(request);
        }
        
        /// <summary>
        /// Packs object_locations into the solid-set request and returns the value array. A null
        /// value from the service reaches the caller unchanged.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_stress_analysis_governing_stresses_by_solid_set_row[] get_results_for_stress_analysis_governing_stresses_by_solid_set(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_stresses_by_solid_setRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_stresses_by_solid_setRequest();
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_governing_stresses_by_solid_setResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_stress_analysis_governing_stresses_by_solid_set(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Forwards the stress analysis errors-and-warnings overview request to base.Channel and
        /// returns the response message. Like the other explicit members, it can be called only
        /// through an IRfemModel reference, so callers must cast the client to the interface and
        /// build the request object themselves.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_overview_errors_and_warningsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_overview_errors_and_warnings(Zennefen.WS.Rfem6.Model.get_results_for_stress_analysis_overview_errors_and_warningsRequest request) {
            return base.Channel.get_results_for_stress_analysis_overview_errors_and_warnings(request);
        }
    }
}
