/*
 * Forwards timber design-ratio result queries to a remote RFEM model service over a WCF channel,
 * with one query for each way of grouping the results of beam panels, connectors, sheathing, deep
 * beams, member representatives and member set representatives. Most queries come as a pair. One
 * part is an explicit IRfemModel member that hands a request message straight to ClientBase's
 * Channel. The other is a public overload with the same name that wraps an object_location array
 * in a new request, calls the explicit member through a cast to IRfemModel, and returns the row
 * array from the response's value. These methods keep no state of their own and impose no call
 * order, and no call's result depends on any earlier call made through them.
 */
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Serialization;
    
    
    public partial class RfemModelClient : System.ServiceModel.ClientBase<IRfemModel>, IRfemModel {
        
        /// <summary>
        /// Explicit interface member, so it is callable only through an IRfemModel reference; that
        /// is how the public overload below reaches it. EditorBrowsableState.Advanced only lets
        /// editors hide it from completion lists and changes nothing at run time.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        get_results_for_timber_design_design_ratios_beam_panels_beam_by_member_setResponse IRfemModel.get_results_for_timber_design_design_ratios_beam_panels_beam_by_member_set(get_results_for_timber_design_design_ratios_beam_panels_beam_by_member_setRequest request) {
            // Passes the request message unchanged to the proxy that ClientBase.Channel supplies,
            // and the call waits for the reply. If the client is not yet open, WCF opens it on
            // this first use. Transport errors, timeouts and service faults surface here as
            // exceptions, because nothing is caught.
            return base.Channel.get_results_for_timber_design_design_ratios_beam_panels_beam_by_member_set(request);
        }
        
        /// <summary>
        /// Convenience form of the member-set query: it takes the object locations to filter by and
        /// returns rows directly. For example, an array of two object_location entries goes out in
        /// one request carrying both entries. Nothing here ties the number of returned rows to the
        /// number of locations.
        /// </summary>
        public results_for_timber_design_design_ratios_beam_panels_beam_by_member_set_row[] get_results_for_timber_design_design_ratios_beam_panels_beam_by_member_set(object_location[] object_locations) {
            // A fresh request object is built on every call, so no message instance is shared
            // between calls.
            get_results_for_timber_design_design_ratios_beam_panels_beam_by_member_setRequest inValue = new get_results_for_timber_design_design_ratios_beam_panels_beam_by_member_setRequest();
            // The array is attached as given, and a null or empty array is not rejected here, so
            // the service decides what such a filter means.
            inValue.object_locations = object_locations;
            // The cast is required because the explicit member is invisible on RfemModelClient
            // itself. Without the cast, this name would resolve only to the public overload, which
            // takes object_location[] rather than a request object, and the call would not
            // compile.
            get_results_for_timber_design_design_ratios_beam_panels_beam_by_member_setResponse retVal = ((IRfemModel)(this)).get_results_for_timber_design_design_ratios_beam_panels_beam_by_member_set(inValue);
            // Only the row array is handed back, and the response wrapper is dropped once its
            // value has been read.
            return retVal.value;
        }
        
        /// <summary>
        /// Same forwarding shape as the member-set query, but for the by_section grouping. Its
        /// request and response types are distinct from the member-set ones, so the two messages
        /// cannot be swapped.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        get_results_for_timber_design_design_ratios_beam_panels_beam_by_sectionResponse IRfemModel.get_results_for_timber_design_design_ratios_beam_panels_beam_by_section(get_results_for_timber_design_design_ratios_beam_panels_beam_by_sectionRequest request) {
            // No conversion happens on either side of this call; building the message on the wire
            // and reading the reply are left to WCF.
            return base.Channel.get_results_for_timber_design_design_ratios_beam_panels_beam_by_section(request);
        }
        
        /// <summary>
        /// Wraps the section-grouped query, and its rows come back typed as
        /// results_for_timber_design_design_ratios_beam_panels_beam_by_section_row.
        /// </summary>
        public results_for_timber_design_design_ratios_beam_panels_beam_by_section_row[] get_results_for_timber_design_design_ratios_beam_panels_beam_by_section(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_beam_panels_beam_by_sectionRequest inValue = new get_results_for_timber_design_design_ratios_beam_panels_beam_by_sectionRequest();
            // The field must be set before the call below, since the request is sent exactly as
            // built; if the line were left out, object_locations would go out with its default
            // value.
            inValue.object_locations = object_locations;
            get_results_for_timber_design_design_ratios_beam_panels_beam_by_sectionResponse retVal = ((IRfemModel)(this)).get_results_for_timber_design_design_ratios_beam_panels_beam_by_section(inValue);
            // A null value in the response is returned to the caller as is, because no empty array
            // is substituted here.
            return retVal.value;
        }
        
        /// <summary>
        /// First of the connector queries, which differ from the beam queries only in the request
        /// and response types sent over the channel.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        get_results_for_timber_design_design_ratios_beam_panels_connectors_by_beam_panelResponse IRfemModel.get_results_for_timber_design_design_ratios_beam_panels_connectors_by_beam_panel(get_results_for_timber_design_design_ratios_beam_panels_connectors_by_beam_panelRequest request) {
            // Each call makes one round trip to the service, and no result is cached, so calling
            // again fetches the rows anew.
            return base.Channel.get_results_for_timber_design_design_ratios_beam_panels_connectors_by_beam_panel(request);
        }
        
        /// <summary>
        /// Returns connector ratio rows grouped by beam panel for the given locations.
        /// </summary>
        public results_for_timber_design_design_ratios_beam_panels_connectors_by_beam_panel_row[] get_results_for_timber_design_design_ratios_beam_panels_connectors_by_beam_panel(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_beam_panels_connectors_by_beam_panelRequest inValue = new get_results_for_timber_design_design_ratios_beam_panels_connectors_by_beam_panelRequest();
            inValue.object_locations = object_locations;
            // Because the call goes through the explicit member, any change made there to how the
            // channel is invoked also applies to this overload.
            get_results_for_timber_design_design_ratios_beam_panels_connectors_by_beam_panelResponse retVal = ((IRfemModel)(this)).get_results_for_timber_design_design_ratios_beam_panels_connectors_by_beam_panel(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Design-situation grouping of connector ratios; as in the other explicit members, the
        /// request is forwarded with no checks first.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        get_results_for_timber_design_design_ratios_beam_panels_connectors_by_design_situationResponse IRfemModel.get_results_for_timber_design_design_ratios_beam_panels_connectors_by_design_situation(get_results_for_timber_design_design_ratios_beam_panels_connectors_by_design_situationRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_beam_panels_connectors_by_design_situation(request);
        }
        
        /// <summary>
        /// For example, with an array holding one object_location, the request carries that single
        /// entry and the method returns the by_design_situation rows from the response.
        /// </summary>
        public results_for_timber_design_design_ratios_beam_panels_connectors_by_design_situation_row[] get_results_for_timber_design_design_ratios_beam_panels_connectors_by_design_situation(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_beam_panels_connectors_by_design_situationRequest inValue = new get_results_for_timber_design_design_ratios_beam_panels_connectors_by_design_situationRequest();
            inValue.object_locations = object_locations;
            get_results_for_timber_design_design_ratios_beam_panels_connectors_by_design_situationResponse retVal = ((IRfemModel)(this)).get_results_for_timber_design_design_ratios_beam_panels_connectors_by_design_situation(inValue);
            // The caller gets the response's own array; no copy is made here.
            return retVal.value;
        }
        
        /// <summary>
        /// Line grouping of connector ratios, forwarded the same way as the other connector
        /// queries.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        get_results_for_timber_design_design_ratios_beam_panels_connectors_by_lineResponse IRfemModel.get_results_for_timber_design_design_ratios_beam_panels_connectors_by_line(get_results_for_timber_design_design_ratios_beam_panels_connectors_by_lineRequest request) {
            // After a communication failure, WCF leaves the client faulted, and later calls on any
            // query in this class throw until a new client is created.
            return base.Channel.get_results_for_timber_design_design_ratios_beam_panels_connectors_by_line(request);
        }
        
        /// <summary>
        /// Takes object locations and yields connector rows grouped by line; the request and
        /// response wrappers never leave this method.
        /// </summary>
        public results_for_timber_design_design_ratios_beam_panels_connectors_by_line_row[] get_results_for_timber_design_design_ratios_beam_panels_connectors_by_line(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_beam_panels_connectors_by_lineRequest inValue = new get_results_for_timber_design_design_ratios_beam_panels_connectors_by_lineRequest();
            inValue.object_locations = object_locations;
            // Exceptions raised by the channel call pass through this line to the caller
            // unchanged, since neither layer catches them.
            get_results_for_timber_design_design_ratios_beam_panels_connectors_by_lineResponse retVal = ((IRfemModel)(this)).get_results_for_timber_design_design_ratios_beam_panels_connectors_by_line(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Loading grouping of connector ratios; the service defines which loadings the returned
        /// rows cover.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        get_results_for_timber_design_design_ratios_beam_panels_connectors_by_loadingResponse IRfemModel.get_results_for_timber_design_design_ratios_beam_panels_connectors_by_loading(get_results_for_timber_design_design_ratios_beam_panels_connectors_by_loadingRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_beam_panels_connectors_by_loading(request);
        }
        
        /// <summary>
        /// Reads connector ratio rows grouped by loading. The same object_location array can be
        /// reused across the connector queries, because nothing here modifies it.
        /// </summary>
        public results_for_timber_design_design_ratios_beam_panels_connectors_by_loading_row[] get_results_for_timber_design_design_ratios_beam_panels_connectors_by_loading(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_beam_panels_connectors_by_loadingRequest inValue = new get_results_for_timber_design_design_ratios_beam_panels_connectors_by_loadingRequest();
            inValue.object_locations = object_locations;
            // The explicit member returns the whole response, and only its value is used by the
            // next line.
            get_results_for_timber_design_design_ratios_beam_panels_connectors_by_loadingResponse retVal = ((IRfemModel)(this)).get_results_for_timber_design_design_ratios_beam_panels_connectors_by_loading(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Location grouping of connector ratios, forwarded unchanged.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        get_results_for_timber_design_design_ratios_beam_panels_connectors_by_locationResponse IRfemModel.get_results_for_timber_design_design_ratios_beam_panels_connectors_by_location(get_results_for_timber_design_design_ratios_beam_panels_connectors_by_locationRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_beam_panels_connectors_by_location(request);
        }
        
        /// <summary>
        /// Last of the connector overloads; the filter passed in here is the same kind of
        /// object_location array that the by_location grouping in the name refers to only by its
        /// name, so no extra location argument is taken.
        /// </summary>
        public results_for_timber_design_design_ratios_beam_panels_connectors_by_location_row[] get_results_for_timber_design_design_ratios_beam_panels_connectors_by_location(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_beam_panels_connectors_by_locationRequest inValue = new get_results_for_timber_design_design_ratios_beam_panels_connectors_by_locationRequest();
            inValue.object_locations = object_locations;
            get_results_for_timber_design_design_ratios_beam_panels_connectors_by_locationResponse retVal = ((IRfemModel)(this)).get_results_for_timber_design_design_ratios_beam_panels_connectors_by_location(inValue);
            // Rows are returned in whatever order the response holds them, with no sorting applied
            // here.
            return retVal.value;
        }
        
        /// <summary>
        /// First of the sheathing queries, grouped by beam panel. Its request type is not
        /// interchangeable with the connectors-by-beam-panel request, even though the grouping name
        /// is the same.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_beam_panelResponse IRfemModel.get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_beam_panel(get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_beam_panelRequest request) {
            // Communication setup such as endpoint, binding and timeouts comes from how the
            // ClientBase was constructed, not from anything in this member.
            return base.Channel.get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_beam_panel(request);
        }
        
        /// <summary>
        /// Returns sheathing ratio rows grouped by beam panel.
        /// </summary>
        public results_for_timber_design_design_ratios_beam_panels_sheathing_by_beam_panel_row[] get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_beam_panel(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_beam_panelRequest inValue = new get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_beam_panelRequest();
            inValue.object_locations = object_locations;
            // The interface cast goes through to the explicit member, which keeps the channel call
            // in one place for this query.
            get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_beam_panelResponse retVal = ((IRfemModel)(this)).get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_beam_panel(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Construction-stage grouping of sheathing ratios.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_construction_stageResponse IRfemModel.get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_construction_stage(get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_construction_stageRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_construction_stage(request);
        }
        
        /// <summary>
        /// For example, passing an empty array sends a request with zero locations, and whatever
        /// the service returns for that case comes back unchanged.
        /// </summary>
        public results_for_timber_design_design_ratios_beam_panels_sheathing_by_construction_stage_row[] get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_construction_stage(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_construction_stageRequest inValue = new get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_construction_stageResponse retVal = ((IRfemModel)(this)).get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_construction_stage(inValue);
            // No filtering of the returned rows by construction stage happens here; the grouping
            // is done entirely by the service.
            return retVal.value;
        }
        
        /// <summary>
        /// Design-situation grouping of sheathing ratios, forwarded with no checks.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_design_situationResponse IRfemModel.get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_design_situation(get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_design_situationRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_design_situation(request);
        }
        
        /// <summary>
        /// Yields sheathing rows grouped by design situation; apart from the types, the steps match
        /// the connector design-situation query.
        /// </summary>
        public results_for_timber_design_design_ratios_beam_panels_sheathing_by_design_situation_row[] get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_design_situation(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_design_situationRequest inValue = new get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_design_situationRequest();
            inValue.object_locations = object_locations;
            // Because the request was freshly built above, the call works on a message no other
            // caller holds.
            get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_design_situationResponse retVal = ((IRfemModel)(this)).get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_design_situation(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Loading grouping of sheathing ratios.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_loadingResponse IRfemModel.get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_loading(get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_loadingRequest request) {
            // The channel call is synchronous, so the calling thread waits for the service to
            // reply or for the binding's timeout to pass.
            return base.Channel.get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_loading(request);
        }
        
        /// <summary>
        /// Reads sheathing ratio rows grouped by loading for the given locations.
        /// </summary>
        public results_for_timber_design_design_ratios_beam_panels_sheathing_by_loading_row[] get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_loading(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_loadingRequest inValue = new get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_loadingRequest();
            inValue.object_locations = object_locations;
            get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_loadingResponse retVal = ((IRfemModel)(this)).get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_loading(inValue);
            // The value is read from the response without any null check on the response object
            // itself.
            return retVal.value;
        }
        
        /// <summary>
        /// Location grouping of sheathing ratios.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_locationResponse IRfemModel.get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_location(get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_locationRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_location(request);
        }
        
        /// <summary>
        /// Returns sheathing rows grouped by location; the row type differs from the connector
        /// by_location rows, so the results of the two are not assignable to each other.
        /// </summary>
        public results_for_timber_design_design_ratios_beam_panels_sheathing_by_location_row[] get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_location(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_locationRequest inValue = new get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_locationRequest();
            inValue.object_locations = object_locations;
            get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_locationResponse retVal = ((IRfemModel)(this)).get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_location(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Material grouping of sheathing ratios, forwarded unchanged.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_materialResponse IRfemModel.get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_material(get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_materialRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_material(request);
        }
        
        /// <summary>
        /// Returns sheathing rows grouped by material. The material is not an argument; only the
        /// object locations are sent.
        /// </summary>
        public results_for_timber_design_design_ratios_beam_panels_sheathing_by_material_row[] get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_material(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_materialRequest inValue = new get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_materialRequest();
            inValue.object_locations = object_locations;
            // The response type here is specific to the material grouping, so only its value field
            // is read.
            get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_materialResponse retVal = ((IRfemModel)(this)).get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_material(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Surface grouping of sheathing ratios.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_surfaceResponse IRfemModel.get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_surface(get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_surfaceRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_surface(request);
        }
        
        /// <summary>
        /// Returns sheathing rows grouped by surface.
        /// </summary>
        public results_for_timber_design_design_ratios_beam_panels_sheathing_by_surface_row[] get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_surface(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_surfaceRequest inValue = new get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_surfaceRequest();
            inValue.object_locations = object_locations;
            // Any fault the service raises for these locations reaches the caller as an exception
            // from this line.
            get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_surfaceResponse retVal = ((IRfemModel)(this)).get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_surface(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Surface-set grouping of sheathing ratios; its request is a different type from the
        /// single-surface query, even though both carry object_locations.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_surface_setResponse IRfemModel.get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_surface_set(get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_surface_setRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_surface_set(request);
        }
        
        /// <summary>
        /// Returns sheathing rows grouped by surface set for the given locations.
        /// </summary>
        public results_for_timber_design_design_ratios_beam_panels_sheathing_by_surface_set_row[] get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_surface_set(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_surface_setRequest inValue = new get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_surface_setRequest();
            inValue.object_locations = object_locations;
            get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_surface_setResponse retVal = ((IRfemModel)(this)).get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_surface_set(inValue);
            // The row array is returned as received, and duplicates or ordering are left as the
            // service produced them.
            return retVal.value;
        }
        
        /// <summary>
        /// Thickness grouping of sheathing ratios, the last of the sheathing queries.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_thicknessResponse IRfemModel.get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_thickness(get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_thicknessRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_thickness(request);
        }
        
        /// <summary>
        /// Returns sheathing rows grouped by thickness; thickness values come only from the
        /// returned rows and are never passed in.
        /// </summary>
        public results_for_timber_design_design_ratios_beam_panels_sheathing_by_thickness_row[] get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_thickness(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_thicknessRequest inValue = new get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_thicknessRequest();
            inValue.object_locations = object_locations;
            // As with every overload here, the explicit member is reached only through the
            // IRfemModel cast.
            get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_thicknessResponse retVal = ((IRfemModel)(this)).get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_thickness(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// First of the deep-beam queries, grouped by construction stage.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        get_results_for_timber_design_design_ratios_deep_beams_by_construction_stageResponse IRfemModel.get_results_for_timber_design_design_ratios_deep_beams_by_construction_stage(get_results_for_timber_design_design_ratios_deep_beams_by_construction_stageRequest request) {
            // The request object is passed to the channel by reference, just as it arrived, so
            // this member neither copies it nor alters it.
            return base.Channel.get_results_for_timber_design_design_ratios_deep_beams_by_construction_stage(request);
        }
        
        /// <summary>
        /// Returns deep-beam ratio rows grouped by construction stage.
        /// </summary>
        public results_for_timber_design_design_ratios_deep_beams_by_construction_stage_row[] get_results_for_timber_design_design_ratios_deep_beams_by_construction_stage(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_deep_beams_by_construction_stageRequest inValue = new get_results_for_timber_design_design_ratios_deep_beams_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            // The explicit member is called with the request built two lines above, so the
            // locations must already be set on it.
            get_results_for_timber_design_design_ratios_deep_beams_by_construction_stageResponse retVal = ((IRfemModel)(this)).get_results_for_timber_design_design_ratios_deep_beams_by_construction_stage(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Deep-beam grouping of deep-beam ratios, with one group for each deep beam in the
        /// returned rows.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        get_results_for_timber_design_design_ratios_deep_beams_by_deep_beamResponse IRfemModel.get_results_for_timber_design_design_ratios_deep_beams_by_deep_beam(get_results_for_timber_design_design_ratios_deep_beams_by_deep_beamRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_deep_beams_by_deep_beam(request);
        }
        
        /// <summary>
        /// Returns rows grouped by deep beam for the given object locations.
        /// </summary>
        public results_for_timber_design_design_ratios_deep_beams_by_deep_beam_row[] get_results_for_timber_design_design_ratios_deep_beams_by_deep_beam(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_deep_beams_by_deep_beamRequest inValue = new get_results_for_timber_design_design_ratios_deep_beams_by_deep_beamRequest();
            inValue.object_locations = object_locations;
            get_results_for_timber_design_design_ratios_deep_beams_by_deep_beamResponse retVal = ((IRfemModel)(this)).get_results_for_timber_design_design_ratios_deep_beams_by_deep_beam(inValue);
            // The caller owns the returned array from here on, and nothing in this class keeps a
            // reference to it.
            return retVal.value;
        }
        
        /// <summary>
        /// Design-situation grouping of deep-beam ratios.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        get_results_for_timber_design_design_ratios_deep_beams_by_design_situationResponse IRfemModel.get_results_for_timber_design_design_ratios_deep_beams_by_design_situation(get_results_for_timber_design_design_ratios_deep_beams_by_design_situationRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_deep_beams_by_design_situation(request);
        }
        
        /// <summary>
        /// For example, two calls in a row with the same array send two separate requests and may
        /// return different rows if the model changed in between, because nothing is cached here.
        /// </summary>
        public results_for_timber_design_design_ratios_deep_beams_by_design_situation_row[] get_results_for_timber_design_design_ratios_deep_beams_by_design_situation(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_deep_beams_by_design_situationRequest inValue = new get_results_for_timber_design_design_ratios_deep_beams_by_design_situationRequest();
            inValue.object_locations = object_locations;
            get_results_for_timber_design_design_ratios_deep_beams_by_design_situationResponse retVal = ((IRfemModel)(this)).get_results_for_timber_design_design_ratios_deep_beams_by_design_situation(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Loading grouping of deep-beam ratios.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        get_results_for_timber_design_design_ratios_deep_beams_by_loadingResponse IRfemModel.get_results_for_timber_design_design_ratios_deep_beams_by_loading(get_results_for_timber_design_design_ratios_deep_beams_by_loadingRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_deep_beams_by_loading(request);
        }
        
        /// <summary>
        /// Returns deep-beam rows grouped by loading.
        /// </summary>
        public results_for_timber_design_design_ratios_deep_beams_by_loading_row[] get_results_for_timber_design_design_ratios_deep_beams_by_loading(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_deep_beams_by_loadingRequest inValue = new get_results_for_timber_design_design_ratios_deep_beams_by_loadingRequest();
            inValue.object_locations = object_locations;
            // Only this line talks to the service in the method; the lines before it just build
            // the message.
            get_results_for_timber_design_design_ratios_deep_beams_by_loadingResponse retVal = ((IRfemModel)(this)).get_results_for_timber_design_design_ratios_deep_beams_by_loading(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Location grouping of deep-beam ratios, forwarded unchanged.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        get_results_for_timber_design_design_ratios_deep_beams_by_locationResponse IRfemModel.get_results_for_timber_design_design_ratios_deep_beams_by_location(get_results_for_timber_design_design_ratios_deep_beams_by_locationRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_deep_beams_by_location(request);
        }
        
        /// <summary>
        /// Returns deep-beam rows grouped by location.
        /// </summary>
        public results_for_timber_design_design_ratios_deep_beams_by_location_row[] get_results_for_timber_design_design_ratios_deep_beams_by_location(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_deep_beams_by_locationRequest inValue = new get_results_for_timber_design_design_ratios_deep_beams_by_locationRequest();
            inValue.object_locations = object_locations;
            get_results_for_timber_design_design_ratios_deep_beams_by_locationResponse retVal = ((IRfemModel)(this)).get_results_for_timber_design_design_ratios_deep_beams_by_location(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Material grouping of deep-beam ratios.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        get_results_for_timber_design_design_ratios_deep_beams_by_materialResponse IRfemModel.get_results_for_timber_design_design_ratios_deep_beams_by_material(get_results_for_timber_design_design_ratios_deep_beams_by_materialRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_deep_beams_by_material(request);
        }
        
        /// <summary>
        /// Returns deep-beam rows grouped by material; the steps are the same as in the sheathing
        /// material query, and only the types differ.
        /// </summary>
        public results_for_timber_design_design_ratios_deep_beams_by_material_row[] get_results_for_timber_design_design_ratios_deep_beams_by_material(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_deep_beams_by_materialRequest inValue = new get_results_for_timber_design_design_ratios_deep_beams_by_materialRequest();
            inValue.object_locations = object_locations;
            get_results_for_timber_design_design_ratios_deep_beams_by_materialResponse retVal = ((IRfemModel)(this)).get_results_for_timber_design_design_ratios_deep_beams_by_material(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Section grouping of deep-beam ratios, the last of the deep-beam queries.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        get_results_for_timber_design_design_ratios_deep_beams_by_sectionResponse IRfemModel.get_results_for_timber_design_design_ratios_deep_beams_by_section(get_results_for_timber_design_design_ratios_deep_beams_by_sectionRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_deep_beams_by_section(request);
        }
        
        /// <summary>
        /// Returns deep-beam rows grouped by section; the row type differs from the beam-panel beam
        /// by_section rows.
        /// </summary>
        public results_for_timber_design_design_ratios_deep_beams_by_section_row[] get_results_for_timber_design_design_ratios_deep_beams_by_section(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_deep_beams_by_sectionRequest inValue = new get_results_for_timber_design_design_ratios_deep_beams_by_sectionRequest();
            inValue.object_locations = object_locations;
            get_results_for_timber_design_design_ratios_deep_beams_by_sectionResponse retVal = ((IRfemModel)(this)).get_results_for_timber_design_design_ratios_deep_beams_by_section(inValue);
            // A null value in the response is passed straight back rather than replaced with an
            // empty array.
            return retVal.value;
        }
        
        /// <summary>
        /// First of the member-representative queries, grouped by construction stage.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        get_results_for_timber_design_design_ratios_member_representatives_by_construction_stageResponse IRfemModel.get_results_for_timber_design_design_ratios_member_representatives_by_construction_stage(get_results_for_timber_design_design_ratios_member_representatives_by_construction_stageRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_member_representatives_by_construction_stage(request);
        }
        
        /// <summary>
        /// Returns member-representative ratio rows grouped by construction stage.
        /// </summary>
        public results_for_timber_design_design_ratios_member_representatives_by_construction_stage_row[] get_results_for_timber_design_design_ratios_member_representatives_by_construction_stage(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_member_representatives_by_construction_stageRequest inValue = new get_results_for_timber_design_design_ratios_member_representatives_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            // Failures here propagate unchanged, so callers that need to survive a faulted client
            // must catch around this overload.
            get_results_for_timber_design_design_ratios_member_representatives_by_construction_stageResponse retVal = ((IRfemModel)(this)).get_results_for_timber_design_design_ratios_member_representatives_by_construction_stage(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Design-situation grouping of member-representative ratios.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        get_results_for_timber_design_design_ratios_member_representatives_by_design_situationResponse IRfemModel.get_results_for_timber_design_design_ratios_member_representatives_by_design_situation(get_results_for_timber_design_design_ratios_member_representatives_by_design_situationRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_member_representatives_by_design_situation(request);
        }
        
        /// <summary>
        /// Returns member-representative rows grouped by design situation.
        /// </summary>
        public results_for_timber_design_design_ratios_member_representatives_by_design_situation_row[] get_results_for_timber_design_design_ratios_member_representatives_by_design_situation(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_member_representatives_by_design_situationRequest inValue = new get_results_for_timber_design_design_ratios_member_representatives_by_design_situationRequest();
            inValue.object_locations = object_locations;
            get_results_for_timber_design_design_ratios_member_representatives_by_design_situationResponse retVal = ((IRfemModel)(this)).get_results_for_timber_design_design_ratios_member_representatives_by_design_situation(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Loading grouping of member-representative ratios.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        get_results_for_timber_design_design_ratios_member_representatives_by_loadingResponse IRfemModel.get_results_for_timber_design_design_ratios_member_representatives_by_loading(get_results_for_timber_design_design_ratios_member_representatives_by_loadingRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_member_representatives_by_loading(request);
        }
        
        /// <summary>
        /// Returns member-representative rows grouped by loading for the given locations.
        /// </summary>
        public results_for_timber_design_design_ratios_member_representatives_by_loading_row[] get_results_for_timber_design_design_ratios_member_representatives_by_loading(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_member_representatives_by_loadingRequest inValue = new get_results_for_timber_design_design_ratios_member_representatives_by_loadingRequest();
            inValue.object_locations = object_locations;
            get_results_for_timber_design_design_ratios_member_representatives_by_loadingResponse retVal = ((IRfemModel)(this)).get_results_for_timber_design_design_ratios_member_representatives_by_loading(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Location grouping of member-representative ratios.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        get_results_for_timber_design_design_ratios_member_representatives_by_locationResponse IRfemModel.get_results_for_timber_design_design_ratios_member_representatives_by_location(get_results_for_timber_design_design_ratios_member_representatives_by_locationRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_member_representatives_by_location(request);
        }
        
        /// <summary>
        /// Returns member-representative rows grouped by location.
        /// </summary>
        public results_for_timber_design_design_ratios_member_representatives_by_location_row[] get_results_for_timber_design_design_ratios_member_representatives_by_location(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_member_representatives_by_locationRequest inValue = new get_results_for_timber_design_design_ratios_member_representatives_by_locationRequest();
            inValue.object_locations = object_locations;
            get_results_for_timber_design_design_ratios_member_representatives_by_locationResponse retVal = ((IRfemModel)(this)).get_results_for_timber_design_design_ratios_member_representatives_by_location(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Material grouping of member-representative ratios.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        get_results_for_timber_design_design_ratios_member_representatives_by_materialResponse IRfemModel.get_results_for_timber_design_design_ratios_member_representatives_by_material(get_results_for_timber_design_design_ratios_member_representatives_by_materialRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_member_representatives_by_material(request);
        }
        
        /// <summary>
        /// Returns member-representative rows grouped by material.
        /// </summary>
        public results_for_timber_design_design_ratios_member_representatives_by_material_row[] get_results_for_timber_design_design_ratios_member_representatives_by_material(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_member_representatives_by_materialRequest inValue = new get_results_for_timber_design_design_ratios_member_representatives_by_materialRequest();
            inValue.object_locations = object_locations;
            get_results_for_timber_design_design_ratios_member_representatives_by_materialResponse retVal = ((IRfemModel)(this)).get_results_for_timber_design_design_ratios_member_representatives_by_material(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Groups member-representative ratios by member representative, one group for each
        /// representative in the returned rows.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        get_results_for_timber_design_design_ratios_member_representatives_by_member_representativeResponse IRfemModel.get_results_for_timber_design_design_ratios_member_representatives_by_member_representative(get_results_for_timber_design_design_ratios_member_representatives_by_member_representativeRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_member_representatives_by_member_representative(request);
        }
        
        /// <summary>
        /// Returns rows grouped by member representative; the only input is the object_location
        /// filter, as in the other overloads.
        /// </summary>
        public results_for_timber_design_design_ratios_member_representatives_by_member_representative_row[] get_results_for_timber_design_design_ratios_member_representatives_by_member_representative(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_member_representatives_by_member_representativeRequest inValue = new get_results_for_timber_design_design_ratios_member_representatives_by_member_representativeRequest();
            inValue.object_locations = object_locations;
            // The cast picks the explicit member, which takes the request type, over this
            // overload, which takes the array.
            get_results_for_timber_design_design_ratios_member_representatives_by_member_representativeResponse retVal = ((IRfemModel)(this)).get_results_for_timber_design_design_ratios_member_representatives_by_member_representative(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Section grouping of member-representative ratios, the last of the member-representative
        /// queries.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        get_results_for_timber_design_design_ratios_member_representatives_by_sectionResponse IRfemModel.get_results_for_timber_design_design_ratios_member_representatives_by_section(get_results_for_timber_design_design_ratios_member_representatives_by_sectionRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_member_representatives_by_section(request);
        }
        
        /// <summary>
        /// Returns member-representative rows grouped by section.
        /// </summary>
        public results_for_timber_design_design_ratios_member_representatives_by_section_row[] get_results_for_timber_design_design_ratios_member_representatives_by_section(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_member_representatives_by_sectionRequest inValue = new get_results_for_timber_design_design_ratios_member_representatives_by_sectionRequest();
            inValue.object_locations = object_locations;
            get_results_for_timber_design_design_ratios_member_representatives_by_sectionResponse retVal = ((IRfemModel)(this)).get_results_for_timber_design_design_ratios_member_representatives_by_section(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// First of the member-set-representative queries, grouped by construction stage.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        get_results_for_timber_design_design_ratios_member_set_representatives_by_construction_stageResponse IRfemModel.get_results_for_timber_design_design_ratios_member_set_representatives_by_construction_stage(get_results_for_timber_design_design_ratios_member_set_representatives_by_construction_stageRequest request) {
            return base.Channel.get_results_for_timber_design_design_ratios_member_set_representatives_by_construction_stage(request);
        }
        
        /// <summary>
        /// Returns member-set-representative rows grouped by construction stage.
        /// </summary>
        public results_for_timber_design_design_ratios_member_set_representatives_by_construction_stage_row[] get_results_for_timber_design_design_ratios_member_set_representatives_by_construction_stage(object_location[] object_locations) {
            get_results_for_timber_design_design_ratios_member_set_representatives_by_construction_stageRequest inValue = new get_results_for_timber_design_design_ratios_member_set_representatives_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            // Like every overload before it, this builds, sends and unwraps in one call and holds
            // no state afterwards.
            get_results_for_timber_design_design_ratios_member_set_representatives_by_construction_stageResponse retVal = ((IRfemModel)(this)).get_results_for_timber_design_design_ratios_member_set_representatives_by_construction_stage(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Design-situation grouping of member-set-representative ratios. Callers reach it through
        /// an IRfemModel reference, building the request and reading value from the response
        /// themselves.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        get_results_for_timber_design_design_ratios_member_set_representatives_by_design_situationResponse IRfemModel.get_results_for_timber_design_design_ratios_member_set_representatives_by_design_situation(get_results_for_timber_design_design_ratios_member_set_representatives_by_design_situationRequest request) {
            // Hands the request to the channel unchanged and returns the full response object, not
            // just its rows.
            return base.Channel.get_results_for_timber_design_design_ratios_member_set_representatives_by_design_situation(request);
        }
    }
}
