using System.Collections.Generic;
using System.Net;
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

		/// <summary>The left-hand side of an equation (also named <see cref="LeftPart"/>).</summary>
		lhs,

		/// <summary>The left part of an equation line.</summary>
		LeftPart,

		/// <summary>Inline, in a span of its own.</summary>
		span,

		/// <summary>The whole block width, like <see cref="Both"/>.</summary>
		Whole,

		/// <summary>Running text inside the block.</summary>
		Text,

		/// <summary>Inside the equation itself.</summary>
		Equation,
	}

	/// <summary>
	/// Lays out the formulas of one check as HTML: a header with its code reference, equations (a left side with its
	/// value and unit, optionally compared with a right side), the explanations of the symbols used, plain HTML,
	/// notes and blank lines. TeX is written between \( \) delimiters for KaTeX (\[ \] for display formulas); units
	/// are set as \text{}.
	/// </summary>
	public class FormulasBlock
	{
		public const string SmallerThan = "<";
		public const string LargerThan = ">";
		public const string Smallerequal = "<=";
		public const string Largerequal = ">=";

		private readonly StringBuilder content = new StringBuilder();
		private readonly List<string> explanations = new List<string>();

		// Plain HTML set before the explanations (usually "where"): written with them, dropped with them when
		// RemoveGroupsIfNoExplanations is set and none follows.
		private readonly StringBuilder groupHeader = new StringBuilder();
		private int enumerationCounter;

		/// <param name="hasSeparateResults">Puts the numeric results of an equation in their own cell, apart from the expression.</param>
		/// <param name="useDefaultStyling">Classes the block with the report's default formula style.</param>
		/// <param name="addFieldWrapper">Wraps the block in a field set.</param>
		/// <param name="removeGroupsIfNoExplanations">Drops the text set before the explanations when no explanation follows it.</param>
		/// <param name="isLatexFormulas">Writes equations as display TeX (\[ \]) rather than inline.</param>
		/// <param name="isResultsLayout">Lays equations out as result rows: the results in their own cell.</param>
		/// <param name="generateEndOfLines">Ends each element with a line end, so the HTML reads line by line.</param>
		public FormulasBlock(bool hasSeparateResults = false, bool useDefaultStyling = false, bool addFieldWrapper = false, bool removeGroupsIfNoExplanations = false, bool isLatexFormulas = false, bool isResultsLayout = false, bool generateEndOfLines = false)
		{
			HasSeparateResults = hasSeparateResults || isResultsLayout;
			UseDefaultStyling = useDefaultStyling;
			AddFieldWrapper = addFieldWrapper;
			RemoveGroupsIfNoExplanations = removeGroupsIfNoExplanations;
			IsLatexFormulas = isLatexFormulas;
			IsResultsLayout = isResultsLayout;
			GenerateEndOfLines = generateEndOfLines;
		}

		public bool HasSeparateResults { get; }

		public bool UseDefaultStyling { get; }

		public bool AddFieldWrapper { get; }

		public bool RemoveGroupsIfNoExplanations { get; }

		public bool IsLatexFormulas { get; }

		public bool IsResultsLayout { get; }

		public bool GenerateEndOfLines { get; }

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

		/// <summary>
		/// A formula on its own line, with an optional text after it (usually "where") and, when given, the explanations
		/// of its symbols (items of <see cref="GetNewExplanation"/>) as a list under it, and a code reference.
		/// </summary>
		public static string GetNewFormula(string latex, string explanation = null, string explanations = null, string codeReference = null)
		{
			StringBuilder formula = new StringBuilder("<div class=\"formula\">").Append(Math(latex));
			if (!string.IsNullOrEmpty(codeReference))
			{
				formula.Append(" <span class=\"code-reference\">").Append(codeReference).Append("</span>");
			}

			formula.Append("</div>");
			if (!string.IsNullOrEmpty(explanation))
			{
				formula.Append("<div class=\"formula-text\">").Append(explanation).Append("</div>");
			}

			if (!string.IsNullOrEmpty(explanations))
			{
				formula.Append(UlWrapper(explanations));
			}

			return formula.ToString();
		}

		/// <summary>
		/// One explanation item: the symbol with its value and unit, the explanation and, when given, the code
		/// reference, joined by <paramref name="separator"/>.
		/// </summary>
		/// <param name="beforeText">Text set between the symbol with its value and the explanation, in place of the dash.</param>
		/// <param name="appendingText">Text set after the explanation.</param>
		/// <param name="renderMath">Sets the symbol and value as TeX; otherwise as plain text.</param>
		/// <param name="useMultiRow">Sets the explanation on a row of its own under the symbol.</param>
		/// <param name="children">Content nested under the item, such as the explanations of the symbols of its own formula.</param>
		public static string GetNewExplanation(string expressionLatex, string value, string unit = null, string txt = null, string codeReference = null, string separator = " ", bool indent = false, string beforeText = null, string appendingText = null, bool renderMath = true, bool useMultiRow = false, string children = null)
		{
			StringBuilder item = new StringBuilder();
			item.Append(indent ? "<li class=\"indent\">" : "<li>");
			string symbol = expressionLatex + " " + value;
			item.Append(renderMath ? Math(symbol + Unit(unit)) : symbol + (string.IsNullOrEmpty(unit) ? string.Empty : " " + unit));
			if (!string.IsNullOrEmpty(txt))
			{
				if (useMultiRow)
				{
					item.Append("<div class=\"explanation\">").Append(txt).Append("</div>");
				}
				else
				{
					item.Append(separator ?? " ").Append(beforeText ?? "- ").Append(txt);
				}
			}

			if (!string.IsNullOrEmpty(codeReference))
			{
				item.Append(" <span class=\"code-reference\">").Append(codeReference).Append("</span>");
			}

			if (!string.IsNullOrEmpty(appendingText))
			{
				item.Append(appendingText);
			}

			if (!string.IsNullOrEmpty(children))
			{
				item.Append(children);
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

			EndElement("</div>");
		}

		/// <summary>
		/// An equation: <paramref name="expression"/> with its value and unit. With <paramref name="equality"/> an
		/// equals sign is added when the expression does not end with one.
		/// </summary>
		/// <param name="break1">Lets the line break between the expression and its value.</param>
		/// <param name="goOver">Lets a long equation run over the line width rather than wrap.</param>
		public void NewEquation(string expression, string value, string unit = null, bool equality = true, bool break1 = true, bool goOver = true)
		{
			content.Append(EquationStart(false, goOver, false)).Append(Side(expression, value, unit, equality, break1));
			EndElement("</div>");
		}

		/// <summary>
		/// A comparison: the left side with its value and unit, the relation, and the right side with its value and
		/// unit, e.g. a resistance against the force it resists.
		/// </summary>
		/// <param name="break1">Lets the line break between the left side and the relation.</param>
		/// <param name="break2">Lets the line break between the relation and the right side.</param>
		/// <param name="containsIntegratedPanels">The expressions hold panels of their own (nested formulas), written as they are.</param>
		/// <param name="goOver">Lets a long equation run over the line width rather than wrap.</param>
		/// <param name="exceedingLimit">The left side exceeds its limit: the equation is marked.</param>
		/// <param name="redColor">Writes the relation in red.</param>
		/// <param name="equality">Adds an equals sign to the left expression when it does not end with one.</param>
		public void NewEquation(string expression, string value, string unit, string rel, string rightExpression, string rightValue = null, string rightUnit = null, bool alignExplanations = true, bool SetBlankLine = true, bool break1 = true, bool break2 = true, bool containsIntegratedPanels = false, bool goOver = true, bool exceedingLimit = false, bool redColor = false, bool equality = false)
		{
			content.Append(EquationStart(alignExplanations, goOver, exceedingLimit));
			if (containsIntegratedPanels)
			{
				content.Append(expression).Append(Math(JoinValue(value, unit)));
			}
			else
			{
				content.Append(Side(expression, value, unit, equality, true));
			}

			content.Append(break1 ? " " : "&nbsp;");
			string relation = GetHTMLRel(rel);
			content.Append(Math(redColor && !string.IsNullOrEmpty(relation) ? "\\color{red}{" + relation + "}" : relation));
			content.Append(break2 ? " " : "&nbsp;");
			content.Append(containsIntegratedPanels ? rightExpression + Math(JoinValue(rightValue, rightUnit)) : Side(rightExpression, rightValue, rightUnit, false, true));
			EndElement("</div>");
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
				.Append(Math(expression2 + " " + value2 + Unit(unit2)));
			EndElement("</p>");
		}

		/// <summary>
		/// Plain HTML in an element of <paramref name="tag"/>, classed by the part of the layout it belongs to. HTML set
		/// <see cref="EquationPart.Before"/> heads the explanations that follow and is written with them.
		/// </summary>
		/// <param name="newLine">Ends the HTML with a line break.</param>
		/// <param name="blank">Adds a blank line after the HTML.</param>
		/// <param name="inline">Keeps the HTML on the line of what precedes it.</param>
		/// <param name="isIndented">Indents the HTML like an explanation.</param>
		/// <param name="addIndent">Indents the HTML like an explanation.</param>
		/// <param name="container">The part of the layout, when it is not given as <paramref name="part"/>.</param>
		/// <param name="isPartOfPreviousLine">Like <paramref name="inline"/>.</param>
		public void NewPlainHtml(string html, bool newLine = true, EquationPart part = EquationPart.Both, string tag = "div", bool blank = false, bool inline = false, bool isIndented = false, bool addIndent = false, EquationPart? container = null, bool isPartOfPreviousLine = false)
		{
			EquationPart layoutPart = container ?? part;
			inline |= isPartOfPreviousLine;
			StringBuilder element = new StringBuilder();
			element.Append('<').Append(inline ? "span" : tag).Append(" class=\"").Append(layoutPart.ToString().ToLowerInvariant())
				.Append(isIndented || addIndent ? " indent" : string.Empty).Append("\">")
				.Append(html).Append("</").Append(inline ? "span" : tag).Append('>');
			if (newLine && !inline)
			{
				element.Append("<br/>");
			}

			if (blank)
			{
				element.Append("<br/>");
			}

			if (layoutPart == EquationPart.Before)
			{
				groupHeader.Append(element);
				return;
			}

			FlushGroupHeader();
			content.Append(element);
			EndElement(string.Empty);
		}

		public void NewBlankLine(int count = 1)
		{
			FlushGroupHeader();
			for (int i = 0; i < count; i++)
			{
				content.Append("<br/>");
			}

			EndElement(string.Empty);
		}

		public void NewSimpleNote(string note)
		{
			FlushGroupHeader();
			content.Append("<p class=\"note\">").Append(note);
			EndElement("</p>");
		}

		/// <summary>
		/// Keeps the explanation of a symbol until <see cref="GetExplanations"/> writes the kept ones as a list.
		/// </summary>
		/// <param name="expressionLatex">The symbol (TeX), usually ending with "=".</param>
		/// <param name="value">The value of the symbol, already formatted.</param>
		/// <param name="unitStr">The unit of the value.</param>
		/// <param name="txt">The explanation; <paramref name="explanation"/>, <paramref name="comment"/>, <paramref name="descriptions"/> and <paramref name="computationChildren"/> are other names of it.</param>
		/// <param name="isExpanded">Writes the explanation under the symbol rather than beside it.</param>
		/// <param name="alignExplanation">Sets the explanation in a column aligned over the list.</param>
		/// <param name="addNewLine">Ends the item with a line break.</param>
		/// <param name="isBlock">The explanation is block HTML (lists, formulas): it is set under the symbol as it is.</param>
		/// <param name="hasRichContent">The explanation holds HTML of its own, set as it is.</param>
		/// <param name="approveIntegratedPanel">The explanation holds a panel of its own (a formula with its explanations).</param>
		/// <param name="break2">Lets the line break between the value and the explanation.</param>
		/// <param name="appendDot">Ends the explanation with a full stop (when it has no closing punctuation).</param>
		/// <param name="endsWithPoint">Like <paramref name="appendDot"/>: both must allow the full stop.</param>
		/// <param name="newLineBefore">Starts the item with a line break.</param>
		/// <param name="newLineAfter">Ends the item with a line break.</param>
		/// <param name="isHtml">The explanation is HTML; otherwise plain text, encoded.</param>
		/// <param name="explanationAsHtml">Like <paramref name="isHtml"/>: both must allow HTML.</param>
		/// <param name="isLatex">The explanation is TeX, set as math.</param>
		/// <param name="useMathJax">Sets the symbol and value as TeX; otherwise as plain text.</param>
		/// <param name="numbersAsString">Sets the value as plain text after the symbol rather than in the TeX.</param>
		/// <param name="allUnitsUnknowSpace">Sets a space before any unit, also one the layout does not know.</param>
		/// <param name="withWhiteSpace">Sets a space between the symbol and its value.</param>
		/// <param name="hasSeparateSymbol">Sets the symbol in a cell of its own, apart from its value.</param>
		/// <param name="addEnumerationCounter">Numbers the item (1), (2), ... in the order the numbered items are kept.</param>
		/// <param name="insertEol">Like <paramref name="addNewLine"/>.</param>
		/// <param name="renderMath">Like <paramref name="useMathJax"/>: both must allow TeX.</param>
		/// <param name="isEquationPartBefore">The symbol is part of the equation before; when it is not, no item is kept.</param>
		public void AddNewExplanation(string expressionLatex, string value, string unitStr = null, string txt = null, bool isExpanded = false, bool alignExplanation = false, bool addNewLine = false,
			string explanation = null, string comment = null, string descriptions = null, string computationChildren = null,
			bool isBlock = false, bool hasRichContent = false, bool approveIntegratedPanel = false,
			bool break2 = true, bool appendDot = true, bool endsWithPoint = true, bool newLineBefore = false, bool newLineAfter = false,
			bool isHtml = true, bool explanationAsHtml = true, bool isLatex = false, bool useMathJax = true, bool numbersAsString = false,
			bool allUnitsUnknowSpace = true, bool withWhiteSpace = true, bool hasSeparateSymbol = false,
			bool addEnumerationCounter = false, bool isEquationPartBefore = true, bool insertEol = false, bool renderMath = true)
		{
			if (!isEquationPartBefore)
			{
				return;
			}

			string text = txt ?? explanation ?? comment ?? descriptions ?? computationChildren;
			useMathJax &= renderMath;
			if (!string.IsNullOrEmpty(text))
			{
				if (isLatex)
				{
					text = Math(text);
				}
				else if (!(isHtml && explanationAsHtml))
				{
					text = WebUtility.HtmlEncode(text);
				}

				if (appendDot && endsWithPoint && !isBlock && !hasRichContent && !approveIntegratedPanel && !EndsWithPunctuation(text))
				{
					text += ".";
				}
			}

			StringBuilder item = new StringBuilder("<li>");
			if (newLineBefore)
			{
				item.Append("<br/>");
			}

			if (addEnumerationCounter)
			{
				item.Append("(").Append(++enumerationCounter).Append(") ");
			}

			string unit = string.IsNullOrEmpty(unitStr) ? string.Empty : (allUnitsUnknowSpace ? "\\;" : "\\,") + "\\text{" + unitStr + "}";
			string symbol = (expressionLatex ?? string.Empty) + (withWhiteSpace ? " " : string.Empty);
			if (!useMathJax)
			{
				item.Append(symbol).Append(value).Append(string.IsNullOrEmpty(unitStr) ? string.Empty : " " + unitStr);
			}
			else if (numbersAsString)
			{
				item.Append(Math(symbol)).Append(value).Append(Math(unit));
			}
			else if (hasSeparateSymbol)
			{
				item.Append("<span class=\"symbol\">").Append(Math(symbol)).Append("</span>").Append(Math(value + unit));
			}
			else
			{
				item.Append(Math(symbol + value + unit));
			}

			if (!string.IsNullOrEmpty(text))
			{
				if (approveIntegratedPanel)
				{
					item.Append("<div class=\"integrated-panel\">").Append(text).Append("</div>");
				}
				else if (isExpanded || isBlock || hasRichContent)
				{
					item.Append("<div class=\"explanation\">").Append(text).Append("</div>");
				}
				else
				{
					item.Append(alignExplanation ? "<span class=\"explanation aligned\">" : (break2 ? " - " : "&nbsp;-&nbsp;") + "<span class=\"explanation\">")
						.Append(text)
						.Append("</span>");
				}
			}

			if (addNewLine || newLineAfter || insertEol)
			{
				item.Append("<br/>");
			}

			explanations.Add(item.Append("</li>").ToString());
		}

		/// <summary>
		/// Writes the kept explanations as a list, after the HTML set before them, and forgets them. When none is kept
		/// nothing is written, and the HTML set before them is dropped if the block removes such groups.
		/// </summary>
		public void GetExplanations()
		{
			if (explanations.Count == 0)
			{
				if (RemoveGroupsIfNoExplanations)
				{
					groupHeader.Clear();
				}

				return;
			}

			FlushGroupHeader();
			content.Append("<ul class=\"explanations\">");
			explanations.ForEach(e => content.Append(e));
			EndElement("</ul>");
			explanations.Clear();
		}

		public void ClearExplanations() => explanations.Clear();

		/// <summary>Replaces a placeholder in what is written so far.</summary>
		public void ReplaceSubstring(string oldValue, string newValue) => content.Replace(oldValue, newValue);

		public string GetFormulasBlock()
		{
			if (!RemoveGroupsIfNoExplanations)
			{
				FlushGroupHeader();
			}

			string cssClass = "formulas-block" + (UseDefaultStyling ? " default" : string.Empty) + (IsResultsLayout ? " results-layout" : string.Empty);
			string block = "<div class=\"" + cssClass + "\">" + content + "</div>";
			return AddFieldWrapper ? "<fieldset class=\"formulas-field\">" + block + "</fieldset>" : block;
		}

		public override string ToString() => GetFormulasBlock();

		private string EquationStart(bool aligned, bool goOver, bool exceedingLimit)
		{
			FlushGroupHeader();
			return "<div class=\"equation" + (aligned ? " aligned" : string.Empty) + (goOver ? string.Empty : " wrap") + (exceedingLimit ? " exceeding" : string.Empty) + "\">";
		}

		private string Side(string expression, string value, string unit, bool equality, bool breakable)
		{
			string left = expression ?? string.Empty;
			if (equality && value != null && !left.TrimEnd().EndsWith("="))
			{
				left += " =";
			}

			if (string.IsNullOrEmpty(value))
			{
				return MathOf(left);
			}

			string result = JoinValue(value, unit);
			return HasSeparateResults
				? MathOf(left) + "<span class=\"result\">" + MathOf(result) + "</span>"
				: MathOf(left + (breakable ? " " : "~") + result);
		}

		private static string JoinValue(string value, string unit) => (value ?? string.Empty) + Unit(unit);

		private string MathOf(string latex) => IsLatexFormulas && !string.IsNullOrEmpty(latex) ? "\\[" + latex + "\\]" : Math(latex);

		private void FlushGroupHeader()
		{
			if (groupHeader.Length > 0)
			{
				content.Append(groupHeader);
				groupHeader.Clear();
			}
		}

		private void EndElement(string closingTag)
		{
			content.Append(closingTag);
			if (GenerateEndOfLines)
			{
				content.Append('\n');
			}
		}

		private static bool EndsWithPunctuation(string text)
		{
			string trimmed = text.TrimEnd();
			return trimmed.Length == 0 || ".:;!?".IndexOf(trimmed[trimmed.Length - 1]) >= 0 || trimmed.EndsWith(">") || trimmed.EndsWith("\\)");
		}

		private static string Math(string latex) => string.IsNullOrEmpty(latex) ? string.Empty : "\\(" + latex + "\\)";

		private static string Unit(string unit) => string.IsNullOrEmpty(unit) ? string.Empty : "\\;\\text{" + unit + "}";
	}
}
