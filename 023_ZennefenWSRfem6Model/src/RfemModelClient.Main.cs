/*
 * Builds the client on a binding and endpoint address that the caller supplies. It adds two more
 * explicit IRfemModel members, each passing a request object to ClientBase's Channel and returning
 * the response exactly as received.
 */
namespace Zennefen.WS.Rfem6.Model {
    // The main piece of RfemModelClient: its constructor, and the message-level forwarders that
    // two public wrappers call but no other piece holds.
    public partial class RfemModelClient : System.ServiceModel.ClientBase<IRfemModel>, IRfemModel {
        
        /// <summary>
        /// Nothing is read from configuration here, so this binding and address fix where every
        /// later call on this instance is sent.
        /// </summary>
        public RfemModelClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stability_incremental_analysis_surfaces_basic_internal_forcesResponse IRfemModel.get_results_for_stability_incremental_analysis_surfaces_basic_internal_forces(get_results_for_stability_incremental_analysis_surfaces_basic_internal_forcesRequest request) {
            // The member is implemented explicitly, so it is reachable only through an IRfemModel
            // reference, never directly on the client.
            return base.Channel.get_results_for_stability_incremental_analysis_surfaces_basic_internal_forces(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_time_history_analysis_surfaces_equivalent_total_strains_bach_grid_pointsResponse IRfemModel.get_results_for_time_history_analysis_surfaces_equivalent_total_strains_bach_grid_points(get_results_for_time_history_analysis_surfaces_equivalent_total_strains_bach_grid_pointsRequest request) {
            return base.Channel.get_results_for_time_history_analysis_surfaces_equivalent_total_strains_bach_grid_points(request);
        }
    }
}
