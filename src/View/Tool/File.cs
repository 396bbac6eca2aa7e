using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using UIConfigurator.Misc;
using UIConfigurator.Model;
using Excel = Microsoft.Office.Interop.Excel;

namespace UIConfigurator.View.Tool
{
    /**
     * File operations class
     * - key file operations to either Excel or Csv files which store the Excel file as a flat file without formatting
     * - key UI table operations that create/restore the Controls tab
     */
    public class File
    {
        private Form1 _form;
        private Excel.Application _xlApp;
        private Excel.Workbooks _xlWorkBooks;
        private Excel.Workbook _xlWorkBook;
        private Excel.Sheets _xlSheets;
        private Excel.Worksheet _xlWorkSheet;
        private Excel.Range _xlRange;

        private object _misValue = System.Reflection.Missing.Value; // Excel version independent object for passing Missing.Value
        private string _fileCurrent = string.Empty;

        private const string _fileFilterExcel = "CSV (Comma delimited) (*.csv)|*.csv|Excel Workbook (*.xlsx)|*.xlsx";
        private const string _fileFilterCsv = "CSV (Comma delimited) (*.csv)|*.csv";
        private readonly string _fileExtExcel = ".xlsx";
        private readonly string _fileExtCsv = ".csv";

        public const int DtRowStart = 1;  // dataTable row (vertical) index start
        public const int DtColumnStart = 1;  // dataTable column (horizontal) index start

        // CAREFUL - the dataTable is based on these LayoutPanel locations - must be kept in sync with LayoutPanel!
        public readonly int DtRowProductName = 1;
        public readonly int DtRowBpTag = 2;
        public readonly int DtRowAppVersion = 3;
        public readonly int DtRowChanHeader = 5;
        public readonly int DtRowChanTag = 6;
        public readonly int DtRowConfigStart = 8;
        public readonly int DtRowConfigModuleType = 8;
        public readonly int DtRowConfigMiscPseudo = 14;
        public readonly int DtRowConfigBaseType = 22;
        public readonly int DtRowConfigMiscStart = 28;

        public readonly int DtRows = 36;        // dataTable number of rows (vertical) - limited by LayoutPanel
        public readonly int DtColumns = 32;     // dataTable number of column (horizontal) - limited by LayoutPanel

        /**
         * File class constructor
         */
        public File(Form1 form)
        {
            _form = form;
        }

        public string CurrentFileName
        {
            get
            {
                if (_fileCurrent == string.Empty)
                {
                    return string.Empty;
                }
                else
                {
                    return Path.GetFileName(_fileCurrent);
                }
            }
        }

        /**
         * Logical extensions for reading and writing data objects
         * - support for .xlsx (Excel) and .csv (flat file)
         */

        /**
         * CreateDataTableInst is a dataTable alternative which is easier to manage memory and performance
         */
        private Array CreateDataTableInst()
        {
            int[] lenghts = new int[2] { DtRows, DtColumns };
            int[] lowerBounds = new int[2] { DtRowStart, DtColumnStart };
            return Array.CreateInstance(typeof(Object), lenghts, lowerBounds);
        }

        /**
         * FileOpenFile is the main entry for opening UI document (like Excel)
         * - used by FileMenu open and init with lastFile
         * - does some basic Excel and file checks
         * - possible exceptions are file IO and corruption
         */
        public bool FileOpenFile()
        {
            bool ok = false;
            string message = $"File Open Failure";
            FileDialog fileDialog = new OpenFileDialog();

            try
            {
                string regExcelVersion = RegistryTools.GetExcelVersion();
                if (string.IsNullOrEmpty(regExcelVersion))
                {
                    fileDialog.Filter = _fileFilterCsv;  // CSV only
                }
                else
                {
                    fileDialog.Filter = _fileFilterExcel;   // Excel + CSV
                }

                if (GetFilename(fileDialog) == DialogResult.OK)
                {
                    string fileExt = Path.GetExtension(_fileCurrent);
                    if (fileExt == _fileExtCsv)
                    {
                        _form.Logger.Log($"File Open CSV: {_fileCurrent}");
                        FileOpenCsv();
                        ok = true;
                    }
                    else if (fileExt == _fileExtExcel && !string.IsNullOrEmpty(regExcelVersion))
                    {
                        _xlApp = new Excel.Application();
                        _form.Logger.Log($"File Open Excel {_fileCurrent}, regVer: {regExcelVersion}, appVer: {_xlApp.Version}");
                        FileOpenExcel();
                        ok = true;
                    }
                    else
                    {
                        FileException(message, $"Incorrect file name extension");
                    }
                }
            }
            catch (Exception ex)
            {
                FileException(message, $"Failed to open file \n{ex.Message}");
            }
            finally
            {
                if (fileDialog != null)
                {
                    fileDialog.Dispose();
                }
                FileCleanup();
            }
            return ok;
        }

