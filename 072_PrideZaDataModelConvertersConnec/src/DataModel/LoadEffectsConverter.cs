/*
 * Builds the engine's load effects and their internal-force records for a connection. Only the
 * effects stored for the connection's current analysis type are used, and each becomes one
 * LoadEffectData with a fresh id. Each member load becomes one or two force records, which go into
 * the flat force list and are referenced by id from their effect. Ids come from the shared
 * IdGenerator, so they continue from earlier calls.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using PrideZa.DataModel.Connection.Loading;

namespace PrideZa.DataModel.Converters.Connection.DataModel;

internal class LoadEffectsConverter
{
	public static (List<LoadEffectData> loadEffects, List<InternalForcesData> internalForces) Convert(PrideZa.DataModel.Connection.Connection connection, IdGenerator idGenerator, IDictionary<Guid, int> memberIdMap)
	{
		List<LoadEffectData> loadEffects = new List<LoadEffectData>();
		List<InternalForcesData> internalForces = new List<InternalForcesData>();
		// With no effects for the current analysis type, both lists come back empty rather than
		// null.
		AnalysisLoadEffects analysisLoadEffects = connection.LoadEffects.FirstOrDefault((AnalysisLoadEffects l) => l.AnalysisType == connection.AnalysisType);
		if (analysisLoadEffects == null)
		{
			return (loadEffects: loadEffects, internalForces: internalForces);
		}
		foreach (PrideZa.DataModel.Connection.Loading.LoadEffect effect in analysisLoadEffects.Effects)
		{
			LoadEffectData loadEffectData = LoadEffectData.Default;
			loadEffectData.Id = idGenerator.GetNextLoadEffectId();
			loadEffectData.Name = effect.Name;
			loadEffectData.IsActive = effect.IsActive;
			loadEffectData.Description = effect.Description;
			// Takes the first purpose for the analysis type; First throws
			// InvalidOperationException if GetPurpose yields nothing.
			loadEffectData.Purpose = DataContract.LoadEffectsConverter.GetPurpose(connection.AnalysisType).First();
			foreach (MemberLoad member in effect.Members)
			{
				// Loads on members missing from the map are skipped, and the effect is still
				// added, possibly with no forces.
				if (memberIdMap.TryGetValue(member.Member.Id, out var beamId))
				{
					switch (member)
					{
					// An ended member load yields a single record with IsBegin set to false.
					case EndedMemberLoad endedMemberLoad:
					{
						InternalForcesData internalForcesData = Convert(endedMemberLoad.Load, begin: false, beamId, idGenerator);
						internalForces.Add(internalForcesData);
						loadEffectData.InternalForces.Add(internalForcesData.Id);
						break;
					}
					// A continuous load yields a begin record and then an end record; starting
					// from force id 1, one continuous load followed by one ended load gives ids 1,
					// 2 and 3.
					case ContinuousMemberLoad continuousMemberLoad:
					{
						InternalForcesData beginForcesData = Convert(continuousMemberLoad.BeginLoad, begin: true, beamId, idGenerator);
						internalForces.Add(beginForcesData);
						loadEffectData.InternalForces.Add(beginForcesData.Id);
						InternalForcesData endForcesData = Convert(continuousMemberLoad.EndLoad, begin: false, beamId, idGenerator);
						internalForces.Add(endForcesData);
						loadEffectData.InternalForces.Add(endForcesData.Id);
						break;
					}
					default:
						// Any other MemberLoad subtype stops the whole conversion.
						throw new InvalidCastException("Unable to process the MemberLoad");
					}
				}
			}
			loadEffects.Add(loadEffectData);
		}
		return (loadEffects: loadEffects, internalForces: internalForces);
	}

	/// <summary>
	/// Copies the six force components across unchanged, with Nx stored as N, and draws the next
	/// force id.
	/// </summary>
	private static InternalForcesData Convert(PrideZa.DataModel.Connection.Loading.Load load, bool begin, int beamId, IdGenerator idGenerator)
	{
		return new InternalForcesData
		{
			BeamId = beamId,
			Id = idGenerator.GetNextLoadForceId(),
			IsBegin = begin,
			N = load.Nx,
			Vy = load.Vy,
			Vz = load.Vz,
			Mx = load.Mx,
			My = load.My,
			Mz = load.Mz
		};
	}
}
