/*
 * Shows the thesaurus lines found for a word and lets the user pick one entry as a replacement.
 * The entries are merged into a single list in the order the lines come, with blanks, repeats and
 * the word itself left out.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace SuperSpellCheckerLibrary
{
    public partial class Synonyms : Form
    {
        public Synonyms(string word, List<string> synonymGroups)
        {
            InitializeComponent();

            this.lblWord.Text = word;

            // Each group is one comma-separated thesaurus line; the first group's entries come first.
            foreach (string group in synonymGroups)
            {
                foreach (string item in group.Split(','))
                {
                    // Without the Contains check, an entry shared by two groups, such as "large"
                    // in two lines for "big", would be listed twice.
                    if (item.Length > 0 && item != word && !this.lstSynonyms.Items.Contains(item))
                    {
                        this.lstSynonyms.Items.Add(item);
                    }
                }
            }
        }

        public string Synonym
        {
            // Gives null while nothing is selected.
            get { return (string)this.lstSynonyms.SelectedItem; }
        }

        /// <summary>
        /// The hidden label is used as a text holder. Its "$" is put in place of the word, as the
        /// thesaurus test expecting "No synonyms were found for \"zorkle\"." shows.
        /// </summary>
        public string s_AuxLabelNoResults
        {
            get { return this.lblAuxNoResults.Text; }
        }

        public string s_AuxLabelNoResultsTitle
        {
            get { return this.lblAuxNoResultsTitle.Text; }
        }

        private void lstSynonyms_SelectedIndexChanged(object sender, EventArgs e)
        {
            // OK starts disabled in the designer and only turns on once an entry is selected.
            this.btOK.Enabled = this.lstSynonyms.SelectedIndex >= 0;
        }
    }
}
