namespace SyneLin.OpenModel.Message
{
	/// <summary>Messages an import or export gives about the model, kept beside the model and its results.</summary>
	public class OpenMessages
	{
	}

	/// <summary>Settings an import of an open model is given; the design code the model is read for.</summary>
	public interface IIOMSettings
	{
		CountryCode CountryCode { get; }
	}
}
