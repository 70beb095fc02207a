/*
 * Loads interface text as key and value pairs from tab-separated language files.
 * CreateLanguageFile makes the language folder and writes a missing English or French file from
 * embedded resources, so it must run before either reader. GetDataFromFiles replaces the shared
 * Constants.languages list with the file's pairs. GetDataFromSpecificFiles parses the same format
 * into a new list and leaves the shared list untouched.
 */
using JEU_CONTROLS.Properties;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace JEU_CONTROLS.Model
{
    public class LanguageClass
    {
        public string Key { get; set; }

        public string Value { get; set; }


        public static void CreateLanguageFile(string languageFile)
        {
            // When LanguagePath is empty, no folder is made and the file path below becomes
            // relative to the working directory.
            if ((!string.IsNullOrEmpty(Constants.LanguagePath)) && !Directory.Exists(Constants.LanguagePath))
            {
                Directory.CreateDirectory(Constants.LanguagePath);
            }
            // An existing file is left as it is; only a missing file gets the embedded default
            // content.
            if (!File.Exists(Path.Combine(Constants.LanguagePath, languageFile)))
            {
                using (FileStream fs = File.Create(Path.Combine(Constants.LanguagePath, languageFile)))
                {
                    // Any other file name yields an empty file.
                    if (languageFile == "WelmeZa_en.tsv")
                    {
                        fs.Write(Resources.WelmeZa_en, 0, Resources.WelmeZa_en.Length);
                    }
                    else if (languageFile == "WelmeZa_fr.tsv")
                    {
                        fs.Write(Resources.WelmeZa_fr, 0, Resources.WelmeZa_fr.Length);
                    }
                }
            }

        }

        public static void GetDataFromFiles(string languagefile)
        {
            try
            {
                // The list is cleared first. A missing file or a malformed line is swallowed by
                // the catch, which leaves lookups with an empty or partial list.
                Constants.languages.Clear();

                // Lines are split on CRLF only, so a file saved with LF endings is not broken into
                // lines.
                var lines = System.IO.File.ReadAllText(Path.Combine(Constants.LanguagePath + "\\" + languagefile)).Split(new string[] { "\r\n" }, StringSplitOptions.None);
                for (int counter = 0; counter < lines.Count(); counter++)
                {
                    // Each line needs a tab. For example, "BlockApps\tBlock apps" gives Key
                    // BlockApps and Value "Block apps". A line without a tab, such as an empty
                    // line after a final CRLF, makes index 1 throw and ends loading there. Text
                    // after a second tab is dropped.
                    string[] columns = lines[counter].Split(new string[] { "\t" }, StringSplitOptions.None);

                    LanguageClass languageClass = new LanguageClass()
                    {
                        Key = columns[0],
                        Value = columns[1]
                    };
                    Constants.languages.Add(languageClass);

                }

                System.Threading.Tasks.Task.Delay(1000);

            }
            catch (Exception)
            {


            }
        }

        /// <summary>
        /// Same parsing, but into a fresh list. On an error it returns the pairs read before the
        /// failure, or an empty list.
        /// </summary>
        public static List<LanguageClass> GetDataFromSpecificFiles(string languagefile)
        {
            List<LanguageClass> languages = new List<LanguageClass>();
            try
            {
               
                var lines = System.IO.File.ReadAllText(Path.Combine(Constants.LanguagePath + "\\" + languagefile)).Split(new string[] { "\r\n" }, StringSplitOptions.None);
                for (int counter = 0; counter < lines.Count(); counter++)
                {
                    string[] columns = lines[counter].Split(new string[] { "\t" }, StringSplitOptions.None);

                    LanguageClass languageClass = new LanguageClass()
                    {
                        Key = columns[0],
                        Value = columns[1]
                    };
                    languages.Add(languageClass);

                }

                
            }
            catch (Exception)
            {


            }

            return languages;
        }

    }
}
