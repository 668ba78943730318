/*
 * Exposes a group of remote steel-design result queries: design ratios for member sets, sections,
 * shear walls and surfaces, governing internal forces, governing loading, and moment-frame
 * connections. Each query is a pair of methods. An explicit IRfemModel member hands a request
 * object to the channel that ClientBase owns. A public overload takes an object_location array,
 * wraps it in the matching request type, calls the explicit member through an interface cast, and
 * returns the response's value array. Nothing here holds state apart from the ClientBase channel,
 * and each call is one blocking round trip to the service.
 */
namespace Zennefen.WS.Rfem6.Model {
    using System.Xml.Serialization;
    using System.ServiceModel;
    
    
    public partial class RfemModelClient : System.ServiceModel.ClientBase<Zennefen.WS.Rfem6.Model.IRfemModel>, Zennefen.WS.Rfem6.Model.IRfemModel {
        
        /// <summary>
        /// Explicit interface implementation, reachable only through an IRfemModel reference, which
        /// is why the public overload below casts this to the interface. The EditorBrowsable
        /// Advanced attribute can hide it from IntelliSense listings, but it does not change who
        /// can call it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_design_ratios_members_by_member_setResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_design_design_ratios_members_by_member_set(get_results_for_steel_design_design_ratios_members_by_member_setRequest request) {
            // Passes the request unchanged to the channel that ClientBase builds from the endpoint
            // and binding. Serialization, transport, and any communication, fault or timeout
            // exception all happen inside this call, and nothing in this method catches them.
            return base.Channel.get_results_for_steel_design_design_ratios_members_by_member_set(request);
        }
        
        /// <summary>
        /// Convenience overload: the caller supplies only the locations and gets the row array
        /// back, without building request or response objects. It shares its name with the explicit
        /// member but has a different parameter type, so the two never conflict.
        /// </summary>
        public results_for_steel_design_design_ratios_members_by_member_set_row[] get_results_for_steel_design_design_ratios_members_by_member_set(object_location[] object_locations) {
            // A new request object is built on every call, so no request instance is reused
            // between calls on this client.
            get_results_for_steel_design_design_ratios_members_by_member_setRequest inValue = new get_results_for_steel_design_design_ratios_members_by_member_setRequest();
            // The caller's array reference is stored as given, neither copied nor checked, so a
            // null or empty array is forwarded to the service exactly as passed.
            inValue.object_locations = object_locations;
            // The cast is required because the explicit member is not visible on the class type.
            // Without it, overload resolution would find only this object_location[] method and
            // reject the request argument at compile time.
            get_results_for_steel_design_design_ratios_members_by_member_setResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_design_design_ratios_members_by_member_set(inValue);
            // Only the value array is returned, by reference and without filtering. Any other data
            // the response type may hold is dropped here.
            return retVal.value;
        }
        
