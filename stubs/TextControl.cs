// Stand-in for the third-party rich-text control whose class is named TextControl, which can't be
// had here: a RichTextBox whose Load and Save set and give its RTF (format 8).
using System.Windows.Forms;

namespace Stubs
{
    public class TextControl : RichTextBox
    {
        public void Load(string stringData, int format)
        {
            this.Rtf = stringData;
        }

        public void Save(out string stringData, int format)
        {
            stringData = this.Rtf;
        }
    }
}
