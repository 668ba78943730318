/*
 * Produces HTML fragments that embed report pictures, either as a centred block or as a borderless
 * table with an optional second image beside the main one. Each fragment is followed by an
 * HTML-encoded title when one is given. Both builders pass an optional display size to WriteImg.
 * The size helpers decode a picture stream and then restore its position, so a caller can read a
 * size and still hand the same stream on. They return null when the picture cannot be decoded.
 */
#nullable enable

using System;
using System.Globalization;
using System.IO;
using System.Text;
using CI.Common;
using PrideZa.Connections.PresentationLogic.Dto;
using PrideZa.Connections.PresentationLogic.Services.ReportScene;
using PrideZa.ReportTools;
using Size = System.Drawing.Size;

namespace PrideZa.Connections.Report.Sections
{
    internal class ImageHtmlHelper
    {
        internal static string BuildHtmlOutput(string title, string imgPath, TextAlignment textAlignment,
            Size? displaySize = null)
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.Append("<div align='center' style='white-space:nowrap;'>");
            stringBuilder.Append(WriteImg(imgPath, tooltip: "", displaySize));
            // With centred alignment the title is written inside the centred, no-wrap div, so it
            // stays in the same block as the image. Otherwise the div is closed first and the
            // title follows outside it.
            if (textAlignment == TextAlignment.Center)
            {
                WriteTitleIfExists(title, stringBuilder);
                stringBuilder.Append("</div> <br />");
            }
            else
            {
                stringBuilder.AppendLine("</div>");
                WriteTitleIfExists(title, stringBuilder);
                stringBuilder.Append("<br />");
            }

            return stringBuilder.ToString();
        }

        internal static string BuildHtmlOutputInTable(string title, string imgPath, string imgPath2D,
            Size? displaySize = null)
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.AppendLine("<div class=\"image\">");
            stringBuilder.Append("<div class=\"nobreak\">");
            stringBuilder.AppendLine(
                "<table align=\"center\" class=\"nogrid\" cellspacing = \"0\" cellpadding = \"0\" style = \"border: none; padding:0\">");
            stringBuilder.AppendLine("<tbody>");
            stringBuilder.AppendLine("<tr>");
            // The main image carries the title as its tooltip, whereas the centred variant above
            // passes an empty tooltip.
            stringBuilder.AppendFormat("<td style=\"border: none; padding:0\">{0}</td>\r\n",
                WriteImg(imgPath, tooltip: title, displaySize));

            // The second cell is written only when imgPath2D passes the IsNullOrEmpty check. That
            // image gets the Legend class and no explicit size.
            if (!imgPath2D.IsNullOrEmpty())
            {
                stringBuilder.AppendFormat("<td style=\"border: none; padding:0\">{0}</td>\r\n",
                    ProtocolHelpers.WriteImg(imgPath2D, tooltip: "", className: "Legend", width: "",
                        height: ""));
            }

            stringBuilder.AppendLine("</tr>");
            stringBuilder.AppendLine("</tbody>");
            stringBuilder.AppendLine("</table>");
            WriteTitleIfExists(title, stringBuilder);
            stringBuilder.AppendLine("<br />");
            stringBuilder.AppendLine("</div>");
            stringBuilder.AppendLine("</div>");

            return stringBuilder.ToString();
        }

        internal static string WriteImg(string imgPath, string tooltip, Size? displaySize)
        {
            // CSS may blur a large image, but never upscale a small one; writing an explicit
            // display size would force the latter, so only set dimensions for downscaling.
            if (displaySize is not Size size)
            {
                return ProtocolHelpers.WriteImg(imgPath, tooltip, className: "", width: "", height: "");
            }

            return ProtocolHelpers.WriteImg(
                imgPath,
                tooltip,
                className: "",
                width: size.Width.ToString(CultureInfo.InvariantCulture),
                height: size.Height.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Reads the display box to draw the picture into. Pictures wider than the configured
        /// image width get the configured size. Returns <c>null</c> for pictures that fit or
        /// cannot be read, so CSS scaling still applies.
        /// </summary>
        internal static Size? ReadDisplaySize(Stream picture, ImageSettingsBase imageSettings)
        {
            var displaySize = ReadPixelSize(picture)?.Width;
            // The lifted comparison is false when the width could not be read, so unreadable
            // pictures return null, and so do pictures whose width only equals the setting. For
            // example, a width of 1200 against a setting of 800 yields the configured 800 by
            // Height box. The height comes from the settings, not from the picture's proportions.
            if (!(displaySize > imageSettings.Width))
            {
                return null;
            }

            return new Size(imageSettings.Width, imageSettings.Height);
        }

        internal static Size? ReadStampedDisplaySize(Stream picture)
        {
            // Pictures whose horizontal resolution ReportPictureStamp does not accept give null.
            // Stamped pictures keep their proportions, with both sides scaled by ToDisplayPixels.
            return ReadImage(picture, image =>
                !ReportPictureStamp.IsStamped(image.HorizontalResolution)
                    ? null
                    : new Size(ToDisplayPixels(image.Width), ToDisplayPixels(image.Height)));
        }

        /// <summary>
        /// Scales by 96/300 and rounds, so 1000 pixels become 320 and 5 become 2 (1.6 rounded).
        /// </summary>
        private static int ToDisplayPixels(int stampedPixels) =>
            (int)Math.Round(stampedPixels * 96d / 300d, MidpointRounding.AwayFromZero);

        private static Size? ReadPixelSize(Stream picture) =>
            ReadImage(picture, image => image.Size);

        private static Size? ReadImage(Stream picture, Func<System.Drawing.Image, Size?> read)
        {
            // The stream must support reading and setting Position. The saved value is restored in
            // finally whether decoding succeeds, fails or read throws.
            long position = picture.Position;
            try
            {
                // Decoding skips embedded colour management and image-data validation. The image
                // is disposed once read returns, so read must copy out what it needs.
                using var image = System.Drawing.Image.FromStream(picture, false, false);
                return read(image);
            }
            catch (Exception ex) when (ex is ArgumentException or OutOfMemoryException)
            {
                return null;
            }
            finally
            {
                picture.Position = position;
            }
        }

        private static void WriteTitleIfExists(string title, StringBuilder stringBuilder)
        {
            // Null, empty and whitespace-only titles write nothing.
            if (!string.IsNullOrWhiteSpace(title))
            {
                stringBuilder.AppendLine($"<br /> <span>{ProtocolHelpers.HtmlEncode(title)}</span>");
            }
        }
    }
}
