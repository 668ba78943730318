/*
 * Turns the connection data contract's load records into one AnalysisLoadEffects for a given
 * analysis type. Convert keeps only the records whose Purpose is in the set that GetPurpose
 * returns for that type. For each kept record, ConvertLoadEffects looks up its internal-force keys
 * in dataContract.Forces, resolves each beam id through the member map provider and groups the
 * results by member. Continuous members get separate begin and end loads, other members get a
 * single load, and missing forces become an all-zero Load.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Connection;
using PrideZa.DataModel.Connection.Geometry;
using Geometry = PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Loading;

namespace PrideZa.DataModel.Converters.Connection.DataContract;

internal class LoadEffectsConverter
{
    /// <summary>
    /// The getter builds a new zero Load on every access, so no two callers share an instance.
    /// </summary>
    private static Load EmptyLoad => new Load
    {
        Nx = 0,
        Vy = 0,
        Vz = 0,
        Mx = 0,
        My = 0,
        Mz = 0
    };

    /// <summary>
    /// The result always holds exactly one AnalysisLoadEffects; if no record matches the purposes,
    /// its Effects list is empty.
    /// </summary>
    public static EntityList<AnalysisLoadEffects> Convert(
        ConnectionDataContract dataContract,
        AnalysisType analysisType,
        IModelMemberMapProvider memberMapProvider)
    {
        List<LoadEffect> loads = new List<LoadEffect>();
        var purposes = GetPurpose(analysisType);
        var loadEffectDatas =
            dataContract.Loads.Values.Where(l => purposes.Contains(l.Purpose));
        foreach(var loadEffectData in loadEffectDatas)
        {
            LoadEffect load = new LoadEffect
            {
                Name = loadEffectData.Name,
                IsActive = loadEffectData.IsActive,
                Description = loadEffectData.Description,
                Members = ConvertLoadEffects(loadEffectData, dataContract.Forces, memberMapProvider)
            };
            loads.Add(load);
        }

        AnalysisLoadEffects analysisLoadEffects = new AnalysisLoadEffects
        {
            AnalysisType = analysisType,
            Effects = EntityList.Create(loads.ToArray())
        };

        return EntityList.Create(analysisLoadEffects);
    }

    private static EntityList<MemberLoad> ConvertLoadEffects(
        LoadEffectData loadEffectData,
        Dictionary<int, InternalForcesData> forces,
        IModelMemberMapProvider memberMapProvider)
    {
        // A key is dropped when it has no forces entry, when its beam id maps to no member, or
        // when that member is not a Geometry.Member. Surviving pairs are grouped by member, so
        // each member yields one MemberLoad.
        var members = loadEffectData.InternalForces
            .Select(key =>
            {
                if (forces.TryGetValue(key, out var forcesData) &&
                    memberMapProvider.TryGetMember(forcesData.BeamId, out var memberBase) &&
                    memberBase is Geometry.Member member)
                {
                    return (Member: member, ForcesData: forcesData);
                }

                // The cast gives the null tuple the same named element types as the success
                // branch, so the lambda has a single tuple return type.
                return ((Geometry.Member Member, InternalForcesData ForcesData))(null, null);
            })
            .Where(pair => pair.Member != null)
            .GroupBy(pair => pair.Member)
            .Select(group =>
            {
                var member = group.Key;
                // The first record flagged IsBegin becomes BeginLoad and the first unflagged one
                // becomes EndLoad. For example, a member with only a begin record gets its forces
                // at the begin and all zeros at the end.
                if (member.GeometricType == GeometricType.Continuous)
                {
                    var firstForcesData = group.Select(p => p.ForcesData).FirstOrDefault(f => f.IsBegin);
                    var secondForcesData = group.Select(p => p.ForcesData).FirstOrDefault(f => !f.IsBegin);
                    return new ContinuousMemberLoad
                    {
                        BeginLoad = Convert(firstForcesData),
                        EndLoad = Convert(secondForcesData),
                        Member = member
                    };
                }
                // Other geometric types use only the group's first forces record; later records
                // for the same member are ignored.
                return (MemberLoad)new EndedMemberLoad
                {
                    Load = Convert(group.First().ForcesData),
                    Member = member
                };
            })
            .ToArray();

        return EntityList.Create(members);
    }

    /// <summary>
    /// A null record yields a zero load, and the N value is carried over as Nx.
    /// </summary>
    private static Load Convert(InternalForcesData forcesData)
    {
        if (forcesData == null)
        {
            return EmptyLoad;
        }
        return new Load
        {
            Nx = forcesData.N,
            Vy = forcesData.Vy,
            Vz = forcesData.Vz,
            Mx = forcesData.Mx,
            My = forcesData.My,
            Mz = forcesData.Mz
        };
    }

    /// <summary>
    /// ServiceLimitState selects PP1 and PP2, FatigueLimitState selects PP3, and every other
    /// analysis type selects PP0.
    /// </summary>
    internal static List<ePurpose> GetPurpose(AnalysisType analysisType)
    {
        return analysisType switch
        {
            AnalysisType.ServiceLimitState => [ePurpose.PP1, ePurpose.PP2],
            AnalysisType.FatigueLimitState => [ePurpose.PP3],
            _ => [ePurpose.PP0]
        };
    }
}
