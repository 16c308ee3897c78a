/*
 * Keeps a list of user-added words backed by a text file. The list is loaded lazily on first use
 * of Items or Add, and the whole file is rewritten on every Add of a new word. Loading splits
 * lines on spaces, so the file can hold one word per line or a single space-separated line, which
 * is the form Add writes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace SuperSpellCheckerLibrary
{
    public class UserDictionary
    {
        string m_userDictionaryFile;
        string[] userDictionary;

        public UserDictionary(string dictFile)
        {
            m_userDictionaryFile = dictFile;
        }

        public string FileName
        {
            get { return m_userDictionaryFile; }
            // Changing the path does not reload the list, so a later Add writes the list already
            // in memory to the new file.
            set { m_userDictionaryFile = value; }
        }

        /// <summary>
        /// Loads on first access. If loading throws, the dictionary is empty.
        /// </summary>
        public string[] Items
        {
            get
            {
                if (userDictionary == null)
                {
                    loadDictionary();
                }
                return userDictionary;
            }
        }

        /// <summary>
        /// Adds a new word to the user dictionary, only if it doesn't
        /// already exist. Writes out the dictionary to the file right away.
        /// </summary>
        /// <param name="wordToAdd">Word to add to the dictionary.</param>
        public void Add(string wordToAdd)
        {
            if (userDictionary == null)
                loadDictionary();

            List<string> words = new List<string>();
            words.AddRange(userDictionary);

            // Duplicates are detected by exact, case-sensitive string equality, and no write
            // happens for them.
            if (words.Contains(wordToAdd))
            {
                return;
            }
            else
            {
                words.Add(wordToAdd);
                userDictionary = words.ToArray();
                StringBuilder myStringBuilder = new StringBuilder();
                // Builds one line with single spaces between the words and writes it once the
                // index passes the end. An exception from the write propagates, with the word
                // already kept in memory.
                for (int i = 0; true; i++)
                {
                    if (i >= userDictionary.Length)
                    {
                        // Write new Dictionary to disk
                        System.IO.File.WriteAllText(m_userDictionaryFile, myStringBuilder.ToString());
                        break;
                    }

                    // Dictionary is space delimited
                    if (i <= 0)
                        myStringBuilder.Append(userDictionary[i]);
                    else
                        myStringBuilder.Append(" " + userDictionary[i]);
                }
                return;
            }
        }


        #region loading_and_saving


        void loadDictionary()
        {
            try
            {
                if (userDictionary != null) return;

                if (!System.IO.File.Exists(m_userDictionaryFile))
                {
                    userDictionary = new string[0];
                }
                else
                {
                    userDictionary = System.IO.File.ReadAllLines(m_userDictionaryFile);
                    List<string> words = new List<string>();

                    for (int i = 0; i < userDictionary.Length; i++)
                    {
                        // Only a line whose first space is past position zero is split, so a line
                        // that starts with a space is kept whole.
                        if (!(userDictionary[i].IndexOf(' ') >= 1))
                        {
                            words.Add(userDictionary[i]);
                        }
                        else
                        {
                            words.AddRange(userDictionary[i].Split(' '));
                        }
                    }

                    userDictionary = words.ToArray();
                }

                // Empty entries, from blank lines or doubled spaces, are replaced with a marker
                // text, which Add later writes back to the file.
                for (int i = 1; i <= userDictionary.Length; i++)
                    if (userDictionary[i - 1].Length == 0)
                        userDictionary[i - 1] = "-blank line here-";
            }
            catch
            {
                userDictionary = new string[0];
            }
        }
        #endregion

    }
}
