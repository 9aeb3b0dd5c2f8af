/*
 * Keeps an in-memory list of dictionary entries, each holding a word, its reading and its part of
 * speech, and moves that list to and from a Shift_JIS comma-separated file. Callers load with
 * ReadDictionaryFile, edit the public WordList through the add, update and delete methods, and
 * save with WriteDictionaryFile, which writes each entry as three quoted fields. Lookups by word
 * use an exact, case-sensitive string comparison and act on the first matching entry.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualBasic.FileIO;
using TS_500PC.Base;

namespace SoundApp.SoundLogic
{
    class CDictionaryLogic
    {

        /// <summary>
        /// 辞書のリスト
        /// </summary>
        public List<CDictionaryElement> WordList;

        public String ErrorMessage;
        
        /// <summary>
        /// Constructor
        /// </summary>
        public CDictionaryLogic()
        {
            this.WordList = new List<CDictionaryElement>();
            this.ErrorMessage = "";
        }

        /// <summary>
        /// 同じ単語があるかチェック
        /// </summary>
        /// <param name="word"></param>
        /// <returns></returns>
        public bool ExsitSameWord(String word)
        {
            return this.WordList.Any(x => x.Word.Equals(word));
        }

        /// <summary>
        /// ListへAddを行う
        /// </summary>
        /// <param name="word">単語</param>
        /// <param name="pronun">読み</param>
        /// <param name="part">品詞</param>
        public void AddWord(String word, String pronun, String part)
        {
            // No duplicate check is made here, so ExsitSameWord is the place to test for an
            // existing word before adding.
            this.WordList.Add(new CDictionaryElement(word, pronun, part));
        }

        /// <summary>
        /// ListへUpdateを行う（インデックス指定）
        /// </summary>
        /// <param name="word"></param>
        /// <param name="pronun"></param>
        /// <param name="part"></param>
        public void UpdateWord(int index, String word, String pronun, String part)
        {
           
            // The index is not checked, so a value outside 0..Count-1 throws
            // ArgumentOutOfRangeException from the list indexer.
            this.WordList[index].Word = word;
            this.WordList[index].Pronunciation = pronun;
            this.WordList[index].Part = part;
        }

        /// <summary>
        /// ListへUpdateを行う（インデックス非指定）
        /// </summary>
        /// <param name="word"></param>
        /// <param name="pronun"></param>
        /// <param name="part"></param>
        public int UpdateWord(String word, String pronun, String part)
        {
            int index;

            // Only the first entry with this word is updated, and the word itself is left
            // unchanged as the key. A return of -1 means nothing matched and the list is
            // untouched.
            for (index = 0; index < this.WordList.Count; index++)
            {
                if (this.WordList[index].Word.Equals(word))
                {
                    this.WordList[index].Pronunciation = pronun;
                    this.WordList[index].Part = part;
                    return index;
                }
            }
            return -1;
        }


        /// <summary>
        /// ListへDeleteを行う
        /// </summary>
        /// <param name="index">削除する位置</param>
        public Boolean DeleteWord(int index)
        {
            // Out-of-range indexes, including -1 from a failed lookup, return false instead of
            // throwing.
            if (index >= 0 && index < WordList.Count)
            {
                WordList.RemoveAt(index);
                return true;
            }
            return false;
        }

        /// <summary>
        /// ListへDeleteを行う
        /// </summary>
        /// <param name="word">削除する単語</param>
        public Boolean DeleteWord(String word)
        {
            // Returns false when no entry has this word; otherwise the first such entry is passed
            // to List.Remove and that call's result is returned.
            CDictionaryElement target = WordList.Where(x => x.Word == word).FirstOrDefault();
            if (target == null)
                return false;
            return WordList.Remove(target);
        }

        /// <summary>
        /// 辞書ファイルを読み込む
        /// </summary>
        /// <param name="file">読み込むファイル名</param>
        /// <returns></returns>
        public Boolean ReadDictionaryFile(String file)
        {
            if (File.Exists(file))
            {
                TextFieldParser tfp = new TextFieldParser(file, Encoding.GetEncoding("Shift_JIS"));
                // The list is cleared only when the file exists; a missing file leaves the current
                // entries in place and the method still returns true.
                this.WordList.Clear();
                using (tfp)
                {
                    tfp.TextFieldType = FieldType.Delimited;
                    tfp.SetDelimiters(",");

                    while (!tfp.EndOfData)
                    {
                        // Each line's fields are passed as an array to CDictionaryElement.
                        // TextFieldParser strips the surrounding double quotes that
                        // WriteDictionaryFile adds, so the fields reach the constructor without
                        // them.
                        CDictionaryElement dictionaryElement = new CDictionaryElement(tfp.ReadFields());
                        this.WordList.Add(dictionaryElement);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 辞書ファイルを書き出す
        /// </summary>
        /// <param name="file">書き出すファイル名</param>
        /// <returns></returns>
        public Boolean WriteDictionaryFile(String file)
        {
            Encoding enc = Encoding.GetEncoding("Shift_JIS");
            // The file is overwritten, not appended, and each entry becomes one line shaped like
            // "word","reading","part" followed by CRLF.
            StreamWriter sw = new StreamWriter(file, false, enc);
            foreach (CDictionaryElement dictionaryElement in WordList)
            {
                sw.Write("\"" + dictionaryElement.Word + "\",");
                sw.Write("\"" + dictionaryElement.Pronunciation + "\",");
	            sw.Write("\"" + dictionaryElement.Part + "\"");
                sw.Write("\r\n");
            }
            sw.Close();

            return true;
        }


    }
}
