/*
 * Attaches Click handlers across a control tree that select the root panel. Clicking the panel, a
 * nested container or a label then gives the panel focus for mouse-wheel scrolling. The public
 * entry hooks the root itself, then the private overload walks its children recursively.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace GarteNia
{
    /// <summary>
    /// 使panel可上下滚动，当鼠标点击panel及其子控件后
    /// 会选定panel，鼠标滚动才会使panel滚动。
    /// </summary>
    public class PanelScrollHelper
    {
        public static void InitializePanelScroll(Control panel)
        {
            //点击panel会使panel获得焦点，并选定panel，这样滚动才会生效。

            panel.Click += (obj, arg) =>
            {
                panel.Select();
            };

            InitializePanelScroll(panel, panel);
        }

        /// <summary>
        /// Handlers are attached only to controls present at the time of the call, and calling it
        /// again on the same panel adds a second handler to each.
        /// </summary>
        private static void InitializePanelScroll(Control container, Control panelRoot)
        {
            foreach (Control ctr in container.Controls)
            {
                // Only these container types are descended into; a Label gets the handler without
                // recursion, and any other child type gets none.
                if (ctr is Panel || ctr is GroupBox
                     || ctr is SplitContainer || ctr is TabControl
                     || ctr is UserControl || ctr is PictureBox)
                {
                    ctr.Click += delegate(object obj, EventArgs arg)
                    {
                        panelRoot.Select();
                    };
              
                    //在容器中使所有的子孙元素依次添加Click事件。
                    InitializePanelScroll(ctr, panelRoot);
                }
                else if (ctr is Label)
                {
                    ctr.Click += delegate(object obj, EventArgs arg)
                    {
                        panelRoot.Select();
                    };
                }
            }
        }
    }
}
