/*
 * Exposes RFEM result queries as typed calls on a WCF client proxy, and nearly every query kind
 * appears as a pair of members. The first member of a pair is an explicit IRfemModel
 * implementation. It takes the message-contract request object and passes it unchanged to
 * base.Channel, the channel that ClientBase<IRfemModel> builds from its endpoint setup. The second
 * is a public overload with the same name that takes plain arguments, packs them into a new
 * request, calls the explicit member through a cast to IRfemModel, and returns the response's
 * value array. The shown members keep no state beyond what ClientBase holds, so they need no call
 * order among themselves, and each call is one blocking round trip.
 */
namespace Zennefen.WS.Rfem6.Model {
    public partial class RfemModelClient : System.ServiceModel.ClientBase<IRfemModel>, IRfemModel {
        /// <summary>
        /// Entry point for callers holding plain arguments: it wraps object_locations in a new
        /// request and returns the rows found in the response's value. The cast on the return line
        /// is required because an explicit interface member cannot be called on this directly. It
        /// routes the call into the request-taking IRfemModel member rather than back into this
        /// overload.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_concrete_foundations_not_covered_reinforcement_by_foundation_row[] get_results_for_concrete_foundations_not_covered_reinforcement_by_foundation(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            // A fresh request is built on every call, so no request object is shared between calls
            // or threads.
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_foundations_not_covered_reinforcement_by_foundationRequest request = new Zennefen.WS.Rfem6.Model.get_results_for_concrete_foundations_not_covered_reinforcement_by_foundationRequest();
            // The parameter array is placed in the request as given; the method never reads or
            // changes its elements.
            request.object_locations = object_locations;
            // The rows array comes back exactly as the response holds it; nothing here filters or
            // checks it, so an empty or null value reaches the caller unchanged.
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_foundations_not_covered_reinforcement_by_foundation(request).value;
        }
        