        /// <summary>
        /// Same two-method arrangement as the member-set query, for the by-section variant. Only
        /// this explicit member talks to the channel, and the public overload always goes through
        /// it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_design_ratios_members_by_sectionResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_design_design_ratios_members_by_section(get_results_for_steel_design_design_ratios_members_by_sectionRequest request) {
            // Any exception the channel raises propagates unchanged to whoever called either
            // overload.
            return base.Channel.get_results_for_steel_design_design_ratios_members_by_section(request);
        }
        
        /// <summary>
        /// Returns results_for_steel_design_design_ratios_members_by_section_row items. The
        /// object_location array is the only input put into the request.
        /// </summary>
        public results_for_steel_design_design_ratios_members_by_section_row[] get_results_for_steel_design_design_ratios_members_by_section(object_location[] object_locations) {
            get_results_for_steel_design_design_ratios_members_by_sectionRequest inValue = new get_results_for_steel_design_design_ratios_members_by_sectionRequest();
            // No validation happens before the call, so a malformed location list is detected, if
            // at all, only on the service side.
            inValue.object_locations = object_locations;
            // Routing through the interface keeps a single path to the channel. A change made in
            // the explicit member therefore also applies to this overload.
            get_results_for_steel_design_design_ratios_members_by_sectionResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_design_design_ratios_members_by_section(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for the shear-wall design ratios grouped by construction stage. It is
        /// the only place where this request reaches base.Channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_design_ratios_shear_walls_by_construction_stageResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_design_design_ratios_shear_walls_by_construction_stage(get_results_for_steel_design_design_ratios_shear_walls_by_construction_stageRequest request) {
            // The request and response types must match what IRfemModel declares for this
            // operation. If that signature changes, both this member and the overload below must
            // change with it.
            return base.Channel.get_results_for_steel_design_design_ratios_shear_walls_by_construction_stage(request);
        }
        
        /// <summary>
        /// Wraps the locations into
        /// get_results_for_steel_design_design_ratios_shear_walls_by_construction_stageRequest and
        /// unwraps the row array from the response.
        /// </summary>
        public results_for_steel_design_design_ratios_shear_walls_by_construction_stage_row[] get_results_for_steel_design_design_ratios_shear_walls_by_construction_stage(object_location[] object_locations) {
            get_results_for_steel_design_design_ratios_shear_walls_by_construction_stageRequest inValue = new get_results_for_steel_design_design_ratios_shear_walls_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            // Blocks until the channel returns a response or throws, because the interface member
            // is synchronous.
            get_results_for_steel_design_design_ratios_shear_walls_by_construction_stageResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_design_design_ratios_shear_walls_by_construction_stage(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for the shear-wall ratios by design situation. It is hidden from editors
        /// like its siblings and still callable through the interface.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_design_ratios_shear_walls_by_design_situationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_design_design_ratios_shear_walls_by_design_situation(get_results_for_steel_design_design_ratios_shear_walls_by_design_situationRequest request) {
            // The channel call is the only remote step, and retries or error handling are left to
            // the caller.
            return base.Channel.get_results_for_steel_design_design_ratios_shear_walls_by_design_situation(request);
        }
        
        /// <summary>
        /// Callers get results_for_steel_design_design_ratios_shear_walls_by_design_situation_row[]
        /// directly. If they need the full response object, they must call the explicit member
        /// through an IRfemModel reference.
        /// </summary>
        public results_for_steel_design_design_ratios_shear_walls_by_design_situation_row[] get_results_for_steel_design_design_ratios_shear_walls_by_design_situation(object_location[] object_locations) {
            get_results_for_steel_design_design_ratios_shear_walls_by_design_situationRequest inValue = new get_results_for_steel_design_design_ratios_shear_walls_by_design_situationRequest();
            // Stores the array reference, so changes the caller makes to the array before
            // serialization would be sent too.
            inValue.object_locations = object_locations;
            get_results_for_steel_design_design_ratios_shear_walls_by_design_situationResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_design_design_ratios_shear_walls_by_design_situation(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for the shear-wall ratios by loading. It passes its argument on
        /// untouched.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_design_ratios_shear_walls_by_loadingResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_design_design_ratios_shear_walls_by_loading(get_results_for_steel_design_design_ratios_shear_walls_by_loadingRequest request) {
            // A faulted channel causes this call to throw rather than return a response.
            return base.Channel.get_results_for_steel_design_design_ratios_shear_walls_by_loading(request);
        }
        
        /// <summary>
        /// Builds the by-loading request from the locations and returns the value rows of the
        /// reply.
        /// </summary>
        public results_for_steel_design_design_ratios_shear_walls_by_loading_row[] get_results_for_steel_design_design_ratios_shear_walls_by_loading(object_location[] object_locations) {
            get_results_for_steel_design_design_ratios_shear_walls_by_loadingRequest inValue = new get_results_for_steel_design_design_ratios_shear_walls_by_loadingRequest();
            inValue.object_locations = object_locations;
            // Uses the interface cast so the request-typed member, not this overload, is invoked,
            // which avoids calling itself.
            get_results_for_steel_design_design_ratios_shear_walls_by_loadingResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_design_design_ratios_shear_walls_by_loading(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for the shear-wall ratios by location, forwarding to the channel like
        /// every other explicit member here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_design_ratios_shear_walls_by_locationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_design_design_ratios_shear_walls_by_location(get_results_for_steel_design_design_ratios_shear_walls_by_locationRequest request) {
            // The response object comes straight from the channel, and this method does not
            // inspect it.
            return base.Channel.get_results_for_steel_design_design_ratios_shear_walls_by_location(request);
        }
        
        /// <summary>
        /// Returns results_for_steel_design_design_ratios_shear_walls_by_location_row[]. The rows
        /// are whatever the response's value field holds after deserialization.
        /// </summary>
        public results_for_steel_design_design_ratios_shear_walls_by_location_row[] get_results_for_steel_design_design_ratios_shear_walls_by_location(object_location[] object_locations) {
            get_results_for_steel_design_design_ratios_shear_walls_by_locationRequest inValue = new get_results_for_steel_design_design_ratios_shear_walls_by_locationRequest();
            inValue.object_locations = object_locations;
            // Every overload in this class follows the same three steps: build the request, call
            // through the interface, and read value.
            get_results_for_steel_design_design_ratios_shear_walls_by_locationResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_design_design_ratios_shear_walls_by_location(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for the shear-wall ratios by material.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_design_ratios_shear_walls_by_materialResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_design_design_ratios_shear_walls_by_material(get_results_for_steel_design_design_ratios_shear_walls_by_materialRequest request) {
            // Sends the by-material request over the shared ClientBase channel, so it uses
            // whatever endpoint and binding the client was constructed with.
            return base.Channel.get_results_for_steel_design_design_ratios_shear_walls_by_material(request);
        }
        
        /// <summary>
        /// The object_location array is the whole query input, and no other filter can be set
        /// through this overload.
        /// </summary>
        public results_for_steel_design_design_ratios_shear_walls_by_material_row[] get_results_for_steel_design_design_ratios_shear_walls_by_material(object_location[] object_locations) {
            get_results_for_steel_design_design_ratios_shear_walls_by_materialRequest inValue = new get_results_for_steel_design_design_ratios_shear_walls_by_materialRequest();
            inValue.object_locations = object_locations;
            // Calls the explicit member instead of base.Channel directly, so both entry points
            // take one path.
            get_results_for_steel_design_design_ratios_shear_walls_by_materialResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_design_design_ratios_shear_walls_by_material(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for the shear-wall ratios by section. Its name differs from the
        /// member-level by-section query only in the shear_walls part, so take care to pick the
        /// right one.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_design_ratios_shear_walls_by_sectionResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_design_design_ratios_shear_walls_by_section(get_results_for_steel_design_design_ratios_shear_walls_by_sectionRequest request) {
            // Forwards to the channel, and any service fault surfaces as an exception here.
            return base.Channel.get_results_for_steel_design_design_ratios_shear_walls_by_section(request);
        }
        
        /// <summary>
        /// Wraps the locations in the shear-wall by-section request and returns the value rows.
        /// </summary>
        public results_for_steel_design_design_ratios_shear_walls_by_section_row[] get_results_for_steel_design_design_ratios_shear_walls_by_section(object_location[] object_locations) {
            get_results_for_steel_design_design_ratios_shear_walls_by_sectionRequest inValue = new get_results_for_steel_design_design_ratios_shear_walls_by_sectionRequest();
            inValue.object_locations = object_locations;
            // The response variable is only read for its value field and is then discarded.
            get_results_for_steel_design_design_ratios_shear_walls_by_sectionResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_design_design_ratios_shear_walls_by_section(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for the shear-wall ratios grouped per shear wall.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_design_ratios_shear_walls_by_shear_wallResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_design_design_ratios_shear_walls_by_shear_wall(get_results_for_steel_design_design_ratios_shear_walls_by_shear_wallRequest request) {
            // Straight pass-through to the channel, with no added logic.
            return base.Channel.get_results_for_steel_design_design_ratios_shear_walls_by_shear_wall(request);
        }
        
        /// <summary>
        /// Returns results_for_steel_design_design_ratios_shear_walls_by_shear_wall_row[], and the
        /// argument is forwarded unchanged, as in every overload here.
        /// </summary>
        public results_for_steel_design_design_ratios_shear_walls_by_shear_wall_row[] get_results_for_steel_design_design_ratios_shear_walls_by_shear_wall(object_location[] object_locations) {
            get_results_for_steel_design_design_ratios_shear_walls_by_shear_wallRequest inValue = new get_results_for_steel_design_design_ratios_shear_walls_by_shear_wallRequest();
            inValue.object_locations = object_locations;
            // Goes through the interface cast because the explicit member is not accessible
            // through the class type.
            get_results_for_steel_design_design_ratios_shear_walls_by_shear_wallResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_design_design_ratios_shear_walls_by_shear_wall(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for the surface design ratios by construction stage, the first of the
        /// surface group.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_design_ratios_surfaces_by_construction_stageResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_design_design_ratios_surfaces_by_construction_stage(get_results_for_steel_design_design_ratios_surfaces_by_construction_stageRequest request) {
            // Request and response travel over the same channel as all other queries of this
            // client.
            return base.Channel.get_results_for_steel_design_design_ratios_surfaces_by_construction_stage(request);
        }
        
        /// <summary>
        /// Builds the surface by-construction-stage request from the locations and unwraps the row
        /// array.
        /// </summary>
        public results_for_steel_design_design_ratios_surfaces_by_construction_stage_row[] get_results_for_steel_design_design_ratios_surfaces_by_construction_stage(object_location[] object_locations) {
            get_results_for_steel_design_design_ratios_surfaces_by_construction_stageRequest inValue = new get_results_for_steel_design_design_ratios_surfaces_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            // Blocks until the remote call completes or fails.
            get_results_for_steel_design_design_ratios_surfaces_by_construction_stageResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_design_design_ratios_surfaces_by_construction_stage(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for the surface ratios by design situation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_design_ratios_surfaces_by_design_situationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_design_design_ratios_surfaces_by_design_situation(get_results_for_steel_design_design_ratios_surfaces_by_design_situationRequest request) {
            // Forwards the request, and no exception handling surrounds the channel call.
            return base.Channel.get_results_for_steel_design_design_ratios_surfaces_by_design_situation(request);
        }
        
        /// <summary>
        /// Returns results_for_steel_design_design_ratios_surfaces_by_design_situation_row[] as
        /// received in the response's value field.
        /// </summary>
        public results_for_steel_design_design_ratios_surfaces_by_design_situation_row[] get_results_for_steel_design_design_ratios_surfaces_by_design_situation(object_location[] object_locations) {
            get_results_for_steel_design_design_ratios_surfaces_by_design_situationRequest inValue = new get_results_for_steel_design_design_ratios_surfaces_by_design_situationRequest();
            // Null locations are not replaced with an empty array, so they reach the request as
            // null.
            inValue.object_locations = object_locations;
            get_results_for_steel_design_design_ratios_surfaces_by_design_situationResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_design_design_ratios_surfaces_by_design_situation(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for the surface ratios by loading.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_design_ratios_surfaces_by_loadingResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_design_design_ratios_surfaces_by_loading(get_results_for_steel_design_design_ratios_surfaces_by_loadingRequest request) {
            // Uses base.Channel, which ClientBase opens on first use if the client is not yet
            // open.
            return base.Channel.get_results_for_steel_design_design_ratios_surfaces_by_loading(request);
        }
        
        /// <summary>
        /// The overload spares callers from knowing the request and response wrapper types for this
        /// query.
        /// </summary>
        public results_for_steel_design_design_ratios_surfaces_by_loading_row[] get_results_for_steel_design_design_ratios_surfaces_by_loading(object_location[] object_locations) {
            get_results_for_steel_design_design_ratios_surfaces_by_loadingRequest inValue = new get_results_for_steel_design_design_ratios_surfaces_by_loadingRequest();
            inValue.object_locations = object_locations;
            // Calls through IRfemModel so that only the explicit member touches the channel.
            get_results_for_steel_design_design_ratios_surfaces_by_loadingResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_design_design_ratios_surfaces_by_loading(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for the surface ratios by location.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_design_ratios_surfaces_by_locationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_design_design_ratios_surfaces_by_location(get_results_for_steel_design_design_ratios_surfaces_by_locationRequest request) {
            // Single remote call, passed through unchanged.
            return base.Channel.get_results_for_steel_design_design_ratios_surfaces_by_location(request);
        }
        
        /// <summary>
        /// Returns results_for_steel_design_design_ratios_surfaces_by_location_row[] for the given
        /// locations.
        /// </summary>
        public results_for_steel_design_design_ratios_surfaces_by_location_row[] get_results_for_steel_design_design_ratios_surfaces_by_location(object_location[] object_locations) {
            get_results_for_steel_design_design_ratios_surfaces_by_locationRequest inValue = new get_results_for_steel_design_design_ratios_surfaces_by_locationRequest();
            inValue.object_locations = object_locations;
            // A failure in the explicit member propagates here, and no partial array is returned.
            get_results_for_steel_design_design_ratios_surfaces_by_locationResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_design_design_ratios_surfaces_by_location(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for the surface ratios by material.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_design_ratios_surfaces_by_materialResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_design_design_ratios_surfaces_by_material(get_results_for_steel_design_design_ratios_surfaces_by_materialRequest request) {
            // Forwards the by-material surface request to the channel.
            return base.Channel.get_results_for_steel_design_design_ratios_surfaces_by_material(request);
        }
        
        /// <summary>
        /// Wraps the locations in a new request and returns the value rows of the response.
        /// </summary>
        public results_for_steel_design_design_ratios_surfaces_by_material_row[] get_results_for_steel_design_design_ratios_surfaces_by_material(object_location[] object_locations) {
            get_results_for_steel_design_design_ratios_surfaces_by_materialRequest inValue = new get_results_for_steel_design_design_ratios_surfaces_by_materialRequest();
            inValue.object_locations = object_locations;
            // The interface cast selects the request-typed member because this overload has the
            // same name.
            get_results_for_steel_design_design_ratios_surfaces_by_materialResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_design_design_ratios_surfaces_by_material(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for the surface ratios grouped per surface.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_design_ratios_surfaces_by_surfaceResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_design_design_ratios_surfaces_by_surface(get_results_for_steel_design_design_ratios_surfaces_by_surfaceRequest request) {
            // Pass-through to the channel; the client's configured timeouts govern how long this
            // can block.
            return base.Channel.get_results_for_steel_design_design_ratios_surfaces_by_surface(request);
        }
        
        /// <summary>
        /// Returns results_for_steel_design_design_ratios_surfaces_by_surface_row[].
        /// </summary>
        public results_for_steel_design_design_ratios_surfaces_by_surface_row[] get_results_for_steel_design_design_ratios_surfaces_by_surface(object_location[] object_locations) {
            get_results_for_steel_design_design_ratios_surfaces_by_surfaceRequest inValue = new get_results_for_steel_design_design_ratios_surfaces_by_surfaceRequest();
            inValue.object_locations = object_locations;
            // Response handling matches the other overloads: only value is kept.
            get_results_for_steel_design_design_ratios_surfaces_by_surfaceResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_design_design_ratios_surfaces_by_surface(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for the surface ratios by surface set.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_design_ratios_surfaces_by_surface_setResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_design_design_ratios_surfaces_by_surface_set(get_results_for_steel_design_design_ratios_surfaces_by_surface_setRequest request) {
            // Forwards unchanged to base.Channel.
            return base.Channel.get_results_for_steel_design_design_ratios_surfaces_by_surface_set(request);
        }
        
        /// <summary>
        /// The caller gets results_for_steel_design_design_ratios_surfaces_by_surface_set_row[].
        /// The overload adds nothing beyond wrapping and unwrapping.
        /// </summary>
        public results_for_steel_design_design_ratios_surfaces_by_surface_set_row[] get_results_for_steel_design_design_ratios_surfaces_by_surface_set(object_location[] object_locations) {
            get_results_for_steel_design_design_ratios_surfaces_by_surface_setRequest inValue = new get_results_for_steel_design_design_ratios_surfaces_by_surface_setRequest();
            inValue.object_locations = object_locations;
            // Goes through the explicit member, so both entry points behave the same.
            get_results_for_steel_design_design_ratios_surfaces_by_surface_setResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_design_design_ratios_surfaces_by_surface_set(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for the surface ratios by thickness, the last design-ratio query in this
        /// group.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_design_ratios_surfaces_by_thicknessResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_design_design_ratios_surfaces_by_thickness(get_results_for_steel_design_design_ratios_surfaces_by_thicknessRequest request) {
            // Single channel call, and exceptions are not caught.
            return base.Channel.get_results_for_steel_design_design_ratios_surfaces_by_thickness(request);
        }
        
        /// <summary>
        /// Wraps the locations into the by-thickness request and returns the rows.
        /// </summary>
        public results_for_steel_design_design_ratios_surfaces_by_thickness_row[] get_results_for_steel_design_design_ratios_surfaces_by_thickness(object_location[] object_locations) {
            get_results_for_steel_design_design_ratios_surfaces_by_thicknessRequest inValue = new get_results_for_steel_design_design_ratios_surfaces_by_thicknessRequest();
            inValue.object_locations = object_locations;
            // Blocking call through the interface cast.
            get_results_for_steel_design_design_ratios_surfaces_by_thicknessResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_design_design_ratios_surfaces_by_thickness(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for governing internal forces by deep beam. It opens the
        /// governing-forces group, which is reached through the same two-method arrangement.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_governing_internal_forces_by_deep_beamResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_design_governing_internal_forces_by_deep_beam(get_results_for_steel_design_governing_internal_forces_by_deep_beamRequest request) {
            // Forwards the request to the channel unchanged.
            return base.Channel.get_results_for_steel_design_governing_internal_forces_by_deep_beam(request);
        }
        
        /// <summary>
        /// Returns results_for_steel_design_governing_internal_forces_by_deep_beam_row[]. Its
        /// companion with the _ends suffix is a separate operation with its own request and row
        /// types.
        /// </summary>
        public results_for_steel_design_governing_internal_forces_by_deep_beam_row[] get_results_for_steel_design_governing_internal_forces_by_deep_beam(object_location[] object_locations) {
            get_results_for_steel_design_governing_internal_forces_by_deep_beamRequest inValue = new get_results_for_steel_design_governing_internal_forces_by_deep_beamRequest();
            inValue.object_locations = object_locations;
            // Uses the interface cast to reach the request-typed member.
            get_results_for_steel_design_governing_internal_forces_by_deep_beamResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_design_governing_internal_forces_by_deep_beam(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for the deep-beam ends variant.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_governing_internal_forces_by_deep_beam_endsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_design_governing_internal_forces_by_deep_beam_ends(get_results_for_steel_design_governing_internal_forces_by_deep_beam_endsRequest request) {
            // Own request and response types, sent over the same channel.
            return base.Channel.get_results_for_steel_design_governing_internal_forces_by_deep_beam_ends(request);
        }
        
        /// <summary>
        /// Returns results_for_steel_design_governing_internal_forces_by_deep_beam_ends_row[]. The
        /// row type differs from the plain deep-beam query, so the two results cannot be mixed in
        /// one array.
        /// </summary>
        public results_for_steel_design_governing_internal_forces_by_deep_beam_ends_row[] get_results_for_steel_design_governing_internal_forces_by_deep_beam_ends(object_location[] object_locations) {
            get_results_for_steel_design_governing_internal_forces_by_deep_beam_endsRequest inValue = new get_results_for_steel_design_governing_internal_forces_by_deep_beam_endsRequest();
            inValue.object_locations = object_locations;
            // Same call path as its siblings, with the response read only for value.
            get_results_for_steel_design_governing_internal_forces_by_deep_beam_endsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_design_governing_internal_forces_by_deep_beam_ends(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for governing internal forces by member.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_governing_internal_forces_by_memberResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_design_governing_internal_forces_by_member(get_results_for_steel_design_governing_internal_forces_by_memberRequest request) {
            // Straight forward to base.Channel.
            return base.Channel.get_results_for_steel_design_governing_internal_forces_by_member(request);
        }
        
        /// <summary>
        /// Returns results_for_steel_design_governing_internal_forces_by_member_row[] for the given
        /// locations.
        /// </summary>
        public results_for_steel_design_governing_internal_forces_by_member_row[] get_results_for_steel_design_governing_internal_forces_by_member(object_location[] object_locations) {
            get_results_for_steel_design_governing_internal_forces_by_memberRequest inValue = new get_results_for_steel_design_governing_internal_forces_by_memberRequest();
            inValue.object_locations = object_locations;
            // Any channel exception reaches the caller directly.
            get_results_for_steel_design_governing_internal_forces_by_memberResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_design_governing_internal_forces_by_member(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for the member-ends variant.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_governing_internal_forces_by_member_endsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_design_governing_internal_forces_by_member_ends(get_results_for_steel_design_governing_internal_forces_by_member_endsRequest request) {
            // Forwards to the channel unchanged.
            return base.Channel.get_results_for_steel_design_governing_internal_forces_by_member_ends(request);
        }
        
        /// <summary>
        /// Returns results_for_steel_design_governing_internal_forces_by_member_ends_row[].
        /// </summary>
        public results_for_steel_design_governing_internal_forces_by_member_ends_row[] get_results_for_steel_design_governing_internal_forces_by_member_ends(object_location[] object_locations) {
            get_results_for_steel_design_governing_internal_forces_by_member_endsRequest inValue = new get_results_for_steel_design_governing_internal_forces_by_member_endsRequest();
            inValue.object_locations = object_locations;
            // The cast keeps this overload from calling itself recursively.
            get_results_for_steel_design_governing_internal_forces_by_member_endsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_design_governing_internal_forces_by_member_ends(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for the member-representative variant.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_governing_internal_forces_by_member_representativeResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_design_governing_internal_forces_by_member_representative(get_results_for_steel_design_governing_internal_forces_by_member_representativeRequest request) {
            // Pass-through to the channel.
            return base.Channel.get_results_for_steel_design_governing_internal_forces_by_member_representative(request);
        }
        
        /// <summary>
        /// Returns
        /// results_for_steel_design_governing_internal_forces_by_member_representative_row[].
        /// </summary>
        public results_for_steel_design_governing_internal_forces_by_member_representative_row[] get_results_for_steel_design_governing_internal_forces_by_member_representative(object_location[] object_locations) {
            get_results_for_steel_design_governing_internal_forces_by_member_representativeRequest inValue = new get_results_for_steel_design_governing_internal_forces_by_member_representativeRequest();
            inValue.object_locations = object_locations;
            // Delegates through IRfemModel, like every overload here.
            get_results_for_steel_design_governing_internal_forces_by_member_representativeResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_design_governing_internal_forces_by_member_representative(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for the representative-ends variant of the member query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_governing_internal_forces_by_member_representative_endsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_design_governing_internal_forces_by_member_representative_ends(get_results_for_steel_design_governing_internal_forces_by_member_representative_endsRequest request) {
            // Forwards unchanged; this is the only remote step.
            return base.Channel.get_results_for_steel_design_governing_internal_forces_by_member_representative_ends(request);
        }
        
        /// <summary>
        /// Returns
        /// results_for_steel_design_governing_internal_forces_by_member_representative_ends_row[].
        /// </summary>
        public results_for_steel_design_governing_internal_forces_by_member_representative_ends_row[] get_results_for_steel_design_governing_internal_forces_by_member_representative_ends(object_location[] object_locations) {
            get_results_for_steel_design_governing_internal_forces_by_member_representative_endsRequest inValue = new get_results_for_steel_design_governing_internal_forces_by_member_representative_endsRequest();
            inValue.object_locations = object_locations;
            // Reads value from the response and drops the rest.
            get_results_for_steel_design_governing_internal_forces_by_member_representative_endsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_design_governing_internal_forces_by_member_representative_ends(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for governing internal forces by member set.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_governing_internal_forces_by_member_setResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_design_governing_internal_forces_by_member_set(get_results_for_steel_design_governing_internal_forces_by_member_setRequest request) {
            // Channel call with no added logic.
            return base.Channel.get_results_for_steel_design_governing_internal_forces_by_member_set(request);
        }
        
        /// <summary>
        /// Returns results_for_steel_design_governing_internal_forces_by_member_set_row[]. The
        /// member-set queries mirror the member queries with plain, ends, representative and
        /// representative-ends forms.
        /// </summary>
        public results_for_steel_design_governing_internal_forces_by_member_set_row[] get_results_for_steel_design_governing_internal_forces_by_member_set(object_location[] object_locations) {
            get_results_for_steel_design_governing_internal_forces_by_member_setRequest inValue = new get_results_for_steel_design_governing_internal_forces_by_member_setRequest();
            inValue.object_locations = object_locations;
            // Same interface-cast call path.
            get_results_for_steel_design_governing_internal_forces_by_member_setResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_design_governing_internal_forces_by_member_set(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for the member-set ends variant.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_governing_internal_forces_by_member_set_endsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_design_governing_internal_forces_by_member_set_ends(get_results_for_steel_design_governing_internal_forces_by_member_set_endsRequest request) {
            // Forwards to base.Channel.
            return base.Channel.get_results_for_steel_design_governing_internal_forces_by_member_set_ends(request);
        }
        
        /// <summary>
        /// Returns results_for_steel_design_governing_internal_forces_by_member_set_ends_row[].
        /// </summary>
        public results_for_steel_design_governing_internal_forces_by_member_set_ends_row[] get_results_for_steel_design_governing_internal_forces_by_member_set_ends(object_location[] object_locations) {
            get_results_for_steel_design_governing_internal_forces_by_member_set_endsRequest inValue = new get_results_for_steel_design_governing_internal_forces_by_member_set_endsRequest();
            inValue.object_locations = object_locations;
            // Blocks until the response arrives or an exception is thrown.
            get_results_for_steel_design_governing_internal_forces_by_member_set_endsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_design_governing_internal_forces_by_member_set_ends(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for the member-set representative variant.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_governing_internal_forces_by_member_set_representativeResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_design_governing_internal_forces_by_member_set_representative(get_results_for_steel_design_governing_internal_forces_by_member_set_representativeRequest request) {
            // Pass-through to the channel.
            return base.Channel.get_results_for_steel_design_governing_internal_forces_by_member_set_representative(request);
        }
        
        /// <summary>
        /// Returns
        /// results_for_steel_design_governing_internal_forces_by_member_set_representative_row[].
        /// </summary>
        public results_for_steel_design_governing_internal_forces_by_member_set_representative_row[] get_results_for_steel_design_governing_internal_forces_by_member_set_representative(object_location[] object_locations) {
            get_results_for_steel_design_governing_internal_forces_by_member_set_representativeRequest inValue = new get_results_for_steel_design_governing_internal_forces_by_member_set_representativeRequest();
            inValue.object_locations = object_locations;
            // Routed through the explicit member so there is one path to the channel.
            get_results_for_steel_design_governing_internal_forces_by_member_set_representativeResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_design_governing_internal_forces_by_member_set_representative(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for the member-set representative-ends variant.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_governing_internal_forces_by_member_set_representative_endsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_design_governing_internal_forces_by_member_set_representative_ends(get_results_for_steel_design_governing_internal_forces_by_member_set_representative_endsRequest request) {
            // Forwards unchanged.
            return base.Channel.get_results_for_steel_design_governing_internal_forces_by_member_set_representative_ends(request);
        }
        
        /// <summary>
        /// Returns
        /// results_for_steel_design_governing_internal_forces_by_member_set_representative_ends_row[].
        /// </summary>
        public results_for_steel_design_governing_internal_forces_by_member_set_representative_ends_row[] get_results_for_steel_design_governing_internal_forces_by_member_set_representative_ends(object_location[] object_locations) {
            get_results_for_steel_design_governing_internal_forces_by_member_set_representative_endsRequest inValue = new get_results_for_steel_design_governing_internal_forces_by_member_set_representative_endsRequest();
            inValue.object_locations = object_locations;
            // Response handling matches the rest of the class.
            get_results_for_steel_design_governing_internal_forces_by_member_set_representative_endsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_design_governing_internal_forces_by_member_set_representative_ends(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for governing internal forces by shear wall.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_governing_internal_forces_by_shear_wallResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_design_governing_internal_forces_by_shear_wall(get_results_for_steel_design_governing_internal_forces_by_shear_wallRequest request) {
            // Channel call, with exceptions propagating.
            return base.Channel.get_results_for_steel_design_governing_internal_forces_by_shear_wall(request);
        }
        
        /// <summary>
        /// Returns results_for_steel_design_governing_internal_forces_by_shear_wall_row[].
        /// </summary>
        public results_for_steel_design_governing_internal_forces_by_shear_wall_row[] get_results_for_steel_design_governing_internal_forces_by_shear_wall(object_location[] object_locations) {
            get_results_for_steel_design_governing_internal_forces_by_shear_wallRequest inValue = new get_results_for_steel_design_governing_internal_forces_by_shear_wallRequest();
            inValue.object_locations = object_locations;
            // Calls through the interface cast.
            get_results_for_steel_design_governing_internal_forces_by_shear_wallResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_design_governing_internal_forces_by_shear_wall(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for the shear-wall ends variant.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_governing_internal_forces_by_shear_wall_endsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_design_governing_internal_forces_by_shear_wall_ends(get_results_for_steel_design_governing_internal_forces_by_shear_wall_endsRequest request) {
            // Forwards to the channel.
            return base.Channel.get_results_for_steel_design_governing_internal_forces_by_shear_wall_ends(request);
        }
        
        /// <summary>
        /// Returns results_for_steel_design_governing_internal_forces_by_shear_wall_ends_row[].
        /// </summary>
        public results_for_steel_design_governing_internal_forces_by_shear_wall_ends_row[] get_results_for_steel_design_governing_internal_forces_by_shear_wall_ends(object_location[] object_locations) {
            get_results_for_steel_design_governing_internal_forces_by_shear_wall_endsRequest inValue = new get_results_for_steel_design_governing_internal_forces_by_shear_wall_endsRequest();
            inValue.object_locations = object_locations;
            // Only value is taken from the response.
            get_results_for_steel_design_governing_internal_forces_by_shear_wall_endsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_design_governing_internal_forces_by_shear_wall_ends(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for governing internal forces by surface.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_governing_internal_forces_by_surfaceResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_design_governing_internal_forces_by_surface(get_results_for_steel_design_governing_internal_forces_by_surfaceRequest request) {
            // Pass-through to base.Channel.
            return base.Channel.get_results_for_steel_design_governing_internal_forces_by_surface(request);
        }
        
        /// <summary>
        /// Returns results_for_steel_design_governing_internal_forces_by_surface_row[].
        /// </summary>
        public results_for_steel_design_governing_internal_forces_by_surface_row[] get_results_for_steel_design_governing_internal_forces_by_surface(object_location[] object_locations) {
            get_results_for_steel_design_governing_internal_forces_by_surfaceRequest inValue = new get_results_for_steel_design_governing_internal_forces_by_surfaceRequest();
            inValue.object_locations = object_locations;
            // Same blocking, interface-routed call.
            get_results_for_steel_design_governing_internal_forces_by_surfaceResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_design_governing_internal_forces_by_surface(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for governing internal forces by surface set.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_governing_internal_forces_by_surface_setResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_design_governing_internal_forces_by_surface_set(get_results_for_steel_design_governing_internal_forces_by_surface_setRequest request) {
            // Forwards unchanged.
            return base.Channel.get_results_for_steel_design_governing_internal_forces_by_surface_set(request);
        }
        
        /// <summary>
        /// Returns results_for_steel_design_governing_internal_forces_by_surface_set_row[].
        /// </summary>
        public results_for_steel_design_governing_internal_forces_by_surface_set_row[] get_results_for_steel_design_governing_internal_forces_by_surface_set(object_location[] object_locations) {
            get_results_for_steel_design_governing_internal_forces_by_surface_setRequest inValue = new get_results_for_steel_design_governing_internal_forces_by_surface_setRequest();
            inValue.object_locations = object_locations;
            // Delegates to the explicit member.
            get_results_for_steel_design_governing_internal_forces_by_surface_setResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_design_governing_internal_forces_by_surface_set(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for the governing loading query. Unlike the queries around it, this one
        /// has no grouping suffix.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_governing_loadingResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_design_governing_loading(get_results_for_steel_design_governing_loadingRequest request) {
            // Sends the request over the channel.
            return base.Channel.get_results_for_steel_design_governing_loading(request);
        }
        
        /// <summary>
        /// Returns results_for_steel_design_governing_loading_row[] for the given locations.
        /// </summary>
        public results_for_steel_design_governing_loading_row[] get_results_for_steel_design_governing_loading(object_location[] object_locations) {
            get_results_for_steel_design_governing_loadingRequest inValue = new get_results_for_steel_design_governing_loadingRequest();
            inValue.object_locations = object_locations;
            // Interface-cast call, as elsewhere.
            get_results_for_steel_design_governing_loadingResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_design_governing_loading(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for moment-frame connection results by member.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_moment_frame_connection_by_memberResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_design_moment_frame_connection_by_member(get_results_for_steel_design_moment_frame_connection_by_memberRequest request) {
            // Forwards to the channel unchanged.
            return base.Channel.get_results_for_steel_design_moment_frame_connection_by_member(request);
        }
        
        /// <summary>
        /// Returns results_for_steel_design_moment_frame_connection_by_member_row[].
        /// </summary>
        public results_for_steel_design_moment_frame_connection_by_member_row[] get_results_for_steel_design_moment_frame_connection_by_member(object_location[] object_locations) {
            get_results_for_steel_design_moment_frame_connection_by_memberRequest inValue = new get_results_for_steel_design_moment_frame_connection_by_memberRequest();
            inValue.object_locations = object_locations;
            // Blocks until the response arrives, and exceptions are passed straight through.
            get_results_for_steel_design_moment_frame_connection_by_memberResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_design_moment_frame_connection_by_member(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Explicit member for moment-frame connection results by member set, the last query in
        /// this group.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_steel_design_moment_frame_connection_by_member_setResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_steel_design_moment_frame_connection_by_member_set(get_results_for_steel_design_moment_frame_connection_by_member_setRequest request) {
            // Final pass-through to base.Channel, handled like every other query here.
            return base.Channel.get_results_for_steel_design_moment_frame_connection_by_member_set(request);
        }
        
        /// <summary>
        /// Returns results_for_steel_design_moment_frame_connection_by_member_set_row[].
        /// </summary>
        public results_for_steel_design_moment_frame_connection_by_member_set_row[] get_results_for_steel_design_moment_frame_connection_by_member_set(object_location[] object_locations) {
            get_results_for_steel_design_moment_frame_connection_by_member_setRequest inValue = new get_results_for_steel_design_moment_frame_connection_by_member_setRequest();
            inValue.object_locations = object_locations;
            // Routed through the explicit member, and the value array is returned to the caller.
            get_results_for_steel_design_moment_frame_connection_by_member_setResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_steel_design_moment_frame_connection_by_member_set(inValue);
            return retVal.value;
        }
    }
}
