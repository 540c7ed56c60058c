// Stand-in for ICSharpCode.TextEditor (a code editor control that no registry serves): a plain
// multi-line text box that keeps the name of the highlighting asked for.
using System.Drawing;
using System.Windows.Forms;
using ICSharpCode.TextEditor.Document;

namespace ICSharpCode.TextEditor
{
    public class TextEditorControl : TextBox
    {
        public TextEditorControl()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Both;
            WordWrap = false;
            Font = new Font(FontFamily.GenericMonospace, 9f);
        }

        public bool IsReadOnly
        {
            get { return ReadOnly; }
            set { ReadOnly = value; }
        }

        public HighlightingStrategy Highlighting { get; private set; }

        public void SetHighlighting(string name)
        {
            Highlighting = new HighlightingStrategy(name);
        }
    }
}

namespace ICSharpCode.TextEditor.Document
{
    public class HighlightingStrategy
    {
        public HighlightingStrategy(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
