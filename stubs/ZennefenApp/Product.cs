// Stand-in for the Zennefen application: the product it runs as (RFEM or RSTAB), that is the
// "Application" service it serves and the object types its object list holds, taken from the
// schema files of 002's client so both sides share one contract.
using Google.Protobuf.Reflection;

namespace ZennefenApp;

public sealed class Product
{
    public static readonly Product Rfem = new("rfem",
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

    public static readonly Product Rstab = new("rstab",
        Zennefen.Api.Rstab.RstabReflection.Descriptor.Services[0],
        [
            Zennefen.Api.Rstab.StructureCore.Member.Descriptor,
            Zennefen.Api.Rstab.StructureCore.CrossSection.Descriptor,
            Zennefen.Api.Rstab.Loading.LoadCase.Descriptor,
            Zennefen.Api.Rstab.TypesForMembers.MemberEccentricity.Descriptor,
        ]);

    private Product(string name, ServiceDescriptor service, MessageDescriptor[] objects)
    {
        Name = name;
        Service = service;
        BaseData = service.File.MessageTypes.Single(m => m.Name == "BaseData");
        ObjectTypes = objects.ToDictionary(o => o.Name);
        // RSTAB serves no nodes; a model for it may still list them (as RFEM nodes) for the member lengths.
        NodeType = ObjectTypes.GetValueOrDefault("Node") ?? Zennefen.Api.Rfem.StructureCore.Node.Descriptor;
        Files = objects.Select(o => o.File).Prepend(service.File).Distinct().ToList();
    }

    /// <summary>"rfem" or "rstab", as the model file names it.</summary>
    public string Name { get; }

    public ServiceDescriptor Service { get; }

    public MessageDescriptor BaseData { get; }

    /// <summary>The object types served through get_object_list, by message name ("Member").</summary>
    public IReadOnlyDictionary<string, MessageDescriptor> ObjectTypes { get; }

    public MessageDescriptor NodeType { get; }

    /// <summary>The schema files reflection answers from (their imports come along).</summary>
    public IReadOnlyList<FileDescriptor> Files { get; }

    public static Product Named(string name) => name?.ToLowerInvariant() switch
    {
        null or "" or "rfem" => Rfem,
        "rstab" => Rstab,
        _ => throw new ArgumentException($"Unknown product '{name}': rfem or rstab."),
    };
}
