/*
 * Shared styling helpers for Telerik RadGridView, meant to be called from a grid's CellFormatting
 * handler with its event args passed straight through. The public fields hold fonts, alignments
 * and colors that callers and the shorter overloads use as defaults. Every header-coloring
 * overload funnels into one full GridHeaderRenklendir. The column helpers look up a named column,
 * cast it to the expected column type, and set its header, format, alignment and width limits.
 * They then style the current data cell only when the event's field name matches. Because this
 * runs on every formatting event, the column settings are reapplied each time a cell is drawn.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;

/// <summary>
///A Telerik kütüphanesini içeren form projelerinde kullanılmak içindir
/// </summary>
class MyTelerikWinforms
{

    #region Genel TelerikGrid Optiyonlar

    /// <summary>
    /// Each instance builds its own Font objects. Font1 is the header font that the shorter
    /// GridHeaderRenklendir overloads pass down.
    /// </summary>
    public System.Drawing.Font Font1 = new System.Drawing.Font("Arial", 8.0F, System.Drawing.FontStyle.Regular);
    public System.Drawing.Font Font1B = new System.Drawing.Font("Arial", 8.0F, System.Drawing.FontStyle.Bold);
    public System.Drawing.Font Font2 = new System.Drawing.Font("Calibri", 8.0F, System.Drawing.FontStyle.Regular);
    public System.Drawing.Font Font3 = new System.Drawing.Font("Arial", 7.0F, System.Drawing.FontStyle.Regular);

    /// <summary>
    /// Short aliases for the ContentAlignment values that callers pass as TextAlignment_ to the
    /// column helpers.
    /// </summary>
    public ContentAlignment MC = ContentAlignment.MiddleCenter;
    public ContentAlignment MR = ContentAlignment.MiddleRight;
    public ContentAlignment ML = ContentAlignment.MiddleLeft;

    /// <summary>
    /// Both background colors are parsed from HTML hex strings once, when the instance is created.
    /// </summary>
    public Color ArkaPlanRengi2 = ColorTranslator.FromHtml("#D9E2FC");
    public Color ArkaPlanRengi = ColorTranslator.FromHtml("#3b3b3d");
    /// <summary>
    /// Transparent doubles as a "leave unchanged" marker. The header helper skips the text color
    /// when it is passed, and the column helpers skip the background fill.
    /// </summary>
    public Color rnkT = Color.Transparent;
    public Color rnkZeytinYesili = Color.OliveDrab;
    public Color rnkBeyaz = Color.White;
    public Color rnkBordo = Color.DarkRed;
    public Color rnkLaci = Color.Navy;
    public Color rnkSiyah = Color.Black;
    public Color rnkKirmizi = Color.Red;
    public Color rnkMavi = Color.Blue;
    public Color rnkAPYesil = Color.Teal;
    public Color rnkIndigo = Color.Indigo;
    public Color rnkKahve = Color.Brown;

    #endregion

    #region GridViewla ilgili özellikler

    /// <summary>
    /// Paints the current cell with one solid color whatever its row or column. The caller decides
    /// when to call it.
    /// </summary>
    public void GridCellElementFormatla(object sender, CellFormattingEventArgs e, Color ArkaRenk, Color YaziRengi)
    {
        e.CellElement.BackColor = ArkaRenk;
        // A single color with DrawFill on and a Solid gradient style makes the element paint
        // ArkaRenk as a flat fill.
        e.CellElement.NumberOfColors = 1;
        e.CellElement.DrawFill = true;
        e.CellElement.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
    }

    /// <summary>
    /// Colors one header column by passing SutunNo as both range ends. It uses rnkT so the theme's
    /// text color stays, Font1, and height 0 so the row height is left alone.
    /// </summary>
    public void GridHeaderRenklendir(CellFormattingEventArgs e, int SutunNo, Color BaslikAPRengi)
    {
        GridHeaderRenklendir(e, SutunNo, SutunNo, BaslikAPRengi, rnkT, Font1, 0);
    }
    public void GridHeaderRenklendir(CellFormattingEventArgs e, int SutunBaslangici, int SutunBitisi, Color BaslikAPRengi)
    {
        GridHeaderRenklendir(e, SutunBaslangici, SutunBitisi, BaslikAPRengi, rnkT, Font1, 0);
    }
    public void GridHeaderRenklendir(CellFormattingEventArgs e, int SutunBaslangici, int SutunBitisi, Color BaslikAPRengi, Color BaslikYaziRengi)
    {
        GridHeaderRenklendir(e, SutunBaslangici, SutunBitisi, BaslikAPRengi, BaslikYaziRengi, Font1, 0);
    }
    public void GridHeaderRenkveFont(CellFormattingEventArgs e, int SutunBaslangici, int SutunBitisi, Color BaslikAPRengi, Color YaziRengi, System.Drawing.Font YaziFontu)
    {
        GridHeaderRenklendir(e, SutunBaslangici, SutunBitisi, BaslikAPRengi, YaziRengi, YaziFontu, 0);
    }

    /// <summary>
    /// Full header overload that the others delegate to. Header cells are recognised by RowIndex ==
    /// -1.
    /// </summary>
    public void GridHeaderRenklendir(CellFormattingEventArgs e, int SutunBaslangici, int SutunBitisi, Color BaslikAPRengi, Color BaslikYaziRengi, System.Drawing.Font YaziFontu, int HeaderHeight)
    {

        // A HeaderHeight of 0 leaves the header row's height as it is. For example, 30 resets it
        // to 30 each time any header cell is formatted.
        if (e.RowIndex == -1 && HeaderHeight != 0)
            e.Row.Height = HeaderHeight;

        int sutunIndex = e.ColumnIndex;

        // The range is inclusive. With SutunBaslangici 2 and SutunBitisi 4, header cells in
        // columns 2, 3 and 4 are colored and all others keep their look.
        if (sutunIndex >= SutunBaslangici && sutunIndex <= SutunBitisi && e.RowIndex == -1)
        {
            if (BaslikYaziRengi != Color.Transparent)
                e.CellElement.ForeColor = BaslikYaziRengi;

            e.CellElement.BackColor = BaslikAPRengi;
            e.CellElement.NumberOfColors = 1;
            e.CellElement.DrawFill = true;
        }

        // The font is applied to every header cell, even outside the column range. So all headers
        // get YaziFontu, which is Font1 through the shorter overloads.
        if (e.RowIndex == -1)
            e.CellElement.Font = YaziFontu;
    }

    /// <summary>
    /// With a single color, even rows get Color.Transparent.
    /// </summary>
    public void GridiZebraYap(object sender, CellFormattingEventArgs e, Color ZebraRengi)
    {
        GridiZebraYap(sender, e, ZebraRengi, Color.Transparent);
    }
    public void GridiZebraYap(object sender, CellFormattingEventArgs e, Color ZebraRengi1, Color ZebraRengi2)
    {
        // The header row (-1) is skipped so striping touches only data rows.
        if (e.RowIndex != -1)
        {
            // Odd row indexes take ZebraRengi1 and even ones ZebraRengi2. For example, rows 1 and
            // 3 get the first color and rows 0 and 2 the second.
            if (TekSayiMi(e.RowIndex))
            {
                e.CellElement.BackColor = ZebraRengi1;
                e.CellElement.NumberOfColors = 1;
                e.CellElement.DrawFill = true;
                e.CellElement.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
            }
            else
            {
                e.CellElement.BackColor = ZebraRengi2;
                e.CellElement.NumberOfColors = 1;
                e.CellElement.DrawFill = true;
                e.CellElement.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
            }
        }
    }

    /// <summary>
    /// Styles a command column. The lookup uses SutunAdi as the column name, while cell styling
    /// depends on the event's field name, so both must use the same string for the cell part to
    /// apply.
    /// </summary>
    public void GridCBCellFormatla(RadGridView RGV, string eColumnFieldName, string SutunAdi, int genislik, string SutunBasligi, string FormatString_, System.Drawing.ContentAlignment TextAlignment_, CellFormattingEventArgs e, Color YaziRengi, Color ArkaPlanRengi, System.Drawing.Font YaziFontu, bool WrapText_)
    {
        // The as cast yields null when the column is of another type, and then the column setup is
        // skipped entirely.
        GridViewCommandColumn CommandColumn = RGV.Columns[SutunAdi] as GridViewCommandColumn;
        if (CommandColumn != null)
        {
            if (!string.IsNullOrEmpty(SutunBasligi))
                CommandColumn.HeaderText = SutunBasligi;

            if (!string.IsNullOrEmpty(FormatString_))
                CommandColumn.FormatString = FormatString_;

            CommandColumn.TextAlignment = TextAlignment_;
            CommandColumn.WrapText = WrapText_;
            CommandColumn.AllowResize = false;
            // Width is pinned to a narrow band. With genislik 100, MaxWidth is 100 and MinWidth is
            // 97. At 10 or less, MinWidth is not touched.
            CommandColumn.MaxWidth = genislik;
            if (genislik > 10)
                CommandColumn.MinWidth = genislik - 3;
        }

        if (eColumnFieldName == SutunAdi)
        {
            if (e.RowIndex != -1)
            {
                e.CellElement.Font = YaziFontu;
                e.CellElement.ForeColor = YaziRengi;
                // This helper sets the width here, on the event's column, only while formatting a
                // data cell of the matched column. The other column helpers set Width during
                // column setup instead.
                e.Column.Width = genislik;

                if (ArkaPlanRengi != Color.Transparent)
                {
                    e.CellElement.BackColor = ArkaPlanRengi;
                    e.CellElement.NumberOfColors = 1;
                    e.CellElement.DrawFill = true;
                }
            }
        }
    }

    /// <summary>
    /// The short decimal overload makes the column read-only by default.
    /// </summary>
    public void GridDecCellFormatla(RadGridView RGV, string eColumnFieldName, string SutunAdi, int genislik, string SutunBasligi, string FormatString_, System.Drawing.ContentAlignment TextAlignment_, CellFormattingEventArgs e, Color YaziRengi, Color ArkaPlanRengi, System.Drawing.Font YaziFontu, bool WrapText_)
    {
        GridDecCellFormatla(RGV, eColumnFieldName, SutunAdi, genislik, SutunBasligi, FormatString_, TextAlignment_, e, YaziRengi, ArkaPlanRengi, YaziFontu, WrapText_, true);
    }

    public void GridDecCellFormatla(RadGridView RGV, string eColumnFieldName, string SutunAdi, int genislik, string SutunBasligi, string FormatString_, ContentAlignment TextAlignment_, CellFormattingEventArgs e, Color YaziRengi, Color ArkaPlanRengi, System.Drawing.Font YaziFontu, bool WrapText_, bool ReadOnly_)
    {
        GridViewDecimalColumn Column_ = RGV.Columns[SutunAdi] as GridViewDecimalColumn;


        if (Column_ != null)
        {
            Column_.Width = genislik;
            if (!string.IsNullOrEmpty(SutunBasligi))
                Column_.HeaderText = SutunBasligi;
            // DecimalPlaces is always forced to 3. A non-empty FormatString is set alongside it
            // and is not replaced by the default.
            Column_.DecimalPlaces = 3;
            if (!string.IsNullOrEmpty(FormatString_))
                Column_.FormatString = FormatString_;

            // Hides the spin buttons of the numeric editor.
            Column_.ShowUpDownButtons = false;
            Column_.TextAlignment = TextAlignment_;
            Column_.WrapText = WrapText_;
            Column_.ReadOnly = ReadOnly_;
            Column_.AllowResize = false;
            Column_.MaxWidth = genislik;
            if (genislik > 10)
                Column_.MinWidth = genislik - 3;
        }

        // Font, text color and optional background go only on data cells of the matched column.
        // Header cells of that column are left to the header helpers.
        if (eColumnFieldName == SutunAdi)
        {
            if (e.RowIndex != -1)
            {
                e.CellElement.Font = YaziFontu;
                e.CellElement.ForeColor = YaziRengi;

                if (ArkaPlanRengi != Color.Transparent)
                {
                    e.CellElement.BackColor = ArkaPlanRengi;
                    e.CellElement.NumberOfColors = 1;
                    e.CellElement.DrawFill = true;
                }
            }
        }
    }

    /// <summary>
    /// Unlike the decimal and text box short overloads, the date overload defaults ReadOnly to
    /// false, so these columns stay editable.
    /// </summary>
    public void GridDTCellFormatla(RadGridView RGV, string eColumnFieldName, string SutunAdi, int genislik, string SutunBasligi, string FormatString_, System.Drawing.ContentAlignment TextAlignment_, CellFormattingEventArgs e, Color YaziRengi, Color ArkaPlanRengi, System.Drawing.Font YaziFontu, bool WrapText_)
    {
        GridDTCellFormatla(RGV, eColumnFieldName, SutunAdi, genislik, SutunBasligi, FormatString_, TextAlignment_, e, YaziRengi, ArkaPlanRengi, YaziFontu, WrapText_, false);
    }

    public void GridDTCellFormatla(RadGridView RGV, string eColumnFieldName, string SutunAdi, int genislik, string SutunBasligi, string FormatString_, ContentAlignment TextAlignment_, CellFormattingEventArgs e, Color YaziRengi, Color ArkaPlanRengi, System.Drawing.Font YaziFontu, bool WrapText_, bool ReadOnly_)
    {
        GridViewDateTimeColumn Column_ = RGV.Columns[SutunAdi] as GridViewDateTimeColumn;


        // This setup does not change AllowResize, so whether the user can resize the column
        // depends on the grid's own settings.
        if (Column_ != null)
        {
            Column_.Width = genislik;
            if (!string.IsNullOrEmpty(SutunBasligi))
                Column_.HeaderText = SutunBasligi;
            if (!string.IsNullOrEmpty(FormatString_))
                Column_.FormatString = FormatString_;

            Column_.TextAlignment = TextAlignment_;
            Column_.WrapText = WrapText_;
            Column_.ReadOnly = ReadOnly_;
            Column_.MaxWidth = genislik;
            if (genislik > 10)
                Column_.MinWidth = genislik - 3;
        }

        if (eColumnFieldName == SutunAdi)
        {
            if (e.RowIndex != -1)
            {
                e.CellElement.Font = YaziFontu;
                e.CellElement.ForeColor = YaziRengi;

                if (ArkaPlanRengi != Color.Transparent)
                {
                    e.CellElement.BackColor = ArkaPlanRengi;
                    e.CellElement.NumberOfColors = 1;
                    e.CellElement.DrawFill = true;
                }
            }
        }
    }

    /// <summary>
    /// The short text box overload defaults ReadOnly to true.
    /// </summary>
    public void GridTBCellFormatla(RadGridView RGV, string eColumnFieldName, string SutunAdi, int genislik, string SutunBasligi, string FormatString_, ContentAlignment TextAlignment_, CellFormattingEventArgs e, Color YaziRengi, Color ArkaPlanRengi, System.Drawing.Font YaziFontu, bool WrapText_)
    {
        GridTBCellFormatla(RGV, eColumnFieldName, SutunAdi, genislik, SutunBasligi, FormatString_, TextAlignment_, e, YaziRengi, ArkaPlanRengi, YaziFontu, WrapText_, true);
    }
    public void GridTBCellFormatla(RadGridView RGV, string eColumnFieldName, string SutunAdi, int genislik, string SutunBasligi, string FormatString_, ContentAlignment TextAlignment_, CellFormattingEventArgs e, Color YaziRengi, Color ArkaPlanRengi, System.Drawing.Font YaziFontu, bool WrapText_, bool ReadOnly_)
    {
        GridViewTextBoxColumn Column_ = RGV.Columns[SutunAdi] as GridViewTextBoxColumn;

        if (Column_ != null)
        {
            Column_.Width = genislik;
            if (!string.IsNullOrEmpty(SutunBasligi))
                Column_.HeaderText = SutunBasligi;
            if (!string.IsNullOrEmpty(FormatString_))
                Column_.FormatString = FormatString_;

            Column_.TextAlignment = TextAlignment_;
            Column_.WrapText = WrapText_;
            Column_.MaxWidth = genislik;
            Column_.ReadOnly = ReadOnly_;
            // Uses the same width band as the other helpers: MinWidth is genislik minus 3 only
            // when genislik is above 10.
            if (genislik > 10)
                Column_.MinWidth = genislik - 3;
            Column_.RowSpan = 500;
        }

        if (eColumnFieldName == SutunAdi)
        {
            if (e.RowIndex != -1)
            {
                e.CellElement.Font = YaziFontu;
                e.CellElement.ForeColor = YaziRengi;

                if (ArkaPlanRengi != Color.Transparent)
                {
                    e.CellElement.BackColor = ArkaPlanRengi;
                    e.CellElement.NumberOfColors = 1;
                    e.CellElement.DrawFill = true;
                }
            }
        }
    }
    /// <summary>
    /// Parity test used for zebra striping. For example, 7 % 2 is 1, so it returns true, and 4
    /// returns false. A negative odd value gives -1, which is also non-zero, so it counts as odd
    /// too.
    /// </summary>
    public bool TekSayiMi(int value)
    {
        int deger = value % 2;
        if (deger == 0)
            return false;
        else
            return true;
    }
    #endregion
}
