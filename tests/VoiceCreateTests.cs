using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SoundApp;
using SoundApp.SoundLogic;
using TS_500PC.SoundLogic;
using Xunit;

namespace TS_500PC.Tests
{
    /// <summary>
    /// SoundApp の音声合成: 文章の保存と読み出し、タグ (VTML)、ユーザー辞書、読み上げ設定、VoiceText のライセンス
    /// </summary>
    public class VoiceCreateTests : IDisposable
    {
        public VoiceCreateTests()
        {
            TemplateDb.Fresh();
            File.Delete(CDefines.SentenceFile);
            File.Delete(CDefines.DictionaryFile);
            SoundApp.Program._BosaiMode = CDefines.BosaiMode.DEFAULT;
        }

        public void Dispose()
        {
            File.Delete(CDefines.SentenceFile);
            File.Delete(CDefines.DictionaryFile);
        }

        [Fact]
        public void Sentence_SaveReadDelete_WithTags()
        {
            CVoiceCreateLogic vc = new CVoiceCreateLogic();
            string text = "こんにちは。\r\n防災案内です。";
            vc.AddTag(CTagListElement.VTML_TagSet.VTML_ACCENT, (int)CTagListElement.AccentLevel.Strongest, 0, 5, CTagListElement.PauseTypeList.LONG);
            vc.AddTag(CTagListElement.VTML_TagSet.VTML_PAUSE, 800, 6, -1, CTagListElement.PauseTypeList.MIDDLE);

            CSentenceFileLogic save = new CSentenceFileLogic();
            Assert.True(save.OpenSentenceFile(CDefines.SentenceFile));
            Assert.True(save.WriteUserSentence("あいさつ", text, vc.VtmlTagList));
            save.SaveFile(CDefines.SentenceFile);

            // 文章一覧から選ぶ (frmSentenceSelect): 文章とタグが戻る
            using (frmSentenceSelect select = new frmSentenceSelect())
            {
                select.Mode = frmSentenceSelect.ViewMode.Select;
                select.Show();
                ListBox list = FormDriver.Get<ListBox>(select, "lstSentence");
                Assert.Equal(1, list.Items.Count);
                list.SelectedIndex = 0;
                Priv.Call(select, "btnOK_Click", select, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, select.DialogResult);
                Assert.Equal(text, select.SelectedSentenceText);
                vc.VtmlTagList = select.SelectedSentenceTag;
            }
            Assert.Equal("<vtml_accent level=\"8\">こんにちは</vtml_accent>。<vtml_pause time=\"800\"/>\r\n防災案内です。", vc.InsertTag(text));
            Assert.Equal(CTagListElement.PauseTypeList.MIDDLE, vc.VtmlTagList.Single(x => x.Tag == CTagListElement.VTML_TagSet.VTML_PAUSE).PauseType);

            // テンプレートは 8 件
            using (frmSentenceSelect template = new frmSentenceSelect())
            {
                template.Mode = frmSentenceSelect.ViewMode.Template;
                template.Show();
                Assert.Equal(CDefines.TemplateSentenceNum, FormDriver.Get<ListBox>(template, "lstSentence").Items.Count);
            }

            // 削除
            using (frmSentenceSelect delete = new frmSentenceSelect())
            {
                delete.Show();
                FormDriver.Get<ListBox>(delete, "lstSentence").SelectedIndex = 0;
                Priv.Call(delete, "btnDelete_Click", delete, EventArgs.Empty);
                Assert.Equal(0, FormDriver.Get<ListBox>(delete, "lstSentence").Items.Count);
            }
            CSentenceFileLogic back = new CSentenceFileLogic();
            Assert.True(back.OpenSentenceFile(CDefines.SentenceFile));
            List<CSentenceFileLogic.VoiceSentence> user = Enumerable.Repeat(new CSentenceFileLogic.VoiceSentence(), CDefines.UserSentenceNum).ToList();
            Assert.True(back.ReadUserSentenceText(ref user));
            Assert.All(user, x => Assert.Null(x.Title));
        }

