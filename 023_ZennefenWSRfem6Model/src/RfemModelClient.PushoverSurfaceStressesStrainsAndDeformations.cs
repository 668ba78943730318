/*
 * Exposes the remote model service's pushover-analysis result queries for surfaces as methods on
 * the client. The queries cover equivalent stresses, equivalent plastic and total strains, maximum
 * strains, and global and local deformations. Most queries come as a pair: a public method that
 * takes a loading type, a loading number and an object_location array, and an explicit IRfemModel
 * member that takes a prepared request object. The public method packs its three arguments into a
 * new request, calls the matching request-taking member through an IRfemModel cast, and returns
 * the row array in the response's value member. The explicit member forwards the request to the
 * Channel inherited from ClientBase<IRfemModel>. These members keep no state of their own, so the
 * only state shared across calls is the channel held by the base class.
 */
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ServiceModel;

namespace Zennefen.WS.Rfem6.Model
{
	public partial class RfemModelClient : ClientBase<IRfemModel>, IRfemModel
	{
		#region Auto-generated code

		/// <summary>
		/// Returns the rankine plastic-strain rows at grid points for one loading, which is picked
		/// by loading_type together with loading_no; object_locations narrows which objects are
		/// read. None of the three arguments is checked here, so an unknown loading number or a
		/// null array is placed in the request as given, and any rejection comes back from the
		/// remote call rather than from this method.
		/// </summary>
		public pushover_analysis_surfaces_equivalent_plastic_strains_rankine_grid_points_row[] get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_rankine_grid_points(case_object_types loading_type, int loading_no, object_location[] object_locations)
		{
			// A new request object is built on every call, so calls made one after another never
			// see each other's arguments; the one thing they share is the channel in the base
			// class.
			get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_rankine_grid_pointsRequest request = new get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_rankine_grid_pointsRequest();
			request.loading_type = loading_type;
			request.loading_no = loading_no;
			request.object_locations = object_locations;
			// The cast to IRfemModel is required because the request-taking overload is an
			// explicit interface implementation; without the cast the call does not compile, since
			// such members cannot be reached by name on the class. If the response came back null,
			// reading value would throw NullReferenceException here.
			return ((IRfemModel)this).get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_rankine_grid_points(request).value;
		}

		/// <summary>
		/// EditorBrowsableState.Advanced only hides this request-level overload from default editor
		/// member lists, which steers callers to the three-argument form; it changes nothing at run
		/// time. The body hands the caller's request object to Channel, the proxy set up by
		/// ClientBase&lt;IRfemModel&gt;, and returns the whole response wrapper rather than just
		/// its rows.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_rankine_mesh_nodesResponse IRfemModel.get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_rankine_mesh_nodes(get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_rankine_mesh_nodesRequest request)
		{
			// Exceptions raised by the channel, such as communication faults or timeouts, are not
			// caught here or in the public wrapper, so they reach the caller unchanged.
			return Channel.get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_rankine_mesh_nodes(request);
		}

		/// <summary>
		/// Has the same three-argument contract as the grid-point query above, but uses the
		/// mesh-node request, response and row types. The compiler therefore keeps mesh-node rows
		/// and grid-point rows apart, and which points each row refers to is decided by the
		/// service.
		/// </summary>
		public pushover_analysis_surfaces_equivalent_plastic_strains_rankine_mesh_nodes_row[] get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_rankine_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations)
		{
			// Fields are set one by one on a default-constructed request; their order does not
			// matter, because nothing is sent until the interface call on the last line of the
			// method.
			get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_rankine_mesh_nodesRequest request = new get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_rankine_mesh_nodesRequest();
			request.loading_type = loading_type;
			request.loading_no = loading_no;
			request.object_locations = object_locations;
			// The response wrapper is dropped once value is read; code that needs the wrapper
			// itself has to call the request overload through an IRfemModel-typed reference.
			return ((IRfemModel)this).get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_rankine_mesh_nodes(request).value;
		}

		/// <summary>
		/// Request-level entry point for tresca plastic strains at grid points. As an explicit
		/// implementation it is reachable only through an IRfemModel reference, for example by
		/// casting the client, which is exactly what the public overload below does.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_tresca_grid_pointsResponse IRfemModel.get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_tresca_grid_points(get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_tresca_grid_pointsRequest request)
		{
			// Channel is read afresh on each call rather than being kept in a field here, so the
			// call always uses whichever channel the base class holds at that moment.
			return Channel.get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_tresca_grid_points(request);
		}

