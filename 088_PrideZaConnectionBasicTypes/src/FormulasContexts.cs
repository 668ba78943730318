namespace PrideZa.ConnectionBasicTypes
{
	public interface IBoltFormulasContext { }

	public interface IPinFormulasContext { }

	public interface IPreBoltFormulasContext { }

	public interface IWeldFormulasContext { }

	public interface IAnchorFormulasContext { }

}
