// STAND-IN for Telerik UI for WinForms (RadGridView and its column, template and formatting
// types). Telerik is commercial and no registry serves it; this small replacement holds only the
// members that Fonks_Lib and NamazZaman2 call, and does their work on WinForms' own DataGridView.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Data;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls
{
    public enum GradientStyles { Solid }
}

namespace Telerik.WinControls.Data
{
    /// <summary>
    /// Only Count and Max exist here, where Telerik's summary items offer more aggregates, such as
    /// Sum, Min and Avg.
    /// </summary>
    public enum GridAggregateFunction { Count, Max }
}

namespace Telerik.WinControls.UI
{
    public enum GridViewAutoSizeColumnsMode { None, Fill }

    public enum PinnedRowPosition { None, Bottom }

    public class TableViewDefinition { }

    public delegate void CellFormattingEventHandler(object sender, CellFormattingEventArgs e);

    /// <summary>What a ViewCellFormatting handler sets on one cell; RadGridView copies it onto the cell's style.</summary>
    public class GridCellElement
    {
        public Color BackColor = Color.Empty;
        public Color ForeColor = Color.Empty;
        public Font Font;
        public int NumberOfColors;
        public bool DrawFill;
        public GradientStyles GradientStyle;
    }

    public class GridRowInfo
    {
        private readonly DataGridView izgara;
        private readonly int satir;
        internal GridRowInfo(DataGridView izgara, int satir) { this.izgara = izgara; this.satir = satir; }

        public int Height
        {
            get { return satir < 0 ? izgara.ColumnHeadersHeight : izgara.Rows[satir].Height; }
            set
            {
                if (satir < 0) { izgara.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing; izgara.ColumnHeadersHeight = value; }
                else izgara.Rows[satir].Height = value;
            }
        }
    }

    public class CellFormattingEventArgs : EventArgs
    {
        public CellFormattingEventArgs(int rowIndex, int columnIndex, GridViewDataColumn column, GridRowInfo row)
        {
            RowIndex = rowIndex; ColumnIndex = columnIndex; Column = column; Row = row;
            CellElement = new GridCellElement();
        }
        public int RowIndex { get; private set; }
        public int ColumnIndex { get; private set; }
        public GridViewDataColumn Column { get; private set; }
        public GridRowInfo Row { get; private set; }
        public GridCellElement CellElement { get; private set; }
    }

    /// <summary>A bound column; each Telerik setting lands on its DataGridView counterpart, where there is one.</summary>
    public class GridViewDataColumn : DataGridViewTextBoxColumn
    {
        private int maxWidth;

        public string FieldName { get { return DataPropertyName; } set { DataPropertyName = value; } }

        public new int Width
        {
            get { return base.Width; }
            set
            {
                int w = maxWidth > 0 ? Math.Min(value, maxWidth) : value;
                if (base.Width != w) base.Width = w;
                // In Fill mode the widths are shared out in proportion, as the weights say.
                if (w > 0 && FillWeight != w) FillWeight = w;
            }
        }

        public string FormatString
        {
            get { return DefaultCellStyle.Format; }
            set
            {
                // "{0:dd.MM.yyyy}" -> "dd.MM.yyyy"
                string f = value ?? "";
                if (f.StartsWith("{0:") && f.EndsWith("}")) f = f.Substring(3, f.Length - 4);
                if (DefaultCellStyle.Format != f) DefaultCellStyle.Format = f;
            }
        }

        public ContentAlignment TextAlignment
        {
            get { return (ContentAlignment)DefaultCellStyle.Alignment; }
            set { if (DefaultCellStyle.Alignment != (DataGridViewContentAlignment)value) DefaultCellStyle.Alignment = (DataGridViewContentAlignment)value; }
        }

        public bool WrapText
        {
            get { return DefaultCellStyle.WrapMode == DataGridViewTriState.True; }
            set { var m = value ? DataGridViewTriState.True : DataGridViewTriState.False; if (DefaultCellStyle.WrapMode != m) DefaultCellStyle.WrapMode = m; }
        }

