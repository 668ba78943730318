// Stand-in for the RFEM 6 program's SOAP web service. One HTTP listener on 127.0.0.1 serves the
// application service at "/" (open models, new models) and each model's service at "/model/<n>/".
// Requests are read with the clients' own message contracts (Zennefen.WS.Rfem6.Model.*Request,
// Zennefen.WS.Rfem6.Application.*Request) through XmlSerializer, as WCF writes them, and answered with
// the matching *Response contracts. Every model keeps the objects it is sent, by kind, parent (load case)
// and number.
//
//   Rfem6WebService.exe [port]       port: argument, else RFEM6_WS_PORT, else 8081
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.ServiceModel;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Zennefen.WS.Rfem6.Model;

namespace Rfem6WebService
{
    public static class Program
    {
        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        const string ServiceNs = "http://www.zennefen.com/rfem.xsd";

        static readonly List<Model> models = new List<Model>();
        static int activeModel = -1;
        static string baseAddress;
        static readonly object sync = new object();

        public static int Main(string[] args)
        {
            string port = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("RFEM6_WS_PORT") ?? "8081";
            baseAddress = $"http://127.0.0.1:{port}/";
            var listener = new HttpListener();
            listener.Prefixes.Add(baseAddress);
            listener.Start();
            Console.WriteLine($"RFEM 6 web service stand-in listening on {baseAddress}");
            while (true)
            {
                var context = listener.GetContext();
                try
                {
                    Handle(context);
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"error: {ex}");
                }
            }
        }

        static void Handle(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath.Trim('/');
            XDocument request = XDocument.Load(context.Request.InputStream);
            if (Environment.GetEnvironmentVariable("RFEM6_WS_TRACE") == "1")
                Console.WriteLine(request.ToString());
            XElement body = request.Root.Element(XName.Get("Body", SoapNs));
            XElement call = body?.Elements().FirstOrDefault();
            string operation = call?.Name.LocalName ?? "";
            string response;
            int status = 200;
            lock (sync)
            {
                try
                {
                    if (path.StartsWith("model/"))
                    {
                        int index = int.Parse(path.Substring("model/".Length).Trim('/'));
                        if (index < 0 || index >= models.Count)
                            throw new FaultException($"Model {index} is not open.");
                        response = Answer(typeof(IRfemModel).Assembly, "Zennefen.WS.Rfem6.Model", call, (op, req) => models[index].Call(op, req));
                    }
                    else
                    {
                        response = Answer(typeof(Zennefen.WS.Rfem6.Application.IRfemApplication).Assembly, "Zennefen.WS.Rfem6.Application", call, ApplicationCall);
                    }
                    Console.WriteLine($"{path}/{operation}");
                }
                catch (Exception ex)
                {
                    status = 500;
                    string text = (ex as TargetInvocationException)?.InnerException?.Message ?? ex.Message;
                    Console.WriteLine($"{path}/{operation}: fault: {text}");
                    response = $"<s:Fault><faultcode>s:Client</faultcode><faultstring>{System.Security.SecurityElement.Escape(text)}</faultstring></s:Fault>";
                }
            }
            if (Environment.GetEnvironmentVariable("RFEM6_WS_TRACE") == "1")
                Console.WriteLine(response);
            byte[] bytes = Encoding.UTF8.GetBytes($"<s:Envelope xmlns:s=\"{SoapNs}\"><s:Body>{response}</s:Body></s:Envelope>");
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.OutputStream.Close();
        }

        /// <summary>The serializer WCF uses for a wrapped message contract: its body members, unqualified, inside the wrapper.</summary>
        static XmlSerializer MessageSerializer(Type contract, out FieldInfo[] fields)
        {
            var attribute = contract.GetCustomAttribute<MessageContractAttribute>();
            fields = contract.GetFields(BindingFlags.Public | BindingFlags.Instance)
                .Where(f => f.GetCustomAttribute<MessageBodyMemberAttribute>() != null)
                .OrderBy(f => f.GetCustomAttribute<MessageBodyMemberAttribute>().Order).ToArray();
            var members = fields.Select(f =>
            {
                var attributes = new XmlAttributes(f);
                if (f.FieldType.IsArray && f.FieldType != typeof(byte[]))
                    attributes.XmlArray = new XmlArrayAttribute(f.Name) { Namespace = "" };
                else
                    attributes.XmlElements.Add(new XmlElementAttribute(f.Name) { Namespace = "" });
                return new XmlReflectionMember { MemberName = f.Name, MemberType = f.FieldType, XmlAttributes = attributes };
            }).ToArray();
            var mapping = new XmlReflectionImporter().ImportMembersMapping(attribute.WrapperName, attribute.WrapperNamespace, members, true);
            return XmlSerializer.FromMappings(new[] { mapping })[0];
        }

