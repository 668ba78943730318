/*
 * Exposes the spectral-analysis result tables of the RFEM model service as synchronous WCF client
 * calls, with one pair of members per table for line releases, line connections and supports,
 * members, nodal releases, nodes, solids and the summary. Each public method packs its flat
 * arguments into a freshly built request message, passes it to the matching explicit IRfemModel
 * implementation, and returns the value array from the response. Those explicit implementations
 * forward the message to ClientBase's Channel, which is the one piece of state that all calls on
 * an instance share. No other state is kept, so the queries can be issued in any order while the
 * client is open.
 */
namespace Zennefen.WS.Rfem6.Model {
    public partial class RfemModelClient : System.ServiceModel.ClientBase<IRfemModel>, IRfemModel {

        /// <summary>
        /// Flat form of the line-release deformation query. Its four arguments are copied unchanged
        /// into a new request message and are interpreted only by the service. No argument is
        /// checked on the client side. An unknown loading number, a null location array or an
        /// unsupported envelope is accepted or rejected remotely, and a rejection reaches the
        /// caller as an exception thrown from the channel call.
        /// </summary>
        public spectral_analysis_line_releases_deformations_row[] get_results_for_spectral_analysis_line_releases_deformations(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            // Each call builds its own request object, so no message state lingers on the client
            // between queries.
            get_results_for_spectral_analysis_line_releases_deformationsRequest inValue = new get_results_for_spectral_analysis_line_releases_deformationsRequest();
            inValue.loading_type = loading_type;
            // For example, a loading_no of 3 is written into the request as 3. The int is sent
            // without a range check, so 0 or a negative number also goes to the service as given.
            inValue.loading_no = loading_no;
            // Only the array reference is stored, so the request serializes the caller's own array
            // instance during the call rather than a snapshot of it.
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            // The cast to IRfemModel is needed because the request-taking overload is an explicit
            // interface implementation, which can only be reached through an interface reference.
            // Without the cast the name resolves only to the public flat overloads, and a call
            // with a request argument would not compile.
            get_results_for_spectral_analysis_line_releases_deformationsResponse retVal = ((IRfemModel)(this)).get_results_for_spectral_analysis_line_releases_deformations(inValue);
            // The response wrapper is discarded. Its value array is returned exactly as
            // deserialized, and no copy, sorting or filtering is applied here.
            return retVal.value;
        }

        /// <summary>
        /// Explicit IRfemModel implementation for the line-release force table, forwarding the
        /// request message to the channel untouched. EditorBrowsable Advanced can hide this
        /// message-level form from IntelliSense lists, which steers callers to the flat overload
        /// that follows.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_line_releases_forcesResponse IRfemModel.get_results_for_spectral_analysis_line_releases_forces(get_results_for_spectral_analysis_line_releases_forcesRequest request) {
            // base.Channel is the channel proxy owned by this ClientBase instance. The call blocks
            // until the reply is deserialized, and communication errors or service faults
            // propagate as exceptions.
            return base.Channel.get_results_for_spectral_analysis_line_releases_forces(request);
        }

