/*
 * Turns measured pairs into PASS/FAIL HTML cells by comparing each average against a loss limit
 * for its wavelength. The limit is the fiber attenuation scaled by length plus the fixed splice,
 * connector and passive losses. Results line up by position: the i-th pair of every wavelength
 * group shares one verdict.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SmartProtocol4_0
{
    class ResultValidator
    {
        public static List<string> ValidateMeasurementResults(ReportInfo r, List<MeasurementPair> s)
        {
            List<string> returnList = new List<string>();

            // Example: 4 splices × 0.1 + 2 connectors × 0.5 + 0 passive = 1.4; with Length 2000
            // and x1550 = 0.3, tolerance1550 = 0.6 + 1.4 = 2.0.
            double globalLoss = (r.NumSplices * r.LossSplices)
                              + (r.NumConnectors * r.LossConnectors)
                              + (r.NumPassive * r.LossPassive);
            double tolerance850 = (r.Length / 1000.0) * r.AttenuationFiber.x850 + globalLoss;
            double tolerance1300 = (r.Length / 1000.0) * r.AttenuationFiber.x1300 + globalLoss;
            double tolerance1310 = (r.Length / 1000.0) * r.AttenuationFiber.x1310 + globalLoss;
            double tolerance1490 = (r.Length / 1000.0) * r.AttenuationFiber.x1490 + globalLoss;
            double tolerance1550 = (r.Length / 1000.0) * r.AttenuationFiber.x1550 + globalLoss;
            double tolerance1625 = (r.Length / 1000.0) * r.AttenuationFiber.x1625 + globalLoss;


            List<bool> res = new List<bool>();

            foreach (var wlGrouping in s.GroupBy(x => x.SideA.Wavelength))
            {
                // A wavelength outside the six known values gets a limit of 0.0, so only an
                // average of exactly zero passes.
                double limit = wlGrouping.Key == 850 ? tolerance850 :
                    wlGrouping.Key == 1300 ? tolerance1300 :
                    wlGrouping.Key == 1310 ? tolerance1310 :
                    wlGrouping.Key == 1490 ? tolerance1490 :
                    wlGrouping.Key == 1550 ? tolerance1550 :
                    wlGrouping.Key == 1625 ? tolerance1625 : 0.0;
                // i is the position within the current wavelength group. The first group creates
                // the entries, and later groups AND into them. Example: 1310 averages [0.3, 0.9]
                // and 1550 average [0.2] with limits 0.8 and 1.0 give PASS, FAIL. A pair with NaN
                // on both sides has a NaN average, which fails the comparison.
                int i = 0;
                foreach (var measurement in wlGrouping)
                {
                    if (i >= res.Count)
                    {
                        res.Add(Math.Abs(measurement.Average()) <= limit);
                    }
                    else
                    {
                        res[i] = res[i] && Math.Abs(measurement.Average()) <= limit;
                    }
                    i++;
                }
            }
            foreach (var item in res)
            {
                returnList.Add($"<td style=\"color: {(item ? "green" : "red")};\">{(item ? "PASS" : "FAIL")}</td>");
            }

            return returnList;
        }
    }
}
