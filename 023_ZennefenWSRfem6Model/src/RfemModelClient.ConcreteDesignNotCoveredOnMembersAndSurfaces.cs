/*
 * Reads concrete-design result tables from a remote model service through the WCF client. Each
 * table has two matching members. An explicit IRfemModel member takes a generated request object,
 * passes it unchanged to the ClientBase channel and returns the response object. A public member
 * of the same name takes only an object_location array, wraps it in a new request, calls the
 * explicit member through an IRfemModel cast and returns the response's value array of rows. These
 * methods keep no fields of their own, so they can be called in any order and share only the
 * channel that ClientBase holds.
 */
using System.ComponentModel;
using System.ServiceModel;

namespace Zennefen.WS.Rfem6.Model
{
    public partial class RfemModelClient : System.ServiceModel.ClientBase<IRfemModel>, IRfemModel
    {
        /// <summary>
        /// Builds the request for the member-set representatives table by section and returns its
        /// rows. The cast to IRfemModel is needed because an explicit interface member is only
        /// reachable through the interface type; without the cast, a call by name on this would
        /// only see the array-taking overloads.
        /// </summary>
        public results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_section_row[] get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_section(object_location[] object_locations)
        {
            // A new request object is made on each call, so separate calls never share one and no
            // request state carries over from an earlier query.
            get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_sectionRequest inValue = new get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_sectionRequest();
            // The caller's array is stored as it is, with no null or empty check. What a null or
            // empty selection returns is decided by the service, not here.
            inValue.object_locations = object_locations;
            // Only the value field of the response reaches the caller. Anything else the response
            // type carries is dropped at this point.
            return ((IRfemModel)(this)).get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_section(inValue).value;
        }

        /// <summary>
        /// EditorBrowsableState.Advanced keeps this request-typed member out of default code
        /// completion, which points callers toward the array overload that follows it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_construction_stageResponse IRfemModel.get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_construction_stage(get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_construction_stageRequest request)
        {
            // base.Channel is the ClientBase proxy for IRfemModel. This call sends the request and
            // waits for the reply, and a service fault or communication error comes back to the
            // caller as an exception.
            return base.Channel.get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_construction_stage(request);
        }

        /// <summary>
        /// Members table by construction stage. Apart from wrapping the array into a request and
        /// unwrapping the value field from the response, it has no logic of its own.
        /// </summary>
        public results_for_concrete_design_not_covered_reinforcement_area_on_members_by_construction_stage_row[] get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_construction_stage(object_location[] object_locations)
        {
            get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_construction_stageRequest inValue = new get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            // Because the call goes through the interface cast, it runs the explicit member above.
            // Any behaviour added there also applies to this overload.
            return ((IRfemModel)(this)).get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_construction_stage(inValue).value;
        }

        /// <summary>
        /// Each explicit member in this class has the same shape: the attribute, one request type
        /// in, one response type out, and a single forward to the channel.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_design_situationResponse IRfemModel.get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_design_situation(get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_design_situationRequest request)
        {
            // No retry, timeout handling or error translation happens here. Whatever the channel
            // throws passes straight through both this member and its array overload.
            return base.Channel.get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_design_situation(request);
        }

        /// <summary>
        /// Members table by design situation. An empty array still produces and sends a request,
        /// and the service decides which rows, if any, come back for it.
        /// </summary>
        public results_for_concrete_design_not_covered_reinforcement_area_on_members_by_design_situation_row[] get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_design_situation(object_location[] object_locations)
        {
            get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_design_situationRequest inValue = new get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_design_situationRequest();
            inValue.object_locations = object_locations;
            // If the response's value is null, the caller receives null, because nothing here
            // replaces it with an empty array.
            return ((IRfemModel)(this)).get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_design_situation(inValue).value;
        }

        /// <summary>
        /// Each table has its own request and response wrapper types, so this member is bound to
        /// one service operation and cannot carry a request meant for another table.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_locationResponse IRfemModel.get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_location(get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_locationRequest request)
        {
            // The request object built by the array overload is the same instance that is handed
            // on here. It is neither cloned nor changed on the way.
            return base.Channel.get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_location(request);
        }

        /// <summary>
        /// Members table by location. For example, passing two object_location entries gives one
        /// request whose object_locations holds those same two entries, and the result is whatever
        /// rows the service put in value.
        /// </summary>
        public results_for_concrete_design_not_covered_reinforcement_area_on_members_by_location_row[] get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_location(object_location[] object_locations)
        {
            get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_locationRequest inValue = new get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_locationRequest();
            inValue.object_locations = object_locations;
            // The row type, results_for_..._by_location_row, is fixed by the response type, so
            // callers get a typed array with no casting on their side.
            return ((IRfemModel)(this)).get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_location(inValue).value;
        }

