/*
 * Adds to the partial WCF client a set of remote calls, each of which returns an array of result
 * rows for a caller-supplied array of object locations. Each operation has up to two layers. The
 * public method wraps the bare object_location array in that operation's request message and
 * returns the response's value array. The explicit IRfemModel implementation passes the request
 * message unchanged to the channel that ClientBase supplies. Control therefore runs from public
 * wrapper, through the cast to the interface, to the channel and the remote service. No fields are
 * declared here, so the only state these calls share is the client's channel, and they succeed or
 * fail with it.
 */
namespace Zennefen.WS.Rfem6.Model {

    public partial class RfemModelClient : System.ServiceModel.ClientBase<IRfemModel>, IRfemModel {

        /// <remarks/>
        public results_for_concrete_design_governing_loading_row[] get_results_for_concrete_design_governing_loading(object_location[] object_locations) {
            // A new request message is built on every call, so nothing from an earlier call
            // carries over. object_locations is the only member this wrapper sets; any other
            // member of the message keeps whatever its own type gives it.
            get_results_for_concrete_design_governing_loadingRequest inValue = new get_results_for_concrete_design_governing_loadingRequest();
            // The caller's array goes into the message as given, with no check for null, empty or
            // duplicate entries. How such input is treated is decided by the service, not by this
            // client.
            inValue.object_locations = object_locations;
            // The cast routes the call to the IRfemModel member that takes the request message,
            // not to this overload that takes an array. The row array in the response's value
            // member is returned as is, with no filtering or reordering.
            return ((IRfemModel)(this)).get_results_for_concrete_design_governing_loading(inValue).value;
        }

        /// <summary>
        /// Explicit interface implementation for the member reinforcement operation. The Advanced
        /// setting lets editors that honour EditorBrowsable hide it from completion lists, which
        /// points callers to the array-taking overload below.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_member_reinforcementResponse IRfemModel.get_results_for_concrete_design_member_reinforcement(get_results_for_concrete_design_member_reinforcementRequest request) {
            // Hands the request straight to the ClientBase channel and returns the response object
            // unchanged. Transport problems and service faults reach the caller as exceptions
            // thrown from this line.
            return base.Channel.get_results_for_concrete_design_member_reinforcement(request);
        }

        /// <remarks/>
        public results_for_concrete_design_member_reinforcement_row[] get_results_for_concrete_design_member_reinforcement(object_location[] object_locations) {
            // Same three steps as every wrapper here: build the message, store the locations, call
            // through the interface. Changing any one wrapper does not affect the others, because
            // none of them share code.
            get_results_for_concrete_design_member_reinforcementRequest inValue = new get_results_for_concrete_design_member_reinforcementRequest();
            // With an array of two locations, the message carries exactly those two entries. The
            // number of rows that comes back is whatever the service sends, and this code does not
            // tie it to the input count.
            inValue.object_locations = object_locations;
            // Without the interface cast this call would not compile. The request-message overload
            // is an explicit implementation, so it is not a member that can be reached through the
            // class type.
            return ((IRfemModel)(this)).get_results_for_concrete_design_member_reinforcement(inValue).value;
        }

