/*
 * Exposes a group of results queries from the remote RFEM model service as methods on the WCF
 * client RfemModelClient: the errors-and-warnings and not-valid/deactivated overviews, strains and
 * stress ranges on solids and surfaces, stress ranges on line welds, and stress ranges on deep
 * beams. Most queries come in a pair: a public method that takes an object_location array, and an
 * explicit IRfemModel member that takes a request message. The public method wraps the array in a
 * new request, calls the explicit member through an IRfemModel cast, and returns the response's
 * value array. The explicit member passes the message unchanged to ClientBase.Channel, so the
 * client's channel is the only state these methods touch, and any exception it raises reaches the
 * caller.
 */
namespace Zennefen.WS.Rfem6.Model {
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    
    
    public partial class RfemModelClient : System.ServiceModel.ClientBase<IRfemModel>, IRfemModel {

        /// <summary>
        /// Errors-and-warnings overview query in array form. Only the value member of the response
        /// is returned, and the response object itself is dropped once it is read.
        /// </summary>
        public results_for_stress_analysis_overview_errors_and_warnings_row[] get_results_for_stress_analysis_overview_errors_and_warnings(object_location[] object_locations) {
            // A new request object is built on every call, so no request state is kept on the
            // client between calls or shared between callers of this method.
            get_results_for_stress_analysis_overview_errors_and_warningsRequest inValue = new get_results_for_stress_analysis_overview_errors_and_warningsRequest();
            // The caller's array reference is stored without copying. A null or empty array goes
            // into the message unchanged, and its entries are not checked here.
            inValue.object_locations = object_locations;
            // The cast is required because the message-level overload is an explicit interface
            // member, visible only through an IRfemModel reference. Called on this, the name binds
            // to the array overload, which does not accept a request argument and would not
            // compile. If the response were null, reading value would throw
            // NullReferenceException.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_overview_errors_and_warnings(inValue).value;
        }

        /// <summary>
        /// EditorBrowsable Advanced hides this message-level member from IntelliSense under default
        /// settings and points callers to the array overload. It changes neither accessibility nor
        /// behaviour.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_overview_not_valid_deactivatedResponse IRfemModel.get_results_for_stress_analysis_overview_not_valid_deactivated(get_results_for_stress_analysis_overview_not_valid_deactivatedRequest request) {
            // Channel is the typed proxy that ClientBase builds. The call blocks until the service
            // replies or the binding's timeout elapses. There is no try/catch here, so
            // communication, fault and timeout exceptions reach the caller unchanged.
            return base.Channel.get_results_for_stress_analysis_overview_not_valid_deactivated(request);
        }

        /// <summary>
        /// Uses the same wrapping as the errors-and-warnings query, but with request and row types
        /// specific to the not-valid/deactivated overview. Each pair needs its own request,
        /// response and row types, because the explicit member's signature must match its
        /// IRfemModel declaration exactly or the class will not compile.
        /// </summary>
        public results_for_stress_analysis_overview_not_valid_deactivated_row[] get_results_for_stress_analysis_overview_not_valid_deactivated(object_location[] object_locations) {
            get_results_for_stress_analysis_overview_not_valid_deactivatedRequest inValue = new get_results_for_stress_analysis_overview_not_valid_deactivatedRequest();
            inValue.object_locations = object_locations;
            // The interface cast sends the call to the explicit member above, which hands the
            // message to Channel. The response's value array is returned as it is, without
            // copying.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_overview_not_valid_deactivated(inValue).value;
        }