        /// <summary>
        /// Members table by material follows the same forward-to-channel shape; only the operation
        /// and its wrapper types differ from the neighbouring members.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_materialResponse IRfemModel.get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_material(get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_materialRequest request)
        {
            // A failure in this call leaves no partial state behind, because the client keeps
            // nothing between calls apart from its channel.
            return base.Channel.get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_material(request);
        }

        /// <summary>
        /// Members table by material. The returned array may hold any number of rows; nothing here
        /// limits or checks its length.
        /// </summary>
        public results_for_concrete_design_not_covered_reinforcement_area_on_members_by_material_row[] get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_material(object_location[] object_locations)
        {
            get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_materialRequest inValue = new get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_materialRequest();
            inValue.object_locations = object_locations;
            // The reply is used as soon as it arrives. Nothing is cached, so a second identical
            // call sends a second request.
            return ((IRfemModel)(this)).get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_material(inValue).value;
        }

        /// <summary>
        /// Explicit member for the members table grouped per member. It is reached only through an
        /// IRfemModel reference, such as the cast in the overload below.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_memberResponse IRfemModel.get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_member(get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_memberRequest request)
        {
            // The request reaches the channel exactly as the caller built it, so any fields other
            // than object_locations keep the values the caller gave them.
            return base.Channel.get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_member(request);
        }

        /// <summary>
        /// Members table per member. Only object_locations is set on the request, so every other
        /// request field keeps the value its constructor gives it.
        /// </summary>
        public results_for_concrete_design_not_covered_reinforcement_area_on_members_by_member_row[] get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_member(object_location[] object_locations)
        {
            get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_memberRequest inValue = new get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_memberRequest();
            inValue.object_locations = object_locations;
            // The response object is dropped as soon as its value is read, and only the row array
            // outlives this call.
            return ((IRfemModel)(this)).get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_member(inValue).value;
        }

        /// <summary>
        /// Explicit member for the members table per member set. It uses a different request type
        /// from the representatives-by-section method at the top of this class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_member_setResponse IRfemModel.get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_member_set(get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_member_setRequest request)
        {
            // This call runs synchronously on the caller's thread; no async variant is offered in
            // this class.
            return base.Channel.get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_member_set(request);
        }

        /// <summary>
        /// Members table per member set. Its row type differs from that of the
        /// representatives-by-section method at the top of the class, so the two results cannot be
        /// mixed in one array.
        /// </summary>
        public results_for_concrete_design_not_covered_reinforcement_area_on_members_by_member_set_row[] get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_member_set(object_location[] object_locations)
        {
            get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_member_setRequest inValue = new get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_member_setRequest();
            inValue.object_locations = object_locations;
            // The cast, the call and the .value read sit in one expression, so an exception from
            // the channel leaves nothing partly assigned.
            return ((IRfemModel)(this)).get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_member_set(inValue).value;
        }

        /// <summary>
        /// Explicit member for the members table by section. It is the last of the member-oriented
        /// tables in this class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_sectionResponse IRfemModel.get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_section(get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_sectionRequest request)
        {
            return base.Channel.get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_section(request);
        }

        /// <summary>
        /// Members table by section. The caller's locations array is stored by reference, so
        /// changing it before the call returns would change what is sent.
        /// </summary>
        public results_for_concrete_design_not_covered_reinforcement_area_on_members_by_section_row[] get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_section(object_location[] object_locations)
        {
            get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_sectionRequest inValue = new get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_sectionRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_section(inValue).value;
        }

        /// <summary>
        /// Shear-wall tables start here. They use the same forwarding pattern as the member tables,
        /// each with its own request, response and row types.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_construction_stageResponse IRfemModel.get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_construction_stage(get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_construction_stageRequest request)
        {
            // As with the member tables, the channel alone does the network work, and this line
            // adds nothing to the request.
            return base.Channel.get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_construction_stage(request);
        }

        /// <summary>
        /// Shear walls by construction stage. Its result depends only on object_locations, because
        /// no other argument reaches the request.
        /// </summary>
        public results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_construction_stage_row[] get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_construction_stage(object_location[] object_locations)
        {
            get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_construction_stageRequest inValue = new get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            // The value array is returned directly. Callers who need to sort or filter it do so on
            // the returned rows.
            return ((IRfemModel)(this)).get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_construction_stage(inValue).value;
        }

