using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;


namespace Absolut
{
    /// <summary>
    /// Непредназначеное окошка объекта <see cref="TextBox">TextBox</see> 
    /// для взводе только числовых значением
    /// </summary>
    public partial class NumericTextBox : TextBox
    {
        private System.ComponentModel.IContainer components = null;
        private bool allowSpace;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// обработка нажатия клавиши клавиатуры
        /// </summary>
        /// <param name="e"><see cref="KeyPressEventArgs">KeyPressEventArgs</see></param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            NumberFormatInfo numberFormatInfo = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
            string decimalSeparator = numberFormatInfo.NumberDecimalSeparator;
            string groupSeparator = numberFormatInfo.NumberGroupSeparator;
            string negativeSign = numberFormatInfo.NegativeSign;

            string keyInput = e.KeyChar.ToString();

            if (char.IsDigit(e.KeyChar))
            {
                // цыфра
            }
            else if (keyInput.Equals(decimalSeparator) || keyInput.Equals(groupSeparator)
                 || keyInput.Equals(negativeSign))
            {
                // десятичная точка или запятая
                // или знак отрицательного числа
            }
            else if (e.KeyChar == '\b')
            {
                // backspace
            }

            else if (this.allowSpace && e.KeyChar == ' ')
            {
                // space
            }
            else
            {
                // Marking the key as handled drops the character. Control keys other than
                // backspace are also dropped.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Получить целочиселное число из текста
        /// </summary>
        public int IntValue
        {
            // Text that is empty or unparsable, including text with a decimal part, reads as 0.
            // Group separators and spaces, which the key handler lets through, are accepted.
            get
            {
                try
                {
                    return int.Parse(this.Text.Replace(" ", ""), NumberStyles.Integer | NumberStyles.AllowThousands);
                }
                catch (System.Exception)
                {
                    return 0;
                }
            }
            set
            {
                this.Text = value.ToString();
            }
        }
        /// <summary>
        /// получить вещественное число из текста
        /// </summary>
        public decimal DecimalValue
        {
            // Unlike IntValue, this lets the parse exception through on empty or malformed text.
            get { return decimal.Parse(this.Text); }
        }
        /// <summary>
        /// разрешить ввод пробела
        /// </summary>
        public bool AllowSpace
        {
            get { return allowSpace; }
            set { allowSpace = value; }
        }
     }
}
