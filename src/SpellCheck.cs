using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SuperSpellCheckerLibrary
{
	public enum SPELLCHECKER_AVAILABLE_LANG
	{
		English
	}

	/// <summary>
	/// Keeps each language's word list in myDicts, grouped by Soundex code, so each language
	/// resource is decompressed and coded only once.
	/// </summary>
	internal class SpellCheck
	{
		Hashtable myDicts;
		ArrayList ignoreList;
		UserDictionary userDictionary;
		string spellingCorrectMessage;

		public SpellCheck()
		{
			myDicts = new Hashtable();
			ignoreList = new ArrayList();
			userDictionary = new UserDictionary(Path.Combine(Application.StartupPath, "userdictionary.txt"));
		}

		public void setSpellingCorrectMessage(string message)
		{
			spellingCorrectMessage = message;
		}

		public void setUserDictionaryFile(string fileName)
		{
			userDictionary = new UserDictionary(fileName);
		}

		/// <summary>
		/// Returns false when the user cancelled the run.
		/// </summary>
		public bool doSpellCheck(Control c, SPELLCHECKER_AVAILABLE_LANG lang, int rowIndex, int columnIndex)
		{
			Suggestions suggestionsDialog = new Suggestions();
			// Ignore All lasts as long as this SpellCheck
			suggestionsDialog.ignoreList = ignoreList;
			CustomPainter painter = new CustomPainter(c, rowIndex, columnIndex);

			string txt = getText(c, rowIndex, columnIndex);
			int wordPos = 0, endPos;

			painter.PaintBusy(true);
			while (wordPos < txt.Length)
			{
				endPos = Utils.getNextNonAlphaCharPos(txt, wordPos);
				if (endPos == wordPos)
				{
					wordPos++;
					continue;
				}

				string word = txt.Substring(wordPos, endPos - wordPos);
				string[] proposals = doGetProposalWordList(word, lang);

				if (Array.IndexOf(proposals, word) < 0)
				{
					painter.PaintBusy(false);
					if (suggestionsDialog.setTextBeingChecked(c, columnIndex, rowIndex, word, wordPos * 100 / txt.Length, userDictionary))
					{
						suggestionsDialog.addSuggestedWords(proposals);
						suggestionsDialog.ShowDialog();

						if (suggestionsDialog.cancelSpellChecking)
						{
							suggestionsDialog.Dispose();
							return false;
						}

						// A replacement can change the length of the word
						txt = getText(c, rowIndex, columnIndex);
						endPos = Utils.getNextNonAlphaCharPos(txt, wordPos);
					}
					painter.PaintBusy(true);
				}
				wordPos = endPos;
			}
			painter.PaintBusy(false);

			if (rowIndex == -1)
				MessageBox.Show(spellingCorrectMessage ?? suggestionsDialog.s_lblAuxTextIsOk, suggestionsDialog.s_lblAuxVerificationOK);

			suggestionsDialog.Dispose();
			return true;
		}

		/// <summary>
		/// The words of the list and of the user dictionary that sound like the word, nearest first.
		/// </summary>
		public string[] doGetProposalWordList(string word, SPELLCHECKER_AVAILABLE_LANG lang)
		{
			string code = Soundex.ToSoundexCode(word);
			List<string> proposals = new List<string>();
			Dictionary<string, List<string>> dict = loadDictionary(lang);

			if (dict.ContainsKey(code))
				proposals.AddRange(dict[code]);
			foreach (string s in userDictionary.Items)
				if (s.Length > 0 && Soundex.ToSoundexCode(s) == code)
					proposals.Add(s);

			// A capital first letter, as at the start of a sentence, is given to every proposal
			bool capital = Char.IsUpper(word[0]);
			Levenshtein levenshtein = new Levenshtein();

			return proposals
				.Select(s => capital ? Char.ToUpper(s[0]) + s.Substring(1) : s)
				.Distinct()
				.OrderBy(s => levenshtein.Levenshtein_distance(s.ToLower(), word.ToLower()))
				.ToArray();
		}

		string getText(Control c, int rowIndex, int columnIndex)
		{
			DataGridView dg = c as DataGridView;
			if (dg == null)
				return c.Text;

			object value = dg[columnIndex, rowIndex].Value;
			return value == null ? "" : value.ToString();
		}

		Dictionary<string, List<string>> loadDictionary(SPELLCHECKER_AVAILABLE_LANG lang)
		{
			if (myDicts.Contains(lang))
				return (Dictionary<string, List<string>>)myDicts[lang];

			Dictionary<string, List<string>> dict = new Dictionary<string, List<string>>();
			foreach (string word in Thesaurus.loadResourceLines("SuperSpellCheckerLibrary.Dict." + lang + ".bin"))
			{
				if (word.Length == 0)
					continue;

				string code = Soundex.ToSoundexCode(word);
				if (!dict.ContainsKey(code))
					dict.Add(code, new List<string>());
				dict[code].Add(word);
			}
			myDicts.Add(lang, dict);

			return dict;
		}
	}
}
