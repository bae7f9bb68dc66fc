/*
 * Returns a new collection with the measurements ordered by cable, then by fiber, leaving the
 * input collection untouched.
 */
using System.Collections.ObjectModel;
using System.Linq;

namespace SmartProtocol4_0
{
    class CollectionSorter
    {
        public static ObservableCollection<Measurement> SortUnsortedMeasurements(ObservableCollection<Measurement> unsorted)
        {
            return new ObservableCollection<Measurement>(
                unsorted.OrderBy(x => x.Cable).ThenBy(x => x.Fiber));
        }
    }
}
