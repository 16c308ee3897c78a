/*
 * Looks up synonym groups for the word under the caret in a TextBox or RichTextBox, and replaces
 * that word with the synonym the user picks in a dialog. Thesaurus data comes from a
 * Deflate-compressed, UTF-8 embedded resource for each language. It is loaded on first use and
 * cached in a Hashtable keyed by language, so later lookups reuse the split lines.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.IO.Compression;
using System.Text;

namespace SuperSpellCheckerLibrary
{
	public enum THESAURUS_AVAILABLE_LANG
	{
		English
	}

	internal class Thesaurus
	{
		Hashtable myThes;

		public Thesaurus()
		{
			myThes = new Hashtable();
		}

        public List<string> doGetSynonymGroups(string word, THESAURUS_AVAILABLE_LANG lang)
		{
			string[] lines = loadThesaurus(lang);
			List<string> synonymGroups = new List<string>();

			int i;
			// The head group is the first line that starts with the word and a comma. i keeps its
			// index so the second loop does not add that line again, and i stays at lines.Length
			// when no such line is found.
			for (i = 0; i < lines.Length; i++)
				if (lines[i].StartsWith(word + ",")) {
					synonymGroups.Add(lines[i]);
					break;
				}

			// Other groups must contain the word with a comma on both sides, and the match is
			// case-sensitive.
			for (int z = 0; z < lines.Length; z++)
				if (z != i && lines[z].IndexOf("," + word + ",") >= 0)
					synonymGroups.Add(lines[z]);

			// Return
			return synonymGroups;
		}

		public bool doThesaurus(Control c, THESAURUS_AVAILABLE_LANG lang, int rowIndex, int columnIndex)
		{
			// Variables
			int wordPos, endPos = 0;
			string word = "";

			// Firstly find the word
			if (c.GetType() == typeof(TextBox))
			{
				TextBox tb = (TextBox)c;
				getWordPos(tb.Text, tb.SelectionStart, out wordPos, out endPos);
				tb.SelectionStart = wordPos;
				tb.SelectionLength = endPos - wordPos + 1;
				word = tb.SelectedText;
			}
			else
				switch (c.GetType().Name.Substring(0, Math.Min(11, c.GetType().Name.Length)))
				{
					case "RichTextBox":
						RichTextBox rtb = (RichTextBox)c;
						getWordPos(rtb.Text, rtb.SelectionStart, out wordPos, out endPos);
						rtb.SelectionStart = wordPos;
						rtb.SelectionLength = endPos - wordPos + 1;
						word = rtb.SelectedText;
						break;
					default:
						// TextControl is not supported at the moment
						break;
				}

			// Lets pending messages run so the new selection can repaint before the lookup and the
			// dialog.
			Application.DoEvents();
			List<string> synonyms = doGetSynonymGroups(word, lang);

            Synonyms synonymDialog = new Synonyms(word, synonyms);

            if (synonyms.Count == 0)
            {
                synonymDialog.Dispose();
                MessageBox.Show(synonymDialog.s_AuxLabelNoResults.Replace("$", word), synonymDialog.s_AuxLabelNoResultsTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            if (synonymDialog.ShowDialog() != DialogResult.OK)
                return false;

			// Replace the text
			if (c.GetType() == typeof(TextBox))
			{
				TextBox tb = (TextBox)c;
				tb.SelectedText = synonymDialog.Synonym;
				return true;
			}
			else
				switch (c.GetType().Name.Substring(0, Math.Min(11, c.GetType().Name.Length)))
				{
					case "RichTextBox":
						RichTextBox rtb = (RichTextBox)c;
						rtb.SelectedText = synonymDialog.Synonym;
						return true;
					default:
						// TextControl is not supported at the moment
						break;
				}
			return true;
		}


		void getWordPos(string txt, int caretPos, out int wordPos, out int endPos)
		{
			// Stepping back one lets a caret placed just after a word still find it. In "red car"
			// with the caret at 7, the start is 4 and the end is 6, so "car" is selected.
			if (caretPos>0) caretPos--;

			wordPos = txt.LastIndexOf(" ", caretPos) + 1;
			endPos = Utils.getNextNonAlphaCharPos(txt, wordPos) - 1;
		}

		string[] loadThesaurus(THESAURUS_AVAILABLE_LANG lang)
		{
			if (!myThes.Contains(lang))
				myThes.Add(lang, loadResourceLines("SuperSpellCheckerLibrary.Thes." + lang + ".bin"));
			return (string[])myThes[lang];
		}

		internal static string[] loadResourceLines(string resourceName)
		{
			// Load the dictionary from the embedded resource
			byte[] BigBuffer = new byte[99999999];		// Wasted space but no system.out of memory exceptions due to bad big buffer init policy.

			int bytesRead;
			int dataLen;
			string txt;

			byte[] buffer = new byte[0x1000];
			Assembly assm = Assembly.GetExecutingAssembly();
			BinaryReader reader = new BinaryReader(assm.GetManifestResourceStream(resourceName));
			MemoryStream compressed = new MemoryStream();

			while ((bytesRead = reader.Read(buffer, 0, buffer.Length)) > 0)
				compressed.Write(buffer, 0, bytesRead);
			reader.Close();

			// Rewinding is needed because the copy loop leaves the stream at its end, where the
			// decompressor would read nothing.
			compressed.Position = 0;
			DeflateStream stream_decompressed = new DeflateStream(compressed, CompressionMode.Decompress);

			// All the decompressed data must fit into BigBuffer, and dataLen is the byte count
			// actually filled.
			dataLen = Utils.ReadAllBytesFromStream(stream_decompressed, BigBuffer);
			stream_decompressed.Close();
			txt = System.Text.Encoding.UTF8.GetString(BigBuffer, 0, dataLen);
			return txt.Split('\n');
		}
	}
}
