/*
 * Checks ResultValidator's PASS rule against a route whose budget per wavelength is known in
 * advance. A fibre passes only if, at every wavelength, the average of its present readings is at
 * most that budget.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace SmartProtocol4_0.Tests
{
    public class ResultValidatorTests
    {
        static readonly int[] Wavelengths = { 850, 1300, 1310, 1490, 1550, 1625 };

        // 2 km; splices 2 x 0.25, connectors 2 x 0.5 and one passive element at 0.75 give 2.25 dB.
        static ReportInfo Route() => new ReportInfo
        {
            Length = 2000, NumSplices = 2, LossSplices = 0.25f, NumConnectors = 2, LossConnectors = 0.5f,
            NumPassive = 1, LossPassive = 0.75f,
            AttenuationFiber = new Attenuations { x850 = 3f, x1300 = 1f, x1310 = 0.5f, x1490 = 0.375f, x1550 = 0.25f, x1625 = 0.125f }
        };

        /// <summary>
        /// The budget per wavelength is 2 km × attenuation + 2.25; for example, 2 × 0.5 + 2.25 =
        /// 3.25 at 1310 nm. All the inputs are exact binary fractions, so a reading equal to the
        /// limit is compared without rounding error.
        /// </summary>
        static readonly double[] Limits = { 8.25, 4.25, 3.25, 3.0, 2.75, 2.5 };

        static MeasurementPair Pair(int fiber, int wavelength, double a, double b) => new MeasurementPair
        {
            SideA = new Measurement { Cable = 1, Fiber = fiber, Wavelength = wavelength, Value = a },
            SideB = new Measurement { Cable = 1, Fiber = fiber, Wavelength = wavelength, Value = b }
        };

        static bool[] Passed(List<MeasurementPair> pairs) =>
            ResultValidator.ValidateMeasurementResults(Route(), pairs).Select(x => x.Contains("PASS")).ToArray();

        [Fact]
        public void FibrePassesOnlyWithinTheLimitOfEveryWavelength()
        {
            // Fibre 0 is at the limit everywhere; fibre k is 0.01 dB over it at wavelength k only.
            List<MeasurementPair> pairs = new List<MeasurementPair>();
            // Writing the pairs wavelength by wavelength gives every wavelength group seven pairs
            // in fibre order, so result i belongs to fibre i.
            for (int w = 0; w < Wavelengths.Length; w++)
            {
                for (int fiber = 0; fiber <= Wavelengths.Length; fiber++)
                {
                    double value = Limits[w] + (fiber == w + 1 ? 0.01 : 0);
                    pairs.Add(Pair(fiber, Wavelengths[w], value, value));
                }
            }
            Assert.Equal(new[] { true, false, false, false, false, false, false }, Passed(pairs));
        }

        [Fact]
        public void AverageOfPresentReadingsIsChecked()
        {
            List<MeasurementPair> pairs = new List<MeasurementPair>
            {
                Pair(1, 1310, 3.25, double.NaN),
                Pair(2, 1310, double.NaN, double.NaN),
                Pair(3, 1310, 3.75, 2.75),
                Pair(4, 1310, 3.5, double.NaN),
                Pair(5, 1310, -3.0, -3.0),
            };
            // Fibre 1 has only 3.25 and passes. Fibre 2 has no reading and fails. Fibre 3 averages
            // 3.75 and 2.75 to 3.25 and passes. Fibre 4 at 3.5 fails. Fibre 5 shows that there is
            // no lower bound.
            Assert.Equal(new[] { true, false, true, false, true }, Passed(pairs));
        }
    }
}
