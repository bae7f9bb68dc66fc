/*
 * Serializable container that bundles report info with its measurements, held both as an
 * observable collection and as a list of measurement pairs.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System;

namespace SmartProtocol4_0
{
    [Serializable]
    public class ReportObject
    {
        public ReportInfo ReportInfo { get; set; }
        public ObservableCollection<Measurement> UnsortedMeasurements { get; set; }
        public List<MeasurementPair> SortedMeasurements { get; set; }
    }
}
