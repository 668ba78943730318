/*
 * Exposes remote result queries for timber design ratios (member set representatives, members,
 * shear walls and surfaces) and for governing internal forces, as methods of a WCF client built on
 * ClientBase of IRfemModel. Most queries come as a pair: an explicit IRfemModel member that passes
 * a request object to base.Channel and returns the response object, and a public method that takes
 * an object_location array, wraps it in the matching request and returns the value array of the
 * response. Control runs from the public method, through a cast to the interface, to the explicit
 * member, then to the channel and back. The only shared state is the channel owned by the base
 * class, so every call depends on that channel being usable. No order is imposed between queries.
 */
namespace Zennefen.WS.Rfem6.Model {
    
    
    public partial class RfemModelClient : System.ServiceModel.ClientBase<Zennefen.WS.Rfem6.Model.IRfemModel>, Zennefen.WS.Rfem6.Model.IRfemModel {
        
        /// <summary>
        /// Returns the rows for member set representatives grouped by design situation. It packs
        /// the locations into a request, calls the explicit interface member for the same
        /// operation, and returns the value array of the response. The method does not check,
        /// filter or count the rows, so whatever array or null the response holds reaches the
        /// caller unchanged.
        /// </summary>
        public results_for_timber_design_design_ratios_member_set_representatives_by_design_situation_row[] get_results_for_timber_design_design_ratios_member_set_representatives_by_design_situation(object_location[] object_locations) {
            // A new request is built on every call, so no request object is shared between
            // repeated or concurrent queries, and the local is dropped as soon as the call
            // returns.
            get_results_for_timber_design_design_ratios_member_set_representatives_by_design_situationRequest inValue = new get_results_for_timber_design_design_ratios_member_set_representatives_by_design_situationRequest();
            // The assignment stores the caller's array reference rather than a copy. A null or
            // empty array is stored as it is, with no check here; how the service treats zero
            // locations or null is decided outside this method.
            inValue.object_locations = object_locations;
            // The cast to IRfemModel is what reaches the explicitly implemented overload that
            // takes the request type. Without it, the name resolves on this only to the public
            // overload taking object_location[], and the call would not compile. Nothing catches
            // exceptions from the channel, so communication or service faults reach the caller
            // unchanged.
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_timber_design_design_ratios_member_set_representatives_by_design_situation(inValue).value;
        }
        
        /// <summary>
        /// EditorBrowsable Advanced keeps this request-level member out of the default IntelliSense
        /// lists. As an explicit interface implementation, it is reachable only through an
        /// IRfemModel reference, which is how the public overload below reaches it with its cast.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_member_set_representatives_by_loadingResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_timber_design_design_ratios_member_set_representatives_by_loading(Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_member_set_representatives_by_loadingRequest request) {
            // Hands the request, unchanged, to the channel proxy that ClientBase creates. The
            // whole response object is returned, and the public overload then reads its value
            // member.
            return base.Channel.get_results_for_timber_design_design_ratios_member_set_representatives_by_loading(request);
        }
        
        /// <summary>
        /// Follows the same wrap, call and unwrap steps, for member set representative ratios
        /// grouped by loading. For example, an array of three object_location entries is sent as
        /// that same array inside one request and one channel call. The number of rows returned is
        /// set by the service reply, not by the three entries.
        /// </summary>
        public results_for_timber_design_design_ratios_member_set_representatives_by_loading_row[] get_results_for_timber_design_design_ratios_member_set_representatives_by_loading(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_member_set_representatives_by_loadingRequest inValue = new get_results_for_timber_design_design_ratios_member_set_representatives_by_loadingRequest();
            inValue.object_locations = object_locations;
            // Only the value member of the response is returned. The response object itself is not
            // kept anywhere in the client after this line.
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_timber_design_design_ratios_member_set_representatives_by_loading(inValue).value;
        }
        
