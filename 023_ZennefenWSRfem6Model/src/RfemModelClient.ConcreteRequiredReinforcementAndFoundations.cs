/*
 * Exposes a remote model service's concrete-design required reinforcement results and concrete
 * foundation results through a WCF client. Each operation comes as a pair of members. The first is
 * an explicit IRfemModel implementation that passes a request object straight to the channel
 * inherited from ClientBase. The second is a public method that takes an object_location array,
 * wraps it in the matching request, calls the explicit member through an interface cast and
 * returns the response's value array. The class keeps no state of its own besides that channel, so
 * every call depends only on the client being open and not faulted.
 */
namespace Zennefen.WS.Rfem6.Model {
    public partial class RfemModelClient : System.ServiceModel.ClientBase<Zennefen.WS.Rfem6.Model.IRfemModel>, Zennefen.WS.Rfem6.Model.IRfemModel {
        /// <summary>
        /// EditorBrowsable Advanced keeps this request-based member out of default IntelliSense
        /// listings, which steers callers to the array-based overload. Because it is an explicit
        /// interface implementation, it can be reached only through an IRfemModel reference. It
        /// adds nothing to the request and returns the whole response object, not just its value.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_members_by_sectionResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_members_by_section(get_results_for_concrete_design_required_reinforcement_area_on_members_by_sectionRequest request) {
            // base.Channel is the proxy that ClientBase creates for IRfemModel, so the request
            // goes to whatever endpoint and binding the client was built with. Communication
            // errors and service faults come back as exceptions thrown from this call. If the
            // client has been closed, aborted or faulted, the call throws instead of reaching the
            // service.
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_members_by_section(request);
        }
        