		/// <summary>
		/// Example: a call with some loading_type, loading_no 3 and two object_location entries
		/// builds one request carrying exactly those values and returns whatever rows the service
		/// sends for that loading. An empty locations array, or an empty rows array coming back, is
		/// passed along without special handling in this method.
		/// </summary>
		public pushover_analysis_surfaces_equivalent_plastic_strains_tresca_grid_points_row[] get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_tresca_grid_points(case_object_types loading_type, int loading_no, object_location[] object_locations)
		{
			get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_tresca_grid_pointsRequest request = new get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_tresca_grid_pointsRequest();
			request.loading_type = loading_type;
			request.loading_no = loading_no;
			request.object_locations = object_locations;
			// This is a blocking call: the method does not return until the channel delivers the
			// service's response or raises an exception, and this file offers no asynchronous
			// form.
			return ((IRfemModel)this).get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_tresca_grid_points(request).value;
		}

		/// <summary>
		/// Forwards tresca plastic-strain requests for mesh nodes; the request object is passed on
		/// as received, so any field the caller left at its default is sent that way.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_tresca_mesh_nodesResponse IRfemModel.get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_tresca_mesh_nodes(get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_tresca_mesh_nodesRequest request)
		{
			return Channel.get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_tresca_mesh_nodes(request);
		}

