/*
 * Sends a list of object_location values to a remote service and returns the row array from its
 * reply, one service operation at a time. Each operation comes as a pair. An explicit IRfemModel
 * implementation forwards a request object to the WCF channel held by ClientBase. A public method
 * wraps the caller's array in that request object, calls the explicit member through an IRfemModel
 * cast, and unwraps the reply's value field. No state is kept between calls beyond the channel the
 * base class owns, and no pair depends on another, so the calls can be made in any order. None of
 * the methods validates its input or catches exceptions.
 */
namespace Zennefen.WS.Rfem6.Model {
    
    public partial class RfemModelClient : System.ServiceModel.ClientBase<IRfemModel>, IRfemModel {
        
        /// <summary>
        /// Explicit interface implementation, reachable only through an IRfemModel reference. The
        /// EditorBrowsable Advanced attribute keeps it out of default IntelliSense listings, so
        /// callers see the array-taking public method below and not this request/response form.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_materialResponse IRfemModel.get_results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_material(get_results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_materialRequest request) {
            // Hands the request straight to base.Channel, the proxy ClientBase creates for
            // IRfemModel. Serialization, the remote round trip and any communication or fault
            // exception all happen inside this call, and nothing here catches them, so they reach
            // the caller unchanged.
            return base.Channel.get_results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_material(request);
        }
        
        /// <summary>
        /// Public entry point that takes the raw array, so a caller never builds request or
        /// response objects itself. It returns the rows carried in the reply's value field.
        /// </summary>
        public results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_material_row[] get_results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_material(object_location[] object_locations) {
            // A new request object is built on every call, so no request state carries over from
            // one call to the next.
            get_results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_materialRequest inValue = new get_results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_materialRequest();
            // object_locations is the only request field this method sets. A null or empty array
            // is passed on unchanged, because no check is made. An array of three entries goes out
            // as those same three references, since array assignment copies the reference, not the
            // elements.
            inValue.object_locations = object_locations;
            // The cast is required. The explicit member is not visible on the class type, and the
            // only other member with this name takes object_location[], so calling it with the
            // request object would not compile. If the channel returned a null response, reading
            // value here would throw NullReferenceException.
            return ((IRfemModel)(this)).get_results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_material(inValue).value;
        }
        
