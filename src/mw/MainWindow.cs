/*
 * Runs a notes window, built from mw.xaml, that keeps note bodies in the Notes list in step with
 * the items of NotesList, which hold the note names. id points at the note shown in the text box
 * and old_id at the one shown before the last selection change; edits in the box go into Notes[id]
 * as they happen. Buttons add, rename, delete one or all notes, using the name dialog where a name
 * is needed, and save the selected note to a .txt file or load text from one.
 */
using System;
using System.Windows;
using System.Windows.Documents;
using System.IO;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Ink;

namespace mw
{
    public class MainWindow : Window
    {
        public System.IO.FileStream fs;
        public DependencyObject rootElement;
        public System.Windows.Controls.TextBox NowNoteContent;
        /// <summary>
        /// Index into Notes of the body shown in NowNoteContent; set by the selection handler and
        /// reset to 0 on deletion.
        /// </summary>
        int id;
        public List<string> Notes;
        public System.Windows.Controls.Button AddNote_btn;
        /// <summary>
        /// Index of the previously shown note, where ListBoxItem_Selected saves the box text before
        /// switching.
        /// </summary>
        int old_id;
        public System.Windows.Controls.ListBox NotesList;
        public System.Windows.Controls.Button DropNote_btn;
        public System.Windows.Controls.Button RenameNote_btn;
        public System.Windows.Controls.Button DropAllNotes_btn;
        public System.Windows.Controls.Button SaveNote_btn;
        public System.Windows.Controls.Button OpenNote_btn;
        void NowNoteContent_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Skips the write when no note exists, as after DropAllNotes_btn empties both lists
            // and then clears the box.
            if(id >= 0 && Notes.Count > 0)
                Notes[id] = NowNoteContent.Text;
        }

        // This method will open the markup file and create the tree.
        // Additionally, it will retrieve and expose needed elements.
        public void createRoot()
        {
            // Open the XAML file stream
            fs = new System.IO.FileStream("mw.xaml", System.IO.FileMode.Open);
            // Load the tree
            rootElement = (DependencyObject)XamlReader.Load(fs);
            fs.Close();
            NowNoteContent = (System.Windows.Controls.TextBox)LogicalTreeHelper.FindLogicalNode(rootElement, "NowNoteContent");
            id = 0;
            Notes = new List<string>();
            AddNote_btn = (System.Windows.Controls.Button)LogicalTreeHelper.FindLogicalNode(rootElement, "AddNote_btn");
            old_id = 0;
            NotesList = (System.Windows.Controls.ListBox)LogicalTreeHelper.FindLogicalNode(rootElement, "NotesList");
            DropNote_btn = (System.Windows.Controls.Button)LogicalTreeHelper.FindLogicalNode(rootElement, "DropNote_btn");
            RenameNote_btn = (System.Windows.Controls.Button)LogicalTreeHelper.FindLogicalNode(rootElement, "RenameNote_btn");
            DropAllNotes_btn = (System.Windows.Controls.Button)LogicalTreeHelper.FindLogicalNode(rootElement, "DropAllNotes_btn");
            SaveNote_btn = (System.Windows.Controls.Button)LogicalTreeHelper.FindLogicalNode(rootElement, "SaveNote_btn");
            OpenNote_btn = (System.Windows.Controls.Button)LogicalTreeHelper.FindLogicalNode(rootElement, "OpenNote_btn");
        }

        internal string getNewName(string def_name = "Заметка")
        {
            gn.getNewNoteName ngnn = new gn.getNewNoteName(def_name);
            ngnn.ShowDialog();
            return ngnn.getNewName();
        }

        void ListBoxItem_Selected(object sender, System.Windows.RoutedEventArgs e)
        {
            // Saves the box text into the note being left; with Notes empty it appends the text as
            // a first entry instead.
            if (Notes.Count > 0)
                Notes[old_id] = NowNoteContent.Text;
            else
                Notes.Add(NowNoteContent.Text);
            // The sender is the selected ListBoxItem, so its position in Items is the index into
            // Notes. id must change before Text is set, since setting Text fires the TextChanged
            // handler, which would otherwise copy the new body over the old note.
            id = NotesList.Items.IndexOf(sender);
            NowNoteContent.Text = Notes[id];
            old_id = id;
        }

