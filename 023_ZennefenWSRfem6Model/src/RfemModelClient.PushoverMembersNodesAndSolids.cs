#pragma warning disable 1591

namespace Zennefen.WS.Rfem6.Model {
    public partial class RfemModelClient : System.ServiceModel.ClientBase<IRfemModel>, IRfemModel {
        /// <summary>
        /// Public entry point for convergence diagram rows. The caller names the loading by
        /// loading_type and loading_no and passes object_locations along with them. The method
        /// returns only after the channel call completes, so it blocks the calling thread for the
        /// full round trip.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.pushover_analysis_convergence_diagrams_row[] get_results_for_pushover_analysis_convergence_diagrams(Zennefen.WS.Rfem6.Common.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            // A new request is allocated on every call, so nothing from an earlier query can carry
            // over into this one. The three assignments that follow set every field this wrapper
            // fills.
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_convergence_diagramsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_convergence_diagramsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            // object_locations is placed in the request as given, with no null or empty check
            // here. How a null or zero-length array is handled is decided on the far side of the
            // channel.
            inValue.object_locations = object_locations;
            // The cast is required because the request-based member is implemented explicitly, so
            // it can only be reached through an IRfemModel reference. Without the cast, a call
            // with a single request argument would not compile against this class's public
            // overloads.
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_convergence_diagramsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_pushover_analysis_convergence_diagrams(inValue);
            // The caller gets the row array held in the response's value member, not the response
            // message itself.
            return retVal.value;
        }