        /// <summary>
        /// Explicit implementation for the member representative reinforcement operation. It is
        /// hidden from ordinary completion lists in the same way as the other message-typed
        /// members.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_member_representative_reinforcementResponse IRfemModel.get_results_for_concrete_design_member_representative_reinforcement(get_results_for_concrete_design_member_representative_reinforcementRequest request) {
            // A pure pass-through to the channel. Any mapping between the request message and what
            // travels over the wire is left to the WCF contract on IRfemModel.
            return base.Channel.get_results_for_concrete_design_member_representative_reinforcement(request);
        }

        /// <remarks/>
        public results_for_concrete_design_member_representative_reinforcement_row[] get_results_for_concrete_design_member_representative_reinforcement(object_location[] object_locations) {
            // The request type is specific to this operation. Passing a message built for a
            // different operation would not compile, which keeps each wrapper tied to its own
            // service call.
            get_results_for_concrete_design_member_representative_reinforcementRequest inValue = new get_results_for_concrete_design_member_representative_reinforcementRequest();
            // The locations array is stored as given, so a null array is forwarded unchanged.
            inValue.object_locations = object_locations;
            // Unpacks value from the representative reinforcement response. The caller never sees
            // the response wrapper itself.
            return ((IRfemModel)(this)).get_results_for_concrete_design_member_representative_reinforcement(inValue).value;
        }

        /// <summary>
        /// Explicit implementation for the member set reinforcement operation. It is reached only
        /// through an IRfemModel reference, such as the cast in the wrapper below.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_member_set_reinforcementResponse IRfemModel.get_results_for_concrete_design_member_set_reinforcement(get_results_for_concrete_design_member_set_reinforcementRequest request) {
            // Forwards on base.Channel, so the call depends on the client being in a usable state.
            // If the channel has faulted, this call throws instead of returning rows.
            return base.Channel.get_results_for_concrete_design_member_set_reinforcement(request);
        }

        /// <remarks/>
        public results_for_concrete_design_member_set_reinforcement_row[] get_results_for_concrete_design_member_set_reinforcement(object_location[] object_locations) {
            // Builds the member set reinforcement request. This is the only place in this file
            // where that message type is created.
            get_results_for_concrete_design_member_set_reinforcementRequest inValue = new get_results_for_concrete_design_member_set_reinforcementRequest();
            // Locations are the only input this operation takes from the caller; the wrapper has
            // no parameters for filtering by load case or anything else.
            inValue.object_locations = object_locations;
            // Returns the member set reinforcement rows from the response's value member.
            return ((IRfemModel)(this)).get_results_for_concrete_design_member_set_reinforcement(inValue).value;
        }

        /// <summary>
        /// Explicit implementation for the member set representative reinforcement operation. The
        /// message types carry the operation's full name, so each request type pairs with exactly
        /// one channel method.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_member_set_representative_reinforcementResponse IRfemModel.get_results_for_concrete_design_member_set_representative_reinforcement(get_results_for_concrete_design_member_set_representative_reinforcementRequest request) {
            // Returns the channel's response object without inspecting or copying it here.
            return base.Channel.get_results_for_concrete_design_member_set_representative_reinforcement(request);
        }

        /// <remarks/>
        public results_for_concrete_design_member_set_representative_reinforcement_row[] get_results_for_concrete_design_member_set_representative_reinforcement(object_location[] object_locations) {
            // A new request message for the member set representative reinforcement call.
            get_results_for_concrete_design_member_set_representative_reinforcementRequest inValue = new get_results_for_concrete_design_member_set_representative_reinforcementRequest();
            // object_locations is set before the call, because the message is passed on as soon as
            // the next line runs.
            inValue.object_locations = object_locations;
            // Unwraps value and returns the rows of member set representative reinforcement
            // results.
            return ((IRfemModel)(this)).get_results_for_concrete_design_member_set_representative_reinforcement(inValue).value;
        }

        /// <summary>
        /// Start of the not-covered reinforcement area operations for deep beams, each split by one
        /// grouping criterion. This one, by construction stage, follows the same two-layer shape as
        /// the operations above it.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_construction_stageResponse IRfemModel.get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_construction_stage(get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_construction_stageRequest request) {
            // Passes the deep beam by construction stage request through to the channel unchanged.
            return base.Channel.get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_construction_stage(request);
        }

        /// <remarks/>
        public results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_construction_stage_row[] get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_construction_stage(object_location[] object_locations) {
            // Builds the request for the deep beam results grouped by construction stage.
            get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_construction_stageRequest inValue = new get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_construction_stageRequest();
            // The caller's locations select which objects the service reports on; this client adds
            // no criteria of its own.
            inValue.object_locations = object_locations;
            // Returns the by-construction-stage rows. Their element type differs from every other
            // operation, so the results of different groupings cannot be mixed up at compile time.
            return ((IRfemModel)(this)).get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_construction_stage(inValue).value;
        }

        /// <summary>
        /// Explicit implementation for deep beam results grouped by deep beam.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_deep_beamResponse IRfemModel.get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_deep_beam(get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_deep_beamRequest request) {
            // Channel call for the by-deep-beam grouping. Any exception it throws goes straight
            // back to the public wrapper's caller.
            return base.Channel.get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_deep_beam(request);
        }

        /// <remarks/>
        public results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_deep_beam_row[] get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_deep_beam(object_location[] object_locations) {
            // Request message for the by-deep-beam grouping.
            get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_deep_beamRequest inValue = new get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_deep_beamRequest();
            // The same object_locations shape is used by every operation here, so one locations
            // array can be reused across several of these calls.
            inValue.object_locations = object_locations;
            // Returns the by-deep-beam rows from value.
            return ((IRfemModel)(this)).get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_deep_beam(inValue).value;
        }

        /// <summary>
        /// Explicit implementation for deep beam results grouped by design situation.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_design_situationResponse IRfemModel.get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_design_situation(get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_design_situationRequest request) {
            // Direct forward to the channel for the design situation grouping.
            return base.Channel.get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_design_situation(request);
        }

        /// <remarks/>
        public results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_design_situation_row[] get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_design_situation(object_location[] object_locations) {
            // New request for deep beam results by design situation.
            get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_design_situationRequest inValue = new get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_design_situationRequest();
            // Sets the only input field the wrapper fills in.
            inValue.object_locations = object_locations;
            // The interface cast sends this to the explicit implementation above, and the value
            // array is returned.
            return ((IRfemModel)(this)).get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_design_situation(inValue).value;
        }

        /// <summary>
        /// Explicit implementation for deep beam results grouped by location.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_locationResponse IRfemModel.get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_location(get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_locationRequest request) {
            // Forwards the by-location request over the channel.
            return base.Channel.get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_location(request);
        }

        /// <remarks/>
        public results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_location_row[] get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_location(object_location[] object_locations) {
            // Builds the deep beam by-location request.
            get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_locationRequest inValue = new get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_locationRequest();
            // The locations array is passed along as given, with no checks.
            inValue.object_locations = object_locations;
            // Returns the by-location rows unchanged.
            return ((IRfemModel)(this)).get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_location(inValue).value;
        }

        /// <summary>
        /// Explicit implementation for deep beam results grouped by material.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_materialResponse IRfemModel.get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_material(get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_materialRequest request) {
            // Channel forward for the material grouping. No retry or error handling is done at
            // this layer.
            return base.Channel.get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_material(request);
        }

        /// <remarks/>
        public results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_material_row[] get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_material(object_location[] object_locations) {
            // Request message for deep beam results by material.
            get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_materialRequest inValue = new get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_materialRequest();
            // Assigns the caller's array; each call to this method gets its own message.
            inValue.object_locations = object_locations;
            // Returns the rows of deep beam results by material.
            return ((IRfemModel)(this)).get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_material(inValue).value;
        }

        /// <summary>
        /// Explicit implementation for deep beam results grouped by section, the last deep beam
        /// grouping in this file.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_sectionResponse IRfemModel.get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_section(get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_sectionRequest request) {
            // Hands the by-section request to the channel.
            return base.Channel.get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_section(request);
        }

        /// <remarks/>
        public results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_section_row[] get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_section(object_location[] object_locations) {
            // Builds the deep beam by-section request.
            get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_sectionRequest inValue = new get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_sectionRequest();
            // Stores the locations to be sent.
            inValue.object_locations = object_locations;
            // Returns value from the by-section response.
            return ((IRfemModel)(this)).get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_section(inValue).value;
        }

        /// <summary>
        /// Start of the same groupings for design strips, beginning with construction stage. Each
        /// one mirrors its deep beam counterpart but has its own message and row types.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_construction_stageResponse IRfemModel.get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_construction_stage(get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_construction_stageRequest request) {
            // Forwards the design strip by construction stage request.
            return base.Channel.get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_construction_stage(request);
        }

        /// <remarks/>
        public results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_construction_stage_row[] get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_construction_stage(object_location[] object_locations) {
            // Request for design strip results by construction stage.
            get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_construction_stageRequest inValue = new get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_construction_stageRequest();
            // The locations go in as given.
            inValue.object_locations = object_locations;
            // Returns the design strip rows grouped by construction stage.
            return ((IRfemModel)(this)).get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_construction_stage(inValue).value;
        }

        /// <summary>
        /// Explicit implementation for design strip results by design situation.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_design_situationResponse IRfemModel.get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_design_situation(get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_design_situationRequest request) {
            // Pass-through to the channel for this grouping.
            return base.Channel.get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_design_situation(request);
        }

        /// <remarks/>
        public results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_design_situation_row[] get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_design_situation(object_location[] object_locations) {
            // Builds the design strip by design situation request.
            get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_design_situationRequest inValue = new get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_design_situationRequest();
            // Sets object_locations, the only field this wrapper touches.
            inValue.object_locations = object_locations;
            // Unpacks and returns the design situation rows.
            return ((IRfemModel)(this)).get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_design_situation(inValue).value;
        }

        /// <summary>
        /// Explicit implementation for design strip results grouped by design strip. In the design
        /// strip set it takes the place of the deep beams' by-deep-beam grouping.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_design_stripResponse IRfemModel.get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_design_strip(get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_design_stripRequest request) {
            // Channel call for the by-design-strip grouping.
            return base.Channel.get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_design_strip(request);
        }

        /// <remarks/>
        public results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_design_strip_row[] get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_design_strip(object_location[] object_locations) {
            // Request message for results grouped by design strip.
            get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_design_stripRequest inValue = new get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_design_stripRequest();
            // Fills in the caller's locations.
            inValue.object_locations = object_locations;
            // Returns the by-design-strip rows.
            return ((IRfemModel)(this)).get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_design_strip(inValue).value;
        }

        /// <summary>
        /// Explicit implementation for design strip results grouped by location.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_locationResponse IRfemModel.get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_location(get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_locationRequest request) {
            // Forwards the request and returns the response as is.
            return base.Channel.get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_location(request);
        }

        /// <remarks/>
        public results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_location_row[] get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_location(object_location[] object_locations) {
            // Builds the design strip by-location request.
            get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_locationRequest inValue = new get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_locationRequest();
            // Locations are stored without validation.
            inValue.object_locations = object_locations;
            // Returns the design strip rows by location.
            return ((IRfemModel)(this)).get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_location(inValue).value;
        }

        /// <summary>
        /// Explicit implementation for design strip results grouped by material.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_materialResponse IRfemModel.get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_material(get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_materialRequest request) {
            // Channel forward for the material grouping of design strips.
            return base.Channel.get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_material(request);
        }

        /// <remarks/>
        public results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_material_row[] get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_material(object_location[] object_locations) {
            // Request for design strip results by material.
            get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_materialRequest inValue = new get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_materialRequest();
            // Assigns the locations array.
            inValue.object_locations = object_locations;
            // Returns value from the material response.
            return ((IRfemModel)(this)).get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_material(inValue).value;
        }

        /// <summary>
        /// Explicit implementation for design strip results grouped by section.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_sectionResponse IRfemModel.get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_section(get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_sectionRequest request) {
            // Forwards the by-section request.
            return base.Channel.get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_section(request);
        }

        /// <remarks/>
        public results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_section_row[] get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_section(object_location[] object_locations) {
            // Builds the design strip by-section request.
            get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_sectionRequest inValue = new get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_sectionRequest();
            // Stores the caller's locations.
            inValue.object_locations = object_locations;
            // Returns the design strip rows by section.
            return ((IRfemModel)(this)).get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_section(inValue).value;
        }

        /// <summary>
        /// Start of the member representative groupings, beginning with construction stage. Its
        /// explicit implementation and wrapper follow the same pattern as the earlier groups.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_construction_stageResponse IRfemModel.get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_construction_stage(get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_construction_stageRequest request) {
            // Pass-through to the channel for member representatives by construction stage.
            return base.Channel.get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_construction_stage(request);
        }

        /// <remarks/>
        public results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_construction_stage_row[] get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_construction_stage(object_location[] object_locations) {
            // Request for member representative results by construction stage.
            get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_construction_stageRequest inValue = new get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_construction_stageRequest();
            // Fills in object_locations.
            inValue.object_locations = object_locations;
            // Returns the construction stage rows for member representatives.
            return ((IRfemModel)(this)).get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_construction_stage(inValue).value;
        }

        /// <summary>
        /// Explicit implementation for member representatives by design situation.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_design_situationResponse IRfemModel.get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_design_situation(get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_design_situationRequest request) {
            // Forwards the request unchanged.
            return base.Channel.get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_design_situation(request);
        }

        /// <remarks/>
        public results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_design_situation_row[] get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_design_situation(object_location[] object_locations) {
            // Builds the request for member representatives by design situation.
            get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_design_situationRequest inValue = new get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_design_situationRequest();
            // Stores the locations.
            inValue.object_locations = object_locations;
            // Returns the design situation rows.
            return ((IRfemModel)(this)).get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_design_situation(inValue).value;
        }

        /// <summary>
        /// Explicit implementation for member representatives by location.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_locationResponse IRfemModel.get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_location(get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_locationRequest request) {
            // Channel call for the location grouping.
            return base.Channel.get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_location(request);
        }

        /// <remarks/>
        public results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_location_row[] get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_location(object_location[] object_locations) {
            // Request message for member representatives by location.
            get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_locationRequest inValue = new get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_locationRequest();
            // Assigns the caller's array.
            inValue.object_locations = object_locations;
            // Returns the by-location rows.
            return ((IRfemModel)(this)).get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_location(inValue).value;
        }

        /// <summary>
        /// Explicit implementation for member representatives by material.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_materialResponse IRfemModel.get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_material(get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_materialRequest request) {
            // Forwards the material request over the channel.
            return base.Channel.get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_material(request);
        }

        /// <remarks/>
        public results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_material_row[] get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_material(object_location[] object_locations) {
            // Builds the request for member representatives by material.
            get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_materialRequest inValue = new get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_materialRequest();
            // Sets the locations field.
            inValue.object_locations = object_locations;
            // Returns the material rows.
            return ((IRfemModel)(this)).get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_material(inValue).value;
        }

        /// <summary>
        /// Explicit implementation for results grouped by member representative. In this set it
        /// takes the place of by-deep-beam and by-design-strip in the earlier sets.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_member_representativeResponse IRfemModel.get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_member_representative(get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_member_representativeRequest request) {
            // Channel forward for the by-member-representative grouping.
            return base.Channel.get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_member_representative(request);
        }

        /// <remarks/>
        public results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_member_representative_row[] get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_member_representative(object_location[] object_locations) {
            // Request for results grouped by member representative.
            get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_member_representativeRequest inValue = new get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_member_representativeRequest();
            // Stores the caller's locations.
            inValue.object_locations = object_locations;
            // Returns the by-member-representative rows.
            return ((IRfemModel)(this)).get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_member_representative(inValue).value;
        }

        /// <summary>
        /// Explicit implementation for member representatives by section.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_sectionResponse IRfemModel.get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_section(get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_sectionRequest request) {
            // Passes the section request to the channel.
            return base.Channel.get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_section(request);
        }

        /// <remarks/>
        public results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_section_row[] get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_section(object_location[] object_locations) {
            // Builds the member representative by-section request.
            get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_sectionRequest inValue = new get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_sectionRequest();
            // Fills in object_locations.
            inValue.object_locations = object_locations;
            // Returns the section rows for member representatives.
            return ((IRfemModel)(this)).get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_section(inValue).value;
        }

        /// <summary>
        /// Start of the member set representative groupings, beginning with construction stage.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_construction_stageResponse IRfemModel.get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_construction_stage(get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_construction_stageRequest request) {
            // Forwards the member set representative by construction stage request.
            return base.Channel.get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_construction_stage(request);
        }

        /// <remarks/>
        public results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_construction_stage_row[] get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_construction_stage(object_location[] object_locations) {
            // Request for member set representatives by construction stage.
            get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_construction_stageRequest inValue = new get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_construction_stageRequest();
            // Assigns the locations array.
            inValue.object_locations = object_locations;
            // Returns the construction stage rows.
            return ((IRfemModel)(this)).get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_construction_stage(inValue).value;
        }

        /// <summary>
        /// Explicit implementation for member set representatives by design situation.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_design_situationResponse IRfemModel.get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_design_situation(get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_design_situationRequest request) {
            // Channel pass-through for the design situation grouping.
            return base.Channel.get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_design_situation(request);
        }

        /// <remarks/>
        public results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_design_situation_row[] get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_design_situation(object_location[] object_locations) {
            // Builds the design situation request for member set representatives.
            get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_design_situationRequest inValue = new get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_design_situationRequest();
            // Stores the caller's locations.
            inValue.object_locations = object_locations;
            // Returns the design situation rows.
            return ((IRfemModel)(this)).get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_design_situation(inValue).value;
        }

        /// <summary>
        /// Explicit implementation for member set representatives by location.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_locationResponse IRfemModel.get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_location(get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_locationRequest request) {
            // Forwards the location request unchanged.
            return base.Channel.get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_location(request);
        }

        /// <remarks/>
        public results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_location_row[] get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_location(object_location[] object_locations) {
            // Request for member set representatives by location.
            get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_locationRequest inValue = new get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_locationRequest();
            // Sets object_locations.
            inValue.object_locations = object_locations;
            // Returns the by-location rows.
            return ((IRfemModel)(this)).get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_location(inValue).value;
        }

        /// <summary>
        /// Explicit implementation for member set representatives by material.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_materialResponse IRfemModel.get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_material(get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_materialRequest request) {
            // Channel call for the material grouping.
            return base.Channel.get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_material(request);
        }

        /// <remarks/>
        public results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_material_row[] get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_material(object_location[] object_locations) {
            // Builds the material request for member set representatives.
            get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_materialRequest inValue = new get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_materialRequest();
            // Assigns the caller's locations.
            inValue.object_locations = object_locations;
            // Returns the material rows.
            return ((IRfemModel)(this)).get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_material(inValue).value;
        }

        /// <summary>
        /// Explicit implementation for results grouped by member set representative.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_member_set_representativeResponse IRfemModel.get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_member_set_representative(get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_member_set_representativeRequest request) {
            // Forwards the by-member-set-representative request.
            return base.Channel.get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_member_set_representative(request);
        }

        /// <remarks/>
        public results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_member_set_representative_row[] get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_member_set_representative(object_location[] object_locations) {
            // Request for results grouped by member set representative.
            get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_member_set_representativeRequest inValue = new get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_member_set_representativeRequest();
            // Stores the locations array.
            inValue.object_locations = object_locations;
            // Returns the by-member-set-representative rows.
            return ((IRfemModel)(this)).get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_member_set_representative(inValue).value;
        }

        /// <summary>
        /// Explicit implementation for member set representatives by section. It can be called
        /// directly by casting the client to IRfemModel and passing a request message built by the
        /// caller.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_sectionResponse IRfemModel.get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_section(get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_sectionRequest request) {
            // Passes the section request to the channel, and any exception from the call goes back
            // to the caller.
            return base.Channel.get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_section(request);
        }
    }
}
