using System.Linq;
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;
using Unity.Builder;
using Unity.Extension;
using Unity.Processors;
using Unity.Resolution;

namespace PrideZa.IoC
{
    /// <summary>
    /// Lets Unity honour <see cref="FromKeyedServicesAttribute"/> (and attributes derived from it)
    /// on constructor parameters: the parameter is resolved from the registration named after the
    /// attribute's key, as Microsoft.Extensions.DependencyInjection does for keyed services.
    /// </summary>
    public class FromKeyedServicesUnityExtension : UnityContainerExtension
    {
        protected override void Initialize()
        {
            // The chain is enumerable in Unity 5.11 though its interface doesn't say so.
            var processors = ((System.Collections.IEnumerable)Context.BuildPlanStrategies).OfType<MemberProcessor<ConstructorInfo, object[]>>();
            foreach (var processor in processors)
            {
                processor.Add(
                    typeof(FromKeyedServicesAttribute),
                    attribute => KeyName(attribute),
                    (attribute, info, value) =>
                    {
                        var type = ((ParameterInfo)info).ParameterType;
                        var name = KeyName(attribute);
                        return (ref BuilderContext context) => context.Resolve(type, name);
                    });
            }
        }

        private static string KeyName(System.Attribute attribute)
        {
            return ((FromKeyedServicesAttribute)attribute).Key?.ToString();
        }
    }
}
