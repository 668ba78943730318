/*
 * Fetches time history analysis result tables from a remote model service, one operation for each
 * kind of result on members, nodal releases, nodes, solids, surfaces and the summary. Each
 * operation comes as a pair: a public method that takes loose arguments, and an explicit interface
 * member that takes a whole request message and passes it to the WCF channel held by ClientBase.
 * The public method packs its arguments into a new request object, calls the explicit member by
 * casting this to the service interface, and returns the array held in the response's value. No
 * state is kept between calls apart from the channel that ClientBase owns, so the operations need
 * no particular order, and each is a separate synchronous round trip.
 */
namespace Zennefen.WS.Rfem6.Model {
    public partial class RfemModelClient : System.ServiceModel.ClientBase<Zennefen.WS.Rfem6.Model.IRfemModel>, Zennefen.WS.Rfem6.Model.IRfemModel {
        /// <summary>
        /// Returns member internal force rows for the load case or combination chosen by
        /// loading_type and loading_no, restricted by object_locations and expressed in the axes
        /// chosen by member_result_coordinate_system_type. The four arguments go into a new
        /// request, the request goes through the interface member of the same name, and the
        /// response's value array comes back to the caller unchanged.
        /// </summary>
        public time_history_analysis_members_internal_forces_row[] get_results_for_time_history_analysis_members_internal_forces(case_object_types loading_type, int loading_no, object_location[] object_locations, axes_type member_result_coordinate_system_type) {
            // A new request is built on every call, so nothing from an earlier call can leak into
            // this one, and the caller never handles the message type.
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_members_internal_forcesRequest inValue= new Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_members_internal_forcesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            // The caller's array reference is stored, not copied, so changes made to it before the
            // call is sent would show up in the request.
            inValue.object_locations = object_locations;
            // This field is the one that separates the member methods taking an axes choice from
            // those that do not; the methods without that parameter fill only three fields.
            inValue.member_result_coordinate_system_type = member_result_coordinate_system_type;
            // The cast is needed because the request-taking member is implemented explicitly: it
            // is not visible on the class type, so calling it without the cast would not compile.
            // Faults and connection failures come out of this call as exceptions, so the return
            // line runs only after a response has arrived.
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_members_internal_forcesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_time_history_analysis_members_internal_forces(inValue);
            // The array is passed through with no filtering or checks, so an empty or null value
            // in the response reaches the caller as is; a null response object would throw a
            // NullReferenceException here.
            return retVal.value;
        }

        /// <summary>
        /// Explicit interface member that sends a prebuilt request to the ClientBase channel and
        /// returns the raw response message. The EditorBrowsable Advanced attribute keeps it out of
        /// default code completion, so callers are steered to the loose-argument method below.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_members_internal_forces_by_member_setResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_time_history_analysis_members_internal_forces_by_member_set(Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_members_internal_forces_by_member_setRequest request) {
            // The request is forwarded with no checks or copying. If the client was not opened
            // beforehand, ClientBase opens the channel on the first call made through it.
            return base.Channel.get_results_for_time_history_analysis_members_internal_forces_by_member_set(request);
        }
        
