/*
 * Keeps the speech markup tags of one text as a list of elements placed by character index. A
 * range tag is an OPEN element from InsertIndex to EndIndex plus a CLOSE element at that EndIndex,
 * and a point tag is one INSERT element. OPEN and CLOSE are paired only by equal tag and matching
 * index, so the methods that move or remove an OPEN do the same to its CLOSE. After each text
 * edit, Update and SplitTag keep positions following the text, and GetTagInfo reads the tags at
 * one character back as display text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TS_500PC.SoundLogic
{
  public class CTagList : List<CTagListElement>
  {
    //---------- VTML ---------------
    public int AddTag(CTagListElement.VTML_TagSet tag, CTagListElement.VTML_TagType type, int value, int insert_index, int end_index, CTagListElement.PauseTypeList pause_type) {
      // Returns the list count after adding, or 0 for an unknown type, which adds nothing;
      // arguments the chosen overload does not take are ignored.
      switch (type) {
      case CTagListElement.VTML_TagType.OPEN:
        return this.Add(tag, value, insert_index, end_index);
      case CTagListElement.VTML_TagType.INSERT:
        return this.Add(tag, value, insert_index, pause_type);
      case CTagListElement.VTML_TagType.CLOSE:
        return this.Add(tag, insert_index);
      default:
        return 0;
      }
    }
    /// <summary>
    /// Range tags get a span element plus a closing element at end_index, through the same
    /// overloads AddTag uses for OPEN and CLOSE; point tags get one element at insert_index; unlike
    /// AddTag, no count is returned.
    /// </summary>
    public void AddTagSet(CTagListElement.VTML_TagSet tag, int value, int insert_index, int end_index, CTagListElement.PauseTypeList pause_type)
    {
      switch(tag) {
      case CTagListElement.VTML_TagSet.VTML_ACCENT:
      case CTagListElement.VTML_TagSet.VTML_PHONEME:
      case CTagListElement.VTML_TagSet.VTML_SAYAS:
      case CTagListElement.VTML_TagSet.VTML_SPEED:
      case CTagListElement.VTML_TagSet.VTML_SUB:
      case CTagListElement.VTML_TagSet.VTML_VOLUME:
      case CTagListElement.VTML_TagSet.VTML_PITCH:
        this.Add(tag, value, insert_index, end_index);
        this.Add(tag, end_index);
        break;
      case CTagListElement.VTML_TagSet.VTML_PAUSE:
      case CTagListElement.VTML_TagSet.VTML_NUMBER:
      case CTagListElement.VTML_TagSet.VTML_BREAK:
      case CTagListElement.VTML_TagSet.VTML_SENTEND:
      case CTagListElement.VTML_TagSet.ACCENT_MARK:
      case CTagListElement.VTML_TagSet.BREAK_MARK:
        this.Add(tag, value, insert_index, pause_type);
        break;
      }
    }

    private int Add(CTagListElement.VTML_TagSet tag, int value, int insert_index, int end_index) {
      CTagListElement elm = new CTagListElement(tag, value, insert_index, end_index);
      Add(elm);
      return this.Count();
    }

    /// <summary>
    /// pause_type is kept only on VTML_PAUSE elements, the only ones whose PauseType
    /// UpdatePauseTime and TagInfo read.
    /// </summary>
    private int Add(CTagListElement.VTML_TagSet tag, int value, int insert_index, CTagListElement.PauseTypeList pause_type) {
      CTagListElement elm;
      if (tag == CTagListElement.VTML_TagSet.VTML_PAUSE) {
        elm = new CTagListElement(tag, value, insert_index, pause_type);
      }
      else {
        elm = new CTagListElement(tag, value, insert_index);
      }
      Add(elm);
      return this.Count();
    }
    /// <summary>
    /// The closing element is tied to its OPEN only by the same tag and an InsertIndex equal to
    /// that OPEN's EndIndex.
    /// </summary>
    private int Add(CTagListElement.VTML_TagSet tag, int insert_index) {
      CTagListElement elm = new CTagListElement(tag, insert_index);
      Add(elm);
      return this.Count();
    }
    /// <summary>
    /// Matches OPEN elements of this tag whose span holds start_index, reaches end_index or lies
    /// strictly inside, plus INSERT elements exactly at start_index; e.g. OPEN 2..5 matches
    /// Delete(tag, 4, 8) because 2 &lt;= 4 &lt; 5.
    /// </summary>
    public void Delete(CTagListElement.VTML_TagSet tag, int start_index, int end_index) {
      List<CTagListElement> list = this.FindAll (x =>
          ((x.Tag == tag)
          && ((((x.InsertIndex <= start_index) && (start_index < x.EndIndex))
            || ((x.InsertIndex < end_index) && (end_index <= x.EndIndex))
            || ((start_index < x.InsertIndex) && (x.EndIndex < end_index)))
           && (x.Type == CTagListElement.VTML_TagType.OPEN)
          ||   ((x.InsertIndex == start_index)
             && (x.Type == CTagListElement.VTML_TagType.INSERT))))
      );
      // FindAll returned a separate list, so removing from this list does not disturb the loop;
      // each matched OPEN also takes its CLOSE at its EndIndex.
      foreach (CTagListElement elm in list) {
        if (elm.Type == CTagListElement.VTML_TagType.OPEN) {
          RemoveAll(x => (x.Tag == elm.Tag) && (x.Type == CTagListElement.VTML_TagType.CLOSE) && (x.InsertIndex == elm.EndIndex));
        }
        Remove(elm);
      }
    }
    /// <summary>
    /// An OPEN drops the CLOSE at its EndIndex and a CLOSE drops the OPEN ending at its
    /// InsertIndex, both of the same tag; an INSERT goes alone, and RemoveAll takes every element
    /// passing the partner test.
    /// </summary>
    public void Delete(CTagListElement elm) {
      if (elm.Type == CTagListElement.VTML_TagType.OPEN) {
        RemoveAll(x => (x.Tag == elm.Tag) && (x.Type == CTagListElement.VTML_TagType.CLOSE) && (x.InsertIndex == elm.EndIndex));
      }
      if (elm.Type == CTagListElement.VTML_TagType.CLOSE) {
        RemoveAll(x => ( x.Tag == elm.Tag ) && (x.Type == CTagListElement.VTML_TagType.OPEN) && (x.EndIndex == elm.InsertIndex));
      }
      Remove(elm);
    }
    public void UpdatePauseTime(int time_short, int time_middle, int time_long) {
      foreach (CTagListElement elm in this.Where(x => x.Tag == CTagListElement.VTML_TagSet.VTML_PAUSE)) {
        switch (elm.PauseType) {
        case CTagListElement.PauseTypeList.SHORT:
          elm.Value = time_short;
          break;
        case CTagListElement.PauseTypeList.MIDDLE:
          elm.Value = time_middle;
          break;
        case CTagListElement.PauseTypeList.LONG:
          elm.Value = time_long;
          break;
        }
      }
    }
    /// <summary>
    /// char_num &gt; 0 means text was inserted ending at index, so it began at index - char_num;
    /// char_num &lt; 0 means positions index to index - char_num - 1 were removed; 0 moves nothing.
    /// CLOSE elements move only with their OPEN, found by First before any change, so an OPEN
    /// without its CLOSE makes First throw. Emptied tags are only marked DELETE here and removed
    /// after the loop.
    /// </summary>
    public void Update(int index, int char_num) {
      int buf;
      foreach (CTagListElement elm in this) {
        if (elm.Type == CTagListElement.VTML_TagType.OPEN) {
          buf = IndexOf(this.First(x => (x.Tag == elm.Tag) && (x.Type == CTagListElement.VTML_TagType.CLOSE) && (x.InsertIndex == elm.EndIndex)));
          // E.g. 3 characters inserted with index 10 (start 7): an OPEN 7..12 moves whole to
          // 10..15, an OPEN 3..9 widens to 3..12, and one ending at 7 stays.
          if (char_num > 0) {
            if (elm.InsertIndex > (index - char_num - 1)) {
              elm.InsertIndex += char_num;
              elm.EndIndex    += char_num;
              this[buf].InsertIndex += char_num;
              this[buf].EndIndex    += char_num;
            }
            else if (elm.EndIndex > index - char_num) {
              elm.EndIndex    += char_num;
              this[buf].InsertIndex += char_num;
              this[buf].EndIndex    += char_num;
            }
          }
          else {
            // E.g. index 5 and char_num -3 remove 5..7, so index - char_num is 8: an OPEN starting
            // at 8 or later shifts left by 3, 6..12 becomes 5..9, and 5..8 is marked DELETE with
            // its CLOSE.
            if (index <= elm.InsertIndex) {
              if (elm.InsertIndex > index - char_num) {
                elm.InsertIndex += char_num;
                elm.EndIndex    += char_num;
                this[buf].InsertIndex += char_num;
                this[buf].EndIndex    += char_num;
              }
              else if (elm.InsertIndex == index - char_num) {
                elm.InsertIndex += char_num;
                elm.EndIndex    += char_num;
                this[buf].InsertIndex += char_num;
                this[buf].EndIndex    += char_num;
              }
              else if (index - char_num < elm.EndIndex) {
                elm.InsertIndex = index;
                elm.EndIndex    += char_num;
                this[buf].InsertIndex += char_num;
                this[buf].EndIndex    += char_num;
              }
              else {
                elm.Type = CTagListElement.VTML_TagType.DELETE;
                this[buf].Type = CTagListElement.VTML_TagType.DELETE;
              }
            }
            else if (index < elm.EndIndex) {
              // Starting before index and ending after it: 2..10 becomes 2..7, while 2..7 is cut
              // back to end at index 5, with its CLOSE moved there.
              if (index - char_num < elm.EndIndex) {
                elm.EndIndex += char_num;
                this[buf].InsertIndex += char_num;
                this[buf].EndIndex    += char_num;
              }
              else {
                elm.EndIndex = index;
                this[buf].InsertIndex = index;
                this[buf].EndIndex = index;
              }
            }
          }
        }
        else if (elm.Type == CTagListElement.VTML_TagType.INSERT) {
          // Point tags compare strictly: with insertion start 7, a tag at 7 stays and one at 8
          // goes to 11.
          if (char_num > 0) {
            if (elm.InsertIndex > (index - char_num)) {
              elm.InsertIndex += char_num;
              elm.EndIndex    += char_num;
            }
          }
          else {
            // On deletion a point tag at index stays, one after the removed text shifts left, and
            // one inside it or at index - char_num is marked DELETE.
            if (index < elm.InsertIndex) {
              if (elm.InsertIndex > index - char_num) {
                elm.InsertIndex += char_num;
                elm.EndIndex    += char_num;
              }
              else if (elm.InsertIndex == index - char_num) {
                elm.Type = CTagListElement.VTML_TagType.DELETE;
              }
              else {
                elm.Type = CTagListElement.VTML_TagType.DELETE;
              }
            }
          }
        }
      }
      this.RemoveAll(x => x.Type == CTagListElement.VTML_TagType.DELETE);
    }
    /// <summary>
    /// Splits each OPEN strictly spanning index, leaving index to index + char_num untagged: OPEN
    /// 2..10 with SplitTag(5, 2) becomes 2..5 with a new CLOSE at 5, plus a new OPEN 7..10 that
    /// pairs with the existing CLOSE at 10. No split happens when the gap reaches the old end.
    /// ToList is needed because AddTag grows the list inside the loop.
    /// </summary>
    public void SplitTag(int index, int char_num)
    {
      foreach (CTagListElement elm in this.Where(x => (x.InsertIndex < index)
                                                     && (index < x.EndIndex)
                                                     && (x.Type == CTagListElement.VTML_TagType.OPEN)).ToList())
      {
        if ((index + char_num) < elm.EndIndex)
        {
          this.AddTag(elm.Tag, CTagListElement.VTML_TagType.CLOSE, elm.Value, index, index, elm.PauseType);
          this.AddTag(elm.Tag, CTagListElement.VTML_TagType.OPEN, elm.Value, index + char_num, elm.EndIndex, elm.PauseType);
          elm.EndIndex = index;
        }
      }
    }
    /// <summary>
    /// Concatenates TagInfo for each OPEN or INSERT element whose range holds char_index or that
    /// starts there; the result is empty when none match.
    /// </summary>
    public string GetTagInfo(int char_index)
    {
      string ret = "";

      foreach (CTagListElement elm in this.FindAll(x => (((x.Type == CTagListElement.VTML_TagType.OPEN)
                                                           || (x.Type == CTagListElement.VTML_TagType.INSERT))
                                                       && (((x.InsertIndex <= char_index) && (char_index < x.EndIndex))
                                                          || (x.InsertIndex == char_index)))))
      {
        ret += this.TagInfo(elm);
      }
      return ret;
    }
    /// <summary>
    /// Only pause elements give a line, e.g. a LONG pause with Value 500 gives "ポーズ：大 500ms" plus
    /// CRLF; other tags, and pauses with another PauseType, give an empty string.
    /// </summary>
    private string TagInfo(CTagListElement elm)
    {
      string ret = "";
      switch (elm.Tag)
      {
      case CTagListElement.VTML_TagSet.VTML_PAUSE:
        switch (elm.PauseType)
        {
        case CTagListElement.PauseTypeList.LONG:
          ret += "ポーズ：大 " + elm.Value.ToString() + "ms\r\n";
          break;
        case CTagListElement.PauseTypeList.MIDDLE:
          ret += "ポーズ：中 " + elm.Value.ToString() + "ms\r\n";
          break;
        case CTagListElement.PauseTypeList.SHORT:
          ret += "ポーズ：小 " + elm.Value.ToString() + "ms\r\n";
          break;
        default:
          break;
        }
        break;
      case CTagListElement.VTML_TagSet.VTML_SPEED:
      case CTagListElement.VTML_TagSet.VTML_PITCH:
      case CTagListElement.VTML_TagSet.VTML_ACCENT:
      case CTagListElement.VTML_TagSet.VTML_SAYAS:
      case CTagListElement.VTML_TagSet.VTML_PHONEME:
      case CTagListElement.VTML_TagSet.VTML_VOLUME:
      case CTagListElement.VTML_TagSet.VTML_SUB:
      case CTagListElement.VTML_TagSet.VTML_NUMBER:
      case CTagListElement.VTML_TagSet.VTML_SENTEND:
      case CTagListElement.VTML_TagSet.ACCENT_MARK:
      case CTagListElement.VTML_TagSet.BREAK_MARK:
      case CTagListElement.VTML_TagSet.VTML_BREAK:
        break;
      }
      return ret;
    }
    }
}