        /**
         * FileSaveFile is the main entry for saving UI document (like Excel)
         * - used by FileMenu save
         * - does some basic Excel and file checks
         * - possible exceptions are file IO and corruption
         */
        public void FileSaveFile()
        {
            string message = $"File Save Failure";
            try
            {
                if (string.IsNullOrEmpty(_fileCurrent))
                {
                    FileException(message, $"File name not set");
                    return;
                }

                string fileExt = Path.GetExtension(_fileCurrent);
                string regExcelVersion = RegistryTools.GetExcelVersion();

                if (fileExt == _fileExtCsv)
                {
                    _form.Logger.Log($"File Save CSV: {_fileCurrent}");
                    FileSaveCsv();
                }
                else if (fileExt == _fileExtExcel && !string.IsNullOrEmpty(regExcelVersion))
                {
                    _xlApp = new Excel.Application();
                    _form.Logger.Log($"File Save Excel {_fileCurrent}");
                    FileSaveExcel();
                }
                else
                {
                    FileException(message, $"Incorrect file name extension");
                    return;
                }
            }
            catch (Exception ex)
            {
                FileException(message, $"Failed to save file \n{ex.Message}");
            }
            finally
            {
                FileCleanup();
            }
        }

        /**
         * FileSaveAsFile is the main entry for saving UI document (like Excel) as new
         * - does some basic Excel and file checks
         * - gets new file name
         * - possible exceptions are file IO, no file access, and corruption
         */
        public void FileSaveAsFile()
        {
            string message = $"File SaveAs Failure";
            FileDialog fileDialog = new SaveFileDialog();

            try
            {
                if (_fileCurrent == string.Empty)
                {
                    fileDialog.FileName = UIConfigurator.Misc.Const.FileSaveNameDefault;
                }
                else
                {
                    fileDialog.FileName = Path.GetFileName(_fileCurrent);
                }

                string fileExt = Path.GetExtension(fileDialog.FileName);
                string regExcelVersion = RegistryTools.GetExcelVersion();
                if (string.IsNullOrEmpty(regExcelVersion))
                {
                    fileDialog.Filter = _fileFilterCsv;  // CSV only
                }
                else
                {
                    fileDialog.Filter = _fileFilterExcel;   // Excel + CSV
                    if (fileExt == _fileExtExcel)
                    {
                        fileDialog.FilterIndex = 2; // default to excel
                    }
                }
                
                if (GetFilename(fileDialog) == DialogResult.OK)
                {
                    fileExt = Path.GetExtension(_fileCurrent);

                    if (fileExt == _fileExtCsv)
                    {
                        _form.Logger.Log($"File Save As CSV: {_fileCurrent}");
                        FileSaveCsv();
                    }
                    else if (fileExt == _fileExtExcel && !string.IsNullOrEmpty(regExcelVersion))
                    {
                        _xlApp = new Excel.Application();
                        _form.Logger.Log($"File Save As Excel {_fileCurrent}, regVer: {regExcelVersion}, appVer: {_xlApp.Version}");
                        FileSaveExcel();
                    }
                    else
                    {
                        FileException(message, $"Incorrect file name extension");
                    }
                }
            }
            catch (Exception ex)
            {
                FileException(message, $"Failed to save file \n{ex.Message}");
            }
            finally
            {
                if (fileDialog != null)
                {
                    fileDialog.Dispose();
                }
                FileCleanup();
            }
        }

