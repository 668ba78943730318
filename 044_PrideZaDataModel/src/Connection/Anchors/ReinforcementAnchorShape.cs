/*
 * Names the shapes a reinforcement bar used as an anchor can take.
 */
namespace PrideZa.DataModel.Connection.Anchors;

public enum ReinforcementAnchorShape
{
    Straight,
    L,
    U,
}
