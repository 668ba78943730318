using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace PrideZa.DataModel.Serialization
{
	/// <summary>
	/// Resolves a captured (typeId, version) to its DTO class, and a type id to its current version.
	/// </summary>
	/// <remarks>
	/// Every entry is registered explicitly; duplicate entries and inconsistent current versions are
	/// rejected when the registry is built.
	/// </remarks>
	public sealed class DtoTypeRegistry
	{
		private readonly Dictionary<(string TypeId, int Version), Type> _byTypeIdAndVersion;
		private readonly Dictionary<string, int> _currentByTypeId;
		private readonly HashSet<Type> _currentClasses;

		private DtoTypeRegistry(Dictionary<(string TypeId, int Version), Type> byTypeIdAndVersion,
			Dictionary<string, int> currentByTypeId)
		{
			_byTypeIdAndVersion = byTypeIdAndVersion;
			_currentByTypeId = currentByTypeId;
			// Every current entry was inserted into both maps from the same registration in Build,
			// so the indexer below always finds it.
			_currentClasses = new HashSet<Type>();
			foreach (KeyValuePair<string, int> current in currentByTypeId)
			{
				_currentClasses.Add(byTypeIdAndVersion[(current.Key, current.Value)]);
			}
		}

		/// <summary>
		/// Builds the registry, failing fast on anything the reverse direction cannot represent exactly once.
		/// </summary>
		public static DtoTypeRegistry Build(IEnumerable<DtoTypeRegistration> registrations)
		{
			Dictionary<(string TypeId, int Version), Type> byTypeIdAndVersion = new Dictionary<(string TypeId, int Version), Type>();
			Dictionary<string, int> currentByTypeId = new Dictionary<string, int>();
			// Kept for a second pass, because a type id's current version may come after its older
			// versions in the input.
			List<DtoTypeRegistration> registered = new List<DtoTypeRegistration>();

			foreach (DtoTypeRegistration registration in registrations)
			{
				// Entities and values both go through this registry, so either base is accepted.
				if (!typeof(EntityDto).IsAssignableFrom(registration.DtoType)
					&& !typeof(ValueDto).IsAssignableFrom(registration.DtoType))
				{
					throw new InvalidOperationException(
						$"'{registration.DtoType.FullName}' is registered for type id '{registration.TypeId}' but derives from neither {nameof(EntityDto)} nor {nameof(ValueDto)}.");
				}

				if (registration.DtoType.IsAbstract)
				{
					throw new InvalidOperationException(
						$"'{registration.DtoType.FullName}' is registered for type id '{registration.TypeId}' but is abstract — a registered DTO must be a concrete wire class.");
				}

				// The same (typeId, version) pair is rejected even when both registrations name
				// the same class.
				if (byTypeIdAndVersion.TryGetValue((registration.TypeId, registration.Version), out Type? existing))
				{
					throw new InvalidOperationException(
						$"Duplicate DTO for type id '{registration.TypeId}' version {registration.Version}: '{registration.DtoType.FullName}' and '{existing.FullName}'.");
				}
				// A second current registration at the same version has already failed the
				// duplicate check above, so this only fires for a different version.
				if (registration.IsCurrent && currentByTypeId.TryGetValue(registration.TypeId, out int existingCurrent))
				{
					throw new InvalidOperationException(
						$"Type id '{registration.TypeId}' declares two current DTO versions, {existingCurrent} and {registration.Version}.");
				}

				byTypeIdAndVersion[(registration.TypeId, registration.Version)] = registration.DtoType;
				registered.Add(registration);
				if (registration.IsCurrent)
				{
					currentByTypeId[registration.TypeId] = registration.Version;
				}
			}

			// Every type id needs a current version, and no registered version may lie above it.
			foreach (DtoTypeRegistration registration in registered)
			{
				if (!currentByTypeId.TryGetValue(registration.TypeId, out int currentVersion))
				{
					throw new InvalidOperationException(
						$"Type id '{registration.TypeId}' has DTO classes but none of them is declared as the current version.");
				}
				// With current version 3, a class registered as version 4 fails here. Gaps below
				// the current version are allowed; for example, versions 1 and 3 without 2 pass.
				if (registration.Version > currentVersion)
				{
					throw new InvalidOperationException(
						$"Type id '{registration.TypeId}' has a DTO for version {registration.Version}, above its current version {currentVersion} — a frozen class and the version bump disagree.");
				}
			}

			return new DtoTypeRegistry(byTypeIdAndVersion, currentByTypeId);
		}

		/// <summary>
		/// The DTO class for a wire identity; throws if nothing is registered for it.
		/// </summary>
		public Type Resolve(string typeId, int version)
		{
			if (!TryResolve(typeId, version, out Type? dtoType))
			{
				throw DtoFormatException.Refusing(CauseOf(typeId, version),
					$"No DTO class for type id '{typeId}' at version {version}.");
			}

			return dtoType;
		}

		/// <summary>
		/// Why a (typeId, version) pair has no registry entry: an unknown type id is
		/// <see cref="DtoFormatCause.UnknownTypeId"/>; a version above a known type id's current version is
		/// <see cref="DtoFormatCause.VersionAboveCurrent"/>; any other unregistered version of a known id is
		/// <see cref="DtoFormatCause.Malformed"/>.
		/// </summary>
		internal DtoFormatCause CauseOf(string typeId, int version)
		{
			// For example, with current version 3: version 5 gives VersionAboveCurrent, an
			// unregistered version 2 gives Malformed, and an unregistered id gives UnknownTypeId.
			if (!_currentByTypeId.TryGetValue(typeId, out int currentVersion))
			{
				return DtoFormatCause.UnknownTypeId;
			}

			return version > currentVersion ? DtoFormatCause.VersionAboveCurrent : DtoFormatCause.Malformed;
		}

		/// <summary>
		/// Non-throwing form of <see cref="Resolve"/>.
		/// </summary>
		public bool TryResolve(string typeId, int version, [MaybeNullWhen(false)] out Type dtoType)
		{
			// Only an exact (typeId, version) match resolves; there is no fallback to the nearest
			// registered version.
			return _byTypeIdAndVersion.TryGetValue((typeId, version), out dtoType);
		}

		/// <summary>
		/// The current version registered for a type id.
		/// </summary>
		public int CurrentVersion(string typeId)
		{
			if (!_currentByTypeId.TryGetValue(typeId, out int version))
			{
				throw new InvalidOperationException($"Type id '{typeId}' has no current DTO version registered.");
			}

			return version;
		}

		/// <summary>
		/// True when a current version is registered for <paramref name="typeId"/>.
		/// </summary>
		public bool IsKnownTypeId(string typeId)
		{
			return _currentByTypeId.ContainsKey(typeId);
		}

		/// <summary>
		/// True when <paramref name="dtoType"/> is the registered current version for its type id.
		/// </summary>
		internal bool IsCurrentClass(Type dtoType)
		{
			return _currentClasses.Contains(dtoType);
		}
	}
}
