/*
 * Shows a series of HTML pages in the embedded browser and moves to the next page every two
 * seconds, wrapping back to the first. The caller sets fileName, minPage and maxPage before the
 * form loads. currentPage tracks the shown page between ticks, and closing the form detaches and
 * disposes the timer.
 */
using System;
using System.Windows.Forms;

namespace CYTELIO
{
    public partial class Word_Detail_frm : _public_Form
    {
        private System.Timers.Timer timer1;
        public int minPage = 0;
        public int maxPage = 0;
        public string fileName = "";
        int currentPage = 0;

        string url_prefix = AppDomain.CurrentDomain.BaseDirectory;
        public Word_Detail_frm()
        {
            InitializeComponent();
            timer1 = new System.Timers.Timer();
            // Elapsed is raised on the form's own thread through SynchronizingObject, so
            // Timer1_Elapsed may call webBrowser1.
            timer1.SynchronizingObject = this;
            CheckForIllegalCrossThreadCalls = false;
        }

        private void word_detail_frm_Load(object sender, EventArgs e)
        {
            this.Text = "读取" + minPage.ToString() + "页->" + maxPage.ToString() + "页";
            // With fileName "doc" and minPage 1, this opens the base directory followed by
            // /upload/word/doc/1.html.
            string url = url_prefix + "/upload/word/" + fileName + "/" + minPage.ToString() + ".html";
            webBrowser1.Navigate(url);
            currentPage = minPage;

            // The timer starts only after the first page is opened and currentPage is set, so the
            // first tick moves on from minPage.
            timer1.Elapsed += new System.Timers.ElapsedEventHandler(Timer1_Elapsed);//到达时间的时候执行事件；
            timer1.Interval = 2000;//设置间隔时间，这里以毫秒为单位，这里是2秒钟；
            timer1.AutoReset = true;//设置是执行一次（false）还是一直执行(true)；
            timer1.Enabled = true;//是否执行System.Timers.Timer.Elapsed事件；
            timer1.Enabled = true;//是否触发Elapsed事件
        }

        private void Timer1_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // For example, minPage 1 and maxPage 3 show pages 1, 2, 3, then 1 again. If maxPage is
            // below minPage, every tick reloads minPage.
            if (currentPage + 1 > maxPage)
            {
                string url = url_prefix + "/upload/word/" + fileName + "/" + minPage.ToString() + ".html";
                webBrowser1.Navigate(url);
                currentPage = minPage;
            }
            else
            {
                string url = url_prefix + "/upload/word/" + fileName + "/" + (currentPage + 1).ToString() + ".html";
                webBrowser1.Navigate(url);
                currentPage = currentPage + 1;
            }
        }

        private void word_detail_frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Detaching the handler and disposing the timer stop page changes once the form starts
            // closing.
            timer1.Elapsed -= new System.Timers.ElapsedEventHandler(Timer1_Elapsed);
            timer1.Dispose();
        }
    }
}
