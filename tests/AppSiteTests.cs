using System.IO;
using System.Windows.Forms;
using ConfigManager;
using Xunit;

namespace Tests
{
    /// <summary>J1: application settings in AppSite.Xml beside the executable.</summary>
    public class AppSiteTests
    {
        // On Linux File.Exists and Save take the backslash as part of the name, while
        // XmlDocument.Load reads the path as a URI with a folder separator: the file is put at both.
        static readonly string file = Path.GetDirectoryName(Application.ExecutablePath) + @"\AppSite.Xml";
        static readonly string loaded = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "AppSite.Xml");

        static void WriteFile(string xml)
        {
            File.WriteAllText(file, xml);
            File.WriteAllText(loaded, xml);
        }

        static void DeleteFile()
        {
            File.Delete(file);
            File.Delete(loaded);
        }

        [Fact]
        public void DefaultInMemorySetSaveAndReadBack()
        {
            DeleteFile();
            try
            {
                var site = new AppSite();
                Assert.Same(site, AppSite.Instance);
                Assert.Equal("", site.GetNodeValueByName("systemname"));
                Assert.False(File.Exists(file));

                site.SetNodeValue("SYSTEMNAME", "Gate");
                site.SetNodeValue("Port", "8080");
                Assert.Equal("Gate", site.GetNodeValueByName("SystemName"));
                Assert.Equal("8080", site.GetNodeValueByName("port"));
                site.Save();
                File.Copy(file, loaded, true);

                var again = new AppSite();
                Assert.Equal("Gate", again.GetNodeValueByName("systemname"));
                Assert.Equal("8080", again.GetNodeValueByName("PORT"));
                Assert.Equal("", again.GetNodeValueByName("missing"));
            }
            finally
            {
                DeleteFile();
            }
        }

        [Fact]
        public void LanguageAndLanguages()
        {
            WriteFile("<?xml version=\"1.0\"?><root><add name=\"Language\" value=\" AR \"/>" +
                      "<ar><add name=\"en\" value=\"English\"/><add name=\"ar\" value=\"Arabic\"/><skip name=\"x\"/></ar>" +
                      "<en><add name=\"fr\" value=\"French\"/></en></root>");
            try
            {
                var site = new AppSite();
                Assert.Equal("ar", site.Language);
                Assert.Equal(new[] { "en_English", "ar_Arabic" }, site.Languages);

                site.Language = "en";
                Assert.Equal(new[] { "fr_French" }, site.Languages);
                Assert.Empty(site.GetNodeListValueByName("de"));
            }
            finally
            {
                DeleteFile();
            }
        }
    }
}