        [Fact]
        public void TagList_RulesOfTheVtmlText()
        {
            CVoiceCreateLogic vc = new CVoiceCreateLogic();
            string text = "あいうえお";
            vc.OldSentence = text;

            // 範囲タグは開始・終了の組、挿入タグは1つ。同じ位置では終了タグ → 開始タグ → 挿入タグの順
            vc.AddTag(CTagListElement.VTML_TagSet.VTML_ACCENT, (int)CTagListElement.AccentLevel.Weekest, 0, 2, CTagListElement.PauseTypeList.LONG);
            vc.AddTag(CTagListElement.VTML_TagSet.VTML_ACCENT, (int)CTagListElement.AccentLevel.Stronger, 2, 4, CTagListElement.PauseTypeList.LONG);
            vc.AddTag(CTagListElement.VTML_TagSet.VTML_PAUSE, 300, 2, -1, CTagListElement.PauseTypeList.SHORT);
            Assert.Equal(3 + 2, vc.VtmlTagList.Count);
            Assert.Equal("<vtml_accent level=\"3\">あい</vtml_accent><vtml_accent level=\"7\"><vtml_pause time=\"300\"/>うえ</vtml_accent>お", vc.InsertTag(text));

            // 文字を挿入するとそれより後ろのタグがずれる
            string typed = "ああいうえお";
            vc.UpdateTag(typed, 1);
            Assert.Equal("あ<vtml_accent level=\"3\">あい</vtml_accent><vtml_accent level=\"7\"><vtml_pause time=\"300\"/>うえ</vtml_accent>お", vc.InsertTag(typed));

            // ポーズ長の設定変更は種類ごとに反映される
            vc.SetTbl.First(x => x.KeyName == "PouseShort").KeyValue = "150";
            vc.SetTbl.First(x => x.KeyName == "PouseMiddle").KeyValue = "400";
            vc.SetTbl.First(x => x.KeyName == "PouseLong").KeyValue = "900";
            vc.UpdatePauseTime();
            Assert.Contains("<vtml_pause time=\"150\"/>", vc.InsertTag(typed));

            // 削除: 範囲にかかるアクセントの組と、その位置のポーズ
            vc.DeleteTag(CTagListElement.VTML_TagSet.VTML_PAUSE, 3, 3);
            vc.DeleteTag(CTagListElement.VTML_TagSet.VTML_ACCENT, 1, 2);
            Assert.Equal("ああい<vtml_accent level=\"7\">うえ</vtml_accent>お", vc.InsertTag(typed));
            Assert.Equal("", vc.GetTagInfo(3));
        }

        [Fact]
        public void Dictionary_AddTwoDeleteOne_AndInputRules()
        {
            using (frmDictionary dic = new frmDictionary(new CVoiceCreateLogic(), CDefines.Talker.RISA, CWaveHeader.FormatFlag.MU_LAW8))
            {
                dic.Show();
                TextBox word = FormDriver.Get<TextBox>(dic, "textWord");
                TextBox pronun = FormDriver.Get<TextBox>(dic, "textPronun");
                DataGridView grid = FormDriver.Get<DataGridView>(dic, "dgvWord");

                using (FormDriver answer = new FormDriver(DialogResult.OK))
                {
                    // 半角の単語は登録できない
                    word.Text = "ABC";
                    pronun.Text = "エー^ビー/シー";
                    Priv.Call(dic, "btnSave_Click", dic, EventArgs.Empty);
                    // 読みの区切りで終わる読みは登録できない
                    word.Text = "区切";
                    pronun.Text = "クギ^リ/";
                    Priv.Call(dic, "btnSave_Click", dic, EventArgs.Empty);
                    Assert.Equal(2, answer.Messages.Count);
                    Assert.Contains("全角", answer.Messages[0]);
                    Assert.Equal(1, grid.Rows.Count);

                    // 空白行を選んで2語登録
                    word.Text = "防災";
                    pronun.Text = "ボ^ウサイ";
                    Priv.Call(dic, "btnSave_Click", dic, EventArgs.Empty);
                    grid.ClearSelection();
                    grid.Rows[grid.Rows.Count - 1].Selected = true;
                    word.Text = "案内";
                    pronun.Text = "ア^ンナイ";
                    Priv.Call(dic, "btnSave_Click", dic, EventArgs.Empty);
                    Assert.Equal(2, answer.Messages.Count);
                }
                Assert.Equal(3, grid.Rows.Count);

                // 先に登録した 防災 を削除
                using (FormDriver answer = new FormDriver(DialogResult.Yes))
                {
                    grid.ClearSelection();
                    grid.Rows[0].Selected = true;
                    Priv.Call(dic, "btnDelete_Click", dic, EventArgs.Empty);
                }
                Assert.True(dic.Updated);
                dic.Close();
            }
            string csv = File.ReadAllText(CDefines.DictionaryFile, Encoding.GetEncoding("Shift_JIS"));
            Assert.Equal("\"案内\",\"ア^ンナイ\",\"普通名詞\"\r\n", csv);
        }

        [Fact]
        public void SpeechSettings_WrittenToHoyaAndReadBack()
        {
            CVoiceCreateLogic vc = new CVoiceCreateLogic();
            Assert.True(vc.ReadSetting(), vc.ErrorMessage);
            vc.SetTbl.First(x => x.KeyName == "Speed").KeyValue = "150";
            vc.SetTbl.First(x => x.KeyName == "PouseLong").KeyValue = "1200";
            Assert.True(vc.WriteSetting(), vc.ErrorMessage);

            CVoiceCreateLogic back = new CVoiceCreateLogic();
            Assert.True(back.ReadSetting(), back.ErrorMessage);
            Assert.Equal("150", back.SetTbl.First(x => x.KeyName == "Speed").KeyValue);
            Assert.Equal("1200", back.SetTbl.First(x => x.KeyName == "PouseLong").KeyValue);
        }

        [Fact]
        public void LoadVoiceText_PlaceholderLicence_Refused()
        {
            CVoiceCreateLogic vc = new CVoiceCreateLogic();
            Assert.False(vc.LoadVoiceText(CDefines.Talker.RISA, ".\\VoiceDB", "<VOICETEXT_LICENSE_KEY>"));
            Assert.Equal("VT_LOADTTS ErrorCode : -111\r\n", vc.ErrorMessage);
        }
    }
}
