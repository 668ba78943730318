using PrideZa.BimApiLink;

namespace CSiLink
{
	/// <summary>Makes the BIM link of a CSi program.</summary>
	public interface IBimLinkFactory
	{
		BimLink Create(string applicationName, string projectPath);
	}

	/// <summary>Makes the ETABS link: a <see cref="CSiBimLink"/>, whose application is a <see cref="CsiApplication"/>.</summary>
	public class BimLinkFactory : IBimLinkFactory
	{
		public BimLink Create(string applicationName, string projectPath) => new CSiBimLink(applicationName, projectPath);
	}
}