        /**
         * CreateDataTable makes a copy of the current UI configuration for save (open makes a restore)
         * - config controls are scanned and placed in rows by tag and register names
         */
        internal Array CreateDataTable()
        {
            int row = 1;
            int col = 1;
            bool bpDone = false;

            Module module;
            Block block;
            Register register;

            Array dataTable = CreateDataTableInst();

            dataTable.SetValue(_form.MyProductName, DtRowProductName, DtColumnStart);
            dataTable.SetValue("App Version", DtRowAppVersion, DtColumnStart);
            dataTable.SetValue(Const.AppVersion, DtRowAppVersion, DtColumnStart + 1);

            for (byte modId = 0; modId < 16; modId++)
            {
                col = (modId * 2) + 1;
                dataTable.SetValue(string.Format("Channel {0}", modId + 1), DtRowChanHeader, col);
                if (Modules.modules.ContainsKey(modId))
                {
                    module = Modules.modules[modId];

                    if (!bpDone)
                    {
                        dataTable.SetValue(BlockId.BackplaneTag.ToString().SplitCamelCase(), DtRowBpTag, DtColumnStart);
                        if (module.GetRegister(BlockId.BackplaneTag, RegisterId.Tag, out register))
                        {
                            dataTable.SetValue(register.ToString(), DtRowBpTag, DtColumnStart + 1);
                            bpDone = true;
                        }
                    }
                    dataTable.SetValue(BlockId.ChannelTag.ToString().SplitCamelCase(), DtRowChanTag, col);
                    if (module.GetRegister(BlockId.ChannelTag, RegisterId.Tag, out register))
                    {
                        dataTable.SetValue(register.ToString(), DtRowChanTag, col + 1);
                    }
                    row = DtRowConfigStart;
                    if (module.GetBlock(BlockId.Config, out block))
                    {
                        foreach (Register reg in block.registers.Values)
                        {

                            if (reg.Id != RegisterId.Misc && reg.Alias != string.Empty)
                            {
                                dataTable.SetValue(reg.Alias, row, col);
                                dataTable.SetValue(reg.DecodeToString(), row, col + 1);
                            }
                            row++;
                        }
                        row = DtRowConfigMiscStart;
                        if (module.GetRegister(BlockId.Config, RegisterId.Misc, out register))
                        {
                            foreach (Decode2 bit2 in register.Bits2)
                            {
                                if (!string.IsNullOrEmpty(bit2.ValueLo) || !string.IsNullOrEmpty(bit2.ValueHi))
                                {
                                    dataTable.SetValue(string.Format("{0}.{1}", register.Alias, bit2.Function), row, col);
                                    if ((Convert.ToUInt32(register.ToString()) & Convert.ToUInt32(bit2.Id)) == 0)
                                    {
                                        dataTable.SetValue(string.Format("{0}", bit2.ValueLo), row, col + 1);
                                    }
                                    else
                                    {
                                        dataTable.SetValue(string.Format("{0}", bit2.ValueHi), row, col + 1);
                                    }
                                }
                                ++row;
                            }
                        }
                    }
                }
            }

            return dataTable;
        }

