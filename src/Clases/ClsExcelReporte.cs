using Excel = Microsoft.Office.Interop.Excel;
using System;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.VisualStyles;

namespace Integrador_CYTATOR_a_Nominas.Clases
{
    /// <summary>
    /// Writes the grid into a new Excel sheet. Row 1 holds the report type and the date, row 2 the
    /// column headers, and grid rows start at row 3.
    /// </summary>
    class ClsExcelReporte
    {
        [DllImport("user32.DLL")]
        static extern UInt32 GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId); // Used to get Excel instance for shutting down

        /// <summary>
        /// Returns true once the sheet is filled and formatted. Any exception is shown in a message
        /// box and gives false. worksheetName must be a sheet name Excel accepts, or the assignment
        /// throws.
        /// </summary>
        public bool WriteDataTableToExcel(DataGridView dgvIncidenciasEmpleado, string worksheetName, string saveAsLocation, string ReporType)
        {
            Excel.Application excelApp = null;         // contains the refrance of excel
            Excel.Workbook excelWorkBook = null;       // contains the refrance of workbook
            Excel.Worksheet excelWorkSheet = null;     // contains the refrance of worksheet
            Excel.Range excelCellrange = null;          // conatins the refrance of cell range

            try
            {
                    // Creating Excel Application
                    excelApp = (Excel.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
                    excelApp.Visible = true;
                    excelApp.DisplayAlerts = false;   // tells an application whether or not to display system-generated alerts and message boxes while a macro is running.

                    // Creating new WorkBook within Excel application
                    excelWorkBook = excelApp.Workbooks.Add(Type.Missing);

                    // Creating new Excelsheet in workbook
                    excelWorkSheet = (Excel.Worksheet)excelWorkBook.ActiveSheet;

                    // set the name of the worksheet
                    excelWorkSheet.Name = worksheetName;

                    // filling report type in excel sheet
                    excelWorkSheet.Cells[1, 1] = ReporType;

                    // filling timestamp in excel sheet
                    excelWorkSheet.Cells[1, 2] = "Fecha. "+ DateTime.Now.ToShortDateString();

                    // storing Each row and column value to excel sheet
                    int rowCount = 2;
                    int colums = 1;
                    // The flag columns are not written, so a full row ends at this column.
                    int columnasEscritas = dgvIncidenciasEmpleado.Columns.Cast<DataGridViewColumn>().Count(c => !c.HeaderText.Equals("flagEditar") && !c.HeaderText.Equals("flagAutorizado"));
                    // rowCount starts at 2 and is raised before each row is written, so the first
                    // grid row lands on sheet row 3.
                    foreach (DataGridViewRow dgvRow in dgvIncidenciasEmpleado.Rows)
                    {
                        colums = 1;
                        rowCount++;
                        for(int i = 0; i < dgvIncidenciasEmpleado.Columns.Count;i++)
                        {
                            // Columns headed flagEditar or flagAutorizado are left out. colums
                            // only advances for columns that are written, so the sheet has no gaps
                            // where they were.
                            if(!dgvIncidenciasEmpleado.Columns[i].HeaderText.Equals("flagEditar") && !dgvIncidenciasEmpleado.Columns[i].HeaderText.Equals("flagAutorizado"))
                            {
                                // Headers go to row 2 only while the first grid row is being
                                // written.
                                if(rowCount == 3)
                                {
                                    excelWorkSheet.Cells[2, colums] = dgvIncidenciasEmpleado.Columns[i].HeaderText;

                                    excelWorkSheet.Cells.Font.Color = Color.Black;
                                    
                                }
                                if (dgvIncidenciasEmpleado.Columns[i].HeaderText.Equals("Fecha"))
                                {
                                    // Fecha values are written as short-date text in the current
                                    // culture, so Excel receives strings, not date values.
                                    excelWorkSheet.Cells[rowCount, colums] = Convert.ToDateTime(dgvRow.Cells[i].Value).ToShortDateString();
                                }
                                else
                                {
                                    // A null cell value throws here and ends the whole export with
                                    // false.
                                    excelWorkSheet.Cells[rowCount, colums] = dgvRow.Cells[i].Value.ToString();
                                }
                                

                                // shading alternate rows
                                if (rowCount > 3)
                                {
                                    if(colums == columnasEscritas)
                                    {
                                        // Only even sheet rows get the light fill, for example 4,
                                        // 6 and 8. Row 3 is never shaded.
                                        if(rowCount % 2 == 0)
                                        {
                                            excelCellrange = excelWorkSheet.Range[excelWorkSheet.Cells[rowCount, 1], excelWorkSheet.Cells[rowCount, columnasEscritas]];
                                            FormattingExcelCells(excelCellrange, "#e4ebf2", Color.Black, false);
                                        }
                                    }
                                }

                                colums++;
                            }
                        }
                        
                    }

                    // After the loop, rowCount is the last written row and colums - 1 the last
                    // written column. The grid needs at least one row, or this range addresses
                    // column 0.
                    excelCellrange = excelWorkSheet.Range[excelWorkSheet.Cells[1, 1], excelWorkSheet.Cells[rowCount, (colums - 1)]];
                    excelCellrange.EntireColumn.AutoFit();
                    Microsoft.Office.Interop.Excel.Borders border = excelCellrange.Borders;
                    border.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                    border.Weight = 2d;

                    // Formatting cells
                    excelCellrange = excelWorkSheet.Range[excelWorkSheet.Cells[1, 1], excelWorkSheet.Cells[2, (colums - 1)]];
                    FormattingExcelCells(excelCellrange, "#112035", Color.White, true);

                    // The workbook is saved where the caller's message says it is.
                    excelWorkBook.SaveAs(saveAsLocation);
                    return true;
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            finally
            {
                // Release the excel objects
                excelCellrange = null;
                excelWorkSheet = null;
                excelWorkBook = null;
            }
        }

        //Formatting Excel Cells like range of cells, with diffrent colors and with different Fonts color
        public void FormattingExcelCells(Excel.Range range, string HTMLcolorCode, System.Drawing.Color fontColor,bool IsFontbool)
        {
            range.Interior.Color = System.Drawing.ColorTranslator.FromHtml(HTMLcolorCode);
            range.Font.Color = System.Drawing.ColorTranslator.ToOle(fontColor);
            if (IsFontbool == true)
            {
                range.Font.Bold = IsFontbool;
            }

        }
    }
}
