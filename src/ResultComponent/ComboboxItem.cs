/*
 * Pairs a display text with a Color; ToString returns the text, which a ComboBox shows.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Absolut.ResultComponent
{
    public class ComboboxItem
    {
        public string Text { get; set; }
        public Color Value { get; set; }
        public override string ToString()
        {
            return Text;
        }
    }
}
