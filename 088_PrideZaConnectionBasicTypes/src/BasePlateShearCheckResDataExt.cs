namespace PrideZa.ConnectionBasicTypes
{
	public class BasePlateShearCheckResDataExt : BaseCheckResDataExt { }

}
