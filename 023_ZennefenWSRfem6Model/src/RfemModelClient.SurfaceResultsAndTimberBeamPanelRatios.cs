/*
 * Turns each remote result query of the model service into two methods: an explicit IRfemModel
 * member that hands a request object to the WCF channel supplied by ClientBase, and a public
 * overload that takes plain arguments. A call runs from the public overload, which fills a new
 * request field by field, through a cast to IRfemModel, into the explicit member, then over
 * base.Channel to the service, and the value array of the response goes back to the caller. The 27
 * surface queries take a loading type, a loading number and object locations, while the 7 timber
 * design ratio queries take only object locations. Apart from the channel that ClientBase owns, no
 * state is kept between calls, so no query depends on an earlier one or needs a particular order.
 */
using System.Xml.Serialization;
using System.ServiceModel.Description;
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Schema;

namespace Zennefen.WS.Rfem6.Model
{
    public partial class RfemModelClient : System.ServiceModel.ClientBase<IRfemModel>, IRfemModel
    {
        /// <summary>
        /// This member is implemented explicitly, so the request-level signature is only reachable
        /// when the client is typed as IRfemModel. The EditorBrowsable Advanced attribute also
        /// hides it from default IntelliSense lists, which steers callers to the plain-argument
        /// overload below.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_surfaces_basic_plastic_strainsResponse IRfemModel.get_results_for_surfaces_basic_plastic_strains(get_results_for_surfaces_basic_plastic_strainsRequest request)
        {
            // base.Channel is the proxy that ClientBase builds for the configured endpoint, and
            // its first use opens the client if it is not open yet. The call blocks until the
            // reply arrives, the binding's send timeout elapses (TimeoutException), or the service
            // answers with a fault (FaultException).
            return base.Channel.get_results_for_surfaces_basic_plastic_strains(request);
        }
        
        /// <summary>
        /// The three arguments are copied unchanged into the request, with no null, range or sign
        /// check before sending. The method then returns only the rows and drops the response
        /// wrapper.
        /// </summary>
        public surfaces_basic_plastic_strains_row[] get_results_for_surfaces_basic_plastic_strains(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, object_location[] object_locations)
        {
            // A fresh request is built on every call, so repeated or concurrent calls of this
            // overload never share request state.
            get_results_for_surfaces_basic_plastic_strainsRequest inValue = new get_results_for_surfaces_basic_plastic_strainsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            // Only the array reference is stored, not a copy. It is serialized while the call
            // runs, so another thread changing the caller's array before the call returns could
            // change what is sent.
            inValue.object_locations = object_locations;
            // The cast is required because the request-level method is an explicit interface
            // implementation and cannot be called through the class type. Without the cast the
            // compiler would only find this three-argument overload and reject the call.
            get_results_for_surfaces_basic_plastic_strainsResponse retVal = ((IRfemModel)(this)).get_results_for_surfaces_basic_plastic_strains(inValue);
            // Only the value field of the response is passed on, and the rows come back exactly as
            // deserialized, with no copying, sorting or filtering. An empty array is therefore
            // returned as an empty array.
            return retVal.value;
        }
        
        /// <summary>
        /// Like the other explicit members in this class, this one adds nothing to the request:
        /// whatever the overload or an interface-typed caller passes is sent unchanged.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_surfaces_basic_stressesResponse IRfemModel.get_results_for_surfaces_basic_stresses(get_results_for_surfaces_basic_stressesRequest request)
        {
            // No try or catch surrounds the channel call, so communication, timeout and fault
            // exceptions pass through the public overload to its caller unchanged.
            return base.Channel.get_results_for_surfaces_basic_stresses(request);
        }
        
