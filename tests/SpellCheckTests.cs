/*
 * Runs SuperSpellChecker end to end on forms that are really shown. Answer plays the user: while a
 * check is blocked in a modal dialog, its timer clicks buttons or picks list items. Each test
 * asserts the final text together with Seen, the ordered record of those answers and of any
 * message-box texts. The closing tests check Soundex, Levenshtein and UserDictionary on their own.
 * Tests run one at a time because Answer searches every open form of the application.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Stubs;
using Xunit;

namespace SuperSpellCheckerLibrary.Tests
{
    public class SpellCheckTests
    {
        const string Misspelt = "Ths is a tset";
        const string Mended = "This is a test";
        /// <summary>
        /// A text-field check ends with this box unless setSpellingCorrectMessage gave another
        /// text; a grid check ends without it.
        /// </summary>
        const string ClosingMessage = "The spelling check is complete.";

        static SuperSpellChecker NewChecker(string userDictionaryFile = null)
        {
            SuperSpellChecker checker = new SuperSpellChecker();
            // Each checker gets a fresh empty temp file, so a word added in one test can't make a
            // word correct in another.
            checker.setUserDictionaryFile(userDictionaryFile ?? Path.GetTempFileName());
            return checker;
        }

        /// <summary>
        /// The form is shown but not run. The checker's ShowDialog calls pump messages, and that
        /// pumping is what lets Answer's timer fire.
        /// </summary>
        static Form Show(params Control[] controls)
        {
            Form form = new Form();
            form.Controls.AddRange(controls);
            form.Show();
            return form;
        }

        /// <summary>
        /// Each string becomes one row of a single column, column 0.
        /// </summary>
        static DataGridView NewGrid(params string[] rows)
        {
            DataGridView grid = new DataGridView();
            grid.Columns.Add("Text", "Text");
            foreach (string row in rows)
                grid.Rows.Add(row);
            return grid;
        }

        [Theory]
        [InlineData(typeof(TextBox))]
        [InlineData(typeof(RichTextBox))]
        public void Misspelt_words_of_a_text_field_are_replaced_and_the_check_ends_with_its_message(Type type)
        {
            // "is" and "a" are in the word list and open no dialog. So three answers cover the
            // run: Replace for "Ths", then the item "test" and Replace for "tset".
            Control field = (Control)Activator.CreateInstance(type);
            field.Text = Misspelt;
            using (Form form = Show(field))
            using (Answer answer = new Answer("btReplace", "test", "btReplace"))
            {
                NewChecker().doSpellCheck(field);

                // A RichTextBox can end its text with a newline, so it is trimmed before
                // comparing.
                Assert.Equal(Mended, field.Text.TrimEnd('\n'));
                Assert.Equal(new[] { "btReplace", "test", "btReplace", ClosingMessage }, answer.Seen);
            }
        }

        [Theory]
        [InlineData(typeof(RichTextBox), "btReplace")]
        [InlineData(typeof(RichTextBox), "btReplaceAll")]
        [InlineData(typeof(TextControl), "btReplace")]
        [InlineData(typeof(TextControl), "btReplaceAll")]
        public void A_rich_field_has_only_the_misspelt_word_replaced_and_keeps_its_formatting(Type type, string button)
        {
            // TextControl derives from RichTextBox, so both kinds share this cast and the
            // formatting checks.
            RichTextBox field = (RichTextBox)Activator.CreateInstance(type);
            // Only the second word is misspelt. A plain substring replace of "hous" would also
            // turn the first word into "housee", which the expected text rules out for Replace All
            // too.
            field.Text = "A house, a hous";
            using (Form form = Show(field))
            using (Answer answer = new Answer("house", button))
            {
                // Bolds the first "house", characters 2 to 6, so the assertion can see whether the
                // replace rewrote the text around it.
                field.Select(2, 5);
                field.SelectionFont = new Font(field.Font, FontStyle.Bold);

                NewChecker().doSpellCheck(field);

                Assert.Equal("A house, a house", field.Text.TrimEnd('\n'));
                field.Select(2, 5);
                Assert.True(field.SelectionFont.Bold);
            }
        }

        [Fact]
        public void Misspelt_words_of_a_TextControl_are_replaced_in_its_rtf()
        {
            TextControl field = new TextControl { Text = Misspelt };
            using (Form form = Show(field))
            using (Answer answer = new Answer("btReplace", "test", "btReplace"))
            {
                NewChecker().doSpellCheck(field);

                string rtf;
                // Format 8 gives the RTF. Plain ASCII words appear in it literally, so Contains
                // finds the mended sentence.
                field.Save(out rtf, 8);
                Assert.Contains(Mended, rtf);
            }
        }

        [Fact]
        public void A_grid_column_is_checked_row_by_row_without_a_closing_message()
        {
            // Row 0: "a" passes and "tset" is answered with "test" and Replace. Row 1: "Ths" is
            // answered with Replace. Three answers and no closing message are expected.
            DataGridView grid = NewGrid("a tset", "Ths one");
            using (Form form = Show(grid))
            using (Answer answer = new Answer("test", "btReplace", "btReplace"))
            {
                NewChecker().doSpellCheck(grid, 0);

                // The grid indexer takes the column first and then the row.
                Assert.Equal("a test", grid[0, 0].Value);
                Assert.Equal("This one", grid[0, 1].Value);
                Assert.Equal(new[] { "test", "btReplace", "btReplace" }, answer.Seen);
            }
        }

        [Fact]
        public void Cancel_stops_the_rows_left()
        {
            // Once its steps run out, Answer cancels every further dialog. So a second dialog here
            // would add a second "btCancel" to Seen, and the second row would stay "tset" either
            // way.
            DataGridView grid = NewGrid("tset", "tset");
            using (Form form = Show(grid))
            using (Answer answer = new Answer("btCancel"))
            {
                NewChecker().doSpellCheck(grid, 0);

                Assert.Equal(new[] { "btCancel" }, answer.Seen);
                Assert.Equal("tset", grid[0, 1].Value);
            }
        }

        [Fact]
        public void Add_writes_the_word_to_the_user_dictionary_and_it_is_right_from_then_on()
        {
            // After Add, the second "zorkle" opens no dialog, because proposals include
            // user-dictionary words with the same Soundex code.
            string file = Path.GetTempFileName();
            SuperSpellChecker checker = NewChecker(file);
            TextBox field = new TextBox { Text = "zorkle and zorkle" };
            using (Form form = Show(field))
            using (Answer answer = new Answer("btAdd"))
            {
                checker.doSpellCheck(field);

                Assert.Equal(new[] { "btAdd", ClosingMessage }, answer.Seen);
                // The file holds the word once, with no separator added around it.
                Assert.Equal("zorkle", File.ReadAllText(file));
                Assert.True(checker.isWordSpellingCorrect("zorkle"));
            }
        }

        [Fact]
        public void Ignore_all_lasts_as_long_as_the_checker()
        {
            // The same checker runs twice. Ignore All is remembered between calls, so the second
            // run finds nothing to ask and shows only the closing message.
            SuperSpellChecker checker = NewChecker();
            TextBox field = new TextBox { Text = "zorkle and zorkle" };
            using (Form form = Show(field))
            {
                using (Answer answer = new Answer("btIgnoreAll"))
                {
                    checker.doSpellCheck(field);
                    Assert.Equal(new[] { "btIgnoreAll", ClosingMessage }, answer.Seen);
                }
                using (Answer answer = new Answer())
                {
                    checker.doSpellCheck(field);
                    Assert.Equal(new[] { ClosingMessage }, answer.Seen);
                }
                Assert.Equal("zorkle and zorkle", field.Text);
            }
        }

        [Fact]
        public void The_closing_message_is_the_one_set()
        {
            SuperSpellChecker checker = NewChecker();
            checker.setSpellingCorrectMessage("No mistakes");
            // An empty field has no words, so the loop never runs and the set message appears at
            // once.
            TextBox field = new TextBox();
            using (Form form = Show(field))
            using (Answer answer = new Answer())
            {
                checker.doSpellCheck(field);
                Assert.Equal(new[] { "No mistakes" }, answer.Seen);
            }
        }

        [Fact]
        public void Hotkeys_on_the_watched_form_act_on_its_active_field()
        {
            TextBox field = new TextBox { Text = "tset" };
            using (Form form = Show(field))
            {
                SuperSpellChecker checker = NewChecker();
                checker.Form = form;
                form.ActiveControl = field;
                // OnKeyUp is protected, so it is called by reflection on the form to raise KeyUp
                // as a real key press would.
                MethodInfo onKeyUp = typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance);

                using (Answer answer = new Answer("test", "btReplace"))
                    onKeyUp.Invoke(form, new object[] { new KeyEventArgs(Keys.F5) });
                Assert.Equal("test", field.Text);

                field.Text = "a big dog";
                // Offset 4 is the "g" of "big", so F4 looks up the word the caret sits in.
                field.SelectionStart = 4;
                using (Answer answer = new Answer("large", "btOK"))
                    onKeyUp.Invoke(form, new object[] { new KeyEventArgs(Keys.F4) });
                Assert.Equal("a large dog", field.Text);
            }
        }

        [Fact]
        public void Suggestions_come_nearest_first_and_a_word_is_right_when_among_its_own()
        {
            SuperSpellChecker checker = NewChecker();

            // "speling" and "spelling" both code to S145, and they are one insertion apart, so
            // "spelling" sorts first.
            string[] suggestions = checker.getSpellCheckerSuggestions("speling");
            Assert.Contains("spelling", suggestions);
            Assert.Equal("spelling", suggestions[0]);

            Assert.True(checker.isWordSpellingCorrect("house"));
            // "the" is offered as "The" because a capital first letter is copied onto every
            // proposal, so the word is found among its own.
            Assert.True(checker.isWordSpellingCorrect("The"));
            // "hous" shares code H200 with "house" but is not itself a proposal, so it counts as
            // wrong.
            Assert.False(checker.isWordSpellingCorrect("hous"));
        }

        [Fact]
        public void The_busy_overlay_paints_the_control_yellow()
        {
            TextBox field = new TextBox();
            using (Form form = Show(field))
            {
                // Lets the form paint first, so the overlay is drawn on top and not painted over
                // afterwards.
                Application.DoEvents();
                new CustomPainter(field, -1, -1).PaintBusy(true);

                Point point = field.PointToScreen(new Point(field.Width / 2, field.Height / 2));
                using (Bitmap pixel = new Bitmap(1, 1))
                {
                    using (Graphics g = Graphics.FromImage(pixel))
                        g.CopyFromScreen(point, Point.Empty, new Size(1, 1));
                    Color color = pixel.GetPixel(0, 0);
                    // The centre pixel is read from the screen. Yellow means high red and green
                    // with low blue, so the window must be visible and unobscured.
                    Assert.True(color.R > 200 && color.G > 200 && color.B < 200, color.ToString());
                }
            }
        }

        /// <summary>
        /// In "Pfister" the f codes the same as the leading P and is dropped, which gives P236. "a"
        /// has no coded letters, so it is padded to A000.
        /// </summary>
        [Theory]
        [InlineData("Robert", "R163")]
        [InlineData("Pfister", "P236")]
        [InlineData("a", "A000")]
        public void Soundex_codes(string word, string code)
        {
            Assert.Equal(code, Soundex.ToSoundexCode(word));
        }

        /// <summary>
        /// kitten to sitting takes two substitutions and one insertion; the empty string needs one
        /// insertion per letter.
        /// </summary>
        [Theory]
        [InlineData("kitten", "sitting", 3)]
        [InlineData("", "abc", 3)]
        public void Levenshtein_distance(string s, string t, int distance)
        {
            Assert.Equal(distance, new Levenshtein().Levenshtein_distance(s, t));
        }

        [Fact]
        public void The_user_dictionary_file_holds_words_split_by_spaces_and_lines()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "cat dog\nbird\n\nfish");
            UserDictionary dictionary = new UserDictionary(file);

            // The empty line is kept as a "-blank line here-" entry instead of being dropped.
            Assert.Equal(new[] { "cat", "dog", "bird", "-blank line here-", "fish" }, dictionary.Items);

            dictionary.Add("cat");
            dictionary.Add("eel");
            // "cat" is already present and is not added again. The file is rewritten as one
            // space-separated line, and the blank-line entry is kept as a word.
            Assert.Equal("cat dog bird -blank line here- fish eel", File.ReadAllText(file));

            // A file that can't be read counts as empty
            using (new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.None))
                Assert.Empty(new UserDictionary(file).Items);
        }
    }
}
