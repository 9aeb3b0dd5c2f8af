/*
 * Holds one XML document of voice sentences in memory and reads and edits it. The document has a
 * Template section of numbered preset sentences, a UserSentence section of numbered user sentences
 * capped by a max attribute, and, in a separate standalone form, a single FileSentence. Each
 * sentence stores its text in a Message element and its CTagList tags as VTMLTag children.
 * OpenSentenceFile or CreateNewFile sets up the shared document, the read, write and delete
 * methods work on it, and SaveFile writes it to disk. The FileSentence methods replace that same
 * shared document, so any unsaved sentence-file edits are lost when they run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace TS_500PC.SoundLogic
{
    /// <summary>
    /// Most methods report failure by returning false and putting the exception or a fixed message
    /// in ErrorMessage, rather than throwing.
    /// </summary>
    class CSentenceFileLogic
    {
        /// <summary>
        /// Element names of the sentence XML; the Read methods look elements up by these names, so
        /// they must match the files already on disk.
        /// </summary>
        private const string elmRoot = "VoiceCreateSentence";
        private const string elmTemplate = "Template";
        private const string elmUserSentence = "UserSentence";
        private const string elmFileSentence = "FileSentence";
        private const string elmSentence = "Sentence";
        private const string elmMessage = "Message";
        private const string elmVtmlTag = "VTMLTag";

        /// <summary>
        /// Attribute names; value, endIndex and pauseType are optional on VTMLTag and are written
        /// only when they differ from their defaults.
        /// </summary>
        private const string atrMax = "max";
        private const string atrType = "type";
        private const string atrNumber = "number";
        private const string atrTitle = "title";
        private const string atrTag = "tag";
        private const string atrValue = "value";
        private const string atrInsertIndex = "insertIndex";
        private const string atrEndIndex = "endIndex";
        private const string atrPauseType = "pauseType";

        /// <summary>
        /// Default template texts, written only by CreateNewFile; ○○ marks the places the user is
        /// expected to fill in.
        /// </summary>
        const string Template1 = "はい、○○です。\n現在、火災や災害等は発生しておりません。";
        const string Template2 = "はい、○○です。\n現在、○○地区において、火災や災害等は発生しておりません。";
        const string Template3 = "はい、○○です。\nご希望の番号を入力してください。\n防災情報を聞く場合は○○、通常案内情報を聞く場合は○○を入力してください。\nではどうぞ。";
        const string Template4 = "はい、○○です。\nなお、防災情報をお聞きになっているときに、ご案内する番号を入力すると、番号に対応した操作ができます。\nひとつ前の新しい防災情報を聞く場合は○○を、今、お聞きの防災情報を最初から聞く場合は○○を、次の防災情報を聞く場合は○○を、最新の防災情報を聞く場合は○○を入力してください。\nでは、最新の防災情報からご案内いたします。";
        const string Template5 = "はい、○○です。\nなお、防災情報をお聞きになっているときに、ご案内する番号を入力すると、再生スピードを変更することができます。\n早くしたい場合は○○を、早くした場合のあと、遅くしたい場合は○○を、通常の速さに戻す場合は○○を押してください。\nでは、最新の防災情報からご案内いたします。";
        const string Template6 = "はい、○○です。\nなお、防災情報をお聞きになっているときに、ご案内する番号を入力すると、番号に対応した、操作ができます。\nひとつ前の新しい防災情報を聞く場合は○○を、今、お聞きの防災情報を最初から聞く場合は○○を、次の防災情報を聞く場合は○○を、最新の防災情報を聞く場合は○○を入力してください。\nまた、再生スピードを変更することができます。\n早くしたい場合は○○を、早くした場合のあと、遅くしたい場合は○○を、通常の速さに戻す場合は○○を押してください。\nでは、最新の防災情報からご案内いたします。";
        const string Template7 = "はい、○○です。\nただ今、防災行政無線システムは、不具合が発生し停止しています。復旧まで、しばらくお待ちください。";
        const string Template8 = "はい、○○です。\n○○川が氾濫するおそれがあり、○○地域に避難指示を発令しました。\nただちに避難所へ避難してください。";

        /// <summary>
        /// Titles paired by number with Template1 to Template8 in CreateNewFile.
        /// </summary>
        const string Title1 = "通常案内　Ａ";
        const string Title2 = "通常案内　Ｂ";
        const string Title3 = "選択案内";
        const string Title4 = "操作案内　Ａ";
        const string Title5 = "操作案内　Ｂ";
        const string Title6 = "操作案内　Ｃ";
        const string Title7 = "緊急案内　Ａ";
        const string Title8 = "緊急案内　Ｂ";
        
        /// <summary>
        /// A title and message pair, one per list slot, filled in by ReadTemplateText and
        /// ReadUserSentenceText.
        /// </summary>
        public struct VoiceSentence
        {
            public string Title;
            public string Text;
            public VoiceSentence(string title, string text)
            {
                Title = title;
                Text = text;
            }
        }

        /// <summary>
        /// The shared document every method reads or edits. It is replaced by OpenSentenceFile,
        /// CreateNewFile, ReadFileSentenceText, ReadFileSentenceTag and WriteFileSentence.
        /// </summary>
        XDocument Xdoc;

        /// <summary>
        /// Holds the message of the last failure; calls that succeed leave it unchanged, so read it
        /// only after a call has returned false.
        /// </summary>
        public string ErrorMessage;

        public CSentenceFileLogic()
        {
            ErrorMessage = "";
            Xdoc = new XDocument();
        }

        /// <summary>
        /// Loads an existing file into Xdoc, or creates and saves a default file when the path does
        /// not exist. A load error returns false, but an exception thrown while creating the new
        /// file is not caught here and reaches the caller.
        /// </summary>
        public bool OpenSentenceFile(string file)
        {
            if (System.IO.File.Exists(file) == true)
            {
                try
                {
                    Xdoc = XDocument.Load(file);
                }
                catch (Exception e)
                {
                    ErrorMessage = e.Message;
                    return false;
                }
            }
            else
            {
                CreateNewFile(file);
            }
            return true;
        }

        /// <summary>
        /// Builds the default document with eight templates numbered "1" to "8" (template max 8)
        /// and an empty UserSentence section with max 100, saves it at once, and leaves it as the
        /// current Xdoc.
        /// </summary>
        public void CreateNewFile(string file)
        {
            Xdoc = new XDocument(
                     new XDeclaration("1.0", "Shift-JIS", "yes"),
                     new XElement(elmRoot,
                       new XElement(elmTemplate,
                         new XAttribute(atrMax, 8),
                         new XElement(elmSentence,
                           new XAttribute(atrNumber, "1"),
                           new XAttribute(atrTitle, Title1),
                           new XElement(elmMessage, Template1)
                         ),
                         new XElement(elmSentence,
                           new XAttribute(atrNumber, "2"),
                           new XAttribute(atrTitle, Title2),
                           new XElement(elmMessage, Template2)
                         ),
                         new XElement(elmSentence,
                           new XAttribute(atrNumber, "3"),
                           new XAttribute(atrTitle, Title3),
                           new XElement(elmMessage, Template3)
                         ),
                         new XElement(elmSentence,
                           new XAttribute(atrNumber, "4"),
                           new XAttribute(atrTitle, Title4),
                           new XElement(elmMessage, Template4)
                         ),
                         new XElement(elmSentence,
                           new XAttribute(atrNumber, "5"),
                           new XAttribute(atrTitle, Title5),
                           new XElement(elmMessage, Template5)
                         ),
                         new XElement(elmSentence,
                           new XAttribute(atrNumber, "6"),
                           new XAttribute(atrTitle, Title6),
                           new XElement(elmMessage, Template6)
                         ),
                         new XElement(elmSentence,
                           new XAttribute(atrNumber, "7"),
                           new XAttribute(atrTitle, Title7),
                           new XElement(elmMessage, Template7)
                         ),
                         new XElement(elmSentence,
                           new XAttribute(atrNumber, "8"),
                           new XAttribute(atrTitle, Title8),
                           new XElement(elmMessage, Template8)
                         )
                       ),
                       new XElement(elmUserSentence,
                         new XAttribute(atrMax, 100)
                       )
                     )
                   );
            Xdoc.Save(file);
        }

        public void SaveFile(string file)
        {
            Xdoc.Save(file);
        }

        /// <summary>
        /// Puts each template into the caller's list at the position given by its number minus one.
        /// The list must already hold at least as many entries as the highest number, and entries
        /// with no matching template keep their old values. For example, with 8 entries, number "3"
        /// replaces entry 2, while number "9" fails with a fixed message. Entries already replaced
        /// before a failure stay replaced.
        /// </summary>
        public bool ReadTemplateText(ref List<VoiceSentence> sentence)
        {
            try
            {
                foreach (XElement elm in Xdoc.Descendants(elmTemplate).Descendants(elmSentence))
                {
                    int i = int.Parse(elm.Attribute(atrNumber).Value);
                    // A number of 0 or less passes this check but makes RemoveAt throw; the catch
                    // below then turns that into false.
                    if ((i - 1) < sentence.Count)
                    {
                        sentence.RemoveAt(i - 1);
                        sentence.Insert(i - 1, new VoiceSentence(elm.Attribute(atrTitle).Value, elm.Element(elmMessage).Value));
                    }
                    else
                    {
                        ErrorMessage = "登録されているテンプレート数が合いません。\r\n";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                ErrorMessage = e.Message;
                return false;
            }
            return true;
        }

        public bool ReadTemplateTag(int index, ref CTagList tag)
        {
            return true;
        }

        /// <summary>
        /// Same slot filling as ReadTemplateText, applied to the UserSentence section.
        /// </summary>
        public bool ReadUserSentenceText(ref List<VoiceSentence> sentence)
        {
            try
            {
                foreach (XElement elm in Xdoc.Descendants(elmUserSentence).Descendants(elmSentence))
                {
                    int i = int.Parse(elm.Attribute(atrNumber).Value);
                    if ((i - 1) < sentence.Count)
                    {
                        sentence.RemoveAt(i - 1);
                        sentence.Insert(i - 1, new VoiceSentence(elm.Attribute(atrTitle).Value, elm.Element(elmMessage).Value));
                    }
                    else
                    {
                        ErrorMessage = "登録されている文章数が合いません。\r\n";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                ErrorMessage = e.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// index is zero-based and is matched against number index + 1, so index 0 reads sentence
        /// "1". Tags are appended to the caller's list without clearing it first.
        /// </summary>
        public bool ReadUserSentenceTag(int index, ref CTagList tag)
        {
            try
            {
                IEnumerable<XElement> elms = Xdoc.Descendants(elmUserSentence).Descendants(elmSentence).Where(x => int.Parse(x.Attribute(atrNumber).Value) == index + 1);
                // Fails unless exactly one sentence has that number; no match also lands here.
                if (elms.Count() == 1)
                {
                    foreach (XElement elm in elms.First().Elements(elmVtmlTag))
                    {
                        // Missing optional attributes are read back as the same defaults the
                        // writers leave out: -1 for value and endIndex, and NON for pauseType.
                        tag.AddTag((CTagListElement.VTML_TagSet)Enum.Parse(typeof(CTagListElement.VTML_TagSet), elm.Attribute(atrTag).Value),
                                   (CTagListElement.VTML_TagType)Enum.Parse(typeof(CTagListElement.VTML_TagType), elm.Attribute(atrType).Value),
                                   (elm.Attributes(atrValue).Any()) ? int.Parse(elm.Attribute(atrValue).Value) : -1,
                                   int.Parse(elm.Attribute(atrInsertIndex).Value),
                                   (elm.Attributes(atrEndIndex).Any()) ? int.Parse(elm.Attribute(atrEndIndex).Value) : -1,
                                   (elm.Attributes(atrPauseType).Any()) ? (CTagListElement.PauseTypeList)Enum.Parse(typeof(CTagListElement.PauseTypeList), elm.Attribute(atrPauseType).Value) : CTagListElement.PauseTypeList.NON);
                    }
                }
                else
                {
                    ErrorMessage = "同じ番号の文章が複数存在しています。\r\n";
                    return false;
                }
            }
            catch (Exception e)
            {
                ErrorMessage = e.Message;
                return false;
            }
            return true;
        }

        public bool ReadUserSentenceTag(int type, int index, ref CTagList tag)
        {
            return true;
        }

        /// <summary>
        /// Appends a new user sentence with its tags and returns false, with no ErrorMessage set,
        /// when the section already holds max sentences.
        /// </summary>
        public bool WriteUserSentence(string title, string text, CTagList tag)
        {
            try
            {
                // The new number is this count plus one. It is the next free number only while the
                // numbers run 1..n, which UpdateUserSentenceIndex restores after a delete.
                int sentence_num = Xdoc.Descendants(elmUserSentence).Elements(elmSentence).Count();
                // Example: max 100 with 100 sentences stored rejects the call; with 99 stored, the
                // new one gets number "100".
                if (int.Parse(Xdoc.Descendants(elmUserSentence).Attributes(atrMax).First().Value) <= sentence_num)
                {
                    return false;
                }
                Xdoc.Descendants(elmUserSentence).First().Add(
                    new XElement(elmSentence,
                      new XAttribute(atrNumber, (sentence_num + 1).ToString()),
                      new XAttribute(atrTitle, title),
                      new XElement(elmMessage, text)
                    )
                );
                // Each tag becomes one VTMLTag element under the new sentence. Enum members are
                // stored by name so that Enum.Parse in the readers can turn them back into values.
                foreach (CTagListElement elm in tag)
                {
                    XElement xtag = new XElement(elmVtmlTag,
                                      new XAttribute(atrTag, elm.Tag),
                                      new XAttribute(atrType, elm.Type),
                                      new XAttribute(atrInsertIndex, elm.InsertIndex));
                    // Defaults are left out: a tag with Value -1, EndIndex 5 and PauseType NON is
                    // written with only tag, type, insertIndex and endIndex="5".
                    if (elm.Value != -1)
                    {
                        xtag.Add(new XAttribute(atrValue, elm.Value));
                    }
                    if (elm.EndIndex != -1)
                    {
                        xtag.Add(new XAttribute(atrEndIndex, elm.EndIndex));
                    }
                    if (elm.PauseType != CTagListElement.PauseTypeList.NON)
                    {
                        xtag.Add(new XAttribute(atrPauseType, elm.PauseType));
                    }
                    // Finds the just-added sentence again by its number. If an older sentence
                    // already has that number, First picks whichever comes first in the document.
                    Xdoc.Descendants(elmUserSentence).Elements(elmSentence).Where(x => int.Parse(x.Attribute(atrNumber).Value) == sentence_num + 1).First().Add(xtag);
                }

            }
            catch (Exception e)
            {
                ErrorMessage = e.Message;
                return false;
            }
            return true;
        }

        public bool WriteUserSentence(int type, string text, CTagList tag)
        {
            return true;
        }

        /// <summary>
        /// Replaces the title, text and full tag set of the sentence whose number is index + 1. If
        /// no sentence has that number, First throws and the call returns false.
        /// </summary>
        public bool OverWriteUserSentence(int index, string title, string text, CTagList tag)
        {
            try
            {
                XElement xeTmp = Xdoc.Descendants(elmUserSentence).Elements(elmSentence).Where(x => int.Parse(x.Attribute(atrNumber).Value) == index + 1).First();
                xeTmp.Attribute(atrTitle).Value = title;
                xeTmp.Element(elmMessage).Value = text;
                // Old tags are removed first so the new CTagList replaces them instead of being
                // added to them.
                xeTmp.Elements(elmVtmlTag).Remove();
                foreach (CTagListElement elm in tag)
                {
                    XElement xtag = new XElement(elmVtmlTag,
                                      new XAttribute(atrTag, elm.Tag),
                                      new XAttribute(atrType, elm.Type),
                                      new XAttribute(atrInsertIndex, elm.InsertIndex));
                    if (elm.Value != -1)
                    {
                        xtag.Add(new XAttribute(atrValue, elm.Value));
                    }
                    if (elm.EndIndex != -1)
                    {
                        xtag.Add(new XAttribute(atrEndIndex, elm.EndIndex));
                    }
                    if (elm.PauseType != CTagListElement.PauseTypeList.NON)
                    {
                        xtag.Add(new XAttribute(atrPauseType, elm.PauseType));
                    }
                    xeTmp.Add(xtag);
                }
            }
            catch (Exception e)
            {
                ErrorMessage = e.Message;
                return false;
            }
            return true;
        }

        public bool OverWriteUserSentence(int type, int index, string text, CTagList tag)
        {
            return true;
        }

        /// <summary>
        /// Unlike the zero-based read and overwrite methods, index here is the stored number
        /// itself, so deleting sentence "1" takes 1. Only the first match is removed.
        /// </summary>
        public bool DeleteUserSentence(int index)
        {
            try
            {
                // A missing number returns false without setting ErrorMessage.
                if (Xdoc.Descendants(elmUserSentence).Elements(elmSentence).Any(x => int.Parse(x.Attribute(atrNumber).Value) == index))
                {
                    Xdoc.Descendants(elmUserSentence).Elements(elmSentence).Where(x => int.Parse(x.Attribute(atrNumber).Value) == index).First().Remove();
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                ErrorMessage = e.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Renumbers user sentences 1, 2, 3… in order of their current numbers, closing gaps left
        /// by deletes; for example 1, 3, 4 becomes 1, 2, 3. Call it after DeleteUserSentence and
        /// before the next WriteUserSentence.
        /// </summary>
        public bool UpdateUserSentenceIndex()
        {
            try
            {
                int i = 1;
                // OrderBy collects and sorts every element before the loop rewrites any number, so
                // changing the numbers does not affect the order being walked.
                foreach (XElement elm in Xdoc.Descendants(elmUserSentence).Elements(elmSentence).OrderBy(x => int.Parse(x.Attribute(atrNumber).Value)))
                {
                    elm.Attribute(atrNumber).Value = i.ToString();
                    i++;
                }
            }
            catch (Exception e)
            {
                ErrorMessage = e.Message;
                return false;
            }
            return true;
        }

        public bool DeleteUserSentence(int type, int index)
        {
            return true;
        }

        /// <summary>
        /// Parses the given XML string into Xdoc, replacing any loaded sentence file, and returns
        /// the first FileSentence message.
        /// </summary>
        public bool ReadFileSentenceText(string doc, ref string text)
        {
            try
            {
                Xdoc = XDocument.Parse(doc);
                // XML parsing turns line breaks into "\n", so they are changed to "\r\n" for the
                // caller's text.
                text = Xdoc.Descendants(elmFileSentence).Descendants(elmSentence).Elements(elmMessage).First().Value.Replace("\n", "\r\n");
            }
            catch (Exception e)
            {
                ErrorMessage = e.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Parses doc into Xdoc as ReadFileSentenceText does and appends its tags to the caller's
        /// list, with the same defaults for missing attributes as ReadUserSentenceTag.
        /// </summary>
        public bool ReadFileSentenceTag(string doc, ref CTagList tag)
        {
            try
            {
                Xdoc = XDocument.Parse(doc);
                IEnumerable<XElement> elms = Xdoc.Descendants(elmFileSentence).Descendants(elmSentence);
                // A FileSentence document holds exactly one sentence; zero or more than one fails.
                if (elms.Count() == 1)
                {
                    foreach (XElement elm in elms.First().Elements(elmVtmlTag))
                    {
                        tag.AddTag((CTagListElement.VTML_TagSet)Enum.Parse(typeof(CTagListElement.VTML_TagSet), elm.Attribute(atrTag).Value),
                                   (CTagListElement.VTML_TagType)Enum.Parse(typeof(CTagListElement.VTML_TagType), elm.Attribute(atrType).Value),
                                   (elm.Attributes(atrValue).Any()) ? int.Parse(elm.Attribute(atrValue).Value) : -1,
                                   int.Parse(elm.Attribute(atrInsertIndex).Value),
                                   (elm.Attributes(atrEndIndex).Any()) ? int.Parse(elm.Attribute(atrEndIndex).Value) : -1,
                                   (elm.Attributes(atrPauseType).Any()) ? (CTagListElement.PauseTypeList)Enum.Parse(typeof(CTagListElement.PauseTypeList), elm.Attribute(atrPauseType).Value) : CTagListElement.PauseTypeList.NON);
                    }
                }
                else
                {
                    ErrorMessage = "同じ番号の文章が複数存在しています。\r\n";
                    return false;
                }
            }
            catch (Exception e)
            {
                ErrorMessage = e.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds a new standalone document holding one sentence, with no number or title, from the
        /// text and tags, and returns it as a string. It also replaces Xdoc, so save any loaded
        /// sentence file before calling this.
        /// </summary>
        public string WriteFileSentence(string text, CTagList tag)
        {
            Xdoc = new XDocument(
                     new XDeclaration("1.0", "Shift-JIS", "yes"),
                     new XElement(elmRoot,
                       new XElement(elmFileSentence)
                     )
                   );
            Xdoc.Descendants(elmFileSentence).First().Add(
              new XElement(elmSentence,
                new XElement(elmMessage, text)
              )
            );
            foreach (CTagListElement elm in tag)
            {
                XElement xtag = new XElement(elmVtmlTag,
                                  new XAttribute(atrTag, elm.Tag),
                                  new XAttribute(atrType, elm.Type),
                                  new XAttribute(atrInsertIndex, elm.InsertIndex));
                if (elm.Value != -1)
                {
                    xtag.Add(new XAttribute(atrValue, elm.Value));
                }
                if (elm.EndIndex != -1)
                {
                    xtag.Add(new XAttribute(atrEndIndex, elm.EndIndex));
                }
                if (elm.PauseType != CTagListElement.PauseTypeList.NON)
                {
                    xtag.Add(new XAttribute(atrPauseType, elm.PauseType));
                }
                Xdoc.Descendants(elmFileSentence).Elements(elmSentence).First().Add(xtag);
            }
            // XDocument.ToString leaves out the XML declaration, so it is added in front here;
            // ReadFileSentenceText and ReadFileSentenceTag can parse the result back.
            return (Xdoc.Declaration + "\r\n" + Xdoc.ToString());
        }
    }
}
