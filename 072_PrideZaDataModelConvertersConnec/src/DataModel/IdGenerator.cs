/*
 * Hands out 1-based running numbers from five independent counters, one per record kind. Each call
 * returns the current value and then advances it, so members and operations both start at 1.
 */
namespace PrideZa.DataModel.Converters.Connection.DataModel;

public class IdGenerator
{
	private int connectionId = 1;

	private int memberId = 1;

	private int operationId = 1;

	private int loadEffectId = 1;

	private int loadForceId = 1;

	public int GetNextConnectionId()
	{
		return connectionId++;
	}

	public int GetNextMemberId()
	{
		return memberId++;
	}

	public int GetNextOperationId()
	{
		return operationId++;
	}

	public int GetNextLoadEffectId()
	{
		return loadEffectId++;
	}

	public int GetNextLoadForceId()
	{
		return loadForceId++;
	}
}