        /// <summary>
        /// Release-force counterpart of the deformation query above. The arguments fill a fresh
        /// request, the explicit member sends it, and the rows come back typed as
        /// spectral_analysis_line_releases_forces_row.
        /// </summary>
        public spectral_analysis_line_releases_forces_row[] get_results_for_spectral_analysis_line_releases_forces(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_line_releases_forcesRequest inValue = new get_results_for_spectral_analysis_line_releases_forcesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            // Routing through the interface instead of calling base.Channel directly keeps a
            // single send path per operation. Anything changed in the explicit member therefore
            // also applies to this overload.
            get_results_for_spectral_analysis_line_releases_forcesResponse retVal = ((IRfemModel)(this)).get_results_for_spectral_analysis_line_releases_forces(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the slab-wall connection table of lines. Like every explicit member
        /// here, it hands the message to the channel unchanged and is only callable through an
        /// IRfemModel reference.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_lines_slab_wall_connectionsResponse IRfemModel.get_results_for_spectral_analysis_lines_slab_wall_connections(get_results_for_spectral_analysis_lines_slab_wall_connectionsRequest request) {
            // The reply is passed back without inspection, and unwrapping its value field is left
            // to the flat overload below.
            return base.Channel.get_results_for_spectral_analysis_lines_slab_wall_connections(request);
        }

        /// <summary>
        /// Flat overload for slab-wall connections with the same four arguments as the line-release
        /// queries. Each parameter maps one to one onto a request field of the same name, so adding
        /// a parameter also means adding its field assignment in the body.
        /// </summary>
        public spectral_analysis_lines_slab_wall_connections_row[] get_results_for_spectral_analysis_lines_slab_wall_connections(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_lines_slab_wall_connectionsRequest inValue = new get_results_for_spectral_analysis_lines_slab_wall_connectionsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            // The interface cast dispatches to the explicit member above, which then sends the
            // request on the shared channel.
            get_results_for_spectral_analysis_lines_slab_wall_connectionsResponse retVal = ((IRfemModel)(this)).get_results_for_spectral_analysis_lines_slab_wall_connections(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for line support forces: the message goes in and the reply comes out
        /// with no client-side transformation.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_lines_support_forcesResponse IRfemModel.get_results_for_spectral_analysis_lines_support_forces(get_results_for_spectral_analysis_lines_support_forcesRequest request) {
            // Every invocation uses this client's one Channel. Once that channel is faulted, this
            // query and every other query on the instance fail until a new client is created.
            return base.Channel.get_results_for_spectral_analysis_lines_support_forces(request);
        }

        /// <summary>
        /// Flat overload returning line support-force rows. loading_type, loading_no,
        /// object_locations and envelope are all forwarded untouched.
        /// </summary>
        public spectral_analysis_lines_support_forces_row[] get_results_for_spectral_analysis_lines_support_forces(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_lines_support_forcesRequest inValue = new get_results_for_spectral_analysis_lines_support_forcesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            get_results_for_spectral_analysis_lines_support_forcesResponse retVal = ((IRfemModel)(this)).get_results_for_spectral_analysis_lines_support_forces(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for member contact forces. The request it forwards also carries an
        /// axes_type value, which the line queries above do not.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_members_contact_forcesResponse IRfemModel.get_results_for_spectral_analysis_members_contact_forces(get_results_for_spectral_analysis_members_contact_forcesRequest request) {
            // Synchronous channel call for contact forces, which blocks the calling thread until
            // the service replies.
            return base.Channel.get_results_for_spectral_analysis_members_contact_forces(request);
        }

        /// <summary>
        /// Five-argument overload. Besides the four shared arguments it takes an axes_type value,
        /// which is forwarded as the request's member_result_coordinate_system_type. In the
        /// parameter list that value sits before envelope, which matters when callers pass
        /// arguments by position.
        /// </summary>
        public spectral_analysis_members_contact_forces_row[] get_results_for_spectral_analysis_members_contact_forces(case_object_types loading_type, int loading_no, object_location[] object_locations, axes_type member_result_coordinate_system_type, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_members_contact_forcesRequest inValue = new get_results_for_spectral_analysis_members_contact_forcesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // This is the only field that sets this request apart from the four-argument pattern.
            // Leaving the assignment out would send whatever value the new request already holds
            // instead of the caller's choice.
            inValue.member_result_coordinate_system_type = member_result_coordinate_system_type;
            inValue.envelope = envelope;
            // Dispatches through the interface to the explicit contact-force member, which sends
            // the request over the shared channel.
            get_results_for_spectral_analysis_members_contact_forcesResponse retVal = ((IRfemModel)(this)).get_results_for_spectral_analysis_members_contact_forces(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for global member deformations. Its request has no axes field, unlike
        /// the local-deformation request further down.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_members_global_deformationsResponse IRfemModel.get_results_for_spectral_analysis_members_global_deformations(get_results_for_spectral_analysis_members_global_deformationsRequest request) {
            // Forwards to the channel without touching the message.
            return base.Channel.get_results_for_spectral_analysis_members_global_deformations(request);
        }

        /// <summary>
        /// Four-argument overload for global member deformations, whose rows come back as
        /// spectral_analysis_members_global_deformations_row.
        /// </summary>
        public spectral_analysis_members_global_deformations_row[] get_results_for_spectral_analysis_members_global_deformations(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_members_global_deformationsRequest inValue = new get_results_for_spectral_analysis_members_global_deformationsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            get_results_for_spectral_analysis_members_global_deformationsResponse retVal = ((IRfemModel)(this)).get_results_for_spectral_analysis_members_global_deformations(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for member hinge deformations, forwarding the message unchanged.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_members_hinge_deformationsResponse IRfemModel.get_results_for_spectral_analysis_members_hinge_deformations(get_results_for_spectral_analysis_members_hinge_deformationsRequest request) {
            // A fault raised by the service for this query propagates from here straight through
            // the flat overload to its caller.
            return base.Channel.get_results_for_spectral_analysis_members_hinge_deformations(request);
        }

        /// <summary>
        /// Hinge-deformation overload. As with every flat method here, the caller receives only the
        /// row array and never the response wrapper.
        /// </summary>
        public spectral_analysis_members_hinge_deformations_row[] get_results_for_spectral_analysis_members_hinge_deformations(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_members_hinge_deformationsRequest inValue = new get_results_for_spectral_analysis_members_hinge_deformationsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            get_results_for_spectral_analysis_members_hinge_deformationsResponse retVal = ((IRfemModel)(this)).get_results_for_spectral_analysis_members_hinge_deformations(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for member hinge forces.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_members_hinge_forcesResponse IRfemModel.get_results_for_spectral_analysis_members_hinge_forces(get_results_for_spectral_analysis_members_hinge_forcesRequest request) {
            return base.Channel.get_results_for_spectral_analysis_members_hinge_forces(request);
        }

        /// <summary>
        /// Hinge-force overload. It takes no axes argument, so its request carries only the four
        /// shared fields.
        /// </summary>
        public spectral_analysis_members_hinge_forces_row[] get_results_for_spectral_analysis_members_hinge_forces(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_members_hinge_forcesRequest inValue = new get_results_for_spectral_analysis_members_hinge_forcesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            get_results_for_spectral_analysis_members_hinge_forcesResponse retVal = ((IRfemModel)(this)).get_results_for_spectral_analysis_members_hinge_forces(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for member internal forces. Its request carries the axes value that the
        /// overload below sets.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_members_internal_forcesResponse IRfemModel.get_results_for_spectral_analysis_members_internal_forces(get_results_for_spectral_analysis_members_internal_forcesRequest request) {
            return base.Channel.get_results_for_spectral_analysis_members_internal_forces(request);
        }

        /// <summary>
        /// Five-argument internal-force overload. Its parameter order is loading type, loading
        /// number, locations, axes, envelope, the same as the contact-force query.
        /// </summary>
        public spectral_analysis_members_internal_forces_row[] get_results_for_spectral_analysis_members_internal_forces(case_object_types loading_type, int loading_no, object_location[] object_locations, axes_type member_result_coordinate_system_type, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_members_internal_forcesRequest inValue = new get_results_for_spectral_analysis_members_internal_forcesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // Copies the caller's axes_type into the request and does not check it against any
            // allowed set.
            inValue.member_result_coordinate_system_type = member_result_coordinate_system_type;
            inValue.envelope = envelope;
            // Sends the request through the explicit internal-force member and the shared channel.
            get_results_for_spectral_analysis_members_internal_forcesResponse retVal = ((IRfemModel)(this)).get_results_for_spectral_analysis_members_internal_forces(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for internal forces by member set, forwarding the request unchanged.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_members_internal_forces_by_member_setResponse IRfemModel.get_results_for_spectral_analysis_members_internal_forces_by_member_set(get_results_for_spectral_analysis_members_internal_forces_by_member_setRequest request) {
            return base.Channel.get_results_for_spectral_analysis_members_internal_forces_by_member_set(request);
        }

        /// <summary>
        /// Internal forces by member set. Its parameter list is identical to the plain
        /// internal-force overload, so switching between the two queries only needs a different
        /// method name.
        /// </summary>
        public spectral_analysis_members_internal_forces_by_member_set_row[] get_results_for_spectral_analysis_members_internal_forces_by_member_set(case_object_types loading_type, int loading_no, object_location[] object_locations, axes_type member_result_coordinate_system_type, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_members_internal_forces_by_member_setRequest inValue = new get_results_for_spectral_analysis_members_internal_forces_by_member_setRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // The axes value travels in this request exactly as it does in the plain
            // internal-force request.
            inValue.member_result_coordinate_system_type = member_result_coordinate_system_type;
            inValue.envelope = envelope;
            get_results_for_spectral_analysis_members_internal_forces_by_member_setResponse retVal = ((IRfemModel)(this)).get_results_for_spectral_analysis_members_internal_forces_by_member_set(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for internal forces by section.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_members_internal_forces_by_sectionResponse IRfemModel.get_results_for_spectral_analysis_members_internal_forces_by_section(get_results_for_spectral_analysis_members_internal_forces_by_sectionRequest request) {
            return base.Channel.get_results_for_spectral_analysis_members_internal_forces_by_section(request);
        }

        /// <summary>
        /// Internal forces by section, the third internal-force variant, with the same
        /// five-argument signature as the two above.
        /// </summary>
        public spectral_analysis_members_internal_forces_by_section_row[] get_results_for_spectral_analysis_members_internal_forces_by_section(case_object_types loading_type, int loading_no, object_location[] object_locations, axes_type member_result_coordinate_system_type, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_members_internal_forces_by_sectionRequest inValue = new get_results_for_spectral_analysis_members_internal_forces_by_sectionRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // As in the other internal-force variants, the axes choice is carried by
            // member_result_coordinate_system_type.
            inValue.member_result_coordinate_system_type = member_result_coordinate_system_type;
            inValue.envelope = envelope;
            get_results_for_spectral_analysis_members_internal_forces_by_sectionResponse retVal = ((IRfemModel)(this)).get_results_for_spectral_analysis_members_internal_forces_by_section(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for internal-force differences, whose request has no axes field.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_members_internal_forces_differencesResponse IRfemModel.get_results_for_spectral_analysis_members_internal_forces_differences(get_results_for_spectral_analysis_members_internal_forces_differencesRequest request) {
            return base.Channel.get_results_for_spectral_analysis_members_internal_forces_differences(request);
        }

        /// <summary>
        /// Differences overload. Unlike the three internal-force variants above, it takes four
        /// arguments, so no axes choice can be sent with this query.
        /// </summary>
        public spectral_analysis_members_internal_forces_differences_row[] get_results_for_spectral_analysis_members_internal_forces_differences(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_members_internal_forces_differencesRequest inValue = new get_results_for_spectral_analysis_members_internal_forces_differencesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            get_results_for_spectral_analysis_members_internal_forces_differencesResponse retVal = ((IRfemModel)(this)).get_results_for_spectral_analysis_members_internal_forces_differences(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for primary internal forces.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_members_internal_forces_primaryResponse IRfemModel.get_results_for_spectral_analysis_members_internal_forces_primary(get_results_for_spectral_analysis_members_internal_forces_primaryRequest request) {
            return base.Channel.get_results_for_spectral_analysis_members_internal_forces_primary(request);
        }

        /// <summary>
        /// Primary internal-force overload, which also takes no axes argument and returns
        /// spectral_analysis_members_internal_forces_primary_row entries.
        /// </summary>
        public spectral_analysis_members_internal_forces_primary_row[] get_results_for_spectral_analysis_members_internal_forces_primary(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_members_internal_forces_primaryRequest inValue = new get_results_for_spectral_analysis_members_internal_forces_primaryRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            get_results_for_spectral_analysis_members_internal_forces_primaryResponse retVal = ((IRfemModel)(this)).get_results_for_spectral_analysis_members_internal_forces_primary(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for local member deformations. Of the two member deformation queries,
        /// only this one's request carries an axes field.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_members_local_deformationsResponse IRfemModel.get_results_for_spectral_analysis_members_local_deformations(get_results_for_spectral_analysis_members_local_deformationsRequest request) {
            return base.Channel.get_results_for_spectral_analysis_members_local_deformations(request);
        }

        /// <summary>
        /// Local-deformation overload with five arguments. The axes value is the fourth parameter,
        /// matching the other member queries that take one.
        /// </summary>
        public spectral_analysis_members_local_deformations_row[] get_results_for_spectral_analysis_members_local_deformations(case_object_types loading_type, int loading_no, object_location[] object_locations, axes_type member_result_coordinate_system_type, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_members_local_deformationsRequest inValue = new get_results_for_spectral_analysis_members_local_deformationsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // Sets the axes field, which the global-deformation request does not have.
            inValue.member_result_coordinate_system_type = member_result_coordinate_system_type;
            inValue.envelope = envelope;
            get_results_for_spectral_analysis_members_local_deformationsResponse retVal = ((IRfemModel)(this)).get_results_for_spectral_analysis_members_local_deformations(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for local plastic deformation ratios of members.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_members_local_plastic_deformation_ratiosResponse IRfemModel.get_results_for_spectral_analysis_members_local_plastic_deformation_ratios(get_results_for_spectral_analysis_members_local_plastic_deformation_ratiosRequest request) {
            return base.Channel.get_results_for_spectral_analysis_members_local_plastic_deformation_ratios(request);
        }

        /// <summary>
        /// Plastic-ratio overload with the four shared arguments and no axes choice.
        /// </summary>
        public spectral_analysis_members_local_plastic_deformation_ratios_row[] get_results_for_spectral_analysis_members_local_plastic_deformation_ratios(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_members_local_plastic_deformation_ratiosRequest inValue = new get_results_for_spectral_analysis_members_local_plastic_deformation_ratiosRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            get_results_for_spectral_analysis_members_local_plastic_deformation_ratiosResponse retVal = ((IRfemModel)(this)).get_results_for_spectral_analysis_members_local_plastic_deformation_ratios(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for member strains.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_members_strainsResponse IRfemModel.get_results_for_spectral_analysis_members_strains(get_results_for_spectral_analysis_members_strainsRequest request) {
            return base.Channel.get_results_for_spectral_analysis_members_strains(request);
        }

        /// <summary>
        /// Strain overload, the last member query here that takes an axes_type argument.
        /// </summary>
        public spectral_analysis_members_strains_row[] get_results_for_spectral_analysis_members_strains(case_object_types loading_type, int loading_no, object_location[] object_locations, axes_type member_result_coordinate_system_type, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_members_strainsRequest inValue = new get_results_for_spectral_analysis_members_strainsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // The axes value is forwarded unchanged, as in the contact-force, internal-force and
            // local-deformation requests.
            inValue.member_result_coordinate_system_type = member_result_coordinate_system_type;
            inValue.envelope = envelope;
            get_results_for_spectral_analysis_members_strainsResponse retVal = ((IRfemModel)(this)).get_results_for_spectral_analysis_members_strains(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for nodal release deformations.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_nodal_release_deformationsResponse IRfemModel.get_results_for_spectral_analysis_nodal_release_deformations(get_results_for_spectral_analysis_nodal_release_deformationsRequest request) {
            return base.Channel.get_results_for_spectral_analysis_nodal_release_deformations(request);
        }

        /// <summary>
        /// Nodal release deformation overload, which returns
        /// spectral_analysis_nodal_release_deformations_row entries for the given loading.
        /// </summary>
        public spectral_analysis_nodal_release_deformations_row[] get_results_for_spectral_analysis_nodal_release_deformations(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_nodal_release_deformationsRequest inValue = new get_results_for_spectral_analysis_nodal_release_deformationsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            get_results_for_spectral_analysis_nodal_release_deformationsResponse retVal = ((IRfemModel)(this)).get_results_for_spectral_analysis_nodal_release_deformations(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for nodal release forces.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_nodal_release_forcesResponse IRfemModel.get_results_for_spectral_analysis_nodal_release_forces(get_results_for_spectral_analysis_nodal_release_forcesRequest request) {
            return base.Channel.get_results_for_spectral_analysis_nodal_release_forces(request);
        }

        /// <summary>
        /// Nodal release force overload. It takes the same four arguments as the deformation query
        /// above, so the two can be called with identical inputs.
        /// </summary>
        public spectral_analysis_nodal_release_forces_row[] get_results_for_spectral_analysis_nodal_release_forces(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_nodal_release_forcesRequest inValue = new get_results_for_spectral_analysis_nodal_release_forcesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            get_results_for_spectral_analysis_nodal_release_forcesResponse retVal = ((IRfemModel)(this)).get_results_for_spectral_analysis_nodal_release_forces(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for node deformations.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_nodes_deformationsResponse IRfemModel.get_results_for_spectral_analysis_nodes_deformations(get_results_for_spectral_analysis_nodes_deformationsRequest request) {
            return base.Channel.get_results_for_spectral_analysis_nodes_deformations(request);
        }

        /// <summary>
        /// Node-deformation overload. Its result rows are typed
        /// spectral_analysis_nodes_deformations_row.
        /// </summary>
        public spectral_analysis_nodes_deformations_row[] get_results_for_spectral_analysis_nodes_deformations(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_nodes_deformationsRequest inValue = new get_results_for_spectral_analysis_nodes_deformationsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            get_results_for_spectral_analysis_nodes_deformationsResponse retVal = ((IRfemModel)(this)).get_results_for_spectral_analysis_nodes_deformations(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for nodal pseudo-accelerations.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_nodes_pseudo_accelerationsResponse IRfemModel.get_results_for_spectral_analysis_nodes_pseudo_accelerations(get_results_for_spectral_analysis_nodes_pseudo_accelerationsRequest request) {
            return base.Channel.get_results_for_spectral_analysis_nodes_pseudo_accelerations(request);
        }

        /// <summary>
        /// Pseudo-acceleration overload. Its request is built field by field exactly like the
        /// node-deformation request.
        /// </summary>
        public spectral_analysis_nodes_pseudo_accelerations_row[] get_results_for_spectral_analysis_nodes_pseudo_accelerations(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_nodes_pseudo_accelerationsRequest inValue = new get_results_for_spectral_analysis_nodes_pseudo_accelerationsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            get_results_for_spectral_analysis_nodes_pseudo_accelerationsResponse retVal = ((IRfemModel)(this)).get_results_for_spectral_analysis_nodes_pseudo_accelerations(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for nodal pseudo-velocities.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_nodes_pseudo_velocitiesResponse IRfemModel.get_results_for_spectral_analysis_nodes_pseudo_velocities(get_results_for_spectral_analysis_nodes_pseudo_velocitiesRequest request) {
            return base.Channel.get_results_for_spectral_analysis_nodes_pseudo_velocities(request);
        }

        /// <summary>
        /// Pseudo-velocity overload, returning one array of
        /// spectral_analysis_nodes_pseudo_velocities_row from a single blocking round trip.
        /// </summary>
        public spectral_analysis_nodes_pseudo_velocities_row[] get_results_for_spectral_analysis_nodes_pseudo_velocities(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_nodes_pseudo_velocitiesRequest inValue = new get_results_for_spectral_analysis_nodes_pseudo_velocitiesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            get_results_for_spectral_analysis_nodes_pseudo_velocitiesResponse retVal = ((IRfemModel)(this)).get_results_for_spectral_analysis_nodes_pseudo_velocities(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for node support forces.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_nodes_support_forcesResponse IRfemModel.get_results_for_spectral_analysis_nodes_support_forces(get_results_for_spectral_analysis_nodes_support_forcesRequest request) {
            return base.Channel.get_results_for_spectral_analysis_nodes_support_forces(request);
        }

        /// <summary>
        /// Node support-force overload, the nodal counterpart of the line support-force query
        /// above, with the same four arguments.
        /// </summary>
        public spectral_analysis_nodes_support_forces_row[] get_results_for_spectral_analysis_nodes_support_forces(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_nodes_support_forcesRequest inValue = new get_results_for_spectral_analysis_nodes_support_forcesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            get_results_for_spectral_analysis_nodes_support_forcesResponse retVal = ((IRfemModel)(this)).get_results_for_spectral_analysis_nodes_support_forces(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for basic stresses in solids.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_solids_basic_stressesResponse IRfemModel.get_results_for_spectral_analysis_solids_basic_stresses(get_results_for_spectral_analysis_solids_basic_stressesRequest request) {
            return base.Channel.get_results_for_spectral_analysis_solids_basic_stresses(request);
        }

        /// <summary>
        /// Basic-stress overload for solids. Like every solid query here, it takes no axes
        /// argument.
        /// </summary>
        public spectral_analysis_solids_basic_stresses_row[] get_results_for_spectral_analysis_solids_basic_stresses(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_solids_basic_stressesRequest inValue = new get_results_for_spectral_analysis_solids_basic_stressesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            get_results_for_spectral_analysis_solids_basic_stressesResponse retVal = ((IRfemModel)(this)).get_results_for_spectral_analysis_solids_basic_stresses(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for basic total strains in solids.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_solids_basic_total_strainsResponse IRfemModel.get_results_for_spectral_analysis_solids_basic_total_strains(get_results_for_spectral_analysis_solids_basic_total_strainsRequest request) {
            return base.Channel.get_results_for_spectral_analysis_solids_basic_total_strains(request);
        }

        /// <summary>
        /// Basic total-strain overload, which returns
        /// spectral_analysis_solids_basic_total_strains_row entries.
        /// </summary>
        public spectral_analysis_solids_basic_total_strains_row[] get_results_for_spectral_analysis_solids_basic_total_strains(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_solids_basic_total_strainsRequest inValue = new get_results_for_spectral_analysis_solids_basic_total_strainsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            get_results_for_spectral_analysis_solids_basic_total_strainsResponse retVal = ((IRfemModel)(this)).get_results_for_spectral_analysis_solids_basic_total_strains(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for solid deformations.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_solids_deformationsResponse IRfemModel.get_results_for_spectral_analysis_solids_deformations(get_results_for_spectral_analysis_solids_deformationsRequest request) {
            return base.Channel.get_results_for_spectral_analysis_solids_deformations(request);
        }

        /// <summary>
        /// Solid-deformation overload, sending the four shared fields in a fresh request.
        /// </summary>
        public spectral_analysis_solids_deformations_row[] get_results_for_spectral_analysis_solids_deformations(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_solids_deformationsRequest inValue = new get_results_for_spectral_analysis_solids_deformationsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            get_results_for_spectral_analysis_solids_deformationsResponse retVal = ((IRfemModel)(this)).get_results_for_spectral_analysis_solids_deformations(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for equivalent stresses in solids.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_solids_equivalent_stressesResponse IRfemModel.get_results_for_spectral_analysis_solids_equivalent_stresses(get_results_for_spectral_analysis_solids_equivalent_stressesRequest request) {
            return base.Channel.get_results_for_spectral_analysis_solids_equivalent_stresses(request);
        }

        /// <summary>
        /// Equivalent-stress overload. Its arguments reach the service exactly as passed.
        /// </summary>
        public spectral_analysis_solids_equivalent_stresses_row[] get_results_for_spectral_analysis_solids_equivalent_stresses(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_solids_equivalent_stressesRequest inValue = new get_results_for_spectral_analysis_solids_equivalent_stressesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            get_results_for_spectral_analysis_solids_equivalent_stressesResponse retVal = ((IRfemModel)(this)).get_results_for_spectral_analysis_solids_equivalent_stresses(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for equivalent total strains in solids.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_solids_equivalent_total_strainsResponse IRfemModel.get_results_for_spectral_analysis_solids_equivalent_total_strains(get_results_for_spectral_analysis_solids_equivalent_total_strainsRequest request) {
            return base.Channel.get_results_for_spectral_analysis_solids_equivalent_total_strains(request);
        }

        /// <summary>
        /// Equivalent total-strain overload, built the same way as the equivalent-stress query with
        /// a separate request and row type.
        /// </summary>
        public spectral_analysis_solids_equivalent_total_strains_row[] get_results_for_spectral_analysis_solids_equivalent_total_strains(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_solids_equivalent_total_strainsRequest inValue = new get_results_for_spectral_analysis_solids_equivalent_total_strainsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            get_results_for_spectral_analysis_solids_equivalent_total_strainsResponse retVal = ((IRfemModel)(this)).get_results_for_spectral_analysis_solids_equivalent_total_strains(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for gas quantities in solids.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_solids_gas_quantitiesResponse IRfemModel.get_results_for_spectral_analysis_solids_gas_quantities(get_results_for_spectral_analysis_solids_gas_quantitiesRequest request) {
            return base.Channel.get_results_for_spectral_analysis_solids_gas_quantities(request);
        }

        /// <summary>
        /// Gas-quantity overload, returning spectral_analysis_solids_gas_quantities_row entries.
        /// </summary>
        public spectral_analysis_solids_gas_quantities_row[] get_results_for_spectral_analysis_solids_gas_quantities(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_solids_gas_quantitiesRequest inValue = new get_results_for_spectral_analysis_solids_gas_quantitiesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            get_results_for_spectral_analysis_solids_gas_quantitiesResponse retVal = ((IRfemModel)(this)).get_results_for_spectral_analysis_solids_gas_quantities(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for principal stresses in solids.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_solids_principal_stressesResponse IRfemModel.get_results_for_spectral_analysis_solids_principal_stresses(get_results_for_spectral_analysis_solids_principal_stressesRequest request) {
            return base.Channel.get_results_for_spectral_analysis_solids_principal_stresses(request);
        }

        /// <summary>
        /// Principal-stress overload, whose request and response types are specific to this table.
        /// </summary>
        public spectral_analysis_solids_principal_stresses_row[] get_results_for_spectral_analysis_solids_principal_stresses(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_solids_principal_stressesRequest inValue = new get_results_for_spectral_analysis_solids_principal_stressesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            get_results_for_spectral_analysis_solids_principal_stressesResponse retVal = ((IRfemModel)(this)).get_results_for_spectral_analysis_solids_principal_stresses(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for principal total strains in solids.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_solids_principal_total_strainsResponse IRfemModel.get_results_for_spectral_analysis_solids_principal_total_strains(get_results_for_spectral_analysis_solids_principal_total_strainsRequest request) {
            return base.Channel.get_results_for_spectral_analysis_solids_principal_total_strains(request);
        }

        /// <summary>
        /// Principal total-strain overload. Its four arguments match every other solid query here.
        /// </summary>
        public spectral_analysis_solids_principal_total_strains_row[] get_results_for_spectral_analysis_solids_principal_total_strains(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_solids_principal_total_strainsRequest inValue = new get_results_for_spectral_analysis_solids_principal_total_strainsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            get_results_for_spectral_analysis_solids_principal_total_strainsResponse retVal = ((IRfemModel)(this)).get_results_for_spectral_analysis_solids_principal_total_strains(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the spectral-analysis summary, forwarded to the channel like the
        /// per-object tables.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_spectral_analysis_summaryResponse IRfemModel.get_results_for_spectral_analysis_summary(get_results_for_spectral_analysis_summaryRequest request) {
            return base.Channel.get_results_for_spectral_analysis_summary(request);
        }

        /// <summary>
        /// Summary overload. It still takes object_locations and envelope and forwards them as
        /// given, leaving it to the service how they apply to a summary.
        /// </summary>
        public spectral_analysis_summary_row[] get_results_for_spectral_analysis_summary(case_object_types loading_type, int loading_no, object_location[] object_locations, spectral_analysis_envelope envelope) {
            get_results_for_spectral_analysis_summaryRequest inValue = new get_results_for_spectral_analysis_summaryRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            // The location array is stored by reference here too, so a null array is sent as null.
            inValue.object_locations = object_locations;
            inValue.envelope = envelope;
            get_results_for_spectral_analysis_summaryResponse retVal = ((IRfemModel)(this)).get_results_for_spectral_analysis_summary(inValue);
            // Returns the summary rows exactly as deserialized from the response's value field.
            return retVal.value;
        }
    }
}
