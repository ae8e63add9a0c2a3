/*
 * Writes a formatted line to StandardOutput, opens its dialog, and checks that the single open
 * OutputDialog shows the text followed by a newline. HideDialog is in finally, so the window is
 * closed even when the assert fails.
 */
using System.Linq;
using System.Windows.Forms;
using OpenTDv63.UserInterface;
using OpenTDv63.UserInterface.Forms;
using Xunit;

namespace OpenTDv63.Tests
{
    public class OutputWindowTests
    {
        [Fact]
        public void WritesToTheStandardOutputWindow()
        {
            StandardOutput.WriteLine("Hello {0}", "output");
            StandardOutput.ShowDialog();
            try
            {
                var window = Application.OpenForms.OfType<OutputDialog>().Single();
                Assert.Equal("Hello output" + System.Environment.NewLine, window.OutputText);
            }
            finally
            {
                StandardOutput.HideDialog();
            }
        }
    }
}
