/*
 * Presents a list of renderer entities as an IEntityList whose selection commands consult a
 * selectability predicate and change the Selected flag on the held list in place.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CI.GraphicModel;
using PrideZa.Common.Renderer.Adapter.Legacy.Entities;
namespace PrideZa.Common.Renderer.Adapter.Legacy
{
    internal sealed class EntityListView : IEntityList
    {
        private List<RendererEntity> _entities;

        private Func<RendererEntity, bool> _isSelectable;

        public EntityListView(List<RendererEntity> entities, Func<RendererEntity, bool> isSelectable)
        {
            _entities = entities;
            _isSelectable = isSelectable;
        }

        public void ClearSelection()
        {
            // Clears every entity, selectable or not.
            foreach (RendererEntity item in _entities)
            {
                item.Selected = false;
            }
        }

        public void SelectAll()
        {
            foreach (RendererEntity item in _entities.Where(_isSelectable))
            {
                item.Selected = true;
            }
        }

        public void InvertSelection()
        {
            foreach (RendererEntity item in _entities)
            {
                // Selected entities become unselected; unselected ones become selected only if the
                // predicate allows it.
                item.Selected = !item.Selected && _isSelectable(item);
            }
        }

        public IEnumerable GetEnumerator()
        {
            // Returns the held list itself, so callers see later changes to it.
            return _entities;
        }
    }
}
