/*
 * Sends result queries for a model to a remote service through a WCF client channel. Four queries
 * fetch principal internal forces, plastic strains, stresses and total strains of surfaces at mesh
 * nodes for one static-analysis loading. The rest fetch steel design rows: brace connections, and
 * design ratios for deep beams, member representatives, member set representatives and members,
 * filtered only by object locations. Each query is a pair: an explicit IRfemModel member that
 * hands a request object straight to base.Channel, and a public method that builds that request
 * from plain arguments, calls the explicit member through an IRfemModel cast, and returns the
 * response's value array. No state is kept between calls besides the channel owned by ClientBase,
 * and no method needs another to have run first.
 */
namespace Zennefen.WS.Rfem6.Model {
    public partial class RfemModelClient : System.ServiceModel.ClientBase<IRfemModel>, IRfemModel {
        
        /// <summary>
        /// Explicit interface implementation of IRfemModel: it can be called only through an
        /// IRfemModel-typed reference, so the public overload further down reaches it by casting
        /// this. The EditorBrowsable Advanced setting keeps it out of default code-completion lists
        /// in editors that honour the attribute, steering callers to the shorter overload.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_static_analysis_surfaces_principal_internal_forces_mesh_nodesResponse IRfemModel.get_results_for_static_analysis_surfaces_principal_internal_forces_mesh_nodes(get_results_for_static_analysis_surfaces_principal_internal_forces_mesh_nodesRequest request) {
            // Calling through base.Channel sends the request synchronously and blocks until the
            // reply arrives. Communication, timeout and fault exceptions raised by WCF are not
            // caught here and propagate straight to the caller.
            return base.Channel.get_results_for_static_analysis_surfaces_principal_internal_forces_mesh_nodes(request);
        }
        
