using TS_500PC.Logic;
using Xunit;

namespace TS_500PC.Tests
{
    public class CCryptographyTests
    {
        [Fact]
        public void PasswordRoundTripAndBrokenInput()
        {
            // frmSequritySetting が保存し frmLogin が照合する形: 暗号化 -> 16進文字列 -> 復号
            string hex = CCryptography.ToHexString(CCryptography.EncryptString("pass1234あ"));
            Assert.Equal("pass1234あ", CCryptography.DecryptBytes(CCryptography.FromHexString(hex)));

            // ブロック長に合わない・空の入力は空文字
            Assert.Equal(string.Empty, CCryptography.DecryptBytes(new byte[5]));
            Assert.Equal(string.Empty, CCryptography.DecryptBytes(new byte[0]));
        }
    }
}
