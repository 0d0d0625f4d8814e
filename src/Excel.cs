/*
 * Reads Excel workbooks through EPPlus. It can map a table's data rows onto objects by matching
 * header text to property names, copy a worksheet's displayed text into a DataTable, or list sheet
 * names. The two path-based helpers load the whole file into memory and close the stream before
 * reading any cells. ConvertTableToObjects returns a lazy query, so the package behind the table
 * must stay alive until the result is enumerated.
 */
using OfficeOpenXml;
using OfficeOpenXml.Table;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace PeltaRo
{
    public class Data
    {
        public string Key { get; set; }
        public string Value { get; set; }
        public string Default { get; set; }
        public string Tip { get; set; }
        public string Tablo { get; set; }

    }
    public static class Excel
    {
        public static IEnumerable<T> ConvertTableToObjects<T>(this ExcelTable table) where T : new()
        {
            // Turns an Excel serial day into a DateTime counted from 1900-01-01. Serials above 60
            // lose two days and the rest lose one, so 1 gives 1900-01-01 and 61 gives 1900-03-01.
            // A fraction carries through AddDays as the time of day, so 61.5 gives noon, and
            // values below 1 throw.
            Func<double, DateTime> convertDateTime = excelDate =>
            {
                if (excelDate < 1)
                    throw new ArgumentException("Excel dates cannot be smaller than 0.");
                var dt = new DateTime(1900, 1, 1);
                if (excelDate > 60)
                    excelDate = excelDate - 2;
                else
                    excelDate--;
                return dt.AddDays(excelDate);
            };
            var tprops = new T().GetType().GetProperties().ToList();
            var start = table.Address.Start;
            var end = table.Address.End;
            // Cells are gathered row by row and then grouped by row number, so the first group is
            // the header row and each later group is one data row in column order.
            var cells = new List<ExcelRangeBase>();
            for (int row = start.Row; row <= end.Row; row++)
            {
                for (int col = start.Column; col <= end.Column; col++)
                {
                    cells.Add(table.WorkSheet.Cells[row, col]); 
                }
            }
            var groups = cells
                        .GroupBy(cell => cell.Start.Row)
                        .ToList();

            // Column types are sampled from the first data row only, so the table needs at least
            // one data row or First throws. A null cell in that row leaves the type to be taken
            // from each row's own value.
            var types = groups.Skip(1).First().Select(rcell => rcell.Value?.GetType()).ToList();
            // Keeps only headers equal, case-sensitively, to a property name of T, remembering
            // their position in the row; every header cell needs a value, or ToString throws.
            var colnames = groups.First().Select((hcell, idx) => new { Name = hcell.Value.ToString(), index = idx }).Where(o => tprops.Select(p => p.Name).Contains(o.Name)).ToList();
            var rowvalues = groups.Skip(1).Select(cg => cg.Select(c => c.Value).ToList());
            // Deferred, so objects are built afresh each time the result is enumerated.
            var query = rowvalues.Select(row =>
            {
                var tnew = new T();
                colnames.ForEach(colname =>
                {
                    var val = row[colname.index];
                    var type = types[colname.index] ?? val?.GetType();
                    var prop = tprops.First(p => p.Name == colname.Name);

                    // Numeric cells convert by property type: 3.7 in an int property becomes 3 by
                    // truncation, blank cells keep the default, and any other property type
                    // throws.
                    if (type == typeof(double))
                    {
                        if (!string.IsNullOrWhiteSpace(val?.ToString()))
                        {
                            var doubleValue = Convert.ToDouble(val);
                            if (prop.PropertyType == typeof(int))
                                prop.SetValue(tnew, (int)doubleValue);
                            else if (prop.PropertyType == typeof(double))
                                prop.SetValue(tnew, doubleValue);
                            else if (prop.PropertyType == typeof(DateTime))
                                prop.SetValue(tnew, convertDateTime(doubleValue));
                            else
                                throw new NotImplementedException($"Type '{prop.PropertyType.Name}' not implemented yet!");
                        }
                    }
                    else
                    {
                        // Non-numeric values are assigned unchanged, so the property must accept
                        // the cell's value type, or SetValue throws.
                        prop.SetValue(tnew, val);
                    }
                });
                return tnew;
            });
            return query;


        }
        /// <summary>
        /// Copies a sheet's displayed text into string columns, named from row 1 when hasHeader is
        /// set and "Column 1", "Column 2" and so on otherwise. A sheet with no cells returns a
        /// table without columns, and repeated header texts make Columns.Add throw.
        /// </summary>
        public static System.Data.DataTable GetDataTableFromExcel(string path, bool hasHeader = true, int selectedIndex = 0)
        {
            using (var pck = new OfficeOpenXml.ExcelPackage())
            {
                using (var stream = System.IO.File.OpenRead(path))
                {
                    pck.Load(stream);
                }
                var ws = pck.Workbook.Worksheets[selectedIndex];
                var tbl = new System.Data.DataTable();
                if (ws.Dimension == null)
                    return tbl;
                for (int col = 1; col <= ws.Dimension.End.Column; col++)
                {
                    tbl.Columns.Add(hasHeader ? ws.Cells[1, col].Text : $"Column {col}");
                }
                var startRow = hasHeader ? 2 : 1;
                for (int rowNum = startRow; rowNum <= ws.Dimension.End.Row; rowNum++)
                {
                    var wsRow = ws.Cells[rowNum, 1, rowNum, ws.Dimension.End.Column];
                    var row = tbl.Rows.Add();
                    foreach (var cell in wsRow)
                    {
                        // Rows are read from column 1 whatever Dimension starts at, so sheet
                        // column n always lands in DataRow index n-1; Text is the formatted
                        // display string, not the raw value.
                        row[cell.Start.Column - 1] = cell.Text;
                    }
                }
                return tbl;
            }
        }
        public static List<string> GetExcelPageList(string path)
        {
            using (var pck = new OfficeOpenXml.ExcelPackage())
            {
                using (var stream = System.IO.File.OpenRead(path))
                {
                    pck.Load(stream);
                }
                return pck.Workbook.Worksheets.Select(s => s.Name).ToList();
            }
        }
    }
}