        /// <summary>
        /// Explicit member for shear walls by design situation. It has the same attribute as the
        /// others and is likewise hidden from default completion.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_design_situationResponse IRfemModel.get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_design_situation(get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_design_situationRequest request)
        {
            return base.Channel.get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_design_situation(request);
        }

        /// <summary>
        /// Shear walls by design situation. A null argument still builds a request with a null
        /// object_locations field, and the reply decides the outcome.
        /// </summary>
        public results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_design_situation_row[] get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_design_situation(object_location[] object_locations)
        {
            get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_design_situationRequest inValue = new get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_design_situationRequest();
            inValue.object_locations = object_locations;
            // Returns the typed row array for this shear-wall table, which comes straight from the
            // response's value field.
            return ((IRfemModel)(this)).get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_design_situation(inValue).value;
        }

        /// <summary>
        /// Explicit member for shear walls by location. It forwards to the channel exactly like its
        /// neighbours.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_locationResponse IRfemModel.get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_location(get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_locationRequest request)
        {
            return base.Channel.get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_location(request);
        }

        /// <summary>
        /// Shear walls by location. The locations given pick the objects whose rows are returned;
        /// the filtering itself is done by the service, not by this code.
        /// </summary>
        public results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_location_row[] get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_location(object_location[] object_locations)
        {
            get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_locationRequest inValue = new get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_locationRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_location(inValue).value;
        }

        /// <summary>
        /// Explicit member for shear walls by material. Callers holding an IRfemModel reference can
        /// build the request themselves and call this directly.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_materialResponse IRfemModel.get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_material(get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_materialRequest request)
        {
            return base.Channel.get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_material(request);
        }

        /// <summary>
        /// Shear walls by material. It is the array-taking shortcut for callers who only need to
        /// supply locations.
        /// </summary>
        public results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_material_row[] get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_material(object_location[] object_locations)
        {
            get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_materialRequest inValue = new get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_materialRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_material(inValue).value;
        }

        /// <summary>
        /// Explicit member for shear walls by section. It is a pure pass-through with no
        /// validation.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_sectionResponse IRfemModel.get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_section(get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_sectionRequest request)
        {
            return base.Channel.get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_section(request);
        }

        /// <summary>
        /// Shear walls by section. It wraps the array, calls through the interface, and returns the
        /// value rows.
        /// </summary>
        public results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_section_row[] get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_section(object_location[] object_locations)
        {
            get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_sectionRequest inValue = new get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_sectionRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_section(inValue).value;
        }

        /// <summary>
        /// Explicit member for shear walls grouped per shear wall. It is the last shear-wall table
        /// in this class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_shear_wallResponse IRfemModel.get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_shear_wall(get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_shear_wallRequest request)
        {
            return base.Channel.get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_shear_wall(request);
        }

        /// <summary>
        /// Shear walls per shear wall. Like the other wrappers, it returns whatever value the
        /// response holds, including null or an empty array.
        /// </summary>
        public results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_shear_wall_row[] get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_shear_wall(object_location[] object_locations)
        {
            get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_shear_wallRequest inValue = new get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_shear_wallRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_shear_wall(inValue).value;
        }


        /// <summary>
        /// Surface tables follow. Each pairs a request-typed explicit member with an array-taking
        /// public member, as the member and shear-wall tables do.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_construction_stageResponse IRfemModel.get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_construction_stage(get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_construction_stageRequest request)
        {
            // The request goes to the channel untouched, so the surface table's operation receives
            // exactly the object_locations the caller passed.
            return base.Channel.get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_construction_stage(request);
        }

        /// <summary>
        /// Surfaces by construction stage. One request is sent per call; there is no batching
        /// across calls.
        /// </summary>
        public results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_construction_stage_row[] get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_construction_stage(object_location[] object_locations)
        {
            get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_construction_stageRequest inValue = new get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            // Reading .value right away means the response wrapper type never reaches code outside
            // this class through this overload.
            return ((IRfemModel)(this)).get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_construction_stage(inValue).value;
        }

        /// <summary>
        /// Explicit member for surfaces by design situation. It forwards on the shared channel held
        /// by ClientBase.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_design_situationResponse IRfemModel.get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_design_situation(get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_design_situationRequest request)
        {
            return base.Channel.get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_design_situation(request);
        }

