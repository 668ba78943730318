using System.Text;

namespace PrideZa.ReportTools
{
	/// <summary>Joins the formula blocks of one check result into the HTML content of its report item.</summary>
	public class TexGenerator
	{
		private readonly StringBuilder content = new StringBuilder();

		/// <summary>Adds a calculation description (usually a <see cref="FormulasBlock"/>'s HTML); null or empty adds nothing.</summary>
		public void AddCalculationDescription(string description)
		{
			if (!string.IsNullOrEmpty(description))
			{
				content.Append(description);
			}
		}

		/// <summary>Puts a description before all descriptions added so far; null or empty adds nothing.</summary>
		public void PrependCalculationDescription(string description)
		{
			if (!string.IsNullOrEmpty(description))
			{
				content.Insert(0, description);
			}
		}

		public string GetHtmlContent() => "<div class=\"calculation\">" + content + "</div>";
	}
}
