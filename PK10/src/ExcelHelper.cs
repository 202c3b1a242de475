/*
 * Turns the rows bound to a WPF DataGrid into an in-memory .xls workbook and then copies its bytes
 * to a file on disk. SaveToExcel is the entry point: it skips an empty grid, asks DataGridToExcel
 * for the workbook bytes, writes them out, and reports any exception in a message box.
 * DataGridToExcel picks a column layout from the xing key and writes one bold header row. It then
 * casts each grid item to the row class for that key and fills one sheet row per item, giving
 * cells whose flag string is "True" a shared highlight style. The xing key must match the type of
 * the items in the grid, because every value is read through that cast.
 */
using System;
using System.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.HSSF.Util;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Win32;

namespace PK10
{
    /// <summary>
    /// Holds no state; each call builds a new workbook, so one instance can be reused for any
    /// number of exports.
    /// </summary>
    class ExcelHelper
    {
        /// <summary>
        /// excelName is the full path of the file to create, dataTable is the grid whose Items are
        /// exported, and xing selects the layout ("yiwei", "duowei" or "fenwei") and is passed
        /// unchanged to DataGridToExcel. Nothing is returned: success is silent, and failure is
        /// reported only through the message box.
        /// </summary>
        public void SaveToExcel(string excelName, DataGrid dataTable, string xing)
        {
            // Every failure ends in the single catch below, whether it is a wrong row type or an
            // unconvertible number in DataGridToExcel or a locked or invalid path here, so callers
            // never see an exception.
            try
            {
                // With an empty grid, no workbook is built and no file is created or truncated;
                // the method returns without any message.
                if (dataTable.HasItems)
                {
                    if (dataTable.Items.Count != 0)
                    {
                        // The wait cursor is shown while the workbook is built and written, and is
                        // set back to the arrow at the end of this block.
                        Mouse.SetCursor(Cursors.Wait);
                        // The whole workbook is built in memory first, so the target file is not
                        // opened until every row has been converted; an error during conversion
                        // leaves any existing file at excelName untouched.
                        using (MemoryStream ms = DataGridToExcel(dataTable, xing))
                        {
                            // FileMode.Create either overwrites an existing file of the same name
                            // or creates a new one. Opening for write needs a file that no other
                            // program holds locked, such as a copy already open in Excel.
                            using (FileStream fs = new FileStream(excelName, FileMode.Create, FileAccess.Write))
                            {
                                // ToArray copies the stream's whole contents regardless of its
                                // current position, so the stream does not need to be rewound
                                // before this call.
                                byte[] data = ms.ToArray();
                                // The full byte array is written in one call, so the file on disk
                                // is the exact .xls image held in memory.
                                fs.Write(data, 0, data.Length);
                                // Flush pushes the buffered bytes to disk before the using block
                                // closes the file.
                                fs.Flush();
                            }
                        }
                        // Restores the normal pointer once the file has been written and closed.
                        Mouse.SetCursor(Cursors.Arrow);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception text is appended directly after the fixed message with no
                // separator, and this dialog is the only trace of the failure.
                MessageBox.Show("Error while generating Excel report!" + ex.Message);
            }
        }

        /// <summary>
        /// Builds the complete workbook for dtSource and returns it as a MemoryStream. Column
        /// positions are fixed per layout: columns 0 and 1 always hold the period and the drawn
        /// numbers, columns 2 to 11 the ten per-number values, and the remaining columns depend on
        /// xing. The header row and the data rows are driven by two separate switches on the same
        /// key, so adding a layout or a column means changing both in step.
        /// </summary>
        public MemoryStream DataGridToExcel(DataGrid dtSource, string xing)
        {
            //从DataGrid中导出数据到Excel文件中
            HSSFWorkbook workbook = new HSSFWorkbook();
            // HSSF writes the legacy binary .xls format, which allows at most 65,536 rows per
            // sheet, so with the header row a grid of more than 65,535 items does not fit in one
            // sheet. The sheet gets a default name because none is passed.
            HSSFSheet sheet1 = (HSSFSheet)workbook.CreateSheet();
            // Row 0 is reserved for headers; data rows start at index 1.
            HSSFRow headerRow = (HSSFRow)sheet1.CreateRow(0);

            // 字体
            HSSFCellStyle headStyle = (HSSFCellStyle)workbook.CreateCellStyle();
            // Bold 10-point font for the header row. Fonts and styles belong to the workbook, so
            // they are created once here and shared by every header cell instead of being made per
            // cell.
            HSSFFont font12 = (HSSFFont)workbook.CreateFont();
            font12.FontHeightInPoints = 10;
            font12.Boldweight = 700;
            headStyle.SetFont(font12);

            // An unrecognised xing matches no case, so the header row stays empty; the data loop
            // below also writes no cells for such a key, leaving a sheet of empty rows.
            switch (xing)
            {
                case "yiwei":
                    // The first two headers are text labels, while the number headers from column
                    // 2 on are written as numeric cells, not strings.
                    headerRow.CreateCell(0).SetCellValue("期数");
                    headerRow.GetCell(0).CellStyle = headStyle;

                    headerRow.CreateCell(1).SetCellValue("开奖号码");
                    headerRow.GetCell(1).CellStyle = headStyle;

                    // Columns 2 to 11 are headed with the numbers 1 to 10, each column index being
                    // the number plus one; for example, number 7 sits in column 8.
                    headerRow.CreateCell(2).SetCellValue(1);
                    headerRow.GetCell(2).CellStyle = headStyle;

                    headerRow.CreateCell(3).SetCellValue(2);
                    headerRow.GetCell(3).CellStyle = headStyle;

                    headerRow.CreateCell(4).SetCellValue(3);
                    headerRow.GetCell(4).CellStyle = headStyle;

                    headerRow.CreateCell(5).SetCellValue(4);
                    headerRow.GetCell(5).CellStyle = headStyle;

                    headerRow.CreateCell(6).SetCellValue(5);
                    headerRow.GetCell(6).CellStyle = headStyle;

                    headerRow.CreateCell(7).SetCellValue(6);
                    headerRow.GetCell(7).CellStyle = headStyle;

                    headerRow.CreateCell(8).SetCellValue(7);
                    headerRow.GetCell(8).CellStyle = headStyle;

                    headerRow.CreateCell(9).SetCellValue(8);
                    headerRow.GetCell(9).CellStyle = headStyle;

                    headerRow.CreateCell(10).SetCellValue(9);
                    headerRow.GetCell(10).CellStyle = headStyle;

                    headerRow.CreateCell(11).SetCellValue(10);
                    headerRow.GetCell(11).CellStyle = headStyle;

                    // Columns 12 to 17 each hold one label per row, filled in the data loop from a
                    // flag or a group of flag strings.
                    headerRow.CreateCell(12).SetCellValue("大小");
                    headerRow.GetCell(12).CellStyle = headStyle;

                    headerRow.CreateCell(13).SetCellValue("单双");
                    headerRow.GetCell(13).CellStyle = headStyle;

                    headerRow.CreateCell(14).SetCellValue("质合");
                    headerRow.GetCell(14).CellStyle = headStyle;

                    // Column 15 takes one of "0", "1" or "2", and columns 16 and 17 take the
                    // values "0" to "3" and "0" to "4", as set from the flag groups in the data
                    // loop.
                    headerRow.CreateCell(15).SetCellValue("012路");
                    headerRow.GetCell(15).CellStyle = headStyle;

                    headerRow.CreateCell(16).SetCellValue("除4余数");
                    headerRow.GetCell(16).CellStyle = headStyle;

                    headerRow.CreateCell(17).SetCellValue("除5余数");
                    headerRow.GetCell(17).CellStyle = headStyle;
                    // The yiwei layout ends at column 17, giving 18 columns.
                    break;
                // The duowei layout shares columns 0 to 11 with yiwei, then adds five summary
                // columns, 12 to 16, which the data loop copies straight from the row object.
                case "duowei":
                    headerRow.CreateCell(0).SetCellValue("期数");
                    headerRow.GetCell(0).CellStyle = headStyle;

                    headerRow.CreateCell(1).SetCellValue("开奖号码");
                    headerRow.GetCell(1).CellStyle = headStyle;

                    headerRow.CreateCell(2).SetCellValue(1);
                    headerRow.GetCell(2).CellStyle = headStyle;

                    headerRow.CreateCell(3).SetCellValue(2);
                    headerRow.GetCell(3).CellStyle = headStyle;

                    headerRow.CreateCell(4).SetCellValue(3);
                    headerRow.GetCell(4).CellStyle = headStyle;

                    headerRow.CreateCell(5).SetCellValue(4);
                    headerRow.GetCell(5).CellStyle = headStyle;

                    headerRow.CreateCell(6).SetCellValue(5);
                    headerRow.GetCell(6).CellStyle = headStyle;

                    headerRow.CreateCell(7).SetCellValue(6);
                    headerRow.GetCell(7).CellStyle = headStyle;

                    headerRow.CreateCell(8).SetCellValue(7);
                    headerRow.GetCell(8).CellStyle = headStyle;

                    headerRow.CreateCell(9).SetCellValue(8);
                    headerRow.GetCell(9).CellStyle = headStyle;

                    headerRow.CreateCell(10).SetCellValue(9);
                    headerRow.GetCell(10).CellStyle = headStyle;

                    headerRow.CreateCell(11).SetCellValue(10);
                    headerRow.GetCell(11).CellStyle = headStyle;

                    headerRow.CreateCell(12).SetCellValue("和值");
                    headerRow.GetCell(12).CellStyle = headStyle;

                    headerRow.CreateCell(13).SetCellValue("和尾");
                    headerRow.GetCell(13).CellStyle = headStyle;

                    headerRow.CreateCell(14).SetCellValue("最大值");
                    headerRow.GetCell(14).CellStyle = headStyle;

                    headerRow.CreateCell(15).SetCellValue("最小值");
                    headerRow.GetCell(15).CellStyle = headStyle;

                    // Column 16 is the last duowei column, giving 17 in all.
                    headerRow.CreateCell(16).SetCellValue("跨度");
                    headerRow.GetCell(16).CellStyle = headStyle;
                    break;
                // The fenwei layout repeats the headers 1 to 10 five times, one block of ten per
                // group, across columns 2 to 51, for 52 columns in all.
                case "fenwei":
                    headerRow.CreateCell(0).SetCellValue("期数");
                    headerRow.GetCell(0).CellStyle = headStyle;

                    headerRow.CreateCell(1).SetCellValue("开奖号码");
                    headerRow.GetCell(1).CellStyle = headStyle;

                    // For block b (0 to 4) and number n (1 to 10), the column is 2 + 10*b + (n -
                    // 1); for example, block 2 and number 4 give 2 + 20 + 3 = 25.
                    headerRow.CreateCell(2).SetCellValue(1);
                    headerRow.GetCell(2).CellStyle = headStyle;

                    headerRow.CreateCell(3).SetCellValue(2);
                    headerRow.GetCell(3).CellStyle = headStyle;

                    headerRow.CreateCell(4).SetCellValue(3);
                    headerRow.GetCell(4).CellStyle = headStyle;

                    headerRow.CreateCell(5).SetCellValue(4);
                    headerRow.GetCell(5).CellStyle = headStyle;

                    headerRow.CreateCell(6).SetCellValue(5);
                    headerRow.GetCell(6).CellStyle = headStyle;

                    headerRow.CreateCell(7).SetCellValue(6);
                    headerRow.GetCell(7).CellStyle = headStyle;

                    headerRow.CreateCell(8).SetCellValue(7);
                    headerRow.GetCell(8).CellStyle = headStyle;

                    headerRow.CreateCell(9).SetCellValue(8);
                    headerRow.GetCell(9).CellStyle = headStyle;

                    headerRow.CreateCell(10).SetCellValue(9);
                    headerRow.GetCell(10).CellStyle = headStyle;

                    headerRow.CreateCell(11).SetCellValue(10);
                    headerRow.GetCell(11).CellStyle = headStyle;

                    // Second block, columns 12 to 21; it matches the erhao values and Iser flags
                    // written in the data loop.
                    headerRow.CreateCell(12).SetCellValue(1);
                    headerRow.GetCell(12).CellStyle = headStyle;

                    headerRow.CreateCell(13).SetCellValue(2);
                    headerRow.GetCell(13).CellStyle = headStyle;

                    headerRow.CreateCell(14).SetCellValue(3);
                    headerRow.GetCell(14).CellStyle = headStyle;

                    headerRow.CreateCell(15).SetCellValue(4);
                    headerRow.GetCell(15).CellStyle = headStyle;

                    headerRow.CreateCell(16).SetCellValue(5);
                    headerRow.GetCell(16).CellStyle = headStyle;

                    headerRow.CreateCell(17).SetCellValue(6);
                    headerRow.GetCell(17).CellStyle = headStyle;

                    headerRow.CreateCell(18).SetCellValue(7);
                    headerRow.GetCell(18).CellStyle = headStyle;

                    headerRow.CreateCell(19).SetCellValue(8);
                    headerRow.GetCell(19).CellStyle = headStyle;

                    headerRow.CreateCell(20).SetCellValue(9);
                    headerRow.GetCell(20).CellStyle = headStyle;

                    headerRow.CreateCell(21).SetCellValue(10);
                    headerRow.GetCell(21).CellStyle = headStyle;

                    // Third block, columns 22 to 31, paired with the sanhao values and Issan
                    // flags.
                    headerRow.CreateCell(22).SetCellValue(1);
                    headerRow.GetCell(22).CellStyle = headStyle;

                    headerRow.CreateCell(23).SetCellValue(2);
                    headerRow.GetCell(23).CellStyle = headStyle;

                    headerRow.CreateCell(24).SetCellValue(3);
                    headerRow.GetCell(24).CellStyle = headStyle;

                    headerRow.CreateCell(25).SetCellValue(4);
                    headerRow.GetCell(25).CellStyle = headStyle;

                    headerRow.CreateCell(26).SetCellValue(5);
                    headerRow.GetCell(26).CellStyle = headStyle;

                    headerRow.CreateCell(27).SetCellValue(6);
                    headerRow.GetCell(27).CellStyle = headStyle;

                    headerRow.CreateCell(28).SetCellValue(7);
                    headerRow.GetCell(28).CellStyle = headStyle;

                    headerRow.CreateCell(29).SetCellValue(8);
                    headerRow.GetCell(29).CellStyle = headStyle;

                    headerRow.CreateCell(30).SetCellValue(9);
                    headerRow.GetCell(30).CellStyle = headStyle;

                    headerRow.CreateCell(31).SetCellValue(10);
                    headerRow.GetCell(31).CellStyle = headStyle;

                    // Fourth block, columns 32 to 41, paired with the sihao values and Issi flags.
                    headerRow.CreateCell(32).SetCellValue(1);
                    headerRow.GetCell(32).CellStyle = headStyle;

                    headerRow.CreateCell(33).SetCellValue(2);
                    headerRow.GetCell(33).CellStyle = headStyle;

                    headerRow.CreateCell(34).SetCellValue(3);
                    headerRow.GetCell(34).CellStyle = headStyle;

                    headerRow.CreateCell(35).SetCellValue(4);
                    headerRow.GetCell(35).CellStyle = headStyle;

                    headerRow.CreateCell(36).SetCellValue(5);
                    headerRow.GetCell(36).CellStyle = headStyle;

                    headerRow.CreateCell(37).SetCellValue(6);
                    headerRow.GetCell(37).CellStyle = headStyle;

                    headerRow.CreateCell(38).SetCellValue(7);
                    headerRow.GetCell(38).CellStyle = headStyle;

                    headerRow.CreateCell(39).SetCellValue(8);
                    headerRow.GetCell(39).CellStyle = headStyle;

                    headerRow.CreateCell(40).SetCellValue(9);
                    headerRow.GetCell(40).CellStyle = headStyle;

                    headerRow.CreateCell(41).SetCellValue(10);
                    headerRow.GetCell(41).CellStyle = headStyle;

                    // Fifth block, columns 42 to 51, paired with the wuhao values and Iswu flags.
                    headerRow.CreateCell(42).SetCellValue(1);
                    headerRow.GetCell(42).CellStyle = headStyle;

                    headerRow.CreateCell(43).SetCellValue(2);
                    headerRow.GetCell(43).CellStyle = headStyle;

                    headerRow.CreateCell(44).SetCellValue(3);
                    headerRow.GetCell(44).CellStyle = headStyle;

                    headerRow.CreateCell(45).SetCellValue(4);
                    headerRow.GetCell(45).CellStyle = headStyle;

                    headerRow.CreateCell(46).SetCellValue(5);
                    headerRow.GetCell(46).CellStyle = headStyle;

                    headerRow.CreateCell(47).SetCellValue(6);
                    headerRow.GetCell(47).CellStyle = headStyle;

                    headerRow.CreateCell(48).SetCellValue(7);
                    headerRow.GetCell(48).CellStyle = headStyle;

                    headerRow.CreateCell(49).SetCellValue(8);
                    headerRow.GetCell(49).CellStyle = headStyle;

                    headerRow.CreateCell(50).SetCellValue(9);
                    headerRow.GetCell(50).CellStyle = headStyle;

                    headerRow.CreateCell(51).SetCellValue(10);
                    headerRow.GetCell(51).CellStyle = headStyle;
                    break;
            }
            // Highlight style for number cells whose flag is set. One instance is shared by every
            // highlighted cell in the sheet, so changing it changes all of them, and creating it
            // once keeps the workbook well under the .xls limit on distinct cell styles.
            HSSFCellStyle style = (HSSFCellStyle)workbook.CreateCellStyle();
            HSSFFont font = (HSSFFont)workbook.CreateFont();
            font.Boldweight = 700;
            font.FontHeightInPoints = 10;
            font.Color = 2;
            style.SetFont(font);
            // rowIndex always equals i + 1. For example, the third item (i = 2) is written to
            // sheet row 3, the fourth row of the sheet, under the header and the first two items.
            int rowIndex = 1;

            // Items are read in the grid's current Items order, so any sorting or filtering
            // applied to the grid's view is carried into the file.
            for (int i = 0; i < dtSource.Items.Count; i++)
            {
                // A row is created for every item even when xing matches no case below, so the
                // number of data rows always equals the number of items.
                HSSFRow dataRow = (HSSFRow)sheet1.CreateRow(rowIndex);
                // Declared outside the switch, but only the yiwei case assigns and reads it; the
                // other cases use their own locals.
                MainWindow.YixingGridData item;
                switch (xing)
                {
                    case "yiwei":
                        // The as cast yields null when the item is of another type, for example
                        // when xing is "yiwei" but the grid is bound to a different row class. The
                        // next line then throws a NullReferenceException, which SaveToExcel
                        // catches and shows.
                        item = dtSource.Items[i] as MainWindow.YixingGridData;
                        // qishu and haoma are written as they are, so the SetCellValue overload
                        // chosen for their declared types decides the cell type.
                        dataRow.CreateCell(0).SetCellValue(item.qishu);
                        dataRow.CreateCell(1).SetCellValue(item.haoma);
                        // Each per-number value goes through Convert.ToInt32 so the cell holds a
                        // number that Excel can sort and sum; a value that cannot be converted
                        // throws and stops the whole export.
                        dataRow.CreateCell(2).SetCellValue(Convert.ToInt32(item.hao1));
                        dataRow.CreateCell(3).SetCellValue(Convert.ToInt32(item.hao2));
                        dataRow.CreateCell(4).SetCellValue(Convert.ToInt32(item.hao3));
                        dataRow.CreateCell(5).SetCellValue(Convert.ToInt32(item.hao4));
                        dataRow.CreateCell(6).SetCellValue(Convert.ToInt32(item.hao5));
                        dataRow.CreateCell(7).SetCellValue(Convert.ToInt32(item.hao6));
                        dataRow.CreateCell(8).SetCellValue(Convert.ToInt32(item.hao7));
                        dataRow.CreateCell(9).SetCellValue(Convert.ToInt32(item.hao8));
                        dataRow.CreateCell(10).SetCellValue(Convert.ToInt32(item.hao9));
                        dataRow.CreateCell(11).SetCellValue(Convert.ToInt32(item.hao10));

                        // Each two-way label tests for the exact, case-sensitive string "True";
                        // any other content, such as "False" or "true", gives the second label.
                        dataRow.CreateCell(12).SetCellValue(item.Isda == "True" ? "大" : "小");
                        dataRow.CreateCell(13).SetCellValue(item.Isdan == "True" ? "单" : "双");
                        dataRow.CreateCell(14).SetCellValue(item.Iszhi == "True" ? "质" : "合");
                        // Column 15 is created only by the flag checks that succeed. If none of
                        // Islu0 to Islu2 is "True", the cell is never created and stays blank. If
                        // several are, each later CreateCell replaces the earlier cell and the
                        // last one wins; for example, Islu0 and Islu2 both set give "2". The value
                        // is written as text, not as a number.
                        if (item.Islu0 == "True")
                            dataRow.CreateCell(15).SetCellValue("0");
                        if (item.Islu1 == "True")
                            dataRow.CreateCell(15).SetCellValue("1");
                        if (item.Islu2 == "True")
                            dataRow.CreateCell(15).SetCellValue("2");
                        // Column 16 follows the same rule with four flags for the values "0" to
                        // "3", as does column 17 below with five flags for "0" to "4".
                        if (item.Isc4yu0 == "True")
                            dataRow.CreateCell(16).SetCellValue("0");
                        if (item.Isc4yu1 == "True")
                            dataRow.CreateCell(16).SetCellValue("1");
                        if (item.Isc4yu2 == "True")
                            dataRow.CreateCell(16).SetCellValue("2");
                        if (item.Isc4yu3 == "True")
                            dataRow.CreateCell(16).SetCellValue("3");
                        if (item.Isc5yu0 == "True")
                            dataRow.CreateCell(17).SetCellValue("0");
                        if (item.Isc5yu1 == "True")
                            dataRow.CreateCell(17).SetCellValue("1");
                        if (item.Isc5yu2 == "True")
                            dataRow.CreateCell(17).SetCellValue("2");
                        if (item.Isc5yu3 == "True")
                            dataRow.CreateCell(17).SetCellValue("3");
                        if (item.Isc5yu4 == "True")
                            dataRow.CreateCell(17).SetCellValue("4");

                        // Highlighting runs after all cells exist, because GetCell returns only
                        // cells already created. Is1 to Is10 map to columns 2 to 11 in the same
                        // way as hao1 to hao10, so IsN styles column N + 1.
                        if (item.Is1 == "True")
                            dataRow.GetCell(2).CellStyle = style;
                        if (item.Is2 == "True")
                            dataRow.GetCell(3).CellStyle = style;
                        if (item.Is3 == "True")
                            dataRow.GetCell(4).CellStyle = style;
                        if (item.Is4 == "True")
                            dataRow.GetCell(5).CellStyle = style;
                        if (item.Is5 == "True")
                            dataRow.GetCell(6).CellStyle = style;
                        if (item.Is6 == "True")
                            dataRow.GetCell(7).CellStyle = style;
                        if (item.Is7 == "True")
                            dataRow.GetCell(8).CellStyle = style;
                        if (item.Is8 == "True")
                            dataRow.GetCell(9).CellStyle = style;
                        if (item.Is9 == "True")
                            dataRow.GetCell(10).CellStyle = style;
                        if (item.Is10 == "True")
                            dataRow.GetCell(11).CellStyle = style;
                        break;
                    // The duowei case fills columns 0 to 11 exactly like yiwei, but from
                    // DuoWeiGridData, and then adds the five summary columns.
                    case "duowei":
                        // The same cast rule applies: a grid of another row type makes item2 null,
                        // and the first access throws.
                        MainWindow.DuoWeiGridData item2 = dtSource.Items[i] as MainWindow.DuoWeiGridData;
                        dataRow.CreateCell(0).SetCellValue(item2.qishu);
                        dataRow.CreateCell(1).SetCellValue(item2.haoma);
                        dataRow.CreateCell(2).SetCellValue(Convert.ToInt32(item2.hao1));
                        dataRow.CreateCell(3).SetCellValue(Convert.ToInt32(item2.hao2));
                        dataRow.CreateCell(4).SetCellValue(Convert.ToInt32(item2.hao3));
                        dataRow.CreateCell(5).SetCellValue(Convert.ToInt32(item2.hao4));
                        dataRow.CreateCell(6).SetCellValue(Convert.ToInt32(item2.hao5));
                        dataRow.CreateCell(7).SetCellValue(Convert.ToInt32(item2.hao6));
                        dataRow.CreateCell(8).SetCellValue(Convert.ToInt32(item2.hao7));
                        dataRow.CreateCell(9).SetCellValue(Convert.ToInt32(item2.hao8));
                        dataRow.CreateCell(10).SetCellValue(Convert.ToInt32(item2.hao9));
                        dataRow.CreateCell(11).SetCellValue(Convert.ToInt32(item2.hao10));
                        // sum, wei, maxValue, minValue and span are passed without conversion, so
                        // their declared types decide which SetCellValue overload runs and whether
                        // each cell ends up numeric or text.
                        dataRow.CreateCell(12).SetCellValue(item2.sum);
                        dataRow.CreateCell(13).SetCellValue(item2.wei);
                        dataRow.CreateCell(14).SetCellValue(item2.maxValue);
                        dataRow.CreateCell(15).SetCellValue(item2.minValue);
                        dataRow.CreateCell(16).SetCellValue(item2.span);
                        // Only columns 2 to 11 can be highlighted in this layout; the summary
                        // columns always keep the default style.
                        if (item2.Is1 == "True")
                            dataRow.GetCell(2).CellStyle = style;
                        if (item2.Is2 == "True")
                            dataRow.GetCell(3).CellStyle = style;
                        if (item2.Is3 == "True")
                            dataRow.GetCell(4).CellStyle = style;
                        if (item2.Is4 == "True")
                            dataRow.GetCell(5).CellStyle = style;
                        if (item2.Is5 == "True")
                            dataRow.GetCell(6).CellStyle = style;
                        if (item2.Is6 == "True")
                            dataRow.GetCell(7).CellStyle = style;
                        if (item2.Is7 == "True")
                            dataRow.GetCell(8).CellStyle = style;
                        if (item2.Is8 == "True")
                            dataRow.GetCell(9).CellStyle = style;
                        if (item2.Is9 == "True")
                            dataRow.GetCell(10).CellStyle = style;
                        if (item2.Is10 == "True")
                            dataRow.GetCell(11).CellStyle = style;
                        break;
                    // The fenwei case writes fifty numeric cells in five blocks of ten and
                    // highlights each one from its own flag, with no label columns.
                    case "fenwei":
                        // The same cast rule as the other layouts applies: rows of another class
                        // make item3 null, and the next line throws.
                        MainWindow.FenWeiGridData item3 = dtSource.Items[i] as MainWindow.FenWeiGridData;
                        dataRow.CreateCell(0).SetCellValue(item3.qishu);
                        dataRow.CreateCell(1).SetCellValue(item3.haoma);
                        // yihao1 to yihao10 fill the first block, columns 2 to 11, and each later
                        // prefix continues ten columns further right.
                        dataRow.CreateCell(2).SetCellValue(Convert.ToInt32(item3.yihao1));
                        dataRow.CreateCell(3).SetCellValue(Convert.ToInt32(item3.yihao2));
                        dataRow.CreateCell(4).SetCellValue(Convert.ToInt32(item3.yihao3));
                        dataRow.CreateCell(5).SetCellValue(Convert.ToInt32(item3.yihao4));
                        dataRow.CreateCell(6).SetCellValue(Convert.ToInt32(item3.yihao5));
                        dataRow.CreateCell(7).SetCellValue(Convert.ToInt32(item3.yihao6));
                        dataRow.CreateCell(8).SetCellValue(Convert.ToInt32(item3.yihao7));
                        dataRow.CreateCell(9).SetCellValue(Convert.ToInt32(item3.yihao8));
                        dataRow.CreateCell(10).SetCellValue(Convert.ToInt32(item3.yihao9));
                        dataRow.CreateCell(11).SetCellValue(Convert.ToInt32(item3.yihao10));
                        // erhao values start at column 12, so erhaoN lands in column N + 11.
                        dataRow.CreateCell(12).SetCellValue(Convert.ToInt32(item3.erhao1));
                        dataRow.CreateCell(13).SetCellValue(Convert.ToInt32(item3.erhao2));
                        dataRow.CreateCell(14).SetCellValue(Convert.ToInt32(item3.erhao3));
                        dataRow.CreateCell(15).SetCellValue(Convert.ToInt32(item3.erhao4));
                        dataRow.CreateCell(16).SetCellValue(Convert.ToInt32(item3.erhao5));
                        dataRow.CreateCell(17).SetCellValue(Convert.ToInt32(item3.erhao6));
                        dataRow.CreateCell(18).SetCellValue(Convert.ToInt32(item3.erhao7));
                        dataRow.CreateCell(19).SetCellValue(Convert.ToInt32(item3.erhao8));
                        dataRow.CreateCell(20).SetCellValue(Convert.ToInt32(item3.erhao9));
                        dataRow.CreateCell(21).SetCellValue(Convert.ToInt32(item3.erhao10));
                        // sanhao values start at column 22, so sanhaoN lands in column N + 21.
                        dataRow.CreateCell(22).SetCellValue(Convert.ToInt32(item3.sanhao1));
                        dataRow.CreateCell(23).SetCellValue(Convert.ToInt32(item3.sanhao2));
                        dataRow.CreateCell(24).SetCellValue(Convert.ToInt32(item3.sanhao3));
                        dataRow.CreateCell(25).SetCellValue(Convert.ToInt32(item3.sanhao4));
                        dataRow.CreateCell(26).SetCellValue(Convert.ToInt32(item3.sanhao5));
                        dataRow.CreateCell(27).SetCellValue(Convert.ToInt32(item3.sanhao6));
                        dataRow.CreateCell(28).SetCellValue(Convert.ToInt32(item3.sanhao7));
                        dataRow.CreateCell(29).SetCellValue(Convert.ToInt32(item3.sanhao8));
                        dataRow.CreateCell(30).SetCellValue(Convert.ToInt32(item3.sanhao9));
                        dataRow.CreateCell(31).SetCellValue(Convert.ToInt32(item3.sanhao10));
                        // sihao values start at column 32, and sihao10 ends at column 41.
                        dataRow.CreateCell(32).SetCellValue(Convert.ToInt32(item3.sihao1));
                        dataRow.CreateCell(33).SetCellValue(Convert.ToInt32(item3.sihao2));
                        dataRow.CreateCell(34).SetCellValue(Convert.ToInt32(item3.sihao3));
                        dataRow.CreateCell(35).SetCellValue(Convert.ToInt32(item3.sihao4));
                        dataRow.CreateCell(36).SetCellValue(Convert.ToInt32(item3.sihao5));
                        dataRow.CreateCell(37).SetCellValue(Convert.ToInt32(item3.sihao6));
                        dataRow.CreateCell(38).SetCellValue(Convert.ToInt32(item3.sihao7));
                        dataRow.CreateCell(39).SetCellValue(Convert.ToInt32(item3.sihao8));
                        dataRow.CreateCell(40).SetCellValue(Convert.ToInt32(item3.sihao9));
                        dataRow.CreateCell(41).SetCellValue(Convert.ToInt32(item3.sihao10));
                        // wuhao values start at column 42, and wuhao10 in column 51 is the last
                        // column of the sheet.
                        dataRow.CreateCell(42).SetCellValue(Convert.ToInt32(item3.wuhao1));
                        dataRow.CreateCell(43).SetCellValue(Convert.ToInt32(item3.wuhao2));
                        dataRow.CreateCell(44).SetCellValue(Convert.ToInt32(item3.wuhao3));
                        dataRow.CreateCell(45).SetCellValue(Convert.ToInt32(item3.wuhao4));
                        dataRow.CreateCell(46).SetCellValue(Convert.ToInt32(item3.wuhao5));
                        dataRow.CreateCell(47).SetCellValue(Convert.ToInt32(item3.wuhao6));
                        dataRow.CreateCell(48).SetCellValue(Convert.ToInt32(item3.wuhao7));
                        dataRow.CreateCell(49).SetCellValue(Convert.ToInt32(item3.wuhao8));
                        dataRow.CreateCell(50).SetCellValue(Convert.ToInt32(item3.wuhao9));
                        dataRow.CreateCell(51).SetCellValue(Convert.ToInt32(item3.wuhao10));
                        // Each flag group mirrors its value block: Isyi, Iser, Issan, Issi and
                        // Iswu use the same offsets as yihao, erhao, sanhao, sihao and wuhao, so
                        // flag n of block b styles column 2 + 10*b + (n - 1). For example, Issan4
                        // styles column 25, matching sanhao4.
                        if (item3.Isyi1 == "True")
                            dataRow.GetCell(2).CellStyle = style;
                        if (item3.Isyi2 == "True")
                            dataRow.GetCell(3).CellStyle = style;
                        if (item3.Isyi3 == "True")
                            dataRow.GetCell(4).CellStyle = style;
                        if (item3.Isyi4 == "True")
                            dataRow.GetCell(5).CellStyle = style;
                        if (item3.Isyi5 == "True")
                            dataRow.GetCell(6).CellStyle = style;
                        if (item3.Isyi6 == "True")
                            dataRow.GetCell(7).CellStyle = style;
                        if (item3.Isyi7 == "True")
                            dataRow.GetCell(8).CellStyle = style;
                        if (item3.Isyi8 == "True")
                            dataRow.GetCell(9).CellStyle = style;
                        if (item3.Isyi9 == "True")
                            dataRow.GetCell(10).CellStyle = style;
                        if (item3.Isyi10 == "True")
                            dataRow.GetCell(11).CellStyle = style;
                        // Iser flags cover columns 12 to 21.
                        if (item3.Iser1 == "True")
                            dataRow.GetCell(12).CellStyle = style;
                        if (item3.Iser2 == "True")
                            dataRow.GetCell(13).CellStyle = style;
                        if (item3.Iser3 == "True")
                            dataRow.GetCell(14).CellStyle = style;
                        if (item3.Iser4 == "True")
                            dataRow.GetCell(15).CellStyle = style;
                        if (item3.Iser5 == "True")
                            dataRow.GetCell(16).CellStyle = style;
                        if (item3.Iser6 == "True")
                            dataRow.GetCell(17).CellStyle = style;
                        if (item3.Iser7 == "True")
                            dataRow.GetCell(18).CellStyle = style;
                        if (item3.Iser8 == "True")
                            dataRow.GetCell(19).CellStyle = style;
                        if (item3.Iser9 == "True")
                            dataRow.GetCell(20).CellStyle = style;
                        if (item3.Iser10 == "True")
                            dataRow.GetCell(21).CellStyle = style;
                        // Issan flags cover columns 22 to 31.
                        if (item3.Issan1 == "True")
                            dataRow.GetCell(22).CellStyle = style;
                        if (item3.Issan2 == "True")
                            dataRow.GetCell(23).CellStyle = style;
                        if (item3.Issan3 == "True")
                            dataRow.GetCell(24).CellStyle = style;
                        if (item3.Issan4 == "True")
                            dataRow.GetCell(25).CellStyle = style;
                        if (item3.Issan5 == "True")
                            dataRow.GetCell(26).CellStyle = style;
                        if (item3.Issan6 == "True")
                            dataRow.GetCell(27).CellStyle = style;
                        if (item3.Issan7 == "True")
                            dataRow.GetCell(28).CellStyle = style;
                        if (item3.Issan8 == "True")
                            dataRow.GetCell(29).CellStyle = style;
                        if (item3.Issan9 == "True")
                            dataRow.GetCell(30).CellStyle = style;
                        if (item3.Issan10 == "True")
                            dataRow.GetCell(31).CellStyle = style;
                        // Issi flags cover columns 32 to 41.
                        if (item3.Issi1 == "True")
                            dataRow.GetCell(32).CellStyle = style;
                        if (item3.Issi2 == "True")
                            dataRow.GetCell(33).CellStyle = style;
                        if (item3.Issi3 == "True")
                            dataRow.GetCell(34).CellStyle = style;
                        if (item3.Issi4 == "True")
                            dataRow.GetCell(35).CellStyle = style;
                        if (item3.Issi5 == "True")
                            dataRow.GetCell(36).CellStyle = style;
                        if (item3.Issi6 == "True")
                            dataRow.GetCell(37).CellStyle = style;
                        if (item3.Issi7 == "True")
                            dataRow.GetCell(38).CellStyle = style;
                        if (item3.Issi8 == "True")
                            dataRow.GetCell(39).CellStyle = style;
                        if (item3.Issi9 == "True")
                            dataRow.GetCell(40).CellStyle = style;
                        if (item3.Issi10 == "True")
                            dataRow.GetCell(41).CellStyle = style;
                        // Iswu flags cover columns 42 to 51; any flag value other than "True"
                        // leaves its cell in the default style.
                        if (item3.Iswu1 == "True")
                            dataRow.GetCell(42).CellStyle = style;
                        if (item3.Iswu2 == "True")
                            dataRow.GetCell(43).CellStyle = style;
                        if (item3.Iswu3 == "True")
                            dataRow.GetCell(44).CellStyle = style;
                        if (item3.Iswu4 == "True")
                            dataRow.GetCell(45).CellStyle = style;
                        if (item3.Iswu5 == "True")
                            dataRow.GetCell(46).CellStyle = style;
                        if (item3.Iswu6 == "True")
                            dataRow.GetCell(47).CellStyle = style;
                        if (item3.Iswu7 == "True")
                            dataRow.GetCell(48).CellStyle = style;
                        if (item3.Iswu8 == "True")
                            dataRow.GetCell(49).CellStyle = style;
                        if (item3.Iswu9 == "True")
                            dataRow.GetCell(50).CellStyle = style;
                        if (item3.Iswu10 == "True")
                            dataRow.GetCell(51).CellStyle = style;
                        break;
                }
                // Incremented once per item in every branch, including an unmatched xing, which
                // keeps rowIndex equal to i + 1.
                rowIndex++;
            }


            // The stream is disposed when this using block exits, so the caller receives a closed
            // MemoryStream. Its bytes stay available through ToArray, which MemoryStream allows
            // after closing, but reading, seeking or setting Position on it throws
            // ObjectDisposedException.
            using (MemoryStream ms = new MemoryStream())
            {
                // Write serialises the whole workbook, including headers, rows and styles, into
                // the stream in one pass.
                workbook.Write(ms);
                ms.Flush();
                // Position is reset while the stream is still open; SaveToExcel reads the stream
                // through ToArray, which does not depend on the position.
                ms.Position = 0;

                // Returning from inside the using block still runs Dispose before control reaches
                // the caller.
                return ms;
            }
        }
    }
}