        void AddNote_btn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            string name = getNewName();
            if (name != string.Empty)
            {
                System.Windows.Controls.ListBoxItem new_LBI = new System.Windows.Controls.ListBoxItem();
                // Each new item gets the selection handler, and its empty body is appended right
                // after it so both lists keep the same length.
                new_LBI.Selected += new RoutedEventHandler(ListBoxItem_Selected);
                new_LBI.Content = name;
                NotesList.Items.Add(new_LBI);
                Notes.Add(string.Empty);
                // Selecting the new last item fires ListBoxItem_Selected; for a first note, Notes
                // holds one entry and old_id is 0, so the current box text is stored into it and
                // shown again.
                NotesList.SelectedIndex = NotesList.Items.Count - 1;
            }
        }

        void DropNote_btn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (NotesList.Items.Count > 0 && NotesList.SelectedIndex >= 0)
            {
                // Removes the item and its body at the same index so the two lists stay aligned.
                id = NotesList.SelectedIndex;
                NotesList.Items.Remove(NotesList.Items.GetItemAt(id));
                Notes.RemoveAt(id);
                // id is reset before Text is set, so the TextChanged handler writes into Notes[0]
                // and not into a stale position.
                id = 0;
                if (Notes.Count > 0)
                    NowNoteContent.Text = Notes[0];
                else
                    NowNoteContent.Text = "";
                old_id = 0;
                if (NotesList.Items.Count > 0)
                    NotesList.SelectedIndex = 0;
            }
        }

        void RenameNote_btn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (NotesList.SelectedItem != null)
            {
                // Finds the item by id, which the selection handler keeps at the selected
                // position.
                System.Windows.Controls.ListBoxItem cur_LBI = (System.Windows.Controls.ListBoxItem)NotesList.Items.GetItemAt(id);
                string new_name = this.getNewName(cur_LBI.Content.ToString());
                if (new_name != string.Empty)
                    cur_LBI.Content = new_name;
            }

        }

        void DropAllNotes_btn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            id = 0;
            old_id = 0;
            NotesList.Items.Clear();
            Notes.Clear();
            // Clearing the box fires the TextChanged handler, but with Notes empty its guard skips
            // the write.
            NowNoteContent.Text = "";
        }

        void SaveNote_btn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (NotesList.SelectedItem != null)
            {
                System.Windows.Controls.ListBoxItem cur_LBI = (System.Windows.Controls.ListBoxItem)NotesList.Items.GetItemAt(id);
                string NoteName = cur_LBI.Content.ToString();
                Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();
                // The note's name is offered as the file name, while the body written is taken by
                // SelectedIndex.
                dlg.FileName = NoteName;
                dlg.DefaultExt = ".txt";
                dlg.Filter = "Text documents (.txt)|*.txt";
                // ShowDialog returns a nullable bool; only an explicit true means a file was
                // chosen.
                bool? result = dlg.ShowDialog();
                if (result == true)
                {
                    string FullName = dlg.FileName;
                    System.IO.StreamWriter f_out = new System.IO.StreamWriter(FullName);
                    f_out.Write(Notes[NotesList.SelectedIndex]);
                    f_out.Close();
                }
            }
        }

        void OpenNote_btn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.DefaultExt = ".txt";
            dlg.Filter = "Text documents (.txt)|*.txt";
            bool? result = dlg.ShowDialog();
            if (result == true)
            {
                System.IO.StreamReader f_in = new System.IO.StreamReader(dlg.FileName);
                string line = f_in.ReadToEnd();
                // The loaded text replaces the box content, so through the TextChanged handler it
                // overwrites the body of the current note instead of creating a new one.
                NowNoteContent.Text = line;
                f_in.Close();
            }
        }

        internal void InitializeComponent()
        {
            this.NowNoteContent.TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.NowNoteContent_TextChanged);
            this.AddNote_btn.Click += new System.Windows.RoutedEventHandler(this.AddNote_btn_Click);
            this.DropNote_btn.Click += new System.Windows.RoutedEventHandler(this.DropNote_btn_Click);
            this.RenameNote_btn.Click += new System.Windows.RoutedEventHandler(this.RenameNote_btn_Click);
            this.DropAllNotes_btn.Click += new System.Windows.RoutedEventHandler(this.DropAllNotes_btn_Click);
            this.SaveNote_btn.Click += new System.Windows.RoutedEventHandler(this.SaveNote_btn_Click);
            this.OpenNote_btn.Click += new System.Windows.RoutedEventHandler(this.OpenNote_btn_Click);
        }

        
        public MainWindow()
        {
            // createRoot fills the control fields that InitializeComponent then attaches handlers
            // to, so it has to run first.
            createRoot();
            this.InitializeComponent();
            this.Content = rootElement;
            //Set some window properties
            this.Height = 450;
            this.Width = 800;
            this.Title = "Pas Notes";
            NotesList.SelectedIndex = 0;
        }
    }
}
