/*
 * A WPF user control that pairs a text box with a browse button for choosing a file path. The
 * button opens an open-file dialog seeded with the current text, Filter and FilterIndex, and a
 * confirmed choice is written into the text box. Every text change, typed or chosen, raises
 * PropertyChanged for FilePath, then FilePathChanged, then runs the bound Command with the path if
 * it can execute. FilePath is read straight from the text box and keeps no state of its own.
 */
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using Microsoft.Win32;
using System.Windows.Input;

namespace QuariLix.WpfControls
{
    public partial class FileChooserDialog : UserControl, INotifyPropertyChanged
    {
        #region Dependency property - Command

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            // Bindings and styles set the value through the dependency property without calling
            // this setter, so this notification fires only for assignments made in code.
            set
            {
                this.SetValue(CommandProperty, value);
                OnPropertyChanged("Command");
            }
        }
        public static DependencyProperty CommandProperty = DependencyProperty.Register("Command", typeof(ICommand),
                                                                                        typeof(FileChooserDialog));
        #endregion
        public FileChooserDialog()
        {
            InitializeComponent();
            textBox.TextChanged += textBox_TextChanged;
        }

        void textBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            OnPropertyChanged("FilePath");

            if (FilePathChanged != null)
            {
                FilePathChanged(this, new FilePathChangedEventArgs()
                {
                    FilePath = this.FilePath,
                });
            }

            if (Command != null)
            {
                // The path is the parameter for both calls, and a command whose CanExecute returns
                // false is skipped.
                if (Command.CanExecute(FilePath))
                    Command.Execute(FilePath);
            }
        }

        public string Filter
        {
            get;
            set;
        }

        public int FilterIndex
        {
            get;
            set;
        }

        public string FilePath
        {
            get
            {
                return textBox.Text;
            }
        }

        public class FilePathChangedEventArgs : RoutedEventArgs
        {
            public string FilePath;
        }

        public delegate void FilePathChangedEventHandler(object sender, FilePathChangedEventArgs e);

        public event FilePathChangedEventHandler FilePathChanged = null;

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            
            openFileDialog.Filter = this.Filter;
            openFileDialog.FilterIndex = this.FilterIndex;

            // Seeding FileName with the current text makes the dialog start from the path already
            // entered.
            openFileDialog.FileName = textBox.Text;

            // ShowDialog returns a nullable bool and only true means confirmed, so cancelling
            // leaves the text unchanged; setting Text raises TextChanged and its notifications.
            if (openFileDialog.ShowDialog() == true)
            {
                textBox.Text = openFileDialog.FileName;
            }
        }
        public event PropertyChangedEventHandler PropertyChanged = null;

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