        /// <summary>
        /// Same forwarding shape as the pair above, for the operation whose name ends by_section.
        /// Only the request, response and row types differ.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_sectionResponse IRfemModel.get_results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_section(get_results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_sectionRequest request) {
            // No change is made to the request or the reply between the caller and the channel.
            return base.Channel.get_results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_section(request);
        }
        
        /// <summary>
        /// Returns the reply's value exactly as received, typed as the by_section strip rows.
        /// </summary>
        public results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_section_row[] get_results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_section(object_location[] object_locations) {
            get_results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_sectionRequest inValue = new get_results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_sectionRequest();
            inValue.object_locations = object_locations;
            // A null value in the reply reaches the caller as null, because no empty array is
            // substituted.
            return ((IRfemModel)(this)).get_results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_section(inValue).value;
        }
        
        /// <summary>
        /// Explicit member for the member-representative by_location operation. Only an
        /// IRfemModel-typed reference, such as the cast in the wrapper below, can reach it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_locationResponse IRfemModel.get_results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_location(get_results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_locationRequest request) {
            // A synchronous, blocking call: the calling thread waits on the channel until a reply
            // arrives or the channel throws.
            return base.Channel.get_results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_location(request);
        }
        
        /// <summary>
        /// Takes the caller's array as its only input and gives back the row array from the reply.
        /// No other request field is set here.
        /// </summary>
        public results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_location_row[] get_results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_location(object_location[] object_locations) {
            get_results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_locationRequest inValue = new get_results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_locationRequest();
            inValue.object_locations = object_locations;
            // Each call is a separate round trip through the channel. Nothing is cached, so
            // repeating the call with the same array asks the service again.
            return ((IRfemModel)(this)).get_results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_location(inValue).value;
        }
        
        /// <summary>
        /// Forwarder for the member-representative by_material operation. Like its neighbours, it
        /// adds no retries, logging or extra headers around the channel call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_materialResponse IRfemModel.get_results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_material(get_results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_materialRequest request) {
            // The response object is returned whole. Unwrapping to value is left to the public
            // wrapper.
            return base.Channel.get_results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_material(request);
        }
        
        public results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_material_row[] get_results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_material(object_location[] object_locations) {
            // The request is created first, filled second and sent third. Sending before the
            // assignment would transmit a request without the caller's locations.
            get_results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_materialRequest inValue = new get_results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_materialRequest();
            inValue.object_locations = object_locations;
            // The rows returned here are of the by_material row type, a separate type from the
            // by_location rows above.
            return ((IRfemModel)(this)).get_results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_material(inValue).value;
        }
        
        /// <summary>
        /// Explicit member for the operation ending by_member_representative, marked Advanced like
        /// every explicit member in this class.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_member_representativeResponse IRfemModel.get_results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_member_representative(get_results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_member_representativeRequest request) {
            // Every operation of this client goes through the same base.Channel. Whatever state
            // the channel is left in after a failure in one operation is the state the next call
            // here sees.
            return base.Channel.get_results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_member_representative(request);
        }
        
        /// <summary>
        /// The array is the only input. Other request fields, if the request type declares any,
        /// keep whatever values its constructor leaves.
        /// </summary>
        public results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_member_representative_row[] get_results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_member_representative(object_location[] object_locations) {
            get_results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_member_representativeRequest inValue = new get_results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_member_representativeRequest();
            inValue.object_locations = object_locations;
            // Unwraps value from the reply. An exception thrown by the channel leaves this line
            // without a result, and no partial array is returned.
            return ((IRfemModel)(this)).get_results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_member_representative(inValue).value;
        }
        
        /// <summary>
        /// Member-representative by_section forwarder, built the same way as the by_location and
        /// by_material forwarders for this group.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_sectionResponse IRfemModel.get_results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_section(get_results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_sectionRequest request) {
            // The request object passes to the channel by reference, as the wrapper built it.
            return base.Channel.get_results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_section(request);
        }
        
        /// <summary>
        /// Takes object_location[] and returns the member-representative by_section rows.
        /// </summary>
        public results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_section_row[] get_results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_section(object_location[] object_locations) {
            get_results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_sectionRequest inValue = new get_results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_sectionRequest();
            inValue.object_locations = object_locations;
            // Calls through the interface so the request/response member above runs, not this
            // public method. The two share a name but not a parameter type.
            return ((IRfemModel)(this)).get_results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_section(inValue).value;
        }
        
        /// <summary>
        /// Explicit member for the member-set-representative by_location operation. It mirrors the
        /// member-representative by_location pair but has its own message types.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_locationResponse IRfemModel.get_results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_location(get_results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_locationRequest request) {
            // Forwards the request to the channel and returns its response unchanged.
            return base.Channel.get_results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_location(request);
        }
        
        /// <summary>
        /// The returned array is the reply's own value array, with no copy or filtering applied.
        /// </summary>
        public results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_location_row[] get_results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_location(object_location[] object_locations) {
            get_results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_locationRequest inValue = new get_results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_locationRequest();
            inValue.object_locations = object_locations;
            // Without the IRfemModel cast, overload resolution would find only the public
            // object_location[] method with this name, and the request argument would not match
            // it.
            return ((IRfemModel)(this)).get_results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_location(inValue).value;
        }
        
        /// <summary>
        /// Forwarder for member-set representatives by_material. Its request type holds the
        /// caller's object_locations.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_materialResponse IRfemModel.get_results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_material(get_results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_materialRequest request) {
            // Runs on the caller's thread. No async variant appears in this class for this
            // operation.
            return base.Channel.get_results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_material(request);
        }
        
        /// <summary>
        /// The public form of the member-set-representative by_material query.
        /// </summary>
        public results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_material_row[] get_results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_material(object_location[] object_locations) {
            get_results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_materialRequest inValue = new get_results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_materialRequest();
            // The caller's array is stored by reference. The request does not own or copy it.
            inValue.object_locations = object_locations;
            // Returns value from the response. Its row type is specific to member-set
            // representatives by_material.
            return ((IRfemModel)(this)).get_results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_material(inValue).value;
        }
        
        /// <summary>
        /// Explicit member for the operation ending by_member_set_representative.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_member_set_representativeResponse IRfemModel.get_results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_member_set_representative(get_results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_member_set_representativeRequest request) {
            // This call and every other channel call in this class throws on failure, with no
            // fallback.
            return base.Channel.get_results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_member_set_representative(request);
        }
        
        /// <summary>
        /// Wraps the array, sends it and unwraps the reply, the same three steps every public
        /// method here follows.
        /// </summary>
        public results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_member_set_representative_row[] get_results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_member_set_representative(object_location[] object_locations) {
            get_results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_member_set_representativeRequest inValue = new get_results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_member_set_representativeRequest();
            inValue.object_locations = object_locations;
            // The cast selects the explicit request/response member. Its reply's value field
            // becomes this method's result.
            return ((IRfemModel)(this)).get_results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_member_set_representative(inValue).value;
        }
        
        /// <summary>
        /// Member-set-representative by_section forwarder, the last of that group's four pairs.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_sectionResponse IRfemModel.get_results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_section(get_results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_sectionRequest request) {
            // Passes the request to the channel unchanged and returns the reply unchanged.
            return base.Channel.get_results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_section(request);
        }
        
        /// <summary>
        /// Returns the member-set-representative by_section rows as the reply delivers them.
        /// </summary>
        public results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_section_row[] get_results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_section(object_location[] object_locations) {
            get_results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_sectionRequest inValue = new get_results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_sectionRequest();
            inValue.object_locations = object_locations;
            // A null reply would make reading value throw here. A null value field is returned as
            // null.
            return ((IRfemModel)(this)).get_results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_section(inValue).value;
        }
        
        /// <summary>
        /// Explicit member for the members by_location operation, the first of five operations on
        /// members here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_provided_reinforcement_area_on_members_by_locationResponse IRfemModel.get_results_for_concrete_design_provided_reinforcement_area_on_members_by_location(get_results_for_concrete_design_provided_reinforcement_area_on_members_by_locationRequest request) {
            // Delegates to the channel proxy, so transport, endpoint and binding come from how the
            // ClientBase was configured, not from this method.
            return base.Channel.get_results_for_concrete_design_provided_reinforcement_area_on_members_by_location(request);
        }
        
        /// <summary>
        /// Takes the locations and returns members by_location rows.
        /// </summary>
        public results_for_concrete_design_provided_reinforcement_area_on_members_by_location_row[] get_results_for_concrete_design_provided_reinforcement_area_on_members_by_location(object_location[] object_locations) {
            get_results_for_concrete_design_provided_reinforcement_area_on_members_by_locationRequest inValue = new get_results_for_concrete_design_provided_reinforcement_area_on_members_by_locationRequest();
            inValue.object_locations = object_locations;
            // Cast and unwrap happen in one expression. Any exception from the explicit member or
            // the channel surfaces from this line.
            return ((IRfemModel)(this)).get_results_for_concrete_design_provided_reinforcement_area_on_members_by_location(inValue).value;
        }
        
        /// <summary>
        /// Forwarder for the members by_material operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_provided_reinforcement_area_on_members_by_materialResponse IRfemModel.get_results_for_concrete_design_provided_reinforcement_area_on_members_by_material(get_results_for_concrete_design_provided_reinforcement_area_on_members_by_materialRequest request) {
            // Returns the response object the channel produced, without inspecting it.
            return base.Channel.get_results_for_concrete_design_provided_reinforcement_area_on_members_by_material(request);
        }
        
        /// <summary>
        /// The public wrapper for members by_material. Its result type is that operation's row
        /// array.
        /// </summary>
        public results_for_concrete_design_provided_reinforcement_area_on_members_by_material_row[] get_results_for_concrete_design_provided_reinforcement_area_on_members_by_material(object_location[] object_locations) {
            get_results_for_concrete_design_provided_reinforcement_area_on_members_by_materialRequest inValue = new get_results_for_concrete_design_provided_reinforcement_area_on_members_by_materialRequest();
            inValue.object_locations = object_locations;
            // Because value is returned directly, callers must handle a null array themselves if
            // the reply carries none.
            return ((IRfemModel)(this)).get_results_for_concrete_design_provided_reinforcement_area_on_members_by_material(inValue).value;
        }
        
        /// <summary>
        /// Explicit member for the operation ending by_member, reachable through IRfemModel only.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_provided_reinforcement_area_on_members_by_memberResponse IRfemModel.get_results_for_concrete_design_provided_reinforcement_area_on_members_by_member(get_results_for_concrete_design_provided_reinforcement_area_on_members_by_memberRequest request) {
            // A single channel call with no local work before or after it.
            return base.Channel.get_results_for_concrete_design_provided_reinforcement_area_on_members_by_member(request);
        }
        
        /// <summary>
        /// Sends the caller's locations and returns the by_member rows from the reply.
        /// </summary>
        public results_for_concrete_design_provided_reinforcement_area_on_members_by_member_row[] get_results_for_concrete_design_provided_reinforcement_area_on_members_by_member(object_location[] object_locations) {
            // Each call creates its own request, so a request object is never reused between
            // calls.
            get_results_for_concrete_design_provided_reinforcement_area_on_members_by_memberRequest inValue = new get_results_for_concrete_design_provided_reinforcement_area_on_members_by_memberRequest();
            inValue.object_locations = object_locations;
            // Goes through the interface cast, since the request-taking overload is implemented
            // explicitly.
            return ((IRfemModel)(this)).get_results_for_concrete_design_provided_reinforcement_area_on_members_by_member(inValue).value;
        }
        
        /// <summary>
        /// Forwarder for members by_member_set, a different operation from the
        /// member-set-representative queries above, with its own message types.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_provided_reinforcement_area_on_members_by_member_setResponse IRfemModel.get_results_for_concrete_design_provided_reinforcement_area_on_members_by_member_set(get_results_for_concrete_design_provided_reinforcement_area_on_members_by_member_setRequest request) {
            // Hands the request to the channel. Any fault raised on the service side comes back as
            // an exception from this line.
            return base.Channel.get_results_for_concrete_design_provided_reinforcement_area_on_members_by_member_set(request);
        }
        
        /// <summary>
        /// Public wrapper returning members by_member_set rows.
        /// </summary>
        public results_for_concrete_design_provided_reinforcement_area_on_members_by_member_set_row[] get_results_for_concrete_design_provided_reinforcement_area_on_members_by_member_set(object_location[] object_locations) {
            get_results_for_concrete_design_provided_reinforcement_area_on_members_by_member_setRequest inValue = new get_results_for_concrete_design_provided_reinforcement_area_on_members_by_member_setRequest();
            inValue.object_locations = object_locations;
            // Unwraps value. This method returns only the rows and drops the rest of the response
            // object.
            return ((IRfemModel)(this)).get_results_for_concrete_design_provided_reinforcement_area_on_members_by_member_set(inValue).value;
        }
        
        /// <summary>
        /// Explicit member for members by_section, the last of the five member operations.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_provided_reinforcement_area_on_members_by_sectionResponse IRfemModel.get_results_for_concrete_design_provided_reinforcement_area_on_members_by_section(get_results_for_concrete_design_provided_reinforcement_area_on_members_by_sectionRequest request) {
            // Forwards the request and returns the response, with no timeout or retry logic of its
            // own.
            return base.Channel.get_results_for_concrete_design_provided_reinforcement_area_on_members_by_section(request);
        }
        
        /// <summary>
        /// Takes object_location[] and returns members by_section rows.
        /// </summary>
        public results_for_concrete_design_provided_reinforcement_area_on_members_by_section_row[] get_results_for_concrete_design_provided_reinforcement_area_on_members_by_section(object_location[] object_locations) {
            get_results_for_concrete_design_provided_reinforcement_area_on_members_by_sectionRequest inValue = new get_results_for_concrete_design_provided_reinforcement_area_on_members_by_sectionRequest();
            inValue.object_locations = object_locations;
            // Result is the reply's value field, returned without a copy.
            return ((IRfemModel)(this)).get_results_for_concrete_design_provided_reinforcement_area_on_members_by_section(inValue).value;
        }
        
        /// <summary>
        /// Explicit member for the nodes by_material operation, the first of four node operations.
        /// None of them has a by_location form in this class.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_provided_reinforcement_area_on_nodes_by_materialResponse IRfemModel.get_results_for_concrete_design_provided_reinforcement_area_on_nodes_by_material(get_results_for_concrete_design_provided_reinforcement_area_on_nodes_by_materialRequest request) {
            // Same single channel delegation as the members forwarders above.
            return base.Channel.get_results_for_concrete_design_provided_reinforcement_area_on_nodes_by_material(request);
        }
        
        /// <summary>
        /// Public wrapper for nodes by_material.
        /// </summary>
        public results_for_concrete_design_provided_reinforcement_area_on_nodes_by_material_row[] get_results_for_concrete_design_provided_reinforcement_area_on_nodes_by_material(object_location[] object_locations) {
            get_results_for_concrete_design_provided_reinforcement_area_on_nodes_by_materialRequest inValue = new get_results_for_concrete_design_provided_reinforcement_area_on_nodes_by_materialRequest();
            inValue.object_locations = object_locations;
            // Returns the nodes by_material rows from the reply. No sorting or filtering happens
            // here.
            return ((IRfemModel)(this)).get_results_for_concrete_design_provided_reinforcement_area_on_nodes_by_material(inValue).value;
        }
        
        /// <summary>
        /// Forwarder for the nodes by_node operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_provided_reinforcement_area_on_nodes_by_nodeResponse IRfemModel.get_results_for_concrete_design_provided_reinforcement_area_on_nodes_by_node(get_results_for_concrete_design_provided_reinforcement_area_on_nodes_by_nodeRequest request) {
            // Returns what the channel returns for this request.
            return base.Channel.get_results_for_concrete_design_provided_reinforcement_area_on_nodes_by_node(request);
        }
        
        /// <summary>
        /// Sends the caller's locations and gives back the by_node rows.
        /// </summary>
        public results_for_concrete_design_provided_reinforcement_area_on_nodes_by_node_row[] get_results_for_concrete_design_provided_reinforcement_area_on_nodes_by_node(object_location[] object_locations) {
            get_results_for_concrete_design_provided_reinforcement_area_on_nodes_by_nodeRequest inValue = new get_results_for_concrete_design_provided_reinforcement_area_on_nodes_by_nodeRequest();
            // The only field set before sending. An empty array is sent as an empty array.
            inValue.object_locations = object_locations;
            // Unwraps value through the explicit member.
            return ((IRfemModel)(this)).get_results_for_concrete_design_provided_reinforcement_area_on_nodes_by_node(inValue).value;
        }
        
        /// <summary>
        /// Explicit member for nodes by_surface.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_provided_reinforcement_area_on_nodes_by_surfaceResponse IRfemModel.get_results_for_concrete_design_provided_reinforcement_area_on_nodes_by_surface(get_results_for_concrete_design_provided_reinforcement_area_on_nodes_by_surfaceRequest request) {
            // Channel delegation with no local handling of faults.
            return base.Channel.get_results_for_concrete_design_provided_reinforcement_area_on_nodes_by_surface(request);
        }
        
        /// <summary>
        /// Public wrapper returning nodes by_surface rows.
        /// </summary>
        public results_for_concrete_design_provided_reinforcement_area_on_nodes_by_surface_row[] get_results_for_concrete_design_provided_reinforcement_area_on_nodes_by_surface(object_location[] object_locations) {
            get_results_for_concrete_design_provided_reinforcement_area_on_nodes_by_surfaceRequest inValue = new get_results_for_concrete_design_provided_reinforcement_area_on_nodes_by_surfaceRequest();
            inValue.object_locations = object_locations;
            // Returns value unchanged. Callers receive the same array instance the response held.
            return ((IRfemModel)(this)).get_results_for_concrete_design_provided_reinforcement_area_on_nodes_by_surface(inValue).value;
        }
        
        /// <summary>
        /// Forwarder for nodes by_thickness.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_provided_reinforcement_area_on_nodes_by_thicknessResponse IRfemModel.get_results_for_concrete_design_provided_reinforcement_area_on_nodes_by_thickness(get_results_for_concrete_design_provided_reinforcement_area_on_nodes_by_thicknessRequest request) {
            // Passes the request unchanged to base.Channel.
            return base.Channel.get_results_for_concrete_design_provided_reinforcement_area_on_nodes_by_thickness(request);
        }
        
        /// <summary>
        /// Takes the locations and returns nodes by_thickness rows.
        /// </summary>
        public results_for_concrete_design_provided_reinforcement_area_on_nodes_by_thickness_row[] get_results_for_concrete_design_provided_reinforcement_area_on_nodes_by_thickness(object_location[] object_locations) {
            get_results_for_concrete_design_provided_reinforcement_area_on_nodes_by_thicknessRequest inValue = new get_results_for_concrete_design_provided_reinforcement_area_on_nodes_by_thicknessRequest();
            inValue.object_locations = object_locations;
            // Cast, call and unwrap in one expression, as in the other wrappers.
            return ((IRfemModel)(this)).get_results_for_concrete_design_provided_reinforcement_area_on_nodes_by_thickness(inValue).value;
        }
        
        /// <summary>
        /// Explicit member for shear walls by_location, the first of four shear-wall operations.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_locationResponse IRfemModel.get_results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_location(get_results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_locationRequest request) {
            // Blocking forward to the channel. Its response goes back unchanged to the wrapper
            // below.
            return base.Channel.get_results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_location(request);
        }
        
        /// <summary>
        /// Public wrapper returning shear walls by_location rows.
        /// </summary>
        public results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_location_row[] get_results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_location(object_location[] object_locations) {
            get_results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_locationRequest inValue = new get_results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_locationRequest();
            inValue.object_locations = object_locations;
            // A failed call throws here, and no rows are returned in that case.
            return ((IRfemModel)(this)).get_results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_location(inValue).value;
        }
        
        /// <summary>
        /// Forwarder for shear walls by_material.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_materialResponse IRfemModel.get_results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_material(get_results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_materialRequest request) {
            // Returns the channel's response object unchanged.
            return base.Channel.get_results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_material(request);
        }
        
        /// <summary>
        /// Sends the locations and gives back shear walls by_material rows.
        /// </summary>
        public results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_material_row[] get_results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_material(object_location[] object_locations) {
            get_results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_materialRequest inValue = new get_results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_materialRequest();
            inValue.object_locations = object_locations;
            // The result is the reply's value array as received.
            return ((IRfemModel)(this)).get_results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_material(inValue).value;
        }
        
        /// <summary>
        /// Explicit member for shear walls by_section.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_sectionResponse IRfemModel.get_results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_section(get_results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_sectionRequest request) {
            // Delegates to the channel and adds no behaviour of its own.
            return base.Channel.get_results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_section(request);
        }
        
        /// <summary>
        /// Public wrapper returning shear walls by_section rows.
        /// </summary>
        public results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_section_row[] get_results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_section(object_location[] object_locations) {
            get_results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_sectionRequest inValue = new get_results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_sectionRequest();
            inValue.object_locations = object_locations;
            // A null value in the reply comes back to the caller as null.
            return ((IRfemModel)(this)).get_results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_section(inValue).value;
        }
        
        /// <summary>
        /// Forwarder for the operation ending by_shear_wall.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_shear_wallResponse IRfemModel.get_results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_shear_wall(get_results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_shear_wallRequest request) {
            // Hands the request to the shared channel proxy.
            return base.Channel.get_results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_shear_wall(request);
        }
        
        /// <summary>
        /// Takes the locations and returns the by_shear_wall rows.
        /// </summary>
        public results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_shear_wall_row[] get_results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_shear_wall(object_location[] object_locations) {
            get_results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_shear_wallRequest inValue = new get_results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_shear_wallRequest();
            inValue.object_locations = object_locations;
            // The interface cast reaches the explicit request/response form of this name.
            return ((IRfemModel)(this)).get_results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_shear_wall(inValue).value;
        }
        
        /// <summary>
        /// Explicit member for surfaces by_location, the first of five surface operations.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_locationResponse IRfemModel.get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_location(get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_locationRequest request) {
            // The response is returned whole. The wrapper below takes only its value.
            return base.Channel.get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_location(request);
        }
        
        /// <summary>
        /// Public wrapper returning surfaces by_location rows.
        /// </summary>
        public results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_location_row[] get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_location(object_location[] object_locations) {
            get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_locationRequest inValue = new get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_locationRequest();
            inValue.object_locations = object_locations;
            // Each call makes a fresh round trip, with no reuse of an earlier reply.
            return ((IRfemModel)(this)).get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_location(inValue).value;
        }
        
        /// <summary>
        /// Forwarder for surfaces by_material.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_materialResponse IRfemModel.get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_material(get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_materialRequest request) {
            // Single channel call. Exceptions pass through uncaught.
            return base.Channel.get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_material(request);
        }
        
        /// <summary>
        /// Sends the caller's locations and returns surfaces by_material rows.
        /// </summary>
        public results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_material_row[] get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_material(object_location[] object_locations) {
            get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_materialRequest inValue = new get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_materialRequest();
            inValue.object_locations = object_locations;
            // Unwraps value from the reply without copying it.
            return ((IRfemModel)(this)).get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_material(inValue).value;
        }
        
        /// <summary>
        /// Explicit member for surfaces by_surface.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_surfaceResponse IRfemModel.get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_surface(get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_surfaceRequest request) {
            // Forwards the request to base.Channel unchanged.
            return base.Channel.get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_surface(request);
        }
        
        /// <summary>
        /// Public wrapper returning surfaces by_surface rows.
        /// </summary>
        public results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_surface_row[] get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_surface(object_location[] object_locations) {
            get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_surfaceRequest inValue = new get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_surfaceRequest();
            inValue.object_locations = object_locations;
            // The result is the reply's value field, null if the reply carries none.
            return ((IRfemModel)(this)).get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_surface(inValue).value;
        }
        
        /// <summary>
        /// Forwarder for surfaces by_surface_set.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_surface_setResponse IRfemModel.get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_surface_set(get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_surface_setRequest request) {
            // Returns the channel's response without inspecting it.
            return base.Channel.get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_surface_set(request);
        }
        
        /// <summary>
        /// Takes object_location[] and returns surfaces by_surface_set rows.
        /// </summary>
        public results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_surface_set_row[] get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_surface_set(object_location[] object_locations) {
            get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_surface_setRequest inValue = new get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_surface_setRequest();
            inValue.object_locations = object_locations;
            // Calls through IRfemModel, so the explicit member above performs the send.
            return ((IRfemModel)(this)).get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_surface_set(inValue).value;
        }
        
        /// <summary>
        /// Explicit member for surfaces by_thickness, the last of the provided-reinforcement
        /// operations in this class.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_thicknessResponse IRfemModel.get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_thickness(get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_thicknessRequest request) {
            // Delegates to the channel and returns its response unchanged.
            return base.Channel.get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_thickness(request);
        }
        
        /// <summary>
        /// Public wrapper returning surfaces by_thickness rows.
        /// </summary>
        public results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_thickness_row[] get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_thickness(object_location[] object_locations) {
            get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_thicknessRequest inValue = new get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_thicknessRequest();
            inValue.object_locations = object_locations;
            // Unwraps value. No post-processing of the rows happens here.
            return ((IRfemModel)(this)).get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_thickness(inValue).value;
        }
        
        /// <summary>
        /// This is the only pair in this class whose operation name begins with required instead of
        /// provided. It covers deep beams by_construction_stage and otherwise follows the same
        /// forwarding shape.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_construction_stageResponse IRfemModel.get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_construction_stage(get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_construction_stageRequest request) {
            // Passes the request to the shared channel proxy. Any communication or service fault
            // is thrown from here.
            return base.Channel.get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_construction_stage(request);
        }
        
        /// <summary>
        /// Public wrapper that sends the caller's locations and returns the deep beams
        /// by_construction_stage rows.
        /// </summary>
        public results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_construction_stage_row[] get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_construction_stage(object_location[] object_locations) {
            // A new request is built for each call, with object_locations as the only field set
            // before sending.
            get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_construction_stageRequest inValue = new get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            // The interface cast reaches the explicit member. Its reply's value array is returned
            // as received, without a copy or null check.
            return ((IRfemModel)(this)).get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_construction_stage(inValue).value;
        }
    }
}
