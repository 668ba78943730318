using PrideZa.SharedSettings.Models;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models
{
	public abstract class Steel : IRoot
	{
		public ProjectSettings Project { get; set; }
		public EltezaSettings Elteza { get; set; }
		public MaterialsSettings Materials { get; set; }
		public CalculationCommon CalculationCommon { get; set; }
		public DesignSettings Design { get; set; }
	}
	public class ProjectSettings { }
	public class EltezaSettings { }
	public class MaterialsSettings { }
	public class CalculationCommon { }
	public class DesignSettings { }
	public class SteelCommon : Steel { }
}
