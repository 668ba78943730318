using System.IO;

namespace PrideZa.Diagnostics
{
	/// <summary>
	/// Where a logged failure's files go with its report. A caller passes an
	/// <c>Action&lt;IIdeaAttachmentAppender&gt;</c> among the property values of an error; the error
	/// collector runs it when it sends the report, so the file is opened only then.
	/// </summary>
	public interface IIdeaAttachmentAppender
	{
		/// <summary>Adds the content as a file of the report; the appender disposes of the stream.</summary>
		void AppendAttachment(string fileName, string contentType, Stream content);
	}
}
