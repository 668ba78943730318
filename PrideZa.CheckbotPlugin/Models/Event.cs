using System.Text.Json.Serialization;

namespace PrideZa.CheckbotPlugin.Models;

/// <summary>
/// An event the host delivers to a plug-in; the type name travels as the discriminator.
/// </summary>
[JsonPolymorphic(TypeDiscriminatorPropertyName = "$type")]
[JsonDerivedType(typeof(EventProcedureBegin), nameof(EventProcedureBegin))]
[JsonDerivedType(typeof(EventPluginStop), nameof(EventPluginStop))]
[JsonDerivedType(typeof(EventOpenCheckApplication), nameof(EventOpenCheckApplication))]
public abstract class Event
{
}

/// <summary>A procedure of the host begins; sent before the check application is opened.</summary>
public class EventProcedureBegin : Event
{
}

/// <summary>The host asks the plug-in to end its process.</summary>
public class EventPluginStop : Event
{
}

/// <summary>The plug-in is to open the check application.</summary>
public class EventOpenCheckApplication : Event
{
}
