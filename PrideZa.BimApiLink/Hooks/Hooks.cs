using PrideZa.BimApi;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.Plugin;
using SyneLin.OpenModel;

namespace PrideZa.BimApiLink.Hooks
{
	/// <summary>Told of each object the importer creates.</summary>
	public interface IImporterHook
	{
		void EnterCreate(IIdentifier identifier);

		void ExitCreate(IIdentifier identifier, IIdeaObject ideaObject);
	}

	/// <summary>Told of each import the main application asks the link for.</summary>
	public interface IPluginHook
	{
		void EnterImport(CountryCode countryCode);

		void ExitImport(CountryCode countryCode);

		void EnterImportSelection(RequestedItemsType requestedType);

		void ExitImportSelection(RequestedItemsType requestedType);
	}

	/// <summary>Told, before the import, which members a synchronization takes and which the next one will.</summary>
	public interface ISynchronizationRequestHook
	{
		/// <param name="synchronizationId">The synchronization this request is a part of; null when it stands alone.</param>
		/// <param name="nextMembers">The members of the request that follows, when known.</param>
		void EnterSynchronizationRequest(IReadOnlyCollection<Identifier<IIdeaMember1D>> members, Guid? synchronizationId, IReadOnlyCollection<Identifier<IIdeaMember1D>> nextMembers);
	}

	/// <summary>Runs around every call the main application makes into the link.</summary>
	public interface IScopeHook
	{
		void PreScope();

		void PostScope();
	}

	/// <summary>The hook of a link that gives none: it does nothing.</summary>
	internal sealed class NoHook : IImporterHook, IPluginHook, IScopeHook
	{
		public static readonly NoHook Instance = new NoHook();

		public void EnterCreate(IIdentifier identifier) { }

		public void ExitCreate(IIdentifier identifier, IIdeaObject ideaObject) { }

		public void EnterImport(CountryCode countryCode) { }

		public void ExitImport(CountryCode countryCode) { }

		public void EnterImportSelection(RequestedItemsType requestedType) { }

		public void ExitImportSelection(RequestedItemsType requestedType) { }

		public void PreScope() { }

		public void PostScope() { }
	}
}
