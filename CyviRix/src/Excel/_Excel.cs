using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using PriroLio = CyviRix.QRGlobals; // the program's globals under another name

namespace CyviRix.Excel
{
    /// <summary>
    /// Holds per-import reader state in instance fields, so one instance should not run two
    /// ReadXlsx calls at once; numberFormats and dateStyleIndices are cleared at the start of
    /// each read.
    /// </summary>
    public class ExcelTool
    {
        private Dictionary<int, string> cellValues;
        private List<string> sharedStrings;
        private ZipArchiveEntry sharedStringEntry;
        private ZipArchiveEntry sheetEntry;
        private XmlDocument ssDoc;
        private XmlDocument sheetDoc;
        private XmlNamespaceManager ssNs;
        private XmlNamespaceManager sheetNs;
        private DataTable dt;
        private bool columnsDefined;

        /// <summary>
        /// Copies the selected file to the TempPath and returns the location to be used rather than the original location.
        /// <para><strong>Why do this?</strong></para>
        /// <para>1. This prevents file open errors where another process updated or moved the file, which causes the TRY-CATCH block to error out. Use the copy instead and do not exception handle for every mulitple instance of file import processing.</para>
        /// <para>2. Original files do not get affected by data changes due to the text conversion on further down logic.</para>
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static string GetCopyOfFileToImport(string filePath)
        {
            string destFile = string.Empty;
            try
            {
                string fileName = Path.GetFileName(filePath);

                // Create a path to the temp folder. 
                string destinationPath = Path.GetTempPath();
                // Only the file name is kept, so two imports with the same name from different
                // folders overwrite each other's copy in the temp folder.
                destFile = Path.Combine(destinationPath, fileName);
                File.Copy(filePath, destFile, true); // The 'true' argument allows overwriting an existing file.
            }
            catch (FileNotFoundException)
            {
                Logging.writeLog($"Error: The Selected File was Not Found at {filePath}", PriroLio.LoggingFolder + @"Excel_Error_Log.log");
            }
            catch (UnauthorizedAccessException)
            {
                Logging.writeLog($"Error: Permission denied to access {filePath} or {Path.GetTempPath()}", PriroLio.LoggingFolder + @"Excel_Error_Log.log");
            }
            catch (Exception ex)
            {
                Logging.writeLog($"Unexpected Error occurred: {ex.Message}", PriroLio.LoggingFolder + @"Excel_Error_Log.log");
            }

            // When any copy step fails, the caller gets the original path back, so later reads
            // open the source file directly; an empty destFile makes File.Exists false.
            return (File.Exists(destFile)) ? destFile : filePath; 
        }
        public static bool DoesHeaderColumnsHaveDuplicates(string filePath)
        {
            // Opened read-only; only the first worksheet part is checked, and First throws when
            // the workbook has no worksheet part.
            using (SpreadsheetDocument doc = SpreadsheetDocument.Open(filePath, false))
            {
                WorkbookPart workbookPart = doc.WorkbookPart;
                WorksheetPart worksheetPart = workbookPart.WorksheetParts.First();
                SheetData sheetData = worksheetPart.Worksheet.GetFirstChild<SheetData>();
                SharedStringTablePart sharedStringTablePart = workbookPart.GetPartsOfType<SharedStringTablePart>().FirstOrDefault();

                SharedStringTable sharedStringTable = sharedStringTablePart?.SharedStringTable;

                // Only the first row in sheetData is checked, whatever its row number; an empty
                // sheet returns false.
                foreach (DocumentFormat.OpenXml.Spreadsheet.Row row in sheetData.Elements<Row>())
                {
                    List<string> values = new List<string>();

                    foreach (Cell cell in row.Elements<Cell>())
                    {
                        string cellValue = GetCellValue(cell, sharedStringTable);
                        values.Add(cellValue);
                    }

                    // Comparison is exact and case-sensitive, so "Name" and "name" do not count as
                    // duplicates; blank cells count, so two empty header cells are reported as a
                    // duplicate even though their joined text is mostly commas.
                    var duplicates = values.GroupBy(i => i).Where(g => g.Count() > 1).Select(g => g.Key);
                    string duplicateValues = string.Empty;
                    List<string> errors = new List<string>();
                    foreach (string dupe in duplicates) errors.Add(dupe);

                    if (errors.Count > 0)
                    {
                        duplicateValues = string.Join(", ", errors);
  
                        // The dialog is shown from this method, so it must run on the UI thread.
                        if (!String.IsNullOrWhiteSpace(duplicateValues))
                        {
                            MessageBox.Show("There are duplicate column names in the header row. " + Environment.NewLine + Environment.NewLine +
                                "These are the duplicated columns" + Environment.NewLine +
                                duplicateValues + Environment.NewLine + Environment.NewLine +
                                "Stopping import process, please review and remove any duplicate header columns before importing your data.");
                            return true;
                        }
                    }

                    break; // only process the first row
                }
                return false;
            }
        }
        /// <summary>
        /// This function reads the Excel file, capturing the row data into a list of lists. Each row is a list of strings.
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns>List(Of List(Of String))</returns>
        public static List<List<string>> ReadAllCells(string filePath)
        {
            List<List<string>> allRows = new List<List<string>>();

            using (SpreadsheetDocument doc = SpreadsheetDocument.Open(filePath, false))
            {
                WorkbookPart workbookPart = doc.WorkbookPart;
                WorksheetPart worksheetPart = workbookPart.WorksheetParts.First();
                SheetData sheetData = worksheetPart.Worksheet.GetFirstChild<SheetData>();

                SharedStringTablePart sharedStringTablePart = workbookPart.GetPartsOfType<SharedStringTablePart>().FirstOrDefault();
                SharedStringTable sharedStringTable = sharedStringTablePart?.SharedStringTable;

                // Cells are placed by the column letter of their reference, so a skipped cell
                // leaves an empty value in its slot.
                foreach (Row row in sheetData.Elements<Row>())
                {
                    List<string> values = new List<string>();

                    foreach (Cell cell in row.Elements<Cell>())
                    {
                        string cellValue = GetCellValue(cell, sharedStringTable);
                        int colIdx = GetColumnIndexFromCellReference(cell.CellReference?.Value ?? string.Empty);
                        while (values.Count < colIdx - 1) values.Add(string.Empty);
                        values.Add(cellValue);
                    }

                    allRows.Add(values);
                }
            }

            return allRows;
        }
        /// <summary>
        /// This function converts the cell reference, no longer in string/text mode, to its associated value.
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="sharedStringTable"></param>
        /// <returns></returns>
        private static string GetCellValue(Cell cell, SharedStringTable sharedStringTable)
        {
            // A cell with no value element, including a blank styled cell, reads as empty text.
            if (cell.CellValue == null)
            {
                return string.Empty;
            }

            string value = cell.CellValue.Text;

            // Handle shared string values
            if (cell.DataType != null && cell.DataType == CellValues.SharedString)
            {
                // ElementAt throws when the index is past the end of the table; a non-numeric
                // index or a missing table falls through and returns the raw index text.
                if (int.TryParse(value, out int index) && sharedStringTable != null)
                {
                    // InnerText joins all text runs of the item, including phonetic runs if any
                    // are present.
                    return sharedStringTable.ElementAt(index).InnerText;
                }
            }
            // Handle boolean values
            else if (cell.DataType != null && cell.DataType == CellValues.Boolean)
            {
                // Any value other than "1" reads as FALSE.
                return value == "1" ? "TRUE" : "FALSE";
            }

            // Numbers, dates and formula results come back as the stored raw text, so dates appear
            // as serial numbers here.
            return value;
        }
        Dictionary<uint, string> numberFormats = new Dictionary<uint, string>();
        List<uint> dateStyleIndices = new List<uint>();
        /// <summary>
        /// This function reads the first worksheet of an '.xlsx' file straight from its XML parts into a DataTable.
        /// <para>Only shared strings and date styled numbers are converted; everything else is read as plain text.</para>
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns>The data rows without the header row, or null when the header row has duplicate column names.</returns>
        public DataTable ReadXlsx(string filePath)
        {
            // Reads from the temp copy, or from the original path if the copy failed.
            filePath = GetCopyOfFileToImport(filePath);

            //Add duplicate header column check so we can halt the process here and let the suer fix their data issue.
            if (!DoesHeaderColumnsHaveDuplicates(filePath))
            {
                dt = new DataTable();
                numberFormats.Clear();
                dateStyleIndices.Clear();
                string firstSheetEntryName = GetFirstWorksheetEntryName(filePath);
                #region Arg-Warning #1
                /// THIS PROCESS IS PING-PONGING BETWEEN FILE READING (fs) (from the OS to memory in RAM)
                /// AND in-memroy data processing
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    using (ZipArchive archive = new ZipArchive(fs, ZipArchiveMode.Read))
                    {
                        sharedStrings = new List<string>();
                        var entry = archive.GetEntry("xl/sharedStrings.xml");
                        sharedStringEntry = entry;

                        var styleEntry = archive.GetEntry("xl/styles.xml");
                        if (styleEntry != null)
                        {
                            var styleDoc = new XmlDocument();
                            using (Stream stylesStream = styleEntry.Open()) styleDoc.Load(stylesStream);

                            var ns = new XmlNamespaceManager(styleDoc.NameTable);
                            ns.AddNamespace("a", "http://schemas.openxmlformats.org/spreadsheetml/2006/main");

                            // Load custom number formats
                            var numFmtNodes = styleDoc.SelectNodes("//a:numFmts/a:numFmt", ns);
                            foreach (XmlNode node in numFmtNodes)
                            {
                                var id = node.Attributes["numFmtId"]?.Value;
                                var code = node.Attributes["formatCode"]?.Value;
                                if (uint.TryParse(id, out uint fmtId) && code != null)
                                {
                                    numberFormats[fmtId] = code;
                                }
                            }

                            // Load cell styles and find which indices are date styles
                            var xfs = styleDoc.SelectNodes("//a:cellXfs/a:xf", ns);

                            for (int i = 0; i < xfs.Count; i++)
                            {
                                var xf = xfs[i];
                                if (xf.Attributes["numFmtId"] != null)
                                {
                                    // uint.Parse throws on a malformed numFmtId and aborts the
                                    // whole import.
                                    var fmtId = uint.Parse(xf.Attributes["numFmtId"].Value);

                                    // Built-in format ids 14 to 22 are date/time formats; custom
                                    // formats count as dates only when their code holds "yy", so a
                                    // custom format such as "mm:ss" is read as a plain number.
                                    if ((fmtId >= 14 && fmtId <= 22) || (numberFormats.TryGetValue(fmtId, out var custom) && custom.ToLower().Contains("yy")))
                                    {
                                        // The position of the xf within cellXfs is the style index
                                        // that cells refer to through their "s" attribute, so this
                                        // order must match the file.
                                        dateStyleIndices.Add((uint)i);
                                    }
                                }
                            }
                        }

                        if (sharedStringEntry != null)
                        {
                            #region Arg-Warning #2
                            using (var sharedStream = sharedStringEntry.Open())
                            {
                                ssDoc = new XmlDocument();
                                ssDoc.Load(sharedStream);
                                ssNs = new XmlNamespaceManager(ssDoc.NameTable);
                                ssNs.AddNamespace("a", "http://schemas.openxmlformats.org/spreadsheetml/2006/main");

                                foreach (XmlNode si in ssDoc.SelectNodes("//a:si", ssNs))
                                {
                                    string text = "";
                                    // A plain string item has one direct t element; rich text
                                    // splits it into runs whose t elements are joined in order.
                                    var tNode = si.SelectSingleNode("a:t", ssNs);
                                    if (tNode != null)
                                    {
                                        text = tNode.InnerText;
                                    }
                                    else
                                    {
                                        foreach (XmlNode t in si.SelectNodes(".//a:t", ssNs))
                                        {
                                            text += t.InnerText;
                                        }
                                    }
                                    // Every si is added, even when empty, so list positions stay
                                    // aligned with the indices stored in cells.
                                    sharedStrings.Add(text);
                                }
                            }
                            #endregion
                        }

                        // Reads the same worksheet part that the duplicate check opened.
                        sheetEntry = archive.GetEntry(firstSheetEntryName);
                        if (sheetEntry == null) throw new Exception("Worksheet not found.");

                        // Never reset between rows, so this is a running total of cells across all
                        // rows read so far.
                        int countOfCellsInTheRow = 0;
                        using (var sheetStream = sheetEntry.Open())
                        {
                            #region Arg-Warning #3
                            /// Each cell is placed by the column index taken from its cell reference,
                            /// so columns without a cell in a row are left blank.
                            sheetDoc = new XmlDocument();
                            sheetDoc.Load(sheetStream);
                            sheetNs = new XmlNamespaceManager(sheetDoc.NameTable);
                            sheetNs.AddNamespace("a", "http://schemas.openxmlformats.org/spreadsheetml/2006/main");

                            var rows = sheetDoc.SelectNodes("//a:sheetData/a:row", sheetNs);
                            columnsDefined = false;
                            foreach (XmlNode row in rows)
                            {
                                foreach (XmlNode cell in row.SelectNodes("a:c", sheetNs))
                                {
                                    countOfCellsInTheRow++;
                                }
                                // Starts empty for every row, so a column with no cell in this row
                                // is written as empty text.
                                cellValues = new Dictionary<int, string>();
                                string cellValue = "";
                                #region Arg-Warning #4

                                foreach (XmlNode cell in row.SelectNodes("a:c", sheetNs))
                                {
                                    var rVal = cell.Attributes["r"]?.Value;
                                    if (string.IsNullOrEmpty(rVal)) continue;

                                    // One-based; for example "C5" gives 3.
                                    int colIndex = GetColumnIndexFromCellReference(rVal);

                                    //Loop will set up the number of columns need by the first row built in
                                    //to cellValues which is a global variable
                                    if (!columnsDefined)//create the columns needed for the datatable
                                    {
                                        var type = cell.Attributes["t"]?.Value;
                                        cellValue = "";
                                        var vNode = cell.SelectSingleNode("a:v", sheetNs);

                                        if (vNode != null)
                                        {
                                            cellValue = vNode.InnerText;

                                            if (type == "s")
                                            {
                                                // An out-of-range or non-numeric index leaves the
                                                // raw index text in place.
                                                if (int.TryParse(cellValue, out int si) && si < sharedStrings.Count)
                                                {
                                                    cellValue = sharedStrings[si];
                                                }
                                            }
                                            else if (type == null || type == "n")
                                            {
                                                if (cell.Attributes["s"] != null && uint.TryParse(cell.Attributes["s"].Value, out uint styleIndex))
                                                {
                                                    if (dateStyleIndices.Contains(styleIndex))
                                                    {
                                                        if (double.TryParse(cellValue, out double oaDate))
                                                        {
                                                            try
                                                            {
                                                                // Dates are written as text in MM/dd/yyyy form; for
                                                                // example 45000 becomes 03/15/2023. FromOADate
                                                                // throws on values outside its range, and such
                                                                // values keep their raw numeric text.
                                                                cellValue = DateTime.FromOADate(oaDate).ToString("MM/dd/yyyy");
                                                            }
                                                            catch { }

                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        #region Arg-Warning #5
                                        // Columns missing before this header cell are added blank so positions stay aligned.
                                        while (dt.Columns.Count < colIndex - 1) dt.Columns.Add();
                                        cellValues[colIndex] = cellValue;

                                        // Get the max column index of the current definition
                                        int maxCell = cellValues.Keys.Count > 0 ? cellValues.Keys.Max() : 0;

                                        /// Add the dt columns from 1 to the found number, undefined columns will be left blank
                                        for (int c = 0; c <= maxCell; c++)
                                        {
                                            // Adds at most one column per cell, named after that
                                            // cell's text; a name already present is skipped, so
                                            // the loop runs once in effect, and a header cell
                                            // whose text is empty adds a column named by
                                            // DataTable.
                                            if (dt.Columns.Count < colIndex && dt.Columns.IndexOf(cellValue) == -1) dt.Columns.Add(cellValue);
                                            // The header phase ends after the last cell of the
                                            // first row, for example after the third cell of a
                                            // header spanning A to C.
                                            if (cell.SelectSingleNode("following-sibling::a:c", sheetNs) == null) //set the Columns variables to count to 0 and now start to create the data rows
                                            {
                                                if (!columnsDefined) columnsDefined = true;
                                            }
                                        }

                                        // Ensure that DataTable has enough columns (the first row header)
                                        if (maxCell > dt.Columns.Count)
                                        {
                                            for (int col = dt.Columns.Count + 1; col <= maxCell; col++)
                                            {
                                                if (!dt.Columns.Contains(cellValue))
                                                {
                                                    dt.Columns.Add(cellValue); // Default to string for any undefined columns
                                                }
                                            }
                                        }
                                        #endregion
                                    }

                                    // Also runs for the cell that just finished the header phase,
                                    // so that cell's value is written a second time.
                                    if (columnsDefined)
                                    {
                                        var type = cell.Attributes["t"]?.Value;
                                        cellValue = "";
                                        var vNode = cell.SelectSingleNode("a:v", sheetNs);

                                        if (vNode != null)
                                        {
                                            cellValue = vNode.InnerText;

                                            if (type == "s")
                                            {
                                                if (int.TryParse(cellValue, out int si) && si < sharedStrings.Count)
                                                {
                                                    cellValue = sharedStrings[si];
                                                }
                                            }
                                            //Need to capture the dates here and format them correctly.
                                            else if (type == null || type == "n")
                                            {
                                                if (cell.Attributes["s"] != null && uint.TryParse(cell.Attributes["s"].Value, out uint styleIndex))
                                                {
                                                    if (dateStyleIndices.Contains(styleIndex))
                                                    {
                                                        if (double.TryParse(cellValue, out double oaDate))
                                                        {
                                                            try
                                                            {
                                                                cellValue = DateTime.FromOADate(oaDate).ToString("MM/dd/yyyy");

                                                            }
                                                            catch { }
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        #region Arg-Warning #5 - Continued
                                        // When the same column index appears more than once in a
                                        // row, the later value wins.
                                        cellValues[colIndex] = cellValue;
                                        #endregion
                                    }
                                }
                                #endregion
                                #region Arg-Warning #6

                                // Add row to DataTable
                                DataRow dr = dt.NewRow();
                                // Data columns match reference columns by position, so column B
                                // fills the second DataTable column; cells beyond the column count
                                // are dropped.
                                for (int col = 1; col <= dt.Columns.Count; col++)
                                {
                                    string val = cellValues.ContainsKey(col) ? cellValues[col] : "";
                                    dr[col - 1] = val;
                                }
                                // Header rows are added as data rows too, and only the first is
                                // removed below.
                                dt.Rows.Add(dr);
                                #endregion
                            }
                            #endregion
                        }
                    }
                }
                #endregion

                /// Legacy issue carried through to this function
                /// Remove the column names row from the data returned.
                dt.Rows.RemoveAt(0);
                dt.AcceptChanges();
                return dt;
            }
            return null;
        }
        /// <summary>
        /// Converts the letters of a cell reference (e.g. "AB12") to a 1-based column index.
        /// </summary>
        /// <param name="cellReference"></param>
        /// <returns></returns>
        private static int GetColumnIndexFromCellReference(string cellReference)
        {
            int columnIndex = 0;
            foreach (char c in cellReference)
            {
                if (char.IsLetter(c))
                {
                    // Uses letters as they appear, so uppercase A to Z are expected; for example
                    // "AB" gives 1*26 + 2 = 28. A reference with no letters gives 0.
                    columnIndex = (columnIndex * 26) + (c - 'A' + 1);
                }
                else break;
            }
            return columnIndex;
        }
        private static string GetFirstWorksheetEntryName(string filePath)
        {
            using (SpreadsheetDocument doc = SpreadsheetDocument.Open(filePath, false))
            {
                return doc.WorkbookPart.WorksheetParts.First().Uri.OriginalString.TrimStart('/');
            }
        }
        #region Arg-Warning #7

        /// <summary>
        /// This function uses the OpenXML libraries to get the Report names from an Excel file. 
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns>Returns the names of the sheets in the workbook</returns>
        public List<string> GetSheetNames(string filePath)
        {
            List<string> sheetNames = new List<string>();

            using (SpreadsheetDocument doc = SpreadsheetDocument.Open(filePath, false))
            {
                var workbookPart = doc.WorkbookPart;
                if (workbookPart != null && workbookPart.Workbook != null)
                {
                    var sheets = workbookPart.Workbook.GetFirstChild<Sheets>();
                    if (sheets != null)
                    {
                        foreach (Sheet sheet in sheets.Elements<Sheet>())
                        {
                            if (sheet.Name != null)
                                sheetNames.Add(sheet.Name);
                        }
                    }
                }
            }

            return sheetNames;
        }
        #endregion
        /// <summary>
        /// HELPER FUNCTION to build the Excel(xlsx file on the fly)
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="destination"></param>
        /// <returns></returns>
        private string CreateXLSXFile(DataSet ds, string destination)
        {
            //Correct the destination if it doesn't already have the file type specified
            if (!destination.EndsWith(".xlsx")) destination += ".xlsx";

            string sanitzedFileName = SanitizeFileName(destination, '_');

            //Insurance your destination file path is a default to the user's profile
            if (!Path.IsPathRooted(sanitzedFileName)) sanitzedFileName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + @"\" + sanitzedFileName;

            string result = sanitzedFileName; //default the success case

            // Create a spreadsheet document by supplying the filepath.
            // By default, AutoSave = true, Editable = true, and Type = xlsx.
            using (SpreadsheetDocument spreadsheetDocument = SpreadsheetDocument.Create(sanitzedFileName, SpreadsheetDocumentType.Workbook))
            {
                // Add a WorkbookPart to the document.
                WorkbookPart workbookPart = spreadsheetDocument.AddWorkbookPart();
                spreadsheetDocument.WorkbookPart.Workbook = new Workbook();

                // Add Sheets to the Workbook.
                spreadsheetDocument.WorkbookPart.Workbook.Sheets = new Sheets();
                // The first sheet gets id 1, and each later sheet gets the current highest id plus
                // one.
                uint sheetId = 1; // Start with sheetId = 1

                foreach (System.Data.DataTable table in ds.Tables) // with this loop, the tables correspond to worksheets
                {
                    // Add a WorksheetPart to the WorkbookPart.
                    WorksheetPart worksheetPart = spreadsheetDocument.WorkbookPart.AddNewPart<WorksheetPart>();
                    var sheetData = new SheetData();

                    worksheetPart.Worksheet = new Worksheet(sheetData);

                    // Add Sheets to the Workbook.
                    Sheets sheets = spreadsheetDocument.WorkbookPart.Workbook.GetFirstChild<Sheets>();
                    string relationshipId = spreadsheetDocument.WorkbookPart.GetIdOfPart(worksheetPart);

                    // Set the ID of the sheet according to how many sheets exist
                    if (sheets.Elements<Sheet>().Count() > 0)
                    {
                        // Get the max id if it is not the first report/sheet added
                        sheetId = sheets.Elements<Sheet>().Select(s => s.SheetId.Value).Max() + 1;
                    }

                    // Append a new worksheet and associate it with the workbook.
                    Sheet sheet = new Sheet() { Id = relationshipId, SheetId = sheetId, Name = table.TableName };
                    sheets.Append(sheet);


                    // Create a Row for each DataRow in DataTable
                    DocumentFormat.OpenXml.Spreadsheet.Row headerRow = new DocumentFormat.OpenXml.Spreadsheet.Row();
                    List<String> columns = new List<string>();
                    // Add a cell for every column name at the top of the worksheet
                    foreach (System.Data.DataColumn column in table.Columns)
                    {
                        columns.Add(column.ColumnName);

                        Cell cell = new Cell();
                        // Every value, numbers and dates included, is written as inline string
                        // text, so the opened file shows no numeric types.
                        cell.DataType = CellValues.String;
                        cell.CellValue = new CellValue(column.ColumnName);
                        headerRow.AppendChild(cell);
                    }
                    // Append the header row to worksheet
                    sheetData.AppendChild(headerRow);

                    // Add the data Rows and Cells
                    foreach (System.Data.DataRow dsrow in table.Rows)
                    {
                        DocumentFormat.OpenXml.Spreadsheet.Row newRow = new DocumentFormat.OpenXml.Spreadsheet.Row();
                        foreach (String col in columns)
                        {
                            Cell cell = new Cell();
                            cell.DataType = CellValues.String;
                            // DBNull values write as empty text.
                            cell.CellValue = new CellValue(dsrow[col].ToString());
                            newRow.AppendChild(cell);
                        }
                        sheetData.AppendChild(newRow);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// This function is use to publish a Dataset (aka an Excel report of N sheets) to the desired destination location as a '.xlsx' file.
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="destination"></param>
        /// <returns></returns>
        public string ExportDataToXLSX(DataSet ds, string destination)
        {
            return CreateXLSXFile(ds, destination);
        }
        public string ExportDataToXLSX(DataTable dt, string destination)
        {
            DataSet ds = new DataSet();
            // A DataTable can belong to only one DataSet, so a table that already has one is
            // exported from a copy.
            ds.Tables.Add(dt.DataSet == null ? dt : dt.Copy());

            return ExportDataToXLSX(ds, destination);
        }
        public string ExportDataToXLSX(DataGridView dgv, string destination)
        {
            DataTable dt = new DataTable();

            foreach (DataGridViewColumn col in dgv.Columns)
                dt.Columns.Add(col.Name);

            // When the grid allows adding rows, this includes the empty new row at the bottom.
            foreach (DataGridViewRow row in dgv.Rows)
            {
                DataRow dRow = dt.NewRow();
                foreach (DataGridViewCell cell in row.Cells)
                    dRow[cell.ColumnIndex] = cell.Value;
                dt.Rows.Add(dRow);
            }

            DataSet ds = new DataSet();
            ds.Tables.Add(dt);

            return ExportDataToXLSX(ds, destination);
        }
        private string SanitizeFileName(string fileName, char replacement = '_')
        {
            string sanitizedPath = string.Empty;
            string sanitizedFileName = string.Empty;
            string sanitizedString = string.Empty;

            if (fileName == null)
                throw new ArgumentNullException(nameof(fileName));

            // Scenario 1. The filepath is not rooted, and only a file name is passed as the argument of FileName
            if (!Path.IsPathRooted(fileName))
            {
                char[] invalidChars = Path.GetInvalidFileNameChars();
                // A relative path has its separators replaced too, so "a\b.xlsx" becomes
                // "a_b.xlsx".
                sanitizedString = new string(fileName.Select(ch => invalidChars.Contains(ch) ? replacement : ch).ToArray());

                if (!sanitizedString.EndsWith(".xlsx")) sanitizedString += ".xlsx";
                return sanitizedString;
            }

            // Scenario 2. The date time stamp will cause the underscores to not exist in the filename
            string pattern = @"\b(0?[1-9]|1[0-2])[/-](0?[1-9]|[12][0-9]|3[01])[/-]\d{4}\b";
            MatchCollection matches = Regex.Matches(fileName, pattern);

            if (matches.Count > 0)
            {
                foreach (Match match in matches)
                {
                    string origVal = match.ToString();
                    string newVal = match.ToString().Replace('/', '_');
                    fileName = fileName.Replace(origVal, newVal);
                }
            }

            // Scenario 3. The default location and invalid characters
            if (Path.IsPathRooted(fileName))
            {
                char[] invalidChars = Path.GetInvalidFileNameChars();
                string baseName = Path.GetFileName(fileName);
                // Replace removes every occurrence of the base name, including a folder that has
                // the same name.
                sanitizedPath = fileName.Replace(baseName, "");
                if (!baseName.Contains(".xlsx")) baseName += ".xlsx";
                sanitizedFileName = new string(baseName.Select(ch => invalidChars.Contains(ch) ? replacement : ch).ToArray());
            }


            return $"{sanitizedPath}{sanitizedFileName}";
        }
    }
    /// <summary>
    /// This class contains extension methods.
    /// </summary>
    public static class HelperClass
    {
        /// <summary>
        /// Convert IList to Dataset.
        /// </summary>
        /// <typeparam name="T">Generic IList.</typeparam>
        /// <param name="list">IList Object.</param>
        /// <returns></returns>
        public static DataSet ToDataSet<T>(this IList<T> list)
        {
            Type elementType = typeof(T);
            DataSet ds = new DataSet();
            DataTable t = new DataTable();
            ds.Tables.Add(t);

            //add a column to table for each public property on T   
            foreach (var propInfo in(elementType.GetProperties()))
            {
                // Nullable properties become columns of their underlying type, with nulls stored
                // as DBNull.
                Type ColType = Nullable.GetUnderlyingType(propInfo.PropertyType) ?? propInfo.PropertyType;

                t.Columns.Add(propInfo.Name, ColType);
            }

            //go through each property on T and add each value to the table
            foreach (T item in list)
            {
                DataRow row = t.NewRow();
                foreach (var propInfo in(elementType.GetProperties()))
                {
                    // GetProperties is called again for each item; the property order does not
                    // matter here because values are set by name.
                    row[propInfo.Name] = propInfo.GetValue(item, null) ?? DBNull.Value;
                }

                t.Rows.Add(row);
            }

            return ds;
        }
    }
}
