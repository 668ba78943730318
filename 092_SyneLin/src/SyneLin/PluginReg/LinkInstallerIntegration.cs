/*
 * Carries the LS/APS flags parsed from the command line, plus the result strings and errors that
 * registration routines fill in; the constructor starts them empty rather than null.
 */
using System.Collections.Generic;

namespace SyneLin.PluginReg;

internal class LinkInstallerIntegration
{
	internal LinkInstallerIntegration()
	{
		this.ReturnAPS = string.Empty;
		this.ReturnLS = string.Empty;
		this.ReturnDIR = string.Empty;
		this.Errors = new List<string>();
	}

	internal bool IsCheckLS { get; set; }

	internal bool IsCheckAPS { get; set; }

	internal string ReturnLS { get; set; }

	internal string ReturnAPS { get; set; }

	internal string ReturnDIR { get; set; }

	internal List<string> Errors { get; set; }
}
