/*
 * Checks that each shipped view declares every control name the code looks up, on the element type
 * it is cast to.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

// WPF can't load the views here, so they are read as XML from where the build ships them.
public class ViewsTests
{
    static readonly XNamespace Presentation = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";

    [Theory]
    [InlineData("mw.xaml", "NowNoteContent:TextBox NotesList:ListBox AddNote_btn:Button DropNote_btn:Button RenameNote_btn:Button DropAllNotes_btn:Button SaveNote_btn:Button OpenNote_btn:Button")]
    [InlineData("gnnn.xaml", "NoteName:TextBox CreateNote_btn:Button CancelCreating_btn:Button")]
    public void EveryLookedUpNameStandsOnTheTypeItIsCastTo(string file, string lookups)
    {
        // Only the unprefixed Name attribute is matched, so an element named with x:Name counts as
        // missing; a repeated name makes ToDictionary throw.
        var named = XElement.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file))
            .DescendantsAndSelf().Where(e => e.Attribute("Name") != null)
            .ToDictionary(e => (string)e.Attribute("Name"), e => e.Name);
        foreach (string lookup in lookups.Split(' '))
        {
            // Each lookup is written name:type, so NoteName:TextBox splits into NoteName and
            // TextBox.
            string[] nameAndType = lookup.Split(':');
            Assert.True(named.ContainsKey(nameAndType[0]), nameAndType[0] + " is missing from " + file);
            // Element names compare as full XNames, so the type must sit in the WPF presentation
            // namespace.
            Assert.Equal(Presentation + nameAndType[1], named[nameAndType[0]]);
        }
    }
}
