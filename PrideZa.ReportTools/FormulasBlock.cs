using System.Collections.Generic;
using System.Text;

namespace PrideZa.ReportTools
{
	/// <summary>Where a piece of plain HTML sits in the layout of a formula line.</summary>
	public enum EquationPart
	{
		/// <summary>Across the whole line.</summary>
		Both,

		/// <summary>On the left, with the symbols.</summary>
		Left,

		/// <summary>On the right, with the values.</summary>
		Right,

		/// <summary>Before the next equation.</summary>
		Before,

		/// <summary>Outside the equation layout, as running text.</summary>
		Out,

		/// <summary>With the explanations.</summary>
		Explanation,

		/// <summary>Under a fraction line.</summary>
		Denominator,
	}

	/// <summary>
	/// Lays out the formulas of one check as HTML: a header with its code reference, equations (a left side with its
	/// value and unit, optionally compared with a right side), the explanations of the symbols used, plain HTML,
	/// notes and blank lines. TeX is written between \( \) delimiters for KaTeX; units are set as \text{}.
	/// </summary>
	public class FormulasBlock
	{
		public const string SmallerThan = "<";
		public const string LargerThan = ">";
		public const string Smallerequal = "<=";
		public const string Largerequal = ">=";

		private readonly StringBuilder content = new StringBuilder();
		private readonly List<string> explanations = new List<string>();

		/// <param name="hasSeparateResults">Puts the numeric results of an equation in their own cell, apart from the expression.</param>
		public FormulasBlock(bool hasSeparateResults = false)
		{
			HasSeparateResults = hasSeparateResults;
		}

		public bool HasSeparateResults { get; }

		/// <summary>The TeX relation for a relation sign ("&lt;", "&lt;=", "&gt;", "&gt;=", "="); any other text is kept.</summary>
		public static string GetHTMLRel(string rel)
		{
			switch (rel?.Trim())
			{
				case SmallerThan: return "\\lt";
				case LargerThan: return "\\gt";
				case Smallerequal: return "\\le";
				case Largerequal: return "\\ge";
				default: return rel ?? string.Empty;
			}
		}

		/// <summary>Inline math followed by plain text.</summary>
		public static string KaTeX(string latex, string text) => Math(latex) + text;

		public static string ToBold(string text) => "<b>" + text + "</b>";

		public static string UlWrapper(string items) => "<ul>" + items + "</ul>";

		public static string LiWrapper(string content) => "<li>" + content + "</li>";

		/// <summary>A formula on its own line, with an optional text after it (usually "where").</summary>
		public static string GetNewFormula(string latex, string explanation = null)
		{
			string formula = "<div class=\"formula\">" + Math(latex) + "</div>";
			return string.IsNullOrEmpty(explanation) ? formula : formula + "<div class=\"formula-text\">" + explanation + "</div>";
		}

		/// <summary>
		/// One explanation item: the symbol with its value and unit, the explanation and, when given, the code
		/// reference, joined by <paramref name="separator"/>.
		/// </summary>
		public static string GetNewExplanation(string symbol, string value, string unit, string explanation, string codeReference = null, string separator = " ", bool indent = false)
		{
			StringBuilder item = new StringBuilder();
			item.Append(indent ? "<li class=\"indent\">" : "<li>");
			item.Append(Math(symbol + " " + value + Unit(unit)));
			if (!string.IsNullOrEmpty(explanation))
			{
				item.Append(separator ?? " ").Append("- ").Append(explanation);
			}

			if (!string.IsNullOrEmpty(codeReference))
			{
				item.Append(" <span class=\"code-reference\">").Append(codeReference).Append("</span>");
			}

			return item.Append("</li>").ToString();
		}

		/// <summary>An explanation item whose value is bounded by <paramref name="constraint"/> (a TeX relation and limit).</summary>
		public static string GetNewConstrainedExplanation(string symbol, string value, string unit, string constraint, string explanation, string codeReference = null, string separator = " ")
			=> GetNewExplanation(symbol, value, unit + "\\;" + constraint, explanation, codeReference, separator);

		public void NewHeader(string title, string codeReference = null)
		{
			content.Append("<div class=\"formulas-header\"><b>").Append(title).Append("</b>");
			if (!string.IsNullOrEmpty(codeReference))
			{
				content.Append(" <span class=\"code-reference\">(").Append(codeReference).Append(")</span>");
			}

			content.Append("</div>");
		}

		/// <summary>
		/// An equation: <paramref name="expression"/> with its value and unit. With <paramref name="equality"/> an
		/// equals sign is added when the expression does not end with one.
		/// </summary>
		public void NewEquation(string expression, string value, string unit = null, bool equality = true)
		{
			content.Append("<div class=\"equation\">").Append(Side(expression, value, unit, equality)).Append("</div>");
		}