        /// <summary>
        /// Start of the strains-on-solids queries, grouped by case object, construction stage,
        /// design situation, location, material, solid, solid set and surface. Every explicit
        /// member here has the same forward-to-Channel shape.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_strains_on_solids_by_case_objectResponse IRfemModel.get_results_for_stress_analysis_strains_on_solids_by_case_object(get_results_for_stress_analysis_strains_on_solids_by_case_objectRequest request) {
            // If the client was not opened explicitly, ClientBase opens the channel on first use.
            // So the first query made on a new client also pays the cost of opening the
            // connection.
            return base.Channel.get_results_for_stress_analysis_strains_on_solids_by_case_object(request);
        }

        /// <summary>
        /// Worked trace: passing an array locs with two entries sets inValue.object_locations to
        /// that same two-element array. The explicit member sends it through Channel, and the row
        /// array in the response's value is returned, whatever its length.
        /// </summary>
        public results_for_stress_analysis_strains_on_solids_by_case_object_row[] get_results_for_stress_analysis_strains_on_solids_by_case_object(object_location[] object_locations) {
            get_results_for_stress_analysis_strains_on_solids_by_case_objectRequest inValue = new get_results_for_stress_analysis_strains_on_solids_by_case_objectRequest();
            inValue.object_locations = object_locations;
            // value is read straight off the response, so a response whose value is null gives the
            // caller null, not an empty array.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_strains_on_solids_by_case_object(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_strains_on_solids_by_construction_stageResponse IRfemModel.get_results_for_stress_analysis_strains_on_solids_by_construction_stage(get_results_for_stress_analysis_strains_on_solids_by_construction_stageRequest request) {
            // If a call faults the underlying channel, the ClientBase moves to the Faulted state
            // and later calls through Channel on this client fail as well. Nothing here
            // reconnects, so recovery means aborting this client and creating a new one.
            return base.Channel.get_results_for_stress_analysis_strains_on_solids_by_construction_stage(request);
        }

        /// <summary>
        /// Construction-stage grouping for solids. Only object_locations is set on the request, so
        /// any other members keep the values given by its parameterless constructor.
        /// </summary>
        public results_for_stress_analysis_strains_on_solids_by_construction_stage_row[] get_results_for_stress_analysis_strains_on_solids_by_construction_stage(object_location[] object_locations) {
            get_results_for_stress_analysis_strains_on_solids_by_construction_stageRequest inValue = new get_results_for_stress_analysis_strains_on_solids_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            // Goes through the same interface dispatch as the other wrappers. Changing the return
            // type here requires the matching response's value member to have the same row array
            // type.
            return ((IRfemModel)(this)).get_results_for_stress_analysis_strains_on_solids_by_construction_stage(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_strains_on_solids_by_design_situationResponse IRfemModel.get_results_for_stress_analysis_strains_on_solids_by_design_situation(get_results_for_stress_analysis_strains_on_solids_by_design_situationRequest request) {
            // Each explicit member is a pure pass-through. It does not inspect, log or change the
            // message, so any validation of object_locations happens outside this class.
            return base.Channel.get_results_for_stress_analysis_strains_on_solids_by_design_situation(request);
        }

        /// <summary>
        /// Design-situation grouping for solids. It differs from the other solid queries only in
        /// the request, response and row types it names. Adding a grouping means adding an
        /// interface member and a pair shaped like this one.
        /// </summary>
        public results_for_stress_analysis_strains_on_solids_by_design_situation_row[] get_results_for_stress_analysis_strains_on_solids_by_design_situation(object_location[] object_locations) {
            get_results_for_stress_analysis_strains_on_solids_by_design_situationRequest inValue = new get_results_for_stress_analysis_strains_on_solids_by_design_situationRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_strains_on_solids_by_design_situation(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_strains_on_solids_by_locationResponse IRfemModel.get_results_for_stress_analysis_strains_on_solids_by_location(get_results_for_stress_analysis_strains_on_solids_by_locationRequest request) {
            // Location-based strains on solids go out the same way as the other groupings. Because
            // the channel call is synchronous, the calling thread waits for the whole result set.
            return base.Channel.get_results_for_stress_analysis_strains_on_solids_by_location(request);
        }

        /// <summary>
        /// The array overload returns the full result of one round trip. Nothing here pages or
        /// splits the object_locations into several requests.
        /// </summary>
        public results_for_stress_analysis_strains_on_solids_by_location_row[] get_results_for_stress_analysis_strains_on_solids_by_location(object_location[] object_locations) {
            get_results_for_stress_analysis_strains_on_solids_by_locationRequest inValue = new get_results_for_stress_analysis_strains_on_solids_by_locationRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_strains_on_solids_by_location(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_strains_on_solids_by_materialResponse IRfemModel.get_results_for_stress_analysis_strains_on_solids_by_material(get_results_for_stress_analysis_strains_on_solids_by_materialRequest request) {
            // Material grouping for solids, forwarded without change like the others. The response
            // type returned here is exactly the one IRfemModel declares for this operation.
            return base.Channel.get_results_for_stress_analysis_strains_on_solids_by_material(request);
        }

        /// <summary>
        /// A fresh request is built on each call, and the only client state touched is Channel. So
        /// calls to different groupings do not affect one another's request objects.
        /// </summary>
        public results_for_stress_analysis_strains_on_solids_by_material_row[] get_results_for_stress_analysis_strains_on_solids_by_material(object_location[] object_locations) {
            get_results_for_stress_analysis_strains_on_solids_by_materialRequest inValue = new get_results_for_stress_analysis_strains_on_solids_by_materialRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_strains_on_solids_by_material(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_strains_on_solids_by_solidResponse IRfemModel.get_results_for_stress_analysis_strains_on_solids_by_solid(get_results_for_stress_analysis_strains_on_solids_by_solidRequest request) {
            // Solid grouping at message level. Callers holding an IRfemModel reference can call
            // this directly and keep the whole response instead of only its value.
            return base.Channel.get_results_for_stress_analysis_strains_on_solids_by_solid(request);
        }

        /// <summary>
        /// The array passed in becomes the request's object_locations without filtering or
        /// de-duplication. Duplicate entries are therefore sent as duplicates.
        /// </summary>
        public results_for_stress_analysis_strains_on_solids_by_solid_row[] get_results_for_stress_analysis_strains_on_solids_by_solid(object_location[] object_locations) {
            get_results_for_stress_analysis_strains_on_solids_by_solidRequest inValue = new get_results_for_stress_analysis_strains_on_solids_by_solidRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_strains_on_solids_by_solid(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_strains_on_solids_by_solid_setResponse IRfemModel.get_results_for_stress_analysis_strains_on_solids_by_solid_set(get_results_for_stress_analysis_strains_on_solids_by_solid_setRequest request) {
            // Solid-set grouping forwarded to Channel. Any service fault surfaces here as an
            // exception, not as an empty result.
            return base.Channel.get_results_for_stress_analysis_strains_on_solids_by_solid_set(request);
        }

        /// <summary>
        /// Returns the row type named after its own operation, so rows from one grouping cannot be
        /// passed where another grouping's rows are expected.
        /// </summary>
        public results_for_stress_analysis_strains_on_solids_by_solid_set_row[] get_results_for_stress_analysis_strains_on_solids_by_solid_set(object_location[] object_locations) {
            get_results_for_stress_analysis_strains_on_solids_by_solid_setRequest inValue = new get_results_for_stress_analysis_strains_on_solids_by_solid_setRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_strains_on_solids_by_solid_set(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_strains_on_solids_by_surfaceResponse IRfemModel.get_results_for_stress_analysis_strains_on_solids_by_surface(get_results_for_stress_analysis_strains_on_solids_by_surfaceRequest request) {
            // Groups strains on solids by surface but still belongs to the solids family. Its
            // request and response types are separate from the surfaces-family surface query
            // further down.
            return base.Channel.get_results_for_stress_analysis_strains_on_solids_by_surface(request);
        }

        /// <summary>
        /// The row type differs from the one returned by the strains-on-surfaces surface query,
        /// even though both group by surface.
        /// </summary>
        public results_for_stress_analysis_strains_on_solids_by_surface_row[] get_results_for_stress_analysis_strains_on_solids_by_surface(object_location[] object_locations) {
            get_results_for_stress_analysis_strains_on_solids_by_surfaceRequest inValue = new get_results_for_stress_analysis_strains_on_solids_by_surfaceRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_strains_on_solids_by_surface(inValue).value;
        }

        /// <summary>
        /// Start of the strains-on-surfaces queries. They mirror the solids family, but have
        /// surface set in place of solid set and add a thickness grouping.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_strains_on_surfaces_by_case_objectResponse IRfemModel.get_results_for_stress_analysis_strains_on_surfaces_by_case_object(get_results_for_stress_analysis_strains_on_surfaces_by_case_objectRequest request) {
            return base.Channel.get_results_for_stress_analysis_strains_on_surfaces_by_case_object(request);
        }

        /// <summary>
        /// Case-object grouping for surfaces. Rows come back in the order the response holds them,
        /// because nothing here sorts or merges them.
        /// </summary>
        public results_for_stress_analysis_strains_on_surfaces_by_case_object_row[] get_results_for_stress_analysis_strains_on_surfaces_by_case_object(object_location[] object_locations) {
            get_results_for_stress_analysis_strains_on_surfaces_by_case_objectRequest inValue = new get_results_for_stress_analysis_strains_on_surfaces_by_case_objectRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_strains_on_surfaces_by_case_object(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_strains_on_surfaces_by_construction_stageResponse IRfemModel.get_results_for_stress_analysis_strains_on_surfaces_by_construction_stage(get_results_for_stress_analysis_strains_on_surfaces_by_construction_stageRequest request) {
            // Construction-stage strains on surfaces. Like every explicit member in this class, it
            // returns whatever response object Channel gives back.
            return base.Channel.get_results_for_stress_analysis_strains_on_surfaces_by_construction_stage(request);
        }

        /// <summary>
        /// Array form of the construction-stage query. It builds, fills and sends its request in
        /// the same three steps as the other wrappers, so a change to that pattern has to be
        /// repeated in each wrapper.
        /// </summary>
        public results_for_stress_analysis_strains_on_surfaces_by_construction_stage_row[] get_results_for_stress_analysis_strains_on_surfaces_by_construction_stage(object_location[] object_locations) {
            get_results_for_stress_analysis_strains_on_surfaces_by_construction_stageRequest inValue = new get_results_for_stress_analysis_strains_on_surfaces_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_strains_on_surfaces_by_construction_stage(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_strains_on_surfaces_by_design_situationResponse IRfemModel.get_results_for_stress_analysis_strains_on_surfaces_by_design_situation(get_results_for_stress_analysis_strains_on_surfaces_by_design_situationRequest request) {
            // Design-situation grouping for surfaces, forwarded unchanged. The EditorBrowsable
            // attribute above does not keep callers from reaching it through the interface.
            return base.Channel.get_results_for_stress_analysis_strains_on_surfaces_by_design_situation(request);
        }

        /// <summary>
        /// Wraps object_locations into the design-situation request. A null array is not replaced
        /// with an empty one before sending.
        /// </summary>
        public results_for_stress_analysis_strains_on_surfaces_by_design_situation_row[] get_results_for_stress_analysis_strains_on_surfaces_by_design_situation(object_location[] object_locations) {
            get_results_for_stress_analysis_strains_on_surfaces_by_design_situationRequest inValue = new get_results_for_stress_analysis_strains_on_surfaces_by_design_situationRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_strains_on_surfaces_by_design_situation(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_strains_on_surfaces_by_locationResponse IRfemModel.get_results_for_stress_analysis_strains_on_surfaces_by_location(get_results_for_stress_analysis_strains_on_surfaces_by_locationRequest request) {
            // Location grouping for surfaces. The call blocks the current thread, so UI callers
            // wait until the reply arrives or a timeout exception is thrown.
            return base.Channel.get_results_for_stress_analysis_strains_on_surfaces_by_location(request);
        }

        /// <summary>
        /// Returns the value array from the location response directly. The caller receives the
        /// array reference held by the response, not a copy.
        /// </summary>
        public results_for_stress_analysis_strains_on_surfaces_by_location_row[] get_results_for_stress_analysis_strains_on_surfaces_by_location(object_location[] object_locations) {
            get_results_for_stress_analysis_strains_on_surfaces_by_locationRequest inValue = new get_results_for_stress_analysis_strains_on_surfaces_by_locationRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_strains_on_surfaces_by_location(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_strains_on_surfaces_by_materialResponse IRfemModel.get_results_for_stress_analysis_strains_on_surfaces_by_material(get_results_for_stress_analysis_strains_on_surfaces_by_materialRequest request) {
            // Material grouping for surfaces, another direct hand-off to Channel with no retry on
            // failure.
            return base.Channel.get_results_for_stress_analysis_strains_on_surfaces_by_material(request);
        }

        /// <summary>
        /// Like all array overloads here, it creates its request with the parameterless constructor
        /// before setting object_locations.
        /// </summary>
        public results_for_stress_analysis_strains_on_surfaces_by_material_row[] get_results_for_stress_analysis_strains_on_surfaces_by_material(object_location[] object_locations) {
            get_results_for_stress_analysis_strains_on_surfaces_by_materialRequest inValue = new get_results_for_stress_analysis_strains_on_surfaces_by_materialRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_strains_on_surfaces_by_material(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_strains_on_surfaces_by_surfaceResponse IRfemModel.get_results_for_stress_analysis_strains_on_surfaces_by_surface(get_results_for_stress_analysis_strains_on_surfaces_by_surfaceRequest request) {
            // Surface grouping for the surfaces family. Its contract types are separate from those
            // of the solids-family query grouped by surface.
            return base.Channel.get_results_for_stress_analysis_strains_on_surfaces_by_surface(request);
        }

        /// <summary>
        /// Sends the caller's locations as given. Choosing which objects to query is left entirely
        /// to the caller.
        /// </summary>
        public results_for_stress_analysis_strains_on_surfaces_by_surface_row[] get_results_for_stress_analysis_strains_on_surfaces_by_surface(object_location[] object_locations) {
            get_results_for_stress_analysis_strains_on_surfaces_by_surfaceRequest inValue = new get_results_for_stress_analysis_strains_on_surfaces_by_surfaceRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_strains_on_surfaces_by_surface(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_strains_on_surfaces_by_surface_setResponse IRfemModel.get_results_for_stress_analysis_strains_on_surfaces_by_surface_set(get_results_for_stress_analysis_strains_on_surfaces_by_surface_setRequest request) {
            // Surface-set grouping forwarded without change. Any exception reaches the caller of
            // the array overload unchanged.
            return base.Channel.get_results_for_stress_analysis_strains_on_surfaces_by_surface_set(request);
        }

        /// <summary>
        /// Surface-set query in array form, using the same build-request, dispatch and read-value
        /// sequence as the others.
        /// </summary>
        public results_for_stress_analysis_strains_on_surfaces_by_surface_set_row[] get_results_for_stress_analysis_strains_on_surfaces_by_surface_set(object_location[] object_locations) {
            get_results_for_stress_analysis_strains_on_surfaces_by_surface_setRequest inValue = new get_results_for_stress_analysis_strains_on_surfaces_by_surface_setRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_strains_on_surfaces_by_surface_set(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_strains_on_surfaces_by_thicknessResponse IRfemModel.get_results_for_stress_analysis_strains_on_surfaces_by_thickness(get_results_for_stress_analysis_strains_on_surfaces_by_thicknessRequest request) {
            // The thickness grouping appears only among the surface queries, both for strains and
            // for stress ranges.
            return base.Channel.get_results_for_stress_analysis_strains_on_surfaces_by_thickness(request);
        }

        /// <summary>
        /// Thickness grouping for strains on surfaces. The response's value becomes the return
        /// value without further processing.
        /// </summary>
        public results_for_stress_analysis_strains_on_surfaces_by_thickness_row[] get_results_for_stress_analysis_strains_on_surfaces_by_thickness(object_location[] object_locations) {
            get_results_for_stress_analysis_strains_on_surfaces_by_thicknessRequest inValue = new get_results_for_stress_analysis_strains_on_surfaces_by_thicknessRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_strains_on_surfaces_by_thickness(inValue).value;
        }

        /// <summary>
        /// Start of the stress-range queries on line welds, grouped by design situation, line and
        /// location.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stress_range_on_line_welds_by_design_situationResponse IRfemModel.get_results_for_stress_analysis_stress_range_on_line_welds_by_design_situation(get_results_for_stress_analysis_stress_range_on_line_welds_by_design_situationRequest request) {
            return base.Channel.get_results_for_stress_analysis_stress_range_on_line_welds_by_design_situation(request);
        }

        /// <summary>
        /// Design-situation stress ranges on line welds. The request carries the locations
        /// unchanged, and the rows are returned from value.
        /// </summary>
        public results_for_stress_analysis_stress_range_on_line_welds_by_design_situation_row[] get_results_for_stress_analysis_stress_range_on_line_welds_by_design_situation(object_location[] object_locations) {
            get_results_for_stress_analysis_stress_range_on_line_welds_by_design_situationRequest inValue = new get_results_for_stress_analysis_stress_range_on_line_welds_by_design_situationRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stress_range_on_line_welds_by_design_situation(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stress_range_on_line_welds_by_lineResponse IRfemModel.get_results_for_stress_analysis_stress_range_on_line_welds_by_line(get_results_for_stress_analysis_stress_range_on_line_welds_by_lineRequest request) {
            // Line grouping for weld stress ranges, passed straight to Channel like the strain
            // queries.
            return base.Channel.get_results_for_stress_analysis_stress_range_on_line_welds_by_line(request);
        }

        /// <summary>
        /// Each call opens no new connection itself; it reuses the channel that ClientBase holds
        /// for this client instance.
        /// </summary>
        public results_for_stress_analysis_stress_range_on_line_welds_by_line_row[] get_results_for_stress_analysis_stress_range_on_line_welds_by_line(object_location[] object_locations) {
            get_results_for_stress_analysis_stress_range_on_line_welds_by_lineRequest inValue = new get_results_for_stress_analysis_stress_range_on_line_welds_by_lineRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stress_range_on_line_welds_by_line(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stress_range_on_line_welds_by_locationResponse IRfemModel.get_results_for_stress_analysis_stress_range_on_line_welds_by_location(get_results_for_stress_analysis_stress_range_on_line_welds_by_locationRequest request) {
            // Location grouping for weld stress ranges. There is no error handling here, so
            // failures appear as exceptions at the call site.
            return base.Channel.get_results_for_stress_analysis_stress_range_on_line_welds_by_location(request);
        }

        public results_for_stress_analysis_stress_range_on_line_welds_by_location_row[] get_results_for_stress_analysis_stress_range_on_line_welds_by_location(object_location[] object_locations) {
            get_results_for_stress_analysis_stress_range_on_line_welds_by_locationRequest inValue = new get_results_for_stress_analysis_stress_range_on_line_welds_by_locationRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stress_range_on_line_welds_by_location(inValue).value;
        }

        /// <summary>
        /// Start of the stress-range queries on solids, grouped by design situation, location,
        /// material, solid, solid set and surface.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stress_range_on_solids_by_design_situationResponse IRfemModel.get_results_for_stress_analysis_stress_range_on_solids_by_design_situation(get_results_for_stress_analysis_stress_range_on_solids_by_design_situationRequest request) {
            return base.Channel.get_results_for_stress_analysis_stress_range_on_solids_by_design_situation(request);
        }

        /// <summary>
        /// The request is built anew, filled with object_locations only, and dispatched through the
        /// interface cast. The value array is the result.
        /// </summary>
        public results_for_stress_analysis_stress_range_on_solids_by_design_situation_row[] get_results_for_stress_analysis_stress_range_on_solids_by_design_situation(object_location[] object_locations) {
            get_results_for_stress_analysis_stress_range_on_solids_by_design_situationRequest inValue = new get_results_for_stress_analysis_stress_range_on_solids_by_design_situationRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stress_range_on_solids_by_design_situation(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stress_range_on_solids_by_locationResponse IRfemModel.get_results_for_stress_analysis_stress_range_on_solids_by_location(get_results_for_stress_analysis_stress_range_on_solids_by_locationRequest request) {
            return base.Channel.get_results_for_stress_analysis_stress_range_on_solids_by_location(request);
        }

        /// <summary>
        /// Location grouping for stress ranges on solids. A null array from the caller is forwarded
        /// as null.
        /// </summary>
        public results_for_stress_analysis_stress_range_on_solids_by_location_row[] get_results_for_stress_analysis_stress_range_on_solids_by_location(object_location[] object_locations) {
            get_results_for_stress_analysis_stress_range_on_solids_by_locationRequest inValue = new get_results_for_stress_analysis_stress_range_on_solids_by_locationRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stress_range_on_solids_by_location(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stress_range_on_solids_by_materialResponse IRfemModel.get_results_for_stress_analysis_stress_range_on_solids_by_material(get_results_for_stress_analysis_stress_range_on_solids_by_materialRequest request) {
            return base.Channel.get_results_for_stress_analysis_stress_range_on_solids_by_material(request);
        }

        /// <summary>
        /// Material grouping for stress ranges on solids. Its row type is separate from the one
        /// returned by the strains-on-solids material query.
        /// </summary>
        public results_for_stress_analysis_stress_range_on_solids_by_material_row[] get_results_for_stress_analysis_stress_range_on_solids_by_material(object_location[] object_locations) {
            get_results_for_stress_analysis_stress_range_on_solids_by_materialRequest inValue = new get_results_for_stress_analysis_stress_range_on_solids_by_materialRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stress_range_on_solids_by_material(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stress_range_on_solids_by_solidResponse IRfemModel.get_results_for_stress_analysis_stress_range_on_solids_by_solid(get_results_for_stress_analysis_stress_range_on_solids_by_solidRequest request) {
            return base.Channel.get_results_for_stress_analysis_stress_range_on_solids_by_solid(request);
        }

        /// <summary>
        /// Solid grouping for stress ranges. Duplicate entries in object_locations are sent as they
        /// are.
        /// </summary>
        public results_for_stress_analysis_stress_range_on_solids_by_solid_row[] get_results_for_stress_analysis_stress_range_on_solids_by_solid(object_location[] object_locations) {
            get_results_for_stress_analysis_stress_range_on_solids_by_solidRequest inValue = new get_results_for_stress_analysis_stress_range_on_solids_by_solidRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stress_range_on_solids_by_solid(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stress_range_on_solids_by_solid_setResponse IRfemModel.get_results_for_stress_analysis_stress_range_on_solids_by_solid_set(get_results_for_stress_analysis_stress_range_on_solids_by_solid_setRequest request) {
            return base.Channel.get_results_for_stress_analysis_stress_range_on_solids_by_solid_set(request);
        }

        /// <summary>
        /// Solid-set grouping for stress ranges, following the same pattern as the solid-set
        /// strains query.
        /// </summary>
        public results_for_stress_analysis_stress_range_on_solids_by_solid_set_row[] get_results_for_stress_analysis_stress_range_on_solids_by_solid_set(object_location[] object_locations) {
            get_results_for_stress_analysis_stress_range_on_solids_by_solid_setRequest inValue = new get_results_for_stress_analysis_stress_range_on_solids_by_solid_setRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stress_range_on_solids_by_solid_set(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stress_range_on_solids_by_surfaceResponse IRfemModel.get_results_for_stress_analysis_stress_range_on_solids_by_surface(get_results_for_stress_analysis_stress_range_on_solids_by_surfaceRequest request) {
            return base.Channel.get_results_for_stress_analysis_stress_range_on_solids_by_surface(request);
        }

        /// <summary>
        /// Surface grouping within the stress-range solids family, separate from the stress-range
        /// surfaces family below.
        /// </summary>
        public results_for_stress_analysis_stress_range_on_solids_by_surface_row[] get_results_for_stress_analysis_stress_range_on_solids_by_surface(object_location[] object_locations) {
            get_results_for_stress_analysis_stress_range_on_solids_by_surfaceRequest inValue = new get_results_for_stress_analysis_stress_range_on_solids_by_surfaceRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stress_range_on_solids_by_surface(inValue).value;
        }

        /// <summary>
        /// Start of the stress-range queries on surfaces, grouped by design situation, location,
        /// material, surface, surface set and thickness.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stress_range_on_surfaces_by_design_situationResponse IRfemModel.get_results_for_stress_analysis_stress_range_on_surfaces_by_design_situation(get_results_for_stress_analysis_stress_range_on_surfaces_by_design_situationRequest request) {
            return base.Channel.get_results_for_stress_analysis_stress_range_on_surfaces_by_design_situation(request);
        }

        /// <summary>
        /// Design-situation stress ranges on surfaces. The response wrapper is dropped after value
        /// is read.
        /// </summary>
        public results_for_stress_analysis_stress_range_on_surfaces_by_design_situation_row[] get_results_for_stress_analysis_stress_range_on_surfaces_by_design_situation(object_location[] object_locations) {
            get_results_for_stress_analysis_stress_range_on_surfaces_by_design_situationRequest inValue = new get_results_for_stress_analysis_stress_range_on_surfaces_by_design_situationRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stress_range_on_surfaces_by_design_situation(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stress_range_on_surfaces_by_locationResponse IRfemModel.get_results_for_stress_analysis_stress_range_on_surfaces_by_location(get_results_for_stress_analysis_stress_range_on_surfaces_by_locationRequest request) {
            return base.Channel.get_results_for_stress_analysis_stress_range_on_surfaces_by_location(request);
        }

        /// <summary>
        /// Location grouping for stress ranges on surfaces. The row order is whatever the response
        /// holds.
        /// </summary>
        public results_for_stress_analysis_stress_range_on_surfaces_by_location_row[] get_results_for_stress_analysis_stress_range_on_surfaces_by_location(object_location[] object_locations) {
            get_results_for_stress_analysis_stress_range_on_surfaces_by_locationRequest inValue = new get_results_for_stress_analysis_stress_range_on_surfaces_by_locationRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stress_range_on_surfaces_by_location(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stress_range_on_surfaces_by_materialResponse IRfemModel.get_results_for_stress_analysis_stress_range_on_surfaces_by_material(get_results_for_stress_analysis_stress_range_on_surfaces_by_materialRequest request) {
            return base.Channel.get_results_for_stress_analysis_stress_range_on_surfaces_by_material(request);
        }

        /// <summary>
        /// Material grouping for stress ranges on surfaces, built and sent in the same steps as the
        /// other wrappers.
        /// </summary>
        public results_for_stress_analysis_stress_range_on_surfaces_by_material_row[] get_results_for_stress_analysis_stress_range_on_surfaces_by_material(object_location[] object_locations) {
            get_results_for_stress_analysis_stress_range_on_surfaces_by_materialRequest inValue = new get_results_for_stress_analysis_stress_range_on_surfaces_by_materialRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stress_range_on_surfaces_by_material(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stress_range_on_surfaces_by_surfaceResponse IRfemModel.get_results_for_stress_analysis_stress_range_on_surfaces_by_surface(get_results_for_stress_analysis_stress_range_on_surfaces_by_surfaceRequest request) {
            return base.Channel.get_results_for_stress_analysis_stress_range_on_surfaces_by_surface(request);
        }

        /// <summary>
        /// Surface grouping for stress ranges on surfaces. The returned array is the one held by
        /// the response, not copied.
        /// </summary>
        public results_for_stress_analysis_stress_range_on_surfaces_by_surface_row[] get_results_for_stress_analysis_stress_range_on_surfaces_by_surface(object_location[] object_locations) {
            get_results_for_stress_analysis_stress_range_on_surfaces_by_surfaceRequest inValue = new get_results_for_stress_analysis_stress_range_on_surfaces_by_surfaceRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stress_range_on_surfaces_by_surface(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stress_range_on_surfaces_by_surface_setResponse IRfemModel.get_results_for_stress_analysis_stress_range_on_surfaces_by_surface_set(get_results_for_stress_analysis_stress_range_on_surfaces_by_surface_setRequest request) {
            return base.Channel.get_results_for_stress_analysis_stress_range_on_surfaces_by_surface_set(request);
        }

        /// <summary>
        /// Surface-set grouping for stress ranges. Nothing here checks the entries before they are
        /// sent.
        /// </summary>
        public results_for_stress_analysis_stress_range_on_surfaces_by_surface_set_row[] get_results_for_stress_analysis_stress_range_on_surfaces_by_surface_set(object_location[] object_locations) {
            get_results_for_stress_analysis_stress_range_on_surfaces_by_surface_setRequest inValue = new get_results_for_stress_analysis_stress_range_on_surfaces_by_surface_setRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stress_range_on_surfaces_by_surface_set(inValue).value;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stress_range_on_surfaces_by_thicknessResponse IRfemModel.get_results_for_stress_analysis_stress_range_on_surfaces_by_thickness(get_results_for_stress_analysis_stress_range_on_surfaces_by_thicknessRequest request) {
            return base.Channel.get_results_for_stress_analysis_stress_range_on_surfaces_by_thickness(request);
        }

        /// <summary>
        /// Thickness grouping for stress ranges on surfaces, the last array-form query in this
        /// class.
        /// </summary>
        public results_for_stress_analysis_stress_range_on_surfaces_by_thickness_row[] get_results_for_stress_analysis_stress_range_on_surfaces_by_thickness(object_location[] object_locations) {
            get_results_for_stress_analysis_stress_range_on_surfaces_by_thicknessRequest inValue = new get_results_for_stress_analysis_stress_range_on_surfaces_by_thicknessRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_stress_analysis_stress_range_on_surfaces_by_thickness(inValue).value;
        }

        /// <summary>
        /// Message-level deep-beam stress-range query. As an explicit implementation it is
        /// reachable only through an IRfemModel reference. A caller therefore builds the request,
        /// sets object_locations and reads value from the response, the same steps the array
        /// overloads perform for the other queries.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_deep_beamResponse IRfemModel.get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_deep_beam(get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_deep_beamRequest request) {
            // As in the other explicit members, the request goes to Channel unchanged, and any
            // exception or fault from the service propagates out of this method.
            return base.Channel.get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_deep_beam(request);
        }
    }
}
