/*
 * Collects the objects related to a selection into one set keyed by GUID, with no duplicates, and
 * returns them in GUID order. Expand picks a route by object type. Components recurse into their
 * children. Parts and assemblies are walked through their main part, secondaries and
 * sub-assemblies. Each walked part adds its welds, bolt groups and booleans. Welds and bolt groups
 * also add the parts they join, but those parts are only added and not walked, so their own welds
 * and bolts are not pulled in.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Model;
using Boolean = Tekla.Structures.Model.Boolean;

namespace PrideZa.TeklaStructures.PhysicalStream
{
    /// <summary>
    /// Expands a selection through Tekla's hierarchy so the physical stream carries every related
    /// object: parts, assemblies, welds, bolt groups, cuts and the contour plates of components.
    /// </summary>
    internal static class TeklaSelectionWalk
    {
        /// <summary>
        /// Walks from the selection instead of enumerating the whole model.
        /// </summary>
        public static IReadOnlyList<ModelObject> Walk(IEnumerable<ModelObject> roots)
        {
            var walker = new Walker();

            foreach (var root in roots)
            {
                walker.Expand(root);
            }

            // Ordered by GUID so the same selection gives the same order on each run.
            return walker.Found.OrderBy(entry => entry.Key).Select(entry => entry.Value).ToList();
        }

        /// <summary>
        /// Collects the objects reached by the walk, keyed by their GUID.
        /// </summary>
        private sealed class Walker
        {
            /// <summary>
            /// Kept apart from Found: Found holds objects added by any route, while this marks only
            /// the parts and assemblies whose contents were expanded. A part first added through a
            /// weld can therefore still be walked later. The same marks stop the loop from part to
            /// assembly and back to part.
            /// </summary>
            private readonly HashSet<Guid> _walked = new();

            public Dictionary<Guid, ModelObject> Found { get; } = new();

            public void Expand(ModelObject item)
            {
                switch (item)
                {
                    // The component itself is not added, only what its children expand to.
                    case BaseComponent component:
                        foreach (var child in Each(component.GetChildren()))
                        {
                            Expand(child);
                        }

                        break;
                    // The assembly goes first and usually walks this part as its main or secondary
                    // part. WalkPart then returns at once, but it still covers a part with no
                    // assembly or one its assembly does not list.
                    case Part part:
                        WalkAssembly(part.GetAssembly());
                        WalkPart(part);
                        break;
                    case Assembly assembly:
                        WalkAssembly(assembly);
                        break;
                    case BaseWeld weld:
                        AddWeld(weld);
                        break;
                    case BoltGroup boltGroup:
                        AddBolts(boltGroup);
                        break;
                    case Boolean boolean:
                        // Add only keeps objects with a GUID other than Guid.Empty: a root's Father
                        // may be unsaved or detached.
                        Add(boolean);
                        Add(boolean.Father);
                        break;
                }
            }

            private void WalkAssembly(Assembly assembly)
            {
                // A null assembly is skipped. A GUID already in the set means this assembly was
                // expanded before.
                if (assembly == null || !_walked.Add(assembly.Identifier.GUID))
                {
                    return;
                }

                if (assembly.GetMainPart() is Part main)
                {
                    WalkPart(main);
                }

                foreach (var secondary in assembly.GetSecondaries().OfType<Part>())
                {
                    WalkPart(secondary);
                }

                foreach (var child in assembly.GetSubAssemblies().OfType<Assembly>())
                {
                    WalkAssembly(child);
                }
            }

            private void WalkPart(Part part)
            {
                if (!_walked.Add(part.Identifier.GUID))
                {
                    return;
                }

                Add(part);

                foreach (var weld in Each(part.GetWelds()).OfType<BaseWeld>())
                {
                    AddWeld(weld);
                }

                foreach (var boltGroup in Each(part.GetBolts()).OfType<BoltGroup>())
                {
                    AddBolts(boltGroup);
                }

                foreach (var boolean in Each(part.GetBooleans()).OfType<Boolean>())
                {
                    Add(boolean);
                }
            }

            private void AddWeld(BaseWeld weld)
            {
                Add(weld);
                // The joined parts are only added, so a weld root brings in both parts without
                // expanding them.
                Add(weld.MainObject);
                Add(weld.SecondaryObject);
            }

            private void AddBolts(BoltGroup bolts)
            {
                Add(bolts);
                Add(bolts.PartToBoltTo);
                Add(bolts.PartToBeBolted);

                // OtherPartsToBolt is guarded for null, and OfType drops entries that are not
                // model objects.
                if (bolts.OtherPartsToBolt != null)
                {
                    foreach (var other in bolts.OtherPartsToBolt.OfType<ModelObject>())
                    {
                        Add(other);
                    }
                }
            }

            private void Add(ModelObject item)
            {
                // The first object seen for a GUID is kept and later ones are ignored. Guid.Empty
                // is excluded so that unsaved objects cannot collide under one key.
                if (item != null && item.Identifier.GUID != Guid.Empty && !Found.ContainsKey(item.Identifier.GUID))
                {
                    Found.Add(item.Identifier.GUID, item);
                }
            }

            // Enumerates a Tekla enumerator, skipping null entries; a null enumerator yields nothing.
            private static IEnumerable<ModelObject> Each(ModelObjectEnumerator enumerator)
            {
                if (enumerator == null)
                {
                    yield break;
                }

                while (enumerator.MoveNext())
                {
                    if (enumerator.Current != null)
                    {
                        yield return enumerator.Current;
                    }
                }
            }
        }
    }
}