        /// <summary>
        /// EditorBrowsableState.Advanced hides this member from IntelliSense in editors that honor
        /// the attribute. Being an explicit IRfemModel implementation, it is reachable only through
        /// an interface-typed reference, such as the cast in the overload below.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_concrete_foundations_not_covered_reinforcement_by_nodeResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_foundations_not_covered_reinforcement_by_node(Zennefen.WS.Rfem6.Model.get_results_for_concrete_foundations_not_covered_reinforcement_by_nodeRequest request) {
            // Hands the request object to the channel unchanged. Transport failures, timeouts and
            // service faults surface from this call as WCF exceptions such as
            // CommunicationException, TimeoutException or FaultException, and nothing in this
            // class catches them.
            return base.Channel.get_results_for_concrete_foundations_not_covered_reinforcement_by_node(request);
        }
        
        /// <summary>
        /// Takes the same single argument as the by_foundation overload and differs only in the
        /// request and row types; an empty or null object_locations array is passed on as it is,
        /// with no validation on this side.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_concrete_foundations_not_covered_reinforcement_by_node_row[] get_results_for_concrete_foundations_not_covered_reinforcement_by_node(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_foundations_not_covered_reinforcement_by_nodeRequest request = new Zennefen.WS.Rfem6.Model.get_results_for_concrete_foundations_not_covered_reinforcement_by_nodeRequest();
            // object_locations is the only input this kind of query carries in the request built
            // here.
            request.object_locations = object_locations;
            // Routing through the interface keeps one path to the channel, so both entry points
            // for this query send identical messages.
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_foundations_not_covered_reinforcement_by_node(request).value;
        }
        
        /// <summary>
        /// Returns the full response message rather than rows; callers that use this member
        /// directly must read value themselves.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_concrete_foundations_overview_errors_and_warningsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_foundations_overview_errors_and_warnings(Zennefen.WS.Rfem6.Model.get_results_for_concrete_foundations_overview_errors_and_warningsRequest request) {
            // No retry happens on failure; once a WCF channel has faulted, further calls through
            // it fail, and the client instance has to be replaced.
            return base.Channel.get_results_for_concrete_foundations_overview_errors_and_warnings(request);
        }
        
        /// <summary>
        /// Takes object_locations and returns an errors-and-warnings row array; the row type is
        /// fixed by the response contract, not by anything computed here.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_concrete_foundations_overview_errors_and_warnings_row[] get_results_for_concrete_foundations_overview_errors_and_warnings(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_foundations_overview_errors_and_warningsRequest request = new Zennefen.WS.Rfem6.Model.get_results_for_concrete_foundations_overview_errors_and_warningsRequest();
            request.object_locations = object_locations;
            // Reads value on the response returned by the explicit member, which hands back the
            // channel's response object itself.
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_foundations_overview_errors_and_warnings(request).value;
        }
        
        /// <summary>
        /// Explicit counterpart for the not_valid_deactivated query; like its neighbours it adds no
        /// behaviour of its own beyond forwarding.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_concrete_foundations_overview_not_valid_deactivatedResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_foundations_overview_not_valid_deactivated(Zennefen.WS.Rfem6.Model.get_results_for_concrete_foundations_overview_not_valid_deactivatedRequest request) {
            return base.Channel.get_results_for_concrete_foundations_overview_not_valid_deactivated(request);
        }
        
        /// <summary>
        /// Builds and sends one request per call; results are not cached, so repeating the call
        /// with the same object_locations asks the service again.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_concrete_foundations_overview_not_valid_deactivated_row[] get_results_for_concrete_foundations_overview_not_valid_deactivated(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_foundations_overview_not_valid_deactivatedRequest request = new Zennefen.WS.Rfem6.Model.get_results_for_concrete_foundations_overview_not_valid_deactivatedRequest();
            request.object_locations = object_locations;
            // The cast to IRfemModel binds by the request's parameter type, so it selects the
            // explicit member for this query and cannot recurse into this method.
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_foundations_overview_not_valid_deactivated(request).value;
        }
        
        /// <summary>
        /// Forwarder for the provided-reinforcement-by-foundation request; the message goes to the
        /// channel exactly as received from the public overload or from an external IRfemModel
        /// caller.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_concrete_foundations_provided_reinforcement_by_foundationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_foundations_provided_reinforcement_by_foundation(Zennefen.WS.Rfem6.Model.get_results_for_concrete_foundations_provided_reinforcement_by_foundationRequest request) {
            return base.Channel.get_results_for_concrete_foundations_provided_reinforcement_by_foundation(request);
        }
        
        /// <summary>
        /// Paired with the by_node variant below: both take only object_locations and each returns
        /// its own row type, so results of the two cannot be mixed in one array.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_concrete_foundations_provided_reinforcement_by_foundation_row[] get_results_for_concrete_foundations_provided_reinforcement_by_foundation(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_foundations_provided_reinforcement_by_foundationRequest request = new Zennefen.WS.Rfem6.Model.get_results_for_concrete_foundations_provided_reinforcement_by_foundationRequest();
            request.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_foundations_provided_reinforcement_by_foundation(request).value;
        }
        
        /// <summary>
        /// Synchronous: the calling thread blocks until the channel returns the response or throws.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_concrete_foundations_provided_reinforcement_by_nodeResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_foundations_provided_reinforcement_by_node(Zennefen.WS.Rfem6.Model.get_results_for_concrete_foundations_provided_reinforcement_by_nodeRequest request) {
            return base.Channel.get_results_for_concrete_foundations_provided_reinforcement_by_node(request);
        }
        
        /// <summary>
        /// The overloads are told apart by parameter list: this one takes an object_location array,
        /// while the explicit member takes the request type.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_concrete_foundations_provided_reinforcement_by_node_row[] get_results_for_concrete_foundations_provided_reinforcement_by_node(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_foundations_provided_reinforcement_by_nodeRequest request = new Zennefen.WS.Rfem6.Model.get_results_for_concrete_foundations_provided_reinforcement_by_nodeRequest();
            request.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_foundations_provided_reinforcement_by_node(request).value;
        }
        
        /// <summary>
        /// This is the single place where this query touches base.Channel; the public overload
        /// never calls the channel directly.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_concrete_foundations_required_reinforcement_by_foundationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_foundations_required_reinforcement_by_foundation(Zennefen.WS.Rfem6.Model.get_results_for_concrete_foundations_required_reinforcement_by_foundationRequest request) {
            return base.Channel.get_results_for_concrete_foundations_required_reinforcement_by_foundation(request);
        }
        
        /// <summary>
        /// The caller keeps ownership of object_locations; this method only hands the reference to
        /// the request and never changes the array's contents.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_concrete_foundations_required_reinforcement_by_foundation_row[] get_results_for_concrete_foundations_required_reinforcement_by_foundation(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_foundations_required_reinforcement_by_foundationRequest request = new Zennefen.WS.Rfem6.Model.get_results_for_concrete_foundations_required_reinforcement_by_foundationRequest();
            request.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_foundations_required_reinforcement_by_foundation(request).value;
        }
        
        /// <summary>
        /// Advanced browsability keeps the request/response form out of normal completion lists,
        /// leaving the flat overload as the visible choice for this query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_concrete_foundations_required_reinforcement_by_nodeResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_foundations_required_reinforcement_by_node(Zennefen.WS.Rfem6.Model.get_results_for_concrete_foundations_required_reinforcement_by_nodeRequest request) {
            return base.Channel.get_results_for_concrete_foundations_required_reinforcement_by_node(request);
        }
        
        /// <summary>
        /// Last of the foundation queries; several of the queries that follow also need a loading
        /// selection.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_concrete_foundations_required_reinforcement_by_node_row[] get_results_for_concrete_foundations_required_reinforcement_by_node(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_concrete_foundations_required_reinforcement_by_nodeRequest request = new Zennefen.WS.Rfem6.Model.get_results_for_concrete_foundations_required_reinforcement_by_nodeRequest();
            request.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_foundations_required_reinforcement_by_node(request).value;
        }
        
        /// <summary>
        /// Forwards the convergence-diagrams request, which for this kind also carries loading
        /// fields set by the overload below.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_convergence_diagramsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_convergence_diagrams(Zennefen.WS.Rfem6.Model.get_results_for_convergence_diagramsRequest request) {
            return base.Channel.get_results_for_convergence_diagrams(request);
        }
        
        /// <summary>
        /// Unlike the foundation queries above, this kind also needs loading_type and loading_no,
        /// which are copied into the request along with object_locations. For example, a call with
        /// loading_no 4 sends a request whose loading_no is 4 and whose loading_type is whatever
        /// case_object_types value the caller passed. No check here ties the number to an existing
        /// loading.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.convergence_diagrams_row[] get_results_for_convergence_diagrams(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_convergence_diagramsRequest request = new Zennefen.WS.Rfem6.Model.get_results_for_convergence_diagramsRequest();
            // loading_type and loading_no are copied in as given; no range check runs here, so
            // zero or negative numbers are sent to the service as they are.
            request.loading_type = loading_type;
            request.loading_no = loading_no;
            // object_locations is set last, but the order of the three assignments has no effect,
            // since all are complete before the single call below.
            request.object_locations = object_locations;
            // One call sends exactly one request carrying the two loading arguments given, and
            // returns the convergence-diagram rows from value.
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_convergence_diagrams(request).value;
        }
        
        /// <summary>
        /// Explicit member for critical load factors; the cast in the overload below reaches it
        /// with a request already holding loading_type, loading_no and object_locations.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_critical_load_factorsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_critical_load_factors(Zennefen.WS.Rfem6.Model.get_results_for_critical_load_factorsRequest request) {
            return base.Channel.get_results_for_critical_load_factors(request);
        }
        
        /// <summary>
        /// Same three-argument shape as the convergence query. For instance, a call with loading_no
        /// 2 sends loading_no 2 alongside the given loading_type and locations, and returns the
        /// critical_load_factors_row array from the response.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.critical_load_factors_row[] get_results_for_critical_load_factors(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_critical_load_factorsRequest request = new Zennefen.WS.Rfem6.Model.get_results_for_critical_load_factorsRequest();
            request.loading_type = loading_type;
            request.loading_no = loading_no;
            request.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_critical_load_factors(request).value;
        }
        
        /// <summary>
        /// Forwarder for the point-coordinates request; it adds no checks and no conversion.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_cutting_pattern_analysis_point_coordinatesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_cutting_pattern_analysis_point_coordinates(Zennefen.WS.Rfem6.Model.get_results_for_cutting_pattern_analysis_point_coordinatesRequest request) {
            return base.Channel.get_results_for_cutting_pattern_analysis_point_coordinates(request);
        }
        
        /// <summary>
        /// Three-argument cutting-pattern query. The with_allowances variant below takes identical
        /// arguments but a different request type, so the two are separate contract operations that
        /// differ in which response is returned.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.cutting_pattern_analysis_point_coordinates_row[] get_results_for_cutting_pattern_analysis_point_coordinates(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_cutting_pattern_analysis_point_coordinatesRequest request = new Zennefen.WS.Rfem6.Model.get_results_for_cutting_pattern_analysis_point_coordinatesRequest();
            request.loading_type = loading_type;
            request.loading_no = loading_no;
            request.object_locations = object_locations;
            // The interface cast resolves on the request type, which is why two members with the
            // same name never call each other here.
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_cutting_pattern_analysis_point_coordinates(request).value;
        }
        
        /// <summary>
        /// Forwards the with_allowances request unchanged; its response type differs from the plain
        /// point-coordinates query, so the two cannot be swapped without changing the row type
        /// callers receive.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_cutting_pattern_analysis_point_coordinates_with_allowancesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_cutting_pattern_analysis_point_coordinates_with_allowances(Zennefen.WS.Rfem6.Model.get_results_for_cutting_pattern_analysis_point_coordinates_with_allowancesRequest request) {
            return base.Channel.get_results_for_cutting_pattern_analysis_point_coordinates_with_allowances(request);
        }
        
        /// <summary>
        /// Takes the same loading arguments as the plain point-coordinates query; callers choosing
        /// between the two pick only the operation, not a different set of inputs.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.cutting_pattern_analysis_point_coordinates_with_allowances_row[] get_results_for_cutting_pattern_analysis_point_coordinates_with_allowances(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_cutting_pattern_analysis_point_coordinates_with_allowancesRequest request = new Zennefen.WS.Rfem6.Model.get_results_for_cutting_pattern_analysis_point_coordinates_with_allowancesRequest();
            request.loading_type = loading_type;
            request.loading_no = loading_no;
            request.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_cutting_pattern_analysis_point_coordinates_with_allowances(request).value;
        }
        
        /// <summary>
        /// Channel forwarder for cutting-pattern statistics; any exception from the channel
        /// propagates to the public overload and from there to its caller.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_cutting_pattern_analysis_statisticsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_cutting_pattern_analysis_statistics(Zennefen.WS.Rfem6.Model.get_results_for_cutting_pattern_analysis_statisticsRequest request) {
            return base.Channel.get_results_for_cutting_pattern_analysis_statistics(request);
        }
        
        /// <summary>
        /// Third cutting-pattern query with the same inputs; a caller wanting both coordinates and
        /// statistics for one loading makes separate calls, each a round trip.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.cutting_pattern_analysis_statistics_row[] get_results_for_cutting_pattern_analysis_statistics(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_cutting_pattern_analysis_statisticsRequest request = new Zennefen.WS.Rfem6.Model.get_results_for_cutting_pattern_analysis_statisticsRequest();
            request.loading_type = loading_type;
            request.loading_no = loading_no;
            request.object_locations = object_locations;
            // value holds the statistics rows; the method adds nothing computed on this side.
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_cutting_pattern_analysis_statistics(request).value;
        }
        
        /// <summary>
        /// Effective-lengths-and-critical-loads query grouped by eigenvector; the request arrives
        /// with loading fields already set by the overload.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_effective_lengths_and_critical_loads_by_eigenvectorResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_effective_lengths_and_critical_loads_by_eigenvector(Zennefen.WS.Rfem6.Model.get_results_for_effective_lengths_and_critical_loads_by_eigenvectorRequest request) {
            return base.Channel.get_results_for_effective_lengths_and_critical_loads_by_eigenvector(request);
        }
        
        /// <summary>
        /// Takes loading_type, loading_no and object_locations; the by_member variant below uses
        /// the same arguments and differs only in request and row types.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.effective_lengths_and_critical_loads_by_eigenvector_row[] get_results_for_effective_lengths_and_critical_loads_by_eigenvector(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_effective_lengths_and_critical_loads_by_eigenvectorRequest request = new Zennefen.WS.Rfem6.Model.get_results_for_effective_lengths_and_critical_loads_by_eigenvectorRequest();
            request.loading_type = loading_type;
            request.loading_no = loading_no;
            request.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_effective_lengths_and_critical_loads_by_eigenvector(request).value;
        }
        
        /// <summary>
        /// Forwards the by_member request; as with every explicit member here, the response is
        /// returned whole and unwrapping is left to the caller.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_effective_lengths_and_critical_loads_by_memberResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_effective_lengths_and_critical_loads_by_member(Zennefen.WS.Rfem6.Model.get_results_for_effective_lengths_and_critical_loads_by_memberRequest request) {
            return base.Channel.get_results_for_effective_lengths_and_critical_loads_by_member(request);
        }
        
        /// <summary>
        /// By-member form of the effective-lengths query, built the same way: one new request,
        /// three assignments, one channel round trip through the interface.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.effective_lengths_and_critical_loads_by_member_row[] get_results_for_effective_lengths_and_critical_loads_by_member(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_effective_lengths_and_critical_loads_by_memberRequest request = new Zennefen.WS.Rfem6.Model.get_results_for_effective_lengths_and_critical_loads_by_memberRequest();
            request.loading_type = loading_type;
            request.loading_no = loading_no;
            request.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_effective_lengths_and_critical_loads_by_member(request).value;
        }
        
        /// <summary>
        /// Start of the eigenvector queries, one per object kind; each forwarder is the same
        /// one-line channel call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_eigenvectors_by_memberResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_eigenvectors_by_member(Zennefen.WS.Rfem6.Model.get_results_for_eigenvectors_by_memberRequest request) {
            return base.Channel.get_results_for_eigenvectors_by_member(request);
        }
        
        /// <summary>
        /// None of the three arguments are checked against each other: a loading_no that does not
        /// belong to the given loading_type is still sent as it is.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.eigenvectors_by_member_row[] get_results_for_eigenvectors_by_member(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_eigenvectors_by_memberRequest request = new Zennefen.WS.Rfem6.Model.get_results_for_eigenvectors_by_memberRequest();
            request.loading_type = loading_type;
            request.loading_no = loading_no;
            request.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_eigenvectors_by_member(request).value;
        }
        
        /// <summary>
        /// Node-level eigenvector forwarder; hidden from ordinary completion lists like the other
        /// request-taking members.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_eigenvectors_by_nodeResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_eigenvectors_by_node(Zennefen.WS.Rfem6.Model.get_results_for_eigenvectors_by_nodeRequest request) {
            return base.Channel.get_results_for_eigenvectors_by_node(request);
        }
        
        /// <summary>
        /// Example: get_results_for_eigenvectors_by_node(t, 1, locs) yields a request with
        /// loading_type t, loading_no 1 and object_locations locs, and returns that response's
        /// value.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.eigenvectors_by_node_row[] get_results_for_eigenvectors_by_node(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_eigenvectors_by_nodeRequest request = new Zennefen.WS.Rfem6.Model.get_results_for_eigenvectors_by_nodeRequest();
            request.loading_type = loading_type;
            request.loading_no = loading_no;
            request.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_eigenvectors_by_node(request).value;
        }
        
        /// <summary>
        /// Forwards the eigenvectors-by-solid request without inspecting it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_eigenvectors_by_solidResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_eigenvectors_by_solid(Zennefen.WS.Rfem6.Model.get_results_for_eigenvectors_by_solidRequest request) {
            return base.Channel.get_results_for_eigenvectors_by_solid(request);
        }
        
        /// <summary>
        /// Solid-level variant with the same three inputs; each object kind has its own operation,
        /// so results for nodes, members, solids and surfaces need four calls.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.eigenvectors_by_solid_row[] get_results_for_eigenvectors_by_solid(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_eigenvectors_by_solidRequest request = new Zennefen.WS.Rfem6.Model.get_results_for_eigenvectors_by_solidRequest();
            request.loading_type = loading_type;
            request.loading_no = loading_no;
            request.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_eigenvectors_by_solid(request).value;
        }
        
        /// <summary>
        /// Surface eigenvector forwarder; a faulted state of the underlying channel shows up here,
        /// before the public overload reads value.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_eigenvectors_by_surfaceResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_eigenvectors_by_surface(Zennefen.WS.Rfem6.Model.get_results_for_eigenvectors_by_surfaceRequest request) {
            return base.Channel.get_results_for_eigenvectors_by_surface(request);
        }
        
        /// <summary>
        /// Last of the loading-dependent queries in this class; every query after it goes back to
        /// object_locations as the only argument.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.eigenvectors_by_surface_row[] get_results_for_eigenvectors_by_surface(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_eigenvectors_by_surfaceRequest request = new Zennefen.WS.Rfem6.Model.get_results_for_eigenvectors_by_surfaceRequest();
            request.loading_type = loading_type;
            request.loading_no = loading_no;
            request.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_eigenvectors_by_surface(request).value;
        }
        
        /// <summary>
        /// Glass design ratio queries for solids begin here; their requests carry no loading fields
        /// set by this client.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_solids_by_construction_stageResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_glass_design_design_ratios_solids_by_construction_stage(Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_solids_by_construction_stageRequest request) {
            return base.Channel.get_results_for_glass_design_design_ratios_solids_by_construction_stage(request);
        }
        
        /// <summary>
        /// Only object_locations is taken, so the by_construction_stage form is chosen by calling
        /// this operation, not by an argument.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_glass_design_design_ratios_solids_by_construction_stage_row[] get_results_for_glass_design_design_ratios_solids_by_construction_stage(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_solids_by_construction_stageRequest request = new Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_solids_by_construction_stageRequest();
            request.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_glass_design_design_ratios_solids_by_construction_stage(request).value;
        }
        
        /// <summary>
        /// Forwards the by_design_situation request unchanged to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_solids_by_design_situationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_glass_design_design_ratios_solids_by_design_situation(Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_solids_by_design_situationRequest request) {
            return base.Channel.get_results_for_glass_design_design_ratios_solids_by_design_situation(request);
        }
        
        /// <summary>
        /// One of eight solids ratio queries (construction stage, design situation, loading,
        /// location, material, solid, solid set, surface). All share the object_locations-only
        /// signature and differ only in request and row types.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_glass_design_design_ratios_solids_by_design_situation_row[] get_results_for_glass_design_design_ratios_solids_by_design_situation(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_solids_by_design_situationRequest request = new Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_solids_by_design_situationRequest();
            request.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_glass_design_design_ratios_solids_by_design_situation(request).value;
        }
        
        /// <summary>
        /// Despite by_loading in its name, this query's request gets no loading_type or loading_no
        /// here; only object_locations is set.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_solids_by_loadingResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_glass_design_design_ratios_solids_by_loading(Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_solids_by_loadingRequest request) {
            return base.Channel.get_results_for_glass_design_design_ratios_solids_by_loading(request);
        }
        
        public Zennefen.WS.Rfem6.Model.results_for_glass_design_design_ratios_solids_by_loading_row[] get_results_for_glass_design_design_ratios_solids_by_loading(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_solids_by_loadingRequest request = new Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_solids_by_loadingRequest();
            request.object_locations = object_locations;
            // Returns the by_loading rows; an exception from the channel leaves no partial result,
            // since value is read only after the call returns.
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_glass_design_design_ratios_solids_by_loading(request).value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_solids_by_locationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_glass_design_design_ratios_solids_by_location(Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_solids_by_locationRequest request) {
            return base.Channel.get_results_for_glass_design_design_ratios_solids_by_location(request);
        }
        
        /// <summary>
        /// Builds a new request for the by_location operation; nothing from earlier calls, such as
        /// previous object_locations, carries over.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_glass_design_design_ratios_solids_by_location_row[] get_results_for_glass_design_design_ratios_solids_by_location(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_solids_by_locationRequest request = new Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_solids_by_locationRequest();
            request.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_glass_design_design_ratios_solids_by_location(request).value;
        }
        
        /// <summary>
        /// Material form of the solids ratios; forwarding is direct, with no conversion of the
        /// request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_solids_by_materialResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_glass_design_design_ratios_solids_by_material(Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_solids_by_materialRequest request) {
            return base.Channel.get_results_for_glass_design_design_ratios_solids_by_material(request);
        }
        
        public Zennefen.WS.Rfem6.Model.results_for_glass_design_design_ratios_solids_by_material_row[] get_results_for_glass_design_design_ratios_solids_by_material(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_solids_by_materialRequest request = new Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_solids_by_materialRequest();
            request.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_glass_design_design_ratios_solids_by_material(request).value;
        }
        
        /// <summary>
        /// Forwards the by_solid request; by_solid and by_solid_set below are separate operations
        /// with separate row types.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_solids_by_solidResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_glass_design_design_ratios_solids_by_solid(Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_solids_by_solidRequest request) {
            return base.Channel.get_results_for_glass_design_design_ratios_solids_by_solid(request);
        }
        
        /// <summary>
        /// Per-solid ratio rows for the objects listed in object_locations; passing the same array
        /// to by_solid_set sends it to a different operation.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_glass_design_design_ratios_solids_by_solid_row[] get_results_for_glass_design_design_ratios_solids_by_solid(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_solids_by_solidRequest request = new Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_solids_by_solidRequest();
            request.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_glass_design_design_ratios_solids_by_solid(request).value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_solids_by_solid_setResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_glass_design_design_ratios_solids_by_solid_set(Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_solids_by_solid_setRequest request) {
            return base.Channel.get_results_for_glass_design_design_ratios_solids_by_solid_set(request);
        }
        
        /// <summary>
        /// Follows the same steps as the by_solid overload above; only the request and row types
        /// change.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_glass_design_design_ratios_solids_by_solid_set_row[] get_results_for_glass_design_design_ratios_solids_by_solid_set(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_solids_by_solid_setRequest request = new Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_solids_by_solid_setRequest();
            request.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_glass_design_design_ratios_solids_by_solid_set(request).value;
        }
        
        /// <summary>
        /// Last solids forwarder, for the by_surface grouping.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_solids_by_surfaceResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_glass_design_design_ratios_solids_by_surface(Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_solids_by_surfaceRequest request) {
            return base.Channel.get_results_for_glass_design_design_ratios_solids_by_surface(request);
        }
        
        /// <summary>
        /// Ends the solids ratio group; the surfaces group that follows uses the same
        /// object_locations-only signature.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_glass_design_design_ratios_solids_by_surface_row[] get_results_for_glass_design_design_ratios_solids_by_surface(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_solids_by_surfaceRequest request = new Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_solids_by_surfaceRequest();
            request.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_glass_design_design_ratios_solids_by_surface(request).value;
        }
        
        /// <summary>
        /// Glass design ratio queries for surfaces begin here: eight operations, including by_layer
        /// and by_thickness, which have no solids counterpart in this class.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_by_construction_stageResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_glass_design_design_ratios_surfaces_by_construction_stage(Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_by_construction_stageRequest request) {
            return base.Channel.get_results_for_glass_design_design_ratios_surfaces_by_construction_stage(request);
        }
        
        /// <summary>
        /// The surfaces by_construction_stage query is a different operation from the solids one
        /// above despite the similar name; calling one does not return rows of the other.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_glass_design_design_ratios_surfaces_by_construction_stage_row[] get_results_for_glass_design_design_ratios_surfaces_by_construction_stage(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_by_construction_stageRequest request = new Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_by_construction_stageRequest();
            request.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_glass_design_design_ratios_surfaces_by_construction_stage(request).value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_by_design_situationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_glass_design_design_ratios_surfaces_by_design_situation(Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_by_design_situationRequest request) {
            return base.Channel.get_results_for_glass_design_design_ratios_surfaces_by_design_situation(request);
        }
        
        /// <summary>
        /// Design-situation ratios for surfaces; the array argument goes into the request unchanged
        /// and the rows come back from value.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_glass_design_design_ratios_surfaces_by_design_situation_row[] get_results_for_glass_design_design_ratios_surfaces_by_design_situation(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_by_design_situationRequest request = new Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_by_design_situationRequest();
            request.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_glass_design_design_ratios_surfaces_by_design_situation(request).value;
        }
        
        /// <summary>
        /// Forwards the by_layer request; layer is a grouping that only the surfaces queries offer
        /// here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_by_layerResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_glass_design_design_ratios_surfaces_by_layer(Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_by_layerRequest request) {
            return base.Channel.get_results_for_glass_design_design_ratios_surfaces_by_layer(request);
        }
        
        /// <summary>
        /// Layer rows for the listed objects; an empty object_locations array is sent as it is, and
        /// whatever rows come back for it are returned unchanged.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_glass_design_design_ratios_surfaces_by_layer_row[] get_results_for_glass_design_design_ratios_surfaces_by_layer(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_by_layerRequest request = new Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_by_layerRequest();
            request.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_glass_design_design_ratios_surfaces_by_layer(request).value;
        }
        
        /// <summary>
        /// By-loading forwarder for surfaces; like the solids version, its request holds no loading
        /// number set by this client.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_by_loadingResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_glass_design_design_ratios_surfaces_by_loading(Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_by_loadingRequest request) {
            return base.Channel.get_results_for_glass_design_design_ratios_surfaces_by_loading(request);
        }
        
        public Zennefen.WS.Rfem6.Model.results_for_glass_design_design_ratios_surfaces_by_loading_row[] get_results_for_glass_design_design_ratios_surfaces_by_loading(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_by_loadingRequest request = new Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_by_loadingRequest();
            request.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_glass_design_design_ratios_surfaces_by_loading(request).value;
        }
        
        /// <summary>
        /// Location-grouped surface ratios, forwarded without change.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_by_locationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_glass_design_design_ratios_surfaces_by_location(Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_by_locationRequest request) {
            return base.Channel.get_results_for_glass_design_design_ratios_surfaces_by_location(request);
        }
        
        /// <summary>
        /// Each call creates one request and makes one blocking round trip, so fetching several
        /// surface groupings means several separate calls.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_glass_design_design_ratios_surfaces_by_location_row[] get_results_for_glass_design_design_ratios_surfaces_by_location(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_by_locationRequest request = new Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_by_locationRequest();
            request.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_glass_design_design_ratios_surfaces_by_location(request).value;
        }
        
        /// <summary>
        /// Material-grouped forwarder for surfaces.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_by_materialResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_glass_design_design_ratios_surfaces_by_material(Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_by_materialRequest request) {
            return base.Channel.get_results_for_glass_design_design_ratios_surfaces_by_material(request);
        }
        
        /// <summary>
        /// Material rows for surfaces, read from value after the channel call completes.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_glass_design_design_ratios_surfaces_by_material_row[] get_results_for_glass_design_design_ratios_surfaces_by_material(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_by_materialRequest request = new Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_by_materialRequest();
            request.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_glass_design_design_ratios_surfaces_by_material(request).value;
        }
        
        /// <summary>
        /// By-surface forwarder for the surfaces group, distinct from by_surface in the solids
        /// group.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_by_surfaceResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_glass_design_design_ratios_surfaces_by_surface(Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_by_surfaceRequest request) {
            return base.Channel.get_results_for_glass_design_design_ratios_surfaces_by_surface(request);
        }
        
        /// <summary>
        /// Per-surface ratio rows; the returned array type is specific to this operation and cannot
        /// be passed where the solids by_surface rows are expected.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_glass_design_design_ratios_surfaces_by_surface_row[] get_results_for_glass_design_design_ratios_surfaces_by_surface(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_by_surfaceRequest request = new Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_by_surfaceRequest();
            request.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_glass_design_design_ratios_surfaces_by_surface(request).value;
        }
        
        /// <summary>
        /// Final forwarder in this part of the class, for the by_thickness grouping; it makes the
        /// same direct channel call as every other explicit member.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_by_thicknessResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_glass_design_design_ratios_surfaces_by_thickness(Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_by_thicknessRequest request) {
            return base.Channel.get_results_for_glass_design_design_ratios_surfaces_by_thickness(request);
        }
        
        /// <summary>
        /// Thickness-grouped ratio rows, the last query here: one new request holding
        /// object_locations, one call through IRfemModel, and the value array returned.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.results_for_glass_design_design_ratios_surfaces_by_thickness_row[] get_results_for_glass_design_design_ratios_surfaces_by_thickness(Zennefen.WS.Rfem6.Model.object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_by_thicknessRequest request = new Zennefen.WS.Rfem6.Model.get_results_for_glass_design_design_ratios_surfaces_by_thicknessRequest();
            request.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_glass_design_design_ratios_surfaces_by_thickness(request).value;
        }
    }
}