        /// <summary>
        /// Request-level entry point for member set representative ratios by location. It holds no
        /// local state and adds nothing to the request, so a caller holding an IRfemModel reference
        /// can pass a request it filled in itself.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_member_set_representatives_by_locationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_timber_design_design_ratios_member_set_representatives_by_location(Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_member_set_representatives_by_locationRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_member_set_representatives_by_location(request);
        }
        
        /// <summary>
        /// Wraps the locations for the by-location query. Each grouping has its own row type (here
        /// the by_location row array), so the results of different groupings come back as arrays of
        /// different types, and one cannot be assigned to another.
        /// </summary>
        public results_for_timber_design_design_ratios_member_set_representatives_by_location_row[] get_results_for_timber_design_design_ratios_member_set_representatives_by_location(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_member_set_representatives_by_locationRequest inValue = new get_results_for_timber_design_design_ratios_member_set_representatives_by_locationRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_timber_design_design_ratios_member_set_representatives_by_location(inValue).value;
        }
        
        /// <summary>
        /// Material grouping of member set representative ratios at request level. Like the other
        /// explicit members here, it returns whatever the channel returns, with no retry, caching
        /// or fallback.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_member_set_representatives_by_materialResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_timber_design_design_ratios_member_set_representatives_by_material(Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_member_set_representatives_by_materialRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_member_set_representatives_by_material(request);
        }
        
        /// <summary>
        /// Convenience form of the material grouping query. One call to this method makes exactly
        /// one synchronous channel round trip and blocks until the response arrives or an exception
        /// is thrown.
        /// </summary>
        public results_for_timber_design_design_ratios_member_set_representatives_by_material_row[] get_results_for_timber_design_design_ratios_member_set_representatives_by_material(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_member_set_representatives_by_materialRequest inValue = new get_results_for_timber_design_design_ratios_member_set_representatives_by_materialRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_timber_design_design_ratios_member_set_representatives_by_material(inValue).value;
        }
        
        /// <summary>
        /// Explicit request-level member for the member_set_representative grouping. It differs
        /// from the neighbouring members only in the request and response types it passes along;
        /// the forwarding logic is the same.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_member_set_representatives_by_member_set_representativeResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_timber_design_design_ratios_member_set_representatives_by_member_set_representative(Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_member_set_representatives_by_member_set_representativeRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_member_set_representatives_by_member_set_representative(request);
        }
        
        /// <summary>
        /// Public form of the member_set_representative grouping. When an operation is added or
        /// renamed, its name must match the interface member exactly. The public overload can keep
        /// that name because its parameter type, object_location[], differs from the request type.
        /// </summary>
        public results_for_timber_design_design_ratios_member_set_representatives_by_member_set_representative_row[] get_results_for_timber_design_design_ratios_member_set_representatives_by_member_set_representative(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_member_set_representatives_by_member_set_representativeRequest inValue = new get_results_for_timber_design_design_ratios_member_set_representatives_by_member_set_representativeRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_timber_design_design_ratios_member_set_representatives_by_member_set_representative(inValue).value;
        }
        
        /// <summary>
        /// Section grouping of member set representative ratios. Because this member does not read
        /// object_locations, any validation of locations would have to happen in the public wrapper
        /// or in the caller.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_member_set_representatives_by_sectionResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_timber_design_design_ratios_member_set_representatives_by_section(Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_member_set_representatives_by_sectionRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_member_set_representatives_by_section(request);
        }
        
        /// <summary>
        /// Last of the member set representative groupings. The request is filled with the
        /// locations only, so any other settings a request may need are left at their default
        /// values when a request is built here.
        /// </summary>
        public results_for_timber_design_design_ratios_member_set_representatives_by_section_row[] get_results_for_timber_design_design_ratios_member_set_representatives_by_section(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_member_set_representatives_by_sectionRequest inValue = new get_results_for_timber_design_design_ratios_member_set_representatives_by_sectionRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_timber_design_design_ratios_member_set_representatives_by_section(inValue).value;
        }
        
        /// <summary>
        /// Starts the member ratio queries, here grouped by construction stage, with the same
        /// request-level forwarding to base.Channel as the member set representative block above.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_members_by_construction_stageResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_timber_design_design_ratios_members_by_construction_stage(Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_members_by_construction_stageRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_members_by_construction_stage(request);
        }
        
        /// <summary>
        /// Public construction stage query for members. If an empty array is passed, an empty array
        /// is sent; this method neither short-circuits the call nor substitutes a default.
        /// </summary>
        public results_for_timber_design_design_ratios_members_by_construction_stage_row[] get_results_for_timber_design_design_ratios_members_by_construction_stage(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_members_by_construction_stageRequest inValue = new get_results_for_timber_design_design_ratios_members_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_timber_design_design_ratios_members_by_construction_stage(inValue).value;
        }
        
        /// <summary>
        /// Request-level member ratios by design situation. The operation name used on the channel
        /// is the same as the interface member, so calling it directly on the channel and calling
        /// it through this client behave alike.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_members_by_design_situationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_timber_design_design_ratios_members_by_design_situation(Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_members_by_design_situationRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_members_by_design_situation(request);
        }
        
        /// <summary>
        /// Public wrapper for member ratios by design situation. The returned array belongs to the
        /// caller once this method returns, because the client keeps no reference to it.
        /// </summary>
        public results_for_timber_design_design_ratios_members_by_design_situation_row[] get_results_for_timber_design_design_ratios_members_by_design_situation(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_members_by_design_situationRequest inValue = new get_results_for_timber_design_design_ratios_members_by_design_situationRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_timber_design_design_ratios_members_by_design_situation(inValue).value;
        }
        
        /// <summary>
        /// Explicit member for the loading grouping of member ratios. It is only visible through
        /// the interface, so code holding a RfemModelClient variable sees the object_location[]
        /// overload unless it casts first.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_members_by_loadingResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_timber_design_design_ratios_members_by_loading(Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_members_by_loadingRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_members_by_loading(request);
        }
        
        /// <summary>
        /// Public loading grouping for members. The input array is passed by reference, so the
        /// array the caller holds and the array inside the request are the same object for the
        /// length of the call.
        /// </summary>
        public results_for_timber_design_design_ratios_members_by_loading_row[] get_results_for_timber_design_design_ratios_members_by_loading(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_members_by_loadingRequest inValue = new get_results_for_timber_design_design_ratios_members_by_loadingRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_timber_design_design_ratios_members_by_loading(inValue).value;
        }
        
        /// <summary>
        /// Request-level location grouping for member ratios. It returns the complete response type
        /// rather than the row array, for callers that want the response object itself.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_members_by_locationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_timber_design_design_ratios_members_by_location(Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_members_by_locationRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_members_by_location(request);
        }
        
        /// <summary>
        /// Public location grouping for members. The three steps (build the request, cast and call,
        /// read value) must stay in that order, because the request has to carry the locations
        /// before it reaches the channel.
        /// </summary>
        public results_for_timber_design_design_ratios_members_by_location_row[] get_results_for_timber_design_design_ratios_members_by_location(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_members_by_locationRequest inValue = new get_results_for_timber_design_design_ratios_members_by_locationRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_timber_design_design_ratios_members_by_location(inValue).value;
        }
        
        /// <summary>
        /// Material grouping of member ratios, request level. Nothing here depends on earlier
        /// calls, so this query can be made without first running any of the other groupings.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_members_by_materialResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_timber_design_design_ratios_members_by_material(Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_members_by_materialRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_members_by_material(request);
        }
        
        /// <summary>
        /// Public material grouping for members. Any exception raised during the channel call
        /// leaves nothing to undo, because the method has changed no client state before the call.
        /// </summary>
        public results_for_timber_design_design_ratios_members_by_material_row[] get_results_for_timber_design_design_ratios_members_by_material(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_members_by_materialRequest inValue = new get_results_for_timber_design_design_ratios_members_by_materialRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_timber_design_design_ratios_members_by_material(inValue).value;
        }
        
        /// <summary>
        /// Explicit member for member ratios grouped by member. The forwarding adds no logging or
        /// timing, so all transport behaviour comes from the binding and channel that the base
        /// class was configured with.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_members_by_memberResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_timber_design_design_ratios_members_by_member(Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_members_by_memberRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_members_by_member(request);
        }
        
        /// <summary>
        /// Public member-by-member ratio query. As with the other wrappers, the count and order of
        /// the returned rows are taken from the reply exactly as received; this method does no
        /// sorting.
        /// </summary>
        public results_for_timber_design_design_ratios_members_by_member_row[] get_results_for_timber_design_design_ratios_members_by_member(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_members_by_memberRequest inValue = new get_results_for_timber_design_design_ratios_members_by_memberRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_timber_design_design_ratios_members_by_member(inValue).value;
        }
        
        /// <summary>
        /// Request-level member set grouping of member ratios. The response type is specific to
        /// this operation, so the public overload can read value without any cast.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_members_by_member_setResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_timber_design_design_ratios_members_by_member_set(Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_members_by_member_setRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_members_by_member_set(request);
        }
        
        /// <summary>
        /// Public member set grouping for members. The value member that is read is typed as the
        /// by_member_set row array, and that type is what this method promises to its callers.
        /// </summary>
        public results_for_timber_design_design_ratios_members_by_member_set_row[] get_results_for_timber_design_design_ratios_members_by_member_set(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_members_by_member_setRequest inValue = new get_results_for_timber_design_design_ratios_members_by_member_setRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_timber_design_design_ratios_members_by_member_set(inValue).value;
        }
        
        /// <summary>
        /// Section grouping for member ratios at request level, the last grouping in the members
        /// block.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_members_by_sectionResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_timber_design_design_ratios_members_by_section(Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_members_by_sectionRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_members_by_section(request);
        }
        
        /// <summary>
        /// Public section grouping for members. Like the others, it builds only a request holding
        /// locations; it cannot select design situations or loadings except through whatever the
        /// service reads from the locations.
        /// </summary>
        public results_for_timber_design_design_ratios_members_by_section_row[] get_results_for_timber_design_design_ratios_members_by_section(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_members_by_sectionRequest inValue = new get_results_for_timber_design_design_ratios_members_by_sectionRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_timber_design_design_ratios_members_by_section(inValue).value;
        }
        
        /// <summary>
        /// Starts the shear wall ratio queries, grouped by construction stage. The forwarding shape
        /// is identical to the members block, with shear wall request and response types.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_shear_walls_by_construction_stageResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_timber_design_design_ratios_shear_walls_by_construction_stage(Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_shear_walls_by_construction_stageRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_shear_walls_by_construction_stage(request);
        }
        
        /// <summary>
        /// Public construction stage query for shear walls. For example, a one-element location
        /// array makes one request holding one location and one round trip, and returns whatever
        /// rows the reply holds.
        /// </summary>
        public results_for_timber_design_design_ratios_shear_walls_by_construction_stage_row[] get_results_for_timber_design_design_ratios_shear_walls_by_construction_stage(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_shear_walls_by_construction_stageRequest inValue = new get_results_for_timber_design_design_ratios_shear_walls_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_timber_design_design_ratios_shear_walls_by_construction_stage(inValue).value;
        }
        
        /// <summary>
        /// Request-level shear wall ratios by design situation. The method is a single return
        /// statement, so the call stack from the public wrapper down to the channel is one level
        /// deep.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_shear_walls_by_design_situationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_timber_design_design_ratios_shear_walls_by_design_situation(Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_shear_walls_by_design_situationRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_shear_walls_by_design_situation(request);
        }
        
        /// <summary>
        /// Public wrapper for shear wall ratios by design situation. A null returned in value is
        /// passed through as null, so callers that loop over the result must handle that case
        /// themselves.
        /// </summary>
        public results_for_timber_design_design_ratios_shear_walls_by_design_situation_row[] get_results_for_timber_design_design_ratios_shear_walls_by_design_situation(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_shear_walls_by_design_situationRequest inValue = new get_results_for_timber_design_design_ratios_shear_walls_by_design_situationRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_timber_design_design_ratios_shear_walls_by_design_situation(inValue).value;
        }
        
        /// <summary>
        /// Loading grouping of shear wall ratios at request level. Passing a null request goes
        /// straight to the channel; this member does not check it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_shear_walls_by_loadingResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_timber_design_design_ratios_shear_walls_by_loading(Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_shear_walls_by_loadingRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_shear_walls_by_loading(request);
        }
        
        /// <summary>
        /// Public loading grouping for shear walls. It adds no synchronisation, so whether
        /// concurrent calls are allowed depends on the underlying client and channel, not on
        /// anything written here.
        /// </summary>
        public results_for_timber_design_design_ratios_shear_walls_by_loading_row[] get_results_for_timber_design_design_ratios_shear_walls_by_loading(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_shear_walls_by_loadingRequest inValue = new get_results_for_timber_design_design_ratios_shear_walls_by_loadingRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_timber_design_design_ratios_shear_walls_by_loading(inValue).value;
        }
        
        /// <summary>
        /// Location grouping of shear wall ratios at request level, forwarded unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_shear_walls_by_locationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_timber_design_design_ratios_shear_walls_by_location(Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_shear_walls_by_locationRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_shear_walls_by_location(request);
        }
        
        /// <summary>
        /// Public location grouping for shear walls. The returned row type is distinct from the
        /// member location row type, even though the grouping name is the same.
        /// </summary>
        public results_for_timber_design_design_ratios_shear_walls_by_location_row[] get_results_for_timber_design_design_ratios_shear_walls_by_location(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_shear_walls_by_locationRequest inValue = new get_results_for_timber_design_design_ratios_shear_walls_by_locationRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_timber_design_design_ratios_shear_walls_by_location(inValue).value;
        }
        
        /// <summary>
        /// Material grouping of shear wall ratios, request level. It keeps the EditorBrowsable
        /// Advanced marking that all the request-level members share.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_shear_walls_by_materialResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_timber_design_design_ratios_shear_walls_by_material(Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_shear_walls_by_materialRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_shear_walls_by_material(request);
        }
        
        /// <summary>
        /// Public material grouping for shear walls. The method returns only after the reply has
        /// been deserialized into the response object whose value is read.
        /// </summary>
        public results_for_timber_design_design_ratios_shear_walls_by_material_row[] get_results_for_timber_design_design_ratios_shear_walls_by_material(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_shear_walls_by_materialRequest inValue = new get_results_for_timber_design_design_ratios_shear_walls_by_materialRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_timber_design_design_ratios_shear_walls_by_material(inValue).value;
        }
        
        /// <summary>
        /// Section grouping of shear wall ratios at request level.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_shear_walls_by_sectionResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_timber_design_design_ratios_shear_walls_by_section(Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_shear_walls_by_sectionRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_shear_walls_by_section(request);
        }
        
        /// <summary>
        /// Public section grouping for shear walls. It follows the same three steps as every other
        /// wrapper, so a change to how requests are built would have to be made in each wrapper
        /// separately.
        /// </summary>
        public results_for_timber_design_design_ratios_shear_walls_by_section_row[] get_results_for_timber_design_design_ratios_shear_walls_by_section(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_shear_walls_by_sectionRequest inValue = new get_results_for_timber_design_design_ratios_shear_walls_by_sectionRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_timber_design_design_ratios_shear_walls_by_section(inValue).value;
        }
        
        /// <summary>
        /// Request-level shear wall ratios grouped by shear wall, the last grouping in the shear
        /// wall block.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_shear_walls_by_shear_wallResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_timber_design_design_ratios_shear_walls_by_shear_wall(Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_shear_walls_by_shear_wallRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_shear_walls_by_shear_wall(request);
        }
        
        /// <summary>
        /// Public shear-wall-by-shear-wall query. It returns the by_shear_wall row array taken from
        /// the response.
        /// </summary>
        public results_for_timber_design_design_ratios_shear_walls_by_shear_wall_row[] get_results_for_timber_design_design_ratios_shear_walls_by_shear_wall(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_shear_walls_by_shear_wallRequest inValue = new get_results_for_timber_design_design_ratios_shear_walls_by_shear_wallRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_timber_design_design_ratios_shear_walls_by_shear_wall(inValue).value;
        }
        
        /// <summary>
        /// Starts the surface ratio queries, grouped by construction stage, forwarding surface
        /// request types to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_surfaces_by_construction_stageResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_timber_design_design_ratios_surfaces_by_construction_stage(Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_surfaces_by_construction_stageRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_surfaces_by_construction_stage(request);
        }
        
        /// <summary>
        /// Public construction stage query for surfaces. The caller's array is sent as it is, so
        /// duplicate locations in it are sent twice; any merging or rejecting of them is left to
        /// the service.
        /// </summary>
        public results_for_timber_design_design_ratios_surfaces_by_construction_stage_row[] get_results_for_timber_design_design_ratios_surfaces_by_construction_stage(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_surfaces_by_construction_stageRequest inValue = new get_results_for_timber_design_design_ratios_surfaces_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_timber_design_design_ratios_surfaces_by_construction_stage(inValue).value;
        }
        
        /// <summary>
        /// Request-level surface ratios by design situation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_surfaces_by_design_situationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_timber_design_design_ratios_surfaces_by_design_situation(Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_surfaces_by_design_situationRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_surfaces_by_design_situation(request);
        }
        
        /// <summary>
        /// Public wrapper for surface ratios by design situation. It calls the explicit member
        /// above through the interface cast, not base.Channel directly, so both forms of the query
        /// take the same path to the channel.
        /// </summary>
        public results_for_timber_design_design_ratios_surfaces_by_design_situation_row[] get_results_for_timber_design_design_ratios_surfaces_by_design_situation(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_surfaces_by_design_situationRequest inValue = new get_results_for_timber_design_design_ratios_surfaces_by_design_situationRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_timber_design_design_ratios_surfaces_by_design_situation(inValue).value;
        }
        
        /// <summary>
        /// Loading grouping of surface ratios at request level.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_surfaces_by_loadingResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_timber_design_design_ratios_surfaces_by_loading(Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_surfaces_by_loadingRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_surfaces_by_loading(request);
        }
        
        /// <summary>
        /// Public loading grouping for surfaces. Its result depends only on the locations passed
        /// and on the service; the client adds nothing to the request.
        /// </summary>
        public results_for_timber_design_design_ratios_surfaces_by_loading_row[] get_results_for_timber_design_design_ratios_surfaces_by_loading(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_surfaces_by_loadingRequest inValue = new get_results_for_timber_design_design_ratios_surfaces_by_loadingRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_timber_design_design_ratios_surfaces_by_loading(inValue).value;
        }
        
        /// <summary>
        /// Location grouping of surface ratios at request level.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_surfaces_by_locationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_timber_design_design_ratios_surfaces_by_location(Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_surfaces_by_locationRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_surfaces_by_location(request);
        }
        
        /// <summary>
        /// Public location grouping for surfaces. It returns the by_location row array specific to
        /// surfaces.
        /// </summary>
        public results_for_timber_design_design_ratios_surfaces_by_location_row[] get_results_for_timber_design_design_ratios_surfaces_by_location(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_surfaces_by_locationRequest inValue = new get_results_for_timber_design_design_ratios_surfaces_by_locationRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_timber_design_design_ratios_surfaces_by_location(inValue).value;
        }
        
        /// <summary>
        /// Material grouping of surface ratios at request level.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_surfaces_by_materialResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_timber_design_design_ratios_surfaces_by_material(Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_surfaces_by_materialRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_surfaces_by_material(request);
        }
        
        /// <summary>
        /// Public material grouping for surfaces. One call makes one round trip and returns one
        /// array.
        /// </summary>
        public results_for_timber_design_design_ratios_surfaces_by_material_row[] get_results_for_timber_design_design_ratios_surfaces_by_material(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_surfaces_by_materialRequest inValue = new get_results_for_timber_design_design_ratios_surfaces_by_materialRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_timber_design_design_ratios_surfaces_by_material(inValue).value;
        }
        
        /// <summary>
        /// Request-level surface ratios grouped by surface.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_surfaces_by_surfaceResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_timber_design_design_ratios_surfaces_by_surface(Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_surfaces_by_surfaceRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_surfaces_by_surface(request);
        }
        
        /// <summary>
        /// Public surface-by-surface query, with the same flow as its neighbours: wrap, cast and
        /// call, then read value.
        /// </summary>
        public results_for_timber_design_design_ratios_surfaces_by_surface_row[] get_results_for_timber_design_design_ratios_surfaces_by_surface(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_surfaces_by_surfaceRequest inValue = new get_results_for_timber_design_design_ratios_surfaces_by_surfaceRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_timber_design_design_ratios_surfaces_by_surface(inValue).value;
        }
        
        /// <summary>
        /// Surface set grouping of surface ratios at request level.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_surfaces_by_surface_setResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_timber_design_design_ratios_surfaces_by_surface_set(Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_surfaces_by_surface_setRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_surfaces_by_surface_set(request);
        }
        
        /// <summary>
        /// Public surface set grouping. It returns the by_surface_set row array taken from the
        /// reply.
        /// </summary>
        public results_for_timber_design_design_ratios_surfaces_by_surface_set_row[] get_results_for_timber_design_design_ratios_surfaces_by_surface_set(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_surfaces_by_surface_setRequest inValue = new get_results_for_timber_design_design_ratios_surfaces_by_surface_setRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_timber_design_design_ratios_surfaces_by_surface_set(inValue).value;
        }
        
        /// <summary>
        /// Thickness grouping of surface ratios at request level, the last of the surface
        /// groupings.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_surfaces_by_thicknessResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_timber_design_design_ratios_surfaces_by_thickness(Zennefen.WS.Rfem6.Model.get_results_for_timber_design_design_ratios_surfaces_by_thicknessRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_surfaces_by_thickness(request);
        }
        
        /// <summary>
        /// Public thickness grouping for surfaces. Exceptions from the call propagate, and when
        /// they do no partial array is returned.
        /// </summary>
        public results_for_timber_design_design_ratios_surfaces_by_thickness_row[] get_results_for_timber_design_design_ratios_surfaces_by_thickness(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_surfaces_by_thicknessRequest inValue = new get_results_for_timber_design_design_ratios_surfaces_by_thicknessRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_timber_design_design_ratios_surfaces_by_thickness(inValue).value;
        }
        
        /// <summary>
        /// Starts the governing internal forces queries, here by deep beam. These are separate
        /// operations from the design ratio queries above, but they are forwarded the same way.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_timber_design_governing_internal_forces_by_deep_beamResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_timber_design_governing_internal_forces_by_deep_beam(Zennefen.WS.Rfem6.Model.get_results_for_timber_design_governing_internal_forces_by_deep_beamRequest request) {
            return base.Channel.get_results_for_timber_design_governing_internal_forces_by_deep_beam(request);
        }
        
        /// <summary>
        /// Public deep beam query for governing internal forces. It returns the by_deep_beam row
        /// array, whose type differs from every design ratio row type in this class.
        /// </summary>
        public results_for_timber_design_governing_internal_forces_by_deep_beam_row[] get_results_for_timber_design_governing_internal_forces_by_deep_beam(object_location[] object_locations) {
            get_results_for_timber_design_governing_internal_forces_by_deep_beamRequest inValue = new get_results_for_timber_design_governing_internal_forces_by_deep_beamRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_timber_design_governing_internal_forces_by_deep_beam(inValue).value;
        }
        
        /// <summary>
        /// Request-level governing internal forces at deep beam ends.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_timber_design_governing_internal_forces_by_deep_beam_endsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_timber_design_governing_internal_forces_by_deep_beam_ends(Zennefen.WS.Rfem6.Model.get_results_for_timber_design_governing_internal_forces_by_deep_beam_endsRequest request) {
            return base.Channel.get_results_for_timber_design_governing_internal_forces_by_deep_beam_ends(request);
        }
        
        /// <summary>
        /// Public deep beam ends query. It is a separate operation with its own row type, distinct
        /// from the whole deep beam query above.
        /// </summary>
        public results_for_timber_design_governing_internal_forces_by_deep_beam_ends_row[] get_results_for_timber_design_governing_internal_forces_by_deep_beam_ends(object_location[] object_locations) {
            get_results_for_timber_design_governing_internal_forces_by_deep_beam_endsRequest inValue = new get_results_for_timber_design_governing_internal_forces_by_deep_beam_endsRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_timber_design_governing_internal_forces_by_deep_beam_ends(inValue).value;
        }
        
        /// <summary>
        /// Request-level governing internal forces by member.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_timber_design_governing_internal_forces_by_memberResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_timber_design_governing_internal_forces_by_member(Zennefen.WS.Rfem6.Model.get_results_for_timber_design_governing_internal_forces_by_memberRequest request) {
            return base.Channel.get_results_for_timber_design_governing_internal_forces_by_member(request);
        }
        
        /// <summary>
        /// Public member query for governing internal forces. It packs the locations into one
        /// request and returns the reply's value array unchanged.
        /// </summary>
        public results_for_timber_design_governing_internal_forces_by_member_row[] get_results_for_timber_design_governing_internal_forces_by_member(object_location[] object_locations) {
            get_results_for_timber_design_governing_internal_forces_by_memberRequest inValue = new get_results_for_timber_design_governing_internal_forces_by_memberRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_timber_design_governing_internal_forces_by_member(inValue).value;
        }
        
        /// <summary>
        /// Request-level governing internal forces at member ends.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_timber_design_governing_internal_forces_by_member_endsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_timber_design_governing_internal_forces_by_member_ends(Zennefen.WS.Rfem6.Model.get_results_for_timber_design_governing_internal_forces_by_member_endsRequest request) {
            return base.Channel.get_results_for_timber_design_governing_internal_forces_by_member_ends(request);
        }
        
        /// <summary>
        /// Public member ends query. Like every wrapper here, it stores the caller's array in the
        /// request without copying or checking it.
        /// </summary>
        public results_for_timber_design_governing_internal_forces_by_member_ends_row[] get_results_for_timber_design_governing_internal_forces_by_member_ends(object_location[] object_locations) {
            get_results_for_timber_design_governing_internal_forces_by_member_endsRequest inValue = new get_results_for_timber_design_governing_internal_forces_by_member_endsRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_timber_design_governing_internal_forces_by_member_ends(inValue).value;
        }
        
        /// <summary>
        /// Request-level governing internal forces by member representative.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_timber_design_governing_internal_forces_by_member_representativeResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_timber_design_governing_internal_forces_by_member_representative(Zennefen.WS.Rfem6.Model.get_results_for_timber_design_governing_internal_forces_by_member_representativeRequest request) {
            return base.Channel.get_results_for_timber_design_governing_internal_forces_by_member_representative(request);
        }
        
        /// <summary>
        /// Public member representative query for governing internal forces. It reaches the
        /// explicit member above through the IRfemModel cast.
        /// </summary>
        public results_for_timber_design_governing_internal_forces_by_member_representative_row[] get_results_for_timber_design_governing_internal_forces_by_member_representative(object_location[] object_locations) {
            get_results_for_timber_design_governing_internal_forces_by_member_representativeRequest inValue = new get_results_for_timber_design_governing_internal_forces_by_member_representativeRequest();
            inValue.object_locations = object_locations;
            return ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_timber_design_governing_internal_forces_by_member_representative(inValue).value;
        }
        
        /// <summary>
        /// Request-level governing internal forces at member representative ends. It passes the
        /// request to base.Channel and returns the whole response, which is all that the other
        /// explicit members in this class do.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_timber_design_governing_internal_forces_by_member_representative_endsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_timber_design_governing_internal_forces_by_member_representative_ends(Zennefen.WS.Rfem6.Model.get_results_for_timber_design_governing_internal_forces_by_member_representative_endsRequest request) {
            return base.Channel.get_results_for_timber_design_governing_internal_forces_by_member_representative_ends(request);
        }
    }
}
