/*
 * Builds a demo window holding a text box, a rich text box, a TextControl and a three-row grid,
 * each seeded with misspelt text. It then gives the window to one SuperSpellChecker. The hotkey
 * test shows that this lets F5 and F4 act on whichever field is active. The button checks the grid
 * separately.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Stubs;
using SuperSpellCheckerLibrary;

namespace Example
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Form form = new Form { Text = "SuperSpellChecker example: F5 spell-checks, F4 finds synonyms", ClientSize = new Size(520, 420) };
            TextBox textBox = new TextBox { Location = new Point(10, 10), Width = 500, Text = "Ths is a tset" };
            RichTextBox richTextBox = new RichTextBox { Location = new Point(10, 40), Size = new Size(500, 60), Text = "A big hous" };
            TextControl textControl = new TextControl { Location = new Point(10, 110), Size = new Size(500, 60), Text = "Ths is a tset" };
            DataGridView grid = new DataGridView { Location = new Point(10, 180), Size = new Size(500, 190) };
            grid.Columns.Add("Text", "Text");
            grid.Columns[0].Width = 400;
            grid.Rows.Add("Ths is a tset");
            grid.Rows.Add("A big hous");
            grid.Rows.Add("Nothing wrong here");
            Button button = new Button { Location = new Point(10, 380), Width = 200, Text = "Spell-check the grid" };

            SuperSpellChecker spellChecker = new SuperSpellChecker();
            // Setting Form is what makes the checker watch this window's key presses; without it
            // only the button does anything.
            spellChecker.Form = form;
            // Column 0 is checked row by row, and a grid check ends without the closing message
            // box that a text field gets.
            button.Click += delegate { spellChecker.doSpellCheck(grid, 0); };

            form.Controls.AddRange(new Control[] { textBox, richTextBox, textControl, grid, button });
            Application.Run(form);
        }
    }
}
