/*
 * Kinds of bolt hole, where an unset field reads as Normal.
 */
namespace PrideZa.ConnectionBasicTypes
{
	public enum BoltHoleType { Normal, Oversized, SLotted }

}
