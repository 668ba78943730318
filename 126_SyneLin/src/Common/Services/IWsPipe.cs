using System;

namespace SyneLin.Common
{
    /// <summary>
    /// The pipe between a client and the WS services: it gives the client the service interface it
    /// asks for (030's data access layer reaches the connection export service through it).
    /// </summary>
    public interface IWsPipe
    {
        /// <summary>The service behind the pipe that implements <typeparamref name="TInterface"/>.</summary>
        TInterface ResolveInterface<TInterface>()
            where TInterface : class;
    }

    /// <summary>
    /// A data access layer's way to one service of the pipe: each call resolves the service and
    /// hands the service's answer to the caller's callback.
    /// </summary>
    public class WsPipeAccess<TService>
        where TService : class
    {
        private readonly IWsPipe pipe;

        public WsPipeAccess(IWsPipe pipe)
        {
            this.pipe = pipe ?? throw new ArgumentNullException(nameof(pipe));
        }

        /// <summary>Calls <paramref name="call"/> on the service and gives its answer to <paramref name="reply"/>.</summary>
        public void DoWithResolvedInterface<TResult>(Func<TService, TResult> call, Action<TResult> reply)
        {
            TResult result = call(Resolve());
            reply?.Invoke(result);
        }

        /// <summary>Calls <paramref name="call"/> on the service.</summary>
        public void DoWithResolvedInterface(Action<TService> call)
        {
            call(Resolve());
        }

        /// <summary>The service behind the pipe that implements <typeparamref name="TInterface"/>.</summary>
        public TInterface ResolveInterface<TInterface>()
            where TInterface : class
            => pipe.ResolveInterface<TInterface>();

        private TService Resolve()
            => pipe.ResolveInterface<TService>()
               ?? throw new InvalidOperationException($"The pipe holds no service of {typeof(TService).FullName}.");
    }

    /// <summary>
    /// The base of a client's data access layer to the service <typeparamref name="TService"/>
    /// (<see cref="myService"/>), whose recorded data types the type table
    /// <typeparamref name="TTypeTable"/> registers when the layer is created.
    /// </summary>
    public abstract class DalWsDataRecorder<TService, TTypeTable>
        where TService : class
        where TTypeTable : WsDataRecorderTypeTable, new()
    {
        protected readonly WsPipeAccess<TService> myService;

        protected DalWsDataRecorder(IWsPipe service)
        {
            myService = new WsPipeAccess<TService>(service);

            // Creating the table runs its static constructor, which registers its record types.
            TypeTable = new TTypeTable();
        }

        /// <summary>The record types of this layer.</summary>
        public TTypeTable TypeTable { get; }
    }
}
