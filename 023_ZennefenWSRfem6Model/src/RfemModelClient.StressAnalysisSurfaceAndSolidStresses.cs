/*
 * Provides blocking result queries for stress analysis on members, shear walls, solids and
 * surfaces, plus the calculation summary and basic internal forces of surfaces, as part of the
 * partial WCF client RfemModelClient. Every public query method packs its plain arguments into a
 * new request object and calls the matching explicit IRfemModel member through an interface cast.
 * The explicit members shown here pass the request to base.Channel and return the response, from
 * which the public method takes the value field. None of these methods keeps data between calls.
 * They all share the one channel that ClientBase holds, so a fault on it affects every query.
 */
namespace Zennefen.WS.Rfem6.Model
{
    using Model;
    
    
    public partial class RfemModelClient : System.ServiceModel.ClientBase<IRfemModel>, IRfemModel {
        
        /// <summary>
        /// Get the results of Stress analysis - Stresses on members by construction stage
        /// </summary>
        /// <param name="object_locations"></param>
        /// <returns>results_for_stress_analysis_stresses_on_members_by_construction_stage_row[]</returns>
        public results_for_stress_analysis_stresses_on_members_by_construction_stage_row[] get_results_for_stress_analysis_stresses_on_members_by_construction_stage(object_location[] object_locations) {
            // A new request is built on every call, so two calls never share or reuse a request
            // object, even when they pass the same location array.
            get_results_for_stress_analysis_stresses_on_members_by_construction_stageRequest inValue = new get_results_for_stress_analysis_stresses_on_members_by_construction_stageRequest();
            // The caller's array reference is stored as is, not copied, so the request sends
            // whatever the array holds when the channel serializes it during the call below. A
            // null array is passed on unchanged, and the remote side decides what null or empty
            // input means.
            inValue.object_locations = object_locations;
            // The cast to IRfemModel is needed because the overload that takes a request is an
            // explicit interface member and cannot be called on this directly. The call returns
            // the whole response object, and .value takes out the row array without a null check,
            // so a null value reaches the caller as null.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_members_by_construction_stage(inValue).value;
        }

        /// <summary>
        /// The Advanced browsable state hides this member from editor completion, so users are
        /// offered the array overload below instead. As an explicit interface member it can only be
        /// reached through an IRfemModel reference, which is how the public wrapper calls it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_members_by_design_situationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_members_by_design_situation(get_results_for_stress_analysis_stresses_on_members_by_design_situationRequest request) {
            // Forwards the request to the channel proxy that ClientBase provides for IRfemModel.
            // The call blocks until the reply arrives, and nothing here catches communication,
            // timeout or fault exceptions, so they reach the caller unchanged.
            return base.Channel.get_results_for_stress_analysis_stresses_on_members_by_design_situation(request);
        }
        /// <summary>
        /// Get the results of Stress analysis - Stresses on members by design situation
        /// </summary>
        /// <param name="object_locations"></param>
        /// <returns>results_for_stress_analysis_stresses_on_members_by_design_situation_row[]</returns>
        public results_for_stress_analysis_stresses_on_members_by_design_situation_row[] get_results_for_stress_analysis_stresses_on_members_by_design_situation(object_location[] object_locations) {
            // Packs the request the same way as the construction stage query: one new request per
            // call, holding the caller's object_locations reference.
            get_results_for_stress_analysis_stresses_on_members_by_design_situationRequest inValue = new get_results_for_stress_analysis_stresses_on_members_by_design_situationRequest();
            inValue.object_locations = object_locations;
            // Example: with an array of two object_location entries, the request carries that same
            // two-element array, and the method returns the design situation rows the service
            // placed in the response's value field. The number of rows does not have to match the
            // number of locations.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_members_by_design_situation(inValue).value;
        }

