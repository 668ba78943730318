using System.Numerics;

namespace PrideZa.Common.Renderer.Core;

internal sealed partial class BoundingVolumeHierarchy
{
    /// <summary>The other piece of the builder: its start and the binned surface-area split of one run.</summary>
    private readonly ref partial struct Builder
    {
        /// <summary>Starts a build of <paramref name="items"/> into <paramref name="tree"/>, every item in its given order.</summary>
        public Builder(BoundingVolumeHierarchy tree, ReadOnlySpan<int> items, ReadOnlySpan<BvhEntry> entries)
        {
            _tree = tree;
            _items = items;
            _entries = entries;
            _order = new int[items.Length];
            _centroids = new Vector3[items.Length];
            for (int i = 0; i < items.Length; i++)
            {
                _order[i] = i;
                // An empty box has no centre; it is binned at the origin.
                _centroids[i] = entries[i].Bounds.IsEmpty ? Vector3.Zero : entries[i].Bounds.Center;
            }
        }

        /// <summary>
        /// Splits the run <c>[start, end)</c> of the order array in two, along the widest axis of the centroids, at the bin
        /// border whose two halves cost the least surface area times item count. Returns where the right run starts, always
        /// strictly inside the run.
        /// </summary>
        private int Split(int start, int end, Bounds3 centroids)
        {
            Vector3 extent = centroids.Size;
            int axis = extent.X >= extent.Y && extent.X >= extent.Z ? 0 : extent.Y >= extent.Z ? 1 : 2;
            float min = Component(centroids.Min, axis);
            float span = Component(extent, axis);
            // All centroids in one spot: no axis tells them apart, so the run is halved.
            if (!(span > 0))
            {
                return (start + end) / 2;
            }

            float scale = Bins / span;
            _binBounds.AsSpan().Fill(Bounds3.Empty);
            _binCounts.AsSpan().Clear();
            for (int i = start; i < end; i++)
            {
                int bin = BinOf(Component(_centroids[_order[i]], axis), min, scale);
                _binBounds[bin] = _binBounds[bin].Union(_entries[_order[i]].Bounds);
                _binCounts[bin]++;
            }

            // _rightArea[b] and _rightCounts[b] describe the bins after border b.
            Bounds3 right = Bounds3.Empty;
            int rightCount = 0;
            for (int bin = Bins - 1; bin > 0; bin--)
            {
                right = right.Union(_binBounds[bin]);
                rightCount += _binCounts[bin];
                _rightArea[bin - 1] = Area(right);
                _rightCounts[bin - 1] = rightCount;
            }

            Bounds3 left = Bounds3.Empty;
            int leftCount = 0;
            int border = -1;
            double best = double.PositiveInfinity;
            for (int bin = 0; bin < Bins - 1; bin++)
            {
                left = left.Union(_binBounds[bin]);
                leftCount += _binCounts[bin];
                if (leftCount == 0 || _rightCounts[bin] == 0)
                {
                    continue;
                }

                double cost = (Area(left) * leftCount) + (_rightArea[bin] * _rightCounts[bin]);
                if (cost < best)
                {
                    best = cost;
                    border = bin;
                }
            }

            if (border < 0)
            {
                return (start + end) / 2;
            }

            // Items binned at or before the border go left, the rest right; both sides hold at least one item.
            int first = start;
            int last = end - 1;
            while (first <= last)
            {
                if (BinOf(Component(_centroids[_order[first]], axis), min, scale) <= border)
                {
                    first++;
                }
                else
                {
                    (_order[first], _order[last]) = (_order[last], _order[first]);
                    last--;
                }
            }

            return first;
        }

        private static float Component(Vector3 vector, int axis) => axis switch
        {
            0 => vector.X,
            1 => vector.Y,
            _ => vector.Z,
        };
    }
}
