/*
 * Provides a process-wide output channel. Every Write and WriteLine overload funnels into
 * Write(string), which raises OnWrite with a WriteEventArgs. The static constructor creates one
 * OutputDialog and subscribes it, so text builds up in that dialog whether or not it is visible.
 * ShowDialog and HideDialog only change its visibility.
 */
using System;

namespace OpenTDv63.UserInterface
{
    public static class StandardOutput
    {
        static StandardOutput()
        {
            outputDialog = new Forms.OutputDialog();
            outputDialog.Caption = "OpenTD Standard Output";
            OnWrite += new EventHandler<WriteEventArgs>(outputDialog.Write);
        }

        public static event EventHandler<WriteEventArgs> OnWrite;

        public static void Write(string msg)
        {
            // Raised with a null sender. If every handler has been removed, the message is
            // dropped.
            if (OnWrite != null)
                OnWrite(null, new WriteEventArgs(msg));
        }

        public static void Write(string format, params object[] args)
        {
            Write(string.Format(format, args));
        }

        public static void Write(object x)
        {
            // x must not be null, since ToString is called on it.
            Write(x.ToString());
        }

        public static void WriteLine(string msg)
        {
            Write(msg);
            Write(Environment.NewLine);
        }

        public static void WriteLine(string format, params object[] args)
        {
            WriteLine(string.Format(format, args));
        }

        public static void WriteLine(object x)
        {
            WriteLine(x.ToString());
        }

        public static void WriteLine()
        {
            Write(Environment.NewLine);
        }

        private static Forms.OutputDialog outputDialog
        {
            get;
            set;
        }

        public static void ShowDialog()
        {
            outputDialog.Show();
        }

        public static void HideDialog()
        {
            outputDialog.Hide();
        }
    }

    public class WriteEventArgs : EventArgs
    {
        public WriteEventArgs(string msg)
        {
            this.Message = msg;
        }

        public string Message
        {
            get;
            set;
        }

        public override string ToString()
        {
            return Message;
        }
    }
}
