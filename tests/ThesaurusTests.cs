/*
 * Checks the thesaurus path of SuperSpellChecker. doThesaurus replaces the word at the caret with
 * the entry Answer picks, or names the word in a message when nothing is found.
 * getThesaurusSynonyms returns a sorted list.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SuperSpellCheckerLibrary.Tests
{
    public class ThesaurusTests
    {
        [Theory]
        [InlineData(typeof(TextBox))]
        [InlineData(typeof(RichTextBox))]
        public void The_chosen_synonym_takes_the_place_of_the_word_at_the_caret(Type type)
        {
            // TextBoxBase covers both field types and gives SelectionStart.
            TextBoxBase field = (TextBoxBase)Activator.CreateInstance(type);
            field.Text = "a big dog";
            // Offset 5 is just after "big", which still picks that word.
            field.SelectionStart = 5;
            using (Answer answer = new Answer("large", "btOK"))
            {
                // The field is never put on a form; the synonym dialog alone is enough here.
                new SuperSpellChecker().doThesaurus(field);

                Assert.Equal("a large dog", field.Text.TrimEnd('\n'));
            }
        }

        [Fact]
        public void A_word_without_synonyms_is_named_in_a_message_and_left_as_it_was()
        {
            TextBox field = new TextBox { Text = "zorkle" };
            using (Answer answer = new Answer())
            {
                new SuperSpellChecker().doThesaurus(field);

                Assert.Equal(new[] { "No synonyms were found for \"zorkle\"." }, answer.Seen);
                Assert.Equal("zorkle", field.Text);
            }
        }

        [Fact]
        public void Synonyms_of_a_word_are_its_first_group_sorted()
        {
            // The result is compared with its own sorted copy, so any order other than sorted
            // fails.
            string[] synonyms = new SuperSpellChecker().getThesaurusSynonyms("big");

            Assert.Contains("large", synonyms);
            Assert.Equal(synonyms.OrderBy(s => s).ToArray(), synonyms);
        }
    }
}
