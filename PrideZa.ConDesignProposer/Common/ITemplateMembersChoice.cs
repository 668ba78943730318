namespace PrideZa.ConDesignProposer.Common;

/// <summary>Whether the user may choose which members a template is applied to.</summary>
public interface ITemplateMembersChoice
{
	bool IsAllowed { get; }
}
