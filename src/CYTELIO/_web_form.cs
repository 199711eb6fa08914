/*
 * Hosts a WebBrowser control and adds the logged-in user's code to the User-Agent. AppendUserAgent
 * reads the browser's default agent once and caches it in a static field. It then appends a suffix
 * and passes the result to urlmon's UrlMkSetSessionOption, which sets the agent for the process's
 * URL session. After that, open_url navigates the control. C_WebBrowser must be assigned before
 * either method is called.
 */
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CYTELIO
{
    [ComVisible(true)]
    public class _web_form : System.Windows.Forms.Form
    {
        /// <summary>
        /// 默认访问的url
        /// </summary>
        public string default_url = string.Empty;

        public string form_title = string.Empty;

        public System.Windows.Forms.WebBrowser C_WebBrowser;
        public _web_form()
        {

        }


        /// <summary>
        /// 修改浏览器的UserAgent
        /// </summary>
        /// <param name="appendUserAgent">自定义的UserAgent</param>
        public void AppendUserAgent(string appendUserAgent)
        {
            // For example, input "App" with user code "42" becomes "App-admin_id-42-".
            appendUserAgent = appendUserAgent + "-admin_id-" + GenericHelp.UserCode + "-";

            // The cache is static, so the default is read by the first call only and shared across
            // all instances. Later calls never include an earlier suffix.
            if (string.IsNullOrEmpty(defaultUserAgent))
                defaultUserAgent = GetDefaultUserAgent(this.C_WebBrowser);
            // With a default agent "UA", the combined string is "UA;App-admin_id-42-".
            string ua = defaultUserAgent + ";" + appendUserAgent;
            this.ChangeUserAgent(ua);
        }
        /// <summary>
        /// 用UrlMkSetSessionOption修改User-Agent
        /// </summary>
        /// <param name="userAgent"></param>
        public virtual void ChangeUserAgent(string userAgent)
        {
            // The call is marshalled as ANSI, and the string's character count is passed as the
            // buffer length.
            UrlMkSetSessionOption(URLMON_OPTION_USERAGENT, userAgent, userAgent.Length, 0);
        }
        /// <summary>
        /// 记录浏览器默认的userAgent
        /// </summary>
        private static string defaultUserAgent;
        //UrlMkSetSessionOption参数
        private const int URLMON_OPTION_USERAGENT = 0x10000001;
        [DllImport("urlmon.dll", CharSet = CharSet.Ansi)]
        private static extern int UrlMkSetSessionOption(int dwOption, string pBuffer, int dwBufferLength, int dwReserved);
        /// <summary>
        /// 获取浏览器的默认userAgent
        /// </summary>
        /// <param name="wb"></param>
        /// <returns></returns>
        private string GetDefaultUserAgent(WebBrowser wb)
        {
            // The page must finish loading before the DOM exists, so messages are pumped with
            // DoEvents until IsBusy clears.
            wb.Navigate("about:blank");

            while (wb.IsBusy)
                Application.DoEvents();
            // The DOM window is a COM object, so navigator.userAgent is read by late-bound
            // InvokeMember property gets rather than typed access.
            object piunkObjectWindow = wb.Document.Window.DomWindow;
            System.Type type = piunkObjectWindow.GetType();
            object piunkObjectNavigator = type.InvokeMember("navigator", BindingFlags.GetProperty, null, piunkObjectWindow, new object[] { });
            System.Type typeNavigator = piunkObjectNavigator.GetType();
            object piunkUserAgent = typeNavigator.InvokeMember("userAgent", BindingFlags.GetProperty, null, piunkObjectNavigator, new object[] { });
            return piunkUserAgent.ToString();
        }
        public void open_url(string url)
        {

            C_WebBrowser.Navigate(url);
        }


        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Name = "_web_form";
            this.ResumeLayout(false);
        }
    }
}
