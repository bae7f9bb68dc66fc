using SmartProtocol4_0.Properties;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;

namespace SmartProtocol4_0
{
    /// <summary>
    /// Writes the whole report as one HTML document: the header from ReportInfo, then one row per
    /// fibre with its readings at every wavelength and its PASS or FAIL cell. Every word comes
    /// through Locale, so the report is in the language set when it is written.
    /// </summary>
    class HtmlBuilder
    {
        public static string GenerateHtml(ReportInfo r, List<MeasurementPair> s)
        {
            // Grouped as ResultValidator groups them: by side A's wavelength, in order of first
            // appearance, so row i of the table is result i of the validator.
            var groups = s.GroupBy(x => x.SideA.Wavelength).Select(g => g.ToList()).ToList();
            List<string> results = ResultValidator.ValidateMeasurementResults(r, s);

            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<!DOCTYPE html>");
            sb.AppendLine("<html>");
            sb.AppendLine("<head>");
            sb.AppendLine("<meta charset=\"utf-8\">");
            sb.AppendLine("<title>" + Encode(r.Trace) + "</title>");
            sb.AppendLine("<style>");
            sb.AppendLine("body { font-family: sans-serif; }");
            sb.AppendLine("table { border-collapse: collapse; margin-bottom: 1em; }");
            sb.AppendLine("th, td { border: 1px solid #888; padding: 2px 6px; text-align: left; }");
            sb.AppendLine(".empty { color: #aaa; }");
            sb.AppendLine("</style>");
            sb.AppendLine("</head>");
            sb.AppendLine("<body>");

            sb.AppendLine("<table>");
            AppendHeaderRow(sb, Locale.Lbl_Date, Encode(r.Date.ToShortDateString()));
            AppendHeaderRow(sb, Locale.Html_MeasuredBy, Encode(r.Operator));
            AppendHeaderRow(sb, Locale.Lbl_Company, Encode(r.Company));
            AppendHeaderRow(sb, Locale.Lbl_Trace, Encode(r.Trace));
            AppendHeaderRow(sb, Locale.Lbl_Route, Encode(r.Route));
            AppendHeaderRow(sb, Locale.Lbl_From, Encode(r.PointA));
            AppendHeaderRow(sb, Locale.Lbl_To, Encode(r.PointB));
            AppendHeaderRow(sb, Locale.Html_MeasurementDevice, Encode(r.Device));
            AppendHeaderRow(sb, Locale.Html_Length, r.Length + " m");
            AppendHeaderRow(sb, Locale.Html_SpliceLoss, r.NumSplices + " &times; " + r.LossSplices.ToString("0.00") + " dB");
            AppendHeaderRow(sb, Locale.Html_ConnectorLoss, r.NumConnectors + " &times; " + r.LossConnectors.ToString("0.00") + " dB");
            AppendHeaderRow(sb, Locale.Html_PassiveLoss, r.NumPassive + " &times; " + r.LossPassive.ToString("0.00") + " dB");
            sb.AppendLine("</table>");

            sb.AppendLine("<table>");
            sb.AppendLine("<tr><th>" + Locale.Html_Wavelength + "</th><th>" + Locale.Html_FiberAttn + "</th></tr>");
            foreach (var group in groups)
            {
                int wavelength = group[0].SideA.Wavelength;
                sb.AppendLine("<tr><td>" + wavelength + " nm</td><td>"
                    + Attenuation(r.AttenuationFiber, wavelength).ToString("0.00") + " dB/km</td></tr>");
            }
            sb.AppendLine("</table>");

            sb.AppendLine("<p style=\"white-space: pre-wrap;\">" + Encode(r.Notes) + "</p>");

            sb.AppendLine("<h2>" + Locale.Html_MeasuredData + "</h2>");
            sb.AppendLine("<table>");
            sb.Append("<tr><th rowspan=\"2\">" + Locale.Col_Cable + "</th><th rowspan=\"2\">" + Locale.Col_Fiber + "</th>");
            foreach (var group in groups)
            {
                sb.Append("<th colspan=\"3\">" + Locale.Html_MeasuredLoss + " " + group[0].SideA.Wavelength + " nm</th>");
            }
            sb.AppendLine("<th rowspan=\"2\"></th></tr>");
            sb.Append("<tr>");
            foreach (var group in groups)
            {
                sb.Append("<th>A &rarr; B</th><th>B &rarr; A</th><th>&Oslash;</th>");
            }
            sb.AppendLine("</tr>");

            // A fibre is named by side A of its first pair; a group with no pair at this position
            // gets three empty cells.
            for (int i = 0; i < results.Count; i++)
            {
                Measurement first = groups.First(g => i < g.Count)[i].SideA;
                sb.Append("<tr><td>" + first.Cable + "</td><td>" + first.Fiber + "</td>");
                foreach (var group in groups)
                {
                    sb.Append(i < group.Count ? group[i].ToHtmlTableRow() : "<td></td><td></td><td></td>");
                }
                sb.AppendLine(results[i] + "</tr>");
            }
            sb.AppendLine("</table>");

            sb.AppendLine("</body>");
            sb.AppendLine("</html>");
            return sb.ToString();
        }

        private static void AppendHeaderRow(StringBuilder sb, string caption, string value)
        {
            sb.AppendLine("<tr><th>" + caption + "</th><td>" + value + "</td></tr>");
        }

        /// <summary>
        /// The same wavelengths as the loss budget; any other gets 0.
        /// </summary>
        private static float Attenuation(Attenuations a, int wavelength)
        {
            switch (wavelength)
            {
                case 850: return a.x850;
                case 1300: return a.x1300;
                case 1310: return a.x1310;
                case 1490: return a.x1490;
                case 1550: return a.x1550;
                case 1625: return a.x1625;
                default: return 0;
            }
        }

        private static string Encode(string text)
        {
            return WebUtility.HtmlEncode(text ?? "");
        }
    }
}