        /**
         * RestoreDataTable restores UI configuration from file (like Excel) to Controls tab
         * - config controls are found by tag and register names and updated
         * - config controls are populated with the configuration values
         */
        public void RestoreDataTable(Array dt)
        {
            int row = dt.GetLowerBound(0) - 1; // inc, subtract one for row zero
            int col = dt.GetLowerBound(1) - 1; // inc, subtract one for column zero

            int row0 = DtRowStart + row;
            int col0 = DtColumnStart + col;

            int row1 = DtRowBpTag + row;
            int col1 = DtColumnStart + col;

            string name = Convert.ToString(dt.GetValue(row0, col0));
            if (name != _form.MyProductName)
            {
                ValidationException(
                    "Open Validation Failure",
                    $"Incorrect product name: {name}\nRow: {row0}, Column: {col0}"
                );
                return;
            }

            for (byte modId = 0; modId < 16; modId++)
            {
                col0 = (modId * 2) + 1 + col;
                row0 = DtRowChanHeader + row;

                name = Convert.ToString(dt.GetValue(row0, col0));
                if (name != string.Format("Channel {0}", modId + 1))
                {
                    ValidationException(
                        "Open Validation Failure",
                        $"Incorrect channel name: {name}\nRow: {row0}, Column: {col0}"
                    );
                    return;
                }

                row0 = DtRowConfigModuleType + row;

                /* check for override that can be edited - or not */
                name = Convert.ToString(dt.GetValue(row0, col0 + 1));
                if (!string.IsNullOrEmpty(name) &&
                    name != "unconfig" &&
                    Array.IndexOf(
                        Util.GetModuleTypesFromBase(
                            Convert.ToString(dt.GetValue(DtRowConfigBaseType, col0 + 1))
                        ),
                        name) == -1)
                {
                    ValidationException(
                        "Open Validation Failure",
                        $"Incorrect ModuleType for base: {name}\nRow: {row0}, Column: {col0}"
                    );
                    return;
                }
            }

            /* after validation is complete, update model */
            Modules.Clear();

            for (byte modId = 0; modId < 16; modId++)
            {
                row0 = DtRowConfigStart + row;
                col0 = (modId * 2) + 1 + col;
                name = Convert.ToString(dt.GetValue(row0, col0 + 1));
                if (!string.IsNullOrEmpty(name))
                {
                    ModuleType modType = Util.MapModuleNameToModuleType(name);
                    Module module = new Module(modId, modType, _form.ModuleComponents);
                    Modules.Add(module);

                    ValidateUpdateRegister(dt, module, BlockId.BackplaneTag, RegisterId.Tag, row1, col1);
                    ValidateUpdateRegister(dt, module, BlockId.ChannelTag, RegisterId.Tag, (DtRowChanTag + row), col0);

                    if (module.GetBlock(BlockId.Config, out Block block))
                    {
                        foreach (Register reg in block.registers.Values)
                        {
                            if (reg.Id != RegisterId.Misc)
                            {
                                // Validate all control Id registers
                                ValidateUpdateRegister(dt, module, BlockId.Config, reg.Id, row0, col0);
                            }
                            row0++;
                        }
                        row0 = DtRowConfigMiscStart + row;
                        if (module.GetRegister(BlockId.Config, RegisterId.Misc, out Register miscReg))
                        {
                            UInt32 value = 0;
                            foreach (Decode2 bit2 in miscReg.Bits2)
                            {
                                if (!string.IsNullOrEmpty(bit2.ValueHi) &&
                                    Convert.ToString(dt.GetValue(row0, col0 + 1)) == bit2.ValueHi)
                                {
                                    value |= Convert.ToUInt32(bit2.Id);
                                }
                                ++row0;
                            }
                            dt.SetValue(miscReg.Alias, DtRowConfigMiscPseudo, col0);
                            dt.SetValue(value.ToString(), DtRowConfigMiscPseudo, col0 + 1);
                            ValidateUpdateRegister(dt, module, BlockId.Config, miscReg.Id, DtRowConfigMiscPseudo, col0);
                        }
                    }

                    module.ClearValueChanged();
                }                
            }
            _form.ResetView();
        }

        /**
         * ValidateUpdateRegister checks the Dictionary and Enum references for validity
         * - DecodeEnum and DecodeHex6 types are customizable and may have typo errors
         * - sets corresponding register if the val is valid
         * - false return if val is invalid
         */
        private bool ValidateUpdateRegister(Array dt, Module module, BlockId blockId, RegisterId registerId, int row, int column)
        {
            bool ok = false;

            string name = Convert.ToString(dt.GetValue(row, column));
            string val = Convert.ToString(dt.GetValue(row, column + 1));

            if (!module.GetRegister(blockId, registerId, out Register register))
            {
                ValidationException(
                    "File Open Validation Failure",
                    $"Register not found {module.Type}.{blockId}.{registerId}"
                );
                return false;
            }

            if (!string.IsNullOrEmpty(name))
            {
                if (!string.IsNullOrEmpty(val) || register.Units == UnitType.None)
                {
                    if (register.Validate(val))
                    {
                        register.UpdateFromString(val, true, true);
                        ok = true;
                    }
                }
                if (!ok)
                {
                    ValidationException(
                        "File Open Validation Failure",
                        $"Incorrect config value for {name}: {val}\nRow: {row}, Column: {column + 1}"
                    );
                }
            }

            return ok;
        }

