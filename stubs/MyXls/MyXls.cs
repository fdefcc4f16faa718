// Stand-in for org.in2bits.MyXls (not available here): only the members ExportPrint.Export
// (NickLee.Common.cs) calls. It keeps the sheets in memory and Save() writes a real .xls with NPOI.
// MyXls counts rows and columns from 1 in Cells.Add and MergeArea, and columns from 0 in ColumnInfo.
// The types of XF.Font and Colors.Black are named XlsFont/XlsColor so they do not clash with
// System.Drawing's Font/Color in files that use both namespaces.
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace org.in2bits.MyXls
{
    public enum HorizontalAlignments : byte { Default, Centered }

    public enum VerticalAlignments : byte { Default, Centered }

    public class XlsColor
    {
        internal short Index;
        internal XlsColor(short index) { Index = index; }
    }

    public static class Colors
    {
        public static readonly XlsColor Black = new XlsColor(IndexedColors.Black.Index);
    }

    public class XlsFont
    {
        public string FontName { get; set; }
        /// <summary>Size in 1/20 point.</summary>
        public ushort Height { get; set; } = 0xA0;
        public bool Bold { get; set; }
    }

    /// <summary>A cell format.</summary>
    public class XF
    {
        public XlsFont Font { get; } = new XlsFont();
        public HorizontalAlignments HorizontalAlignment { get; set; }
        public VerticalAlignments VerticalAlignment { get; set; }
        public bool UseBorder { get; set; }
        public ushort TopLineStyle { get; set; }
        public ushort BottomLineStyle { get; set; }
        public ushort LeftLineStyle { get; set; }
        public ushort RightLineStyle { get; set; }
        public XlsColor TopLineColor { get; set; }
        public XlsColor BottomLineColor { get; set; }
        public XlsColor LeftLineColor { get; set; }
        public XlsColor RightLineColor { get; set; }

        internal ICellStyle ToStyle(IWorkbook wb)
        {
            ICellStyle style = wb.CreateCellStyle();
            IFont font = wb.CreateFont();
            if (Font.FontName != null) font.FontName = Font.FontName;
            font.FontHeight = Font.Height;
            font.IsBold = Font.Bold;
            style.SetFont(font);
            if (HorizontalAlignment == HorizontalAlignments.Centered) style.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
            if (VerticalAlignment == VerticalAlignments.Centered) style.VerticalAlignment = NPOI.SS.UserModel.VerticalAlignment.Center;
            if (UseBorder)
            {
                style.BorderTop = (BorderStyle)TopLineStyle;
                style.BorderBottom = (BorderStyle)BottomLineStyle;
                style.BorderLeft = (BorderStyle)LeftLineStyle;
                style.BorderRight = (BorderStyle)RightLineStyle;
                if (TopLineColor != null) style.TopBorderColor = TopLineColor.Index;
                if (BottomLineColor != null) style.BottomBorderColor = BottomLineColor.Index;
                if (LeftLineColor != null) style.LeftBorderColor = LeftLineColor.Index;
                if (RightLineColor != null) style.RightBorderColor = RightLineColor.Index;
            }
            return style;
        }
    }

    public struct MergeArea
    {
        internal int RowMin, RowMax, ColMin, ColMax;
        public MergeArea(int rowMin, int rowMax, int colMin, int colMax)
        {
            RowMin = rowMin; RowMax = rowMax; ColMin = colMin; ColMax = colMax;
        }
    }

    public class ColumnInfo
    {
        /// <summary>
        /// Both arguments are ignored here and column widths reach a sheet only through
        /// AddColumnInfo, while MyXls's ColumnInfo keeps the document and worksheet it is given.
        /// </summary>
        public ColumnInfo(XlsDocument doc, Worksheet worksheet) { }
        public ushort ColumnIndexStart { get; set; }
        public ushort ColumnIndexEnd { get; set; }
        public ushort Width { get; set; }
    }

    public class Cell
    {
        internal int Row, Column;
        internal object Value;
        internal XF Format;
    }

    public class Cells
    {
        internal readonly List<Cell> List = new List<Cell>();

        public Cell Add(int cellRow, int cellColumn, object cellValue, XF xf)
        {
            Cell cell = new Cell { Row = cellRow, Column = cellColumn, Value = cellValue, Format = xf };
            List.Add(cell);
            return cell;
        }
    }

    public class Worksheet
    {
        internal string Name;
        internal readonly List<ColumnInfo> Columns = new List<ColumnInfo>();
        internal readonly List<MergeArea> Merges = new List<MergeArea>();
        public Cells Cells { get; } = new Cells();
        public void AddColumnInfo(ColumnInfo columnInfo) { Columns.Add(columnInfo); }
        public void AddMergeArea(MergeArea mergeArea) { Merges.Add(mergeArea); }
    }

    public class Worksheets : List<Worksheet>
    {
        public Worksheet Add(string name)
        {
            Worksheet sheet = new Worksheet { Name = name };
            base.Add(sheet);
            return sheet;
        }
    }

    public class Workbook
    {
        public Worksheets Worksheets { get; } = new Worksheets();
    }

    public class XlsDocument
    {
        public string FileName { get; set; }
        public Workbook Workbook { get; } = new Workbook();

        public XF NewXF() { return new XF(); }

        public void Save()
        {
            HSSFWorkbook wb = new HSSFWorkbook();
            Dictionary<XF, ICellStyle> styles = new Dictionary<XF, ICellStyle>();
            foreach (Worksheet ws in Workbook.Worksheets)
            {
                ISheet sheet = wb.CreateSheet(ws.Name);
                foreach (ColumnInfo col in ws.Columns)
                    for (int i = col.ColumnIndexStart; i <= col.ColumnIndexEnd; i++) sheet.SetColumnWidth(i, col.Width);
                foreach (MergeArea m in ws.Merges)
                {
                    // Excel refuses merges of fewer than two cells; MyXls drops them quietly.
                    if (m.RowMax < m.RowMin || m.ColMax < m.ColMin || (m.RowMax == m.RowMin && m.ColMax == m.ColMin)) continue;
                    sheet.AddMergedRegion(new CellRangeAddress(m.RowMin - 1, m.RowMax - 1, m.ColMin - 1, m.ColMax - 1));
                }
                foreach (Cell c in ws.Cells.List)
                {
                    IRow row = sheet.GetRow(c.Row - 1) ?? sheet.CreateRow(c.Row - 1);
                    ICell cell = row.GetCell(c.Column - 1) ?? row.CreateCell(c.Column - 1);
                    object v = c.Value;
                    if (v is int || v is long || v is short || v is decimal || v is double || v is float)
                        cell.SetCellValue(System.Convert.ToDouble(v));
                    else if (v is bool)
                        cell.SetCellValue((bool)v);
                    else if (v != null)
                        cell.SetCellValue(v.ToString());
                    if (c.Format != null)
                    {
                        if (!styles.ContainsKey(c.Format)) styles[c.Format] = c.Format.ToStyle(wb);
                        cell.CellStyle = styles[c.Format];
                    }
                }
            }
            using (FileStream fs = new FileStream(FileName, FileMode.Create, FileAccess.Write))
                wb.Write(fs);
        }
    }
}
