namespace PrideZa.ConnectionBasicTypes
{
	public static class ConnectionBasicConstants { }

}
