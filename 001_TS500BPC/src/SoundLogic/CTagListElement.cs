/*
 * Describes one tag by its kind, its role (opened, closed or inserted at a point), an integer
 * value and a start and end index. Each constructor except the copy constructor accepts only its
 * own set of kinds and fills every field for them. For any other kind the fields keep their
 * defaults, so Tag reads as VTML_ACCENT, Type as INSERT, Value and both indexes as 0, and
 * PauseType as LONG. The open and close constructors accept the same seven kinds.
 */
namespace TS_500PC.SoundLogic
{
    public class CTagListElement
    {
        /// <summary>
        /// Marker for no value; the close constructor stores the same −1 in Value.
        /// </summary>
        public const int NON_VALUE = -1;

        public CTagListElement.VTML_TagSet Tag;

        public CTagListElement.VTML_TagType Type;

        public int Value;

        /// <summary>
        /// InsertIndex equals EndIndex for every element built here except open tags, which take a
        /// separate end_index.
        /// </summary>
        public int InsertIndex;

        public int EndIndex;

        public CTagListElement.PauseTypeList PauseType;
        /// <summary>
        /// コピー用コンストラクタ
        /// </summary>
        /// <param name="tag"></param>
        public CTagListElement(CTagListElement tag)
        {
            // Copies all six fields; each is an int or enum, so the copy shares nothing with the
            // source.
            this.Tag = tag.Tag;
            this.Type = tag.Type;
            this.Value = tag.Value;
            this.InsertIndex = tag.InsertIndex;
            this.EndIndex = tag.EndIndex;
            this.PauseType = tag.PauseType;
        }

        /// <summary>
        /// 開始タグ設定用コンストラクタ
        /// </summary>
        /// <param name="tag"></param>
        /// <param name="value"></param>
        /// <param name="insert_index"></param>
        /// <param name="end_index"></param>
        public CTagListElement(CTagListElement.VTML_TagSet tag, int value, int insert_index, int end_index)
        {
            // Open tags keep the caller's value and both indexes. PauseType is NON because only
            // VTML_PAUSE elements carry a pause type.
            switch (tag)
            {
                case CTagListElement.VTML_TagSet.VTML_ACCENT:
                case CTagListElement.VTML_TagSet.VTML_PHONEME:
                case CTagListElement.VTML_TagSet.VTML_PITCH:
                case CTagListElement.VTML_TagSet.VTML_SAYAS:
                case CTagListElement.VTML_TagSet.VTML_SPEED:
                case CTagListElement.VTML_TagSet.VTML_SUB:
                case CTagListElement.VTML_TagSet.VTML_VOLUME:
                    {
                        this.Tag = tag;
                        this.Type = CTagListElement.VTML_TagType.OPEN;
                        this.Value = value;
                        this.InsertIndex = insert_index;
                        this.EndIndex = end_index;
                        this.PauseType = CTagListElement.PauseTypeList.NON;
                        break;
                    }
            }
        }

        /// <summary>
        /// 挿入タグ設定用コンストラクタ
        /// </summary>
        /// <param name="tag"></param>
        /// <param name="value"></param>
        /// <param name="insert_index"></param>
        public CTagListElement(CTagListElement.VTML_TagSet tag, int value, int insert_index)
        {
            // Point tags have no extent, so EndIndex is set to InsertIndex.
            switch (tag)
            {
                case CTagListElement.VTML_TagSet.VTML_BREAK:
                case CTagListElement.VTML_TagSet.VTML_SENTEND:
                case CTagListElement.VTML_TagSet.VTML_NUMBER:
                case CTagListElement.VTML_TagSet.ACCENT_MARK:
                case CTagListElement.VTML_TagSet.BREAK_MARK:
                    {
                        this.Tag = tag;
                        this.Type = CTagListElement.VTML_TagType.INSERT;
                        this.Value = value;
                        this.InsertIndex = insert_index;
                        this.EndIndex = insert_index;
                        this.PauseType = CTagListElement.PauseTypeList.NON;
                        break;
                    }
            }
        }

        /// <summary>
        /// ポーズタグ設定用コンストラクタ
        /// </summary>
        /// <param name="tag"></param>
        /// <param name="value"></param>
        /// <param name="insert_index"></param>
        /// <param name="pause_type"></param>
        public CTagListElement(CTagListElement.VTML_TagSet tag, int value, int insert_index, CTagListElement.PauseTypeList pause_type)
        {
            // Only VTML_PAUSE is accepted, and the pause length comes from pause_type. None of the
            // tag-specific constructors accepts the PauseLong, PauseMiddle or PauseShort kinds.
            if (tag == CTagListElement.VTML_TagSet.VTML_PAUSE)
            {
                this.Tag = tag;
                this.Type = CTagListElement.VTML_TagType.INSERT;
                this.Value = value;
                this.InsertIndex = insert_index;
                this.EndIndex = insert_index;
                this.PauseType = pause_type;
            }
        }

        /// <summary>
        /// 終了タグ設定用コンストラクタ
        /// </summary>
        /// <param name="tag"></param>
        /// <param name="insert_index"></param>
        public CTagListElement(CTagListElement.VTML_TagSet tag, int insert_index)
        {
            switch (tag)
            {
                case CTagListElement.VTML_TagSet.VTML_ACCENT:
                case CTagListElement.VTML_TagSet.VTML_PHONEME:
                case CTagListElement.VTML_TagSet.VTML_PITCH:
                case CTagListElement.VTML_TagSet.VTML_SAYAS:
                case CTagListElement.VTML_TagSet.VTML_SPEED:
                case CTagListElement.VTML_TagSet.VTML_SUB:
                case CTagListElement.VTML_TagSet.VTML_VOLUME:
                    {
                        this.Tag = tag;
                        this.Type = CTagListElement.VTML_TagType.CLOSE;
                        // Close tags carry no value, so Value is −1, equal to NON_VALUE, and the
                        // single index is used for both positions.
                        this.Value = -1;
                        this.InsertIndex = insert_index;
                        this.EndIndex = insert_index;
                        this.PauseType = CTagListElement.PauseTypeList.NON;
                        break;
                    }
            }
        }

        /// <summary>
        /// The values are not consecutive and 6 has no name, so a cast from 6 yields an unnamed
        /// value.
        /// </summary>
        public enum AccentLevel
        {
            Strongest = 8,
            Stronger = 7,
            Standard = 5,
            Weeker = 4,
            Weekest = 3
        }

        /// <summary>
        /// NON is last, so the default PauseTypeList value is LONG. The constructors set NON
        /// explicitly for every non-pause tag they accept.
        /// </summary>
        public enum PauseTypeList
        {
            LONG,
            MIDDLE,
            SHORT,
            NON
        }

        public enum VTML_TagSet
        {
            VTML_ACCENT,
            VTML_BREAK,
            VTML_PAUSE,
            VTML_PHONEME,
            VTML_PITCH,
            VTML_SAYAS,
            VTML_SENTEND,
            VTML_SPEED,
            VTML_SUB,
            VTML_VOLUME,
            VTML_NUMBER,
            ACCENT_MARK,
            BREAK_MARK,
            PauseLong,
            PauseMiddle,
            PauseShort
        }

        /// <summary>
        /// The constructors here set INSERT, OPEN or CLOSE, and none sets DELETE. INSERT is 0, so
        /// it is also the type of an element whose constructor rejected its tag.
        /// </summary>
        public enum VTML_TagType
        {
            INSERT,
            OPEN,
            CLOSE,
            DELETE
        }
    }
}