        public new bool ReadOnly
        {
            get { return base.ReadOnly; }
            set { if (base.ReadOnly != value) base.ReadOnly = value; }
        }

        public bool AllowResize
        {
            get { return Resizable != DataGridViewTriState.False; }
            set { var r = value ? DataGridViewTriState.True : DataGridViewTriState.False; if (Resizable != r) Resizable = r; }
        }

        public int MaxWidth
        {
            get { return maxWidth; }
            set { maxWidth = value; if (value > 0 && base.Width > value) base.Width = value; }
        }

        public int MinWidth
        {
            get { return MinimumWidth; }
            set { int w = Math.Max(2, value); if (MinimumWidth != w) MinimumWidth = w; }
        }

        /// <summary>No DataGridView counterpart: kept only.</summary>
        public int RowSpan { get; set; }
    }

    public class GridViewTextBoxColumn : GridViewDataColumn { }

    public class GridViewDateTimeColumn : GridViewDataColumn { }

    public class GridViewCommandColumn : GridViewDataColumn { }

    public class GridViewDecimalColumn : GridViewDataColumn
    {
        /// <summary>Telerik's editor settings: the grid has no spin editor, so they are kept only.</summary>
        public int DecimalPlaces { get; set; }
        public bool ShowUpDownButtons { get; set; }
    }

    public class GridViewColumnCollection
    {
        private readonly DataGridView izgara;
        internal GridViewColumnCollection(DataGridView izgara) { this.izgara = izgara; }
        public GridViewDataColumn this[string name] { get { return izgara.Columns[name] as GridViewDataColumn; } }
        public GridViewDataColumn this[int index] { get { return izgara.Columns[index] as GridViewDataColumn; } }
        public int Count { get { return izgara.Columns.Count; } }
    }

    public class GridViewSummaryItem
    {
        public GridViewSummaryItem(string name, string formatString, GridAggregateFunction aggregate)
        {
            Name = name; FormatString = formatString; Aggregate = aggregate;
        }
        public string Name { get; private set; }
        public string FormatString { get; private set; }
        public GridAggregateFunction Aggregate { get; private set; }

        /// <summary>The item's aggregate over the bound rows, in its format.</summary>
        public string Evaluate(DataTable tablo)
        {
            if (tablo == null || !tablo.Columns.Contains(Name)) return "";
            object deger;
            if (Aggregate == GridAggregateFunction.Count)
                deger = tablo.Rows.Count;
            else
                deger = tablo.Rows.Cast<DataRow>().Select(r => r[Name]).Where(v => v != DBNull.Value).OrderByDescending(v => v).FirstOrDefault();
            if (deger == null) return FormatString;
            // A format with no place for the value is its caption.
            if (!FormatString.Contains("{0")) return FormatString + " " + deger;
            return string.Format(FormatString, deger);
        }
    }

    public class GridViewSummaryRowItem : List<GridViewSummaryItem>
    {
        public PinnedRowPosition PinPosition { get; set; }
    }

    public class GridViewTemplate : ISupportInitialize
    {
        private readonly DataGridView izgara;
        internal GridViewTemplate(DataGridView izgara) { this.izgara = izgara; SummaryRowsBottom = new GridViewSummaryRowCollection(); }

