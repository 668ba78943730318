namespace PrideZa.ConnectionBasicTypes
{
	public class ConcreteBlockCheckResDataExt : BaseCheckResDataExt, IConcreteBlockCheckResData { }

}
