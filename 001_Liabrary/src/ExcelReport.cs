/*
 * Collects cell values and styles in one in-memory EPPlus package, then saves it as an .xlsx file
 * in the temp folder's Preview subfolder and hands it to the shell. Callers make one instance,
 * call addData once per cell and then call Open. addData writes only to the sheet held in ws, even
 * when more sheets are made.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace Liabrary
{
    // A worksheet built cell by cell (addData) and then opened (Open); the screens' F8 key writes
    // their print templates with it, one "#Column#" cell a row. Open writes the workbook to the
    // temp folder and opens it with the desktop's viewer (or tells where it is).
    public class ExcelReport
    {
        /// <summary>
        /// Owned by the instance for its whole life; Open saves it but does not dispose it.
        /// </summary>
        private readonly ExcelPackage pck = new ExcelPackage();
        private readonly ExcelWorksheet ws;
        private readonly string cFileName;

        public ExcelReport(bool lVisible = false, string cFile = "", int nSheets = 1)
        {
            cFileName = cFile ?? "";
            // Math.Max makes at least one sheet, so an nSheets of 0 or less still gives "Sheet1".
            for (int i = 1; i <= Math.Max(nSheets, 1); i++)
                pck.Workbook.Worksheets.Add("Sheet" + i.ToString());
            ws = pck.Workbook.Worksheets[1];
        }

        public void addData(int nRow, int nCol, string cData, Image oImage = null, enumAlign align = enumAlign.Default, string cBackColor = "White", string cForeColor = "Black",
                            bool lBold = false, bool lItalic = false, int nFontSize = 10, string cFontName = "Arial", bool lUnderline = false, bool lWrap = false, string cFormat = "", bool lBorder = false)
        {
            ExcelRange cell = ws.Cells[nRow, nCol];
            cell.Value = cData;
            cell.Style.Font.Bold = lBold;
            cell.Style.Font.Italic = lItalic;
            cell.Style.Font.UnderLine = lUnderline;
            cell.Style.Font.Size = nFontSize;
            cell.Style.Font.Name = cFontName;
            cell.Style.WrapText = lWrap;
            if (cFormat != "")
                cell.Style.Numberformat.Format = cFormat;
            // enumAlign.Default, and any value not listed, maps to General.
            cell.Style.HorizontalAlignment = align == enumAlign.Left ? ExcelHorizontalAlignment.Left : align == enumAlign.Center ? ExcelHorizontalAlignment.Center : align == enumAlign.Right ? ExcelHorizontalAlignment.Right : ExcelHorizontalAlignment.General;
            // EPPlus accepts a fill color only once a pattern type is set, so this line must stay
            // before SetColor.
            cell.Style.Fill.PatternType = ExcelFillStyle.Solid;
            cell.Style.Fill.BackgroundColor.SetColor(Color.FromName(cBackColor));
            cell.Style.Font.Color.SetColor(Color.FromName(cForeColor));
            if (lBorder)
                cell.Style.Border.BorderAround(ExcelBorderStyle.Thin);
        }

        public string Open()
        {
            string cFolder = Path.Combine(Path.GetTempPath(), "Preview");
            Directory.CreateDirectory(cFolder);
            // The millisecond stamp keeps each call's file apart; cFile "Sales.xlsx" gives
            // "Sales_" plus 17 digits plus ".xlsx".
            string cOut = Path.Combine(cFolder, (cFileName != "" ? Path.GetFileNameWithoutExtension(cFileName) : "ExcelReport") + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".xlsx");
            pck.SaveAs(new FileInfo(cOut));
            // SaveAs is outside this try, so a save failure reaches the caller; only a failed
            // launch ends in the message, and the path is returned either way.
            try
            {
                Process.Start(cOut);
            }
            catch (Exception)
            {
                MessageBox.Show("Excel file written : " + cOut, "Information box");
            }
            return cOut;
        }
    }
}