        /// <summary>
        /// Surfaces by design situation. Each call creates a new request, so repeated calls with
        /// the same array are independent of each other.
        /// </summary>
        public results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_design_situation_row[] get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_design_situation(object_location[] object_locations)
        {
            get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_design_situationRequest inValue = new get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_design_situationRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_design_situation(inValue).value;
        }

        /// <summary>
        /// Explicit member for surfaces by location. It is a single-line forward like its
        /// neighbours.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_locationResponse IRfemModel.get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_location(get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_locationRequest request)
        {
            return base.Channel.get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_location(request);
        }

        /// <summary>
        /// Surfaces by location. The returned rows belong to the table named by the response type,
        /// not to any other surface table.
        /// </summary>
        public results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_location_row[] get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_location(object_location[] object_locations)
        {
            get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_locationRequest inValue = new get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_locationRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_location(inValue).value;
        }

        /// <summary>
        /// Explicit member for surfaces by material. Exceptions from the channel reach the caller
        /// unchanged.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_materialResponse IRfemModel.get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_material(get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_materialRequest request)
        {
            return base.Channel.get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_material(request);
        }

        /// <summary>
        /// Surfaces by material. This overload adds nothing beyond wrapping the locations and
        /// unwrapping the rows.
        /// </summary>
        public results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_material_row[] get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_material(object_location[] object_locations)
        {
            get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_materialRequest inValue = new get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_materialRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_material(inValue).value;
        }

        /// <summary>
        /// Explicit member for surfaces grouped per surface. It has its own request and response
        /// types.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_surfaceResponse IRfemModel.get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_surface(get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_surfaceRequest request)
        {
            return base.Channel.get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_surface(request);
        }

        /// <summary>
        /// Surfaces per surface. The input array is placed on the request without being copied or
        /// checked.
        /// </summary>
        public results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_surface_row[] get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_surface(object_location[] object_locations)
        {
            get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_surfaceRequest inValue = new get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_surfaceRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_surface(inValue).value;
        }

        /// <summary>
        /// Explicit member for surfaces per surface set. It passes the request to the same channel
        /// as every other table.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_surface_setResponse IRfemModel.get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_surface_set(get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_surface_setRequest request)
        {
            return base.Channel.get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_surface_set(request);
        }

        /// <summary>
        /// Surfaces per surface set. It returns the value field of the matching response type.
        /// </summary>
        public results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_surface_set_row[] get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_surface_set(object_location[] object_locations)
        {
            get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_surface_setRequest inValue = new get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_surface_setRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_surface_set(inValue).value;
        }

        /// <summary>
        /// Explicit member for surfaces by thickness, the last surface table in this class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_thicknessResponse IRfemModel.get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_thickness(get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_thicknessRequest request)
        {
            return base.Channel.get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_thickness(request);
        }

        /// <summary>
        /// Surfaces by thickness. Like the other wrappers, it sets only object_locations on the new
        /// request.
        /// </summary>
        public results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_thickness_row[] get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_thickness(object_location[] object_locations)
        {
            get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_thicknessRequest inValue = new get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_thicknessRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_thickness(inValue).value;
        }

        /// <summary>
        /// The overview tables take the same object_location array as the area tables and follow
        /// the same request, channel and response path.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_overview_errors_and_warningsResponse IRfemModel.get_results_for_concrete_design_overview_errors_and_warnings(get_results_for_concrete_design_overview_errors_and_warningsRequest request)
        {
            return base.Channel.get_results_for_concrete_design_overview_errors_and_warnings(request);
        }

        /// <summary>
        /// Errors-and-warnings overview. Its rows arrive through the value field, in the same way
        /// as the area tables.
        /// </summary>
        public results_for_concrete_design_overview_errors_and_warnings_row[] get_results_for_concrete_design_overview_errors_and_warnings(object_location[] object_locations)
        {
            get_results_for_concrete_design_overview_errors_and_warningsRequest inValue = new get_results_for_concrete_design_overview_errors_and_warningsRequest();
            inValue.object_locations = object_locations;
            // Whatever errors or warnings the service reports come back as rows, not as
            // exceptions. Only a transport or service fault raises an exception here.
            return ((IRfemModel)(this)).get_results_for_concrete_design_overview_errors_and_warnings(inValue).value;
        }

