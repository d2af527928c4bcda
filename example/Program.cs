/*
 * Hosts a FileChooserDialog in a WPF window and shows the chosen file path as the window title
 * each time it changes.
 */
using System;
using System.Windows;
using QuariLix.WpfControls;

namespace Example
{
    public static class Program
    {
        /// <summary>
        /// WPF requires the UI thread to run in a single-threaded apartment.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            FileChooserDialog chooser = new FileChooserDialog();
            chooser.Filter = "Text files|*.txt|All files|*.*";
            chooser.FilterIndex = 1;

            Window window = new Window()
            {
                Title = "No file chosen",
                Width = 500,
                SizeToContent = SizeToContent.Height,
                Content = chooser,
            };
            chooser.FilePathChanged += (sender, e) => window.Title = e.FilePath;

            // Blocks until the window closes.
            new Application().Run(window);
        }
    }
}
