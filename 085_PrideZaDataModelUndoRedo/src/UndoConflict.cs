/*
 * Reports one entity, or one of its properties, that blocked an undo or redo, with its last
 * remembered writer.
 */
namespace PrideZa.DataModel.UndoRedo;

public sealed record UndoConflict(Guid EntityId, Type EntityType, string? PropertyName, ITransactionContext? ChangedBy);