        /// <summary>
        /// Explicit member for the not-valid-or-deactivated overview. It forwards like the rest.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_overview_not_valid_deactivatedResponse IRfemModel.get_results_for_concrete_design_overview_not_valid_deactivated(get_results_for_concrete_design_overview_not_valid_deactivatedRequest request)
        {
            return base.Channel.get_results_for_concrete_design_overview_not_valid_deactivated(request);
        }

        /// <summary>
        /// Not-valid-or-deactivated overview. It is the array-taking overload over the explicit
        /// member above.
        /// </summary>
        public results_for_concrete_design_overview_not_valid_deactivated_row[] get_results_for_concrete_design_overview_not_valid_deactivated(object_location[] object_locations)
        {
            get_results_for_concrete_design_overview_not_valid_deactivatedRequest inValue = new get_results_for_concrete_design_overview_not_valid_deactivatedRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_concrete_design_overview_not_valid_deactivated(inValue).value;
        }

        /// <summary>
        /// Provided-area tables for deep beams begin here, with the same pair of members per table
        /// as the tables before them.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_deep_beamResponse IRfemModel.get_results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_deep_beam(get_results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_deep_beamRequest request)
        {
            return base.Channel.get_results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_deep_beam(request);
        }

        /// <summary>
        /// Deep beams per deep beam. It returns the provided-area rows for the locations given.
        /// </summary>
        public results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_deep_beam_row[] get_results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_deep_beam(object_location[] object_locations)
        {
            get_results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_deep_beamRequest inValue = new get_results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_deep_beamRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_deep_beam(inValue).value;
        }

        /// <summary>
        /// Explicit member for deep beams by location. It passes the request through to the
        /// channel.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_locationResponse IRfemModel.get_results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_location(get_results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_locationRequest request)
        {
            return base.Channel.get_results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_location(request);
        }

        /// <summary>
        /// Deep beams by location. It has the same wrap, cast and unwrap steps as every other
        /// public method here.
        /// </summary>
        public results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_location_row[] get_results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_location(object_location[] object_locations)
        {
            get_results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_locationRequest inValue = new get_results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_locationRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_location(inValue).value;
        }

        /// <summary>
        /// Explicit member for deep beams by material, with its own request and response pair.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_materialResponse IRfemModel.get_results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_material(get_results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_materialRequest request)
        {
            return base.Channel.get_results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_material(request);
        }

        /// <summary>
        /// Deep beams by material. It returns the value array, which may be null or empty.
        /// </summary>
        public results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_material_row[] get_results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_material(object_location[] object_locations)
        {
            get_results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_materialRequest inValue = new get_results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_materialRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_material(inValue).value;
        }

        /// <summary>
        /// Explicit member for deep beams by section, the last deep-beam table here.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_sectionResponse IRfemModel.get_results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_section(get_results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_sectionRequest request)
        {
            return base.Channel.get_results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_section(request);
        }

        /// <summary>
        /// Deep beams by section. It builds one request per call and uses no shared state.
        /// </summary>
        public results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_section_row[] get_results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_section(object_location[] object_locations)
        {
            get_results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_sectionRequest inValue = new get_results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_sectionRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_section(inValue).value;
        }

        /// <summary>
        /// Provided-area tables for design strips follow, with the same forwarding shape.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_design_stripResponse IRfemModel.get_results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_design_strip(get_results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_design_stripRequest request)
        {
            return base.Channel.get_results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_design_strip(request);
        }

        /// <summary>
        /// Design strips per design strip. It wraps the caller's locations and returns the
        /// response's value rows.
        /// </summary>
        public results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_design_strip_row[] get_results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_design_strip(object_location[] object_locations)
        {
            get_results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_design_stripRequest inValue = new get_results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_design_stripRequest();
            inValue.object_locations = object_locations;
            return ((IRfemModel)(this)).get_results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_design_strip(inValue).value;
        }

        /// <summary>
        /// Explicit member for design strips by location. It forwards through base.Channel like the
        /// others.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        get_results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_locationResponse IRfemModel.get_results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_location(get_results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_locationRequest request)
        {
            return base.Channel.get_results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_location(request);
        }

        /// <summary>
        /// Design strips by location. It is the final array-taking overload in this class and
        /// follows the same three steps as the rest.
        /// </summary>
        public results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_location_row[] get_results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_location(object_location[] object_locations)
        {
            get_results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_locationRequest inValue = new get_results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_locationRequest();
            inValue.object_locations = object_locations;
            // The cast routes the call through the explicit member above, so the channel is
            // reached in only one place for this table.
            return ((IRfemModel)(this)).get_results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_location(inValue).value;
        }
    }
}