        /**
         * FileSaveExcel saves UI configuration as an Excel file
         * - save includes all basic Excel workbook/sheet management
         */
        private void FileSaveExcel()
        {
            int row = DtRowStart;
            Array dataTable = CreateDataTable();

            _xlApp.DisplayAlerts = false;
            _xlApp.Visible = false;

            _xlWorkBooks = _xlApp.Workbooks;
            _xlWorkBook = _xlWorkBooks.Add(System.Reflection.Missing.Value);
            _xlSheets = _xlWorkBook.Sheets;

            _xlWorkSheet = (Excel.Worksheet)_xlSheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            _xlWorkSheet.Name = _form.MyProductName;

            _xlRange = _xlWorkSheet.Cells[DtRowStart, DtColumnStart];
            _xlRange = _xlRange.Resize[DtRows, DtColumns];
            _xlRange.NumberFormat = "@"; // force CSV file values into the "Text" category
            _xlRange.Value2 = dataTable;

            _xlWorkSheet.Cells[DtRowProductName, DtColumnStart].Font.Size = 18;

            _xlWorkSheet.Cells[DtRowChanHeader, DtColumnStart].EntireRow.Font.Size = 16;
            for (byte modId = 0; modId < 16; modId++)
            {
                row = (modId * 2) + DtColumnStart;
                _xlWorkSheet.Cells[DtRowStart, row].ColumnWidth = 18;
                _xlWorkSheet.Cells[DtRowStart, row].EntireColumn.Font.Bold = true;
                _xlWorkSheet.Cells[DtRowStart, row].EntireColumn.Font.Size = 18;

                _xlWorkSheet.Cells[DtRowStart, row + 1].ColumnWidth = 12;
            }
            _xlWorkBook.SaveAs(_fileCurrent, Excel.XlFileFormat.xlOpenXMLWorkbook, Type.Missing, Type.Missing, Type.Missing,
            Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
        }

        /**
         * FileOpenExcel restores UI configuration from the product's sheet of an Excel file
         * - reads the same dataTable range that FileSaveExcel writes
         */
        private void FileOpenExcel()
        {
            _xlApp.DisplayAlerts = false;
            _xlApp.Visible = false;

            _xlWorkBooks = _xlApp.Workbooks;
            _xlWorkBook = _xlWorkBooks.Open(_fileCurrent);
            _xlSheets = _xlWorkBook.Sheets;
            _xlWorkSheet = (Excel.Worksheet)_xlSheets[_form.MyProductName];

            _xlRange = _xlWorkSheet.Cells[DtRowStart, DtColumnStart];
            _xlRange = _xlRange.Resize[DtRows, DtColumns];
            RestoreDataTable((Array)_xlRange.Value2);
        }

        /**
         * FileOpenCsv restores UI configuration from Csv file
         * - generates the dataTable and sets it directly (no LayoutPanel interaction)
         * - exceptions in StreamReader are file IO and corruption
         */
        private void FileOpenCsv()
        {
            Array dataTable = CreateDataTableInst();
            string row;
            string[] columns = new string[DtColumns];
            int rowIndex = DtRowStart;

            using (StreamReader objReader = new System.IO.StreamReader(_fileCurrent))
            {
                try
                {
                    while ((row = objReader.ReadLine()) != null && rowIndex <= DtRows)
                    {
                        // A value holding a comma or a quote is saved in quotes
                        columns = new Microsoft.VisualBasic.FileIO.TextFieldParser(new StringReader(row)) { Delimiters = new[] { "," }, TrimWhiteSpace = false }.ReadFields();
                        for (int colIndex = DtColumnStart; colIndex <= DtColumns; colIndex++)
                        {
                            int fieldIndex = colIndex - 1;
                            if (columns[fieldIndex] == string.Empty)
                            {
                                dataTable.SetValue(null, rowIndex, colIndex);  
                            } 
                            else
                            {
                                dataTable.SetValue(columns[fieldIndex], rowIndex, colIndex);
                            }                        
                        }
                        rowIndex++;
                    }
                }
                catch
                {
                    dataTable = null;
                    ValidationException("File Open Validation Failure", $"Incorrect file format row {rowIndex}");
                }
            }

            if (dataTable != null)
            {
                RestoreDataTable(dataTable);
            }            
        }

        /**
         * FileSaveCsv saves UI configuration to an unformatted Csv file
         * - StreamWriter file exceptions are file IO and corruption
         */
        private void FileSaveCsv()
        {
            string strValue;
            StringBuilder strBldr = new StringBuilder();
            strBldr.Capacity = DtColumns * 2;

            Array dataTable = CreateDataTable();
            using (StreamWriter objWriter = new StreamWriter(_fileCurrent))
            {
                for (int rowIndex = DtRowStart; rowIndex <= DtRows; rowIndex++)
                {
                    strBldr.Clear();
                    for (int colIndex = DtColumnStart; colIndex <= DtColumns; colIndex++)
                    {
                        strValue = Convert.ToString(dataTable.GetValue(rowIndex, colIndex));
                        if (string.IsNullOrEmpty(strValue))
                        {
                            strBldr.Append(",");
                        }
                        else if (strValue.IndexOfAny(new[] { ',', '"' }) >= 0)
                        {
                            strBldr.Append("\"" + strValue.Replace("\"", "\"\"") + "\",");
                        }
                        else
                        {
                            strBldr.Append(strValue + ",");
                        }
                    }
                    objWriter.WriteLine(strBldr.ToString());
                }
            }
        }

        /**
         * GetFilename helper to set the user selected file name
         */
        private DialogResult GetFilename(FileDialog fileDialog)
        {
            fileDialog.RestoreDirectory = true;
            DialogResult result = fileDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                _fileCurrent = fileDialog.FileName;
            }
            return result;
        }

