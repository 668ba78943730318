namespace PrideZa.ConnectionBasicTypes
{
	public class BaseCheckResDataExt : IBaseCheckResData { }

}
