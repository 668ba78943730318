/*
 * Two kinds of action: a single one or a sequence.
 */
namespace PrideZa.Store.States;

public enum TypeOfAction
{
	Single,
	Sequence
}
