namespace CI.Connections.Data.Detailing
{
	public enum DetailingCheckType { }
	public interface IDetailingCheck { }
	public class DetailingCheck : IDetailingCheck { }
	public class DetailingChecksBolt { }
	public class DetailingChecksPin { }
	public class DetailingChecksWeld { }
	public class DetailingChecksAnchor { }
}
