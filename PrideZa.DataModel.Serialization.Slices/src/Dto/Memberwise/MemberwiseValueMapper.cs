using System.Reflection;
using System.Runtime.CompilerServices;

namespace PrideZa.DataModel.Serialization.Dto.Memberwise;

/// <summary>
/// Maps a value to its DTO and back member by member (<see cref="MemberwiseMap"/>). A value without a parameterless
/// constructor is built through the constructor whose parameters are named after its members.
/// </summary>
internal sealed class MemberwiseValueMapper<TValue, TDto> : IValueDtoMapper<TValue, TDto>
    where TDto : ValueDto, new()
{
    private readonly List<MemberwiseMap> _members;
    private readonly ConstructorInfo _constructor;

    public MemberwiseValueMapper()
    {
        TDto prototype = new TDto();
        TypeId = prototype.TypeId;
        Version = prototype.Version;
        _members = MemberwiseMap.Build(typeof(TDto), typeof(TValue), TypeId);
        if (!typeof(TValue).IsValueType && typeof(TValue).GetConstructor(Type.EmptyTypes) == null)
        {
            _constructor = typeof(TValue).GetConstructors()
                .Where(constructor => constructor.GetParameters().All(parameter => _members.Any(member => Named(member, parameter))))
                .OrderByDescending(constructor => constructor.GetParameters().Length)
                .FirstOrDefault()
                ?? throw new InvalidOperationException($"'{TypeId}': '{typeof(TValue).Name}' has no constructor named after its members.");
        }
    }

    public string TypeId { get; }

    public int Version { get; }

    public Type ValueType => typeof(TValue);

    public Type DtoType => typeof(TDto);

    public TDto ToDto(TValue source, IDtoCaptureContext context)
    {
        TDto dto = new TDto();
        foreach (MemberwiseMap member in _members)
        {
            member.Dto.SetValue(dto, member.Capture(source, context));
        }

        return dto;
    }

    public TValue ToDomain(TDto source, IDtoRestoreContext context)
    {
        if (_constructor == null)
        {
            // A value type is set through its box, which is unboxed once every member is in.
            object value = Activator.CreateInstance(typeof(TValue))!;
            foreach (MemberwiseMap member in _members)
            {
                member.Restore(value, member.Dto.GetValue(source), TypeId, context);
            }

            return (TValue)value;
        }

        // The constructor's arguments are the members as restored; the members it takes no parameter for are set
        // on what it built.
        object restored = RuntimeHelpers.GetUninitializedObject(typeof(TValue));
        ParameterInfo[] parameters = _constructor.GetParameters();
        foreach (MemberwiseMap member in _members.Where(member => parameters.Any(parameter => Named(member, parameter))))
        {
            member.Restore(restored, member.Dto.GetValue(source), TypeId, context);
        }

        object built = _constructor.Invoke(parameters.Select(parameter => _members.First(member => Named(member, parameter)).Domain.GetValue(restored)).ToArray());
        foreach (MemberwiseMap member in _members.Where(member => !parameters.Any(parameter => Named(member, parameter))))
        {
            member.Restore(built, member.Dto.GetValue(source), TypeId, context);
        }

        return (TValue)built;
    }

    private static bool Named(MemberwiseMap member, ParameterInfo parameter) =>
        string.Equals(member.Domain.Name, parameter.Name, StringComparison.OrdinalIgnoreCase);
}
