/*
 * Runs wallet commands on the card through FormMainTest's instance helpers. Click returns the
 * result line for a button, and Log collects those lines.
 */
using System.Windows.Forms;
using NUnit.Framework;

namespace Y13R.Tests
{
    [TestFixture]
    public class WalletTests : FormMainTest
    {
        [Test]
        public void IssueTopUpDebitAndClear()
        {
            // Wallet block 1 and a value of 300 are the inputs the issue command uses.
            this.Field<ComboBox>("comboBoxWalletBlock").Text = "1";
            this.Box("textBoxValue").Text = "300";
            StringAssert.StartsWith("办卡\t\t成功", this.Click("buttonCardInit"));
            this.Box("textBoxValue").Text = "50";
            StringAssert.StartsWith("充值\t\t成功", this.Click("buttonInc"));
            Assert.AreEqual("350", this.Box("textBoxRemain").Text);
            this.Box("textBoxValue").Text = "400";
            // 400 is more than the 350 balance. The card still answers, but the remain box shows
            // the refusal text and the balance stays at 350.
            StringAssert.StartsWith("扣款\t\t收到", this.Click("buttonDec"));
            Assert.AreEqual("余额不足", this.Box("textBoxRemain").Text);
            this.Box("textBoxValue").Text = "100";
            // 350 - 100 = 250.
            StringAssert.StartsWith("扣款\t\t成功", this.Click("buttonDec"));
            Assert.AreEqual("250", this.Box("textBoxRemain").Text);
            StringAssert.StartsWith("恢复卡\t\t成功", this.Click("buttonSetDefault"));
            // After the restore, topping up the card gives an error.
            StringAssert.StartsWith("充值\t\t错误", this.Click("buttonInc"));
        }

        [Test]
        public void ValueThatIsNoNumberIsRefusedBeforeSending()
        {
            // The log size is taken first so the final assertion can show that no line was added.
            int count = this.Log.Count;
            this.Box("textBoxValue").Text = "三百";
            Assert.IsNotNull(this.Dialog(() => this.Press("buttonCardInit")));
            Assert.IsNotNull(this.Dialog(() => this.Press("buttonInc")));
            Assert.IsNotNull(this.Dialog(() => this.Press("buttonDec")));
            // Each button raised a dialog and added no log line, so the non-numeric value was
            // stopped before anything was sent.
            Assert.AreEqual(count, this.Log.Count);
        }
    }
}
