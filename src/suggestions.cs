/*
 * Shows one misspelled word in context in a dialog and applies the user's choice to the control
 * that holds it. The caller passes the control and the word to setTextBeingChecked, which loads
 * the control's content into the read-only preview, finds the word and highlights it.
 * addSuggestedWords then fills the list, and the button handlers change the control's text, RTF or
 * grid cell before closing the form. The two found indices persist between calls, so each search
 * starts past the previous hit, and the ignore list persists for the form's lifetime. The replace
 * handlers use parentControl and word, which only a non-ignored setTextBeingChecked stores.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;


namespace SuperSpellCheckerLibrary
{
    public partial class Suggestions : Form
    {
        /// <summary>
        /// Words added by Ignore All; setTextBeingChecked returns false at once for any word in it.
        /// </summary>
        public ArrayList ignoreList;

        private String word;

        /// <summary>
        /// Set only by Cancel and reset to false by each setTextBeingChecked call that gets past
        /// the ignore list.
        /// </summary>
        public bool cancelSpellChecking;

        private int rowIndex;
        private int columnIndex;

        /// <summary>
        /// Position of the word in rtf (RTF markup or plain text), used to splice the replacement;
        /// -1 when not found.
        /// </summary>
        private int foundRTFIndex;
        /// <summary>
        /// Position of the word in the preview's displayed text, used to splice the plain Text of
        /// other controls.
        /// </summary>
        private int foundTextIndex;

        /// <summary>
        /// Snapshot of the checked content: RTF markup for RichTextBox and TextControl, plain text
        /// for TextBox and grid cells.
        /// </summary>
        private string rtf;

        private Control parentControl;
        private UserDictionary userDictionary;

        /// <summary>
        /// True once the user types in the replacement box; a replace then adds the typed word to
        /// the user dictionary.
        /// </summary>
        private bool wordEdited;

        public Suggestions()
        {
            // Starting empty makes the first index advance in setTextBeingChecked add zero.
            word = "";
            rtf = "";

            this.ignoreList = new ArrayList();

            InitializeComponent();
        }

        /// <summary>
        /// Expose the resource-loaded text of two labels so code outside the form can reuse it.
        /// </summary>
        public string s_lblAuxTextIsOk
        {
            get { return this.lblAuxMsgTextIsOk.Text; }
        }

        public string s_lblAuxVerificationOK
        {
            get { return this.lblSpellCheckDialog.Text; }
        }


        internal void addSuggestedWords(string[] proposedWords)
        {

            this.lstSuggestions.Items.Clear();

            foreach (string item in proposedWords)
            {
                this.lstSuggestions.Items.Add(item);

                // The count is checked after each add, so at most 13 suggestions are listed.
                if (this.lstSuggestions.Items.Count > 12)
                {
                    break;
                }
            }

            if (this.lstSuggestions.Items.Count > 0)
            {
                this.btReplaceAll.Enabled = this.btReplace.Enabled = true;

                // Selecting fires lstSuggestions_SelectedIndexChanged, which copies the suggestion
                // into txtGoodWord.
                this.lstSuggestions.SelectedIndex = 0;
            }
            else
            {
                this.btReplaceAll.Enabled = this.btReplace.Enabled = false;

                this.txtGoodWord.Text = "";
            }

            // Clearing txtGoodWord above fires TextChanged, which sets the flag, so it is cleared
            // again here.
            this.wordEdited = false;
        }


        #region Code

        private void btAdd_Click(object sender, EventArgs e)
        {
            // Adds the word as found, not the replacement text.
            addWordToUserDictionary(this.word);
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.cancelSpellChecking = true;

            this.Close();
        }

        private void btIgnore_Click(object sender, EventArgs e)
        {
            //This word is good..

            this.Close();
        }

        private void btIgnoreAll_Click(object sender, EventArgs e)
        {
            this.ignoreList.Add(this.word);

            this.Close();
        }

        private void btReplace_Click(object sender, EventArgs e)
        {
            #region replacing the word
            String rtfContent = "";
            String goodWord = this.txtGoodWord.Text;
            // The control stored by the last non-ignored setTextBeingChecked call.
            String typeName = this.parentControl.GetType().Name;

            if (typeName == "TextControl")
            {
                // The text is rebuilt as prefix + replacement + rest; e.g. "a teh b", index 2,
                // word "teh" gives "a " + "the" + " b".
                if (foundRTFIndex > 0)
                {
                    // TextControl content is spliced from the RTF cached when the word was found,
                    // not re-read from the control.
                    rtfContent += this.rtf.Substring(0, foundRTFIndex);
                }

                rtfContent += goodWord;

                rtfContent += this.rtf.Substring(foundRTFIndex + this.word.Length);

                TextControlProxy.LoadRTF(parentControl, rtfContent);
            }
            else if (typeName.Substring(0, Math.Min(11, typeName.Length)) == "RichTextBox")
            {
                if (foundRTFIndex > 0)
                {
                    rtfContent += ((RichTextBox)this.parentControl).Rtf.Substring(0, foundRTFIndex);
                }

                rtfContent += goodWord;

                rtfContent += ((RichTextBox)this.parentControl).Rtf.Substring(foundRTFIndex + this.word.Length);

                ((RichTextBox)this.parentControl).Rtf = rtfContent;
            }
            else if (typeName == "DataGridView")
            {
                if (foundRTFIndex > 0)
                {
                    rtfContent += rtf.Substring(0, foundRTFIndex);
                }

                rtfContent += goodWord;

                rtfContent += rtf.Substring(foundRTFIndex + this.word.Length);

                DataGridView dv = (DataGridView)this.parentControl;
                dv[this.columnIndex, this.rowIndex].Value = rtfContent;
            }
            else
            {
                // Any other control, such as a TextBox, is spliced in its plain Text using the
                // displayed-text index.
                if (this.foundTextIndex > 0)
                {
                    rtfContent += this.parentControl.Text.Substring(0, foundTextIndex);
                }

                rtfContent += goodWord;

                rtfContent += this.parentControl.Text.Substring(foundTextIndex + this.word.Length);

                this.parentControl.Text = rtfContent;
            }

            #endregion

            // An edited replacement is added to the user dictionary
            if (wordEdited)
            {
                addWordToUserDictionary(txtGoodWord.Text);
            }

            this.Close();
        }

        private void btReplaceAll_Click(object sender, EventArgs e)
        {
            string goodWord = this.txtGoodWord.Text;
            string rtfContent;
            DataGridView dv;
            string cellValue;

            // Exact type names here, so a type whose name only begins with RichTextBox falls to
            // default and is rewritten through Text.
            switch (this.parentControl.GetType().Name)
            {
                case "TextControl":
                    rtfContent = TextControlProxy.SaveRTF(this.parentControl);

                    // Every whole, case-sensitive occurrence changes, and none in a longer word.
                    rtfContent = wholeWord(this.word).Replace(rtfContent, m => goodWord);

                    TextControlProxy.LoadRTF(parentControl, rtfContent);
                    break;
                case "DataGridView":
                    dv = (DataGridView)this.parentControl;

                    cellValue = dv[this.columnIndex, this.rowIndex].Value.ToString();

                    // A match evaluator inserts goodWord literally, so a "$" in it is not read as
                    // a substitution.
                    cellValue = wholeWord(this.word).Replace(cellValue, m => goodWord);

                    dv[this.columnIndex, this.rowIndex].Value = cellValue;
                    break;
                case "RichTextBox":
                    // Replaced in the RTF, so the formatting stays
                    ((RichTextBox)this.parentControl).Rtf = wholeWord(this.word).Replace(((RichTextBox)this.parentControl).Rtf, m => goodWord);
                    break;
                default:
                    this.parentControl.Text = wholeWord(this.word).Replace(this.parentControl.Text, m => goodWord);
                    break;
            }

            // An edited replacement is added to the user dictionary
            if (wordEdited)
            {
                addWordToUserDictionary(txtGoodWord.Text);
            }

            this.Close();
        }

        /// <summary>
        /// Setting the text fires TextChanged, which marks it edited, so the flag is cleared after.
        /// </summary>
        private void lstSuggestions_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.txtGoodWord.Text = this.lstSuggestions.Text;
            this.wordEdited = false;
        }

        private void addWordToUserDictionary(string wordToAdd)
        {
            this.userDictionary.Add(wordToAdd);
        }

        internal bool setTextBeingChecked(Control c, int columnIndex, int rowIndex, string word,
            int percentageComplete, UserDictionary userDictionary)
        {
            this.columnIndex = columnIndex;
            this.rowIndex = rowIndex;

            this.userDictionary = userDictionary;

            DataGridView dv;
            object value;

            #region loading text into the rich text box

            // A failed previous search restarts at 0; otherwise the search continues past the
            // previous word, e.g. a hit at 10 for "teh" resumes at 13.
            if ((this.foundRTFIndex == -1) || (this.foundTextIndex == -1))
            {
                this.foundRTFIndex = 0;
                this.foundTextIndex = 0;
            }
            else
            {
                this.foundRTFIndex = this.foundRTFIndex + this.word.Length;
                this.foundTextIndex = this.foundTextIndex + this.word.Length;
            }

            // Exact type test; a TextBox subclass goes to the name checks below.
            if (c.GetType() == typeof(System.Windows.Forms.TextBox))
            {
                this.rtf = c.Text;

                // A line break keeps its two chars, so an index in the preview is one in the text.
                this.rtbTextChecked.Text = this.rtf.Replace("\r\n", " \n");

                // The preview text matches the original char for char, so one Find gives both
                // indices.
                this.foundRTFIndex = this.foundTextIndex = this.rtbTextChecked.Find(word, this.foundTextIndex, RichTextBoxFinds.WholeWord | RichTextBoxFinds.MatchCase);
            }
            else
            {
                string typeName = c.GetType().Name;

                if (typeName.Substring(0, Math.Min(11, typeName.Length)) == "RichTextBox")
                {
                    this.rtf = ((RichTextBox)c).Rtf;
                    this.rtbTextChecked.Rtf = ((RichTextBox)c).Rtf;
                    // Mono can leave the selection past the end of the new text, where the
                    // formatting below throws.
                    this.rtbTextChecked.Select(0, 0);

                    // The RTF index comes from a regex over the markup, the text index from Find
                    // over displayed text; the two differ.
                    this.foundRTFIndex = indexOfWord(this.rtbTextChecked.Rtf, word, this.foundRTFIndex);

                    this.foundTextIndex = this.rtbTextChecked.Find(word, this.foundTextIndex, RichTextBoxFinds.WholeWord | RichTextBoxFinds.MatchCase);
                }
                else if (typeName == "TextControl")
                {
                    this.rtf = TextControlProxy.SaveRTF(c);

                    this.rtbTextChecked.Rtf = this.rtf;
                    this.rtbTextChecked.Select(0, 0);

                    // Searches the cached TextControl RTF, which btReplace later splices.
                    this.foundRTFIndex = indexOfWord(this.rtf, word, this.foundRTFIndex);

                    this.foundTextIndex = this.rtbTextChecked.Find(word, this.foundTextIndex, RichTextBoxFinds.WholeWord | RichTextBoxFinds.MatchCase);
                }
                else if (typeName == "DataGridView")
                {
                    dv = (DataGridView)c;
                    value = dv[columnIndex, rowIndex].Value;

                    // A null cell leaves the preview and rtf as they were.
                    if (value != null)
                    {
                        this.rtf = value.ToString();

                        this.rtbTextChecked.Text = this.rtf.Replace("\r\n", " \n");

                        this.foundRTFIndex = this.foundTextIndex = this.rtbTextChecked.Find(word, this.foundTextIndex, RichTextBoxFinds.WholeWord | RichTextBoxFinds.MatchCase);
                    }
                }
                else
                {
                    throw new Exception("Control type not supported.");
                }
            }

            #endregion

            // Returns before parentControl and word are stored, so the form keeps the previous
            // word.
            if (this.ignoreList.Contains(word))
            {
                return false;
            }

            this.cancelSpellChecking = false;

            this.parentControl = c;
            this.word = word;

            // Every "$" in the template label becomes the quoted word.
            this.lblReplaceWith.Text = this.lblAuxReplaceWith.Text.Replace("$", "\"" + word + "\"");
            this.lblProgress.Text = percentageComplete.ToString() + " %";

            // Find leaves the match selected in the preview, so these lines highlight it in place.
            this.rtbTextChecked.SelectionFont = new Font(this.rtbTextChecked.SelectionFont, FontStyle.Bold | FontStyle.Underline);
            this.rtbTextChecked.SelectionColor = Color.Red;
            this.rtbTextChecked.SelectionBackColor = Color.Yellow;

            this.rtbTextChecked.ScrollToCaret();

            // Clears the selection after scrolling so the highlight stays visible.
            this.rtbTextChecked.Select(0, 0);

            // True when the word was located; -1 from the search gives false.
            return foundRTFIndex >= 0;
        }

        /// <summary>
        /// Matches the word whole, as Find does in the displayed text. A backslash counts as part
        /// of a word, so that no RTF control word matches.
        /// </summary>
        private static Regex wholeWord(string word)
        {
            // E.g. for "par" in "\par par" only the second occurrence matches.
            return new Regex(@"(?<![\\\w])" + Regex.Escape(word) + @"(?!\w)");
        }

        /// <summary>
        /// The index of the word, whole, in the RTF markup, or -1.
        /// </summary>
        private static int indexOfWord(string rtf, string word, int startIndex)
        {
            // Lookbehind still sees text before startIndex, so a hit preceded by a word character
            // there is rejected.
            Match match = wholeWord(word).Match(rtf, startIndex);
            return match.Success ? match.Index : -1;
        }

        private void txtGoodWord_TextChanged(object sender, EventArgs e)
        {
            this.wordEdited = true;

            // An empty replacement disables both replace buttons.
            this.btReplace.Enabled = this.btReplaceAll.Enabled = this.txtGoodWord.Text.Length > 0;
        }

        #endregion
    }
}