        /// <summary>
        /// Lets callers pass plain arguments instead of a request object and get back the row array
        /// directly. For example, loading_no 3 with a two-element object_locations array yields a
        /// request whose loading_no is 3 and whose object_locations is that same two-element array;
        /// the method then returns whatever rows the service answers with.
        /// </summary>
        public static_analysis_surfaces_principal_internal_forces_mesh_nodes_row[] get_results_for_static_analysis_surfaces_principal_internal_forces_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            // A fresh request is built on every call, so repeated calls never share or overwrite
            // each other's request fields.
            get_results_for_static_analysis_surfaces_principal_internal_forces_mesh_nodesRequest inValue = new get_results_for_static_analysis_surfaces_principal_internal_forces_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            // The array is stored by reference, not copied, and is only read when the request is
            // serialized during the call, so changes made to it from another thread while the call
            // runs can reach the message.
            inValue.object_locations = object_locations;
            // The cast is needed because the request-taking method is an explicit interface
            // member; without it the compiler sees only this three-argument overload and rejects
            // the call. Of the response, only its value field is handed back.
            return ((IRfemModel)(this)).get_results_for_static_analysis_surfaces_principal_internal_forces_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// Plastic strains counterpart of the pass-through above: the request object goes to the
        /// channel untouched and the response comes back untouched.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_static_analysis_surfaces_principal_plastic_strains_mesh_nodesResponse IRfemModel.get_results_for_static_analysis_surfaces_principal_plastic_strains_mesh_nodes(get_results_for_static_analysis_surfaces_principal_plastic_strains_mesh_nodesRequest request) {
            // No retry or error handling wraps the channel call. Once the underlying WCF channel
            // has faulted, later calls through this same client fail until a new client is
            // created.
            return base.Channel.get_results_for_static_analysis_surfaces_principal_plastic_strains_mesh_nodes(request);
        }
        
        /// <summary>
        /// Takes the same loading_type, loading_no and object_locations triple as the internal
        /// forces query, so one set of arguments can be reused to read forces, plastic strains,
        /// stresses and total strains for the same loading.
        /// </summary>
        public static_analysis_surfaces_principal_plastic_strains_mesh_nodes_row[] get_results_for_static_analysis_surfaces_principal_plastic_strains_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_static_analysis_surfaces_principal_plastic_strains_mesh_nodesRequest inValue = new get_results_for_static_analysis_surfaces_principal_plastic_strains_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_static_analysis_surfaces_principal_plastic_strains_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// Explicit member for principal stresses at mesh nodes; apart from IRfemModel-typed
        /// callers, only the overload below invokes it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_static_analysis_surfaces_principal_stresses_mesh_nodesResponse IRfemModel.get_results_for_static_analysis_surfaces_principal_stresses_mesh_nodes(get_results_for_static_analysis_surfaces_principal_stresses_mesh_nodesRequest request) {
            return base.Channel.get_results_for_static_analysis_surfaces_principal_stresses_mesh_nodes(request);
        }
        
        /// <summary>
        /// Copies the arguments into the request field by field with no range check, so values such
        /// as 0 or a negative loading_no are sent exactly as given.
        /// </summary>
        public static_analysis_surfaces_principal_stresses_mesh_nodes_row[] get_results_for_static_analysis_surfaces_principal_stresses_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_static_analysis_surfaces_principal_stresses_mesh_nodesRequest inValue = new get_results_for_static_analysis_surfaces_principal_stresses_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // Returns principal stress rows, a row type distinct from those of the internal forces
            // and strains queries even though all four take the same arguments.
            return ((IRfemModel)(this)).get_results_for_static_analysis_surfaces_principal_stresses_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// The total strains request passes through like the three above. These four are the only
        /// queries in this class whose requests carry a loading type and number.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_static_analysis_surfaces_principal_total_strains_mesh_nodesResponse IRfemModel.get_results_for_static_analysis_surfaces_principal_total_strains_mesh_nodes(get_results_for_static_analysis_surfaces_principal_total_strains_mesh_nodesRequest request) {
            return base.Channel.get_results_for_static_analysis_surfaces_principal_total_strains_mesh_nodes(request);
        }
        
        /// <summary>
        /// Last of the four static-analysis queries that take a loading; each query after it sets
        /// only object_locations on its request before sending.
        /// </summary>
        public static_analysis_surfaces_principal_total_strains_mesh_nodes_row[] get_results_for_static_analysis_surfaces_principal_total_strains_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            get_results_for_static_analysis_surfaces_principal_total_strains_mesh_nodesRequest inValue = new get_results_for_static_analysis_surfaces_principal_total_strains_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_static_analysis_surfaces_principal_total_strains_mesh_nodes(inValue).value;
        }
        
        /// <summary>
        /// Start of the steel design queries. Their explicit members forward requests exactly as
        /// the static-analysis ones do, so any change to channel handling has to be repeated in
        /// every pair.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_brace_connection_by_memberResponse IRfemModel.get_results_for_steel_design_brace_connection_by_member(get_results_for_steel_design_brace_connection_by_memberRequest request) {
            return base.Channel.get_results_for_steel_design_brace_connection_by_member(request);
        }
        
        /// <summary>
        /// Sets only object_locations on the request. A null argument is stored as null in the
        /// request, and what the service returns for it is not decided by this method.
        /// </summary>
        public results_for_steel_design_brace_connection_by_member_row[] get_results_for_steel_design_brace_connection_by_member(object_location[] object_locations) {
            get_results_for_steel_design_brace_connection_by_memberRequest inValue = new get_results_for_steel_design_brace_connection_by_memberRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_steel_design_brace_connection_by_member(inValue).value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_brace_connection_by_member_setResponse IRfemModel.get_results_for_steel_design_brace_connection_by_member_set(get_results_for_steel_design_brace_connection_by_member_setRequest request) {
            return base.Channel.get_results_for_steel_design_brace_connection_by_member_set(request);
        }
        
        /// <summary>
        /// Differs from the by-member brace query only in its request, response and row types; both
        /// build the request the same way and return value unchanged.
        /// </summary>
        public results_for_steel_design_brace_connection_by_member_set_row[] get_results_for_steel_design_brace_connection_by_member_set(object_location[] object_locations) {
            get_results_for_steel_design_brace_connection_by_member_setRequest inValue = new get_results_for_steel_design_brace_connection_by_member_setRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_steel_design_brace_connection_by_member_set(inValue).value;
        }
        
        /// <summary>
        /// Deep beam design ratio queries start here. The seven variants, by construction stage,
        /// deep beam, design situation, loading, location, material and section, share one shape
        /// and differ only in their message and row types.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_design_ratios_deep_beams_by_construction_stageResponse IRfemModel.get_results_for_steel_design_design_ratios_deep_beams_by_construction_stage(get_results_for_steel_design_design_ratios_deep_beams_by_construction_stageRequest request) {
            return base.Channel.get_results_for_steel_design_design_ratios_deep_beams_by_construction_stage(request);
        }
        
        /// <summary>
        /// Each public method sends exactly one request, so reading the same locations under
        /// several of these groupings costs one round trip per variant.
        /// </summary>
        public results_for_steel_design_design_ratios_deep_beams_by_construction_stage_row[] get_results_for_steel_design_design_ratios_deep_beams_by_construction_stage(object_location[] object_locations) {
            get_results_for_steel_design_design_ratios_deep_beams_by_construction_stageRequest inValue = new get_results_for_steel_design_design_ratios_deep_beams_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_steel_design_design_ratios_deep_beams_by_construction_stage(inValue).value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_design_ratios_deep_beams_by_deep_beamResponse IRfemModel.get_results_for_steel_design_design_ratios_deep_beams_by_deep_beam(get_results_for_steel_design_design_ratios_deep_beams_by_deep_beamRequest request) {
            // Forwards the by-deep-beam request to the channel; like each explicit member here, it
            // is synchronous and holds the calling thread for the whole round trip.
            return base.Channel.get_results_for_steel_design_design_ratios_deep_beams_by_deep_beam(request);
        }
        
        /// <summary>
        /// Passing three object_location entries puts exactly those three, in the same order, into
        /// the request; the method neither filters, sorts nor removes duplicates among them.
        /// </summary>
        public results_for_steel_design_design_ratios_deep_beams_by_deep_beam_row[] get_results_for_steel_design_design_ratios_deep_beams_by_deep_beam(object_location[] object_locations) {
            get_results_for_steel_design_design_ratios_deep_beams_by_deep_beamRequest inValue = new get_results_for_steel_design_design_ratios_deep_beams_by_deep_beamRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_steel_design_design_ratios_deep_beams_by_deep_beam(inValue).value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_design_ratios_deep_beams_by_design_situationResponse IRfemModel.get_results_for_steel_design_design_ratios_deep_beams_by_design_situation(get_results_for_steel_design_design_ratios_deep_beams_by_design_situationRequest request) {
            // Design situation deep beam requests are sent as received; no default request is
            // substituted when a caller passes one with unset fields.
            return base.Channel.get_results_for_steel_design_design_ratios_deep_beams_by_design_situation(request);
        }
        
        /// <summary>
        /// Nothing is cached between calls: two calls with the same locations send two requests and
        /// return two separately deserialized arrays.
        /// </summary>
        public results_for_steel_design_design_ratios_deep_beams_by_design_situation_row[] get_results_for_steel_design_design_ratios_deep_beams_by_design_situation(object_location[] object_locations) {
            get_results_for_steel_design_design_ratios_deep_beams_by_design_situationRequest inValue = new get_results_for_steel_design_design_ratios_deep_beams_by_design_situationRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_steel_design_design_ratios_deep_beams_by_design_situation(inValue).value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_design_ratios_deep_beams_by_loadingResponse IRfemModel.get_results_for_steel_design_design_ratios_deep_beams_by_loading(get_results_for_steel_design_design_ratios_deep_beams_by_loadingRequest request) {
            // Forwards by-loading deep beam requests unchanged; the explicit member never reads
            // the request's fields, so it sends whatever the caller populated.
            return base.Channel.get_results_for_steel_design_design_ratios_deep_beams_by_loading(request);
        }
        
        /// <summary>
        /// Despite the by_loading name, it takes no loading number; only object_locations is sent,
        /// so any split by loading is not made by this method.
        /// </summary>
        public results_for_steel_design_design_ratios_deep_beams_by_loading_row[] get_results_for_steel_design_design_ratios_deep_beams_by_loading(object_location[] object_locations) {
            get_results_for_steel_design_design_ratios_deep_beams_by_loadingRequest inValue = new get_results_for_steel_design_design_ratios_deep_beams_by_loadingRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_steel_design_design_ratios_deep_beams_by_loading(inValue).value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_design_ratios_deep_beams_by_locationResponse IRfemModel.get_results_for_steel_design_design_ratios_deep_beams_by_location(get_results_for_steel_design_design_ratios_deep_beams_by_locationRequest request) {
            return base.Channel.get_results_for_steel_design_design_ratios_deep_beams_by_location(request);
        }
        
        /// <summary>
        /// An empty object_locations array is passed on as an empty array, not replaced or
        /// rejected, so the service alone decides what an empty filter returns.
        /// </summary>
        public results_for_steel_design_design_ratios_deep_beams_by_location_row[] get_results_for_steel_design_design_ratios_deep_beams_by_location(object_location[] object_locations) {
            get_results_for_steel_design_design_ratios_deep_beams_by_locationRequest inValue = new get_results_for_steel_design_design_ratios_deep_beams_by_locationRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_steel_design_design_ratios_deep_beams_by_location(inValue).value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_design_ratios_deep_beams_by_materialResponse IRfemModel.get_results_for_steel_design_design_ratios_deep_beams_by_material(get_results_for_steel_design_design_ratios_deep_beams_by_materialRequest request) {
            return base.Channel.get_results_for_steel_design_design_ratios_deep_beams_by_material(request);
        }
        
        /// <summary>
        /// The material grouping is carried by the request type alone; the method supplies no
        /// material identifier, just the locations.
        /// </summary>
        public results_for_steel_design_design_ratios_deep_beams_by_material_row[] get_results_for_steel_design_design_ratios_deep_beams_by_material(object_location[] object_locations) {
            get_results_for_steel_design_design_ratios_deep_beams_by_materialRequest inValue = new get_results_for_steel_design_design_ratios_deep_beams_by_materialRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_steel_design_design_ratios_deep_beams_by_material(inValue).value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_design_ratios_deep_beams_by_sectionResponse IRfemModel.get_results_for_steel_design_design_ratios_deep_beams_by_section(get_results_for_steel_design_design_ratios_deep_beams_by_sectionRequest request) {
            return base.Channel.get_results_for_steel_design_design_ratios_deep_beams_by_section(request);
        }
        
        /// <summary>
        /// Last deep beam variant, with the same steps as the others: create the request, set
        /// object_locations, call the explicit member through the cast and return value.
        /// </summary>
        public results_for_steel_design_design_ratios_deep_beams_by_section_row[] get_results_for_steel_design_design_ratios_deep_beams_by_section(object_location[] object_locations) {
            get_results_for_steel_design_design_ratios_deep_beams_by_sectionRequest inValue = new get_results_for_steel_design_design_ratios_deep_beams_by_sectionRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_steel_design_design_ratios_deep_beams_by_section(inValue).value;
        }
        
        /// <summary>
        /// Member representative design ratio queries follow: seven variants mirroring the deep
        /// beam set, with member_representatives in every message and row type name.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_design_ratios_member_representatives_by_construction_stageResponse IRfemModel.get_results_for_steel_design_design_ratios_member_representatives_by_construction_stage(get_results_for_steel_design_design_ratios_member_representatives_by_construction_stageRequest request) {
            return base.Channel.get_results_for_steel_design_design_ratios_member_representatives_by_construction_stage(request);
        }
        
        /// <summary>
        /// The request is a local variable and is never stored on the client, so nothing from one
        /// call survives into the next apart from the channel held by ClientBase.
        /// </summary>
        public results_for_steel_design_design_ratios_member_representatives_by_construction_stage_row[] get_results_for_steel_design_design_ratios_member_representatives_by_construction_stage(object_location[] object_locations) {
            get_results_for_steel_design_design_ratios_member_representatives_by_construction_stageRequest inValue = new get_results_for_steel_design_design_ratios_member_representatives_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            // If the channel call throws, the method ends there without returning an array, and
            // the request built beforehand is simply discarded.
            return ((IRfemModel)(this)).get_results_for_steel_design_design_ratios_member_representatives_by_construction_stage(inValue).value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_design_ratios_member_representatives_by_design_situationResponse IRfemModel.get_results_for_steel_design_design_ratios_member_representatives_by_design_situation(get_results_for_steel_design_design_ratios_member_representatives_by_design_situationRequest request) {
            return base.Channel.get_results_for_steel_design_design_ratios_member_representatives_by_design_situation(request);
        }
        
        /// <summary>
        /// Uses the design situation variant of the request; the caller's array is the only input
        /// and is not checked for null or length before sending.
        /// </summary>
        public results_for_steel_design_design_ratios_member_representatives_by_design_situation_row[] get_results_for_steel_design_design_ratios_member_representatives_by_design_situation(object_location[] object_locations) {
            get_results_for_steel_design_design_ratios_member_representatives_by_design_situationRequest inValue = new get_results_for_steel_design_design_ratios_member_representatives_by_design_situationRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_steel_design_design_ratios_member_representatives_by_design_situation(inValue).value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_design_ratios_member_representatives_by_loadingResponse IRfemModel.get_results_for_steel_design_design_ratios_member_representatives_by_loading(get_results_for_steel_design_design_ratios_member_representatives_by_loadingRequest request) {
            return base.Channel.get_results_for_steel_design_design_ratios_member_representatives_by_loading(request);
        }
        
        public results_for_steel_design_design_ratios_member_representatives_by_loading_row[] get_results_for_steel_design_design_ratios_member_representatives_by_loading(object_location[] object_locations) {
            get_results_for_steel_design_design_ratios_member_representatives_by_loadingRequest inValue = new get_results_for_steel_design_design_ratios_member_representatives_by_loadingRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_steel_design_design_ratios_member_representatives_by_loading(inValue).value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_design_ratios_member_representatives_by_locationResponse IRfemModel.get_results_for_steel_design_design_ratios_member_representatives_by_location(get_results_for_steel_design_design_ratios_member_representatives_by_locationRequest request) {
            return base.Channel.get_results_for_steel_design_design_ratios_member_representatives_by_location(request);
        }
        
        /// <summary>
        /// The location grouping, like the others, is chosen only by calling this specific method;
        /// no method in this class takes the grouping as a parameter.
        /// </summary>
        public results_for_steel_design_design_ratios_member_representatives_by_location_row[] get_results_for_steel_design_design_ratios_member_representatives_by_location(object_location[] object_locations) {
            get_results_for_steel_design_design_ratios_member_representatives_by_locationRequest inValue = new get_results_for_steel_design_design_ratios_member_representatives_by_locationRequest();
            inValue.object_locations = object_locations;
            // Rows are returned in the order the response holds them; the method does not sort or
            // regroup them.
            return ((IRfemModel)(this)).get_results_for_steel_design_design_ratios_member_representatives_by_location(inValue).value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_design_ratios_member_representatives_by_materialResponse IRfemModel.get_results_for_steel_design_design_ratios_member_representatives_by_material(get_results_for_steel_design_design_ratios_member_representatives_by_materialRequest request) {
            return base.Channel.get_results_for_steel_design_design_ratios_member_representatives_by_material(request);
        }
        
        /// <summary>
        /// Material grouping for member representatives mirrors the deep beam material query above,
        /// yet the two call separate IRfemModel members and return separate row types.
        /// </summary>
        public results_for_steel_design_design_ratios_member_representatives_by_material_row[] get_results_for_steel_design_design_ratios_member_representatives_by_material(object_location[] object_locations) {
            get_results_for_steel_design_design_ratios_member_representatives_by_materialRequest inValue = new get_results_for_steel_design_design_ratios_member_representatives_by_materialRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_steel_design_design_ratios_member_representatives_by_material(inValue).value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_design_ratios_member_representatives_by_member_representativeResponse IRfemModel.get_results_for_steel_design_design_ratios_member_representatives_by_member_representative(get_results_for_steel_design_design_ratios_member_representatives_by_member_representativeRequest request) {
            // Forwards the request keyed by member representative, the variant whose grouping is
            // the representatives themselves rather than a loading, material or section.
            return base.Channel.get_results_for_steel_design_design_ratios_member_representatives_by_member_representative(request);
        }
        
        /// <summary>
        /// With a one-element array, the request carries one location, and the result holds as many
        /// rows as the service sends back; the method sets no link between the number of locations
        /// sent and the number of rows returned.
        /// </summary>
        public results_for_steel_design_design_ratios_member_representatives_by_member_representative_row[] get_results_for_steel_design_design_ratios_member_representatives_by_member_representative(object_location[] object_locations) {
            get_results_for_steel_design_design_ratios_member_representatives_by_member_representativeRequest inValue = new get_results_for_steel_design_design_ratios_member_representatives_by_member_representativeRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_steel_design_design_ratios_member_representatives_by_member_representative(inValue).value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_design_ratios_member_representatives_by_sectionResponse IRfemModel.get_results_for_steel_design_design_ratios_member_representatives_by_section(get_results_for_steel_design_design_ratios_member_representatives_by_sectionRequest request) {
            return base.Channel.get_results_for_steel_design_design_ratios_member_representatives_by_section(request);
        }
        
        /// <summary>
        /// Last member representative variant; it returns its response's value field just as the
        /// previous six do.
        /// </summary>
        public results_for_steel_design_design_ratios_member_representatives_by_section_row[] get_results_for_steel_design_design_ratios_member_representatives_by_section(object_location[] object_locations) {
            get_results_for_steel_design_design_ratios_member_representatives_by_sectionRequest inValue = new get_results_for_steel_design_design_ratios_member_representatives_by_sectionRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_steel_design_design_ratios_member_representatives_by_section(inValue).value;
        }
        
        /// <summary>
        /// Member set representative queries follow, again seven variants; only the names in their
        /// request, response and row types set them apart from the member representative ones.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_design_ratios_member_set_representatives_by_construction_stageResponse IRfemModel.get_results_for_steel_design_design_ratios_member_set_representatives_by_construction_stage(get_results_for_steel_design_design_ratios_member_set_representatives_by_construction_stageRequest request) {
            return base.Channel.get_results_for_steel_design_design_ratios_member_set_representatives_by_construction_stage(request);
        }
        
        public results_for_steel_design_design_ratios_member_set_representatives_by_construction_stage_row[] get_results_for_steel_design_design_ratios_member_set_representatives_by_construction_stage(object_location[] object_locations) {
            get_results_for_steel_design_design_ratios_member_set_representatives_by_construction_stageRequest inValue = new get_results_for_steel_design_design_ratios_member_set_representatives_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_steel_design_design_ratios_member_set_representatives_by_construction_stage(inValue).value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_design_ratios_member_set_representatives_by_design_situationResponse IRfemModel.get_results_for_steel_design_design_ratios_member_set_representatives_by_design_situation(get_results_for_steel_design_design_ratios_member_set_representatives_by_design_situationRequest request) {
            return base.Channel.get_results_for_steel_design_design_ratios_member_set_representatives_by_design_situation(request);
        }
        
        /// <summary>
        /// Design situation grouping for member set representatives; the locations are passed
        /// untouched, as in the deep beam and member representative versions.
        /// </summary>
        public results_for_steel_design_design_ratios_member_set_representatives_by_design_situation_row[] get_results_for_steel_design_design_ratios_member_set_representatives_by_design_situation(object_location[] object_locations) {
            get_results_for_steel_design_design_ratios_member_set_representatives_by_design_situationRequest inValue = new get_results_for_steel_design_design_ratios_member_set_representatives_by_design_situationRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_steel_design_design_ratios_member_set_representatives_by_design_situation(inValue).value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_design_ratios_member_set_representatives_by_loadingResponse IRfemModel.get_results_for_steel_design_design_ratios_member_set_representatives_by_loading(get_results_for_steel_design_design_ratios_member_set_representatives_by_loadingRequest request) {
            return base.Channel.get_results_for_steel_design_design_ratios_member_set_representatives_by_loading(request);
        }
        
        public results_for_steel_design_design_ratios_member_set_representatives_by_loading_row[] get_results_for_steel_design_design_ratios_member_set_representatives_by_loading(object_location[] object_locations) {
            get_results_for_steel_design_design_ratios_member_set_representatives_by_loadingRequest inValue = new get_results_for_steel_design_design_ratios_member_set_representatives_by_loadingRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_steel_design_design_ratios_member_set_representatives_by_loading(inValue).value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_design_ratios_member_set_representatives_by_locationResponse IRfemModel.get_results_for_steel_design_design_ratios_member_set_representatives_by_location(get_results_for_steel_design_design_ratios_member_set_representatives_by_locationRequest request) {
            return base.Channel.get_results_for_steel_design_design_ratios_member_set_representatives_by_location(request);
        }
        
        /// <summary>
        /// Sends the locations under the member set representative location grouping; an array
        /// holding the same location twice reaches the service with two entries.
        /// </summary>
        public results_for_steel_design_design_ratios_member_set_representatives_by_location_row[] get_results_for_steel_design_design_ratios_member_set_representatives_by_location(object_location[] object_locations) {
            get_results_for_steel_design_design_ratios_member_set_representatives_by_locationRequest inValue = new get_results_for_steel_design_design_ratios_member_set_representatives_by_locationRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_steel_design_design_ratios_member_set_representatives_by_location(inValue).value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_design_ratios_member_set_representatives_by_materialResponse IRfemModel.get_results_for_steel_design_design_ratios_member_set_representatives_by_material(get_results_for_steel_design_design_ratios_member_set_representatives_by_materialRequest request) {
            return base.Channel.get_results_for_steel_design_design_ratios_member_set_representatives_by_material(request);
        }
        
        /// <summary>
        /// Material variant for member set representatives. Like every query here, it has no
        /// overload taking a single location, so one location must still be wrapped in a
        /// one-element array.
        /// </summary>
        public results_for_steel_design_design_ratios_member_set_representatives_by_material_row[] get_results_for_steel_design_design_ratios_member_set_representatives_by_material(object_location[] object_locations) {
            get_results_for_steel_design_design_ratios_member_set_representatives_by_materialRequest inValue = new get_results_for_steel_design_design_ratios_member_set_representatives_by_materialRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_steel_design_design_ratios_member_set_representatives_by_material(inValue).value;
        }
        
        /// <summary>
        /// Explicit member for the member set representative grouping; it reads nothing from the
        /// request, so a partly filled request built by a caller goes out as is.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_design_ratios_member_set_representatives_by_member_set_representativeResponse IRfemModel.get_results_for_steel_design_design_ratios_member_set_representatives_by_member_set_representative(get_results_for_steel_design_design_ratios_member_set_representatives_by_member_set_representativeRequest request) {
            return base.Channel.get_results_for_steel_design_design_ratios_member_set_representatives_by_member_set_representative(request);
        }
        
        public results_for_steel_design_design_ratios_member_set_representatives_by_member_set_representative_row[] get_results_for_steel_design_design_ratios_member_set_representatives_by_member_set_representative(object_location[] object_locations) {
            get_results_for_steel_design_design_ratios_member_set_representatives_by_member_set_representativeRequest inValue = new get_results_for_steel_design_design_ratios_member_set_representatives_by_member_set_representativeRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_steel_design_design_ratios_member_set_representatives_by_member_set_representative(inValue).value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_design_ratios_member_set_representatives_by_sectionResponse IRfemModel.get_results_for_steel_design_design_ratios_member_set_representatives_by_section(get_results_for_steel_design_design_ratios_member_set_representatives_by_sectionRequest request) {
            return base.Channel.get_results_for_steel_design_design_ratios_member_set_representatives_by_section(request);
        }
        
        public results_for_steel_design_design_ratios_member_set_representatives_by_section_row[] get_results_for_steel_design_design_ratios_member_set_representatives_by_section(object_location[] object_locations) {
            get_results_for_steel_design_design_ratios_member_set_representatives_by_sectionRequest inValue = new get_results_for_steel_design_design_ratios_member_set_representatives_by_sectionRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_steel_design_design_ratios_member_set_representatives_by_section(inValue).value;
        }
        
        /// <summary>
        /// Plain member design ratio queries close the class with six variants. Unlike the deep
        /// beam and representative groups, they have no section variant, and they end with a
        /// by-member grouping.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_design_ratios_members_by_construction_stageResponse IRfemModel.get_results_for_steel_design_design_ratios_members_by_construction_stage(get_results_for_steel_design_design_ratios_members_by_construction_stageRequest request) {
            return base.Channel.get_results_for_steel_design_design_ratios_members_by_construction_stage(request);
        }
        
        /// <summary>
        /// Construction stage grouping for plain members; no construction stage number is a
        /// parameter, so only the locations go into the request.
        /// </summary>
        public results_for_steel_design_design_ratios_members_by_construction_stage_row[] get_results_for_steel_design_design_ratios_members_by_construction_stage(object_location[] object_locations) {
            get_results_for_steel_design_design_ratios_members_by_construction_stageRequest inValue = new get_results_for_steel_design_design_ratios_members_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_steel_design_design_ratios_members_by_construction_stage(inValue).value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_design_ratios_members_by_design_situationResponse IRfemModel.get_results_for_steel_design_design_ratios_members_by_design_situation(get_results_for_steel_design_design_ratios_members_by_design_situationRequest request) {
            return base.Channel.get_results_for_steel_design_design_ratios_members_by_design_situation(request);
        }
        
        public results_for_steel_design_design_ratios_members_by_design_situation_row[] get_results_for_steel_design_design_ratios_members_by_design_situation(object_location[] object_locations) {
            get_results_for_steel_design_design_ratios_members_by_design_situationRequest inValue = new get_results_for_steel_design_design_ratios_members_by_design_situationRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_steel_design_design_ratios_members_by_design_situation(inValue).value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_design_ratios_members_by_loadingResponse IRfemModel.get_results_for_steel_design_design_ratios_members_by_loading(get_results_for_steel_design_design_ratios_members_by_loadingRequest request) {
            return base.Channel.get_results_for_steel_design_design_ratios_members_by_loading(request);
        }
        
        public results_for_steel_design_design_ratios_members_by_loading_row[] get_results_for_steel_design_design_ratios_members_by_loading(object_location[] object_locations) {
            get_results_for_steel_design_design_ratios_members_by_loadingRequest inValue = new get_results_for_steel_design_design_ratios_members_by_loadingRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_steel_design_design_ratios_members_by_loading(inValue).value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_design_ratios_members_by_locationResponse IRfemModel.get_results_for_steel_design_design_ratios_members_by_location(get_results_for_steel_design_design_ratios_members_by_locationRequest request) {
            return base.Channel.get_results_for_steel_design_design_ratios_members_by_location(request);
        }
        
        /// <summary>
        /// Location grouping for plain members; the returned array is handed to the caller
        /// directly, and the client keeps no reference to it afterwards.
        /// </summary>
        public results_for_steel_design_design_ratios_members_by_location_row[] get_results_for_steel_design_design_ratios_members_by_location(object_location[] object_locations) {
            get_results_for_steel_design_design_ratios_members_by_locationRequest inValue = new get_results_for_steel_design_design_ratios_members_by_locationRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_steel_design_design_ratios_members_by_location(inValue).value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_design_ratios_members_by_materialResponse IRfemModel.get_results_for_steel_design_design_ratios_members_by_material(get_results_for_steel_design_design_ratios_members_by_materialRequest request) {
            return base.Channel.get_results_for_steel_design_design_ratios_members_by_material(request);
        }
        
        public results_for_steel_design_design_ratios_members_by_material_row[] get_results_for_steel_design_design_ratios_members_by_material(object_location[] object_locations) {
            get_results_for_steel_design_design_ratios_members_by_materialRequest inValue = new get_results_for_steel_design_design_ratios_members_by_materialRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_steel_design_design_ratios_members_by_material(inValue).value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_design_ratios_members_by_memberResponse IRfemModel.get_results_for_steel_design_design_ratios_members_by_member(get_results_for_steel_design_design_ratios_members_by_memberRequest request) {
            // The final explicit member forwards like all the others; across the class, no method
            // transforms or checks the data it passes.
            return base.Channel.get_results_for_steel_design_design_ratios_members_by_member(request);
        }
        
        /// <summary>
        /// Returns the by-member rows for the given locations. A new query follows the same pair
        /// pattern: an explicit member, which IRfemModel must declare, calling base.Channel, and a
        /// public overload that builds its request and returns value.
        /// </summary>
        public results_for_steel_design_design_ratios_members_by_member_row[] get_results_for_steel_design_design_ratios_members_by_member(object_location[] object_locations) {
            get_results_for_steel_design_design_ratios_members_by_memberRequest inValue = new get_results_for_steel_design_design_ratios_members_by_memberRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_steel_design_design_ratios_members_by_member(inValue).value;
        }
    }
}
