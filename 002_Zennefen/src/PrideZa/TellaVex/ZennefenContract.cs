using Google.Protobuf.Reflection;
using PrideZa.ZensaRel;

namespace PrideZa.TellaVex;

/// <summary>
/// What this client expects of one Zennefen application: its service and methods, the messages
/// they carry, the object types read through the object list, and the symbols to ask the server's
/// reflection for so the two schemas can be compared.
/// </summary>
internal sealed class ZennefenContract
{
    public static readonly ZennefenContract Rfem = new(
        Zennefen.Api.Rfem.RfemReflection.Descriptor.Services[0],
        [
            Zennefen.Api.Rfem.StructureCore.Member.Descriptor,
            Zennefen.Api.Rfem.StructureCore.Node.Descriptor,
            Zennefen.Api.Rfem.StructureCore.CrossSection.Descriptor,
            Zennefen.Api.Rfem.StructureCore.Material.Descriptor,
            Zennefen.Api.Rfem.Loading.LoadCase.Descriptor,
            Zennefen.Api.Rfem.Loading.LoadCombination.Descriptor,
            Zennefen.Api.Rfem.Loading.ResultCombination.Descriptor,
            Zennefen.Api.Rfem.TypesForMembers.MemberEccentricity.Descriptor,
        ]);

    public static readonly ZennefenContract Rstab = new(
        Zennefen.Api.Rstab.RstabReflection.Descriptor.Services[0],
        [
            Zennefen.Api.Rstab.StructureCore.Member.Descriptor,
            Zennefen.Api.Rstab.StructureCore.CrossSection.Descriptor,
            Zennefen.Api.Rstab.Loading.LoadCase.Descriptor,
            Zennefen.Api.Rstab.TypesForMembers.MemberEccentricity.Descriptor,
        ]);

    private ZennefenContract(ServiceDescriptor service, IReadOnlyList<MessageDescriptor> objects)
    {
        ServiceName = service.FullName;
        Service = new ContractService(service.FullName,
            service.Methods.Select(m => new ContractMethod(m.Name, m.InputType, m.OutputType)));
        Objects = TypeRegistry.FromMessages(objects);
        Messages = service.Methods.SelectMany(m => new[] { m.InputType, m.OutputType }).Concat(objects).Distinct().ToList();
        // The service's file brings the files it imports; the objects travel packed in Any, so
        // each one's file is asked for by name.
        ReflectionSymbols = objects.Select(o => o.FullName).Prepend(service.FullName).ToList();
    }

    public string ServiceName { get; }

    public ContractService Service { get; }

    /// <summary>Every message the service carries, the packed object types included.</summary>
    public IReadOnlyList<MessageDescriptor> Messages { get; }

    /// <summary>The object types an object list may hold, by full name.</summary>
    public TypeRegistry Objects { get; }

    public IReadOnlyList<string> ReflectionSymbols { get; }

    /// <summary>Where the server's schema may differ from this one: nowhere yet.</summary>
    public SchemaCompatibility Compatibility { get; } = new();
}
