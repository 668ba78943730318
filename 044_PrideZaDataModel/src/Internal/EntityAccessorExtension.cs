/*
 * Looks an entity up by id through the accessor and throws KeyNotFoundException, naming the type
 * and id, when the lookup returns null.
 */
using System;
using System.Collections.Generic;

namespace PrideZa.DataModel.Internal;

internal static class EntityAccessorExtension
{
    public static T GetByIdOrThrow<T>(this IEntityAccessor accessor, Guid id) where T : Entity
    {
        T? entity = accessor.GetById<T>(id);
        if (entity is null)
        {
            throw new KeyNotFoundException($"Entity of type {typeof(T).Name} with id {id} not found.");
        }
        return entity;
    }
}