        static string Answer(Assembly contracts, string ns, XElement call, Func<string, object, object> handler)
        {
            string op = call.Name.LocalName;
            Type requestType = contracts.GetType($"{ns}.{op}Request") ?? throw new FaultException($"Unknown operation {op}.");
            Type responseType = contracts.GetType($"{ns}.{op}Response");

            // Body members are unqualified in the contracts (MessageBodyMember Namespace=""), but Mono's
            // client writes them in the service namespace: both are read.
            var normalized = new XElement(call);
            normalized.Descendants().Attributes().Where(a => a.IsNamespaceDeclaration && a.Name.LocalName == "xmlns").Remove();
            foreach (var element in normalized.Descendants())
                element.Name = XName.Get(element.Name.LocalName, "");
            var requestSerializer = MessageSerializer(requestType, out FieldInfo[] requestFields);
            var values = (object[])requestSerializer.Deserialize(normalized.CreateReader());
            object request = Activator.CreateInstance(requestType);
            for (int i = 0; i < requestFields.Length && i < values.Length; i++)
                requestFields[i].SetValue(request, values[i]);

            object result = handler(op, request);

            var responseSerializer = MessageSerializer(responseType, out FieldInfo[] responseFields);
            var output = new StringBuilder();
            using (var writer = XmlWriter.Create(output, new XmlWriterSettings { OmitXmlDeclaration = true }))
                responseSerializer.Serialize(writer, responseFields.Length == 0 ? new object[0] : new[] { result });
            // The answer carries each member twice, unqualified as the contracts say and in the service
            // namespace as Mono's client reads it; each client skips the copy it does not know.
            XElement wrapper = XElement.Parse(output.ToString());
            foreach (var member in wrapper.Elements().ToList())
            {
                var qualified = new XElement(member) { Name = XName.Get(member.Name.LocalName, wrapper.Name.NamespaceName) };
                qualified.DescendantsAndSelf().Attributes().Where(a => a.IsNamespaceDeclaration && a.Name.LocalName == "xmlns").Remove();
                foreach (var inner in qualified.Descendants().Where(d => d.Name.Namespace == wrapper.Name.Namespace))
                    inner.Name = XName.Get(inner.Name.LocalName, "");
                // Items of an array of simple values take the array element's namespace unless the
                // contract makes them unqualified.
                FieldInfo field = responseFields.FirstOrDefault(f => f.Name == member.Name.LocalName);
                Type item = field?.FieldType.IsArray == true ? field.FieldType.GetElementType() : null;
                bool unqualifiedItems = field?.GetCustomAttribute<XmlArrayItemAttribute>()?.Form == System.Xml.Schema.XmlSchemaForm.Unqualified;
                if (item != null && (item.IsPrimitive || item == typeof(string)) && !unqualifiedItems)
                    foreach (var inner in qualified.Elements())
                        inner.Name = XName.Get(inner.Name.LocalName, wrapper.Name.NamespaceName);
                member.AddAfterSelf(qualified);
            }
            return wrapper.ToString(SaveOptions.DisableFormatting);
        }

        static object ApplicationCall(string op, object request)
        {
            dynamic r = request;
            switch (op)
            {
                case "get_model_list":
                    return models.Select(m => m.Name).ToArray();
                case "get_active_model":
                    if (activeModel < 0) throw new FaultException("No model is open.");
                    return ModelAddress(activeModel);
                case "get_model":
                    int index = r.index;
                    if (index < 0 || index >= models.Count) throw new FaultException($"No model at index {index}.");
                    return ModelAddress(index);
                case "new_model":
                    return NewModel((string)r.model_name, null);
                case "new_model_from_template":
                    string file = r.file_path;
                    if (!File.Exists(file)) throw new FaultException($"Template {file} does not exist.");
                    // The template path is only checked for existence and named in the console
                    // output; the new model starts empty, whereas RFEM 6 opens the model saved in
                    // the template file.
                    return NewModel((string)r.model_name, file);
                default:
                    // Only the five application operations above are answered; any other one
                    // faults here, where RFEM 6's service answers it.
                    throw new FaultException($"Operation {op} is not served by this stand-in.");
            }
        }

        static string ModelAddress(int index) => $"{baseAddress}model/{index}/";

