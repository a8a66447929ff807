namespace Y13R
{
    /// <summary>
    /// Asked before the module's baud rate is changed: the same box as Tip with its own warning.
    /// </summary>
    public class TipBaud : Tip
    {
        public TipBaud(string baud, FormMain form)
            : base("", form)
        {
            this.labelTip.Text = "模块波特率将改成 " + baud + "。\n设置以后，请把电脑波特率也改成 " + baud + "，\n否则收不到模块的回答！";
        }
    }
}
