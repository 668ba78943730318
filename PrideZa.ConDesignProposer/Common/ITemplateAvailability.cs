namespace PrideZa.ConDesignProposer.Common;

/// <summary>Whether a connection template may be used in the running edition.</summary>
public interface ITemplateAvailability
{
	bool IsAvailable(Guid templateId);
}
