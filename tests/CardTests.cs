using NUnit.Framework;

namespace Y13R.Tests
{
    [TestFixture]
    public class CardTests : FormMainTest
    {
        [Test]
        public void ReadCardShowsNumberAndType()
        {
            Assert.AreEqual("读卡号\t\t成功\t收到 <- 7F 0A 00 90 00 04 00 01 02 03 04 9A ", this.Click("buttonReadCard"));
            Assert.AreEqual("读卡号\t\t\t发送 -> 7F 03 00 10 13", this.Log[1]);
            Assert.AreEqual("0067305985", this.Box("textBoxCardNumber").Text);
            Assert.AreEqual("S50", this.Box("textBoxCardType").Text);
            Assert.AreEqual("0", this.Box("textBoxAddress").Text);
            this.Module("UltraLight");
            StringAssert.StartsWith("读卡号\t\t成功", this.Click("buttonReadCard"));
            Assert.AreEqual(0x66554433221104UL.ToString().PadLeft(17, '0'), this.Box("textBoxCardNumber").Text);
            Assert.AreEqual("UltraLight", this.Box("textBoxCardType").Text);
            this.Module("none");
            StringAssert.StartsWith("读卡号\t\t无卡\t", this.Click("buttonReadCard"));
        }
    }
}
