/*
 * Shows a small dialog that asks for a note name, building its content at run time from the
 * gnnn.xaml markup file. The constructor loads the tree, attaches handlers to the text box and the
 * two buttons found in it, then fills the box with the default name. Each text change copies the
 * box into name. The create button closes the window only for a non-empty name and sets wasCreate,
 * the cancel button clears it, and getNewName afterwards returns the name or an empty string.
 */
using System.Windows;
using System.IO;
using System.Windows.Media.Animation;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Ink;

namespace gn
{
    public class getNewNoteName : Window
    {
        System.IO.FileStream fs;
        DependencyObject rootElement;
        System.Windows.Controls.TextBox NoteName;
        string name;
        System.Windows.Controls.Button CreateNote_btn;
        bool wasCreate;
        System.Windows.Controls.Button CancelCreating_btn;
        void NoteName_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            name = NoteName.Text;
        }

        void CreateNote_btn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            wasCreate = true;
            // An empty name resets wasCreate and leaves the window open, so pressing create then
            // does nothing visible.
            if (name == "")
                wasCreate = false;
            else
                this.Close();
        }

        void CancelCreating_btn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            wasCreate = false;
            this.Close();
        }

        // This method will open the markup file and create the tree.
        // Additionally, it will retrieve and expose needed elements.
        public void createRoot()
        {
            // Open the XAML file stream
            fs = new System.IO.FileStream("gnnn.xaml", System.IO.FileMode.Open);
            // Load the tree
            rootElement = (DependencyObject)XamlReader.Load(fs);
            fs.Close();
            NoteName = (System.Windows.Controls.TextBox)LogicalTreeHelper.FindLogicalNode(rootElement, "NoteName");
            // On a fresh window name is still null here, so it becomes an empty string until the
            // constructor assigns the default.
            if (string.IsNullOrEmpty(name))
                name = "";
            CreateNote_btn = (System.Windows.Controls.Button)LogicalTreeHelper.FindLogicalNode(rootElement, "CreateNote_btn");
            wasCreate = false;
            CancelCreating_btn = (System.Windows.Controls.Button)LogicalTreeHelper.FindLogicalNode(rootElement, "CancelCreating_btn");
        }

        internal void InitializeComponent()
        {
            this.NoteName.TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.NoteName_TextChanged);
            this.CreateNote_btn.Click += new System.Windows.RoutedEventHandler(this.CreateNote_btn_Click);
            this.CancelCreating_btn.Click += new System.Windows.RoutedEventHandler(this.CancelCreating_btn_Click);
        }

        public getNewNoteName(string def_name = "Заметка")
        {
            createRoot();
            // createRoot must run first, because InitializeComponent attaches handlers to the
            // controls it looked up by name.
            this.InitializeComponent();
            this.Content = rootElement;
            //Set some window properties
            this.Height = 160;
            this.Width = 320;
            name = def_name;
            // The handlers are already attached, so this assignment also fires
            // NoteName_TextChanged, which copies the same text back into name.
            NoteName.Text = name;            
        }

        public string getNewName()
        {
            // Closing the window by its frame leaves wasCreate false, so it yields an empty string
            // just like cancel, and callers treat an empty result as no name.
            if (wasCreate && NoteName.Text != "")
                return name;
            else
                return string.Empty;
        }
    }
}
