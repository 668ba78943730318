/*
 * Exposes the service's stress-analysis result queries on the WCF client as typed methods, and
 * offers most queries in two forms. An explicit implementation of IRfemModel takes a ready-built
 * request object and passes it unchanged to base.Channel, the proxy that ClientBase supplies for
 * the remote service, then returns the reply. A public overload with the same name takes only an
 * object_location array. It wraps the array in a new request, calls the request-taking form
 * through a cast to IRfemModel, and returns the reply's value array of result rows. No state is
 * kept between calls apart from the channel that ClientBase owns, and no input is checked locally.
 */
namespace Zennefen.WS.Rfem6.Model {
    
    
    public partial class RfemModelClient : System.ServiceModel.ClientBase<IRfemModel>, IRfemModel {
        
        /// <summary>
        /// Returns the stress-range rows for the given locations. It builds a request and routes it
        /// through the IRfemModel member that takes that request, so the caller never handles
        /// request or response types directly.
        /// </summary>
        public results_for_stress_analysis_stress_ranges_on_shear_walls_by_stress_point_row[] get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_stress_point(object_location[] object_locations) {
               // A new request is built on every call, so two calls never share one request
               // object.
               get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_stress_pointRequest inValue = new get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_stress_pointRequest();
            // The caller's array reference is stored as it is, not copied. A null or empty array
            // is sent on without any local check, and the service decides what comes back.
            inValue.object_locations = object_locations;
            // The cast to IRfemModel is required because the request-taking member is reached
            // through the interface. Without the cast, the name would resolve only to this public
            // overload, which takes an array. Reading .value has no null guard, so a null reply
            // would throw a NullReferenceException here.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_stress_point(inValue).value;
        }

        /// <summary>
        /// Forwards the request unchanged to the ClientBase channel and returns its reply.
        /// EditorBrowsableState.Advanced keeps this form out of default IntelliSense listings, so
        /// callers mostly see the array overload below.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_deep_beams_by_case_objectResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_deep_beams_by_case_object(get_results_for_stress_analysis_stresses_on_deep_beams_by_case_objectRequest request) {
            // The call is synchronous: it blocks until the reply arrives, or until the binding's
            // send timeout raises a TimeoutException. There is no try/catch, so communication and
            // fault exceptions reach the caller directly.
            return base.Channel.get_results_for_stress_analysis_stresses_on_deep_beams_by_case_object(request);
        }
        
        /// <summary>
        /// Wraps the locations in a request, calls the explicit member above through the interface,
        /// and unwraps the row array from the reply.
        /// </summary>
        public results_for_stress_analysis_stresses_on_deep_beams_by_case_object_row[] get_results_for_stress_analysis_stresses_on_deep_beams_by_case_object(object_location[] object_locations) {
            get_results_for_stress_analysis_stresses_on_deep_beams_by_case_objectRequest inValue = new get_results_for_stress_analysis_stresses_on_deep_beams_by_case_objectRequest();
            inValue.object_locations = object_locations;
            // Nothing is checked or filtered here. The value array comes back exactly as the
            // channel returned it, which can include an empty array.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_deep_beams_by_case_object(inValue).value;
        }
        
