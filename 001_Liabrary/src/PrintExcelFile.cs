using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OfficeOpenXml;

namespace Liabrary
{
    // Prints a screen's print table through its Excel print template (FormExcel.cFileName, a
    // file in the Reports folder beside the program). The template's cells hold the print
    // table's column names between '#' ("#CompName#", the form the F8 template generator
    // writes); a line row (one holding #SrNo# or a field that differs between the lines) is
    // repeated for each line.
    // Each document (one value of the id field) gets its own sheet.
    // The printer is a device: a print writes the file the printer would get into
    // Printer/<printer name> beside the program, one file a copy; a preview writes the filled
    // workbook into the temp folder and opens it. The PDF choices do the same under the
    // document's PDF name (PDF_BillNoChr): no PDF converter is at hand here.
    public static class PrintExcelFile
    {
        public static string ReportsFolder => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports");
        public static string PrinterFolder => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Printer");

        public static string OpenExcelPrint(DataTable dtPrint, string cFileName, string cIdField, bool lPreview, int nCopy, bool lDesign, string cOutFile, string cPrinterName, bool lClose = true, bool bPrintAsPdf = false, bool bPdfWA = false, bool bPdfSign = false, bool bPdfSignWA = false, string cMobileNo = "", string cPdfFileName = "")
        {
            string cTemplate = TemplatePath(cFileName);
            if (!File.Exists(cTemplate))
            {
                MessageBox.Show("Print file not found : " + cTemplate, "Alert Message!");
                return "";
            }
            byte[] aBook = FillTemplate(dtPrint, cTemplate, cIdField);
            string cName = (bPrintAsPdf || bPdfWA || bPdfSign || bPdfSignWA) && !string.IsNullOrWhiteSpace(cPdfFileName) ? cPdfFileName.Trim()
                : Path.GetFileNameWithoutExtension(cTemplate) + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff");
            string cOut;
            if (lPreview || bPrintAsPdf || bPdfWA || bPdfSign || bPdfSignWA)
            {
                string cFolder = Path.Combine(Path.GetTempPath(), "Preview");
                Directory.CreateDirectory(cFolder);
                cOut = Path.Combine(cFolder, cName + ".xlsx");
                File.WriteAllBytes(cOut, aBook);
                try
                {
                    Process.Start(cOut);
                }
                catch (Exception)
                {
                    MessageBox.Show("Print file written : " + cOut, "Information box");
                }
                return cOut;
            }
            string cPrinter = string.IsNullOrWhiteSpace(cPrinterName) ? "Default" : cPrinterName.Trim();
            foreach (char c in Path.GetInvalidFileNameChars())
                cPrinter = cPrinter.Replace(c, '_');
            string cPrinterDir = Path.Combine(PrinterFolder, cPrinter);
            Directory.CreateDirectory(cPrinterDir);
            cOut = "";
            for (int i = 1; i <= Math.Max(nCopy, 1); i++)
            {
                cOut = Path.Combine(cPrinterDir, cName + "_" + i.ToString() + ".xlsx");
                File.WriteAllBytes(cOut, aBook);
            }
            return cOut;
        }

        public static string TemplatePath(string cFileName)
        {
            return Path.IsPathRooted(cFileName) ? cFileName : Path.Combine(ReportsFolder, cFileName);
        }

        // The filled workbook: one sheet for each document of the print table, in its order.
        public static byte[] FillTemplate(DataTable dtPrint, string cTemplate, string cIdField)
        {
            using (var pck = new ExcelPackage(new FileInfo(cTemplate)))
            {
                ExcelWorksheet wsTemplate = pck.Workbook.Worksheets[1];
                var aDocs = new List<List<DataRow>>();
                var aKeys = new List<string>();
                foreach (DataRow dr in dtPrint.Rows)
                {
                    string cKey = dtPrint.Columns.Contains(cIdField) ? Convert.ToString(dr[cIdField]) : "";
                    int n = aKeys.IndexOf(cKey);
                    if (n < 0)
                    {
                        aKeys.Add(cKey);
                        aDocs.Add(new List<DataRow>());
                        n = aKeys.Count - 1;
                    }
                    aDocs[n].Add(dr);
                }
                for (int i = 0; i < aDocs.Count; i++)
                {
                    ExcelWorksheet ws = pck.Workbook.Worksheets.Copy(wsTemplate.Name, "Doc" + (i + 1).ToString());
                    FillSheet(ws, aDocs[i]);
                }
                if (aDocs.Count > 0)
                    pck.Workbook.Worksheets.Delete(wsTemplate);
                return pck.GetAsByteArray();
            }
        }

