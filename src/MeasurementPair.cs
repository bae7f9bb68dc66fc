/*
 * Joins the readings taken from side A and side B of one fiber and turns them into an average and
 * three HTML table cells.
 */
using System;

namespace SmartProtocol4_0
{
    [Serializable]
    public class MeasurementPair
    {
        private Measurement _SideA;
        public Measurement SideA { get => _SideA; set => _SideA = value; }

        private Measurement _SideB;
        public Measurement SideB { get => _SideB; set => _SideB = value; }
        /// <summary>
        /// Uses the one side that has a value when the other is NaN, so A = 0.40 and B = NaN gives
        /// 0.40; if both are NaN, SideB.Value (NaN) is returned.
        /// </summary>
        public double Average()
        {
            double result = Double.NaN;
            if (Double.IsNaN(SideA.Value))
            {
                result = SideB.Value;
            }
            else if (Double.IsNaN(SideB.Value))
            {
                result = SideA.Value;
            }
            else
            {
                result = (SideA.Value + SideB.Value) / 2.0;
            }
            return result;
        }
        /// <summary>
        /// Emits cells for A, B and the average, each with two decimals or a "---" placeholder when
        /// NaN.
        /// </summary>
        public string ToHtmlTableRow()
        {
            double avg = this.Average();
            return "<td>" + (Double.IsNaN(this.SideA.Value) ? "<span  class=\"empty\">---</span>" : this.SideA.Value.ToString("0.00")) + "</td>"
                + "<td>" + (Double.IsNaN(this.SideB.Value) ? "<span  class=\"empty\">---</span>" : this.SideB.Value.ToString("0.00")) + "</td>"
                + "<td>" + (Double.IsNaN(avg) ? "<span  class=\"empty\">---</span>" : avg.ToString("0.00")) + "</td>";
        }
    }
}