        public bool AllowAddNewRow { get { return izgara.AllowUserToAddRows; } set { izgara.AllowUserToAddRows = value; } }
        public bool ShowRowHeaderColumn { get { return izgara.RowHeadersVisible; } set { izgara.RowHeadersVisible = value; } }
        public GridViewAutoSizeColumnsMode AutoSizeColumnsMode
        {
            get { return izgara.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill ? GridViewAutoSizeColumnsMode.Fill : GridViewAutoSizeColumnsMode.None; }
            set { izgara.AutoSizeColumnsMode = value == GridViewAutoSizeColumnsMode.Fill ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None; }
        }
        /// <summary>Grouping has no DataGridView counterpart: kept only.</summary>
        public bool EnableGrouping { get; set; }
        public bool AutoExpandGroups { get; set; }
        public TableViewDefinition ViewDefinition { get; set; }
        public GridViewSummaryRowCollection SummaryRowsBottom { get; private set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class GridViewInfo
    {
        private readonly GridViewTemplate sablon;
        internal GridViewInfo(GridViewTemplate sablon) { this.sablon = sablon; }
        public IList<GridViewSummaryRowItem> SummaryRows { get { return sablon.SummaryRowsBottom; } }
    }

    /// <summary>A DataGridView filling the control, with the summary rows below it.</summary>
    public class RadGridView : Control, ISupportInitialize
    {
        private readonly DataGridView izgara = new DataGridView();
        private readonly SummaryRowElement ozet = new SummaryRowElement();

        public RadGridView()
        {
            izgara.Dock = DockStyle.Fill;
            izgara.AutoGenerateColumns = false;
            izgara.EnableHeadersVisualStyles = false;
            ozet.Dock = DockStyle.Bottom;
            ozet.Visible = false;
            Controls.Add(izgara);
            Controls.Add(ozet);

            MasterTemplate = new GridViewTemplate(izgara);
            MasterView = new GridViewInfo(MasterTemplate);
            Columns = new GridViewColumnCollection(izgara);
            MasterTemplate.SummaryRowsBottom.Degisti += (s, e) => OzetiYenile();

            izgara.CellFormatting += Izgara_CellFormatting;
            izgara.DataBindingComplete += (s, e) => { BasliklariBicimle(); OzetiYenile(); };
            izgara.ColumnWidthChanged += (s, e) => ozet.Invalidate();
            izgara.Scroll += (s, e) => ozet.Invalidate();
        }

        public event CellFormattingEventHandler ViewCellFormatting;

        public GridViewTemplate MasterTemplate { get; private set; }
        public GridViewInfo MasterView { get; private set; }
        public GridViewColumnCollection Columns { get; private set; }
        /// <summary>
        /// Rows gives WinForms' DataGridViewRowCollection, not Telerik's row collection, so only
        /// DataGridView's members are there.
        /// </summary>
        public DataGridViewRowCollection Rows { get { return izgara.Rows; } }

        /// <summary>Columns are made from the DataTable: numbers decimal, DateTime date, the rest text.</summary>
        public object DataSource
        {
            get { return izgara.DataSource; }
            set
            {
                izgara.DataSource = null;
                izgara.Columns.Clear();
                DataTable tablo = value as DataTable;
                if (tablo != null)
                    foreach (DataColumn dc in tablo.Columns)
                    {
                        GridViewDataColumn kolon;
                        if (dc.DataType == typeof(DateTime)) kolon = new GridViewDateTimeColumn();
                        else if (SayiTipiMi(dc.DataType)) kolon = new GridViewDecimalColumn();
                        else kolon = new GridViewTextBoxColumn();
                        kolon.Name = dc.ColumnName;
                        kolon.FieldName = dc.ColumnName;
                        kolon.HeaderText = dc.ColumnName;
                        izgara.Columns.Add(kolon);
                    }
                izgara.DataSource = value;
            }
        }

        public void BeginInit() { ((ISupportInitialize)izgara).BeginInit(); }
        public void EndInit() { ((ISupportInitialize)izgara).EndInit(); }

        private static bool SayiTipiMi(Type t)
        {
            return t == typeof(byte) || t == typeof(short) || t == typeof(int) || t == typeof(long)
                || t == typeof(decimal) || t == typeof(double) || t == typeof(float);
        }

        private CellFormattingEventArgs Bicimle(int satir, int sutun)
        {
            var e = new CellFormattingEventArgs(satir, sutun, izgara.Columns[sutun] as GridViewDataColumn, new GridRowInfo(izgara, satir));
            if (ViewCellFormatting != null) ViewCellFormatting(this, e);
            return e;
        }

        /// <summary>
        /// Only the fill colour (and that only with DrawFill), the text colour and the font are
        /// applied; NumberOfColors and GradientStyle are ignored, where Telerik paints gradient
        /// fills from them.
        /// </summary>
        private static void Uygula(GridCellElement el, DataGridViewCellStyle stil)
        {
            // Transparent or unset keeps what the grid has.
            if (el.DrawFill && el.BackColor != Color.Empty && el.BackColor != Color.Transparent && stil.BackColor != el.BackColor) stil.BackColor = el.BackColor;
            if (el.ForeColor != Color.Empty && el.ForeColor != Color.Transparent && stil.ForeColor != el.ForeColor) stil.ForeColor = el.ForeColor;
            if (el.Font != null && stil.Font != el.Font) stil.Font = el.Font;
        }

        private void Izgara_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            Uygula(Bicimle(e.RowIndex, e.ColumnIndex).CellElement, e.CellStyle);
        }

        private void BasliklariBicimle()
        {
            foreach (DataGridViewColumn kolon in izgara.Columns)
                Uygula(Bicimle(-1, kolon.Index).CellElement, kolon.HeaderCell.Style);
        }

        private void OzetiYenile()
        {
            var satirlar = new List<string[]>();
            foreach (GridViewSummaryRowItem satir in MasterTemplate.SummaryRowsBottom)
                satirlar.Add(satir.Select(o => o.Evaluate(izgara.DataSource as DataTable)).ToArray());
            ozet.Goster(izgara, MasterTemplate.SummaryRowsBottom, satirlar);
        }
    }
}

namespace Telerik.WinControls.UI.Data
{
    using Telerik.WinControls.UI;

