/*
 * Tests three settings stores. ClsIniFiles reads and writes INI keys with defaults, ClsXmlFiles
 * creates, edits and reloads an XML file with a Wall root, and ClsConfigHelper reads and writes
 * appSettings in the exe's config file. Each file test works under /tmp and deletes its file at
 * the end.
 */
using System.Configuration;
using System.IO;
using Xunit;

namespace Frm.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void IniFileReadsDefaultsWritesAndKeepsTheRest()
        {
            string file = "/tmp/frm-tests-settings.ini";
            // The same key Wl sits in two sections, next to a non-numeric value and a leading
            // comment line, so section scoping, fallback and preservation can all be checked.
            File.WriteAllText(file, "; note\n[Edge]\nWl=7\nbad=x\n[Other]\nWl=9\n");
            var ini = new ClsIniFiles(file);
            Assert.Equal(7, ini.ReadInteger("Edge", "Wl", 62));
            // A value that is not an integer falls back to the default, although ReadString still
            // returns "x".
            Assert.Equal(62, ini.ReadInteger("Edge", "bad", 62));
            Assert.Equal(62, ini.ReadInteger("Edge", "Wt", 62));
            Assert.Equal(62, ini.ReadInteger("None", "Wl", 62));
            Assert.Equal("x", ini.ReadString("Edge", "bad", ""));
            // A missing file returns the default instead of throwing.
            Assert.Equal("d", new ClsIniFiles("/tmp/frm-tests-missing.ini").ReadString("S", "K", "d"));

            ini.WriteInteger("Edge", "Wl", 8);
            ini.WriteInteger("Edge", "Wt", 3);
            ini.WriteInteger("New", "K", 1);
            // The file is reopened from disk to prove the writes were saved and not just held in
            // memory.
            ini = new ClsIniFiles(file);
            Assert.Equal(8, ini.ReadInteger("Edge", "Wl", 62));
            Assert.Equal(3, ini.ReadInteger("Edge", "Wt", 62));
            Assert.Equal(1, ini.ReadInteger("New", "K", 0));
            // Writing to other sections leaves [Other] untouched and keeps the comment line at the
            // top.
            Assert.Equal(9, ini.ReadInteger("Other", "Wl", 62));
            Assert.StartsWith("; note", File.ReadAllText(file));
            File.Delete(file);
        }

        [Fact]
        public void XmlFileGetsItsRootAndKeepsWhatIsSaved()
        {
            string file = "/tmp/Wall.xml";
            // The file is deleted first, so OpenXML must create it with the Wall root and a
            // Version node.
            File.Delete(file);
            var xml = new ClsXmlFiles(file);
            Assert.True(xml.OpenXML());
            Assert.Equal("Wall", xml.GetXmlRoot().Name);
            Assert.Equal("1.00.00", xml.GetXmlNodeValue("Wall", "Version"));

            xml.AddParentNode("Screen");
            xml.AddChildNode("Screen", "Source");
            xml.SetXmlNodeValue("Source", "HDMI");
            xml.AddAttribute("Screen", "Id");
            // The three-argument overload sets the Id attribute of Screen rather than a node's
            // text.
            xml.SetXmlNodeValue("Screen", "Id", "5");
            Assert.True(xml.Check("Source"));
            Assert.Equal(new[] { "5" }, xml.GetAllXmlNodeValue("Screen"));
            xml.SaveXmlDocument();

            var again = new ClsXmlFiles(file);
            Assert.True(again.OpenXML());
            Assert.Equal("HDMI", again.GetXmlNodeValue("Source"));
            Assert.Equal("5", again.GetXmlNodeValue("Screen", "Id"));
            // After this delete and a reload, Screen's Id reads back as empty.
            again.DeleteAttribute("Wall", "Id", "5");
            again.DeleteXmlNode("Source");
            again.SaveXmlDocument();
            again = new ClsXmlFiles(file);
            again.OpenXML();
            // A missing attribute reads as an empty string.
            Assert.Equal("", again.GetXmlNodeValue("Screen", "Id"));
            Assert.False(again.Check("Source"));
            Assert.True(again.Check("Screen"));
            File.Delete(file);
        }

        [Fact]
        public void ConfigGivesDefaultsForMissingKeysAndWritesTheExeConfigFile()
        {
            Assert.Equal("", ClsConfigHelper.GetConfig("NoSuchKey"));
            Assert.Equal("dflt", ClsConfigHelper.GetConfig("NoSuchKey", "dflt"));
            // ServerIP exists in the config file, so its stored value wins over the given default.
            Assert.Equal("127.0.0.1", ClsConfigHelper.GetConfig("ServerIP", "dflt"));
            Assert.True(ClsConfigHelper.SetConfig("TestWritten", "first"));
            Assert.True(ClsConfigHelper.SetConfig("TestWritten", "second"));
            // The exe config file is reopened to confirm that the second write replaced "first" on
            // disk and left ServerIP in place.
            var file = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            Assert.Equal("second", file.AppSettings.Settings["TestWritten"].Value);
            Assert.Equal("127.0.0.1", file.AppSettings.Settings["ServerIP"].Value);
        }
    }
}
