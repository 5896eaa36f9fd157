// Stand-in for DevExpress.Spreadsheet.IWorkbook / Workbook / WorksheetCollection; files are read and written through NPOI.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DevExpress.Spreadsheet
{
    public interface IWorkbook
    {
        WorksheetCollection Worksheets { get; }
        void LoadDocument(string fileName);
        void LoadDocument(string fileName, DocumentFormat format);
        void SaveDocument(string fileName);
        void SaveDocument(string fileName, DocumentFormat format);
        void CreateNewDocument();
    }

    public class Workbook : IWorkbook
    {
        public Workbook() { Worksheets = new WorksheetCollection(this); Worksheets.Add("Sheet1"); }

        public WorksheetCollection Worksheets { get; }
        /// <summary>File the document was loaded from (or last saved to); null for a new document.</summary>
        public string FileName { get; private set; }
        public DocumentFormat Format { get; private set; } = DocumentFormat.Xlsx;
        /// <summary>True once a file was loaded or a new document created.</summary>
        internal bool Opened;
        bool suspended;

        internal event Action SheetsChanged;
        internal event Action<Worksheet> SelectionChanged;
        internal event Action<Cell> CellChanged;
        internal event Action<string, string> ActiveSheetChanged;

        public void LoadDocument(string fileName) => LoadDocument(fileName, FormatOf(fileName));

        /// <summary>
        /// The format is only recorded. NPOI detects xls or xlsx from the file's content, while the
        /// library reads with the given format.
        /// </summary>
        public void LoadDocument(string fileName, DocumentFormat format)
        {
            suspended = true;
            try { using (var stream = File.OpenRead(fileName)) NpoiIO.Load(this, stream); }
            finally { suspended = false; }
            FileName = fileName; Format = format; Opened = true;
            OnSheetsChanged();
        }

        public void SaveDocument(string fileName) => SaveDocument(fileName, FormatOf(fileName));

        public void SaveDocument(string fileName, DocumentFormat format)
        {
            // Every format but Xls is written as xlsx here.
            var bytes = NpoiIO.Save(this, format == DocumentFormat.Xls);
            File.WriteAllBytes(fileName, bytes);
            FileName = fileName; Format = format;
        }

        /// <summary>Saves back to the file the document came from.</summary>
        public void SaveDocument()
        {
            if (FileName == null) throw new InvalidOperationException("the document has no file name");
            SaveDocument(FileName, Format);
        }

        public void CreateNewDocument()
        {
            Worksheets.Reset();
            Worksheets.Add("Sheet1");
            FileName = null; Format = DocumentFormat.Xlsx; Opened = true;
            OnSheetsChanged();
        }

        /// <summary>
        /// Any extension other than .xls, including .csv, counts as xlsx here, while the library
        /// chooses a format for each extension it supports.
        /// </summary>
        static DocumentFormat FormatOf(string fileName) =>
            string.Equals(Path.GetExtension(fileName), ".xls", StringComparison.OrdinalIgnoreCase) ? DocumentFormat.Xls : DocumentFormat.Xlsx;

        internal void OnSheetsChanged() { if (!suspended) SheetsChanged?.Invoke(); }
        internal void OnSelectionChanged(Worksheet sheet) => SelectionChanged?.Invoke(sheet);
        internal void OnCellChanged(Cell cell) { if (!suspended) CellChanged?.Invoke(cell); }
        internal void OnActiveSheetChanged(string oldName, string newName) => ActiveSheetChanged?.Invoke(oldName, newName);
    }

    public class WorksheetCollection : IEnumerable<Worksheet>
    {
        readonly Workbook workbook;
        readonly List<Worksheet> sheets = new List<Worksheet>();
        Worksheet active;

        internal WorksheetCollection(Workbook workbook) { this.workbook = workbook; }

        public int Count => sheets.Count;
        public Worksheet this[int index] => sheets[index];
        public Worksheet this[string name] => sheets.FirstOrDefault(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));

        public Worksheet ActiveWorksheet
        {
            get => active;
            set
            {
                if (value == active) return;
                string old = active?.Name;
                active = value;
                workbook.OnActiveSheetChanged(old, value?.Name);
            }
        }

        public Worksheet Add(string name)
        {
            var sheet = new Worksheet(workbook, name ?? "Sheet" + (sheets.Count + 1));
            sheets.Add(sheet);
            if (active == null) active = sheet;
            workbook.OnSheetsChanged();
            return sheet;
        }

        public int IndexOf(Worksheet sheet) => sheets.IndexOf(sheet);

        internal void Reset() { sheets.Clear(); active = null; }
        internal void SetActive(Worksheet sheet) { active = sheet; }

        public IEnumerator<Worksheet> GetEnumerator() => sheets.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
