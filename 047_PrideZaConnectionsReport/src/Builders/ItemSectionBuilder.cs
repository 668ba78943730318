using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PrideZa.ReportTools;

namespace PrideZa.Connections.Report.Builders;

/// <summary>Collects the sections of one report item in order and builds them, one after the other, into one HTML text.</summary>
public class ItemSectionBuilder
{
	private readonly List<IReportSection> sections = new();

	private ItemSectionBuilder()
	{
	}

	public static ItemSectionBuilder Create() => new();

	/// <summary>Adds the section; a null section (one the factory has nothing for) is skipped.</summary>
	public ItemSectionBuilder AddSection(IReportSection? section)
	{
		if (section != null)
		{
			sections.Add(section);
		}

		return this;
	}

	public async Task<string> BuildAsync(CancellationToken cancellationToken)
	{
		var html = new StringBuilder();
		foreach (IReportSection section in sections)
		{
			cancellationToken.ThrowIfCancellationRequested();
			html.Append(await section.BuildAsync(cancellationToken).ConfigureAwait(false));
		}

		return html.ToString();
	}
}