        /// <summary>
        /// Request-level form of the construction-stage query. It hands the request straight to
        /// base.Channel and returns the reply, and it adds no handling of its own.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_deep_beams_by_construction_stageResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_deep_beams_by_construction_stage(get_results_for_stress_analysis_stresses_on_deep_beams_by_construction_stageRequest request) {
            // If the channel faults during this call, ClientBase moves to the Faulted state, and
            // later calls on the same client fail until a new client is created.
            return base.Channel.get_results_for_stress_analysis_stresses_on_deep_beams_by_construction_stage(request);
        }
        
        /// <summary>
        /// Array form of the construction-stage query. It builds the request from the locations and
        /// returns only the value rows of the reply.
        /// </summary>
        public results_for_stress_analysis_stresses_on_deep_beams_by_construction_stage_row[] get_results_for_stress_analysis_stresses_on_deep_beams_by_construction_stage(object_location[] object_locations) {
            get_results_for_stress_analysis_stresses_on_deep_beams_by_construction_stageRequest inValue = new get_results_for_stress_analysis_stresses_on_deep_beams_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            // The cast selects the explicit interface member. Calling the name on this class
            // without the cast would resolve back to this same overload.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_deep_beams_by_construction_stage(inValue).value;
        }
        
        /// <summary>
        /// Explicit implementation for the deep-beam grouping. The request passes through
        /// untouched, and any exception from the channel propagates to the caller.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_deep_beams_by_deep_beamResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_deep_beams_by_deep_beam(get_results_for_stress_analysis_stresses_on_deep_beams_by_deep_beamRequest request) {
            return base.Channel.get_results_for_stress_analysis_stresses_on_deep_beams_by_deep_beam(request);
        }
        
        /// <summary>
        /// Array form of the deep-beam query. The locations are stored by reference in the new
        /// request, and the row array is read from the reply's value.
        /// </summary>
        public results_for_stress_analysis_stresses_on_deep_beams_by_deep_beam_row[] get_results_for_stress_analysis_stresses_on_deep_beams_by_deep_beam(object_location[] object_locations) {
            get_results_for_stress_analysis_stresses_on_deep_beams_by_deep_beamRequest inValue = new get_results_for_stress_analysis_stresses_on_deep_beams_by_deep_beamRequest();
            inValue.object_locations = object_locations;
            // A null reply would make this .value access throw, because no null check stands
            // between the call and the read.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_deep_beams_by_deep_beam(inValue).value;
        }
        
        /// <summary>
        /// Forwards the design-situation request to the channel unchanged. This form is hidden from
        /// ordinary IntelliSense by the EditorBrowsable attribute.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_deep_beams_by_design_situationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_deep_beams_by_design_situation(get_results_for_stress_analysis_stresses_on_deep_beams_by_design_situationRequest request) {
            return base.Channel.get_results_for_stress_analysis_stresses_on_deep_beams_by_design_situation(request);
        }
        
        /// <summary>
        /// Array form of the design-situation query. It follows the same wrap, call and unwrap
        /// steps as the other overloads in this class.
        /// </summary>
        public results_for_stress_analysis_stresses_on_deep_beams_by_design_situation_row[] get_results_for_stress_analysis_stresses_on_deep_beams_by_design_situation(object_location[] object_locations) {
            get_results_for_stress_analysis_stresses_on_deep_beams_by_design_situationRequest inValue = new get_results_for_stress_analysis_stresses_on_deep_beams_by_design_situationRequest();
            inValue.object_locations = object_locations;
            // Going through IRfemModel here, rather than calling base.Channel directly, keeps one
            // path per operation: the array form always ends in the explicit member.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_deep_beams_by_design_situation(inValue).value;
        }
        
        /// <summary>
        /// Request form of the location query. The channel call is synchronous and blocks the
        /// calling thread until the reply or a timeout.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_deep_beams_by_locationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_deep_beams_by_location(get_results_for_stress_analysis_stresses_on_deep_beams_by_locationRequest request) {
            return base.Channel.get_results_for_stress_analysis_stresses_on_deep_beams_by_location(request);
        }
        
        /// <summary>
        /// Array form of the location query. The object_locations argument is passed through
        /// without being copied, counted or checked for null.
        /// </summary>
        public results_for_stress_analysis_stresses_on_deep_beams_by_location_row[] get_results_for_stress_analysis_stresses_on_deep_beams_by_location(object_location[] object_locations) {
            get_results_for_stress_analysis_stresses_on_deep_beams_by_locationRequest inValue = new get_results_for_stress_analysis_stresses_on_deep_beams_by_locationRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_deep_beams_by_location(inValue).value;
        }
        
        /// <summary>
        /// Explicit implementation for the material grouping. It sends the caller's request object
        /// as given, so any fields the caller set on it reach the service.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_deep_beams_by_materialResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_deep_beams_by_material(get_results_for_stress_analysis_stresses_on_deep_beams_by_materialRequest request) {
            return base.Channel.get_results_for_stress_analysis_stresses_on_deep_beams_by_material(request);
        }
        
        /// <summary>
        /// Array form of the material query. Only object_locations is set on the new request, so
        /// every other request field keeps its default value.
        /// </summary>
        public results_for_stress_analysis_stresses_on_deep_beams_by_material_row[] get_results_for_stress_analysis_stresses_on_deep_beams_by_material(object_location[] object_locations) {
            get_results_for_stress_analysis_stresses_on_deep_beams_by_materialRequest inValue = new get_results_for_stress_analysis_stresses_on_deep_beams_by_materialRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_deep_beams_by_material(inValue).value;
        }
        
        /// <summary>
        /// Forwards the section request to base.Channel and returns its reply unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_deep_beams_by_sectionResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_deep_beams_by_section(get_results_for_stress_analysis_stresses_on_deep_beams_by_sectionRequest request) {
            return base.Channel.get_results_for_stress_analysis_stresses_on_deep_beams_by_section(request);
        }
        
        /// <summary>
        /// Array form of the section query. It returns the section row array that is carried in the
        /// reply's value.
        /// </summary>
        public results_for_stress_analysis_stresses_on_deep_beams_by_section_row[] get_results_for_stress_analysis_stresses_on_deep_beams_by_section(object_location[] object_locations) {
            get_results_for_stress_analysis_stresses_on_deep_beams_by_sectionRequest inValue = new get_results_for_stress_analysis_stresses_on_deep_beams_by_sectionRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_deep_beams_by_section(inValue).value;
        }
        
        /// <summary>
        /// Request form of the stress-point query for deep beams. No work is done on the reply
        /// before it is returned.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_deep_beams_by_stress_pointResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_deep_beams_by_stress_point(get_results_for_stress_analysis_stresses_on_deep_beams_by_stress_pointRequest request) {
            return base.Channel.get_results_for_stress_analysis_stresses_on_deep_beams_by_stress_point(request);
        }
        
        /// <summary>
        /// Array form of the stress-point query. A fresh request per call means this overload keeps
        /// no shared mutable state between calls.
        /// </summary>
        public results_for_stress_analysis_stresses_on_deep_beams_by_stress_point_row[] get_results_for_stress_analysis_stresses_on_deep_beams_by_stress_point(object_location[] object_locations) {
            get_results_for_stress_analysis_stresses_on_deep_beams_by_stress_pointRequest inValue = new get_results_for_stress_analysis_stresses_on_deep_beams_by_stress_pointRequest();
            inValue.object_locations = object_locations;
            // Returns the rows straight from the reply. The caller receives the same array
            // instance that the response object holds.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_deep_beams_by_stress_point(inValue).value;
        }
        
        /// <summary>
        /// Explicit member that starts the line-weld group of queries. Like the others, it forwards
        /// the request to the channel and returns the reply.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_line_welds_by_case_objectResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_line_welds_by_case_object(get_results_for_stress_analysis_stresses_on_line_welds_by_case_objectRequest request) {
            return base.Channel.get_results_for_stress_analysis_stresses_on_line_welds_by_case_object(request);
        }
        
        /// <summary>
        /// Array form of the line-weld query grouped by case object. It wraps the locations, calls
        /// through IRfemModel and returns value.
        /// </summary>
        public results_for_stress_analysis_stresses_on_line_welds_by_case_object_row[] get_results_for_stress_analysis_stresses_on_line_welds_by_case_object(object_location[] object_locations) {
            get_results_for_stress_analysis_stresses_on_line_welds_by_case_objectRequest inValue = new get_results_for_stress_analysis_stresses_on_line_welds_by_case_objectRequest();
            inValue.object_locations = object_locations;
            // A failure in the channel surfaces here as the exception thrown by the explicit call.
            // Nothing is caught or retried.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_line_welds_by_case_object(inValue).value;
        }
        
        /// <summary>
        /// Forwards the construction-stage request for line welds to the channel and returns the
        /// reply unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_line_welds_by_construction_stageResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_line_welds_by_construction_stage(get_results_for_stress_analysis_stresses_on_line_welds_by_construction_stageRequest request) {
            return base.Channel.get_results_for_stress_analysis_stresses_on_line_welds_by_construction_stage(request);
        }
        
        /// <summary>
        /// Array form of the construction-stage query for line welds. The locations go into a new
        /// request, and the reply's value rows are returned.
        /// </summary>
        public results_for_stress_analysis_stresses_on_line_welds_by_construction_stage_row[] get_results_for_stress_analysis_stresses_on_line_welds_by_construction_stage(object_location[] object_locations) {
            get_results_for_stress_analysis_stresses_on_line_welds_by_construction_stageRequest inValue = new get_results_for_stress_analysis_stresses_on_line_welds_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_line_welds_by_construction_stage(inValue).value;
        }
        
        /// <summary>
        /// Explicit implementation for the design-situation grouping of line-weld results. It is a
        /// direct pass-through to base.Channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_line_welds_by_design_situationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_line_welds_by_design_situation(get_results_for_stress_analysis_stresses_on_line_welds_by_design_situationRequest request) {
            return base.Channel.get_results_for_stress_analysis_stresses_on_line_welds_by_design_situation(request);
        }
        
        /// <summary>
        /// Array form of the design-situation query for line welds. An empty locations array is
        /// sent unchanged, and the reply decides the rows.
        /// </summary>
        public results_for_stress_analysis_stresses_on_line_welds_by_design_situation_row[] get_results_for_stress_analysis_stresses_on_line_welds_by_design_situation(object_location[] object_locations) {
            get_results_for_stress_analysis_stresses_on_line_welds_by_design_situationRequest inValue = new get_results_for_stress_analysis_stresses_on_line_welds_by_design_situationRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_line_welds_by_design_situation(inValue).value;
        }
        
        /// <summary>
        /// Forwards the line-grouped request to the channel. The reply type carries the row array
        /// in its value field.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_line_welds_by_lineResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_line_welds_by_line(get_results_for_stress_analysis_stresses_on_line_welds_by_lineRequest request) {
            return base.Channel.get_results_for_stress_analysis_stresses_on_line_welds_by_line(request);
        }
        
        /// <summary>
        /// Array form of the line-grouped query. It returns the row array for the given locations
        /// without sorting or filtering it.
        /// </summary>
        public results_for_stress_analysis_stresses_on_line_welds_by_line_row[] get_results_for_stress_analysis_stresses_on_line_welds_by_line(object_location[] object_locations) {
            get_results_for_stress_analysis_stresses_on_line_welds_by_lineRequest inValue = new get_results_for_stress_analysis_stresses_on_line_welds_by_lineRequest();
            inValue.object_locations = object_locations;
            // The interface cast is what reaches the request-taking member. Without it, this call
            // would bind to the array overload instead.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_line_welds_by_line(inValue).value;
        }
        
        /// <summary>
        /// Request form of the location query for line welds. It is hidden from default
        /// IntelliSense, and it forwards the request to base.Channel and returns the reply.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_line_welds_by_locationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_line_welds_by_location(get_results_for_stress_analysis_stresses_on_line_welds_by_locationRequest request) {
            return base.Channel.get_results_for_stress_analysis_stresses_on_line_welds_by_location(request);
        }
        
        /// <summary>
        /// Array form of the location query for line welds. The object_locations argument is stored
        /// by reference in the request.
        /// </summary>
        public results_for_stress_analysis_stresses_on_line_welds_by_location_row[] get_results_for_stress_analysis_stresses_on_line_welds_by_location(object_location[] object_locations) {
            get_results_for_stress_analysis_stresses_on_line_welds_by_locationRequest inValue = new get_results_for_stress_analysis_stresses_on_line_welds_by_locationRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_line_welds_by_location(inValue).value;
        }
        
        /// <summary>
        /// Explicit member that starts the member_representatives group of queries. The request
        /// passes straight to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_member_representatives_by_case_objectResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_member_representatives_by_case_object(get_results_for_stress_analysis_stresses_on_member_representatives_by_case_objectRequest request) {
            return base.Channel.get_results_for_stress_analysis_stresses_on_member_representatives_by_case_object(request);
        }
        
        /// <summary>
        /// Array form of the member_representatives query grouped by case object. It builds, sends
        /// and unwraps in that order.
        /// </summary>
        public results_for_stress_analysis_stresses_on_member_representatives_by_case_object_row[] get_results_for_stress_analysis_stresses_on_member_representatives_by_case_object(object_location[] object_locations) {
            get_results_for_stress_analysis_stresses_on_member_representatives_by_case_objectRequest inValue = new get_results_for_stress_analysis_stresses_on_member_representatives_by_case_objectRequest();
            inValue.object_locations = object_locations;
            // Only the value rows are returned, so any other data on the reply is not passed on to
            // the caller.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_member_representatives_by_case_object(inValue).value;
        }
        
        /// <summary>
        /// Forwards the construction-stage request for member_representatives to the channel and
        /// returns the reply.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_member_representatives_by_construction_stageResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_member_representatives_by_construction_stage(get_results_for_stress_analysis_stresses_on_member_representatives_by_construction_stageRequest request) {
            return base.Channel.get_results_for_stress_analysis_stresses_on_member_representatives_by_construction_stage(request);
        }
        
        /// <summary>
        /// Array form of the construction-stage query for member_representatives. It creates a
        /// request per call and returns the reply's value.
        /// </summary>
        public results_for_stress_analysis_stresses_on_member_representatives_by_construction_stage_row[] get_results_for_stress_analysis_stresses_on_member_representatives_by_construction_stage(object_location[] object_locations) {
            get_results_for_stress_analysis_stresses_on_member_representatives_by_construction_stageRequest inValue = new get_results_for_stress_analysis_stresses_on_member_representatives_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_member_representatives_by_construction_stage(inValue).value;
        }
        
        /// <summary>
        /// Explicit implementation for the design-situation grouping. The call blocks until the
        /// service replies or the binding times out.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_member_representatives_by_design_situationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_member_representatives_by_design_situation(get_results_for_stress_analysis_stresses_on_member_representatives_by_design_situationRequest request) {
            return base.Channel.get_results_for_stress_analysis_stresses_on_member_representatives_by_design_situation(request);
        }
        
        /// <summary>
        /// Array form of the design-situation query for member_representatives. A null locations
        /// argument is passed on unchanged.
        /// </summary>
        public results_for_stress_analysis_stresses_on_member_representatives_by_design_situation_row[] get_results_for_stress_analysis_stresses_on_member_representatives_by_design_situation(object_location[] object_locations) {
            get_results_for_stress_analysis_stresses_on_member_representatives_by_design_situationRequest inValue = new get_results_for_stress_analysis_stresses_on_member_representatives_by_design_situationRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_member_representatives_by_design_situation(inValue).value;
        }
        
        /// <summary>
        /// Request form of the location query for member_representatives. It forwards the request
        /// to base.Channel and returns the reply.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_member_representatives_by_locationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_member_representatives_by_location(get_results_for_stress_analysis_stresses_on_member_representatives_by_locationRequest request) {
            return base.Channel.get_results_for_stress_analysis_stresses_on_member_representatives_by_location(request);
        }
        
        /// <summary>
        /// Array form of the location query for member_representatives. It returns the same row
        /// array that the reply holds.
        /// </summary>
        public results_for_stress_analysis_stresses_on_member_representatives_by_location_row[] get_results_for_stress_analysis_stresses_on_member_representatives_by_location(object_location[] object_locations) {
            get_results_for_stress_analysis_stresses_on_member_representatives_by_locationRequest inValue = new get_results_for_stress_analysis_stresses_on_member_representatives_by_locationRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_member_representatives_by_location(inValue).value;
        }
        
        /// <summary>
        /// Forwards the material-grouped request for member_representatives unchanged to the
        /// ClientBase channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_member_representatives_by_materialResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_member_representatives_by_material(get_results_for_stress_analysis_stresses_on_member_representatives_by_materialRequest request) {
            return base.Channel.get_results_for_stress_analysis_stresses_on_member_representatives_by_material(request);
        }
        
        /// <summary>
        /// Array form of the material query for member_representatives. It follows the same three
        /// steps as every other array overload here.
        /// </summary>
        public results_for_stress_analysis_stresses_on_member_representatives_by_material_row[] get_results_for_stress_analysis_stresses_on_member_representatives_by_material(object_location[] object_locations) {
            get_results_for_stress_analysis_stresses_on_member_representatives_by_materialRequest inValue = new get_results_for_stress_analysis_stresses_on_member_representatives_by_materialRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_member_representatives_by_material(inValue).value;
        }
        
        /// <summary>
        /// Explicit member for the member_representative grouping of member_representatives
        /// results. It is a direct pass-through.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_member_representatives_by_member_representativeResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_member_representatives_by_member_representative(get_results_for_stress_analysis_stresses_on_member_representatives_by_member_representativeRequest request) {
            return base.Channel.get_results_for_stress_analysis_stresses_on_member_representatives_by_member_representative(request);
        }
        
        /// <summary>
        /// Array form of the member_representative grouping. The locations are wrapped, sent
        /// through the interface, and the reply's rows are returned.
        /// </summary>
        public results_for_stress_analysis_stresses_on_member_representatives_by_member_representative_row[] get_results_for_stress_analysis_stresses_on_member_representatives_by_member_representative(object_location[] object_locations) {
            get_results_for_stress_analysis_stresses_on_member_representatives_by_member_representativeRequest inValue = new get_results_for_stress_analysis_stresses_on_member_representatives_by_member_representativeRequest();
            inValue.object_locations = object_locations;
            // With no null guard on the reply, a null response from the channel would throw a
            // NullReferenceException at this .value read.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_member_representatives_by_member_representative(inValue).value;
        }
        
        /// <summary>
        /// Request form of the section query for member_representatives. It forwards the request to
        /// the channel and returns the reply unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_member_representatives_by_sectionResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_member_representatives_by_section(get_results_for_stress_analysis_stresses_on_member_representatives_by_sectionRequest request) {
            return base.Channel.get_results_for_stress_analysis_stresses_on_member_representatives_by_section(request);
        }
        
        /// <summary>
        /// Array form of the section query for member_representatives. It returns the section rows
        /// for the given locations.
        /// </summary>
        public results_for_stress_analysis_stresses_on_member_representatives_by_section_row[] get_results_for_stress_analysis_stresses_on_member_representatives_by_section(object_location[] object_locations) {
            get_results_for_stress_analysis_stresses_on_member_representatives_by_sectionRequest inValue = new get_results_for_stress_analysis_stresses_on_member_representatives_by_sectionRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_member_representatives_by_section(inValue).value;
        }
        
        /// <summary>
        /// Forwards the stress-point request for member_representatives to base.Channel. Exceptions
        /// from the channel propagate uncaught.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_member_representatives_by_stress_pointResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_member_representatives_by_stress_point(get_results_for_stress_analysis_stresses_on_member_representatives_by_stress_pointRequest request) {
            return base.Channel.get_results_for_stress_analysis_stresses_on_member_representatives_by_stress_point(request);
        }
        
        /// <summary>
        /// Array form of the stress-point query for member_representatives. It sets only
        /// object_locations on the new request.
        /// </summary>
        public results_for_stress_analysis_stresses_on_member_representatives_by_stress_point_row[] get_results_for_stress_analysis_stresses_on_member_representatives_by_stress_point(object_location[] object_locations) {
            get_results_for_stress_analysis_stresses_on_member_representatives_by_stress_pointRequest inValue = new get_results_for_stress_analysis_stresses_on_member_representatives_by_stress_pointRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_member_representatives_by_stress_point(inValue).value;
        }
        
        /// <summary>
        /// Explicit member that starts the member_set_representatives group of queries. The request
        /// is forwarded as given.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_member_set_representatives_by_case_objectResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_member_set_representatives_by_case_object(get_results_for_stress_analysis_stresses_on_member_set_representatives_by_case_objectRequest request) {
            return base.Channel.get_results_for_stress_analysis_stresses_on_member_set_representatives_by_case_object(request);
        }
        
        /// <summary>
        /// Array form of the member_set_representatives query grouped by case object. It wraps the
        /// locations and returns the reply's rows.
        /// </summary>
        public results_for_stress_analysis_stresses_on_member_set_representatives_by_case_object_row[] get_results_for_stress_analysis_stresses_on_member_set_representatives_by_case_object(object_location[] object_locations) {
            get_results_for_stress_analysis_stresses_on_member_set_representatives_by_case_objectRequest inValue = new get_results_for_stress_analysis_stresses_on_member_set_representatives_by_case_objectRequest();
            inValue.object_locations = object_locations;
            // The reply's row array is returned as it is, with no copy taken, so the caller owns
            // the array from here on.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_member_set_representatives_by_case_object(inValue).value;
        }
        
        /// <summary>
        /// Forwards the construction-stage request for member_set_representatives to the channel
        /// and returns the reply.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_member_set_representatives_by_construction_stageResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_member_set_representatives_by_construction_stage(get_results_for_stress_analysis_stresses_on_member_set_representatives_by_construction_stageRequest request) {
            return base.Channel.get_results_for_stress_analysis_stresses_on_member_set_representatives_by_construction_stage(request);
        }
        
        /// <summary>
        /// Array form of the construction-stage query for member_set_representatives. A new request
        /// is built per call.
        /// </summary>
        public results_for_stress_analysis_stresses_on_member_set_representatives_by_construction_stage_row[] get_results_for_stress_analysis_stresses_on_member_set_representatives_by_construction_stage(object_location[] object_locations) {
            get_results_for_stress_analysis_stresses_on_member_set_representatives_by_construction_stageRequest inValue = new get_results_for_stress_analysis_stresses_on_member_set_representatives_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_member_set_representatives_by_construction_stage(inValue).value;
        }
        
        /// <summary>
        /// Request form of the design-situation query for member_set_representatives. It is hidden
        /// from default IntelliSense.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_member_set_representatives_by_design_situationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_member_set_representatives_by_design_situation(get_results_for_stress_analysis_stresses_on_member_set_representatives_by_design_situationRequest request) {
            return base.Channel.get_results_for_stress_analysis_stresses_on_member_set_representatives_by_design_situation(request);
        }
        
        /// <summary>
        /// Array form of the design-situation query for member_set_representatives. The caller's
        /// array is stored in the request without being copied.
        /// </summary>
        public results_for_stress_analysis_stresses_on_member_set_representatives_by_design_situation_row[] get_results_for_stress_analysis_stresses_on_member_set_representatives_by_design_situation(object_location[] object_locations) {
            get_results_for_stress_analysis_stresses_on_member_set_representatives_by_design_situationRequest inValue = new get_results_for_stress_analysis_stresses_on_member_set_representatives_by_design_situationRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_member_set_representatives_by_design_situation(inValue).value;
        }
        
        /// <summary>
        /// Forwards the location request for member_set_representatives unchanged to base.Channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_member_set_representatives_by_locationResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_member_set_representatives_by_location(get_results_for_stress_analysis_stresses_on_member_set_representatives_by_locationRequest request) {
            return base.Channel.get_results_for_stress_analysis_stresses_on_member_set_representatives_by_location(request);
        }
        
        /// <summary>
        /// Array form of the location query for member_set_representatives. It returns the value
        /// rows of the reply.
        /// </summary>
        public results_for_stress_analysis_stresses_on_member_set_representatives_by_location_row[] get_results_for_stress_analysis_stresses_on_member_set_representatives_by_location(object_location[] object_locations) {
            get_results_for_stress_analysis_stresses_on_member_set_representatives_by_locationRequest inValue = new get_results_for_stress_analysis_stresses_on_member_set_representatives_by_locationRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_member_set_representatives_by_location(inValue).value;
        }
        
        /// <summary>
        /// Explicit implementation for the material grouping of member_set_representatives. It
        /// blocks until the reply arrives or a timeout is raised.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_member_set_representatives_by_materialResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_member_set_representatives_by_material(get_results_for_stress_analysis_stresses_on_member_set_representatives_by_materialRequest request) {
            return base.Channel.get_results_for_stress_analysis_stresses_on_member_set_representatives_by_material(request);
        }
        
        /// <summary>
        /// Array form of the material query for member_set_representatives. It follows the same
        /// wrap, call and unwrap order as the other overloads.
        /// </summary>
        public results_for_stress_analysis_stresses_on_member_set_representatives_by_material_row[] get_results_for_stress_analysis_stresses_on_member_set_representatives_by_material(object_location[] object_locations) {
            get_results_for_stress_analysis_stresses_on_member_set_representatives_by_materialRequest inValue = new get_results_for_stress_analysis_stresses_on_member_set_representatives_by_materialRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_member_set_representatives_by_material(inValue).value;
        }
        
        /// <summary>
        /// Forwards the member_set_representative-grouped request to the channel and returns the
        /// reply unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_member_set_representatives_by_member_set_representativeResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_member_set_representatives_by_member_set_representative(get_results_for_stress_analysis_stresses_on_member_set_representatives_by_member_set_representativeRequest request) {
            return base.Channel.get_results_for_stress_analysis_stresses_on_member_set_representatives_by_member_set_representative(request);
        }
        
        /// <summary>
        /// Array form of the member_set_representative grouping. It passes the locations on and
        /// returns the reply's rows.
        /// </summary>
        public results_for_stress_analysis_stresses_on_member_set_representatives_by_member_set_representative_row[] get_results_for_stress_analysis_stresses_on_member_set_representatives_by_member_set_representative(object_location[] object_locations) {
            get_results_for_stress_analysis_stresses_on_member_set_representatives_by_member_set_representativeRequest inValue = new get_results_for_stress_analysis_stresses_on_member_set_representatives_by_member_set_representativeRequest();
            inValue.object_locations = object_locations;
            // The call goes through the IRfemModel cast so that it reaches the request-taking
            // member and not this overload again.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_member_set_representatives_by_member_set_representative(inValue).value;
        }
        
        /// <summary>
        /// Request form of the section query for member_set_representatives. It is a plain
        /// pass-through to base.Channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_member_set_representatives_by_sectionResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_member_set_representatives_by_section(get_results_for_stress_analysis_stresses_on_member_set_representatives_by_sectionRequest request) {
            return base.Channel.get_results_for_stress_analysis_stresses_on_member_set_representatives_by_section(request);
        }
        
        /// <summary>
        /// Array form of the section query for member_set_representatives. Null or empty locations
        /// are sent as given.
        /// </summary>
        public results_for_stress_analysis_stresses_on_member_set_representatives_by_section_row[] get_results_for_stress_analysis_stresses_on_member_set_representatives_by_section(object_location[] object_locations) {
            get_results_for_stress_analysis_stresses_on_member_set_representatives_by_sectionRequest inValue = new get_results_for_stress_analysis_stresses_on_member_set_representatives_by_sectionRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_member_set_representatives_by_section(inValue).value;
        }
        
        /// <summary>
        /// Forwards the stress-point request for member_set_representatives to the channel. No
        /// exception is caught here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_member_set_representatives_by_stress_pointResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_member_set_representatives_by_stress_point(get_results_for_stress_analysis_stresses_on_member_set_representatives_by_stress_pointRequest request) {
            return base.Channel.get_results_for_stress_analysis_stresses_on_member_set_representatives_by_stress_point(request);
        }
        
        /// <summary>
        /// Array form of the stress-point query for member_set_representatives. It returns the rows
        /// that the reply's value carries.
        /// </summary>
        public results_for_stress_analysis_stresses_on_member_set_representatives_by_stress_point_row[] get_results_for_stress_analysis_stresses_on_member_set_representatives_by_stress_point(object_location[] object_locations) {
            get_results_for_stress_analysis_stresses_on_member_set_representatives_by_stress_pointRequest inValue = new get_results_for_stress_analysis_stresses_on_member_set_representatives_by_stress_pointRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_member_set_representatives_by_stress_point(inValue).value;
        }
        
        /// <summary>
        /// Explicit member that starts the members group of queries. The request passes unchanged
        /// to the ClientBase channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_members_by_case_objectResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_members_by_case_object(get_results_for_stress_analysis_stresses_on_members_by_case_objectRequest request) {
            return base.Channel.get_results_for_stress_analysis_stresses_on_members_by_case_object(request);
        }
        
        /// <summary>
        /// Array form of the members query grouped by case object. It builds the request from the
        /// locations and returns the value rows.
        /// </summary>
        public results_for_stress_analysis_stresses_on_members_by_case_object_row[] get_results_for_stress_analysis_stresses_on_members_by_case_object(object_location[] object_locations) {
            get_results_for_stress_analysis_stresses_on_members_by_case_objectRequest inValue = new get_results_for_stress_analysis_stresses_on_members_by_case_objectRequest();
            inValue.object_locations = object_locations;
            // A faulted channel makes this call throw, and the client then stays unusable until it
            // is recreated.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stresses_on_members_by_case_object(inValue).value;
        }
        
        /// <summary>
        /// Request form of the construction-stage query for members. It forwards the request to
        /// base.Channel and returns the reply as is.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stresses_on_members_by_construction_stageResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_stress_analysis_stresses_on_members_by_construction_stage(get_results_for_stress_analysis_stresses_on_members_by_construction_stageRequest request) {
            // The call is synchronous, so the calling thread waits here until the service answers
            // or the binding's timeout is reached.
            return base.Channel.get_results_for_stress_analysis_stresses_on_members_by_construction_stage(request);
        }
    }
}
