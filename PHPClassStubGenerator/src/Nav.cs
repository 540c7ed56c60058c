/*
 * Navigation panel holding the Generate and Save buttons and the progress bar that Main drives.
 * Its two helpers can be called from any thread: off the UI thread they queue themselves with
 * BeginInvoke and return at once, so the value is applied later.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace PHPClassStubGenerator
{
    public partial class Nav : UserControl
    {
        public Nav()
        {
            this.InitializeComponent();
        }

        internal void ShowProgress_CrossThread(bool visible)
        {
            if (this.progressBar.InvokeRequired)
            {
                this.progressBar.BeginInvoke(new MethodInvoker(delegate()
                {
                    this.ShowProgress_CrossThread(visible);
                }));
                return;
            }

            this.progressBar.Visible = visible;
        }

        /// <summary>
        /// The value is assigned to the bar unchanged; Main passes values from 0 to 100.
        /// </summary>
        internal void SetProgress_CrossThread(int progress)
        {
            if (this.progressBar.InvokeRequired)
            {
                this.progressBar.BeginInvoke(new MethodInvoker(delegate()
                {
                    this.SetProgress_CrossThread(progress);
                }));
                return;
            }

            this.progressBar.Value = progress;
        }
    }
}
