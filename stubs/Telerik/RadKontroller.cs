// STAND-IN for Telerik UI for WinForms (the editors and labels that Fonks_Lib fills): each is the
// WinForms control of the same kind, with the members that the callers use.
using System;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadLabel : Label { }

    public class RadTextBox : TextBox { }

    public class RadRadioButton : RadioButton { }

    public class RadMultiColumnComboBox : ComboBox { }

    /// <summary>No barcode is drawn: the control only holds its value.</summary>
    public class RadBarcode : Control
    {
        public string Value { get { return Text; } set { Text = value; } }
    }

    /// <summary>DateTime.MinValue, below what a DateTimePicker takes, shows an empty picker.</summary>
    public class RadDateTimePicker : DateTimePicker
    {
        private bool bos;

        public new DateTime Value
        {
            get { return bos ? DateTime.MinValue : base.Value; }
            set
            {
                bos = value < MinDate;
                if (bos) { Format = DateTimePickerFormat.Custom; CustomFormat = " "; }
                else
                {
                    if (Format == DateTimePickerFormat.Custom && CustomFormat == " ") Format = DateTimePickerFormat.Short;
                    base.Value = value;
                }
            }
        }
    }
}
