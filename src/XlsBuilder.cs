/*
 * Writes the sorted measurement pairs to a legacy Excel (.xls) workbook through NPOI's HSSF model.
 * The constructor stores the pairs and creates an empty workbook. GenerateXls then builds one
 * sheet from those pairs, writes it to the stream and closes both the stream and the workbook. The
 * sheet has two header rows, then one row per pair, with side A in columns 0–3 and side B in
 * columns 4–7.
 */
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.IO;

namespace SmartProtocol4_0
{
    class XlsBuilder
    {
        /// <summary>
        /// Read by index while the sheet is built; rows follow the list's order exactly, with no
        /// sorting here.
        /// </summary>
        public List<MeasurementPair> SortedData;

        /// <summary>
        /// Created empty per builder and filled only by GenerateSortedSheet.
        /// </summary>
        NPOI.HSSF.UserModel.HSSFWorkbook wb;

        public XlsBuilder(List<MeasurementPair> sortedData)
        {
            this.SortedData = sortedData;
            this.wb = new HSSFWorkbook();
        }
        /// <summary>
        /// The stream is closed here, so the caller must not write to it afterwards.
        /// </summary>
        public void GenerateXls(Stream outfile)
        {
            this.GenerateSortedSheet();

            this.wb.Write(outfile);
            outfile.Close();
            this.wb.Close();
        }
        private void GenerateSortedSheet()
        {
            // Row 0 labels the two directions above their four-column blocks; row 1 names the
            // columns of each block.
            ISheet sheet1 = this.wb.CreateSheet("Measured data");
            IRow row = sheet1.CreateRow(0);
            ICell cell = row.CreateCell(0);
            cell.SetCellType(CellType.String);
            cell.SetCellValue("A ---> B");
            cell = row.CreateCell(4);
            cell.SetCellType(CellType.String);
            cell.SetCellValue("B ---> A");
            row = sheet1.CreateRow(1);
            // Columns i and i + 4 share a label, which is why the cases are paired.
            for (int i = 0; i < 8; i++)
            {
                cell = row.CreateCell(i);
                cell.SetCellType(CellType.String);
                switch (i)
                {
                    case 0:
                    case 4:
                        cell.SetCellValue("Cable");                    
                        break;
                    case 1:
                    case 5:
                        cell.SetCellValue("Fiber");
                        break;
                    case 2:
                    case 6:
                        cell.SetCellValue("Wavelength");
                        break;
                    case 3:
                    case 7:
                        cell.SetCellValue("Value");
                        break;
                    default:
                        break;
                }
            }

            // Data starts at sheet row 2 because rows 0 and 1 hold headers, so pair rowN goes to
            // row rowN + 2.
            for (int rowN = 0; rowN < SortedData.Count ; rowN++)
            {
                row = sheet1.CreateRow(rowN + 2);
                for (int cellN = 0; cellN < 8; cellN++)
                {
                    cell = row.CreateCell(cellN);
                    switch (cellN)
                    {
                        case 0:
                            // When a side's Value is NaN, the cell is created but left blank, so a
                            // missing reading shows as four empty cells instead of a NaN number.
                            if (Double.IsNaN(SortedData[rowN].SideA.Value)) break;
                            cell.SetCellType(CellType.Numeric);
                            cell.SetCellValue(SortedData[rowN].SideA.Cable);
                            break;
                        case 1:
                            if (Double.IsNaN(SortedData[rowN].SideA.Value)) break;
                            cell.SetCellType(CellType.Numeric);
                            cell.SetCellValue(SortedData[rowN].SideA.Fiber);
                            break;
                        case 2:
                            if (Double.IsNaN(SortedData[rowN].SideA.Value)) break;
                            cell.SetCellType(CellType.Numeric);
                            cell.SetCellValue(SortedData[rowN].SideA.Wavelength);
                            break;
                        case 3:
                            if (Double.IsNaN(SortedData[rowN].SideA.Value)) break;
                            cell.SetCellType(CellType.Numeric);
                            cell.SetCellValue(SortedData[rowN].SideA.Value);
                            break;
                        case 4:
                            // Side B is checked on its own, so a row can show A filled and B
                            // blank, or the reverse.
                            if (Double.IsNaN(SortedData[rowN].SideB.Value)) break;
                            cell.SetCellType(CellType.Numeric);
                            cell.SetCellValue(SortedData[rowN].SideB.Cable);
                            break;
                        case 5:
                            if (Double.IsNaN(SortedData[rowN].SideB.Value)) break;
                            cell.SetCellType(CellType.Numeric);
                            cell.SetCellValue(SortedData[rowN].SideB.Fiber);
                            break;
                        case 6:
                            if (Double.IsNaN(SortedData[rowN].SideB.Value)) break;
                            cell.SetCellType(CellType.Numeric);
                            cell.SetCellValue(SortedData[rowN].SideB.Wavelength);
                            break;
                        case 7:
                            if (Double.IsNaN(SortedData[rowN].SideB.Value)) break;
                            cell.SetCellType(CellType.Numeric);
                            cell.SetCellValue(SortedData[rowN].SideB.Value);
                            break;

                        default:
                            break;
                    }
                }

            }

        }

    }
}
