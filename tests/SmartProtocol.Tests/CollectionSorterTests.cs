/*
 * Checks that CollectionSorter orders readings by cable and then by fibre, keeps readings with
 * equal keys in their given order, and leaves its input collection unchanged.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Xunit;

namespace SmartProtocol4_0.Tests
{
    public class CollectionSorterTests
    {
        [Fact]
        public void SortsByCableThenFibreKeepingOrderOfEqualKeys()
        {
            var unsorted = new ObservableCollection<Measurement>
            {
                new Measurement { Cable = 2, Fiber = 1, Wavelength = 1550 },
                new Measurement { Cable = 1, Fiber = 2, Wavelength = 1310 },
                new Measurement { Cable = 1, Fiber = 1, Wavelength = 1550 },
                new Measurement { Cable = 1, Fiber = 1, Wavelength = 1310 },
                new Measurement { Cable = 2, Fiber = 1, Wavelength = 1310 },
            };
            // This snapshot is taken before sorting, so the last assertion can prove the input
            // still holds the same items in the same order.
            var given = unsorted.ToList();

            var sorted = CollectionSorter.SortUnsortedMeasurements(unsorted);

            Assert.Equal(new[] { "1/1/1550", "1/1/1310", "1/2/1310", "2/1/1550", "2/1/1310" },
                sorted.Select(x => x.Cable + "/" + x.Fiber + "/" + x.Wavelength));
            Assert.Equal(given, unsorted);
        }
    }
}