        /**
         * FileException is a message helper for unexpected exceptions (corruption or permissions or such)
         */
        private void FileException(string caption, string text)
        {
            _form.MessageBoxExclamation(caption, $"{text}:\n{_fileCurrent}");
            _fileCurrent = string.Empty;
        }

        /**
         * ValidationException is a message helper for incorrect data in file (Open with validation of control values)
         */
        private void ValidationException(string caption, string text)
        {
            _form.MessageBoxExclamation(caption, $"{text}:\n{_fileCurrent}");
            _fileCurrent = string.Empty;
        }

        /**
         * FileCleanup handles Excel file references to really invoke the cleanup
         * - there could be multiple references that must be handled
         * - this cleanup is critical for showing "no file in use"
         * - Please do not edit unless you understand impact!
         */
        private void FileCleanup()
        {
            //Cleanup
            if (_xlRange != null)
            {
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(_xlRange);
                _xlRange = null;
            }
            if (_xlWorkSheet != null)
            {
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(_xlWorkSheet);
                _xlWorkSheet = null;
            }

            if (_xlSheets != null)
            {
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(_xlSheets);
                _xlSheets = null;
            }

            if (_xlWorkBook != null)
            {
                _xlWorkBook.Close(Type.Missing, Type.Missing, Type.Missing);
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(_xlWorkBook);
                _xlWorkBook = null;
            }

            if (_xlWorkBooks != null)
            {
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(_xlWorkBooks);
                _xlWorkBooks = null;
            }

            if (_xlApp != null)
            {
                _xlApp.Application.Quit();
                _xlApp.Quit(); //Application quits
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(_xlApp);
                _xlApp = null;
            }

            // force final cleanup!
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
