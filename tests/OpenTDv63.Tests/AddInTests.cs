/*
 * Checks the add-in command validation rules and the order of events raised by a progress token.
 * It uses a minimal add-in in which only the command name varies.
 */
using System.Collections.Generic;
using OpenTDv63.AddIn;
using Xunit;

namespace OpenTDv63.Tests
{
    public class AddInTests
    {
        /// <summary>
        /// Every member except Command returns a fixed value, so the command name alone decides
        /// whether the check passes.
        /// </summary>
        class TestAddIn : IAddIn
        {
            public string Command { get; set; }
            public string Name { get { return "Test"; } }
            public string ShortDescription { get { return ""; } }
            public string Description { get { return ""; } }
            public string Author { get { return ""; } }
            public void Run(AddInContext context, IProgressReporter progress, IUserBreak userBreak) { }
        }

        [Fact]
        public void ChecksAddInsAndReportsProgress()
        {
            List<string> errors;
            Assert.True(AddInChecker.Check(new TestAddIn { Command = "MY_CMD1" }, out errors));
            Assert.Empty(errors);
            // Lowercase letters and a hyphen fail the check but produce exactly one error entry.
            Assert.False(AddInChecker.Check(new TestAddIn { Command = "my-cmd" }, out errors));
            Assert.Single(errors);
            // A 134-character command made only of uppercase letters still fails, so its length is
            // checked separately from its characters.
            Assert.False(AddInChecker.Check(new TestAddIn { Command = new string('A', 134) }, out errors));
            Assert.False(AddInChecker.Check(new TestAddIn { Command = " " }, out errors));
            Assert.False(AddInChecker.Check(null, out errors));

            var token = new ProgressToken();
            var events = new List<ProgressEventArgs>();
            // Each call raises one event in call order, so indices 0, 1 and 2 correspond to the
            // title, report and hide calls.
            token.ProgressChanged += (s, e) => events.Add(e);
            token.SetTitle("Title");
            token.Report(40);
            token.Hide();
            Assert.Equal("Title", events[0].Title);
            Assert.Equal(40, events[1].ProgressPercent);
            Assert.True(events[2].CallHide);
        }
    }
}
