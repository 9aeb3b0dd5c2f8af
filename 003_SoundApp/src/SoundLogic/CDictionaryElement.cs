/*
 * Holds one dictionary entry as three strings: word, reading and part of speech. An entry is built
 * either from three separate values or from a three-item array whose positions are named by
 * DicItem.
 */
namespace SoundApp.SoundLogic
{
    class CDictionaryElement
    {
        /// <summary>
        /// These are the array positions the array constructor reads. They must match the order of
        /// the three items in any split input.
        /// </summary>
        public enum DicItem : int
        {
            WORD = 0, 
            PRONUNCIATION = 1, 
            PART = 2
        }

        public string Word;
        public string Pronunciation;
        public string Part;

        #region constractor
        /// <summary>
        /// 普通に入力して要素を作る
        /// </summary>
        /// <param name="word">文字</param>
        /// <param name="pronun">読み</param>
        /// <param name="part">品詞</param>
        public CDictionaryElement(string word, string pronun, string part)
        {
            this.Word = word;
            this.Pronunciation = pronun;
            this.Part = part;
        }

        /// <summary>
        /// 配列によるコンストラクタ
        /// </summary>
        /// <param name="word">配列</param>
        public CDictionaryElement(string[] word)
        {
            // Only an array of exactly three items is used. Any other length, including an empty
            // array, leaves all three fields as empty strings instead of throwing.
            if (word.Length == 3)
            {
                //Enum型の配列番号を定義することでどの値がはいっているかがわかるようにしている
                this.Word = word[(int)DicItem.WORD];
                this.Pronunciation = word[(int)DicItem.PRONUNCIATION];
                this.Part = word[(int)DicItem.PART];
            }
            else
            {
                this.Word = "";
                this.Pronunciation = "";
                this.Part = "";
            }
        }
        #endregion
    }
}