        /// <summary>
        /// This overload has the same shape as the plastic-strain query above and differs only in
        /// its request, response and row types. Those types decide which remote operation is called
        /// and which columns each returned row carries.
        /// </summary>
        public surfaces_basic_stresses_row[] get_results_for_surfaces_basic_stresses(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, object_location[] object_locations)
        {
            get_results_for_surfaces_basic_stressesRequest inValue = new get_results_for_surfaces_basic_stressesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            // A null object_locations is stored as null without any check, and an empty array is
            // stored as an empty array. Either way the request is still sent.
            inValue.object_locations = object_locations;
            // Example: loading_no 5 with a three-element location array builds one request
            // carrying that loading type, 5 and that same array. The method makes one round trip
            // and returns the rows of that single reply, without querying the three locations
            // separately.
            get_results_for_surfaces_basic_stressesResponse retVal = ((IRfemModel)(this)).get_results_for_surfaces_basic_stresses(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// Code that holds the client as IRfemModel can call this member directly with a request it
        /// built itself, skipping the overload. Both routes end in the same channel call.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_surfaces_basic_total_strainsResponse IRfemModel.get_results_for_surfaces_basic_total_strains(get_results_for_surfaces_basic_total_strainsRequest request)
        {
            // If a communication error faults the channel, ClientBase moves to the Faulted state.
            // Every later query on this instance then throws CommunicationObjectFaultedException
            // until a new client is created.
            return base.Channel.get_results_for_surfaces_basic_total_strains(request);
        }
        
        /// <summary>
        /// Total-strain rows are fetched the same way as the plastic-strain and stress rows above,
        /// with the same parameter order of loading_type, loading_no and object_locations. Their
        /// differing types (enum, int, array) make a swapped argument a compile error.
        /// </summary>
        public surfaces_basic_total_strains_row[] get_results_for_surfaces_basic_total_strains(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, object_location[] object_locations)
        {
            get_results_for_surfaces_basic_total_strainsRequest inValue = new get_results_for_surfaces_basic_total_strainsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_surfaces_basic_total_strainsResponse retVal = ((IRfemModel)(this)).get_results_for_surfaces_basic_total_strains(inValue);
            // The declared return type must match the type of retVal.value. Pairing a response
            // with the wrong row type here would fail to compile, which keeps each query tied to
            // its own row type.
            return retVal.value;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_surfaces_by_eigenvectorResponse IRfemModel.get_results_for_surfaces_by_eigenvector(get_results_for_surfaces_by_eigenvectorRequest request)
        {
            // Each channel call is a separate request-reply exchange. Fetching eigenvector rows
            // for several loadings therefore takes one call per loading number.
            return base.Channel.get_results_for_surfaces_by_eigenvector(request);
        }
        
        /// <summary>
        /// loading_no is handled here exactly as in the stress and strain queries: a plain int
        /// copied into the request whatever its value, so 0 or -1 are sent as they are.
        /// </summary>
        public surfaces_by_eigenvector_row[] get_results_for_surfaces_by_eigenvector(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, object_location[] object_locations)
        {
            get_results_for_surfaces_by_eigenvectorRequest inValue = new get_results_for_surfaces_by_eigenvectorRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_surfaces_by_eigenvectorResponse retVal = ((IRfemModel)(this)).get_results_for_surfaces_by_eigenvector(inValue);
            return retVal.value;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_surfaces_contact_stressesResponse IRfemModel.get_results_for_surfaces_contact_stresses(get_results_for_surfaces_contact_stressesRequest request)
        {
            // The channel is shared by every query on this client instance. After the client is
            // closed or disposed, this and every later call throws
            // CommunicationObjectDisposedException, an ObjectDisposedException.
            return base.Channel.get_results_for_surfaces_contact_stresses(request);
        }
        
        /// <summary>
        /// If a request type gains a field, its overload is the only place it gets filled. A field
        /// left unassigned here goes out with its default value because nothing else touches the
        /// request.
        /// </summary>
        public surfaces_contact_stresses_row[] get_results_for_surfaces_contact_stresses(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, object_location[] object_locations)
        {
            get_results_for_surfaces_contact_stressesRequest inValue = new get_results_for_surfaces_contact_stressesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // The explicit member is reached through the interface cast rather than the channel
            // directly. This keeps a single entry point per operation, so anything added to the
            // explicit member applies to both kinds of caller.
            get_results_for_surfaces_contact_stressesResponse retVal = ((IRfemModel)(this)).get_results_for_surfaces_contact_stresses(inValue);
            return retVal.value;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_surfaces_design_internal_forcesResponse IRfemModel.get_results_for_surfaces_design_internal_forces(get_results_for_surfaces_design_internal_forcesRequest request)
        {
            return base.Channel.get_results_for_surfaces_design_internal_forces(request);
        }
        
        /// <summary>
        /// Example: design internal forces for loading number 1 on two locations give a request
        /// with loading_no 1 and the caller's two-element array. The rows of the single reply are
        /// returned, and a service fault for either location fails the whole call.
        /// </summary>
        public surfaces_design_internal_forces_row[] get_results_for_surfaces_design_internal_forces(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, object_location[] object_locations)
        {
            get_results_for_surfaces_design_internal_forcesRequest inValue = new get_results_for_surfaces_design_internal_forcesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_surfaces_design_internal_forcesResponse retVal = ((IRfemModel)(this)).get_results_for_surfaces_design_internal_forces(inValue);
            // A response whose value is empty yields an empty row array. The caller receives no
            // separate signal for "no results" beyond the array length.
            return retVal.value;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_surfaces_elastic_stress_componentsResponse IRfemModel.get_results_for_surfaces_elastic_stress_components(get_results_for_surfaces_elastic_stress_componentsRequest request)
        {
            // The explicit member only forwards the request, so timeout and retry behavior come
            // entirely from the ClientBase binding, not from this class.
            return base.Channel.get_results_for_surfaces_elastic_stress_components(request);
        }
        
        /// <summary>
        /// Rows are typed surfaces_elastic_stress_components_row, which is distinct from the basic
        /// and principal stress rows. Results of different queries therefore cannot share one typed
        /// array without conversion.
        /// </summary>
        public surfaces_elastic_stress_components_row[] get_results_for_surfaces_elastic_stress_components(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, object_location[] object_locations)
        {
            get_results_for_surfaces_elastic_stress_componentsRequest inValue = new get_results_for_surfaces_elastic_stress_componentsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // The call is synchronous: the calling thread waits here for the whole reply before
            // any row is available.
            get_results_for_surfaces_elastic_stress_componentsResponse retVal = ((IRfemModel)(this)).get_results_for_surfaces_elastic_stress_components(inValue);
            return retVal.value;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_surfaces_equivalent_plastic_strains_bachResponse IRfemModel.get_results_for_surfaces_equivalent_plastic_strains_bach(get_results_for_surfaces_equivalent_plastic_strains_bachRequest request)
        {
            return base.Channel.get_results_for_surfaces_equivalent_plastic_strains_bach(request);
        }
        
        /// <summary>
        /// This is the first of four sibling queries whose names differ only in the suffix bach,
        /// mises, rankine or tresca. Each has its own request, response and row types, so the
        /// variant is chosen by which method is called, not by an argument.
        /// </summary>
        public surfaces_equivalent_plastic_strains_bach_row[] get_results_for_surfaces_equivalent_plastic_strains_bach(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, object_location[] object_locations)
        {
            get_results_for_surfaces_equivalent_plastic_strains_bachRequest inValue = new get_results_for_surfaces_equivalent_plastic_strains_bachRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // A fault from this operation surfaces here as an exception, and nothing is returned.
            // The method has no partial-result path.
            get_results_for_surfaces_equivalent_plastic_strains_bachResponse retVal = ((IRfemModel)(this)).get_results_for_surfaces_equivalent_plastic_strains_bach(inValue);
            return retVal.value;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_surfaces_equivalent_plastic_strains_misesResponse IRfemModel.get_results_for_surfaces_equivalent_plastic_strains_mises(get_results_for_surfaces_equivalent_plastic_strains_misesRequest request)
        {
            return base.Channel.get_results_for_surfaces_equivalent_plastic_strains_mises(request);
        }
        
        /// <summary>
        /// This variant is built exactly like the bach one above it. Only the type names change, so
        /// a change to one of the four siblings usually has to be repeated in the other three.
        /// </summary>
        public surfaces_equivalent_plastic_strains_mises_row[] get_results_for_surfaces_equivalent_plastic_strains_mises(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, object_location[] object_locations)
        {
            get_results_for_surfaces_equivalent_plastic_strains_misesRequest inValue = new get_results_for_surfaces_equivalent_plastic_strains_misesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_surfaces_equivalent_plastic_strains_misesResponse retVal = ((IRfemModel)(this)).get_results_for_surfaces_equivalent_plastic_strains_mises(inValue);
            return retVal.value;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_surfaces_equivalent_plastic_strains_rankineResponse IRfemModel.get_results_for_surfaces_equivalent_plastic_strains_rankine(get_results_for_surfaces_equivalent_plastic_strains_rankineRequest request)
        {
            // The request is forwarded untouched, and no caching happens anywhere on this path.
            // Two identical calls send two messages and may return two separately deserialized
            // arrays.
            return base.Channel.get_results_for_surfaces_equivalent_plastic_strains_rankine(request);
        }
        
        /// <summary>
        /// This overload takes the same three arguments as its siblings, and the rows it returns
        /// are typed surfaces_equivalent_plastic_strains_rankine_row.
        /// </summary>
        public surfaces_equivalent_plastic_strains_rankine_row[] get_results_for_surfaces_equivalent_plastic_strains_rankine(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, object_location[] object_locations)
        {
            get_results_for_surfaces_equivalent_plastic_strains_rankineRequest inValue = new get_results_for_surfaces_equivalent_plastic_strains_rankineRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_surfaces_equivalent_plastic_strains_rankineResponse retVal = ((IRfemModel)(this)).get_results_for_surfaces_equivalent_plastic_strains_rankine(inValue);
            return retVal.value;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_surfaces_equivalent_plastic_strains_trescaResponse IRfemModel.get_results_for_surfaces_equivalent_plastic_strains_tresca(get_results_for_surfaces_equivalent_plastic_strains_trescaRequest request)
        {
            return base.Channel.get_results_for_surfaces_equivalent_plastic_strains_tresca(request);
        }
        
        /// <summary>
        /// This is the last of the four equivalent plastic strain variants. Its suffix tresca
        /// appears in the request, response and row type names alike, and all three must stay
        /// consistent for the code to compile.
        /// </summary>
        public surfaces_equivalent_plastic_strains_tresca_row[] get_results_for_surfaces_equivalent_plastic_strains_tresca(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, object_location[] object_locations)
        {
            get_results_for_surfaces_equivalent_plastic_strains_trescaRequest inValue = new get_results_for_surfaces_equivalent_plastic_strains_trescaRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_surfaces_equivalent_plastic_strains_trescaResponse retVal = ((IRfemModel)(this)).get_results_for_surfaces_equivalent_plastic_strains_tresca(inValue);
            return retVal.value;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_surfaces_equivalent_stresses_bachResponse IRfemModel.get_results_for_surfaces_equivalent_stresses_bach(get_results_for_surfaces_equivalent_stresses_bachRequest request)
        {
            // This explicit member's name and signature must match the IRfemModel declaration
            // exactly. Renaming one without the other breaks the build.
            return base.Channel.get_results_for_surfaces_equivalent_stresses_bach(request);
        }
        
        /// <summary>
        /// This starts the four equivalent stress variants with the suffixes bach, mises, rankine
        /// and tresca. They mirror the equivalent plastic strain queries above in structure and
        /// differ only in the remote operation and row type.
        /// </summary>
        public surfaces_equivalent_stresses_bach_row[] get_results_for_surfaces_equivalent_stresses_bach(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, object_location[] object_locations)
        {
            get_results_for_surfaces_equivalent_stresses_bachRequest inValue = new get_results_for_surfaces_equivalent_stresses_bachRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // The interface cast resolves at compile time to the explicit member above. Nothing is
            // looked up dynamically.
            get_results_for_surfaces_equivalent_stresses_bachResponse retVal = ((IRfemModel)(this)).get_results_for_surfaces_equivalent_stresses_bach(inValue);
            return retVal.value;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_surfaces_equivalent_stresses_misesResponse IRfemModel.get_results_for_surfaces_equivalent_stresses_mises(get_results_for_surfaces_equivalent_stresses_misesRequest request)
        {
            return base.Channel.get_results_for_surfaces_equivalent_stresses_mises(request);
        }
        
        /// <summary>
        /// Same steps as the bach variant: new request, three field copies, interface call, value
        /// returned.
        /// </summary>
        public surfaces_equivalent_stresses_mises_row[] get_results_for_surfaces_equivalent_stresses_mises(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, object_location[] object_locations)
        {
            get_results_for_surfaces_equivalent_stresses_misesRequest inValue = new get_results_for_surfaces_equivalent_stresses_misesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_surfaces_equivalent_stresses_misesResponse retVal = ((IRfemModel)(this)).get_results_for_surfaces_equivalent_stresses_mises(inValue);
            // The response object itself is discarded after this line. The caller keeps only the
            // row array it carried.
            return retVal.value;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_surfaces_equivalent_stresses_rankineResponse IRfemModel.get_results_for_surfaces_equivalent_stresses_rankine(get_results_for_surfaces_equivalent_stresses_rankineRequest request)
        {
            return base.Channel.get_results_for_surfaces_equivalent_stresses_rankine(request);
        }
        
        /// <summary>
        /// No argument of this overload is defaulted, so callers always supply a loading type, a
        /// loading number and a location array, or null for the array.
        /// </summary>
        public surfaces_equivalent_stresses_rankine_row[] get_results_for_surfaces_equivalent_stresses_rankine(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, object_location[] object_locations)
        {
            get_results_for_surfaces_equivalent_stresses_rankineRequest inValue = new get_results_for_surfaces_equivalent_stresses_rankineRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_surfaces_equivalent_stresses_rankineResponse retVal = ((IRfemModel)(this)).get_results_for_surfaces_equivalent_stresses_rankine(inValue);
            return retVal.value;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_surfaces_equivalent_stresses_trescaResponse IRfemModel.get_results_for_surfaces_equivalent_stresses_tresca(get_results_for_surfaces_equivalent_stresses_trescaRequest request)
        {
            return base.Channel.get_results_for_surfaces_equivalent_stresses_tresca(request);
        }
        
        /// <summary>
        /// This is the tresca variant of the equivalent stress queries. Its rows are typed
        /// surfaces_equivalent_stresses_tresca_row and are not interchangeable with the plastic or
        /// total strain tresca rows.
        /// </summary>
        public surfaces_equivalent_stresses_tresca_row[] get_results_for_surfaces_equivalent_stresses_tresca(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, object_location[] object_locations)
        {
            get_results_for_surfaces_equivalent_stresses_trescaRequest inValue = new get_results_for_surfaces_equivalent_stresses_trescaRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_surfaces_equivalent_stresses_trescaResponse retVal = ((IRfemModel)(this)).get_results_for_surfaces_equivalent_stresses_tresca(inValue);
            return retVal.value;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_surfaces_equivalent_total_strains_bachResponse IRfemModel.get_results_for_surfaces_equivalent_total_strains_bach(get_results_for_surfaces_equivalent_total_strains_bachRequest request)
        {
            // A timeout on this call leaves the channel usable only if the binding allows it. WCF
            // may fault the channel, after which the instance needs replacing.
            return base.Channel.get_results_for_surfaces_equivalent_total_strains_bach(request);
        }
        
        /// <summary>
        /// This starts the four equivalent total strain variants, built the same way as the plastic
        /// strain and stress groups. Together the three groups form twelve queries that differ only
        /// by suffix and type names.
        /// </summary>
        public surfaces_equivalent_total_strains_bach_row[] get_results_for_surfaces_equivalent_total_strains_bach(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, object_location[] object_locations)
        {
            get_results_for_surfaces_equivalent_total_strains_bachRequest inValue = new get_results_for_surfaces_equivalent_total_strains_bachRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            // One round trip per call. Asking for the bach, mises, rankine and tresca variants of
            // the same loading takes four separate messages.
            get_results_for_surfaces_equivalent_total_strains_bachResponse retVal = ((IRfemModel)(this)).get_results_for_surfaces_equivalent_total_strains_bach(inValue);
            return retVal.value;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_surfaces_equivalent_total_strains_misesResponse IRfemModel.get_results_for_surfaces_equivalent_total_strains_mises(get_results_for_surfaces_equivalent_total_strains_misesRequest request)
        {
            return base.Channel.get_results_for_surfaces_equivalent_total_strains_mises(request);
        }
        
        /// <summary>
        /// This variant takes the same inputs as the bach variant above and returns
        /// surfaces_equivalent_total_strains_mises_row.
        /// </summary>
        public surfaces_equivalent_total_strains_mises_row[] get_results_for_surfaces_equivalent_total_strains_mises(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, object_location[] object_locations)
        {
            get_results_for_surfaces_equivalent_total_strains_misesRequest inValue = new get_results_for_surfaces_equivalent_total_strains_misesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_surfaces_equivalent_total_strains_misesResponse retVal = ((IRfemModel)(this)).get_results_for_surfaces_equivalent_total_strains_mises(inValue);
            return retVal.value;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_surfaces_equivalent_total_strains_rankineResponse IRfemModel.get_results_for_surfaces_equivalent_total_strains_rankine(get_results_for_surfaces_equivalent_total_strains_rankineRequest request)
        {
            return base.Channel.get_results_for_surfaces_equivalent_total_strains_rankine(request);
        }
        
        /// <summary>
        /// The loading_type value is sent exactly as given. This code does not test whether the
        /// enum value is defined, so any int-cast value is passed through.
        /// </summary>
        public surfaces_equivalent_total_strains_rankine_row[] get_results_for_surfaces_equivalent_total_strains_rankine(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, object_location[] object_locations)
        {
            get_results_for_surfaces_equivalent_total_strains_rankineRequest inValue = new get_results_for_surfaces_equivalent_total_strains_rankineRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_surfaces_equivalent_total_strains_rankineResponse retVal = ((IRfemModel)(this)).get_results_for_surfaces_equivalent_total_strains_rankine(inValue);
            return retVal.value;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_surfaces_equivalent_total_strains_trescaResponse IRfemModel.get_results_for_surfaces_equivalent_total_strains_tresca(get_results_for_surfaces_equivalent_total_strains_trescaRequest request)
        {
            return base.Channel.get_results_for_surfaces_equivalent_total_strains_tresca(request);
        }
        
        /// <summary>
        /// This is the last of the twelve suffixed equivalent queries, and it follows the same
        /// request-build, cast, call and return sequence.
        /// </summary>
        public surfaces_equivalent_total_strains_tresca_row[] get_results_for_surfaces_equivalent_total_strains_tresca(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, object_location[] object_locations)
        {
            get_results_for_surfaces_equivalent_total_strains_trescaRequest inValue = new get_results_for_surfaces_equivalent_total_strains_trescaRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_surfaces_equivalent_total_strains_trescaResponse retVal = ((IRfemModel)(this)).get_results_for_surfaces_equivalent_total_strains_tresca(inValue);
            return retVal.value;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_surfaces_global_deformationsResponse IRfemModel.get_results_for_surfaces_global_deformations(get_results_for_surfaces_global_deformationsRequest request)
        {
            // Deformation queries go over the same shared channel as the stress and strain
            // queries, so a fault during this call affects every other query on this client.
            return base.Channel.get_results_for_surfaces_global_deformations(request);
        }
        
        /// <summary>
        /// This overload returns rows of type surfaces_global_deformations_row for the given
        /// loading and locations. Its local counterpart below takes identical arguments but calls a
        /// different remote operation.
        /// </summary>
        public surfaces_global_deformations_row[] get_results_for_surfaces_global_deformations(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, object_location[] object_locations)
        {
            get_results_for_surfaces_global_deformationsRequest inValue = new get_results_for_surfaces_global_deformationsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_surfaces_global_deformationsResponse retVal = ((IRfemModel)(this)).get_results_for_surfaces_global_deformations(inValue);
            return retVal.value;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_surfaces_local_deformationsResponse IRfemModel.get_results_for_surfaces_local_deformations(get_results_for_surfaces_local_deformationsRequest request)
        {
            return base.Channel.get_results_for_surfaces_local_deformations(request);
        }
        
        /// <summary>
        /// This overload is built like the global deformation query. Only the type names differ, so
        /// passing the same arguments to both issues two independent requests.
        /// </summary>
        public surfaces_local_deformations_row[] get_results_for_surfaces_local_deformations(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, object_location[] object_locations)
        {
            get_results_for_surfaces_local_deformationsRequest inValue = new get_results_for_surfaces_local_deformationsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_surfaces_local_deformationsResponse retVal = ((IRfemModel)(this)).get_results_for_surfaces_local_deformations(inValue);
            return retVal.value;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_surfaces_maximum_plastic_strainsResponse IRfemModel.get_results_for_surfaces_maximum_plastic_strains(get_results_for_surfaces_maximum_plastic_strainsRequest request)
        {
            // Forwarded unchanged. No exception is translated, so callers see the raw WCF
            // exception types.
            return base.Channel.get_results_for_surfaces_maximum_plastic_strains(request);
        }
        
        /// <summary>
        /// This query is paired with the maximum total strain query below. The two share one
        /// argument list and differ only in the remote operation and row type.
        /// </summary>
        public surfaces_maximum_plastic_strains_row[] get_results_for_surfaces_maximum_plastic_strains(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, object_location[] object_locations)
        {
            get_results_for_surfaces_maximum_plastic_strainsRequest inValue = new get_results_for_surfaces_maximum_plastic_strainsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_surfaces_maximum_plastic_strainsResponse retVal = ((IRfemModel)(this)).get_results_for_surfaces_maximum_plastic_strains(inValue);
            return retVal.value;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_surfaces_maximum_total_strainsResponse IRfemModel.get_results_for_surfaces_maximum_total_strains(get_results_for_surfaces_maximum_total_strainsRequest request)
        {
            return base.Channel.get_results_for_surfaces_maximum_total_strains(request);
        }
        
        /// <summary>
        /// The arguments are copied one by one into a new request, the same as in every surface
        /// query here, and the rows come back unmodified.
        /// </summary>
        public surfaces_maximum_total_strains_row[] get_results_for_surfaces_maximum_total_strains(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, object_location[] object_locations)
        {
            get_results_for_surfaces_maximum_total_strainsRequest inValue = new get_results_for_surfaces_maximum_total_strainsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_surfaces_maximum_total_strainsResponse retVal = ((IRfemModel)(this)).get_results_for_surfaces_maximum_total_strains(inValue);
            return retVal.value;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_surfaces_principal_internal_forcesResponse IRfemModel.get_results_for_surfaces_principal_internal_forces(get_results_for_surfaces_principal_internal_forcesRequest request)
        {
            // Each principal query below forwards through base.Channel like the others. The four
            // principal variants are independent remote operations and do not call one another.
            return base.Channel.get_results_for_surfaces_principal_internal_forces(request);
        }
        
        /// <summary>
        /// This is the first of four principal queries: internal forces, plastic strains, stresses
        /// and total strains. Each returns its own row type for the same three arguments.
        /// </summary>
        public surfaces_principal_internal_forces_row[] get_results_for_surfaces_principal_internal_forces(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, object_location[] object_locations)
        {
            get_results_for_surfaces_principal_internal_forcesRequest inValue = new get_results_for_surfaces_principal_internal_forcesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_surfaces_principal_internal_forcesResponse retVal = ((IRfemModel)(this)).get_results_for_surfaces_principal_internal_forces(inValue);
            return retVal.value;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_surfaces_principal_plastic_strainsResponse IRfemModel.get_results_for_surfaces_principal_plastic_strains(get_results_for_surfaces_principal_plastic_strainsRequest request)
        {
            return base.Channel.get_results_for_surfaces_principal_plastic_strains(request);
        }
        
        /// <summary>
        /// Built like the other principal queries, it differs only in its request, response and row
        /// types.
        /// </summary>
        public surfaces_principal_plastic_strains_row[] get_results_for_surfaces_principal_plastic_strains(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, object_location[] object_locations)
        {
            get_results_for_surfaces_principal_plastic_strainsRequest inValue = new get_results_for_surfaces_principal_plastic_strainsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_surfaces_principal_plastic_strainsResponse retVal = ((IRfemModel)(this)).get_results_for_surfaces_principal_plastic_strains(inValue);
            return retVal.value;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_surfaces_principal_stressesResponse IRfemModel.get_results_for_surfaces_principal_stresses(get_results_for_surfaces_principal_stressesRequest request)
        {
            return base.Channel.get_results_for_surfaces_principal_stresses(request);
        }
        
        /// <summary>
        /// Example: loading_no 2 with a null location array builds a request holding loading type,
        /// 2 and null. It is sent as is, and whatever the service replies with is returned.
        /// </summary>
        public surfaces_principal_stresses_row[] get_results_for_surfaces_principal_stresses(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, object_location[] object_locations)
        {
            get_results_for_surfaces_principal_stressesRequest inValue = new get_results_for_surfaces_principal_stressesRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_surfaces_principal_stressesResponse retVal = ((IRfemModel)(this)).get_results_for_surfaces_principal_stresses(inValue);
            return retVal.value;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_surfaces_principal_total_strainsResponse IRfemModel.get_results_for_surfaces_principal_total_strains(get_results_for_surfaces_principal_total_strainsRequest request)
        {
            return base.Channel.get_results_for_surfaces_principal_total_strains(request);
        }
        
        /// <summary>
        /// This is the last surface query in this class, and it follows the same sequence as the
        /// other 26.
        /// </summary>
        public surfaces_principal_total_strains_row[] get_results_for_surfaces_principal_total_strains(Zennefen.WS.Rfem6.Model.case_object_types loading_type, int loading_no, object_location[] object_locations)
        {
            get_results_for_surfaces_principal_total_strainsRequest inValue = new get_results_for_surfaces_principal_total_strainsRequest();
            inValue.loading_type = loading_type;
            inValue.loading_no = loading_no;
            inValue.object_locations = object_locations;
            get_results_for_surfaces_principal_total_strainsResponse retVal = ((IRfemModel)(this)).get_results_for_surfaces_principal_total_strains(inValue);
            return retVal.value;
        }
        
        /// <summary>
        /// From here on, the queries target timber design ratios. Their explicit members forward
        /// requests exactly like the surface ones.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_timber_design_design_ratios_beam_panels_beam_by_beam_panelResponse IRfemModel.get_results_for_timber_design_design_ratios_beam_panels_beam_by_beam_panel(get_results_for_timber_design_design_ratios_beam_panels_beam_by_beam_panelRequest request)
        {
            return base.Channel.get_results_for_timber_design_design_ratios_beam_panels_beam_by_beam_panel(request);
        }
        
        /// <summary>
        /// Unlike the surface queries, this overload sets only object_locations on the request,
        /// with no loading type or number, so it has a single parameter and two statements before
        /// the call.
        /// </summary>
        public results_for_timber_design_design_ratios_beam_panels_beam_by_beam_panel_row[] get_results_for_timber_design_design_ratios_beam_panels_beam_by_beam_panel(object_location[] object_locations)
        {
            get_results_for_timber_design_design_ratios_beam_panels_beam_by_beam_panelRequest inValue = new get_results_for_timber_design_design_ratios_beam_panels_beam_by_beam_panelRequest();
            // The location array reference goes into the request without copying or a null check,
            // as in the surface queries.
            inValue.object_locations = object_locations;
            get_results_for_timber_design_design_ratios_beam_panels_beam_by_beam_panelResponse retVal = ((IRfemModel)(this)).get_results_for_timber_design_design_ratios_beam_panels_beam_by_beam_panel(inValue);
            return retVal.value;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_timber_design_design_ratios_beam_panels_beam_by_construction_stageResponse IRfemModel.get_results_for_timber_design_design_ratios_beam_panels_beam_by_construction_stage(get_results_for_timber_design_design_ratios_beam_panels_beam_by_construction_stageRequest request)
        {
            return base.Channel.get_results_for_timber_design_design_ratios_beam_panels_beam_by_construction_stage(request);
        }
        
        /// <summary>
        /// This sibling of the beam-panel query uses the by_construction_stage suffix in its type
        /// names, which selects its own remote operation and row type while building the request
        /// the same way.
        /// </summary>
        public results_for_timber_design_design_ratios_beam_panels_beam_by_construction_stage_row[] get_results_for_timber_design_design_ratios_beam_panels_beam_by_construction_stage(object_location[] object_locations)
        {
            get_results_for_timber_design_design_ratios_beam_panels_beam_by_construction_stageRequest inValue = new get_results_for_timber_design_design_ratios_beam_panels_beam_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            get_results_for_timber_design_design_ratios_beam_panels_beam_by_construction_stageResponse retVal = ((IRfemModel)(this)).get_results_for_timber_design_design_ratios_beam_panels_beam_by_construction_stage(inValue);
            return retVal.value;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_timber_design_design_ratios_beam_panels_beam_by_design_situationResponse IRfemModel.get_results_for_timber_design_design_ratios_beam_panels_beam_by_design_situation(get_results_for_timber_design_design_ratios_beam_panels_beam_by_design_situationRequest request)
        {
            return base.Channel.get_results_for_timber_design_design_ratios_beam_panels_beam_by_design_situation(request);
        }
        
        /// <summary>
        /// The by_design_situation variant takes only locations as well. Grouping by design
        /// situation comes from which method is called, not from any argument.
        /// </summary>
        public results_for_timber_design_design_ratios_beam_panels_beam_by_design_situation_row[] get_results_for_timber_design_design_ratios_beam_panels_beam_by_design_situation(object_location[] object_locations)
        {
            get_results_for_timber_design_design_ratios_beam_panels_beam_by_design_situationRequest inValue = new get_results_for_timber_design_design_ratios_beam_panels_beam_by_design_situationRequest();
            inValue.object_locations = object_locations;
            get_results_for_timber_design_design_ratios_beam_panels_beam_by_design_situationResponse retVal = ((IRfemModel)(this)).get_results_for_timber_design_design_ratios_beam_panels_beam_by_design_situation(inValue);
            return retVal.value;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_timber_design_design_ratios_beam_panels_beam_by_loadingResponse IRfemModel.get_results_for_timber_design_design_ratios_beam_panels_beam_by_loading(get_results_for_timber_design_design_ratios_beam_panels_beam_by_loadingRequest request)
        {
            return base.Channel.get_results_for_timber_design_design_ratios_beam_panels_beam_by_loading(request);
        }
        
        /// <summary>
        /// The by_loading variant has no loading parameter: it sends only object_locations, just
        /// like its timber siblings.
        /// </summary>
        public results_for_timber_design_design_ratios_beam_panels_beam_by_loading_row[] get_results_for_timber_design_design_ratios_beam_panels_beam_by_loading(object_location[] object_locations)
        {
            get_results_for_timber_design_design_ratios_beam_panels_beam_by_loadingRequest inValue = new get_results_for_timber_design_design_ratios_beam_panels_beam_by_loadingRequest();
            inValue.object_locations = object_locations;
            get_results_for_timber_design_design_ratios_beam_panels_beam_by_loadingResponse retVal = ((IRfemModel)(this)).get_results_for_timber_design_design_ratios_beam_panels_beam_by_loading(inValue);
            return retVal.value;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_timber_design_design_ratios_beam_panels_beam_by_locationResponse IRfemModel.get_results_for_timber_design_design_ratios_beam_panels_beam_by_location(get_results_for_timber_design_design_ratios_beam_panels_beam_by_locationRequest request)
        {
            return base.Channel.get_results_for_timber_design_design_ratios_beam_panels_beam_by_location(request);
        }
        
        /// <summary>
        /// The by_location variant builds its request and returns its rows like its siblings. Only
        /// the type names tie it to its remote operation.
        /// </summary>
        public results_for_timber_design_design_ratios_beam_panels_beam_by_location_row[] get_results_for_timber_design_design_ratios_beam_panels_beam_by_location(object_location[] object_locations)
        {
            get_results_for_timber_design_design_ratios_beam_panels_beam_by_locationRequest inValue = new get_results_for_timber_design_design_ratios_beam_panels_beam_by_locationRequest();
            inValue.object_locations = object_locations;
            get_results_for_timber_design_design_ratios_beam_panels_beam_by_locationResponse retVal = ((IRfemModel)(this)).get_results_for_timber_design_design_ratios_beam_panels_beam_by_location(inValue);
            return retVal.value;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_timber_design_design_ratios_beam_panels_beam_by_materialResponse IRfemModel.get_results_for_timber_design_design_ratios_beam_panels_beam_by_material(get_results_for_timber_design_design_ratios_beam_panels_beam_by_materialRequest request)
        {
            return base.Channel.get_results_for_timber_design_design_ratios_beam_panels_beam_by_material(request);
        }
        
        /// <summary>
        /// The by_material variant returns
        /// results_for_timber_design_design_ratios_beam_panels_beam_by_material_row, and rows of
        /// different timber variants are separate types.
        /// </summary>
        public results_for_timber_design_design_ratios_beam_panels_beam_by_material_row[] get_results_for_timber_design_design_ratios_beam_panels_beam_by_material(object_location[] object_locations)
        {
            get_results_for_timber_design_design_ratios_beam_panels_beam_by_materialRequest inValue = new get_results_for_timber_design_design_ratios_beam_panels_beam_by_materialRequest();
            inValue.object_locations = object_locations;
            get_results_for_timber_design_design_ratios_beam_panels_beam_by_materialResponse retVal = ((IRfemModel)(this)).get_results_for_timber_design_design_ratios_beam_panels_beam_by_material(inValue);
            return retVal.value;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_timber_design_design_ratios_beam_panels_beam_by_memberResponse IRfemModel.get_results_for_timber_design_design_ratios_beam_panels_beam_by_member(get_results_for_timber_design_design_ratios_beam_panels_beam_by_memberRequest request)
        {
            return base.Channel.get_results_for_timber_design_design_ratios_beam_panels_beam_by_member(request);
        }
        
        /// <summary>
        /// This is the last of the seven timber ratio queries. Like every query in this class, it
        /// performs one synchronous round trip and returns the reply's value array unchanged.
        /// </summary>
        public results_for_timber_design_design_ratios_beam_panels_beam_by_member_row[] get_results_for_timber_design_design_ratios_beam_panels_beam_by_member(object_location[] object_locations)
        {
            get_results_for_timber_design_design_ratios_beam_panels_beam_by_memberRequest inValue = new get_results_for_timber_design_design_ratios_beam_panels_beam_by_memberRequest();
            inValue.object_locations = object_locations;
            get_results_for_timber_design_design_ratios_beam_panels_beam_by_memberResponse retVal = ((IRfemModel)(this)).get_results_for_timber_design_design_ratios_beam_panels_beam_by_member(inValue);
            return retVal.value;
        }
    }
}
