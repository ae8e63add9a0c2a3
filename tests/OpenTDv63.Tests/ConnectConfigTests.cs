/*
 * Checks which connection settings Validate rejects, and that the repeatable name taken from a
 * drawing path ignores case and relative form.
 */
using System.IO;
using Xunit;

namespace OpenTDv63.Tests
{
    public class ConnectConfigTests
    {
        [Fact]
        public void ValidatesConnectConfigAndNamesPaths()
        {
            var attach = new TdConnectConfig { Type = TdConnectConfig.Types.ATTACH_TO_TD };
            Assert.Throws<OpenTDException>(() => attach.Validate());
            attach.PipeEndpointName = "endpoint";
            attach.Validate();

            var missingDwg = new TdConnectConfig { DwgPathname = "no-such-drawing.dwg" };
            Assert.Throws<OpenTDException>(() => missingDwg.Validate());
            var badExe = new TdConnectConfig { AcadExePathname = "notepad.exe" };
            // A rejected executable name comes back as an OpenTDException that wraps another
            // OpenTDException, not as a single exception.
            Assert.IsType<OpenTDException>(Assert.Throws<OpenTDException>(() => badExe.Validate()).InnerException);
            new TdConnectConfig { AcadExePathname = "ACAD.EXE" }.Validate();

            string relative = "Model.DWG";
            string full = Path.Combine(Directory.GetCurrentDirectory(), "model.dwg");
            // A relative path and its full form under the current directory, differing only in
            // case, give one name, while a different file gives a different name.
            Assert.Equal(TdConnectConfig.GetRepeatableNameFromPath(full), TdConnectConfig.GetRepeatableNameFromPath(relative));
            Assert.NotEqual(TdConnectConfig.GetRepeatableNameFromPath(full), TdConnectConfig.GetRepeatableNameFromPath("other.dwg"));
            Assert.Equal("", TdConnectConfig.GetRepeatableNameFromPath(""));
        }
    }
}