        /// <summary>
        /// Takes the same four parameters as the member internal forces method and packs them the
        /// same way, but calls the by_member_set operation and gets by_member_set rows back. For
        /// example, loading_no 5 and a two-element locations array give a request that holds 5 and
        /// that same array instance.
        /// </summary>
        public time_history_analysis_members_internal_forces_by_member_set_row[] get_results_for_time_history_analysis_members_internal_forces_by_member_set(case_object_types loading_type, int loading_no, object_location[] object_locations, axes_type member_result_coordinate_system_type) {
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_members_internal_forces_by_member_setRequest inValue= new Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_members_internal_forces_by_member_setRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.member_result_coordinate_system_type = member_result_coordinate_system_type;
            // The cast routes the call through the explicit member above, which is the only path
            // to the channel for this operation.
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_members_internal_forces_by_member_setResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_time_history_analysis_members_internal_forces_by_member_set(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the by_section operation; like the other explicit members it adds no
        /// logic of its own, so any change to how requests reach the service belongs at the channel
        /// level, not here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_members_internal_forces_by_sectionResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_time_history_analysis_members_internal_forces_by_section(Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_members_internal_forces_by_sectionRequest request) {
            return base.Channel.get_results_for_time_history_analysis_members_internal_forces_by_section(request);
        }
        
        /// <summary>
        /// Packs loading type, loading number, locations and axes choice into a by_section request
        /// and returns the response's value rows; its signature matches the by_member_set method,
        /// so only the method name picks the operation.
        /// </summary>
        public time_history_analysis_members_internal_forces_by_section_row[] get_results_for_time_history_analysis_members_internal_forces_by_section(case_object_types loading_type, int loading_no, object_location[] object_locations, axes_type member_result_coordinate_system_type) {
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_members_internal_forces_by_sectionRequest inValue= new Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_members_internal_forces_by_sectionRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.member_result_coordinate_system_type = member_result_coordinate_system_type;
            // One blocking round trip: the call returns only when the service has answered or the
            // channel has thrown.
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_members_internal_forces_by_sectionResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_time_history_analysis_members_internal_forces_by_section(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the differences operation, hidden from ordinary code completion by
        /// the Advanced attribute, and passing the request through to the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_members_internal_forces_differencesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_time_history_analysis_members_internal_forces_differences(Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_members_internal_forces_differencesRequest request) {
            return base.Channel.get_results_for_time_history_analysis_members_internal_forces_differences(request);
        }
        
        /// <summary>
        /// Returns member internal force difference rows for one load case or combination. It takes
        /// no coordinate-system argument, so only loading type, loading number and locations are
        /// written into the request.
        /// </summary>
        public time_history_analysis_members_internal_forces_differences_row[] get_results_for_time_history_analysis_members_internal_forces_differences(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_members_internal_forces_differencesRequest inValue= new Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_members_internal_forces_differencesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // The response object is used only for its value array; everything else in it is
            // dropped.
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_members_internal_forces_differencesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_time_history_analysis_members_internal_forces_differences(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the primary internal forces operation, forwarding the request to the
        /// channel with no checks or transformation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_members_internal_forces_primaryResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_time_history_analysis_members_internal_forces_primary(Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_members_internal_forces_primaryRequest request) {
            return base.Channel.get_results_for_time_history_analysis_members_internal_forces_primary(request);
        }
        
        /// <summary>
        /// Builds a primary internal forces request from three arguments, with no axes choice, and
        /// returns the rows from the response's value.
        /// </summary>
        public time_history_analysis_members_internal_forces_primary_row[] get_results_for_time_history_analysis_members_internal_forces_primary(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_members_internal_forces_primaryRequest inValue= new Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_members_internal_forces_primaryRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // Going through the interface cast keeps this path identical to calls made by code
            // that holds the client only as IRfemModel.
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_members_internal_forces_primaryResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_time_history_analysis_members_internal_forces_primary(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the member local deformations operation; it returns the whole
        /// response message, which the public method below unwraps.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_members_local_deformationsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_time_history_analysis_members_local_deformations(Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_members_local_deformationsRequest request) {
            return base.Channel.get_results_for_time_history_analysis_members_local_deformations(request);
        }
        
        /// <summary>
        /// Returns member local deformation rows. Like the internal forces, by_member_set,
        /// by_section, shape and strains methods, it also takes
        /// member_result_coordinate_system_type and copies it into the request.
        /// </summary>
        public time_history_analysis_members_local_deformations_row[] get_results_for_time_history_analysis_members_local_deformations(case_object_types loading_type, int loading_no, object_location[] object_locations, axes_type member_result_coordinate_system_type) {
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_members_local_deformationsRequest inValue= new Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_members_local_deformationsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // The axes choice is sent to the service as is; no default is filled in when the
            // caller passes the enum's zero value.
            inValue.member_result_coordinate_system_type = member_result_coordinate_system_type;
            // Any exception thrown by the channel propagates straight out, because none of these
            // methods catch anything.
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_members_local_deformationsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_time_history_analysis_members_local_deformations(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the local plastic deformation ratios operation, forwarding to the
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_members_local_plastic_deformation_ratiosResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_time_history_analysis_members_local_plastic_deformation_ratios(Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_members_local_plastic_deformation_ratiosRequest request) {
            return base.Channel.get_results_for_time_history_analysis_members_local_plastic_deformation_ratios(request);
        }
        
        /// <summary>
        /// Returns local plastic deformation ratio rows for the given case and locations. It takes
        /// no axes argument, so the request carries three fields.
        /// </summary>
        public time_history_analysis_members_local_plastic_deformation_ratios_row[] get_results_for_time_history_analysis_members_local_plastic_deformation_ratios(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_members_local_plastic_deformation_ratiosRequest inValue= new Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_members_local_plastic_deformation_ratiosRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_members_local_plastic_deformation_ratiosResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_time_history_analysis_members_local_plastic_deformation_ratios(inValue);
            // The value array goes back to the caller as delivered by the service, with no sorting
            // or filtering.
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the member shape operation, with the same pass-through behaviour as
        /// the other explicit members.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_members_shapeResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_time_history_analysis_members_shape(Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_members_shapeRequest request) {
            return base.Channel.get_results_for_time_history_analysis_members_shape(request);
        }
        
        /// <summary>
        /// Returns member shape rows, packing all four arguments including the axes choice. For
        /// example, a call with loading_no 2 and a null locations array builds a request whose
        /// object_locations is null; what the service then returns is decided remotely.
        /// </summary>
        public time_history_analysis_members_shape_row[] get_results_for_time_history_analysis_members_shape(case_object_types loading_type, int loading_no, object_location[] object_locations, axes_type member_result_coordinate_system_type) {
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_members_shapeRequest inValue= new Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_members_shapeRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.member_result_coordinate_system_type = member_result_coordinate_system_type;
            // The cast makes the call bind to the explicit member; without it the compiler would
            // find no member on the class that takes this request type.
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_members_shapeResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_time_history_analysis_members_shape(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the member strains operation, sending the request unchanged through
        /// the ClientBase channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_members_strainsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_time_history_analysis_members_strains(Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_members_strainsRequest request) {
            return base.Channel.get_results_for_time_history_analysis_members_strains(request);
        }
        
        /// <summary>
        /// Returns member strain rows for the chosen case, locations and axes choice, using the
        /// same four-field packing as the other member methods that take an axes argument.
        /// </summary>
        public time_history_analysis_members_strains_row[] get_results_for_time_history_analysis_members_strains(case_object_types loading_type, int loading_no, object_location[] object_locations, axes_type member_result_coordinate_system_type) {
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_members_strainsRequest inValue= new Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_members_strainsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            inValue.member_result_coordinate_system_type = member_result_coordinate_system_type;
            // A single synchronous service call; nothing is cached, so repeating the call with the
            // same arguments sends a new request each time.
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_members_strainsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_time_history_analysis_members_strains(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the nodal release deformations operation, hidden from default code
        /// completion and forwarding to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_nodal_release_deformationsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_time_history_analysis_nodal_release_deformations(Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_nodal_release_deformationsRequest request) {
            return base.Channel.get_results_for_time_history_analysis_nodal_release_deformations(request);
        }
        
        /// <summary>
        /// Returns nodal release deformation rows. The nodal release and node methods take no axes
        /// choice, so three fields are filled.
        /// </summary>
        public time_history_analysis_nodal_release_deformations_row[] get_results_for_time_history_analysis_nodal_release_deformations(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_nodal_release_deformationsRequest inValue= new Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_nodal_release_deformationsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            // The locations array is shared by reference with the caller until the request is
            // sent.
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_nodal_release_deformationsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_time_history_analysis_nodal_release_deformations(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the nodal release forces operation, returning the raw response
        /// message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_nodal_release_forcesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_time_history_analysis_nodal_release_forces(Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_nodal_release_forcesRequest request) {
            return base.Channel.get_results_for_time_history_analysis_nodal_release_forces(request);
        }
        
        /// <summary>
        /// Returns nodal release force rows by packing the case type, case number and locations
        /// into a new request and unwrapping the response's value.
        /// </summary>
        public time_history_analysis_nodal_release_forces_row[] get_results_for_time_history_analysis_nodal_release_forces(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_nodal_release_forcesRequest inValue= new Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_nodal_release_forcesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_nodal_release_forcesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_time_history_analysis_nodal_release_forces(inValue);
            // Only value is read from the response, so other data in the response message never
            // reaches the caller.
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the node accelerations operation, forwarding to the channel with no
        /// checks.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_nodes_accelerationsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_time_history_analysis_nodes_accelerations(Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_nodes_accelerationsRequest request) {
            return base.Channel.get_results_for_time_history_analysis_nodes_accelerations(request);
        }
        
        /// <summary>
        /// Returns node acceleration rows. For example, loading_no 7 and an empty locations array
        /// give a request carrying 7 and that empty array; which rows come back is up to the
        /// service.
        /// </summary>
        public time_history_analysis_nodes_accelerations_row[] get_results_for_time_history_analysis_nodes_accelerations(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_nodes_accelerationsRequest inValue= new Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_nodes_accelerationsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // The explicit member reached through this cast is the only place the channel is
            // touched for this operation.
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_nodes_accelerationsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_time_history_analysis_nodes_accelerations(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the node deformations operation, kept out of default code completion
        /// by the Advanced attribute.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_nodes_deformationsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_time_history_analysis_nodes_deformations(Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_nodes_deformationsRequest request) {
            return base.Channel.get_results_for_time_history_analysis_nodes_deformations(request);
        }
        
        /// <summary>
        /// Returns node deformation rows for one load case or combination and the given locations,
        /// using the three-field request shape.
        /// </summary>
        public time_history_analysis_nodes_deformations_row[] get_results_for_time_history_analysis_nodes_deformations(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_nodes_deformationsRequest inValue= new Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_nodes_deformationsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // Failures on the service side or on the connection surface here as exceptions, so the
            // caller never gets a partly filled array.
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_nodes_deformationsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_time_history_analysis_nodes_deformations(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the node support forces operation, passing the request to the
        /// channel as is.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_nodes_support_forcesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_time_history_analysis_nodes_support_forces(Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_nodes_support_forcesRequest request) {
            return base.Channel.get_results_for_time_history_analysis_nodes_support_forces(request);
        }
        
        /// <summary>
        /// Returns node support force rows. A separate method below asks for support forces that
        /// include foundation load, and the two differ only in the operation and row type they use.
        /// </summary>
        public time_history_analysis_nodes_support_forces_row[] get_results_for_time_history_analysis_nodes_support_forces(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_nodes_support_forcesRequest inValue= new Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_nodes_support_forcesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // Calls the support forces operation through the interface, so its result never mixes
            // with the foundation load variant.
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_nodes_support_forcesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_time_history_analysis_nodes_support_forces(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the support forces with foundation load operation, forwarding to the
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_nodes_support_forces_with_foundation_loadResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_time_history_analysis_nodes_support_forces_with_foundation_load(Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_nodes_support_forces_with_foundation_loadRequest request) {
            return base.Channel.get_results_for_time_history_analysis_nodes_support_forces_with_foundation_load(request);
        }
        
        /// <summary>
        /// Returns support force rows that include foundation load, built from the same three
        /// arguments as the plain support forces method.
        /// </summary>
        public time_history_analysis_nodes_support_forces_with_foundation_load_row[] get_results_for_time_history_analysis_nodes_support_forces_with_foundation_load(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_nodes_support_forces_with_foundation_loadRequest inValue= new Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_nodes_support_forces_with_foundation_loadRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // The request type matching this operation is sent; passing the plain support forces
            // request would call the other operation.
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_nodes_support_forces_with_foundation_loadResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_time_history_analysis_nodes_support_forces_with_foundation_load(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the node velocities operation, with no logic beyond the channel
        /// call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_nodes_velocitiesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_time_history_analysis_nodes_velocities(Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_nodes_velocitiesRequest request) {
            return base.Channel.get_results_for_time_history_analysis_nodes_velocities(request);
        }
        
        /// <summary>
        /// Returns node velocity rows for the chosen case and locations by filling three request
        /// fields and unwrapping value.
        /// </summary>
        public time_history_analysis_nodes_velocities_row[] get_results_for_time_history_analysis_nodes_velocities(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_nodes_velocitiesRequest inValue= new Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_nodes_velocitiesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // Each call opens no new client; every operation in this class shares the single
            // channel that ClientBase holds.
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_nodes_velocitiesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_time_history_analysis_nodes_velocities(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the solids basic plastic strains operation, forwarding unchanged to
        /// the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_basic_plastic_strainsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_time_history_analysis_solids_basic_plastic_strains(Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_basic_plastic_strainsRequest request) {
            return base.Channel.get_results_for_time_history_analysis_solids_basic_plastic_strains(request);
        }
        
        /// <summary>
        /// Returns solid basic plastic strain rows. None of the solid methods take an axes choice,
        /// so each one fills only loading type, loading number and locations.
        /// </summary>
        public time_history_analysis_solids_basic_plastic_strains_row[] get_results_for_time_history_analysis_solids_basic_plastic_strains(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_basic_plastic_strainsRequest inValue= new Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_basic_plastic_strainsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_basic_plastic_strainsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_time_history_analysis_solids_basic_plastic_strains(inValue);
            // The rows are returned exactly as received, so their order is set by the service.
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the solids basic stresses operation, hidden from default code
        /// completion.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_basic_stressesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_time_history_analysis_solids_basic_stresses(Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_basic_stressesRequest request) {
            return base.Channel.get_results_for_time_history_analysis_solids_basic_stresses(request);
        }
        
        /// <summary>
        /// Returns solid basic stress rows using the same three-field packing as the other solid
        /// methods.
        /// </summary>
        public time_history_analysis_solids_basic_stresses_row[] get_results_for_time_history_analysis_solids_basic_stresses(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_basic_stressesRequest inValue= new Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_basic_stressesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // The interface cast routes the call to the explicit member above rather than back to
            // this overload.
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_basic_stressesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_time_history_analysis_solids_basic_stresses(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the solids basic total strains operation, returning the raw
        /// response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_basic_total_strainsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_time_history_analysis_solids_basic_total_strains(Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_basic_total_strainsRequest request) {
            return base.Channel.get_results_for_time_history_analysis_solids_basic_total_strains(request);
        }
        
        /// <summary>
        /// Returns solid basic total strain rows for the chosen case and locations.
        /// </summary>
        public time_history_analysis_solids_basic_total_strains_row[] get_results_for_time_history_analysis_solids_basic_total_strains(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_basic_total_strainsRequest inValue= new Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_basic_total_strainsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // A synchronous call: control comes back only when the service has answered or an
            // exception is thrown.
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_basic_total_strainsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_time_history_analysis_solids_basic_total_strains(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the solids deformations operation, forwarding the request to the
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_deformationsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_time_history_analysis_solids_deformations(Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_deformationsRequest request) {
            return base.Channel.get_results_for_time_history_analysis_solids_deformations(request);
        }
        
        /// <summary>
        /// Returns solid deformation rows. For example, loading_type set to a combination value
        /// with loading_no 4 sends both values unchanged; the method does not check that such a
        /// case exists.
        /// </summary>
        public time_history_analysis_solids_deformations_row[] get_results_for_time_history_analysis_solids_deformations(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_deformationsRequest inValue= new Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_deformationsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // Checking that the case exists is left to the service; a missing case shows up as
            // whatever the service returns or throws.
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_deformationsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_time_history_analysis_solids_deformations(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the solids equivalent plastic strains operation, pass-through to the
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_equivalent_plastic_strainsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_time_history_analysis_solids_equivalent_plastic_strains(Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_equivalent_plastic_strainsRequest request) {
            return base.Channel.get_results_for_time_history_analysis_solids_equivalent_plastic_strains(request);
        }
        
        /// <summary>
        /// Returns solid equivalent plastic strain rows, built from three request fields and
        /// unwrapped from value.
        /// </summary>
        public time_history_analysis_solids_equivalent_plastic_strains_row[] get_results_for_time_history_analysis_solids_equivalent_plastic_strains(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_equivalent_plastic_strainsRequest inValue= new Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_equivalent_plastic_strainsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_equivalent_plastic_strainsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_time_history_analysis_solids_equivalent_plastic_strains(inValue);
            // Null or empty value arrays are handed back as they are, so callers must handle both.
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the solids equivalent stresses operation, hidden by the Advanced
        /// attribute.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_equivalent_stressesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_time_history_analysis_solids_equivalent_stresses(Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_equivalent_stressesRequest request) {
            return base.Channel.get_results_for_time_history_analysis_solids_equivalent_stresses(request);
        }
        
        /// <summary>
        /// Returns solid equivalent stress rows for one load case or combination and the given
        /// locations.
        /// </summary>
        public time_history_analysis_solids_equivalent_stresses_row[] get_results_for_time_history_analysis_solids_equivalent_stresses(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_equivalent_stressesRequest inValue= new Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_equivalent_stressesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_equivalent_stressesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_time_history_analysis_solids_equivalent_stresses(inValue);
            // The response message is dropped after value is read, so nothing is kept on the
            // client between calls.
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the solids equivalent total strains operation, forwarding to the
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_equivalent_total_strainsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_time_history_analysis_solids_equivalent_total_strains(Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_equivalent_total_strainsRequest request) {
            return base.Channel.get_results_for_time_history_analysis_solids_equivalent_total_strains(request);
        }
        
        /// <summary>
        /// Returns solid equivalent total strain rows using the three-field request shape shared by
        /// the solid methods.
        /// </summary>
        public time_history_analysis_solids_equivalent_total_strains_row[] get_results_for_time_history_analysis_solids_equivalent_total_strains(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_equivalent_total_strainsRequest inValue= new Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_equivalent_total_strainsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_equivalent_total_strainsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_time_history_analysis_solids_equivalent_total_strains(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the solids gas quantities operation, adding no logic to the channel
        /// call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_gas_quantitiesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_time_history_analysis_solids_gas_quantities(Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_gas_quantitiesRequest request) {
            return base.Channel.get_results_for_time_history_analysis_solids_gas_quantities(request);
        }
        
        /// <summary>
        /// Returns solid gas quantity rows for the chosen case and locations by packing three
        /// fields and unwrapping value.
        /// </summary>
        public time_history_analysis_solids_gas_quantities_row[] get_results_for_time_history_analysis_solids_gas_quantities(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_gas_quantitiesRequest inValue= new Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_gas_quantitiesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // As with every wrapper here, the call goes through the interface so that explicit
            // implementation and channel forwarding stay in one place.
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_gas_quantitiesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_time_history_analysis_solids_gas_quantities(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the solids principal plastic strains operation, forwarding
        /// unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_principal_plastic_strainsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_time_history_analysis_solids_principal_plastic_strains(Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_principal_plastic_strainsRequest request) {
            return base.Channel.get_results_for_time_history_analysis_solids_principal_plastic_strains(request);
        }
        
        /// <summary>
        /// Returns solid principal plastic strain rows. Each principal method pairs with a basic
        /// and an equivalent method for the same quantity, and they differ only in the operation
        /// called.
        /// </summary>
        public time_history_analysis_solids_principal_plastic_strains_row[] get_results_for_time_history_analysis_solids_principal_plastic_strains(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_principal_plastic_strainsRequest inValue= new Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_principal_plastic_strainsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_principal_plastic_strainsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_time_history_analysis_solids_principal_plastic_strains(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the solids principal stresses operation, returning the raw response
        /// message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_principal_stressesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_time_history_analysis_solids_principal_stresses(Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_principal_stressesRequest request) {
            return base.Channel.get_results_for_time_history_analysis_solids_principal_stresses(request);
        }
        
        /// <summary>
        /// Returns solid principal stress rows for the chosen case and locations.
        /// </summary>
        public time_history_analysis_solids_principal_stresses_row[] get_results_for_time_history_analysis_solids_principal_stresses(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_principal_stressesRequest inValue= new Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_principal_stressesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_principal_stressesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_time_history_analysis_solids_principal_stresses(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the solids principal total strains operation, passing the request to
        /// the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_principal_total_strainsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_time_history_analysis_solids_principal_total_strains(Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_principal_total_strainsRequest request) {
            return base.Channel.get_results_for_time_history_analysis_solids_principal_total_strains(request);
        }
        
        /// <summary>
        /// Returns solid principal total strain rows using the same three-argument packing as the
        /// other solid methods.
        /// </summary>
        public time_history_analysis_solids_principal_total_strains_row[] get_results_for_time_history_analysis_solids_principal_total_strains(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_principal_total_strainsRequest inValue= new Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_principal_total_strainsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_solids_principal_total_strainsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_time_history_analysis_solids_principal_total_strains(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the summary operation, forwarding its two-field request to the
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_summaryResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_time_history_analysis_summary(Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_summaryRequest request) {
            return base.Channel.get_results_for_time_history_analysis_summary(request);
        }
        
        /// <summary>
        /// Returns summary rows for a whole load case or combination. It is the only method here
        /// without a locations argument, so the request carries just loading_type and loading_no;
        /// for example, loading_no 1 sends only that number and the type.
        /// </summary>
        public time_history_analysis_summary_row[] get_results_for_time_history_analysis_summary(case_object_types loading_type, int loading_no) {
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_summaryRequest inValue= new Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_summaryRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            // Because no locations are sent, the rows describe the case as a whole rather than
            // chosen objects.
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_summaryResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_time_history_analysis_summary(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the surfaces basic internal forces operation, forwarding to the
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_surfaces_basic_internal_forcesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_time_history_analysis_surfaces_basic_internal_forces(Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_surfaces_basic_internal_forcesRequest request) {
            return base.Channel.get_results_for_time_history_analysis_surfaces_basic_internal_forces(request);
        }
        
        /// <summary>
        /// Returns surface basic internal force rows for the chosen case and locations, filling
        /// three request fields.
        /// </summary>
        public time_history_analysis_surfaces_basic_internal_forces_row[] get_results_for_time_history_analysis_surfaces_basic_internal_forces(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_surfaces_basic_internal_forcesRequest inValue= new Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_surfaces_basic_internal_forcesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_surfaces_basic_internal_forcesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_time_history_analysis_surfaces_basic_internal_forces(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the mesh nodes variant of surface basic internal forces, hidden from
        /// default code completion.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_surfaces_basic_internal_forces_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_time_history_analysis_surfaces_basic_internal_forces_mesh_nodes(Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_surfaces_basic_internal_forces_mesh_nodesRequest request) {
            return base.Channel.get_results_for_time_history_analysis_surfaces_basic_internal_forces_mesh_nodes(request);
        }
        
        /// <summary>
        /// Same arguments as the surface basic internal forces method, but calls the mesh nodes
        /// operation and returns mesh_nodes rows, so the only choice between the two is which
        /// method is called.
        /// </summary>
        public time_history_analysis_surfaces_basic_internal_forces_mesh_nodes_row[] get_results_for_time_history_analysis_surfaces_basic_internal_forces_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_surfaces_basic_internal_forces_mesh_nodesRequest inValue= new Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_surfaces_basic_internal_forces_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_surfaces_basic_internal_forces_mesh_nodesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_time_history_analysis_surfaces_basic_internal_forces_mesh_nodes(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the grid points variant of surface basic plastic strains, a plain
        /// pass-through to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_surfaces_basic_plastic_strains_grid_pointsResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_time_history_analysis_surfaces_basic_plastic_strains_grid_points(Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_surfaces_basic_plastic_strains_grid_pointsRequest request) {
            return base.Channel.get_results_for_time_history_analysis_surfaces_basic_plastic_strains_grid_points(request);
        }
        
        /// <summary>
        /// Returns surface basic plastic strain rows at grid points; the mesh nodes method below
        /// takes the same arguments and differs only in the operation it calls.
        /// </summary>
        public time_history_analysis_surfaces_basic_plastic_strains_grid_points_row[] get_results_for_time_history_analysis_surfaces_basic_plastic_strains_grid_points(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_surfaces_basic_plastic_strains_grid_pointsRequest inValue= new Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_surfaces_basic_plastic_strains_grid_pointsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_surfaces_basic_plastic_strains_grid_pointsResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_time_history_analysis_surfaces_basic_plastic_strains_grid_points(inValue);
            return retVal.value;
        }

        /// <summary>
        /// Explicit member for the mesh nodes variant of surface basic plastic strains, forwarding
        /// the request unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_surfaces_basic_plastic_strains_mesh_nodesResponse Zennefen.WS.Rfem6.Model.IRfemModel.get_results_for_time_history_analysis_surfaces_basic_plastic_strains_mesh_nodes(Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_surfaces_basic_plastic_strains_mesh_nodesRequest request) {
            return base.Channel.get_results_for_time_history_analysis_surfaces_basic_plastic_strains_mesh_nodes(request);
        }
        
        /// <summary>
        /// Returns surface basic plastic strain rows at mesh nodes by packing case type, case
        /// number and locations and unwrapping the response's value.
        /// </summary>
        public time_history_analysis_surfaces_basic_plastic_strains_mesh_nodes_row[] get_results_for_time_history_analysis_surfaces_basic_plastic_strains_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations) {
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_surfaces_basic_plastic_strains_mesh_nodesRequest inValue= new Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_surfaces_basic_plastic_strains_mesh_nodesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            Zennefen.WS.Rfem6.Model.get_results_for_time_history_analysis_surfaces_basic_plastic_strains_mesh_nodesResponse retVal = ((Zennefen.WS.Rfem6.Model.IRfemModel)(this)).get_results_for_time_history_analysis_surfaces_basic_plastic_strains_mesh_nodes(inValue);
            // The caller receives the service's array directly; there is no copy, so changes to it
            // affect only the caller's own data.
            return retVal.value;
        }
    }
}
