/*
 * Checks ClassSetting, which ClassMain reads from its settings file when initialized, and the ini
 * parser beneath it. Values set and saved by one ClassMain are read back by a new one started on
 * the same temporary folder, and a file the parser rejects leaves the settings empty rather than
 * half-read. The parser tests write an IniData to text and parse it back, and check that a
 * malformed line raises ParsingException with the line where it failed.
 */
using System.Drawing;
using System.IO;
using EditMyBlocks.IniParser;
using EditMyBlocks.IniParser.Exceptions;
using EditMyBlocks.IniParser.Model;
using Xunit;

namespace EditMyBlocks.Tests
{
    /// <summary>
    /// The settings file that keeps the window's place and the last selected block.
    /// </summary>
    public class SettingTests : System.IDisposable
    {
        private readonly LibraryTests library = new LibraryTests();

        public void Dispose()
        {
            library.Dispose();
        }

        [Fact]
        public void Settings_AreSavedAndReadAtTheNextStart()
        {
            ClassSetting setting = library.Start().cSetting;
            // A key not in the file gives back the default passed in.
            Assert.Equal(7, setting.GetInt32("LastSelectedBlock", 7));
            setting.SetInt32("LastSelectedBlock", 3);
            setting.SetBoolean("Max", true);
            setting.SetSize("Size", new Size(800, 600));
            // A negative coordinate, as on a screen left of the main one, must come back
            // unchanged.
            setting.SetPoint("Location", new Point(-5, 20));
            setting.SaveSetting();

            setting = library.Start().cSetting;
            Assert.Equal(3, setting.GetInt32("LastSelectedBlock", 0));
            Assert.True(setting.GetBoolean("Max"));
            Assert.Equal(new Size(800, 600), setting.GetSize("Size"));
            Assert.Equal(new Point(-5, 20), setting.GetPoint("Location"));
        }

        [Fact]
        public void Settings_FromAnUnreadableFileAreEmpty()
        {
            ClassMain main = library.Start();
            main.cSetting.SaveSetting();
            // The last line is neither a section, a key nor a comment, so the whole file is
            // rejected and even the LastSelectedBlock entry before it is not kept.
            File.WriteAllText(main.FileSetting, "[Setting]\nLastSelectedBlock = 2\nnot a setting\n");
            main.cSetting.LoadSetting();

            Assert.Equal(-1, main.cSetting.GetInt32("LastSelectedBlock", -1));
            Assert.True(main.cSetting.GetSize("Size").IsEmpty);
        }

        [Fact]
        public void IniText_ParsesBackToTheSameData()
        {
            IniData data = new IniData();
            data.Global["top"] = "1";
            // A value holding " = " and an empty value both survive the round trip, as does a
            // comment on a section.
            data["First"]["a"] = "x = y";
            data["Second"]["b"] = "";
            data.Sections.GetSectionData("Second").Comments.Add("about b");
            string text = new StringIniParser().WriteString(data);

            IniData parsed = new StringIniParser().ParseString(text);

            Assert.Equal(text, parsed.ToString());
            Assert.Equal("x = y", parsed["First"]["a"]);
            Assert.Equal(new[] { "about b" }, parsed.Sections.GetSectionData("Second").Comments);
        }

        [Fact]
        public void IniText_WithALineThatIsNoneOfItsFormsThrows()
        {
            // A line starting with = has no key; LineNumber counts from 1, so the third line gives
            // 3.
            ParsingException e = Assert.Throws<ParsingException>(() => new StringIniParser().ParseString("[A]\nkey = 1\n= 2\n"));
            Assert.Equal(3, e.LineNumber);
            // A section header with no name is rejected too.
            Assert.Throws<ParsingException>(() => new StringIniParser().ParseString("[]"));
        }
    }
}
