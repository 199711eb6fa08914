// Stand-in for AntdUI: Splitter, a SplitContainer with the collapse-side and splitter-size settings.
// Mono's SplitContainer loses a distance set while Panel2 is collapsed; it is set again on the next layout.
using System.Windows.Forms;

namespace AntdUI
{
    public class Splitter : SplitContainer
    {
        public enum ADCollapsePanel
        {
            None,
            Panel1,
            Panel2
        }

        private int keep = -1;

        public ADCollapsePanel CollapsePanel { get; set; }

        public new bool Panel2Collapsed
        {
            get { return base.Panel2Collapsed; }
            set
            {
                keep = SplitterDistance;
                base.Panel2Collapsed = value;
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (keep >= 0 && !Panel1Collapsed && !base.Panel2Collapsed)
            {
                int d = keep;
                keep = -1;
                SplitterDistance = d;
            }
        }

        public int SplitterSize
        {
            get { return SplitterWidth; }
            set { SplitterWidth = value; }
        }
    }
}
