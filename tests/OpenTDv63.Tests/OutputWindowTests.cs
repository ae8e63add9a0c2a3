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
            StandardOutput.HideDialog();

            using (var dialog = new OutputDialog())
            {
                dialog.WriteLine("first");
                dialog.Write("second");
                Assert.Equal("first" + System.Environment.NewLine + "second", dialog.OutputText);
            }
        }
    }
}