        /// <summary>
        /// This is the convenience form for callers that hold only locations. A null or empty array
        /// is not checked here and is passed on as is. For example, two locations in gives a
        /// request whose object_locations is that same two-element array. The number of rows
        /// returned is whatever the service sends back, not tied to the count of two.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_members_by_section_row[] get_results_for_concrete_design_required_reinforcement_area_on_members_by_section(object_location[] object_locations) {
            // A new request is built on each call, so no request object is shared between calls
            // and one call's locations never leak into the next.
            get_results_for_concrete_design_required_reinforcement_area_on_members_by_sectionRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_members_by_sectionRequest();
            // The request holds the caller's array itself, not a copy, so elements changed before
            // the call finishes serializing change what is sent.
            inValue.object_locations = object_locations;
            // The cast to IRfemModel selects the explicit request-based member. Called on this
            // without the cast, the name would resolve only to the array overload, which does not
            // accept a request. Only the response's value field is handed back to the caller.
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_members_by_section(inValue).value;
        }
        
        /// <summary>
        /// This member has the same pass-through shape as the one above; only the request and
        /// response types differ. Because these types are matched one to one with the operation,
        /// pairing it with another operation's request would not compile.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_construction_stageResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_construction_stage(get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_construction_stageRequest request) {
            // The call blocks the calling thread until the service replies or the binding's send
            // timeout expires.
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_construction_stage(request);
        }
        
        /// <summary>
        /// Edits to the explicit member above also change this method's behavior, because this
        /// method routes through that member instead of calling base.Channel directly.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_nodes_by_construction_stage_row[] get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_construction_stage(object_location[] object_locations) {
            // The request type belongs to this operation alone, so its object_locations field is
            // the only input this method sets. Any other request field keeps its default value.
            get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_construction_stageRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            // The returned array has this operation's own row type. Rows from other operations in
            // this class cannot be placed in the same array without converting them.
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_construction_stage(inValue).value;
        }
        
        /// <summary>
        /// This is the request-based form for the nodes-by-design-situation operation. It forwards
        /// the request unchanged and leaves its contents to the caller.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_design_situationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_design_situation(get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_design_situationRequest request) {
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_design_situation(request);
        }
        
        /// <summary>
        /// Querying several groupings of the same results takes one wrapper call each, and so one
        /// service round trip each. The calls share no cached data.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_nodes_by_design_situation_row[] get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_design_situation(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_design_situationRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_design_situationRequest();
            inValue.object_locations = object_locations;
            // As in the other wrappers, going through the interface keeps a single send path per
            // operation. Logging or handling added to the explicit member therefore covers both
            // entry points.
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_design_situation(inValue).value;
        }
        
        /// <summary>
        /// This is the explicit member for nodes-by-material. Callers that already hold a
        /// ready-built request can use it through IRfemModel and skip the array wrapper.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_materialResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_material(get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_materialRequest request) {
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_material(request);
        }
        
        /// <summary>
        /// This method adds no validation of its own. Locations the service rejects come back as a
        /// fault exception from the channel, not as an empty array returned here.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_nodes_by_material_row[] get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_material(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_materialRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_materialRequest();
            inValue.object_locations = object_locations;
            // The value is returned as is, so a caller may get the service's array instance
            // directly. Nothing here filters or sorts the rows.
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_material(inValue).value;
        }
        
        /// <summary>
        /// This is the nodes-by-node operation in request form. Like its neighbours, it is hidden
        /// from default member lists by the Advanced editor state.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_nodeResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_node(get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_nodeRequest request) {
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_node(request);
        }
        
        /// <summary>
        /// The single parameter is the whole input. Other settings that shape the result are not
        /// taken here, so they come from the service side or from whatever the model already holds.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_nodes_by_node_row[] get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_node(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_nodeRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_nodeRequest();
            inValue.object_locations = object_locations;
            // The cast here and the explicit member it reaches must keep the same request and
            // response types. Renaming one half of the pair alone breaks the build.
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_node(inValue).value;
        }
        
        /// <summary>
        /// This member forwards nodes-by-surface requests to the channel without touching them.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_surfaceResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_surface(get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_surfaceRequest request) {
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_surface(request);
        }
        
        /// <summary>
        /// The result is an array of this operation's row type. Its length and order are decided
        /// entirely by the service reply.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_nodes_by_surface_row[] get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_surface(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_surfaceRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_surfaceRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_surface(inValue).value;
        }
        
        /// <summary>
        /// This is the nodes-by-thickness request form. Exceptions from the channel pass straight
        /// through, since the member has no try or catch.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_thicknessResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_thickness(get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_thicknessRequest request) {
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_thickness(request);
        }
        
        /// <summary>
        /// Like the other wrappers, this method builds, sends and unwraps in one synchronous step,
        /// so the caller waits for the full reply.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_nodes_by_thickness_row[] get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_thickness(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_thicknessRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_thicknessRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_thickness(inValue).value;
        }
        
        /// <summary>
        /// This member begins the shear-wall group of operations. It has the same pass-through
        /// shape, with shear-wall request and response types.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_construction_stageResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_construction_stage(get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_construction_stageRequest request) {
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_construction_stage(request);
        }
        
        /// <summary>
        /// The object_locations array goes out exactly as given, so an array with repeated entries
        /// is sent with its repeats. Whether repeated rows come back depends on the service.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_construction_stage_row[] get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_construction_stage(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_construction_stageRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_construction_stage(inValue).value;
        }
        
        /// <summary>
        /// This is the shear-walls-by-design-situation request form. It has no logic of its own
        /// beyond handing the request to base.Channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_design_situationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_design_situation(get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_design_situationRequest request) {
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_design_situation(request);
        }
        
        /// <summary>
        /// A fresh request per call means this method holds nothing between invocations. Only the
        /// shared channel of the client carries over between calls.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_design_situation_row[] get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_design_situation(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_design_situationRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_design_situationRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_design_situation(inValue).value;
        }
        
        /// <summary>
        /// This is the shear-walls-by-location request form. The explicit implementation keeps it
        /// off the class's public surface unless the client is viewed as IRfemModel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_locationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_location(get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_locationRequest request) {
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_location(request);
        }
        
        /// <summary>
        /// The parameter name is the same as in the other wrappers, but the rows returned are of
        /// the location-specific row type.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_location_row[] get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_location(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_locationRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_locationRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_location(inValue).value;
        }
        
        /// <summary>
        /// This member forwards shear-walls-by-material requests. A faulted channel makes it throw
        /// at once.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_materialResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_material(get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_materialRequest request) {
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_material(request);
        }
        
        /// <summary>
        /// This method takes the array and returns rows in one round trip. It does no paging or
        /// splitting of large location arrays.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_material_row[] get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_material(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_materialRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_materialRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_material(inValue).value;
        }
        
        /// <summary>
        /// This is the shear-walls-by-section request form, passed straight to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_sectionResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_section(get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_sectionRequest request) {
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_section(request);
        }
        
        /// <summary>
        /// Null object_locations are stored in the request unchanged. What an absent list means is
        /// decided at the service, not in this method.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_section_row[] get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_section(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_sectionRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_sectionRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_section(inValue).value;
        }
        
        /// <summary>
        /// This is the shear-walls-by-shear-wall request form, with the same explicit,
        /// Advanced-hidden pattern as the rest of the group.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_shear_wallResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_shear_wall(get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_shear_wallRequest request) {
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_shear_wall(request);
        }
        
        /// <summary>
        /// This method ends the shear-wall group. Like the others, it returns only the response's
        /// value field.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_shear_wall_row[] get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_shear_wall(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_shear_wallRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_shear_wallRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_shear_wall(inValue).value;
        }
        
        /// <summary>
        /// This member begins the surface group. Its shape is identical, and the request and
        /// response types are specific to surfaces by construction stage.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_construction_stageResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_construction_stage(get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_construction_stageRequest request) {
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_construction_stage(request);
        }
        
        /// <summary>
        /// The wrapper's three steps must stay in this order: build the request, set the locations,
        /// then send. Sending before the assignment would transmit a request with default
        /// locations.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_surfaces_by_construction_stage_row[] get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_construction_stage(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_construction_stageRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_construction_stage(inValue).value;
        }
        
        /// <summary>
        /// This is the surfaces-by-design-situation request form. It returns the channel's response
        /// object to the caller unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_design_situationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_design_situation(get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_design_situationRequest request) {
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_design_situation(request);
        }
        
        /// <summary>
        /// Callers needing several groupings for the same surfaces must pass the same locations to
        /// each wrapper in turn. No combined query is offered here.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_surfaces_by_design_situation_row[] get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_design_situation(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_design_situationRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_design_situationRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_design_situation(inValue).value;
        }
        
        /// <summary>
        /// This is the surfaces-by-location request form, reachable only through an IRfemModel
        /// reference.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_locationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_location(get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_locationRequest request) {
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_location(request);
        }
        
        /// <summary>
        /// The location array is referenced by the request, not copied, so reusing one array for
        /// several wrappers is fine as long as it is not changed between calls.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_surfaces_by_location_row[] get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_location(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_locationRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_locationRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_location(inValue).value;
        }
        
        /// <summary>
        /// This member forwards surfaces-by-material requests to base.Channel as they are.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_materialResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_material(get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_materialRequest request) {
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_material(request);
        }
        
        /// <summary>
        /// Failures in sending or in the service surface as exceptions from the interface call
        /// inside this method, because nothing here catches them.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_surfaces_by_material_row[] get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_material(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_materialRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_materialRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_material(inValue).value;
        }
        
        /// <summary>
        /// This is the surfaces-by-surface request form, following the same explicit-implementation
        /// pattern.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_surfaceResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_surface(get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_surfaceRequest request) {
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_surface(request);
        }
        
        /// <summary>
        /// The returned row array has the type tied to this operation, which keeps its results
        /// apart from the other surface groupings at compile time.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_surfaces_by_surface_row[] get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_surface(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_surfaceRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_surfaceRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_surface(inValue).value;
        }
        
        /// <summary>
        /// This is the surfaces-by-surface-set request form, passed straight to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_surface_setResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_surface_set(get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_surface_setRequest request) {
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_surface_set(request);
        }
        
        /// <summary>
        /// Apart from its types, this wrapper is the same as its neighbours: new request, set
        /// object_locations, cast and call, return value.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_surfaces_by_surface_set_row[] get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_surface_set(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_surface_setRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_surface_setRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_surface_set(inValue).value;
        }
        
        /// <summary>
        /// This is the surfaces-by-thickness request form and the last member of the surface group.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_thicknessResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_thickness(get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_thicknessRequest request) {
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_thickness(request);
        }
        
        /// <summary>
        /// As elsewhere, the wrapper has no default for missing input, so an empty array yields
        /// whatever the service returns for an empty request.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_surfaces_by_thickness_row[] get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_thickness(object_location[] object_locations) {
            get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_thicknessRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_thicknessRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_thickness(inValue).value;
        }
        
        /// <summary>
        /// This member moves from grouped results to a shear-wall reinforcement operation, using
        /// the same forwarding pattern with its own types.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_shear_wall_reinforcementResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_shear_wall_reinforcement(get_results_for_concrete_design_shear_wall_reinforcementRequest request) {
            return base.Channel.get_results_for_concrete_design_shear_wall_reinforcement(request);
        }
        
        /// <summary>
        /// The call reads results only and sends nothing but the given locations. Calling it
        /// repeatedly with the same array repeats the full round trip each time.
        /// </summary>
        public results_for_concrete_design_shear_wall_reinforcement_row[] get_results_for_concrete_design_shear_wall_reinforcement(object_location[] object_locations) {
            get_results_for_concrete_design_shear_wall_reinforcementRequest inValue = new get_results_for_concrete_design_shear_wall_reinforcementRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_shear_wall_reinforcement(inValue).value;
        }
        
        /// <summary>
        /// This is the surface reinforcement request form. Like the rest, it is hidden from default
        /// listings and forwards the request unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_surface_reinforcementResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_design_surface_reinforcement(get_results_for_concrete_design_surface_reinforcementRequest request) {
            return base.Channel.get_results_for_concrete_design_surface_reinforcement(request);
        }
        
        /// <summary>
        /// This method returns rows of the surface reinforcement row type, unwrapped from the
        /// response's value field.
        /// </summary>
        public results_for_concrete_design_surface_reinforcement_row[] get_results_for_concrete_design_surface_reinforcement(object_location[] object_locations) {
            get_results_for_concrete_design_surface_reinforcementRequest inValue = new get_results_for_concrete_design_surface_reinforcementRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_design_surface_reinforcement(inValue).value;
        }
        
        /// <summary>
        /// This member starts the concrete foundations operations. Its types change, but the
        /// explicit member still only passes the request to base.Channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_foundations_design_ratios_by_construction_stageResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_foundations_design_ratios_by_construction_stage(get_results_for_concrete_foundations_design_ratios_by_construction_stageRequest request) {
            return base.Channel.get_results_for_concrete_foundations_design_ratios_by_construction_stage(request);
        }
        
        /// <summary>
        /// The input is still an object_location array, the same as in the reinforcement wrappers,
        /// so one locations array can serve both groups.
        /// </summary>
        public results_for_concrete_foundations_design_ratios_by_construction_stage_row[] get_results_for_concrete_foundations_design_ratios_by_construction_stage(object_location[] object_locations) {
            get_results_for_concrete_foundations_design_ratios_by_construction_stageRequest inValue = new get_results_for_concrete_foundations_design_ratios_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_foundations_design_ratios_by_construction_stage(inValue).value;
        }
        
        /// <summary>
        /// This is the foundations design ratios by design situation request form, forwarded
        /// without changes.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_foundations_design_ratios_by_design_situationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_foundations_design_ratios_by_design_situation(get_results_for_concrete_foundations_design_ratios_by_design_situationRequest request) {
            return base.Channel.get_results_for_concrete_foundations_design_ratios_by_design_situation(request);
        }
        
        /// <summary>
        /// As with every wrapper here, the service reply alone sets the number and order of
        /// returned rows.
        /// </summary>
        public results_for_concrete_foundations_design_ratios_by_design_situation_row[] get_results_for_concrete_foundations_design_ratios_by_design_situation(object_location[] object_locations) {
            get_results_for_concrete_foundations_design_ratios_by_design_situationRequest inValue = new get_results_for_concrete_foundations_design_ratios_by_design_situationRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_foundations_design_ratios_by_design_situation(inValue).value;
        }
        
        /// <summary>
        /// This is the foundations design ratios by foundation request form, reachable through
        /// IRfemModel only.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_foundations_design_ratios_by_foundationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_foundations_design_ratios_by_foundation(get_results_for_concrete_foundations_design_ratios_by_foundationRequest request) {
            return base.Channel.get_results_for_concrete_foundations_design_ratios_by_foundation(request);
        }
        
        /// <summary>
        /// The method blocks until the reply arrives and then returns its value array. There is no
        /// asynchronous variant in this member set.
        /// </summary>
        public results_for_concrete_foundations_design_ratios_by_foundation_row[] get_results_for_concrete_foundations_design_ratios_by_foundation(object_location[] object_locations) {
            get_results_for_concrete_foundations_design_ratios_by_foundationRequest inValue = new get_results_for_concrete_foundations_design_ratios_by_foundationRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_foundations_design_ratios_by_foundation(inValue).value;
        }
        
        /// <summary>
        /// This is the foundations design ratios by loading request form, passed straight to the
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_foundations_design_ratios_by_loadingResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_foundations_design_ratios_by_loading(get_results_for_concrete_foundations_design_ratios_by_loadingRequest request) {
            return base.Channel.get_results_for_concrete_foundations_design_ratios_by_loading(request);
        }
        
        /// <summary>
        /// Nothing in this wrapper checks the locations against the loading, so any mismatch is
        /// reported by the service, if at all.
        /// </summary>
        public results_for_concrete_foundations_design_ratios_by_loading_row[] get_results_for_concrete_foundations_design_ratios_by_loading(object_location[] object_locations) {
            get_results_for_concrete_foundations_design_ratios_by_loadingRequest inValue = new get_results_for_concrete_foundations_design_ratios_by_loadingRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_foundations_design_ratios_by_loading(inValue).value;
        }
        
        /// <summary>
        /// This is the foundations design ratios by node request form, with the same explicit and
        /// Advanced pattern.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_foundations_design_ratios_by_nodeResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_foundations_design_ratios_by_node(get_results_for_concrete_foundations_design_ratios_by_nodeRequest request) {
            return base.Channel.get_results_for_concrete_foundations_design_ratios_by_node(request);
        }
        
        /// <summary>
        /// The returned rows use the node-specific row type for foundation ratios, which is
        /// separate from the node rows for required reinforcement.
        /// </summary>
        public results_for_concrete_foundations_design_ratios_by_node_row[] get_results_for_concrete_foundations_design_ratios_by_node(object_location[] object_locations) {
            get_results_for_concrete_foundations_design_ratios_by_nodeRequest inValue = new get_results_for_concrete_foundations_design_ratios_by_nodeRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_foundations_design_ratios_by_node(inValue).value;
        }
        
        /// <summary>
        /// This is the foundation geometry request form. It forwards the request and returns the
        /// whole response object.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_foundations_foundations_geometryResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_foundations_foundations_geometry(get_results_for_concrete_foundations_foundations_geometryRequest request) {
            return base.Channel.get_results_for_concrete_foundations_foundations_geometry(request);
        }
        
        /// <summary>
        /// The geometry rows come back unwrapped from value. This wrapper does not read or change
        /// them.
        /// </summary>
        public results_for_concrete_foundations_foundations_geometry_row[] get_results_for_concrete_foundations_foundations_geometry(object_location[] object_locations) {
            get_results_for_concrete_foundations_foundations_geometryRequest inValue = new get_results_for_concrete_foundations_foundations_geometryRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_foundations_foundations_geometry(inValue).value;
        }
        
        /// <summary>
        /// This is the governing loading request form for foundations, a plain pass-through to
        /// base.Channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_foundations_governing_loadingResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_foundations_governing_loading(get_results_for_concrete_foundations_governing_loadingRequest request) {
            return base.Channel.get_results_for_concrete_foundations_governing_loading(request);
        }
        
        /// <summary>
        /// Like the others, this wrapper passes the caller's array through the request unchanged
        /// and returns only the value array.
        /// </summary>
        public results_for_concrete_foundations_governing_loading_row[] get_results_for_concrete_foundations_governing_loading(object_location[] object_locations) {
            get_results_for_concrete_foundations_governing_loadingRequest inValue = new get_results_for_concrete_foundations_governing_loadingRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_foundations_governing_loading(inValue).value;
        }
        
        /// <summary>
        /// This is the governing reactions by foundations request form, forwarded to the channel as
        /// given.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_foundations_governing_reactions_by_foundationsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_foundations_governing_reactions_by_foundations(get_results_for_concrete_foundations_governing_reactions_by_foundationsRequest request) {
            return base.Channel.get_results_for_concrete_foundations_governing_reactions_by_foundations(request);
        }
        
        /// <summary>
        /// Channel exceptions pass through this wrapper untouched, so callers handle communication
        /// and fault errors the same way for every operation.
        /// </summary>
        public results_for_concrete_foundations_governing_reactions_by_foundations_row[] get_results_for_concrete_foundations_governing_reactions_by_foundations(object_location[] object_locations) {
            get_results_for_concrete_foundations_governing_reactions_by_foundationsRequest inValue = new get_results_for_concrete_foundations_governing_reactions_by_foundationsRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_foundations_governing_reactions_by_foundations(inValue).value;
        }
        
        /// <summary>
        /// This is the governing reactions by nodes request form, with the same
        /// explicit-implementation pattern.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_foundations_governing_reactions_by_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_foundations_governing_reactions_by_nodes(get_results_for_concrete_foundations_governing_reactions_by_nodesRequest request) {
            return base.Channel.get_results_for_concrete_foundations_governing_reactions_by_nodes(request);
        }
        
        /// <summary>
        /// The returned array has the nodes-specific reactions row type, which keeps it apart from
        /// the by-foundations results above.
        /// </summary>
        public results_for_concrete_foundations_governing_reactions_by_nodes_row[] get_results_for_concrete_foundations_governing_reactions_by_nodes(object_location[] object_locations) {
            get_results_for_concrete_foundations_governing_reactions_by_nodesRequest inValue = new get_results_for_concrete_foundations_governing_reactions_by_nodesRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_concrete_foundations_governing_reactions_by_nodes(inValue).value;
        }
        
        /// <summary>
        /// This is the not-covered reinforcement by foundation operation in its request-based form.
        /// It forwards the request to base.Channel and returns the whole response object to the
        /// IRfemModel caller.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_foundations_not_covered_reinforcement_by_foundationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_concrete_foundations_not_covered_reinforcement_by_foundation(get_results_for_concrete_foundations_not_covered_reinforcement_by_foundationRequest request) {
            return base.Channel.get_results_for_concrete_foundations_not_covered_reinforcement_by_foundation(request);
        }
    }
}