    public class GridViewSummaryRowCollection : Collection<GridViewSummaryRowItem>
    {
        internal event EventHandler Degisti;
        protected override void InsertItem(int index, GridViewSummaryRowItem item)
        {
            base.InsertItem(index, item);
            // Only insertions raise Degisti, so removing or clearing rows, or adding items to a
            // summary row already inserted, shows only at the next data binding, where Telerik
            // updates the summary at once.
            if (Degisti != null) Degisti(this, EventArgs.Empty);
        }
    }
}

namespace Telerik.WinControls.Primitives
{
    using Telerik.WinControls.UI;

    /// <summary>Draws the summary rows under the grid, each value under its column; Text holds them all.</summary>
    public class SummaryRowElement : Control
    {
        private DataGridView izgara;
        private IList<GridViewSummaryRowItem> satirlar = new List<GridViewSummaryRowItem>();
        private List<string[]> metinler = new List<string[]>();
        private const int SatirYuksekligi = 20;

        public SummaryRowElement() { DoubleBuffered = true; BackColor = SystemColors.ControlLight; }

        internal void Goster(DataGridView izgara, IList<GridViewSummaryRowItem> satirlar, List<string[]> metinler)
        {
            this.izgara = izgara; this.satirlar = satirlar; this.metinler = metinler;
            Text = string.Join(Environment.NewLine, metinler.Select(m => string.Join("  ", m)));
            // Each summary row is a fixed 20 pixels high, whatever the font.
            Height = SatirYuksekligi * metinler.Count;
            Visible = metinler.Count > 0;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (izgara == null) return;
            for (int s = 0; s < metinler.Count; s++)
            {
                int x = 0;
                for (int i = 0; i < metinler[s].Length; i++)
                {
                    DataGridViewColumn kolon = izgara.Columns[satirlar[s][i].Name];
                    if (kolon == null || !kolon.Visible) continue;
                    // Under its column, or after the previous value where that runs over.
                    x = Math.Max(x, izgara.GetColumnDisplayRectangle(kolon.Index, false).X + 2);
                    TextRenderer.DrawText(e.Graphics, metinler[s][i], Font, new Point(x, s * SatirYuksekligi + 3), Color.Black);
                    x += TextRenderer.MeasureText(metinler[s][i], Font).Width + 8;
                }
            }
        }
    }
}
