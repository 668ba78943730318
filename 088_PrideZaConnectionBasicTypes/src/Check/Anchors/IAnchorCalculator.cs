namespace PrideZa.ConnectionBasicTypes.Check.Anchors
{
	public interface IAnchorCalculator { }

	public interface IAnchorCalculatorEN { }

	public interface IAnchorCalculatorAISC { }

}
