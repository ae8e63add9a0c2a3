/*
 * Provides an output console control (OutputBox) built on a rich text box, and a form
 * (OutputDialog) that hosts it for other code to write to. Text written from any thread is
 * marshalled onto the control's UI thread with Invoke before it is appended. Each append moves the
 * caret to the end and scrolls so the newest output stays visible. The dialog forwards its writes,
 * inner caption and button toggles to the embedded box, and its EventHandler-shaped Write overload
 * lets it subscribe to a write event. The Copy and Save buttons read the accumulated text back
 * through OutputText.
 */
using System;
using System.IO;
using System.Windows.Forms;



namespace OpenTDv63.UserInterface.Forms
{
    public partial class OutputBox : UserControl
    {
        public OutputBox()
        {
            InitializeComponent();
        }

        public string OutputText
        {
            get
            {
                return consoleRichTextBox.Text;
            }
        }

        public string Caption
        {
            get { return captionLabel.Text; }
            set { captionLabel.Text = value; }
        }


        /// <summary>
        /// Off the UI thread, the method re-enters itself through Invoke, which waits until the UI
        /// thread has appended the text; on the UI thread it appends directly.
        /// </summary>
        public void Write(string msg)
        {
            if (this.consoleRichTextBox.InvokeRequired)
            {
                WriteDelegate inv = Write;
                this.consoleRichTextBox.Invoke(inv, new object[] { msg });
            }
            else
            {
                this.consoleRichTextBox.AppendText(msg);
                // Placing the selection at the end before ScrollToCaret keeps the view on the last
                // line after each append.
                this.consoleRichTextBox.SelectionStart = this.consoleRichTextBox.Text.Length;
                this.consoleRichTextBox.ScrollToCaret();
            }
        }

        public void WriteLine(string msg)
        {
            Write(msg);
            Write(Environment.NewLine);
        }

        public bool CopyButtonEnabled
        {
            get { return copyToClipboard.Enabled; }
            set { copyToClipboard.Enabled = value; }
        }

        public bool SaveButtonEnabled
        {
            get { return saveToFile.Enabled; }
            set { saveToFile.Enabled = value; }
        }

        /// <summary>
        /// Empty text clears the clipboard instead of calling SetText, because Clipboard.SetText
        /// does not accept a null or empty string.
        /// </summary>
        private void copyToClipboard_Click(object sender, EventArgs e)
        {
            if (OutputText != null && OutputText != string.Empty)
            {
                Clipboard.SetText(OutputText);
            }
            else
            {
                Clipboard.Clear();
            }
        }

        private void saveToFile_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.Filter = "Text Files (*.txt)|*.txt";
            // If the dialog is cancelled, nothing is written.
            if (saveDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    // The chosen file is created or overwritten even when there is no text, so
                    // empty output gives an empty file. Any failure is shown in a message box
                    // rather than thrown.
                    using (StreamWriter sw = new StreamWriter(saveDialog.FileName))
                    {
                        if (OutputText != null && OutputText != string.Empty)
                        {
                            sw.Write(OutputText);
                        }
                    }
                }
                catch(Exception ex)
                {
                    MessageBox.Show(
                        "There was a problem writing " + saveDialog.FileName + ". " +
                        Environment.NewLine + ex.Message, "File Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Matches Write's signature so the method group can be passed to Invoke.
        /// </summary>
        private delegate void WriteDelegate(string msg);
    }


    public partial class OutputDialog : Form
    {
        public OutputDialog()
        {
            InitializeComponent();
        }

        public string OutputText
        {
            get
            {
                return this.outputBox.OutputText;
            }
        }

        /// <summary>
        /// Maps to the window title, while Caption2 sets the label inside the embedded box.
        /// </summary>
        public new string Caption
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        public string Caption2
        {
            get { return outputBox.Caption; }
            set { outputBox.Caption = value; }
        }


        /// <summary>
        /// Shaped as an EventHandler of WriteEventArgs so the dialog can subscribe directly to a
        /// write event. The sender is ignored.
        /// </summary>
        public void Write(object sender, WriteEventArgs e)
        {
            Write(e.Message);
        }

        public void Write(string msg)
        {
            // Marshals at the form level. OutputBox.Write repeats the check, which then finds
            // itself already on the UI thread.
            if (this.outputBox.InvokeRequired)
            {
                WriteDelegate inv = Write;
                this.outputBox.Invoke(inv, new object[] { msg });
            }
            else
            {
                outputBox.Write(msg);
            }
        }

        public void WriteLine(string msg)
        {
            Write(msg);
            Write(Environment.NewLine);
        }

        public bool CopyButtonEnabled
        {
            get { return outputBox.CopyButtonEnabled; }
            set { outputBox.CopyButtonEnabled = value; }
        }

        public bool SaveButtonEnabled
        {
            get { return outputBox.SaveButtonEnabled; }
            set { outputBox.SaveButtonEnabled = value; }
        }


        private delegate void WriteDelegate(string msg);
    }
}