        /// <summary>
        /// Hidden from completion like the other request overloads. Code that holds the client as
        /// an IRfemModel can still call it directly and get the full response object instead of
        /// only the rows.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_members_by_locationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_members_by_location(get_results_for_stress_analysis_stresses_on_members_by_locationRequest request) {
            // Returns the channel's response object untouched. Unwrapping value is left to the
            // public overload below.
            return base.Channel.get_results_for_stress_analysis_stresses_on_members_by_location(request);
        }
        /// <summary>
        /// Get the results of Stress analysis - Stresses on members by location
        /// </summary>
        /// <param name="object_locations"></param>
        /// <returns>results_for_stress_analysis_stresses_on_members_by_location_row[]</returns>
        public results_for_stress_analysis_stresses_on_members_by_location_row[] get_results_for_stress_analysis_stresses_on_members_by_location(object_location[] object_locations) {
            // Each call sends its own new request, so consecutive location queries do not affect
            // each other through this object.
            get_results_for_stress_analysis_stresses_on_members_by_locationRequest inValue = new get_results_for_stress_analysis_stresses_on_members_by_locationRequest();
            inValue.object_locations = object_locations;
            // The interface cast sends the call through the explicit member above instead of back
            // into this method. Without the cast, the call would not compile, because a request
            // does not convert to object_location[].
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_members_by_location(inValue).value;
        }

        /// <summary>
        /// Explicit member for the material grouping of member stresses. It follows the same
        /// pattern as its neighbours: no validation, only forwarding.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_members_by_materialResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_members_by_material(get_results_for_stress_analysis_stresses_on_members_by_materialRequest request) {
            // Blocks the calling thread for the whole round trip to the service. A slow reply
            // holds this thread until the binding's timeout fires and the channel throws.
            return base.Channel.get_results_for_stress_analysis_stresses_on_members_by_material(request);
        }
        /// <summary>
        /// Get the results of Stress analysis - Stresses on members by material
        /// </summary>
        /// <param name="object_locations"></param>
        /// <returns>results_for_stress_analysis_stresses_on_members_by_material_row[]</returns>
        public results_for_stress_analysis_stresses_on_members_by_material_row[] get_results_for_stress_analysis_stresses_on_members_by_material(object_location[] object_locations) {
            // Only object_locations is assigned here. The request gets no other value from this
            // method.
            get_results_for_stress_analysis_stresses_on_members_by_materialRequest inValue = new get_results_for_stress_analysis_stresses_on_members_by_materialRequest();
            inValue.object_locations = object_locations;
            // The .value read happens only after a response has come back. If the channel throws,
            // nothing is returned and the exception reaches the caller.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_members_by_material(inValue).value;
        }

        /// <summary>
        /// Gives the request/response form of the query by member for callers that use the
        /// IRfemModel contract directly.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_members_by_memberResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_members_by_member(get_results_for_stress_analysis_stresses_on_members_by_memberRequest request) {
            // Shares base.Channel with every other query in the class. If that channel faults, for
            // example after an unhandled service fault, later calls through this member fail as
            // well until a new client is created.
            return base.Channel.get_results_for_stress_analysis_stresses_on_members_by_member(request);
        }
        /// <summary>
        /// Get the results of Stress analysis - Stresses on members by member
        /// </summary>
        /// <param name="object_locations"></param>
        /// <returns>results_for_stress_analysis_stresses_on_members_by_member_row[]</returns>
        public results_for_stress_analysis_stresses_on_members_by_member_row[] get_results_for_stress_analysis_stresses_on_members_by_member(object_location[] object_locations) {
            // One request object per call. Since it is never stored in a field, nothing from an
            // earlier call can leak into this one.
            get_results_for_stress_analysis_stresses_on_members_by_memberRequest inValue = new get_results_for_stress_analysis_stresses_on_members_by_memberRequest();
            // An empty array is sent as an empty array. Whether the service then returns all rows,
            // no rows or an error is decided remotely, not here.
            inValue.object_locations = object_locations;
            // Returns only the row array. Other data the response object might carry is dropped at
            // this point.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_members_by_member(inValue).value;
        }

        /// <summary>
        /// Explicit member for the member set grouping, hidden from completion by the Advanced
        /// state so the simpler array overload is the one users see.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_members_by_member_setResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_members_by_member_set(get_results_for_stress_analysis_stresses_on_members_by_member_setRequest request) {
            // Passes the request straight through. The response type matches the request type one
            // to one, so the contract fixes which reply belongs to which query.
            return base.Channel.get_results_for_stress_analysis_stresses_on_members_by_member_set(request);
        }
        /// <summary>
        /// Get the results of Stress analysis - Stresses on members by member set
        /// </summary>
        /// <param name="object_locations"></param>
        /// <returns>results_for_stress_analysis_stresses_on_members_by_member_set_row[]</returns>
        public results_for_stress_analysis_stresses_on_members_by_member_set_row[] get_results_for_stress_analysis_stresses_on_members_by_member_set(object_location[] object_locations) {
            // Example: passing null gives a request whose object_locations is null. This code
            // forwards it without complaint, and the outcome depends on the service.
            get_results_for_stress_analysis_stresses_on_members_by_member_setRequest inValue = new get_results_for_stress_analysis_stresses_on_members_by_member_setRequest();
            inValue.object_locations = object_locations;
            // Calls the explicit member through the interface, then returns the member set rows
            // from value.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_members_by_member_set(inValue).value;
        }

        /// <summary>
        /// Request form of the section query, reachable through an IRfemModel reference.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_members_by_sectionResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_members_by_section(get_results_for_stress_analysis_stresses_on_members_by_sectionRequest request) {
            // No retry or fallback: one request goes to the channel once, and its result or
            // exception is final for this call.
            return base.Channel.get_results_for_stress_analysis_stresses_on_members_by_section(request);
        }
        /// <summary>
        /// Get the results of Stress analysis - Stresses on members by section
        /// </summary>
        /// <param name="object_locations"></param>
        /// <returns>results_for_stress_analysis_stresses_on_members_by_section_row[]</returns>
        public results_for_stress_analysis_stresses_on_members_by_section_row[] get_results_for_stress_analysis_stresses_on_members_by_section(object_location[] object_locations) {
            // The request is a local variable. Once the method returns it can be collected, and
            // the caller never sees it.
            get_results_for_stress_analysis_stresses_on_members_by_sectionRequest inValue = new get_results_for_stress_analysis_stresses_on_members_by_sectionRequest();
            inValue.object_locations = object_locations;
            // If the caller changes its location array while this call is blocked, the result
            // depends on whether serialization already happened, because the array is shared, not
            // copied.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_members_by_section(inValue).value;
        }

        /// <summary>
        /// Explicit member for stresses on members by stress point, the last member grouping in
        /// this part of the class.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_members_by_stress_pointResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_members_by_stress_point(get_results_for_stress_analysis_stresses_on_members_by_stress_pointRequest request) {
            // Returns the channel reply directly. The public overload depends on this member
            // always handing back a response object, since it reads .value with no null check.
            return base.Channel.get_results_for_stress_analysis_stresses_on_members_by_stress_point(request);
        }
        /// <summary>
        /// Get the results of Stress analysis - Stresses on members by stress point
        /// </summary>
        /// <param name="object_locations"></param>
        /// <returns>results_for_stress_analysis_stresses_on_members_by_stress_point_row[]</returns>
        public results_for_stress_analysis_stresses_on_members_by_stress_point_row[] get_results_for_stress_analysis_stresses_on_members_by_stress_point(object_location[] object_locations) {
            // Same three steps as the other member queries: create the request, set
            // object_locations, dispatch.
            get_results_for_stress_analysis_stresses_on_members_by_stress_pointRequest inValue = new get_results_for_stress_analysis_stresses_on_members_by_stress_pointRequest();
            inValue.object_locations = object_locations;
            // Example: one object_location entry for a single member leads to one request with a
            // one-element array. The returned array can hold several rows for that member, one per
            // stress point the service reports.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_members_by_stress_point(inValue).value;
        }

        /// <summary>
        /// Shear wall queries start here and keep the same pair layout: a hidden request overload
        /// followed by a public array overload.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_shear_walls_by_case_objectResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_shear_walls_by_case_object(get_results_for_stress_analysis_stresses_on_shear_walls_by_case_objectRequest request) {
            // Forwards the shear wall case object request to the shared channel. Exceptions are
            // not translated, so callers see the raw WCF exception types.
            return base.Channel.get_results_for_stress_analysis_stresses_on_shear_walls_by_case_object(request);
        }
        /// <summary>
        /// Get the results of Stress analysis - Stresses on shear walls by case object
        /// </summary>
        /// <param name="object_locations"></param>
        /// <returns>results_for_stress_analysis_stresses_on_shear_walls_by_case_object_row[]</returns>
        public results_for_stress_analysis_stresses_on_shear_walls_by_case_object_row[] get_results_for_stress_analysis_stresses_on_shear_walls_by_case_object(object_location[] object_locations) {
            // A fresh request for the shear wall case object query. Its only input is the caller's
            // location array.
            get_results_for_stress_analysis_stresses_on_shear_walls_by_case_objectRequest inValue = new get_results_for_stress_analysis_stresses_on_shear_walls_by_case_objectRequest();
            inValue.object_locations = object_locations;
            // Unwraps the response to the shear wall case object rows. The element type differs
            // from the member queries, so results from different groupings cannot be mixed in one
            // array.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_shear_walls_by_case_object(inValue).value;
        }

        /// <summary>
        /// Hidden request overload for shear walls by construction stage.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_shear_walls_by_construction_stageResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_shear_walls_by_construction_stage(get_results_for_stress_analysis_stresses_on_shear_walls_by_construction_stageRequest request) {
            // Blocking call on the shared channel. Calls from several threads all go through the
            // same client object.
            return base.Channel.get_results_for_stress_analysis_stresses_on_shear_walls_by_construction_stage(request);
        }
        /// <summary>
        /// Get the results of Stress analysis - Stresses on shear walls by construction stage
        /// </summary>
        /// <param name="object_locations"></param>
        /// <returns>results_for_stress_analysis_stresses_on_shear_walls_by_construction_stage_row[]</returns>
        public results_for_stress_analysis_stresses_on_shear_walls_by_construction_stage_row[] get_results_for_stress_analysis_stresses_on_shear_walls_by_construction_stage(object_location[] object_locations) {
            // Only the location filter is set. The method has no parameter for a stage number, so
            // any stage choice must be inside the object_location entries or on the service side.
            get_results_for_stress_analysis_stresses_on_shear_walls_by_construction_stageRequest inValue = new get_results_for_stress_analysis_stresses_on_shear_walls_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            // The interface cast sends this call to the explicit member above, and .value gives
            // the construction stage rows.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_shear_walls_by_construction_stage(inValue).value;
        }

        /// <summary>
        /// Explicit contract member for shear walls by design situation, not shown in completion
        /// lists.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_shear_walls_by_design_situationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_shear_walls_by_design_situation(get_results_for_stress_analysis_stresses_on_shear_walls_by_design_situationRequest request) {
            // Hands the request to base.Channel and returns its answer as is.
            return base.Channel.get_results_for_stress_analysis_stresses_on_shear_walls_by_design_situation(request);
        }
        /// <summary>
        /// Get the results of Stress analysis - Stresses on shear walls by design situation
        /// </summary>
        /// <param name="object_locations"></param>
        /// <returns>results_for_stress_analysis_stresses_on_shear_walls_by_design_situation_row[]</returns>
        public results_for_stress_analysis_stresses_on_shear_walls_by_design_situation_row[] get_results_for_stress_analysis_stresses_on_shear_walls_by_design_situation(object_location[] object_locations) {
            // A new request per call keeps this query independent of earlier shear wall queries.
            get_results_for_stress_analysis_stresses_on_shear_walls_by_design_situationRequest inValue = new get_results_for_stress_analysis_stresses_on_shear_walls_by_design_situationRequest();
            inValue.object_locations = object_locations;
            // No caching: calling twice with the same array makes two round trips and can return
            // different rows if the model changed in between.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_shear_walls_by_design_situation(inValue).value;
        }

        /// <summary>
        /// Request overload for shear walls by location.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_shear_walls_by_locationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_shear_walls_by_location(get_results_for_stress_analysis_stresses_on_shear_walls_by_locationRequest request) {
            // Any exception thrown by the channel, including a service-side fault, passes through
            // this member unchanged.
            return base.Channel.get_results_for_stress_analysis_stresses_on_shear_walls_by_location(request);
        }
        /// <summary>
        /// Get the results of Stress analysis - Stresses on shear walls by location
        /// </summary>
        /// <param name="object_locations"></param>
        /// <returns>results_for_stress_analysis_stresses_on_shear_walls_by_location_row[]</returns>
        public results_for_stress_analysis_stresses_on_shear_walls_by_location_row[] get_results_for_stress_analysis_stresses_on_shear_walls_by_location(object_location[] object_locations) {
            // The location array is the whole input. For a shear wall location query it is passed
            // on exactly as the caller supplied it.
            get_results_for_stress_analysis_stresses_on_shear_walls_by_locationRequest inValue = new get_results_for_stress_analysis_stresses_on_shear_walls_by_locationRequest();
            inValue.object_locations = object_locations;
            // Returns the location rows from the response, with no sorting or filtering added on
            // the client.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_shear_walls_by_location(inValue).value;
        }

        /// <summary>
        /// Explicit member for shear walls grouped by material.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_shear_walls_by_materialResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_shear_walls_by_material(get_results_for_stress_analysis_stresses_on_shear_walls_by_materialRequest request) {
            // Blocks until the material rows arrive or the channel gives up.
            return base.Channel.get_results_for_stress_analysis_stresses_on_shear_walls_by_material(request);
        }
        /// <summary>
        /// Get the results of Stress analysis - Stresses on shear walls by material
        /// </summary>
        /// <param name="object_locations"></param>
        /// <returns>results_for_stress_analysis_stresses_on_shear_walls_by_material_row[]</returns>
        public results_for_stress_analysis_stresses_on_shear_walls_by_material_row[] get_results_for_stress_analysis_stresses_on_shear_walls_by_material(object_location[] object_locations) {
            // Packs the caller's array into a new material query request.
            get_results_for_stress_analysis_stresses_on_shear_walls_by_materialRequest inValue = new get_results_for_stress_analysis_stresses_on_shear_walls_by_materialRequest();
            inValue.object_locations = object_locations;
            // The result can be null if the response's value is null, because this code checks
            // nothing before returning it.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_shear_walls_by_material(inValue).value;
        }

        /// <summary>
        /// Hidden request overload for shear walls by section.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_shear_walls_by_sectionResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_shear_walls_by_section(get_results_for_stress_analysis_stresses_on_shear_walls_by_sectionRequest request) {
            // Straight pass-through. Changing the request or response types here would also
            // require matching changes to the IRfemModel contract.
            return base.Channel.get_results_for_stress_analysis_stresses_on_shear_walls_by_section(request);
        }
        /// <summary>
        /// Get the results of Stress analysis - Stresses on shear walls by section
        /// </summary>
        /// <param name="object_locations"></param>
        /// <returns>results_for_stress_analysis_stresses_on_shear_walls_by_section_row[]</returns>
        public results_for_stress_analysis_stresses_on_shear_walls_by_section_row[] get_results_for_stress_analysis_stresses_on_shear_walls_by_section(object_location[] object_locations) {
            // One request per call, holding only the location filter.
            get_results_for_stress_analysis_stresses_on_shear_walls_by_sectionRequest inValue = new get_results_for_stress_analysis_stresses_on_shear_walls_by_sectionRequest();
            inValue.object_locations = object_locations;
            // Dispatches through the interface and returns the section rows.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_shear_walls_by_section(inValue).value;
        }

        /// <summary>
        /// Explicit member for shear walls grouped by individual shear wall.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_shear_walls_by_shear_wallResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_shear_walls_by_shear_wall(get_results_for_stress_analysis_stresses_on_shear_walls_by_shear_wallRequest request) {
            // Shares base.Channel with all other queries, so a failure here can leave the client
            // unusable for the queries that follow.
            return base.Channel.get_results_for_stress_analysis_stresses_on_shear_walls_by_shear_wall(request);
        }
        /// <summary>
        /// Get the results of Stress analysis - Stresses on shear walls by shear wall
        /// </summary>
        /// <param name="object_locations"></param>
        /// <returns>results_for_stress_analysis_stresses_on_shear_walls_by_shear_wall_row[]</returns>
        public results_for_stress_analysis_stresses_on_shear_walls_by_shear_wall_row[] get_results_for_stress_analysis_stresses_on_shear_walls_by_shear_wall(object_location[] object_locations) {
            // Example: an array naming three shear walls gives one request holding that same
            // array, and one round trip returns the rows for all three together.
            get_results_for_stress_analysis_stresses_on_shear_walls_by_shear_wallRequest inValue = new get_results_for_stress_analysis_stresses_on_shear_walls_by_shear_wallRequest();
            inValue.object_locations = object_locations;
            // Unwraps value into the shear wall row array and returns it to the caller.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_shear_walls_by_shear_wall(inValue).value;
        }

        /// <summary>
        /// Request overload for shear walls by stress point, the last shear wall query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_shear_walls_by_stress_pointResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_shear_walls_by_stress_point(get_results_for_stress_analysis_stresses_on_shear_walls_by_stress_pointRequest request) {
            // Returns the response object as the channel gives it.
            return base.Channel.get_results_for_stress_analysis_stresses_on_shear_walls_by_stress_point(request);
        }
        /// <summary>
        /// Get the results of Stress analysis - Stresses on shear walls by stress point
        /// </summary>
        /// <param name="object_locations"></param>
        /// <returns>results_for_stress_analysis_stresses_on_shear_walls_by_stress_point_row[]</returns>
        public results_for_stress_analysis_stresses_on_shear_walls_by_stress_point_row[] get_results_for_stress_analysis_stresses_on_shear_walls_by_stress_point(object_location[] object_locations) {
            // Builds the stress point request for shear walls from the caller's locations alone.
            get_results_for_stress_analysis_stresses_on_shear_walls_by_stress_pointRequest inValue = new get_results_for_stress_analysis_stresses_on_shear_walls_by_stress_pointRequest();
            inValue.object_locations = object_locations;
            // Interface dispatch followed by .value, the same two steps every public query here
            // uses.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_shear_walls_by_stress_point(inValue).value;
        }

        /// <summary>
        /// Solid queries start here. Their row types are separate from the shear wall and member
        /// row types.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_solids_by_case_objectResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_solids_by_case_object(get_results_for_stress_analysis_stresses_on_solids_by_case_objectRequest request) {
            // Forwards the solids case object request to the shared channel and blocks for the
            // reply.
            return base.Channel.get_results_for_stress_analysis_stresses_on_solids_by_case_object(request);
        }
        /// <summary>
        /// Get the results of Stress analysis - Stresses on solids by case object
        /// </summary>
        /// <param name="object_locations"></param>
        /// <returns>results_for_stress_analysis_stresses_on_solids_by_case_object_row[]</returns>
        public results_for_stress_analysis_stresses_on_solids_by_case_object_row[] get_results_for_stress_analysis_stresses_on_solids_by_case_object(object_location[] object_locations) {
            // A fresh request for solids by case object. The caller's array is stored by
            // reference.
            get_results_for_stress_analysis_stresses_on_solids_by_case_objectRequest inValue = new get_results_for_stress_analysis_stresses_on_solids_by_case_objectRequest();
            inValue.object_locations = object_locations;
            // Returns the solids case object rows. A null value in the response comes back as
            // null, not as an empty array.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_solids_by_case_object(inValue).value;
        }

        /// <summary>
        /// Hidden request overload for solids by construction stage.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_solids_by_construction_stageResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_solids_by_construction_stage(get_results_for_stress_analysis_stresses_on_solids_by_construction_stageRequest request) {
            // No exception handling, so timeouts and faults reach whoever called the public
            // overload.
            return base.Channel.get_results_for_stress_analysis_stresses_on_solids_by_construction_stage(request);
        }
        /// <summary>
        /// Get the results of Stress analysis - Stresses on solids by construction stage
        /// </summary>
        /// <param name="object_locations"></param>
        /// <returns>results_for_stress_analysis_stresses_on_solids_by_construction_stage_row[]</returns>
        public results_for_stress_analysis_stresses_on_solids_by_construction_stage_row[] get_results_for_stress_analysis_stresses_on_solids_by_construction_stage(object_location[] object_locations) {
            // Only object_locations is filled in. The stage itself is not a parameter of this
            // method.
            get_results_for_stress_analysis_stresses_on_solids_by_construction_stageRequest inValue = new get_results_for_stress_analysis_stresses_on_solids_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            // Calls through the IRfemModel cast and returns the construction stage rows for
            // solids.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_solids_by_construction_stage(inValue).value;
        }

        /// <summary>
        /// Explicit member for solids by design situation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_solids_by_design_situationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_solids_by_design_situation(get_results_for_stress_analysis_stresses_on_solids_by_design_situationRequest request) {
            // Pass-through to the channel. Its result is the full response, not just the rows.
            return base.Channel.get_results_for_stress_analysis_stresses_on_solids_by_design_situation(request);
        }
        /// <summary>
        /// Get the results of Stress analysis - Stresses on solids by design situation
        /// </summary>
        /// <param name="object_locations"></param>
        /// <returns>results_for_stress_analysis_stresses_on_solids_by_design_situation_row[]</returns>
        public results_for_stress_analysis_stresses_on_solids_by_design_situation_row[] get_results_for_stress_analysis_stresses_on_solids_by_design_situation(object_location[] object_locations) {
            // New request per call, holding the caller's location array.
            get_results_for_stress_analysis_stresses_on_solids_by_design_situationRequest inValue = new get_results_for_stress_analysis_stresses_on_solids_by_design_situationRequest();
            inValue.object_locations = object_locations;
            // Example: an empty array gives a request with an empty object_locations, and the
            // returned rows, if any, are whatever the service chooses to send for that.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_solids_by_design_situation(inValue).value;
        }

        /// <summary>
        /// Request overload for solids by location.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_solids_by_locationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_solids_by_location(get_results_for_stress_analysis_stresses_on_solids_by_locationRequest request) {
            // Blocks for the round trip. Each call is a separate exchange on the same channel.
            return base.Channel.get_results_for_stress_analysis_stresses_on_solids_by_location(request);
        }
        /// <summary>
        /// Get the results of Stress analysis - Stresses on solids by location
        /// </summary>
        /// <param name="object_locations"></param>
        /// <returns>results_for_stress_analysis_stresses_on_solids_by_location_row[]</returns>
        public results_for_stress_analysis_stresses_on_solids_by_location_row[] get_results_for_stress_analysis_stresses_on_solids_by_location(object_location[] object_locations) {
            // Packs only the location filter into the request.
            get_results_for_stress_analysis_stresses_on_solids_by_locationRequest inValue = new get_results_for_stress_analysis_stresses_on_solids_by_locationRequest();
            inValue.object_locations = object_locations;
            // Returns the solids location rows from value unchanged.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_solids_by_location(inValue).value;
        }

        /// <summary>
        /// Explicit member for solids grouped by material.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_solids_by_materialResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_solids_by_material(get_results_for_stress_analysis_stresses_on_solids_by_materialRequest request) {
            // Hands the request to base.Channel, and a thrown exception ends the call with no
            // result.
            return base.Channel.get_results_for_stress_analysis_stresses_on_solids_by_material(request);
        }
        /// <summary>
        /// Get the results of Stress analysis - Stresses on solids by material
        /// </summary>
        /// <param name="object_locations"></param>
        /// <returns>results_for_stress_analysis_stresses_on_solids_by_material_row[]</returns>
        public results_for_stress_analysis_stresses_on_solids_by_material_row[] get_results_for_stress_analysis_stresses_on_solids_by_material(object_location[] object_locations) {
            // Builds the solids material request from the caller's array.
            get_results_for_stress_analysis_stresses_on_solids_by_materialRequest inValue = new get_results_for_stress_analysis_stresses_on_solids_by_materialRequest();
            inValue.object_locations = object_locations;
            // Interface dispatch, then unwrap. The returned array has the solids material row
            // type.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_solids_by_material(inValue).value;
        }

        /// <summary>
        /// Hidden request overload for solids grouped by solid.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_solids_by_solidResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_solids_by_solid(get_results_for_stress_analysis_stresses_on_solids_by_solidRequest request) {
            // Straight forward to the channel with no retry.
            return base.Channel.get_results_for_stress_analysis_stresses_on_solids_by_solid(request);
        }
        /// <summary>
        /// Get the results of Stress analysis - Stresses on solids by solid
        /// </summary>
        /// <param name="object_locations"></param>
        /// <returns>results_for_stress_analysis_stresses_on_solids_by_solid_row[]</returns>
        public results_for_stress_analysis_stresses_on_solids_by_solid_row[] get_results_for_stress_analysis_stresses_on_solids_by_solid(object_location[] object_locations) {
            // Each call gets its own request object, even when the same array is reused.
            get_results_for_stress_analysis_stresses_on_solids_by_solidRequest inValue = new get_results_for_stress_analysis_stresses_on_solids_by_solidRequest();
            inValue.object_locations = object_locations;
            // Returns the per-solid rows. Their count is set by the service, not by the length of
            // the input array.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_solids_by_solid(inValue).value;
        }

        /// <summary>
        /// Explicit member for solids by solid set.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_solids_by_solid_setResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_solids_by_solid_set(get_results_for_stress_analysis_stresses_on_solids_by_solid_setRequest request) {
            // Shares the one client channel with every other query in the class.
            return base.Channel.get_results_for_stress_analysis_stresses_on_solids_by_solid_set(request);
        }
        /// <summary>
        /// Get the results of Stress analysis - Stresses on solids by solid set
        /// </summary>
        /// <param name="object_locations"></param>
        /// <returns>results_for_stress_analysis_stresses_on_solids_by_solid_set_row[]</returns>
        public results_for_stress_analysis_stresses_on_solids_by_solid_set_row[] get_results_for_stress_analysis_stresses_on_solids_by_solid_set(object_location[] object_locations) {
            // Only object_locations is assigned for the solid set query.
            get_results_for_stress_analysis_stresses_on_solids_by_solid_setRequest inValue = new get_results_for_stress_analysis_stresses_on_solids_by_solid_setRequest();
            inValue.object_locations = object_locations;
            // Dispatches through IRfemModel and returns the solid set rows.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_solids_by_solid_set(inValue).value;
        }

        /// <summary>
        /// Request overload for stresses on solids grouped by surface. It belongs to the solid
        /// queries, not the surface queries below.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_solids_by_surfaceResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_solids_by_surface(get_results_for_stress_analysis_stresses_on_solids_by_surfaceRequest request) {
            // Returns the channel reply untouched.
            return base.Channel.get_results_for_stress_analysis_stresses_on_solids_by_surface(request);
        }
        /// <summary>
        /// Get the results of Stress analysis - Stresses on solids by surface
        /// </summary>
        /// <param name="object_locations"></param>
        /// <returns>results_for_stress_analysis_stresses_on_solids_by_surface_row[]</returns>
        public results_for_stress_analysis_stresses_on_solids_by_surface_row[] get_results_for_stress_analysis_stresses_on_solids_by_surface(object_location[] object_locations) {
            // New request holding the caller's location array.
            get_results_for_stress_analysis_stresses_on_solids_by_surfaceRequest inValue = new get_results_for_stress_analysis_stresses_on_solids_by_surfaceRequest();
            inValue.object_locations = object_locations;
            // Unwraps the rows for solids by surface. They use their own row type, separate from
            // the surface query rows.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_solids_by_surface(inValue).value;
        }

        /// <summary>
        /// Surface stress queries start here, with the same paired layout as the earlier groups.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_surfaces_by_case_objectResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_surfaces_by_case_object(get_results_for_stress_analysis_stresses_on_surfaces_by_case_objectRequest request) {
            // Forwards the surfaces case object request and blocks until the reply arrives or an
            // exception is thrown.
            return base.Channel.get_results_for_stress_analysis_stresses_on_surfaces_by_case_object(request);
        }
        /// <summary>
        /// Get the results of Stress analysis - Stresses on surfaces by case object
        /// </summary>
        /// <param name="object_locations"></param>
        /// <returns>results_for_stress_analysis_stresses_on_surfaces_by_case_object_row[]</returns>
        public results_for_stress_analysis_stresses_on_surfaces_by_case_object_row[] get_results_for_stress_analysis_stresses_on_surfaces_by_case_object(object_location[] object_locations) {
            // A fresh request for surfaces by case object, holding the caller's array by
            // reference.
            get_results_for_stress_analysis_stresses_on_surfaces_by_case_objectRequest inValue = new get_results_for_stress_analysis_stresses_on_surfaces_by_case_objectRequest();
            inValue.object_locations = object_locations;
            // Returns the surfaces case object rows, passing a null value through unchanged.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_surfaces_by_case_object(inValue).value;
        }

        /// <summary>
        /// Hidden request overload for surfaces by construction stage.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_surfaces_by_construction_stageResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_surfaces_by_construction_stage(get_results_for_stress_analysis_stresses_on_surfaces_by_construction_stageRequest request) {
            // No handling of channel exceptions, so faults reach the caller.
            return base.Channel.get_results_for_stress_analysis_stresses_on_surfaces_by_construction_stage(request);
        }
        /// <summary>
        /// Get the results of Stress analysis - Stresses on surfaces by construction stage
        /// </summary>
        /// <param name="object_locations"></param>
        /// <returns>results_for_stress_analysis_stresses_on_surfaces_by_construction_stage_row[]</returns>
        public results_for_stress_analysis_stresses_on_surfaces_by_construction_stage_row[] get_results_for_stress_analysis_stresses_on_surfaces_by_construction_stage(object_location[] object_locations) {
            // Only the location filter goes into the request.
            get_results_for_stress_analysis_stresses_on_surfaces_by_construction_stageRequest inValue = new get_results_for_stress_analysis_stresses_on_surfaces_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            // Interface dispatch, then .value gives the construction stage rows for surfaces.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_surfaces_by_construction_stage(inValue).value;
        }

        /// <summary>
        /// Explicit member for surfaces by design situation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_surfaces_by_design_situationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_surfaces_by_design_situation(get_results_for_stress_analysis_stresses_on_surfaces_by_design_situationRequest request) {
            // Pass-through to base.Channel. Its reply is the full response object.
            return base.Channel.get_results_for_stress_analysis_stresses_on_surfaces_by_design_situation(request);
        }
        /// <summary>
        /// Get the results of Stress analysis - Stresses on surfaces by design situation
        /// </summary>
        /// <param name="object_locations"></param>
        /// <returns>results_for_stress_analysis_stresses_on_surfaces_by_design_situation_row[]</returns>
        public results_for_stress_analysis_stresses_on_surfaces_by_design_situation_row[] get_results_for_stress_analysis_stresses_on_surfaces_by_design_situation(object_location[] object_locations) {
            // One new request per call for the design situation query.
            get_results_for_stress_analysis_stresses_on_surfaces_by_design_situationRequest inValue = new get_results_for_stress_analysis_stresses_on_surfaces_by_design_situationRequest();
            inValue.object_locations = object_locations;
            // Returns the surface design situation rows without further processing.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_surfaces_by_design_situation(inValue).value;
        }

        /// <summary>
        /// Request overload for surfaces by location.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_surfaces_by_locationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_surfaces_by_location(get_results_for_stress_analysis_stresses_on_surfaces_by_locationRequest request) {
            // Blocks on the shared channel until the location rows arrive.
            return base.Channel.get_results_for_stress_analysis_stresses_on_surfaces_by_location(request);
        }
        /// <summary>
        /// Get the results of Stress analysis - Stresses on surfaces by location
        /// </summary>
        /// <param name="object_locations"></param>
        /// <returns>results_for_stress_analysis_stresses_on_surfaces_by_location_row[]</returns>
        public results_for_stress_analysis_stresses_on_surfaces_by_location_row[] get_results_for_stress_analysis_stresses_on_surfaces_by_location(object_location[] object_locations) {
            // Packs the caller's locations into a new request.
            get_results_for_stress_analysis_stresses_on_surfaces_by_locationRequest inValue = new get_results_for_stress_analysis_stresses_on_surfaces_by_locationRequest();
            inValue.object_locations = object_locations;
            // Example: an array with one surface location gives a one-element object_locations,
            // and the result holds the location rows the service returns for it.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_surfaces_by_location(inValue).value;
        }

        /// <summary>
        /// Explicit member for surfaces grouped by material.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_surfaces_by_materialResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_surfaces_by_material(get_results_for_stress_analysis_stresses_on_surfaces_by_materialRequest request) {
            // Forwards to the channel and returns its response as is.
            return base.Channel.get_results_for_stress_analysis_stresses_on_surfaces_by_material(request);
        }
        /// <summary>
        /// Get the results of Stress analysis - Stresses on surfaces by material
        /// </summary>
        /// <param name="object_locations"></param>
        /// <returns>results_for_stress_analysis_stresses_on_surfaces_by_material_row[]</returns>
        public results_for_stress_analysis_stresses_on_surfaces_by_material_row[] get_results_for_stress_analysis_stresses_on_surfaces_by_material(object_location[] object_locations) {
            // Builds the surfaces material request with only object_locations set.
            get_results_for_stress_analysis_stresses_on_surfaces_by_materialRequest inValue = new get_results_for_stress_analysis_stresses_on_surfaces_by_materialRequest();
            inValue.object_locations = object_locations;
            // Returns the material rows, with no check for null.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_surfaces_by_material(inValue).value;
        }

        /// <summary>
        /// Hidden request overload for surfaces grouped by surface.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_surfaces_by_surfaceResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_surfaces_by_surface(get_results_for_stress_analysis_stresses_on_surfaces_by_surfaceRequest request) {
            // Straight call on the shared channel, and its exceptions are not caught.
            return base.Channel.get_results_for_stress_analysis_stresses_on_surfaces_by_surface(request);
        }
        /// <summary>
        /// Get the results of Stress analysis - Stresses on surfaces by surface
        /// </summary>
        /// <param name="object_locations"></param>
        /// <returns>results_for_stress_analysis_stresses_on_surfaces_by_surface_row[]</returns>
        public results_for_stress_analysis_stresses_on_surfaces_by_surface_row[] get_results_for_stress_analysis_stresses_on_surfaces_by_surface(object_location[] object_locations) {
            // A fresh request carrying the caller's array reference.
            get_results_for_stress_analysis_stresses_on_surfaces_by_surfaceRequest inValue = new get_results_for_stress_analysis_stresses_on_surfaces_by_surfaceRequest();
            inValue.object_locations = object_locations;
            // Dispatches through the interface cast and returns the per-surface rows.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_surfaces_by_surface(inValue).value;
        }

        /// <summary>
        /// Explicit member for surfaces by surface set.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_surfaces_by_surface_setResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_surfaces_by_surface_set(get_results_for_stress_analysis_stresses_on_surfaces_by_surface_setRequest request) {
            // Returns the channel reply to the public overload below.
            return base.Channel.get_results_for_stress_analysis_stresses_on_surfaces_by_surface_set(request);
        }
        /// <summary>
        /// Get the results of Stress analysis - Stresses on surfaces by surface set
        /// </summary>
        /// <param name="object_locations"></param>
        /// <returns>results_for_stress_analysis_stresses_on_surfaces_by_surface_set_row[]</returns>
        public results_for_stress_analysis_stresses_on_surfaces_by_surface_set_row[] get_results_for_stress_analysis_stresses_on_surfaces_by_surface_set(object_location[] object_locations) {
            // Only object_locations is set for the surface set query.
            get_results_for_stress_analysis_stresses_on_surfaces_by_surface_setRequest inValue = new get_results_for_stress_analysis_stresses_on_surfaces_by_surface_setRequest();
            inValue.object_locations = object_locations;
            // Unwraps the surface set rows from the response.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_surfaces_by_surface_set(inValue).value;
        }

        /// <summary>
        /// Request overload for surfaces grouped by thickness, the last stress query taking only
        /// locations.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_surfaces_by_thicknessResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_surfaces_by_thickness(get_results_for_stress_analysis_stresses_on_surfaces_by_thicknessRequest request) {
            // Blocks until the thickness rows arrive or the channel throws.
            return base.Channel.get_results_for_stress_analysis_stresses_on_surfaces_by_thickness(request);
        }
        /// <summary>
        /// Get the results of Stress analysis - Stresses on surfaces by thickness
        /// </summary>
        /// <param name="object_locations"></param>
        /// <returns>results_for_stress_analysis_stresses_on_surfaces_by_thickness_row[]</returns>
        public results_for_stress_analysis_stresses_on_surfaces_by_thickness_row[] get_results_for_stress_analysis_stresses_on_surfaces_by_thickness(object_location[] object_locations) {
            // New request per call, with the caller's array stored unchanged.
            get_results_for_stress_analysis_stresses_on_surfaces_by_thicknessRequest inValue = new get_results_for_stress_analysis_stresses_on_surfaces_by_thicknessRequest();
            inValue.object_locations = object_locations;
            // Returns the thickness rows through the same cast-and-unwrap steps as the other
            // queries.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_surfaces_by_thickness(inValue).value;
        }

        /// <summary>
        /// Explicit member for the calculation summary. Unlike the stress queries, its request
        /// carries a loading type and number instead of locations.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_summaryResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_summary(get_results_for_summaryRequest request) {
            // Forwards the summary request to the shared channel and returns the response
            // unchanged.
            return base.Channel.get_results_for_summary(request);
        }
        /// <summary>
        /// Get the results of tables in Calculation Summary table
        /// </summary>
        /// <param name="loading_type"></param>
        /// <param name="loading_no"></param>
        /// <returns>summary_row[]</returns>
        public summary_row[] get_results_for_summary(case_object_types loading_type, int loading_no) {
            // The summary request is created fresh on each call and filled from the two arguments
            // below.
            get_results_for_summaryRequest inValue = new get_results_for_summaryRequest();
            // loading_type is a case_object_types value and is passed through without checking.
            inValue.loading_type = loading_type;
            // loading_no has no range check: 0 or a negative number is sent as given, and the
            // service decides the outcome.
            inValue.loading_no = loading_no;
            // Example: loading_type set to some case_object_types value and loading_no 3 give one
            // request with both fields set, and the method returns the summary rows from value.
            return ((IRfemModel)(this)).get_results_for_summary(inValue).value;
        }

        /// <summary>
        /// Explicit member for basic internal forces on surfaces. Its request combines the loading
        /// selection with a location filter.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_surfaces_basic_internal_forcesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_surfaces_basic_internal_forces(get_results_for_surfaces_basic_internal_forcesRequest request) {
            // Blocks on the shared channel for the internal forces reply, with no exception
            // handling.
            return base.Channel.get_results_for_surfaces_basic_internal_forces(request);
        }
        /// <summary>
        /// Get the results of Surfaces - Basic internal forces in 2D cross-sections
        /// </summary>
        /// <param name="loading_type"></param>
        /// <param name="loading_no"></param>
        /// <param name="object_locations"></param>
        /// <returns>surfaces_basic_internal_forces_row[]</returns>
        public surfaces_basic_internal_forces_row[] get_results_for_surfaces_basic_internal_forces(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            // One new request per call. All three of its inputs come from the method's parameters.
            get_results_for_surfaces_basic_internal_forcesRequest inValue = new get_results_for_surfaces_basic_internal_forcesRequest();
            // The loading type is copied into the request without validation.
            inValue.loading_type = loading_type;
            // The loading number is passed through unchecked, just as in the summary query.
            inValue.loading_no = loading_no;
            // The location array is stored by reference, so the caller's array is what gets
            // serialized. A null array is sent as null.
            inValue.object_locations = object_locations;
            // Interface dispatch to the explicit member above, then .value gives the
            // surfaces_basic_internal_forces_row array. Example: loading_no 2 and one surface
            // location go out together in a single request.
            return ((IRfemModel)(this)).get_results_for_surfaces_basic_internal_forces(inValue).value;
        }
    }
}
