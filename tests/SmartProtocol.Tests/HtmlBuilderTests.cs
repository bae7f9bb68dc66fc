/*
 * Builds whole HTML reports with HtmlBuilder and checks the header fields, the encoded text, the
 * per-fibre rows and the PASS or FAIL cell. It also checks that an empty pair list still gives a
 * complete document. The first test changes the number format and the language, which are both
 * shared static state, and restores them in finally so later tests see the defaults.
 */
using SmartProtocol4_0.Properties;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Xunit;

namespace SmartProtocol4_0.Tests
{
    public class HtmlBuilderTests
    {
        /// <summary>
        /// Every reading is on cable 1, so rows are told apart by the fibre cell alone.
        /// </summary>
        static Measurement M(int fiber, int wavelength, double value) =>
            new Measurement { Cable = 1, Fiber = fiber, Wavelength = wavelength, Value = value };

        [Fact]
        public void ReportHoldsHeaderReadingsAndResultPerFibre()
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            // Invariant culture makes the report print 0.10 and 1.50 with a decimal point,
            // whatever the machine's culture is.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                // Limits: 1310 nm 2 km x 0.35 + 1.4 = 2.1 dB, 1550 nm 2 km x 0.25 + 1.4 = 1.9 dB.
                ReportInfo r = new ReportInfo
                {
                    Date = new DateTime(2026, 12, 1), Operator = "Jan <Novak>", Company = "Fibre & Co",
                    Trace = "T-7", Route = "R-1", PointA = "Brno", PointB = "Praha", Device = "LM-2",
                    Length = 2000, NumSplices = 4, LossSplices = 0.1f, NumConnectors = 2, LossConnectors = 0.5f,
                    AttenuationFiber = new Attenuations { x1310 = 0.35f, x1550 = 0.25f }, Notes = "north duct"
                };
                // The groups come out as 1310 then 1550, each with fibres 1 and 2, so report row 0
                // is fibre 1 and row 1 is fibre 2. Fibre 2's side B is empty: it shows the ---
                // cell, and its 1310 average is 2.50 on its own. That is over the 2.1 dB limit, so
                // fibre 2 fails even though its 1550 average of 1.40 is within 1.9.
                List<MeasurementPair> pairs = new List<MeasurementPair>
                {
                    new MeasurementPair { SideA = M(1, 1310, 1.5), SideB = M(1, 1310, 1.7) },
                    new MeasurementPair { SideA = M(2, 1310, 2.5), SideB = new Measurement() },
                    new MeasurementPair { SideA = M(1, 1550, 1.2), SideB = M(1, 1550, 1.4) },
                    new MeasurementPair { SideA = M(2, 1550, 1.3), SideB = M(2, 1550, 1.5) },
                };

                string html = HtmlBuilder.GenerateHtml(r, pairs);

                foreach (string field in new[] { "Jan &lt;Novak&gt;", "Fibre &amp; Co", "T-7", "R-1", "Brno", "Praha",
                    "LM-2", "2000 m", "4 &times; 0.10", "2 &times; 0.50", "0.35 dB/km", "0.25 dB/km", "north duct",
                    Locale.Html_MeasuredData, Locale.Html_SpliceLoss })
                {
                    Assert.Contains(field, html);
                }
                // AppendLine may end rows with \r\n. Splitting on '\n' then leaves a trailing
                // '\r', which does not affect StartsWith or Contains.
                string[] rows = html.Split('\n');
                string first = rows.Single(x => x.StartsWith("<tr><td>1</td><td>1</td>"));
                string second = rows.Single(x => x.StartsWith("<tr><td>1</td><td>2</td>"));
                Assert.Contains("<td>1.50</td><td>1.70</td><td>1.60</td>", first);
                Assert.Contains("<td>1.20</td><td>1.40</td><td>1.30</td>", first);
                Assert.Contains("PASS", first);
                Assert.Contains("<td>2.50</td><td><span  class=\"empty\">---</span></td><td>2.50</td>", second);
                Assert.Contains("FAIL", second);
                Assert.Contains(".empty", html);

                // Locale follows the setting at the time of the call, so the same data now yields
                // Czech captions.
                Settings.Default.LanguageCz = true;
                html = HtmlBuilder.GenerateHtml(r, pairs);
                Assert.Contains("Naměřená data", html);
                Assert.Contains("Měřil", html);
            }
            finally
            {
                Settings.Default.LanguageCz = false;
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ReportWithNoPairsHasHeaderAndEmptyTable()
        {
            ReportInfo r = new ReportInfo { Operator = "Jan", AttenuationFiber = new Attenuations() };
            string html = HtmlBuilder.GenerateHtml(r, new List<MeasurementPair>());
            Assert.Contains("Jan", html);
            Assert.DoesNotContain("PASS", html);
            // Trim drops the line break that AppendLine writes after </html>.
            Assert.EndsWith("</html>", html.Trim());
        }
    }
}