		/// <summary>
		/// A comparison: the left side with its value and unit, the relation, and the right side with its value and
		/// unit, e.g. a resistance against the force it resists.
		/// </summary>
		public void NewEquation(string expression, string value, string unit, string rel, string rightExpression, string rightValue = null, string rightUnit = null, bool alignExplanations = true, bool SetBlankLine = true)
		{
			content.Append(alignExplanations ? "<div class=\"equation aligned\">" : "<div class=\"equation\">");
			content.Append(Side(expression, value, unit, false));
			content.Append(Math(GetHTMLRel(rel)));
			content.Append(Side(rightExpression, rightValue, rightUnit, false));
			content.Append("</div>");
			if (SetBlankLine)
			{
				NewBlankLine();
			}
		}

		/// <summary>A sentence with two inline equations: text, equation, text, equation.</summary>
		public void NewSentenceWith2Equations(string text1, string expression1, string value1, string unit1, string text2, string expression2, string value2, string unit2)
		{
			content.Append("<p>").Append(text1).Append(' ')
				.Append(Math(expression1 + " " + value1 + Unit(unit1))).Append(' ')
				.Append(text2).Append(' ')
				.Append(Math(expression2 + " " + value2 + Unit(unit2))).Append("</p>");
		}

		/// <summary>Plain HTML in an element of <paramref name="tag"/>, classed by the part of the layout it belongs to.</summary>
		public void NewPlainHtml(string html, bool newLine = true, EquationPart part = EquationPart.Both, string tag = "div")
		{
			content.Append('<').Append(tag).Append(" class=\"").Append(part.ToString().ToLowerInvariant()).Append("\">")
				.Append(html).Append("</").Append(tag).Append('>');
			if (newLine)
			{
				content.Append("<br/>");
			}
		}

		public void NewBlankLine(int count = 1)
		{
			for (int i = 0; i < count; i++)
			{
				content.Append("<br/>");
			}
		}

		public void NewSimpleNote(string note) => content.Append("<p class=\"note\">").Append(note).Append("</p>");

		/// <summary>
		/// Keeps the explanation of a symbol until <see cref="GetExplanations"/> writes the kept ones as a list.
		/// </summary>
		/// <param name="isExpanded">Writes the explanation under the symbol rather than beside it.</param>
		/// <param name="alignExplanation">Sets the explanation in a column aligned over the list.</param>
		/// <param name="addNewLine">Ends the item with a line break.</param>
		public void AddNewExplanation(string symbol, string value, string unit = null, string explanation = null, bool isExpanded = false, bool alignExplanation = false, bool addNewLine = false)
		{
			StringBuilder item = new StringBuilder("<li>");
			item.Append(Math(symbol + " " + value + Unit(unit)));
			if (!string.IsNullOrEmpty(explanation))
			{
				item.Append(isExpanded ? "<div class=\"explanation\">" : alignExplanation ? "<span class=\"explanation aligned\">" : " - <span class=\"explanation\">")
					.Append(explanation)
					.Append(isExpanded ? "</div>" : "</span>");
			}

			if (addNewLine)
			{
				item.Append("<br/>");
			}

			explanations.Add(item.Append("</li>").ToString());
		}

		/// <summary>Writes the kept explanations as a list and forgets them; nothing is written when none is kept.</summary>
		public void GetExplanations()
		{
			if (explanations.Count == 0)
			{
				return;
			}

			content.Append("<ul class=\"explanations\">");
			explanations.ForEach(e => content.Append(e));
			content.Append("</ul>");
			explanations.Clear();
		}

		public void ClearExplanations() => explanations.Clear();

		/// <summary>Replaces a placeholder in what is written so far.</summary>
		public void ReplaceSubstring(string oldValue, string newValue) => content.Replace(oldValue, newValue);

		public string GetFormulasBlock() => "<div class=\"formulas-block\">" + content + "</div>";

		private string Side(string expression, string value, string unit, bool equality)
		{
			string left = expression ?? string.Empty;
			if (equality && value != null && !left.TrimEnd().EndsWith("="))
			{
				left += " =";
			}

			if (string.IsNullOrEmpty(value))
			{
				return Math(left);
			}

			string result = value + Unit(unit);
			return HasSeparateResults
				? Math(left) + "<span class=\"result\">" + Math(result) + "</span>"
				: Math(left + " " + result);
		}

		private static string Math(string latex) => string.IsNullOrEmpty(latex) ? string.Empty : "\\(" + latex + "\\)";

		private static string Unit(string unit) => string.IsNullOrEmpty(unit) ? string.Empty : "\\;\\text{" + unit + "}";
	}
}
