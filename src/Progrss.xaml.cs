/*
 * Hosts a WPF progress panel for file processing, with title, count and current-file texts and a
 * progress bar. Most public setters queue their changes onto the control's UI thread, so worker
 * threads can call them. The Stop button raises a bubbling routed event that a containing element
 * can handle.
 */
namespace ProgressBar
{
    using System;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for Progrss.xaml
    /// </summary>
    public partial class Progrss : UserControl
    {
        /// <summary>
        /// Bubbling lets any ancestor, such as the hosting window, handle a stop request without a
        /// direct reference to this control.
        /// </summary>
        public static readonly RoutedEvent StopEvent = EventManager.RegisterRoutedEvent(
         "StopEvent", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(Progrss));

        /// <summary>
        /// CLR wrapper so handlers can be attached by this name in code or XAML; it forwards to the
        /// routed event system.
        /// </summary>
        public event RoutedEventHandler StopEventHandler
        {
            add { AddHandler(StopEvent, value); }
            remove { RemoveHandler(StopEvent, value); }
        }

        public Progrss()
        {
            this.InitializeComponent();
        }

        public void SeTitles(string totalFilesTitle, string processedFiles, int totalFiles)
        {
            // BeginInvoke queues the update and returns at once, without waiting for it to run;
            // queued updates run in the order they were queued.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                this.titleTotalFiles.Text = totalFilesTitle;           
                this.titleProcessFile.Text = processedFiles;
                this.txtTotalFiles.Text = totalFiles.ToString(); 
            }));
        }

        public void SetProgress(string title, int totalFiles)
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                this.lblMessage.Text = title;
                this.txtTotalFiles.Text = totalFiles.ToString(); 
            }));
        }

        public void SetProgressProcessCount(string processCount, string currentfile)
        { 
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                this.txtProcessedFile.Text = processCount;
                this.txtCurrentfile.Text = currentfile;    
            }));
        }

        public void SetProgressProcessCount(int val, int max, string processCount, string currentfile)
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                this.txtProcessedFile.Text = processCount;
                this.txtCurrentfile.Text = currentfile;

                SetProgress(val, max);
            }));
        }

        /// <summary>
        /// This method updates the bar directly without dispatching, so callers must already be on
        /// the UI thread, as the queued actions are; for example, val 3 and max 10 fill 30 percent
        /// of the bar.
        /// </summary>
        public void SetProgress(int val, int max)
        { 
                prog.Minimum = 0;
                prog.Maximum = max;
                prog.Value = val;             
        }

        public void SetProgressTextSimple(int val, int max,string text)
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                this.lblMessage.Text = text;
                SetProgress(val, max);
            }));
        }

        public void Reset()
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                this.txtProcessedFile.Text = "";
                this.txtCurrentfile.Text = "";
                txtTotalFiles.Text = "";
                txtProcessedFile.Text = "";
                txtCurrentfile.Text = "";
                // Maximum is not changed here, so the next SetProgress call supplies it.
                prog.Minimum = 0; prog.Value = 0;
            }));
        }

        private void btnStop_Click(object sender, RoutedEventArgs e)
        {
            this.RaiseEvent(new RoutedEventArgs(StopEvent));
        }
    }
}
