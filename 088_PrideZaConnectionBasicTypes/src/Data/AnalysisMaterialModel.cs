namespace PrideZa.ConnectionBasicTypes.Data
{
	public enum AnalysisMaterialModel { Bilinear, QuadLinear, QUADRILINEAR = QuadLinear }

}