        /// <summary>
        /// EditorBrowsable Advanced hides this message-level member from the default member lists
        /// of editors that honour the attribute, which points callers toward the public wrapper. It
        /// has no effect at run time.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_line_hinges_deformationsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_pushover_analysis_line_hinges_deformations(Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_line_hinges_deformationsRequest request) {
            // The request goes unchanged to the channel proxy that ClientBase exposes. Transport
            // errors and service faults therefore come out of this line as exceptions, because no
            // member in this class catches or retries anything.
            return base.Channel.get_results_for_pushover_analysis_line_hinges_deformations(request);
        }

        /// <summary>
        /// For example, a call with loading_no 5 and a two-entry object_location array builds a
        /// request whose loading_no is 5 and whose object_locations is set from that array. It
        /// returns whatever row array the service places in the response's value.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.pushover_analysis_line_hinges_deformations_row[] get_results_for_pushover_analysis_line_hinges_deformations(Zennefen.WS.Rfem6.Common.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_line_hinges_deformationsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_line_hinges_deformationsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // The interface member called here fixes which response type pairs with this request
            // type. Renaming or retyping either one means changing the explicit member directly
            // above as well.
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_line_hinges_deformationsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_pushover_analysis_line_hinges_deformations(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Message-level member for line hinge forces. Within this file its only caller is the
        /// public overload that follows, which reaches it through the interface cast.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_line_hinges_forcesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_pushover_analysis_line_hinges_forces(Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_line_hinges_forcesRequest request) {
            // This is a thin forwarder that adds no logic. Any change to how line hinge force
            // requests travel belongs in the channel configuration, not here.
            return base.Channel.get_results_for_pushover_analysis_line_hinges_forces(request);
        }

        /// <summary>
        /// Same three-argument shape as the hinge deformation query. The difference is the request
        /// and row types, which tie this call to the line hinge forces operation of the service
        /// contract.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.pushover_analysis_line_hinges_forces_row[] get_results_for_pushover_analysis_line_hinges_forces(Zennefen.WS.Rfem6.Common.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_line_hinges_forcesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_line_hinges_forcesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // The explicit member runs synchronously, so retVal is only available after the
            // service has answered or the channel has thrown.
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_line_hinges_forcesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_pushover_analysis_line_hinges_forces(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit implementation for line release deformations. Because it is explicit, code that
        /// holds a RfemModelClient reference sees only the public wrapper unless it casts to
        /// IRfemModel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_line_releases_deformationsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_pushover_analysis_line_releases_deformations(Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_line_releases_deformationsRequest request) {
            // Hands the caller's request object straight to the channel, so any fields a caller
            // sets on the request are sent exactly as they were set.
            return base.Channel.get_results_for_pushover_analysis_line_releases_deformations(request);
        }

        /// <summary>
        /// Wrapper for line release deformations. loading_type is a case_object_types value from
        /// the Common namespace, while the row and request types come from the Model namespace.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.pushover_analysis_line_releases_deformations_row[] get_results_for_pushover_analysis_line_releases_deformations(Zennefen.WS.Rfem6.Common.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_line_releases_deformationsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_line_releases_deformationsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // Calling the explicit member through the interface, rather than base.Channel
            // directly, keeps every query on the same path, so a change made in the explicit
            // member applies to both entry points.
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_line_releases_deformationsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_pushover_analysis_line_releases_deformations(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Message-level counterpart for line release forces. Callers who already hold a populated
        /// request can call it through an IRfemModel reference and skip the argument copying.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_line_releases_forcesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_pushover_analysis_line_releases_forces(Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_line_releases_forcesRequest request) {
            // The response object returned here goes unaltered to whichever caller invoked the
            // interface member, whether that is the public wrapper or outside code.
            return base.Channel.get_results_for_pushover_analysis_line_releases_forces(request);
        }

        /// <summary>
        /// Line release forces take the same loading_type, loading_no and object_locations triple
        /// as the other line queries. None of them takes a coordinate system argument.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.pushover_analysis_line_releases_forces_row[] get_results_for_pushover_analysis_line_releases_forces(Zennefen.WS.Rfem6.Common.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_line_releases_forcesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_line_releases_forcesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            // The assignment order has no effect on the result, because the request is only sent
            // once the channel call below runs.
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_line_releases_forcesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_pushover_analysis_line_releases_forces(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for slab-wall connection results on lines. It is marked Advanced like
        /// the others so the simpler overload shows first in tooling.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_lines_slab_wall_connectionsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_pushover_analysis_lines_slab_wall_connections(Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_lines_slab_wall_connectionsRequest request) {
            // No argument validation happens before sending; a null request is passed to the
            // channel as it is.
            return base.Channel.get_results_for_pushover_analysis_lines_slab_wall_connections(request);
        }

        /// <summary>
        /// Returns slab-wall connection rows for lines. If the service sends back an empty array,
        /// the caller receives that empty array unchanged, since the value is returned without
        /// inspection.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.pushover_analysis_lines_slab_wall_connections_row[] get_results_for_pushover_analysis_lines_slab_wall_connections(Zennefen.WS.Rfem6.Common.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_lines_slab_wall_connectionsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_lines_slab_wall_connectionsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // retVal is read exactly once, for its value member, and is not kept after the method
            // returns.
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_lines_slab_wall_connectionsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_pushover_analysis_lines_slab_wall_connections(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Message-level member for line support forces, forwarding to the channel operation of the
        /// same name.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_lines_support_forcesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_pushover_analysis_lines_support_forces(Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_lines_support_forcesRequest request) {
            // Each forwarder calls the channel method whose name matches its own. A mismatch here
            // would silently send the request to a different service operation.
            return base.Channel.get_results_for_pushover_analysis_lines_support_forces(request);
        }

        /// <summary>
        /// Wrapper for line support forces. Like every wrapper in this file, it returns an array
        /// typed to its own row class, so results from different queries cannot be mixed up at
        /// compile time.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.pushover_analysis_lines_support_forces_row[] get_results_for_pushover_analysis_lines_support_forces(Zennefen.WS.Rfem6.Common.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_lines_support_forcesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_lines_support_forcesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_lines_support_forcesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_pushover_analysis_lines_support_forces(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for member contact forces. Its request type carries the extra coordinate
        /// system field that the public overload below fills in.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_contact_forcesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_pushover_analysis_members_contact_forces(Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_contact_forcesRequest request) {
            // Forwards the contact force request, including the coordinate system choice, to the
            // channel unchanged.
            return base.Channel.get_results_for_pushover_analysis_members_contact_forces(request);
        }

        /// <summary>
        /// Adds a fourth parameter, member_result_coordinate_system_type of type axes_type, beyond
        /// the loading and location arguments shared by the line and node queries. All four values
        /// go into the request before it is sent.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.pushover_analysis_members_contact_forces_row[] get_results_for_pushover_analysis_members_contact_forces(Zennefen.WS.Rfem6.Common.case_object_types loading_type, int loading_no, object_location[] object_locations, Zennefen.WS.Rfem6.Model.axes_type member_result_coordinate_system_type) {
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_contact_forcesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_contact_forcesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // This field must be set here because the request is created fresh and would otherwise
            // carry the default value of axes_type rather than the caller's choice.
            inValue.member_result_coordinate_system_type = member_result_coordinate_system_type;
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_contact_forcesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_pushover_analysis_members_contact_forces(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Message-level member for member global deformations. Unlike the contact force and
        /// internal force requests, its request is filled without a coordinate system field.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_global_deformationsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_pushover_analysis_members_global_deformations(Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_global_deformationsRequest request) {
            // The channel call runs on the caller's thread, so this member returns only when the
            // service reply arrives or an exception ends the call.
            return base.Channel.get_results_for_pushover_analysis_members_global_deformations(request);
        }

        /// <summary>
        /// Global member deformations take only the three shared arguments. A caller who wants to
        /// choose an axes_type cannot do so through this overload.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.pushover_analysis_members_global_deformations_row[] get_results_for_pushover_analysis_members_global_deformations(Zennefen.WS.Rfem6.Common.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_global_deformationsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_global_deformationsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_global_deformationsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_pushover_analysis_members_global_deformations(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for member hinge deformations. The public method below is the only
        /// caller of it in this file.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_hinge_deformationsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_pushover_analysis_members_hinge_deformations(Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_hinge_deformationsRequest request) {
            // The channel proxy from ClientBase serialises the request and deserialises the reply
            // into the response type this member returns.
            return base.Channel.get_results_for_pushover_analysis_members_hinge_deformations(request);
        }

        /// <summary>
        /// Hinge deformation rows for members. For example, loading_type and loading_no 2 with a
        /// single object_location entry produce one request carrying those three values, and the
        /// method returns the response's value array.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.pushover_analysis_members_hinge_deformations_row[] get_results_for_pushover_analysis_members_hinge_deformations(Zennefen.WS.Rfem6.Common.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_hinge_deformationsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_hinge_deformationsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_hinge_deformationsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_pushover_analysis_members_hinge_deformations(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Message-level member for member hinge forces, following the same forward-only pattern as
        /// the hinge deformation member above.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_hinge_forcesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_pushover_analysis_members_hinge_forces(Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_hinge_forcesRequest request) {
            // The returned response is whatever the channel produced; this member neither checks
            // nor transforms it.
            return base.Channel.get_results_for_pushover_analysis_members_hinge_forces(request);
        }

        /// <summary>
        /// Hinge force rows for members, queried with the three shared arguments and no coordinate
        /// system choice.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.pushover_analysis_members_hinge_forces_row[] get_results_for_pushover_analysis_members_hinge_forces(Zennefen.WS.Rfem6.Common.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_hinge_forcesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_hinge_forcesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_hinge_forcesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_pushover_analysis_members_hinge_forces(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for member internal forces. Its request carries
        /// member_result_coordinate_system_type in addition to the loading and location fields.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_internal_forcesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_pushover_analysis_members_internal_forces(Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_internal_forcesRequest request) {
            // A single round trip over the channel carries the full internal force request.
            return base.Channel.get_results_for_pushover_analysis_members_internal_forces(request);
        }

        /// <summary>
        /// Internal forces for members take a fourth argument,
        /// member_result_coordinate_system_type. The by_member_set and by_section variants below
        /// take the same four arguments, while the differences and primary variants take only
        /// three.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.pushover_analysis_members_internal_forces_row[] get_results_for_pushover_analysis_members_internal_forces(Zennefen.WS.Rfem6.Common.case_object_types loading_type, int loading_no, object_location[] object_locations, Zennefen.WS.Rfem6.Model.axes_type member_result_coordinate_system_type) {
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_internal_forcesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_internal_forcesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // Copying the axes_type choice is the only step that separates this wrapper from the
            // three-argument ones; leaving it out would send the type's default value.
            inValue.member_result_coordinate_system_type = member_result_coordinate_system_type;
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_internal_forcesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_pushover_analysis_members_internal_forces(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Message-level member for internal forces grouped by member set, kept as its own contract
        /// operation with its own request and response types.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_internal_forces_by_member_setResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_pushover_analysis_members_internal_forces_by_member_set(Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_internal_forces_by_member_setRequest request) {
            // Sends the by_member_set request through the inherited channel without any change.
            return base.Channel.get_results_for_pushover_analysis_members_internal_forces_by_member_set(request);
        }

        /// <summary>
        /// Same four arguments as the plain internal force query, but the result comes back as
        /// by_member_set rows, a distinct array type from the plain internal force rows.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.pushover_analysis_members_internal_forces_by_member_set_row[] get_results_for_pushover_analysis_members_internal_forces_by_member_set(Zennefen.WS.Rfem6.Common.case_object_types loading_type, int loading_no, object_location[] object_locations, Zennefen.WS.Rfem6.Model.axes_type member_result_coordinate_system_type) {
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_internal_forces_by_member_setRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_internal_forces_by_member_setRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // The coordinate system choice travels in the request, and this class does nothing
            // further with it.
            inValue.member_result_coordinate_system_type = member_result_coordinate_system_type;
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_internal_forces_by_member_setResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_pushover_analysis_members_internal_forces_by_member_set(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for internal forces by section. It is reachable without a cast only from
        /// code holding an IRfemModel reference.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_internal_forces_by_sectionResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_pushover_analysis_members_internal_forces_by_section(Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_internal_forces_by_sectionRequest request) {
            // The by_section request passes unchanged to the channel operation with the matching
            // name.
            return base.Channel.get_results_for_pushover_analysis_members_internal_forces_by_section(request);
        }

        /// <summary>
        /// Internal forces by section, with the axes_type argument forwarded alongside the loading
        /// and location arguments.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.pushover_analysis_members_internal_forces_by_section_row[] get_results_for_pushover_analysis_members_internal_forces_by_section(Zennefen.WS.Rfem6.Common.case_object_types loading_type, int loading_no, object_location[] object_locations, Zennefen.WS.Rfem6.Model.axes_type member_result_coordinate_system_type) {
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_internal_forces_by_sectionRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_internal_forces_by_sectionRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.member_result_coordinate_system_type = member_result_coordinate_system_type;
            // The interface cast routes through the explicit member above, so channel use stays in
            // one place for this operation.
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_internal_forces_by_sectionResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_pushover_analysis_members_internal_forces_by_section(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Message-level member for internal force differences. Its request has no coordinate
        /// system field set by the wrapper below.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_internal_forces_differencesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_pushover_analysis_members_internal_forces_differences(Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_internal_forces_differencesRequest request) {
            // Forwards the differences request and returns the channel's response object
            // unchanged.
            return base.Channel.get_results_for_pushover_analysis_members_internal_forces_differences(request);
        }

        /// <summary>
        /// Internal force differences take only the three shared arguments, even though the plain
        /// internal force query accepts an axes_type.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.pushover_analysis_members_internal_forces_differences_row[] get_results_for_pushover_analysis_members_internal_forces_differences(Zennefen.WS.Rfem6.Common.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_internal_forces_differencesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_internal_forces_differencesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_internal_forces_differencesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_pushover_analysis_members_internal_forces_differences(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for primary internal forces, following the same pass-through pattern.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_internal_forces_primaryResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_pushover_analysis_members_internal_forces_primary(Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_internal_forces_primaryRequest request) {
            // No state on this client is read or written here apart from the channel property
            // inherited from ClientBase.
            return base.Channel.get_results_for_pushover_analysis_members_internal_forces_primary(request);
        }

        /// <summary>
        /// Primary internal forces are requested with loading_type, loading_no and object_locations
        /// only.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.pushover_analysis_members_internal_forces_primary_row[] get_results_for_pushover_analysis_members_internal_forces_primary(Zennefen.WS.Rfem6.Common.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_internal_forces_primaryRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_internal_forces_primaryRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_internal_forces_primaryResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_pushover_analysis_members_internal_forces_primary(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Message-level member for member local deformations. The public overload below fills a
        /// coordinate system field in its request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_local_deformationsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_pushover_analysis_members_local_deformations(Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_local_deformationsRequest request) {
            // The local deformation request, including its axes_type field, reaches the channel
            // exactly as the wrapper built it.
            return base.Channel.get_results_for_pushover_analysis_members_local_deformations(request);
        }

        /// <summary>
        /// Local deformations take member_result_coordinate_system_type, whereas global
        /// deformations above do not. Pick the overload that matches the arguments the service
        /// operation expects.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.pushover_analysis_members_local_deformations_row[] get_results_for_pushover_analysis_members_local_deformations(Zennefen.WS.Rfem6.Common.case_object_types loading_type, int loading_no, object_location[] object_locations, Zennefen.WS.Rfem6.Model.axes_type member_result_coordinate_system_type) {
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_local_deformationsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_local_deformationsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.member_result_coordinate_system_type = member_result_coordinate_system_type;
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_local_deformationsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_pushover_analysis_members_local_deformations(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for local plastic deformation ratios of members.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_local_plastic_deformation_ratiosResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_pushover_analysis_members_local_plastic_deformation_ratios(Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_local_plastic_deformation_ratiosRequest request) {
            // The channel method name matches this member's name, so each request reaches its own
            // contract operation.
            return base.Channel.get_results_for_pushover_analysis_members_local_plastic_deformation_ratios(request);
        }

        /// <summary>
        /// Plastic deformation ratio rows are requested with the three shared arguments and no
        /// axes_type.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.pushover_analysis_members_local_plastic_deformation_ratios_row[] get_results_for_pushover_analysis_members_local_plastic_deformation_ratios(Zennefen.WS.Rfem6.Common.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_local_plastic_deformation_ratiosRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_local_plastic_deformation_ratiosRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_local_plastic_deformation_ratiosResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_pushover_analysis_members_local_plastic_deformation_ratios(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Message-level member for member shape results. Its request carries the coordinate system
        /// field.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_shapeResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_pushover_analysis_members_shape(Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_shapeRequest request) {
            // Returns the shape response straight from the channel; unwrapping is left to the
            // public overload.
            return base.Channel.get_results_for_pushover_analysis_members_shape(request);
        }

        /// <summary>
        /// Member shape rows take the fourth axes_type argument as well, so a caller picks the
        /// coordinate system per call rather than per client.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.pushover_analysis_members_shape_row[] get_results_for_pushover_analysis_members_shape(Zennefen.WS.Rfem6.Common.case_object_types loading_type, int loading_no, object_location[] object_locations, Zennefen.WS.Rfem6.Model.axes_type member_result_coordinate_system_type) {
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_shapeRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_shapeRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.member_result_coordinate_system_type = member_result_coordinate_system_type;
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_shapeResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_pushover_analysis_members_shape(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for member strains, the last member query in this file that carries a
        /// coordinate system field.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_strainsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_pushover_analysis_members_strains(Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_strainsRequest request) {
            // Forwards the strain request unchanged; exceptions thrown by the channel propagate to
            // the wrapper and from there to its caller.
            return base.Channel.get_results_for_pushover_analysis_members_strains(request);
        }

        /// <summary>
        /// Member strains take all four arguments, including member_result_coordinate_system_type,
        /// like the internal force and shape queries.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.pushover_analysis_members_strains_row[] get_results_for_pushover_analysis_members_strains(Zennefen.WS.Rfem6.Common.case_object_types loading_type, int loading_no, object_location[] object_locations, Zennefen.WS.Rfem6.Model.axes_type member_result_coordinate_system_type) {
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_strainsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_strainsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.member_result_coordinate_system_type = member_result_coordinate_system_type;
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_members_strainsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_pushover_analysis_members_strains(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Message-level member for nodal release deformations, where the node-related queries
        /// begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_nodal_release_deformationsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_pushover_analysis_nodal_release_deformations(Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_nodal_release_deformationsRequest request) {
            // Pure forwarding: the request passes through and the response comes back without
            // inspection.
            return base.Channel.get_results_for_pushover_analysis_nodal_release_deformations(request);
        }

        /// <summary>
        /// Nodal release deformations use only the three shared arguments. None of the node or
        /// solid queries in this file accepts an axes_type.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.pushover_analysis_nodal_release_deformations_row[] get_results_for_pushover_analysis_nodal_release_deformations(Zennefen.WS.Rfem6.Common.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_nodal_release_deformationsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_nodal_release_deformationsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_nodal_release_deformationsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_pushover_analysis_nodal_release_deformations(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for nodal release forces.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_nodal_release_forcesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_pushover_analysis_nodal_release_forces(Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_nodal_release_forcesRequest request) {
            // The channel call blocks until the reply arrives, and its response is returned as is.
            return base.Channel.get_results_for_pushover_analysis_nodal_release_forces(request);
        }

        /// <summary>
        /// Nodal release force rows for the given loading and object locations.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.pushover_analysis_nodal_release_forces_row[] get_results_for_pushover_analysis_nodal_release_forces(Zennefen.WS.Rfem6.Common.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_nodal_release_forcesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_nodal_release_forcesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_nodal_release_forcesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_pushover_analysis_nodal_release_forces(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Message-level member for node deformations, marked Advanced to keep it in the background
        /// in editors.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_nodes_deformationsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_pushover_analysis_nodes_deformations(Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_nodes_deformationsRequest request) {
            // Forwards the node deformation request through the channel that ClientBase manages.
            return base.Channel.get_results_for_pushover_analysis_nodes_deformations(request);
        }

        /// <summary>
        /// Node deformation rows. For example, loading_no 1 with an empty object_location array
        /// sends a request carrying that empty array, and whatever rows the service returns are
        /// passed back unfiltered.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.pushover_analysis_nodes_deformations_row[] get_results_for_pushover_analysis_nodes_deformations(Zennefen.WS.Rfem6.Common.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_nodes_deformationsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_nodes_deformationsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_nodes_deformationsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_pushover_analysis_nodes_deformations(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for node support forces.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_nodes_support_forcesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_pushover_analysis_nodes_support_forces(Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_nodes_support_forcesRequest request) {
            // The response passes back to the wrapper without any null check in this member.
            return base.Channel.get_results_for_pushover_analysis_nodes_support_forces(request);
        }

        /// <summary>
        /// Node support force rows for the chosen loading and object locations.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.pushover_analysis_nodes_support_forces_row[] get_results_for_pushover_analysis_nodes_support_forces(Zennefen.WS.Rfem6.Common.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_nodes_support_forcesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_nodes_support_forcesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_nodes_support_forcesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_pushover_analysis_nodes_support_forces(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Message-level member for node support forces with foundation load. It uses a separate
        /// request and response pair from the plain support force query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_nodes_support_forces_with_foundation_loadResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_pushover_analysis_nodes_support_forces_with_foundation_load(Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_nodes_support_forces_with_foundation_loadRequest request) {
            // Forwarded to its own channel operation, which is distinct from the plain node
            // support force operation above.
            return base.Channel.get_results_for_pushover_analysis_nodes_support_forces_with_foundation_load(request);
        }

        /// <summary>
        /// Same three arguments as the plain support force query, but returns the
        /// with_foundation_load row type, so the two results are typed apart.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.pushover_analysis_nodes_support_forces_with_foundation_load_row[] get_results_for_pushover_analysis_nodes_support_forces_with_foundation_load(Zennefen.WS.Rfem6.Common.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_nodes_support_forces_with_foundation_loadRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_nodes_support_forces_with_foundation_loadRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_nodes_support_forces_with_foundation_loadResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_pushover_analysis_nodes_support_forces_with_foundation_load(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for normalized lateral forces.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_normalized_lateral_forcesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_pushover_analysis_normalized_lateral_forces(Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_normalized_lateral_forcesRequest request) {
            // Sends the normalized lateral force request through the channel without change.
            return base.Channel.get_results_for_pushover_analysis_normalized_lateral_forces(request);
        }

        /// <summary>
        /// Normalized lateral force rows, requested with the same three-argument signature as the
        /// node queries.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.pushover_analysis_normalized_lateral_forces_row[] get_results_for_pushover_analysis_normalized_lateral_forces(Zennefen.WS.Rfem6.Common.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_normalized_lateral_forcesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_normalized_lateral_forcesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_normalized_lateral_forcesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_pushover_analysis_normalized_lateral_forces(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Message-level member for basic plastic strains in solids, where the solid queries begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_solids_basic_plastic_strainsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_pushover_analysis_solids_basic_plastic_strains(Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_solids_basic_plastic_strainsRequest request) {
            // Hands the solid plastic strain request to the channel unchanged.
            return base.Channel.get_results_for_pushover_analysis_solids_basic_plastic_strains(request);
        }

        /// <summary>
        /// Solid basic plastic strains take only the shared loading and location arguments.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.pushover_analysis_solids_basic_plastic_strains_row[] get_results_for_pushover_analysis_solids_basic_plastic_strains(Zennefen.WS.Rfem6.Common.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_solids_basic_plastic_strainsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_solids_basic_plastic_strainsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_solids_basic_plastic_strainsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_pushover_analysis_solids_basic_plastic_strains(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for basic stresses in solids.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_solids_basic_stressesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_pushover_analysis_solids_basic_stresses(Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_solids_basic_stressesRequest request) {
            // Forwards the basic stress request; any fault the service raises reaches the caller
            // as an exception.
            return base.Channel.get_results_for_pushover_analysis_solids_basic_stresses(request);
        }

        /// <summary>
        /// Basic stress rows for solids under the chosen loading.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.pushover_analysis_solids_basic_stresses_row[] get_results_for_pushover_analysis_solids_basic_stresses(Zennefen.WS.Rfem6.Common.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_solids_basic_stressesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_solids_basic_stressesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_solids_basic_stressesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_pushover_analysis_solids_basic_stresses(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Message-level member for basic total strains in solids, distinct from the basic plastic
        /// strain operation above.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_solids_basic_total_strainsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_pushover_analysis_solids_basic_total_strains(Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_solids_basic_total_strainsRequest request) {
            // Forwarded unchanged to the total strain channel operation.
            return base.Channel.get_results_for_pushover_analysis_solids_basic_total_strains(request);
        }

        /// <summary>
        /// Basic total strain rows for solids, keyed by loading_type and loading_no, with
        /// object_locations passed along.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.pushover_analysis_solids_basic_total_strains_row[] get_results_for_pushover_analysis_solids_basic_total_strains(Zennefen.WS.Rfem6.Common.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_solids_basic_total_strainsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_solids_basic_total_strainsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_solids_basic_total_strainsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_pushover_analysis_solids_basic_total_strains(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for solid deformations.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_solids_deformationsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_pushover_analysis_solids_deformations(Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_solids_deformationsRequest request) {
            // Sends the solid deformation request straight through the inherited channel.
            return base.Channel.get_results_for_pushover_analysis_solids_deformations(request);
        }

        /// <summary>
        /// Solid deformation rows, built from a fresh request on each call.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.pushover_analysis_solids_deformations_row[] get_results_for_pushover_analysis_solids_deformations(Zennefen.WS.Rfem6.Common.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_solids_deformationsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_solids_deformationsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_solids_deformationsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_pushover_analysis_solids_deformations(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Message-level member for equivalent plastic strains in solids, separate from the basic
        /// plastic strain query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_solids_equivalent_plastic_strainsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_pushover_analysis_solids_equivalent_plastic_strains(Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_solids_equivalent_plastic_strainsRequest request) {
            // Passes the equivalent plastic strain request to the channel and returns its
            // response.
            return base.Channel.get_results_for_pushover_analysis_solids_equivalent_plastic_strains(request);
        }

        /// <summary>
        /// Equivalent plastic strain rows for solids, requested with the three shared arguments.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.pushover_analysis_solids_equivalent_plastic_strains_row[] get_results_for_pushover_analysis_solids_equivalent_plastic_strains(Zennefen.WS.Rfem6.Common.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_solids_equivalent_plastic_strainsRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_solids_equivalent_plastic_strainsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_solids_equivalent_plastic_strainsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_pushover_analysis_solids_equivalent_plastic_strains(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for equivalent stresses in solids.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_solids_equivalent_stressesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_pushover_analysis_solids_equivalent_stresses(Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_solids_equivalent_stressesRequest request) {
            // Forwards the equivalent stress request without modification.
            return base.Channel.get_results_for_pushover_analysis_solids_equivalent_stresses(request);
        }

        /// <summary>
        /// Equivalent stress rows for solids under the selected loading.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.pushover_analysis_solids_equivalent_stresses_row[] get_results_for_pushover_analysis_solids_equivalent_stresses(Zennefen.WS.Rfem6.Common.case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_solids_equivalent_stressesRequest inValue = new Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_solids_equivalent_stressesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_solids_equivalent_stressesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_pushover_analysis_solids_equivalent_stresses(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for equivalent total strains in solids. It can be called with a prepared
        /// request through an IRfemModel reference.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_solids_equivalent_total_strainsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_pushover_analysis_solids_equivalent_total_strains(Zennefen.WS.Rfem6.Model.get_results_for_pushover_analysis_solids_equivalent_total_strainsRequest request) {
            // Forwards the equivalent total strain request unchanged to the matching channel
            // operation.
            return base.Channel.get_results_for_pushover_analysis_solids_equivalent_total_strains(request);
        }
    }
}
#pragma warning restore 1591
