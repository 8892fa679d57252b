namespace ProgressDemo
{
    using System;
    using System.IO;
    using System.Threading;
    using System.Windows;
    using ProgressBar;

    /// <summary>
    /// Shows the Progrss panel in a window while a worker thread walks the files of a folder.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            string[] files = Directory.GetFiles(args.Length > 0 ? args[0] : Environment.CurrentDirectory);
            var stop = new CancellationTokenSource();
            var panel = new Progrss();
            var window = new Window { Title = "Progrss", Content = panel, Width = 400, Height = 220 };

            // StopEvent bubbles up from the panel's Stop button to the window, which stops the work.
            window.AddHandler(Progrss.StopEvent, new RoutedEventHandler((sender, e) => stop.Cancel()));
            window.Loaded += (sender, e) =>
                new Thread(() => Work(panel, files, stop.Token)) { IsBackground = true }.Start();

            new Application().Run(window);
        }

        // Runs on the worker thread: the panel's calls queue their updates on the UI thread.
        private static void Work(Progrss panel, string[] files, CancellationToken stop)
        {
            panel.Reset();
            panel.SeTitles("Total files:", "Processed files:", files.Length);
            panel.SetProgress("Processing files...", files.Length);

            int done = 0;
            foreach (string file in files)
            {
                if (stop.IsCancellationRequested)
                {
                    break;
                }

                Thread.Sleep(100); // stands for the work on one file
                done++;
                panel.SetProgressProcessCount(done, files.Length, done.ToString(), file);
            }

            panel.SetProgressTextSimple(done, files.Length, done == files.Length ? "Finished." : "Stopped.");
        }
    }
}
