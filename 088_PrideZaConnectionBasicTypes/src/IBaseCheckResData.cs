namespace PrideZa.ConnectionBasicTypes
{
	public interface IBaseCheckResData { }

	public interface IFastenerCheckResData { }

	public interface IBoltCheckResData { }

	public interface IPinCheckResData { }

	public interface IPreloadedBoltCheckResData { }

	public interface IConcreteBlockCheckResData { }

}
