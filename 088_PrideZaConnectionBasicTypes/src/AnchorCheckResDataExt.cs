namespace PrideZa.ConnectionBasicTypes
{
	public class AnchorCheckResDataExt : BoltCheckResDataExt, IAnchorFormulasContext { }

}
