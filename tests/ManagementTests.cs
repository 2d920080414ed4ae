/*
 * Tests check EvalHelper's drive queries against what the machine reports. The serial of "c:" must
 * be eight uppercase hex digits, stable between calls, and its decimal value is the personal
 * registration key. ShowDriveInfo must raise one message whose size matches the root filesystem,
 * and GetAllDisks must name one letter from C: onward per ready drive.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EvalReg;
using Xunit;

namespace Tests
{
    // EvalHelper's drive information, answered by the WMI stand-in from the machine's own mounted drives.
    public class ManagementTests
    {
        [Fact]
        public void VolumeSerialOfCIsTheRootFilesystemsAndKeysTheLicence()
        {
            string serial = new EvalHelper().GetVolumeSerial("c:");
            Assert.Matches("^[0-9A-F]{8}$", serial);
            Assert.Equal(serial, new EvalHelper().GetVolumeSerial("c:"));
            // The key is the serial read as a hexadecimal unsigned number and written in decimal,
            // so a serial of "0000001A" would give the key "26".
            Assert.Equal(uint.Parse(serial, System.Globalization.NumberStyles.HexNumber).ToString(), new EvalHelper().PersonalRegKey());
        }

        [Fact]
        public void ShowDriveInfoListsTheRootDrivesFigures()
        {
            string text = Assert.Single(Ui.Answer(new EvalHelper().ShowDriveInfo));
            Assert.Contains("Name = C:\r\n", text);
            Assert.Matches("FileSystem = \\w+\r\n", text);
            // Size must equal the total size of the filesystem mounted at "/", so drive C: is the
            // root filesystem.
            Assert.Contains("Size = " + new DriveInfo("/").TotalSize + "\r\n", text);
            Assert.Matches("FreeSpace = [1-9][0-9]*\r\n", text);
            Assert.Contains("VolumeSerialNumber = " + new EvalHelper().GetVolumeSerial("c:") + "\r\n", text);
        }

        [Fact]
        public void GetAllDisksShowsEachMountedDrive()
        {
            List<string> shown = Ui.Answer(new EvalHelper().GetAllDisks);
            int drives = DriveInfo.GetDrives().Count(d => d.IsReady);
            // Letters are expected from C upward, one per ready drive, so two ready drives give
            // "C:" then "D:".
            Assert.Equal(Enumerable.Range(0, drives).Select(i => (char)('C' + i) + ":"), shown);
        }
    }
}
