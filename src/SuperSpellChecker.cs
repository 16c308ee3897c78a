using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace SuperSpellCheckerLibrary
{
    /// <summary>
    /// Component that lets a form run spell checking or a thesaurus on its focused text control by
    /// key press, or runs either on demand through its methods, always with the language currently
    /// set on its properties.
    /// </summary>
    public class SuperSpellChecker:Component
    {
        private Form frm;
        
        private SpellCheck m_SpellChecker;
        private SPELLCHECKER_AVAILABLE_LANG m_SpellChecker_Lang;

        private Keys m_SpellCheckerActionKey;

        private Thesaurus m_Thesaurus;
        private THESAURUS_AVAILABLE_LANG m_Thesaurus_Lang;

        private Keys m_ThesaurusActionKey;

        public SuperSpellChecker()
        {
            // Defaults: F5 starts the spell checker and F4 the thesaurus.
            m_SpellCheckerActionKey = Keys.F5;
            m_ThesaurusActionKey = Keys.F4;
            m_SpellChecker = new SpellCheck();
            m_Thesaurus = new Thesaurus();
        }

        [Browsable(false)]
        public Form Form
        {
            get 
            {
                try
                {
                    // If the component has no site, Site is null, the exception is swallowed by
                    // the empty catch, and the stored form is returned unchanged.
                    if (this.Site.DesignMode)
                    {
                        IDesignerHost host = (IDesignerHost)this.GetService(typeof(IDesignerHost));
                        if (host != null)
                        {
                            object form = host.RootComponent;
                            if (form != null)
                            {
                                // Assigning through the setter rather than the field hooks the
                                // designer's root form, so the key handler is attached at design
                                // time too.
                                Form = (Form)form;
                            }
                        }
                    }
                }
                catch
                {
                }
                return frm; 
            }
            set 
            {
                // A null value is ignored, so the previously set form keeps its handler.
                if(value!=null)
                {
                    frm = value;
                    // Removing before adding means assigning the same form again, as the getter
                    // does on every design-time read, never subscribes the handler twice.
                    frm.KeyUp -= new KeyEventHandler(frm_KeyUp);
                    frm.KeyUp += new KeyEventHandler(frm_KeyUp);
                    // KeyPreview makes the form receive KeyUp before the focused control, which
                    // frm_KeyUp relies on.
                    frm.KeyPreview = true;
                }
            }
        }

        public Keys SpellCheckerActionKey
        {
            get { return m_SpellCheckerActionKey; }
            set { m_SpellCheckerActionKey = value; }
        }

        public SPELLCHECKER_AVAILABLE_LANG SpellCheckerLanguage
        {
            get { return m_SpellChecker_Lang; }
            set { m_SpellChecker_Lang = value; }
        }

        public Keys ThesaurusActionKey
        {
            get { return m_ThesaurusActionKey; }
            set { m_ThesaurusActionKey = value; }
        }

        public THESAURUS_AVAILABLE_LANG ThesaurusLanguage
        {
            get { return m_Thesaurus_Lang; }
            set { m_Thesaurus_Lang = value; }
        }

        public void doSpellCheck(Control control)
        {
            // The -1 row and column tell the spell checker there is no grid cell involved.
            m_SpellChecker.doSpellCheck(control,m_SpellChecker_Lang, -1, -1);
        }

        public void doSpellCheck(DataGridView dg, int columnIndex)
        {
            // Hidden rows and the new-row placeholder are skipped. Each checked cell is first made
            // current so it is selected while being checked. A false result ends the loop, so no
            // later rows are checked.
            for (int i = 0; i < dg.Rows.Count; i++)
            {
                if (dg.Rows[i].Visible == true && dg.Rows[i].IsNewRow!=true)
                {
                    dg.CurrentCell = dg[columnIndex, i];

                    if (m_SpellChecker.doSpellCheck(dg, m_SpellChecker_Lang, i, columnIndex) == false)
                        break;
                }
            }
        }

        public void doThesaurus(Control control)
        {
            m_Thesaurus.doThesaurus(control,m_Thesaurus_Lang, -1, -1);
        }

        void frm_KeyUp(object sender, KeyEventArgs e)
        {
            if (frm.ActiveControl == null)
                return;

            Type t = frm.ActiveControl.GetType();

            // The type must be exactly TextBox, not a subclass, or have a name starting with
            // RichTextBox or equal to TextControl. Math.Min keeps Substring from throwing on names
            // shorter than 11 characters; "RichTextBoxEx" matches.
            if (t == typeof(TextBox) ||
                t.Name.Substring(0, Math.Min(11, t.Name.Length)) == "RichTextBox" ||
                t.Name == "TextControl")
            {
                // The spell key is tested first, so if both keys are equal only the spell checker
                // runs.
                if (e.KeyCode == m_SpellCheckerActionKey)
                {
                    m_SpellChecker.doSpellCheck(frm.ActiveControl, m_SpellChecker_Lang, -1, -1);
                }
                else if (e.KeyCode == m_ThesaurusActionKey)
                {
                    m_Thesaurus.doThesaurus(frm.ActiveControl, m_Thesaurus_Lang, -1, -1);
                }
            }
        }

        public string[] getSpellCheckerSuggestions(string wordToVerify)
        {
            return m_SpellChecker.doGetProposalWordList(wordToVerify, m_SpellChecker_Lang);
        }

        public string[] getThesaurusSynonyms(string word)
        {
            List<string> synonymGroups = m_Thesaurus.doGetSynonymGroups(word, m_Thesaurus_Lang);

            List<string> list = new List<string>();

            // Only the first synonym group is used. For example, "big,large,,big" becomes ["big",
            // "large"] after empty and repeated entries are dropped and the rest sorted.
            if (synonymGroups.Count >= 1)
            {
                string[] arr = synonymGroups[0].Split(',');
                foreach (string s in arr)
                {
                    if (s.Length > 0 && !list.Contains(s))
                        list.Add(s);
                }
            }

            list.Sort();


            return list.ToArray();
        }

        public bool isWordSpellingCorrect(string word)
        {
            // A word counts as correct only if the proposal list holds it exactly, compared
            // case-sensitively.
            string[] list = m_SpellChecker.doGetProposalWordList(word, m_SpellChecker_Lang);
            foreach (string s in list)
            {
                if (word == s)
                    return true;
            }

            return false;
        }

        public void setSpellingCorrectMessage(string message)
        {
            m_SpellChecker.setSpellingCorrectMessage(message);
        }

        public void setUserDictionaryFile(string fileName)
        {
            m_SpellChecker.setUserDictionaryFile(fileName);
        }
    }
}
