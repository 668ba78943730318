using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Common;

namespace PrideZa.DataModel.Source.Analytical.Entities
{
    /// <summary>
    /// Six float components of the internal forces at one section for one loading. Deconstruct
    /// returns them in the same order as the constructor: N, Vy, Vz, Mx, My, Mz.
    /// </summary>
    public readonly record struct InternalForces : System.IEquatable<InternalForces>
    {
        public InternalForces(float N, float Vy, float Vz, float Mx, float My, float Mz)
        {
            this.N = N;
            this.Vy = Vy;
            this.Vz = Vz;
            this.Mx = Mx;
            this.My = My;
            this.Mz = Mz;
        }

        public float N { get; init; }

        public float Vy { get; init; }

        public float Vz { get; init; }

        public float Mx { get; init; }

        public float My { get; init; }

        public float Mz { get; init; }

        public void Deconstruct(out float N, out float Vy, out float Vz, out float Mx, out float My, out float Mz)
        {
            N = this.N;
            Vy = this.Vy;
            Vz = this.Vz;
            Mx = this.Mx;
            My = this.My;
            Mz = this.Mz;
        }
    }

    public abstract record Loading : Entity, ISourceIdentified
    {
        public string SourceIdToken { get; init; }
    }

    /// <summary>
    /// Contains results for given load cases and loadings for a single element.
    /// </summary>
    public record ResultsOnElement : Entity
    {
        /// <summary>
        /// Note that the order of the loadings is important for the values in <see cref="Values"/>.
        /// </summary>
        [Reference]
        public required EntityList<Loading> Loadings
        {
            get => GetRefList<Loading>(nameof(Loadings));
            init => SetRefList<Loading>(value, nameof(Loadings));
        }

        /// <summary>
        /// The number of sections.
        /// <see cref="GetInternalForces(Guid, int)"/> assumes that the <see cref="Values"/> property is sorted so that all values for
        /// first loading follow, then second etc. and <see cref="SectionCount"/> is given to reasonably start and end the iteration over
        /// <see cref="Values"/>.
        /// </summary>
        public required int SectionCount { get; init; }

        /// <summary>
        /// The number of loadings.
        /// </summary>
        public int LoadingCount => Loadings.Count;

        /// <summary>
        /// A list of sorted positions on the element to which <see cref="Values"/> correspond. Its count is <see cref="SectionCount"/>.
        /// </summary>
        public required IReadOnlyList<double> PositionsOnElement { get; init; }

        /// <summary>
        /// A sorted list of values. The order of the values is important, see <see cref="GetInternalForces(Guid, int)"/>.
        /// </summary>
        public required IReadOnlyList<InternalForces> Values { get; init; }

        /// <summary>
        /// Given <paramref name="loadingId"/>, <see cref="Loadings"/> is scanned, until equality is found. That index is multiplied
        /// by <see cref="SectionCount"/> and <paramref name="sectionIdx"/> is added to obtain the index in the list of values.
        /// </summary>
        /// <param name="loadingId">Id of the loading for which results are retrieved.</param>
        /// <param name="sectionIdx">The index of the section for which results are retrieved.</param>
        /// <returns>The value as described, if <paramref name="loadingId"/> is within known loadings and <paramref name="sectionIdx"/>
        /// is smaller than <see cref="SectionCount"/>.</returns>
        public InternalForces? GetInternalForces(Guid loadingId, int sectionIdx)
        {
            // An out-of-range section index returns null, as an unknown loading does, so callers
            // handle both cases the same way.
            if (sectionIdx >= SectionCount || sectionIdx < 0)
            {
                // does not require meticulous approach like e.g. List<T>.GetItem "IndexOutOfRangeException" since it
                // can cause unnecessary exceptions when this class is used
                return null;
            }

            // This is a linear scan over the loading ids, so each lookup costs time in proportion
            // to LoadingCount. If a loading id appears twice, the first match wins.
            int index = IndexOfLoading(loadingId);

            if (index < 0)
            {
                return null;
            }

            // Values is laid out loading by loading, each loading with SectionCount entries. With
            // SectionCount 5, loading index 2 and section 3, the index is 2*5+3 = 13. Values must
            // hold at least LoadingCount*SectionCount items.
            return Values[(index * SectionCount) + sectionIdx];
        }

        /// <summary>
        /// Return all internal forces for all sections for the given loading.
        /// </summary>
        /// <param name="loadingId">The id of the loading whose internal forces are sought.</param>
        /// <returns>A collection of internal forces for each section or null if the loading is
        /// not included in <see cref="Loadings"/> collection.</returns>
        public IReadOnlyList<InternalForces> GetInternalForces(Guid loadingId)
        {
            int index = IndexOfLoading(loadingId);
            if (index < 0)
            {
                return null;
            }

            // This copies the loading's slice into a new array, so the result does not change with
            // Values. When SectionCount is 0, the array is empty, not null.
            InternalForces[] values = new InternalForces[SectionCount];
            for (int i = 0; i < SectionCount; i++)
            {
                values[i] = Values[(index * SectionCount) + i];
            }

            return values;
        }

        /// <summary>
        /// Return all loading ids for which <see cref="ResultsOnElement"/> is populated.
        /// </summary>
        /// <returns>A collection of guids of the loadings whose internal forces are sought.</returns>
        public IEnumerable<Guid> GetLoadingIds()
        {
            // The ids come from the stored entries of Loadings, in their stored order. That order
            // gives the loading index used for offsets into Values.
            EntityProperty property = EntityProperties.Find(this, nameof(Loadings));
            return EntityProperties
                .GetCollectionEntries(this, ref property)
                .Select(entry => entry.Id);
        }

        private int IndexOfLoading(Guid loadingId)
        {
            int i = 0;
            foreach (var id in GetLoadingIds())
            {
                if (id == loadingId)
                {
                    return i;
                }

                i++;
            }

            return -1;
        }
    }

    public record LineElement : Element1D;
}