		/// <summary>
		/// Convenience form of the tresca mesh-node query. Its three parameters map one to one onto
		/// the request's loading_type, loading_no and object_locations fields, and the method adds
		/// no defaults or validation of its own.
		/// </summary>
		public pushover_analysis_surfaces_equivalent_plastic_strains_tresca_mesh_nodes_row[] get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_tresca_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations)
		{
			get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_tresca_mesh_nodesRequest request = new get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_tresca_mesh_nodesRequest();
			request.loading_type = loading_type;
			request.loading_no = loading_no;
			request.object_locations = object_locations;
			// Returns the response's value member directly; if value is null, callers get null
			// rather than an empty array, because no substitution happens here.
			return ((IRfemModel)this).get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_tresca_mesh_nodes(request).value;
		}

		/// <summary>
		/// Stress queries come in a plain form and a _mesh_nodes form, with no _grid_points suffix
		/// on the plain one. The request, response and row type names follow the operation name
		/// exactly, so renaming one part of a pair means changing all of its types and both members
		/// together.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		get_results_for_pushover_analysis_surfaces_equivalent_stresses_bachResponse IRfemModel.get_results_for_pushover_analysis_surfaces_equivalent_stresses_bach(get_results_for_pushover_analysis_surfaces_equivalent_stresses_bachRequest request)
		{
			return Channel.get_results_for_pushover_analysis_surfaces_equivalent_stresses_bach(request);
		}

		/// <summary>
		/// Returns bach equivalent-stress rows for the selected loading. The flow is the same as
		/// for the strain queries: build the request, call through the interface cast, and unwrap
		/// value.
		/// </summary>
		public pushover_analysis_surfaces_equivalent_stresses_bach_row[] get_results_for_pushover_analysis_surfaces_equivalent_stresses_bach(case_object_types loading_type, int loading_no, object_location[] object_locations)
		{
			get_results_for_pushover_analysis_surfaces_equivalent_stresses_bachRequest request = new get_results_for_pushover_analysis_surfaces_equivalent_stresses_bachRequest();
			request.loading_type = loading_type;
			request.loading_no = loading_no;
			request.object_locations = object_locations;
			// Within a single call, the request built above is the only object handed down; the
			// channel receives this instance and nothing else.
			return ((IRfemModel)this).get_results_for_pushover_analysis_surfaces_equivalent_stresses_bach(request).value;
		}

		/// <summary>
		/// Mesh-node variant of the bach stress query at the request level; like every explicit
		/// member in this file, it returns the channel's response without inspecting it.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		get_results_for_pushover_analysis_surfaces_equivalent_stresses_bach_mesh_nodesResponse IRfemModel.get_results_for_pushover_analysis_surfaces_equivalent_stresses_bach_mesh_nodes(get_results_for_pushover_analysis_surfaces_equivalent_stresses_bach_mesh_nodesRequest request)
		{
			return Channel.get_results_for_pushover_analysis_surfaces_equivalent_stresses_bach_mesh_nodes(request);
		}

		/// <summary>
		/// Gives bach stress rows at mesh nodes; the arguments and result handling match the plain
		/// bach query, and only the request and row types differ.
		/// </summary>
		public pushover_analysis_surfaces_equivalent_stresses_bach_mesh_nodes_row[] get_results_for_pushover_analysis_surfaces_equivalent_stresses_bach_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations)
		{
			get_results_for_pushover_analysis_surfaces_equivalent_stresses_bach_mesh_nodesRequest request = new get_results_for_pushover_analysis_surfaces_equivalent_stresses_bach_mesh_nodesRequest();
			request.loading_type = loading_type;
			request.loading_no = loading_no;
			request.object_locations = object_locations;
			return ((IRfemModel)this).get_results_for_pushover_analysis_surfaces_equivalent_stresses_bach_mesh_nodes(request).value;
		}

		/// <summary>
		/// Request-level mises equivalent-stress query, forwarded directly to Channel; any failure
		/// in serialising the request or the reply surfaces from this call.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		get_results_for_pushover_analysis_surfaces_equivalent_stresses_misesResponse IRfemModel.get_results_for_pushover_analysis_surfaces_equivalent_stresses_mises(get_results_for_pushover_analysis_surfaces_equivalent_stresses_misesRequest request)
		{
			return Channel.get_results_for_pushover_analysis_surfaces_equivalent_stresses_mises(request);
		}

		/// <summary>
		/// Returns mises equivalent-stress rows for the given loading and locations. Because the
		/// wrapper holds no state, repeating the call with the same arguments performs a new remote
		/// request each time rather than reusing earlier rows.
		/// </summary>
		public pushover_analysis_surfaces_equivalent_stresses_mises_row[] get_results_for_pushover_analysis_surfaces_equivalent_stresses_mises(case_object_types loading_type, int loading_no, object_location[] object_locations)
		{
			get_results_for_pushover_analysis_surfaces_equivalent_stresses_misesRequest request = new get_results_for_pushover_analysis_surfaces_equivalent_stresses_misesRequest();
			request.loading_type = loading_type;
			request.loading_no = loading_no;
			request.object_locations = object_locations;
			return ((IRfemModel)this).get_results_for_pushover_analysis_surfaces_equivalent_stresses_mises(request).value;
		}

		/// <summary>
		/// Forwards the mises mesh-node request; hidden from default member lists by
		/// EditorBrowsable in the same way as the other request-level members.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		get_results_for_pushover_analysis_surfaces_equivalent_stresses_mises_mesh_nodesResponse IRfemModel.get_results_for_pushover_analysis_surfaces_equivalent_stresses_mises_mesh_nodes(get_results_for_pushover_analysis_surfaces_equivalent_stresses_mises_mesh_nodesRequest request)
		{
			return Channel.get_results_for_pushover_analysis_surfaces_equivalent_stresses_mises_mesh_nodes(request);
		}

		/// <summary>
		/// Gives mises stress rows at mesh nodes. The loading is identified by the pair
		/// loading_type and loading_no, so the same loading_no combined with a different
		/// loading_type selects a different loading.
		/// </summary>
		public pushover_analysis_surfaces_equivalent_stresses_mises_mesh_nodes_row[] get_results_for_pushover_analysis_surfaces_equivalent_stresses_mises_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations)
		{
			get_results_for_pushover_analysis_surfaces_equivalent_stresses_mises_mesh_nodesRequest request = new get_results_for_pushover_analysis_surfaces_equivalent_stresses_mises_mesh_nodesRequest();
			request.loading_type = loading_type;
			request.loading_no = loading_no;
			request.object_locations = object_locations;
			return ((IRfemModel)this).get_results_for_pushover_analysis_surfaces_equivalent_stresses_mises_mesh_nodes(request).value;
		}

		/// <summary>
		/// Request-level rankine equivalent-stress query, passed to Channel unchanged.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		get_results_for_pushover_analysis_surfaces_equivalent_stresses_rankineResponse IRfemModel.get_results_for_pushover_analysis_surfaces_equivalent_stresses_rankine(get_results_for_pushover_analysis_surfaces_equivalent_stresses_rankineRequest request)
		{
			return Channel.get_results_for_pushover_analysis_surfaces_equivalent_stresses_rankine(request);
		}

		/// <summary>
		/// Returns rankine equivalent-stress rows; each call costs a full round trip to the
		/// service.
		/// </summary>
		public pushover_analysis_surfaces_equivalent_stresses_rankine_row[] get_results_for_pushover_analysis_surfaces_equivalent_stresses_rankine(case_object_types loading_type, int loading_no, object_location[] object_locations)
		{
			get_results_for_pushover_analysis_surfaces_equivalent_stresses_rankineRequest request = new get_results_for_pushover_analysis_surfaces_equivalent_stresses_rankineRequest();
			request.loading_type = loading_type;
			request.loading_no = loading_no;
			request.object_locations = object_locations;
			return ((IRfemModel)this).get_results_for_pushover_analysis_surfaces_equivalent_stresses_rankine(request).value;
		}

		/// <summary>
		/// Forwards the rankine stress request for mesh nodes to the channel and returns the
		/// complete response wrapper.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		get_results_for_pushover_analysis_surfaces_equivalent_stresses_rankine_mesh_nodesResponse IRfemModel.get_results_for_pushover_analysis_surfaces_equivalent_stresses_rankine_mesh_nodes(get_results_for_pushover_analysis_surfaces_equivalent_stresses_rankine_mesh_nodesRequest request)
		{
			return Channel.get_results_for_pushover_analysis_surfaces_equivalent_stresses_rankine_mesh_nodes(request);
		}

		/// <summary>
		/// Gives rankine stress rows at mesh nodes, taking value from the response just as the
		/// sibling queries do.
		/// </summary>
		public pushover_analysis_surfaces_equivalent_stresses_rankine_mesh_nodes_row[] get_results_for_pushover_analysis_surfaces_equivalent_stresses_rankine_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations)
		{
			get_results_for_pushover_analysis_surfaces_equivalent_stresses_rankine_mesh_nodesRequest request = new get_results_for_pushover_analysis_surfaces_equivalent_stresses_rankine_mesh_nodesRequest();
			request.loading_type = loading_type;
			request.loading_no = loading_no;
			request.object_locations = object_locations;
			return ((IRfemModel)this).get_results_for_pushover_analysis_surfaces_equivalent_stresses_rankine_mesh_nodes(request).value;
		}

		/// <summary>
		/// Request-level tresca equivalent-stress query, handed straight to Channel.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		get_results_for_pushover_analysis_surfaces_equivalent_stresses_trescaResponse IRfemModel.get_results_for_pushover_analysis_surfaces_equivalent_stresses_tresca(get_results_for_pushover_analysis_surfaces_equivalent_stresses_trescaRequest request)
		{
			return Channel.get_results_for_pushover_analysis_surfaces_equivalent_stresses_tresca(request);
		}

		/// <summary>
		/// Returns tresca equivalent-stress rows for the chosen loading; the object_locations array
		/// is attached to the request as passed in.
		/// </summary>
		public pushover_analysis_surfaces_equivalent_stresses_tresca_row[] get_results_for_pushover_analysis_surfaces_equivalent_stresses_tresca(case_object_types loading_type, int loading_no, object_location[] object_locations)
		{
			get_results_for_pushover_analysis_surfaces_equivalent_stresses_trescaRequest request = new get_results_for_pushover_analysis_surfaces_equivalent_stresses_trescaRequest();
			request.loading_type = loading_type;
			request.loading_no = loading_no;
			request.object_locations = object_locations;
			return ((IRfemModel)this).get_results_for_pushover_analysis_surfaces_equivalent_stresses_tresca(request).value;
		}

		/// <summary>
		/// Forwards tresca stress requests for mesh nodes; exceptions from the channel pass through
		/// untouched.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		get_results_for_pushover_analysis_surfaces_equivalent_stresses_tresca_mesh_nodesResponse IRfemModel.get_results_for_pushover_analysis_surfaces_equivalent_stresses_tresca_mesh_nodes(get_results_for_pushover_analysis_surfaces_equivalent_stresses_tresca_mesh_nodesRequest request)
		{
			return Channel.get_results_for_pushover_analysis_surfaces_equivalent_stresses_tresca_mesh_nodes(request);
		}

		/// <summary>
		/// Gives tresca stress rows at mesh nodes via the interface cast, then unwraps value.
		/// </summary>
		public pushover_analysis_surfaces_equivalent_stresses_tresca_mesh_nodes_row[] get_results_for_pushover_analysis_surfaces_equivalent_stresses_tresca_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations)
		{
			get_results_for_pushover_analysis_surfaces_equivalent_stresses_tresca_mesh_nodesRequest request = new get_results_for_pushover_analysis_surfaces_equivalent_stresses_tresca_mesh_nodesRequest();
			request.loading_type = loading_type;
			request.loading_no = loading_no;
			request.object_locations = object_locations;
			return ((IRfemModel)this).get_results_for_pushover_analysis_surfaces_equivalent_stresses_tresca_mesh_nodes(request).value;
		}

		/// <summary>
		/// Request-level query for bach equivalent total strains at grid points. Total-strain
		/// queries follow the grid-point and mesh-node split used by the plastic-strain queries.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		get_results_for_pushover_analysis_surfaces_equivalent_total_strains_bach_grid_pointsResponse IRfemModel.get_results_for_pushover_analysis_surfaces_equivalent_total_strains_bach_grid_points(get_results_for_pushover_analysis_surfaces_equivalent_total_strains_bach_grid_pointsRequest request)
		{
			return Channel.get_results_for_pushover_analysis_surfaces_equivalent_total_strains_bach_grid_points(request);
		}

		/// <summary>
		/// Returns bach total-strain rows at grid points; the three arguments go into the request
		/// with no conversion.
		/// </summary>
		public pushover_analysis_surfaces_equivalent_total_strains_bach_grid_points_row[] get_results_for_pushover_analysis_surfaces_equivalent_total_strains_bach_grid_points(case_object_types loading_type, int loading_no, object_location[] object_locations)
		{
			get_results_for_pushover_analysis_surfaces_equivalent_total_strains_bach_grid_pointsRequest request = new get_results_for_pushover_analysis_surfaces_equivalent_total_strains_bach_grid_pointsRequest();
			request.loading_type = loading_type;
			request.loading_no = loading_no;
			request.object_locations = object_locations;
			return ((IRfemModel)this).get_results_for_pushover_analysis_surfaces_equivalent_total_strains_bach_grid_points(request).value;
		}

		/// <summary>
		/// Forwards the bach total-strain mesh-node request to Channel.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		get_results_for_pushover_analysis_surfaces_equivalent_total_strains_bach_mesh_nodesResponse IRfemModel.get_results_for_pushover_analysis_surfaces_equivalent_total_strains_bach_mesh_nodes(get_results_for_pushover_analysis_surfaces_equivalent_total_strains_bach_mesh_nodesRequest request)
		{
			return Channel.get_results_for_pushover_analysis_surfaces_equivalent_total_strains_bach_mesh_nodes(request);
		}

		/// <summary>
		/// Gives bach total-strain rows at mesh nodes; a failure in the remote call leaves no
		/// partial result, because the method returns only after a response object has been
		/// received.
		/// </summary>
		public pushover_analysis_surfaces_equivalent_total_strains_bach_mesh_nodes_row[] get_results_for_pushover_analysis_surfaces_equivalent_total_strains_bach_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations)
		{
			get_results_for_pushover_analysis_surfaces_equivalent_total_strains_bach_mesh_nodesRequest request = new get_results_for_pushover_analysis_surfaces_equivalent_total_strains_bach_mesh_nodesRequest();
			request.loading_type = loading_type;
			request.loading_no = loading_no;
			request.object_locations = object_locations;
			return ((IRfemModel)this).get_results_for_pushover_analysis_surfaces_equivalent_total_strains_bach_mesh_nodes(request).value;
		}

		/// <summary>
		/// Request-level mises total-strain query at grid points, forwarded unchanged.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		get_results_for_pushover_analysis_surfaces_equivalent_total_strains_mises_grid_pointsResponse IRfemModel.get_results_for_pushover_analysis_surfaces_equivalent_total_strains_mises_grid_points(get_results_for_pushover_analysis_surfaces_equivalent_total_strains_mises_grid_pointsRequest request)
		{
			return Channel.get_results_for_pushover_analysis_surfaces_equivalent_total_strains_mises_grid_points(request);
		}

		/// <summary>
		/// Returns mises total-strain rows at grid points for the selected loading and locations.
		/// </summary>
		public pushover_analysis_surfaces_equivalent_total_strains_mises_grid_points_row[] get_results_for_pushover_analysis_surfaces_equivalent_total_strains_mises_grid_points(case_object_types loading_type, int loading_no, object_location[] object_locations)
		{
			get_results_for_pushover_analysis_surfaces_equivalent_total_strains_mises_grid_pointsRequest request = new get_results_for_pushover_analysis_surfaces_equivalent_total_strains_mises_grid_pointsRequest();
			request.loading_type = loading_type;
			request.loading_no = loading_no;
			request.object_locations = object_locations;
			return ((IRfemModel)this).get_results_for_pushover_analysis_surfaces_equivalent_total_strains_mises_grid_points(request).value;
		}

		/// <summary>
		/// Forwards mises total-strain requests for mesh nodes to the channel.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		get_results_for_pushover_analysis_surfaces_equivalent_total_strains_mises_mesh_nodesResponse IRfemModel.get_results_for_pushover_analysis_surfaces_equivalent_total_strains_mises_mesh_nodes(get_results_for_pushover_analysis_surfaces_equivalent_total_strains_mises_mesh_nodesRequest request)
		{
			return Channel.get_results_for_pushover_analysis_surfaces_equivalent_total_strains_mises_mesh_nodes(request);
		}

		/// <summary>
		/// Gives mises total-strain rows at mesh nodes, using the same build, cast and unwrap
		/// sequence as every wrapper here.
		/// </summary>
		public pushover_analysis_surfaces_equivalent_total_strains_mises_mesh_nodes_row[] get_results_for_pushover_analysis_surfaces_equivalent_total_strains_mises_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations)
		{
			get_results_for_pushover_analysis_surfaces_equivalent_total_strains_mises_mesh_nodesRequest request = new get_results_for_pushover_analysis_surfaces_equivalent_total_strains_mises_mesh_nodesRequest();
			request.loading_type = loading_type;
			request.loading_no = loading_no;
			request.object_locations = object_locations;
			return ((IRfemModel)this).get_results_for_pushover_analysis_surfaces_equivalent_total_strains_mises_mesh_nodes(request).value;
		}

		/// <summary>
		/// Request-level rankine total-strain query at grid points, passed on to Channel.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		get_results_for_pushover_analysis_surfaces_equivalent_total_strains_rankine_grid_pointsResponse IRfemModel.get_results_for_pushover_analysis_surfaces_equivalent_total_strains_rankine_grid_points(get_results_for_pushover_analysis_surfaces_equivalent_total_strains_rankine_grid_pointsRequest request)
		{
			return Channel.get_results_for_pushover_analysis_surfaces_equivalent_total_strains_rankine_grid_points(request);
		}

		/// <summary>
		/// Returns rankine total-strain rows at grid points; nothing is cached, so results reflect
		/// the service's state at the time of the call.
		/// </summary>
		public pushover_analysis_surfaces_equivalent_total_strains_rankine_grid_points_row[] get_results_for_pushover_analysis_surfaces_equivalent_total_strains_rankine_grid_points(case_object_types loading_type, int loading_no, object_location[] object_locations)
		{
			get_results_for_pushover_analysis_surfaces_equivalent_total_strains_rankine_grid_pointsRequest request = new get_results_for_pushover_analysis_surfaces_equivalent_total_strains_rankine_grid_pointsRequest();
			request.loading_type = loading_type;
			request.loading_no = loading_no;
			request.object_locations = object_locations;
			return ((IRfemModel)this).get_results_for_pushover_analysis_surfaces_equivalent_total_strains_rankine_grid_points(request).value;
		}

		/// <summary>
		/// Forwards rankine total-strain requests for mesh nodes.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		get_results_for_pushover_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodesResponse IRfemModel.get_results_for_pushover_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodes(get_results_for_pushover_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodesRequest request)
		{
			return Channel.get_results_for_pushover_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodes(request);
		}

		/// <summary>
		/// Gives rankine total-strain rows at mesh nodes by way of the explicit member above.
		/// </summary>
		public pushover_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodes_row[] get_results_for_pushover_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations)
		{
			get_results_for_pushover_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodesRequest request = new get_results_for_pushover_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodesRequest();
			request.loading_type = loading_type;
			request.loading_no = loading_no;
			request.object_locations = object_locations;
			return ((IRfemModel)this).get_results_for_pushover_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodes(request).value;
		}

		/// <summary>
		/// Request-level tresca total-strain query at grid points, forwarded to the channel.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		get_results_for_pushover_analysis_surfaces_equivalent_total_strains_tresca_grid_pointsResponse IRfemModel.get_results_for_pushover_analysis_surfaces_equivalent_total_strains_tresca_grid_points(get_results_for_pushover_analysis_surfaces_equivalent_total_strains_tresca_grid_pointsRequest request)
		{
			return Channel.get_results_for_pushover_analysis_surfaces_equivalent_total_strains_tresca_grid_points(request);
		}

		/// <summary>
		/// Returns tresca total-strain rows at grid points for the given loading.
		/// </summary>
		public pushover_analysis_surfaces_equivalent_total_strains_tresca_grid_points_row[] get_results_for_pushover_analysis_surfaces_equivalent_total_strains_tresca_grid_points(case_object_types loading_type, int loading_no, object_location[] object_locations)
		{
			get_results_for_pushover_analysis_surfaces_equivalent_total_strains_tresca_grid_pointsRequest request = new get_results_for_pushover_analysis_surfaces_equivalent_total_strains_tresca_grid_pointsRequest();
			request.loading_type = loading_type;
			request.loading_no = loading_no;
			request.object_locations = object_locations;
			return ((IRfemModel)this).get_results_for_pushover_analysis_surfaces_equivalent_total_strains_tresca_grid_points(request).value;
		}

		/// <summary>
		/// Forwards tresca total-strain requests for mesh nodes; the response wrapper is returned
		/// intact.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		get_results_for_pushover_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodesResponse IRfemModel.get_results_for_pushover_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodes(get_results_for_pushover_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodesRequest request)
		{
			return Channel.get_results_for_pushover_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodes(request);
		}

		/// <summary>
		/// Gives tresca total-strain rows at mesh nodes, the last of the equivalent-strain queries
		/// in this file.
		/// </summary>
		public pushover_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodes_row[] get_results_for_pushover_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations)
		{
			get_results_for_pushover_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodesRequest request = new get_results_for_pushover_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodesRequest();
			request.loading_type = loading_type;
			request.loading_no = loading_no;
			request.object_locations = object_locations;
			return ((IRfemModel)this).get_results_for_pushover_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodes(request).value;
		}

		/// <summary>
		/// Request-level query for global deformations of surfaces. Like the stress queries, it has
		/// a plain form and a _mesh_nodes form rather than a grid-point form.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		get_results_for_pushover_analysis_surfaces_global_deformationsResponse IRfemModel.get_results_for_pushover_analysis_surfaces_global_deformations(get_results_for_pushover_analysis_surfaces_global_deformationsRequest request)
		{
			return Channel.get_results_for_pushover_analysis_surfaces_global_deformations(request);
		}

		/// <summary>
		/// Returns global deformation rows for the chosen loading; object_locations limits the
		/// result set in the same way as in the stress and strain queries.
		/// </summary>
		public pushover_analysis_surfaces_global_deformations_row[] get_results_for_pushover_analysis_surfaces_global_deformations(case_object_types loading_type, int loading_no, object_location[] object_locations)
		{
			get_results_for_pushover_analysis_surfaces_global_deformationsRequest request = new get_results_for_pushover_analysis_surfaces_global_deformationsRequest();
			request.loading_type = loading_type;
			request.loading_no = loading_no;
			request.object_locations = object_locations;
			return ((IRfemModel)this).get_results_for_pushover_analysis_surfaces_global_deformations(request).value;
		}

		/// <summary>
		/// Forwards global deformation requests for mesh nodes to Channel.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		get_results_for_pushover_analysis_surfaces_global_deformations_mesh_nodesResponse IRfemModel.get_results_for_pushover_analysis_surfaces_global_deformations_mesh_nodes(get_results_for_pushover_analysis_surfaces_global_deformations_mesh_nodesRequest request)
		{
			return Channel.get_results_for_pushover_analysis_surfaces_global_deformations_mesh_nodes(request);
		}

		/// <summary>
		/// Gives global deformation rows at mesh nodes; the row type is distinct from the plain
		/// global-deformation rows, so the two cannot be assigned to each other.
		/// </summary>
		public pushover_analysis_surfaces_global_deformations_mesh_nodes_row[] get_results_for_pushover_analysis_surfaces_global_deformations_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations)
		{
			get_results_for_pushover_analysis_surfaces_global_deformations_mesh_nodesRequest request = new get_results_for_pushover_analysis_surfaces_global_deformations_mesh_nodesRequest();
			request.loading_type = loading_type;
			request.loading_no = loading_no;
			request.object_locations = object_locations;
			return ((IRfemModel)this).get_results_for_pushover_analysis_surfaces_global_deformations_mesh_nodes(request).value;
		}

		/// <summary>
		/// Request-level query for local deformations of surfaces, handed unchanged to the channel.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		get_results_for_pushover_analysis_surfaces_local_deformationsResponse IRfemModel.get_results_for_pushover_analysis_surfaces_local_deformations(get_results_for_pushover_analysis_surfaces_local_deformationsRequest request)
		{
			return Channel.get_results_for_pushover_analysis_surfaces_local_deformations(request);
		}

		/// <summary>
		/// Returns local deformation rows; apart from the operation and types, it behaves exactly
		/// like the global-deformation wrapper.
		/// </summary>
		public pushover_analysis_surfaces_local_deformations_row[] get_results_for_pushover_analysis_surfaces_local_deformations(case_object_types loading_type, int loading_no, object_location[] object_locations)
		{
			get_results_for_pushover_analysis_surfaces_local_deformationsRequest request = new get_results_for_pushover_analysis_surfaces_local_deformationsRequest();
			request.loading_type = loading_type;
			request.loading_no = loading_no;
			request.object_locations = object_locations;
			return ((IRfemModel)this).get_results_for_pushover_analysis_surfaces_local_deformations(request).value;
		}

		/// <summary>
		/// Forwards local deformation requests for mesh nodes.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		get_results_for_pushover_analysis_surfaces_local_deformations_mesh_nodesResponse IRfemModel.get_results_for_pushover_analysis_surfaces_local_deformations_mesh_nodes(get_results_for_pushover_analysis_surfaces_local_deformations_mesh_nodesRequest request)
		{
			return Channel.get_results_for_pushover_analysis_surfaces_local_deformations_mesh_nodes(request);
		}

		/// <summary>
		/// Gives local deformation rows at mesh nodes through the IRfemModel cast.
		/// </summary>
		public pushover_analysis_surfaces_local_deformations_mesh_nodes_row[] get_results_for_pushover_analysis_surfaces_local_deformations_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations)
		{
			get_results_for_pushover_analysis_surfaces_local_deformations_mesh_nodesRequest request = new get_results_for_pushover_analysis_surfaces_local_deformations_mesh_nodesRequest();
			request.loading_type = loading_type;
			request.loading_no = loading_no;
			request.object_locations = object_locations;
			return ((IRfemModel)this).get_results_for_pushover_analysis_surfaces_local_deformations_mesh_nodes(request).value;
		}

		/// <summary>
		/// Request-level query for maximum plastic strains at grid points, forwarded to Channel.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		get_results_for_pushover_analysis_surfaces_maximum_plastic_strains_grid_pointsResponse IRfemModel.get_results_for_pushover_analysis_surfaces_maximum_plastic_strains_grid_points(get_results_for_pushover_analysis_surfaces_maximum_plastic_strains_grid_pointsRequest request)
		{
			return Channel.get_results_for_pushover_analysis_surfaces_maximum_plastic_strains_grid_points(request);
		}

		/// <summary>
		/// Returns maximum plastic-strain rows at grid points for the given loading type, number
		/// and locations.
		/// </summary>
		public pushover_analysis_surfaces_maximum_plastic_strains_grid_points_row[] get_results_for_pushover_analysis_surfaces_maximum_plastic_strains_grid_points(case_object_types loading_type, int loading_no, object_location[] object_locations)
		{
			get_results_for_pushover_analysis_surfaces_maximum_plastic_strains_grid_pointsRequest request = new get_results_for_pushover_analysis_surfaces_maximum_plastic_strains_grid_pointsRequest();
			request.loading_type = loading_type;
			request.loading_no = loading_no;
			request.object_locations = object_locations;
			return ((IRfemModel)this).get_results_for_pushover_analysis_surfaces_maximum_plastic_strains_grid_points(request).value;
		}

		/// <summary>
		/// Forwards maximum plastic-strain requests for mesh nodes to the channel.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		get_results_for_pushover_analysis_surfaces_maximum_plastic_strains_mesh_nodesResponse IRfemModel.get_results_for_pushover_analysis_surfaces_maximum_plastic_strains_mesh_nodes(get_results_for_pushover_analysis_surfaces_maximum_plastic_strains_mesh_nodesRequest request)
		{
			return Channel.get_results_for_pushover_analysis_surfaces_maximum_plastic_strains_mesh_nodes(request);
		}

		/// <summary>
		/// Gives maximum plastic-strain rows at mesh nodes, unwrapping value from the response as
		/// the other wrappers do.
		/// </summary>
		public pushover_analysis_surfaces_maximum_plastic_strains_mesh_nodes_row[] get_results_for_pushover_analysis_surfaces_maximum_plastic_strains_mesh_nodes(case_object_types loading_type, int loading_no, object_location[] object_locations)
		{
			get_results_for_pushover_analysis_surfaces_maximum_plastic_strains_mesh_nodesRequest request = new get_results_for_pushover_analysis_surfaces_maximum_plastic_strains_mesh_nodesRequest();
			request.loading_type = loading_type;
			request.loading_no = loading_no;
			request.object_locations = object_locations;
			return ((IRfemModel)this).get_results_for_pushover_analysis_surfaces_maximum_plastic_strains_mesh_nodes(request).value;
		}

		/// <summary>
		/// Request-level query for maximum total strains at grid points. Like the other explicit
		/// members, it passes the caller's request object to Channel and returns the response
		/// wrapper without reading it, so callers of this member unwrap value themselves.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		get_results_for_pushover_analysis_surfaces_maximum_total_strains_grid_pointsResponse IRfemModel.get_results_for_pushover_analysis_surfaces_maximum_total_strains_grid_points(get_results_for_pushover_analysis_surfaces_maximum_total_strains_grid_pointsRequest request)
		{
			return Channel.get_results_for_pushover_analysis_surfaces_maximum_total_strains_grid_points(request);
		}

		#endregion
	}
}