        private static void FillSheet(ExcelWorksheet ws, List<DataRow> aRows)
        {
            if (ws.Dimension == null)
                return;
            int nLastCol = ws.Dimension.End.Column;
            // From the bottom up, so that the rows put in below a line row move none above it.
            for (int r = ws.Dimension.End.Row; r >= 1; r--)
            {
                bool lLine = false;
                for (int c = 1; c <= nLastCol && !lLine; c++)
                    lLine = IsLineCell(Convert.ToString(ws.Cells[r, c].Value), aRows);
                int nLines = lLine ? aRows.Count : 1;
                if (nLines > 1)
                {
                    ws.InsertRow(r + 1, nLines - 1, r);
                    for (int i = 1; i < nLines; i++)
                        for (int c = 1; c <= nLastCol; c++)
                            ws.Cells[r + i, c].Value = ws.Cells[r, c].Value;
                }
                for (int i = 0; i < nLines; i++)
                    for (int c = 1; c <= nLastCol; c++)
                        FillCell(ws.Cells[r + i, c], aRows[i], i + 1);
            }
        }

        // A line cell holds #SrNo# or a field whose value differs between the document's lines
        // (the F8 generator writes one field a row, each line's on its own).
        private static bool IsLineCell(string cText, List<DataRow> aRows)
        {
            if (cText.IndexOf('#') < 0)
                return false;
            if (cText.IndexOf("#SrNo#", StringComparison.OrdinalIgnoreCase) >= 0)
                return true;
            foreach (DataColumn col in aRows[0].Table.Columns)
                if (cText.IndexOf("#" + col.ColumnName + "#", StringComparison.OrdinalIgnoreCase) >= 0 && aRows.Any(dr => !Equals(dr[col], aRows[0][col])))
                    return true;
            return false;
        }

        // A cell that is one placeholder takes the value as it is (numbers and dates stay so); others
        // get the values put into their text. A zero SrNo is the line's number.
        private static void FillCell(ExcelRange cell, DataRow dr, int nLine)
        {
            string cText = cell.Value as string;
            if (string.IsNullOrEmpty(cText) || cText.IndexOf('#') < 0)
                return;
            foreach (DataColumn col in dr.Table.Columns)
            {
                string cToken = "#" + col.ColumnName + "#";
                if (cText.IndexOf(cToken, StringComparison.OrdinalIgnoreCase) < 0)
                    continue;
                object oValue = dr[col] == DBNull.Value ? "" : dr[col];
                if (string.Equals(col.ColumnName, "SrNo", StringComparison.OrdinalIgnoreCase) && Convert.ToString(oValue) == "0")
                    oValue = nLine;
                if (string.Equals(cText.Trim(), cToken, StringComparison.OrdinalIgnoreCase))
                {
                    cell.Value = oValue;
                    // A date stays a date, shown as one (Excel keeps it as a day number).
                    if (oValue is DateTime)
                        cell.Style.Numberformat.Format = "dd/MM/yyyy";
                    return;
                }
                cText = ReplaceIgnoreCase(cText, cToken, Convert.ToString(oValue));
            }
            cell.Value = cText;
        }

        private static string ReplaceIgnoreCase(string cText, string cToken, string cValue)
        {
            int n;
            while ((n = cText.IndexOf(cToken, StringComparison.OrdinalIgnoreCase)) >= 0)
                cText = cText.Substring(0, n) + cValue + cText.Substring(n + cToken.Length);
            return cText;
        }
    }
}