        static string NewModel(string name, string template)
        {
            if (models.Any(m => m.Name == name)) throw new FaultException($"A model named {name} is already open.");
            models.Add(new Model(name));
            activeModel = models.Count - 1;
            Console.WriteLine($"new model {name}{(template != null ? " from " + template : "")} at {ModelAddress(activeModel)}");
            return ModelAddress(activeModel);
        }
    }

    /// <summary>One open model: its objects (as XML, so every read returns a copy), settings and modification state.</summary>
    class Model
    {
        readonly Dictionary<string, SortedDictionary<int, string>> objects = new Dictionary<string, SortedDictionary<int, string>>();
        Dictionary<string, SortedDictionary<int, string>> snapshot;
        model_settings_and_options settings = new model_settings_and_options();
        meshConfig mesh = new meshConfig();

        public Model(string name) { Name = name; }
        public string Name { get; }
        public string Modification { get; private set; }

        static string Key(string kind, int parent) => parent == 0 ? kind : $"{kind}@{parent}";

        static string Save(object value)
        {
            var text = new StringWriter();
            new XmlSerializer(value.GetType()).Serialize(text, value);
            return text.ToString();
        }

        static object Load(Type type, string xml) => new XmlSerializer(type).Deserialize(new StringReader(xml));

        /// <summary>Kind of object an object_types value names: MODEL_OBJECT_NODE and E_OBJECT_TYPE_NODE are both "node".</summary>
        static string Kind(object_types type)
        {
            string name = type.ToString();
            foreach (var prefix in new[] { "MODEL_OBJECT_", "E_OBJECT_TYPE_" })
                if (name.StartsWith(prefix)) name = name.Substring(prefix.Length);
            name = name.ToLowerInvariant();
            return name == "basic_material" ? "material" : name;
        }

        public object Call(string op, object request)
        {
            dynamic r = request;
            switch (op)
            {
                case "begin_modification":
                    Modification = r.modification_name;
                    snapshot = objects.ToDictionary(kv => kv.Key, kv => new SortedDictionary<int, string>(kv.Value));
                    return null;
                case "finish_modification":
                    Modification = null;
                    snapshot = null;
                    return null;
                case "cancel_modification":
                    if (snapshot != null)
                    {
                        objects.Clear();
                        foreach (var kv in snapshot) objects[kv.Key] = kv.Value;
                    }
                    Modification = null;
                    snapshot = null;
                    return null;
                case "delete_all":
                    objects.Clear();
                    return null;
                case "get_all_object_numbers":
                    {
                        string key = Key(Kind((object_types)r.type), (int)r.parent_no);
                        return objects.TryGetValue(key, out var stored) ? stored.Keys.ToArray() : new int[0];
                    }
                case "get_model_settings_and_options":
                    return settings;
                case "set_model_settings_and_options":
                    settings = r.model_settings_and_options;
                    return null;
                case "get_mesh_settings":
                    return mesh;
                case "set_mesh_settings":
                    mesh = r.value;
                    return null;
            }

            var fields = request.GetType().GetFields();
            int parent = fields.Any(f => f.Name == "load_case_no") ? (int)r.load_case_no : 0;
            if (op.StartsWith("set_") && fields.Any(f => f.Name == "value"))
            {
                object value = r.value ?? throw new FaultException($"{op}: no object sent.");
                string kind = op.Substring(4);
                int no = (int)value.GetType().GetProperty("no").GetValue(value);
                if (no <= 0) throw new FaultException($"{op}: object number {no} is not valid.");
                if (value is node n) Complete(n);
                if (!objects.TryGetValue(Key(kind, parent), out var stored))
                    objects[Key(kind, parent)] = stored = new SortedDictionary<int, string>();
                stored[no] = Save(value);
                return null;
            }
            if (op.StartsWith("get_") && fields.Any(f => f.Name == "no"))
            {
                string kind = op.Substring(4);
                int no = r.no;
                Type type = typeof(node).Assembly.GetType("Zennefen.WS.Rfem6.Model." + kind) ?? throw new FaultException($"Unknown object kind {kind}.");
                if (!objects.TryGetValue(Key(kind, parent), out var stored) || !stored.TryGetValue(no, out string xml))
                    throw new FaultException($"Object {kind} no. {no} does not exist.");
                return Load(type, xml);
            }
            // Model operations outside the fixed cases above and the generic set_ and get_
            // patterns fault here, where RFEM 6's service answers them.
            throw new FaultException($"Operation {op} is not served by this stand-in.");
        }

        /// <summary>A node given in cartesian coordinates gets the same global coordinates, as the program computes them.</summary>
        static void Complete(node n)
        {
            // The node's coordinate system type and reference node are not looked at, so polar or
            // relative coordinates are copied unconverted as global ones, whereas RFEM 6 converts
            // them.
            if (!n.global_coordinate_1Specified && n.coordinate_1Specified)
            {
                n.global_coordinate_1 = n.coordinate_1; n.global_coordinate_1Specified = true;
                n.global_coordinate_2 = n.coordinate_2; n.global_coordinate_2Specified = true;
                n.global_coordinate_3 = n.coordinate_3; n.global_coordinate_3Specified = true;
            }
        }
    }
}
