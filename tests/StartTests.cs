/*
 * Checks FormMain's startup state and its serial-port reconnection, working on a live form through
 * FormMainTest helpers that reach controls by field name. The first test builds and shows its own
 * form. The second starts from FormMainTest.Open, which hands back a form whose port is already
 * open on Cable.Port.
 */
using System.IO.Ports;
using System.Windows.Forms;
using NUnit.Framework;

namespace Y13R.Tests
{
    [TestFixture]
    public class StartTests
    {
        [Test]
        public void StartsWithLoadDefaults()
        {
            FormMain form = new FormMain();
            form.Show();
            Assert.AreEqual("Y13R测试软件", form.Text);
            // The receive and new baud boxes both start at 9600, and both block pickers start at
            // 1.
            Assert.AreEqual("9600", FormMainTest.Field<ComboBox>(form, "comboBoxBaud").Text);
            Assert.AreEqual("9600", FormMainTest.Field<ComboBox>(form, "comboBoxNewBaud").Text);
            Assert.AreEqual("1", FormMainTest.Field<ComboBox>(form, "comboBoxBlock").Text);
            Assert.AreEqual("1", FormMainTest.Field<ComboBox>(form, "comboBoxWalletBlock").Text);
            Assert.AreEqual("自动读卡号", FormMainTest.Field<ComboBox>(form, "comboBoxMode").Text);
            Assert.AreEqual("默认加密", FormMainTest.Field<ComboBox>(form, "comboBoxPassMode").Text);
            FormMainTest.Hide(form);
        }

        [Test]
        public void Timer1OpensThePickedPortAndReopensOnBaudChange()
        {
            // The assertions below expect that Open has already let the form open its port.
            FormMain form = FormMainTest.Open();
            SerialPort port = FormMainTest.Field<SerialPort>(form, "serialPort1");
            Label status = FormMainTest.Field<Label>(form, "labelSerialStatus");
            Assert.IsTrue(port.IsOpen);
            Assert.AreEqual(Cable.Port, port.PortName);
            Assert.AreEqual("串口已打开", status.Text);
            // Setting the baud text alone, with no other call, is enough to close the port and
            // change the status label at once.
            FormMainTest.Field<ComboBox>(form, "comboBoxBaud").Text = "19200";
            Assert.AreEqual("串口关闭", status.Text);
            Assert.IsFalse(port.IsOpen);
            // Pump keeps testing the condition until it holds or the 3000 limit runs out, which
            // gives the form time to reopen the port at 19200.
            Assert.IsTrue(FormMainTest.Pump(() => port.IsOpen, 3000));
            Assert.AreEqual(19200, port.BaudRate);
            Assert.AreEqual("串口已打开", status.Text);
            FormMainTest.Hide(form);
        }
    }
}
