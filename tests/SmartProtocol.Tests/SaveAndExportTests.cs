/*
 * Round-trips a full report through XmlSerializer, then checks every header field, the fibre
 * attenuations, the unsorted reading and both pairs. It then writes the pairs with XlsBuilder and
 * reads the workbook back with NPOI. Both tests work in memory streams. Both use a pair whose side
 * B is an empty Measurement, to show how a missing reading is stored.
 */
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Xml.Serialization;
using Xunit;

namespace SmartProtocol4_0.Tests
{
    public class SaveAndExportTests
    {
        static Measurement M(int cable, int fiber, int wavelength, double value) =>
            new Measurement { Cable = cable, Fiber = fiber, Wavelength = wavelength, Value = value };

        /// <summary>
        /// The second pair has only side A, which is the case both exports must handle.
        /// </summary>
        static List<MeasurementPair> Pairs() => new List<MeasurementPair>
        {
            new MeasurementPair { SideA = M(1, 1, 1310, 0.31), SideB = M(1, 1, 1310, 0.35) },
            new MeasurementPair { SideA = M(1, 2, 1550, 0.42), SideB = new Measurement() },
        };

        [Fact]
        public void SavedXmlLoadsBackTheSameReport()
        {
            ReportObject saved = new ReportObject
            {
                ReportInfo = new ReportInfo
                {
                    Operator = "Jan", Company = "Fibre", Trace = "T-7", Route = "R-1", PointA = "Brno",
                    PointB = "Praha", Device = "LM-2", Notes = "north duct", Date = new DateTime(2026, 12, 1),
                    Length = 2000, NumSplices = 4, NumConnectors = 2, NumPassive = 1,
                    LossSplices = 0.1f, LossConnectors = 0.5f, LossPassive = 0.75f,
                    AttenuationFiber = new Attenuations { x850 = 3f, x1300 = 1f, x1310 = 0.35f, x1490 = 0.3f, x1550 = 0.25f, x1625 = 0.2f }
                },
                UnsortedMeasurements = new ObservableCollection<Measurement> { M(2, 5, 850, 1.25) },
                SortedMeasurements = Pairs()
            };

            // As SaveXML_Click writes it and LoadXML_Click reads it.
            MemoryStream file = new MemoryStream();
            // Disposing the writer flushes it and closes the stream. ToArray still returns the
            // bytes of a closed MemoryStream, so reading goes through a new stream over those
            // bytes.
            using (StreamWriter w = new StreamWriter(file))
            {
                new XmlSerializer(typeof(ReportObject)).Serialize(w, saved);
            }
            ReportObject loaded;
            using (StreamReader reader = new StreamReader(new MemoryStream(file.ToArray())))
            {
                loaded = (ReportObject)new XmlSerializer(typeof(ReportObject)).Deserialize(reader);
            }

            ReportInfo a = saved.ReportInfo, b = loaded.ReportInfo;
            // The values are boxed, so each pair is compared by Equals on its own type: a float
            // must stay a float and a DateTime a DateTime.
            Assert.Equal(new object[] { a.Operator, a.Company, a.Trace, a.Route, a.PointA, a.PointB, a.Device, a.Notes, a.Date,
                    a.Length, a.NumSplices, a.NumConnectors, a.NumPassive, a.LossSplices, a.LossConnectors, a.LossPassive },
                new object[] { b.Operator, b.Company, b.Trace, b.Route, b.PointA, b.PointB, b.Device, b.Notes, b.Date,
                    b.Length, b.NumSplices, b.NumConnectors, b.NumPassive, b.LossSplices, b.LossConnectors, b.LossPassive });
            Assert.Equal(new[] { 3f, 1f, 0.35f, 0.3f, 0.25f, 0.2f }, new[] { b.AttenuationFiber.x850, b.AttenuationFiber.x1300,
                b.AttenuationFiber.x1310, b.AttenuationFiber.x1490, b.AttenuationFiber.x1550, b.AttenuationFiber.x1625 });
            Assert.Equal(1.25, Assert.Single(loaded.UnsortedMeasurements).Value);
            Assert.Equal(2, loaded.SortedMeasurements.Count);
            // The int fields widen to double here. 0.31 and 0.35 are already doubles, so they
            // compare exactly.
            Assert.Equal(new double[] { 1, 1, 1310, 0.31, 0.35 }, new double[] { loaded.SortedMeasurements[0].SideA.Cable,
                loaded.SortedMeasurements[0].SideA.Fiber, loaded.SortedMeasurements[0].SideA.Wavelength,
                loaded.SortedMeasurements[0].SideA.Value, loaded.SortedMeasurements[0].SideB.Value });
            Assert.Equal(0.42, loaded.SortedMeasurements[1].SideA.Value);
            // The empty side B loads back with NaN as its value. NaN is what the validator treats
            // as a missing reading.
            Assert.True(double.IsNaN(loaded.SortedMeasurements[1].SideB.Value));
        }

        [Fact]
        public void ExcelExportHasTitlesAndOneRowPerPair()
        {
            MemoryStream file = new MemoryStream();
            new XlsBuilder(Pairs()).GenerateXls(file);

            // Row 0 holds the side titles and row 1 the column names, with four columns per side
            // starting at columns 0 and 4.
            ISheet sheet = new HSSFWorkbook(new MemoryStream(file.ToArray())).GetSheet("Measured data");
            Assert.Equal("A ---> B", sheet.GetRow(0).GetCell(0).StringCellValue);
            Assert.Equal("B ---> A", sheet.GetRow(0).GetCell(4).StringCellValue);
            Assert.Equal("Cable", sheet.GetRow(1).GetCell(4).StringCellValue);
            Assert.Equal("Value", sheet.GetRow(1).GetCell(7).StringCellValue);
            // LastRowNum is zero-based, so 3 means two title rows plus one row per pair.
            Assert.Equal(3, sheet.LastRowNum);
            for (int i = 0; i < 8; i++)
            {
                Assert.Equal(new double[] { 1, 1, 1310, 0.31, 1, 1, 1310, 0.35 }[i], sheet.GetRow(2).GetCell(i).NumericCellValue);
            }
            Assert.Equal(new double[] { 1, 2, 1550, 0.42 }, new[] { sheet.GetRow(3).GetCell(0).NumericCellValue,
                sheet.GetRow(3).GetCell(1).NumericCellValue, sheet.GetRow(3).GetCell(2).NumericCellValue, sheet.GetRow(3).GetCell(3).NumericCellValue });
            // The cells for the missing side B exist but are blank, not zero, so GetCell returns a
            // cell whose type can be checked.
            for (int i = 4; i < 8; i++)
            {
                Assert.Equal(CellType.Blank, sheet.GetRow(3).GetCell(i).CellType);
            }
        }
    }
}
