// Stand-in for FastColoredTextBoxNS.FastColoredTextBox, the code editor control, which no package
// registry serves here. It is a RichTextBox with the members the editor uses and no highlighting.
// Undo and redo keep the texts before each change, since Mono's RichTextBox undo loses text.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FastColoredTextBoxNS
{
    public enum Language
    {
        PHP
    }

    public enum BracketsHighlightStrategy
    {
        Strategy2
    }

    /// <summary>
    /// The part of the text that an edit touched.
    /// </summary>
    public class Range
    {
        public Range(int length)
        {
            Length = length;
        }

        public int Length { get; private set; }
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(Range changedRange)
        {
            ChangedRange = changedRange;
        }

        public Range ChangedRange { get; private set; }
    }

    public class FastColoredTextBox : RichTextBox, ISupportInitialize
    {
        private string lastText = "";
        private readonly Stack<string> undoTexts = new Stack<string>();
        private readonly Stack<string> redoTexts = new Stack<string>();
        private bool restoring = false;

        public FastColoredTextBox()
        {
            AcceptsTab = true;
            WordWrap = false;
        }

        public new event EventHandler<TextChangedEventArgs> TextChanged;

        public bool AutoCompleteBrackets { get; set; }
        public char[] AutoCompleteBracketsList { get; set; }
        public string AutoIndentCharsPatterns { get; set; }
        public Brush BackBrush { get; set; }
        public BracketsHighlightStrategy BracketsHighlightStrategy { get; set; }
        public int CharHeight { get; set; }
        public int CharWidth { get; set; }
        public Color DisabledColor { get; set; }
        public bool IsReplaceMode { get; set; }
        public Language Language { get; set; }
        public char LeftBracket { get; set; }
        public char LeftBracket2 { get; set; }
        public Padding Paddings { get; set; }
        public char RightBracket { get; set; }
        public char RightBracket2 { get; set; }
        public new Color SelectionColor { get; set; }
        public bool VirtualSpace { get; set; }
        public int Zoom { get; set; }

        public bool UndoEnabled => undoTexts.Count > 0;
        public bool RedoEnabled => redoTexts.Count > 0;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public new void ClearUndo()
        {
            undoTexts.Clear();
            redoTexts.Clear();
        }

        public new void Undo()
        {
            if (undoTexts.Count == 0) return;
            redoTexts.Push(lastText);
            Restore(undoTexts.Pop());
        }

        public new void Redo()
        {
            if (redoTexts.Count == 0) return;
            undoTexts.Push(lastText);
            Restore(redoTexts.Pop());
        }

        private void Restore(string text)
        {
            restoring = true;
            Text = text;
            restoring = false;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Control | Keys.Z)) Undo();
            else if (keyData == (Keys.Control | Keys.Y)) Redo();
            else return base.ProcessCmdKey(ref msg, keyData);
            return true;
        }

        /// <summary>
        /// Replaces the selection, or inserts at the caret.
        /// </summary>
        public void InsertText(string text)
        {
            SelectedText = text;
        }

        /// <summary>
        /// The changed range is what differs between the old and the new text once their common
        /// start and end are left out: the longer of the removed and the inserted part.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            string text = Text;
            int start = 0;
            while (start < text.Length && start < lastText.Length && text[start] == lastText[start])
                start++;
            int end = 0;
            while (end < text.Length - start && end < lastText.Length - start
                && text[text.Length - 1 - end] == lastText[lastText.Length - 1 - end])
                end++;
            int length = Math.Max(text.Length, lastText.Length) - start - end;
            if (restoring)
                SelectionStart = start;
            else if (length > 0)
            {
                undoTexts.Push(lastText);
                redoTexts.Clear();
            }
            lastText = text;
            TextChanged?.Invoke(this, new TextChangedEventArgs(new Range(length)));
        }
    }
}
