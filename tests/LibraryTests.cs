/*
 * Works on the library model without a window: ClassData loads, saves, appends, clears and checks
 * a library file, ClassCategory holds its ordered blocks, ClassToolbox one block's settings,
 * script zones and properties, and ClassMain ties a settings folder, language and library file
 * together. Each instance makes its own folder under the temp path and deletes it on Dispose;
 * FormTests and SettingTests reuse an instance for that folder and for Start. The assembly
 * attribute turns off parallel runs, so tests that change the thread culture or open windows run
 * one at a time. NewLibrary builds libraries the way adding blocks in the editor does.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EditMyBlocks.Tests
{
    /// <summary>
    /// The jobs on the library, through ClassMain, ClassData, ClassCategory and ClassToolbox as the
    /// form joins them.
    /// </summary>
    public class LibraryTests : IDisposable
    {
        /// <summary>
        /// A GUID in "N" form, 32 hex digits without dashes, keeps each instance's folder apart
        /// from the others.
        /// </summary>
        internal readonly string Dir = Path.Combine(Path.GetTempPath(), "emb-" + Guid.NewGuid().ToString("N"));

        public LibraryTests()
        {
            Directory.CreateDirectory(Dir);
        }

        public void Dispose()
        {
            // Recursive, so the cfg folder that Start's settings go into goes with it.
            Directory.Delete(Dir, true);
        }

        internal ClassMain Start(string file = "my.xml", string language = "en-US")
        {
            ClassMain main = new ClassMain();
            // Initialize takes the settings folder, the UI language and the library path in that
            // order; the library file itself is loaded later, by the caller.
            main.Initialize(Path.Combine(Dir, "cfg"), language, Path.Combine(Dir, file));
            return main;
        }

        /// <summary>
        /// An empty library with the given number of new blocks, as Add block makes them.
        /// </summary>
        internal static ClassCategory NewLibrary(ClassData data, int blocks)
        {
            // LoadDefaultData gives a library with no blocks, and each AddToolbox then appends one
            // default block, named My block 1, My block 2 and so on in order.
            data.LoadDefaultData("");
            ClassCategory category = data.GetCategory();
            for (int i = 0; i < blocks; i++) category.AddToolbox();
            return category;
        }

        [Fact]
        public void Start_MissingFileIsBadAndYesGivesEmptyLibrary()
        {
            ClassMain main = Start();
            Assert.Equal(Path.Combine(Dir, "cfg", "my.ini"), main.FileSetting);

            // A missing file reports YesError and leaves cData IsNull; answering yes at start then
            // amounts to LoadDefaultData with the missing path, which keeps that path as FileName
            // so a later save creates the file.
            Assert.True(main.cData.LoadFile(main.FileMyBlocks).YesError);
            Assert.True(main.cData.IsNull);
            main.cData.LoadDefaultData(main.FileMyBlocks);
            Assert.Empty(main.cData.GetCategory().GetToolbox());
            Assert.Equal(main.FileMyBlocks, main.cData.FileName);
        }

        [Fact]
        public void Open_FileThatIsNoLibraryKeepsTheLoadedOne()
        {
            ClassData data = new ClassData();
            NewLibrary(data, 1);
            data.SaveFile(Path.Combine(Dir, "a.xml"));
            // Well-formed XML with another root, so it parses but is no library.
            File.WriteAllText(Path.Combine(Dir, "other.xml"), "<Other />");

            Assert.False(data.LoadFile(Path.Combine(Dir, "a.xml")).YesError);
            XAML.ToolboxSettings loaded = data.Data;
            Assert.True(data.LoadFile(Path.Combine(Dir, "other.xml")).YesError);
            // A failed load keeps the same Data object and FileName, so the library loaded before
            // is not lost.
            Assert.Same(loaded, data.Data);
            Assert.Equal(Path.Combine(Dir, "a.xml"), data.FileName);
        }

        [Fact]
        public void AddBlock_HasTheDefaults()
        {
            ClassToolbox block = NewLibrary(new ClassData(), 1).GetToolbox().Single();
            ClassAttributes attributes = block.GetAttributes();

            Assert.Equal("My block 1", attributes.DisplayName);
            Assert.Equal(200, attributes.Width);
            Assert.Equal(75, attributes.Height);
            Assert.Equal(1, attributes.Version);
            Assert.Equal(4, block.ToolboxItemSettings.ToolboxItemSettingsConnectorsSettings.ConnectorsSettingsCollection.ConnectorSettings.Count);
            // The raw list holds four properties while GetProperties shows none, so these four are
            // kept out of the editable list; the move and delete test relies on them staying
            // there.
            Assert.Equal(4, block.ToolboxItemSettings.ToolboxItemSettingsProperties.PropertiesCollection.Property.Count);
            Assert.Empty(block.GetProperties());
            // The script declares a function named by the internal name followed by the
            // {{{block_id}}} placeholder, which is filled in elsewhere for each use.
            Assert.Contains("function " + block.InternalName + "{{{block_id}}}(", block.FullCode);
        }

        [Fact]
        public void GenerateInternalName_FitsAFunctionNameAndIsNoRobotBlock()
        {
            ClassCategory category = NewLibrary(new ClassData(), 2);
            string[] names = category.GetToolbox().Select(t => t.InternalName).ToArray();

            Assert.NotEqual(names[0], names[1]);
            // A letter or underscore first, then only letters, digits and underscores, so each
            // name can stand as a function name.
            Assert.All(names, n => Assert.Matches("^[A-Za-z_][A-Za-z0-9_]*$", n));
            Assert.All(names, n => Assert.False(n.StartsWith("RobotBlock")));
        }

        [Fact]
        public void DeleteBlock_RemovesIt()
        {
            ClassCategory category = NewLibrary(new ClassData(), 2);
            ClassToolbox first = category.GetToolbox().First();
            category.DeleteToolbox(first);

            Assert.DoesNotContain(category.GetToolbox(), t => t.InternalName == first.InternalName);
            Assert.Single(category.GetToolbox());
        }

        [Fact]
        public void CopyAndPaste_GivesASecondBlockWithItsOwnName()
        {
            ClassData data = new ClassData();
            ClassCategory category = NewLibrary(data, 1);
            ClassToolbox original = category.GetToolbox().Single();
            string text = original.Serialize();
            Assert.StartsWith("<ClassToolbox>", text);

            ClassToolbox pasted = ClassToolbox.Deserialize(text);
            category.AddToolbox(pasted, false);
            // The pasted block keeps the original's internal name until CorrectDuplicateBlocks
            // gives the later one a new name and rewrites its function line; the first keeps its
            // name.
            data.CorrectDuplicateBlocks();

            ClassToolbox[] blocks = category.GetToolbox().ToArray();
            Assert.Equal(2, blocks.Length);
            Assert.Equal(original.InternalName, blocks[0].InternalName);
            Assert.NotEqual(blocks[0].InternalName, blocks[1].InternalName);
            Assert.Contains("function " + blocks[1].InternalName + "{{{block_id}}}(", blocks[1].FullCode);
        }

        [Fact]
        public void Paste_TextThatIsNoBlockGivesNull()
        {
            // Plain text, cut-off XML and a block's XML handed to the property reader all give
            // null rather than throwing.
            Assert.Null(ClassToolbox.Deserialize("some text"));
            Assert.Null(ClassToolbox.Deserialize("<ClassToolbox><broken"));
            Assert.Null(ClassProperty.Deserialize("<ClassToolbox />"));
        }

        [Fact]
        public void MoveBlock_SwapsNeighbours()
        {
            ClassCategory category = NewLibrary(new ClassData(), 2);
            // Swap exchanges the two blocks at the given indexes, here the first two.
            category.Swap(1, 0);
            Assert.Equal(new[] { "My block 2", "My block 1" }, category.GetToolbox().Select(t => t.ToString()));
        }

        [Fact]
        public void Attributes_EditTheBlockAndVersionIsReadOnly()
        {
            ClassToolbox block = NewLibrary(new ClassData(), 1).GetToolbox().Single();
            // ClassAttributes writes through to the block: DisplayName becomes ToString and Width
            // is stored as the text "120".
            block.GetAttributes().DisplayName = "Renamed";
            block.GetAttributes().Width = 120;

            Assert.Equal("Renamed", block.ToString());
            Assert.Equal("120", block.ToolboxItemSettings.Width);
            Assert.True(TypeDescriptor.GetProperties(block.GetAttributes())["Version"].IsReadOnly);
        }

        [Fact]
        public void Image_NewBlockCanBeEditedAndShowsWhetherSet()
        {
            ClassToolbox block = NewLibrary(new ClassData(), 1).GetToolbox().Single();
            PropertyDescriptor image = TypeDescriptor.GetProperties(block.GetAttributes())["Image"];

            // The editor opens its dialog only for a string value.
            Assert.Equal("", image.GetValue(block.GetAttributes()));
            // The grid shows ImageDefault for an empty value and ImageIsSet for a data string,
            // never the raw data.
            Assert.Equal(Properties.Resources.ImageDefault, image.Converter.ConvertToString(""));
            Assert.Equal(Properties.Resources.ImageIsSet, image.Converter.ConvertToString("data:iVBORw0KGgo="));
        }

        [Fact]
        public void Properties_AreWrittenIntoTheScriptZones()
        {
            ClassToolbox block = NewLibrary(new ClassData(), 1).GetToolbox().Single();
            string[] names = { "Speed", "Mode", "Flag", "Result" };
            foreach (string name in names)
            {
                block.AddProperty();
                block.Properties[block.Properties.Count - 1].Name = name;
            }
            // An Enum is written in quotes, a Bool after $, and the default type bare; an Output
            // property goes to OutputZone as placeholder=$name and is left out of PropertiesZone.
            block.Properties[1].Type = TypeEnum.Enum;
            block.Properties[2].Type = TypeEnum.Bool;
            block.Properties[3].CatalogName = CatalogNameEnum.Output;
            block.ChangeZoneProperties();

            // Newlines are normalised to \n so the comparison does not depend on
            // Environment.NewLine.
            Assert.Equal("\n$Speed={{{Speed}}};\n$Mode=\"{{{Mode}}}\";\n$Flag=${{{Flag}}};\n",
                block.PropertiesZone.Replace(Environment.NewLine, "\n"));
            Assert.Equal("\n{{{Result}}}=$Result;\n", block.OutputZone.Replace(Environment.NewLine, "\n"));
        }

        [Fact]
        public void RenameProperty_RefusesEmptyInvalidAndDuplicateNames()
        {
            ClassToolbox block = NewLibrary(new ClassData(), 1).GetToolbox().Single();
            block.AddProperty();
            block.AddProperty();
            ClassProperty first = block.Properties[0];
            ClassProperty second = block.Properties[1];
            // Setting Name to "$Speed" stores "Speed", so the leading $ is dropped; RenameProperty
            // then accepts it, returns null and ignores the old name given.
            first.Name = "$Speed";
            Assert.Null(block.RenameProperty(first, ""));
            Assert.Equal("Speed", first.Name);

            // An empty name, one with a space, SPEED, which only differs from Speed in case, and
            // errorlevel are each refused: RenameProperty returns non-null and puts back the old
            // name it was given.
            foreach (string bad in new[] { "", "a b", "SPEED", "errorlevel" })
            {
                second.Name = bad;
                Assert.NotNull(block.RenameProperty(second, "Old"));
                Assert.Equal("Old", second.Name);
            }
        }

        [Fact]
        public void PasteProperty_TakesTheNextFreeSuffix()
        {
            ClassToolbox block = NewLibrary(new ClassData(), 1).GetToolbox().Single();
            block.AddProperty();
            block.Properties[0].Name = "Speed";
            string text = block.Properties[0].Serialize();

            // Each paste of Speed takes a numbered name, _2 then _3.
            Assert.Null(block.AddPastedProperty(ClassProperty.Deserialize(text)));
            Assert.Null(block.AddPastedProperty(ClassProperty.Deserialize(text)));
            Assert.Equal(new[] { "Speed", "Speed_2", "Speed_3" }, block.GetProperties().Cast<ClassProperty>().Select(p => p.Name));

            // Reordering does not change the numbering: with Speed, Speed_2 and Speed_3 taken, the
            // next paste is Speed_4, added at the end.
            block.PropertyDown(block.GetProperties()[0]);
            Assert.Null(block.AddPastedProperty(ClassProperty.Deserialize(text)));
            Assert.Equal(new[] { "Speed_2", "Speed", "Speed_3", "Speed_4" }, block.GetProperties().Cast<ClassProperty>().Select(p => p.Name));

            // A block read from a file with no properties section.
            ClassToolbox bare = new ClassToolbox { ToolboxItemSettings = new XAML.ToolboxItemSettings() };
            // AddPastedProperty creates the missing properties section and keeps the name Speed,
            // since nothing clashes.
            Assert.Null(bare.AddPastedProperty(ClassProperty.Deserialize(text)));
            Assert.Equal("Speed", bare.ToolboxItemSettings.ToolboxItemSettingsProperties.PropertiesCollection.Property.Single().Name);
        }

        [Fact]
        public void MoveAndDeleteProperty_StayClearOfErrorProperties()
        {
            ClassToolbox block = NewLibrary(new ClassData(), 1).GetToolbox().Single();
            block.AddProperty();
            block.AddProperty();
            block.Properties[0].Name = "A";
            block.Properties[1].Name = "B";

            block.PropertyDown(block.Properties[0]);
            Assert.Equal(new[] { "B", "A" }, block.GetProperties().Cast<ClassProperty>().Select(p => p.Name));
            // Up on the first editable property changes nothing, so it never moves among the
            // hidden entries.
            block.PropertyUp(block.GetProperties()[0]);
            Assert.Equal(new[] { "B", "A" }, block.GetProperties().Cast<ClassProperty>().Select(p => p.Name));

            block.DeleteProperty(block.GetProperties()[0]);
            Assert.Equal(new[] { "A" }, block.GetProperties().Cast<ClassProperty>().Select(p => p.Name));
            // The raw list still holds the four hidden entries next to the one left: 4 + 1 = 5.
            Assert.Equal(5, block.ToolboxItemSettings.ToolboxItemSettingsProperties.PropertiesCollection.Property.Count);

            block.AddProperty();
            block.PropertyDown(block.GetProperties()[0]);
            block.AddProperty();
            // New properties get an empty name, and each AddProperty appends after the last
            // editable one, even after A moved down past the first new one.
            Assert.Equal(new[] { "", "A", "" }, block.GetProperties().Cast<ClassProperty>().Select(p => p.Name));
        }

        [Fact]
        public void CodeZone_ReplacesOnlyTheCode()
        {
            ClassToolbox block = NewLibrary(new ClassData(), 1).GetToolbox().Single();
            // Everything before the code zone marker, taken here, must be the same after the code
            // is replaced.
            string header = block.FullCode.Substring(0, block.FullCode.IndexOf("#__StartCodeZone"));
            // The code is trimmed and wrapped in a newline on each side.
            block.CodeZone = "  Write-Host $Speed  ";

            Assert.Equal(Environment.NewLine + "Write-Host $Speed" + Environment.NewLine, block.CodeZone);
            Assert.StartsWith(header, block.FullCode);
            Assert.Contains("#__StartOutputZone", block.FullCode);
        }

        [Fact]
        public void SaveAs_WritesTheScriptAndTheBlocksBack()
        {
            ClassData data = new ClassData();
            ClassCategory category = NewLibrary(data, 2);
            ClassToolbox block = category.GetToolbox().First();
            block.AddProperty();
            block.Properties[0].Name = "Speed";
            // The <, &, quotes and braces check that the script passes through the file's escaping
            // unchanged.
            block.CodeZone = "if ($a -lt 2 -and $b) { \"<x> & y\" }";
            string code = block.FullCode;
            data.SaveFile(Path.Combine(Dir, "saved.xml"));

            ClassData loaded = new ClassData();
            Assert.False(loaded.LoadFile(Path.Combine(Dir, "saved.xml")).YesError);
            ClassToolbox[] blocks = loaded.GetCategory().GetToolbox().ToArray();
            Assert.Equal(2, blocks.Length);
            Assert.Equal(code, blocks[0].FullCode);
            Assert.Equal("Speed", blocks[0].GetProperties().Cast<ClassProperty>().Single().Name);
            // The second connector keeps its default colour, #FF0000, through the save and load.
            Assert.Equal("#FF0000", blocks[0].ToolboxItemSettings.ToolboxItemSettingsConnectorsSettings.ConnectorsSettingsCollection.ConnectorSettings[1].Color);
        }

        [Fact]
        public void ExportBlock_WritesALibraryOfThatBlockAlone()
        {
            ClassToolbox block = NewLibrary(new ClassData(), 2).GetToolbox().Last();
            ClassData export = new ClassData();
            export.LoadDefaultData("");
            ClassCategory category = export.GetCategory();
            // A fresh library holding only the chosen block, saved through the category's Parent,
            // its ClassData.
            category.AddToolbox(block, false);
            category.Parent.SaveFile(Path.Combine(Dir, "one.xml"));

            ClassData loaded = new ClassData();
            loaded.LoadFile(Path.Combine(Dir, "one.xml"));
            Assert.Equal("My block 2", loaded.GetCategory().GetToolbox().Single().ToString());
        }

        [Fact]
        public void DeleteAll_LeavesNoBlocks()
        {
            ClassData data = new ClassData();
            NewLibrary(data, 2);
            // Clear removes every block but leaves a category, so GetCategory still works.
            data.Clear();
            Assert.Empty(data.GetCategory().GetToolbox());
        }

        [Fact]
        public void AppendFile_SkipsKnownScriptsAndKeepsNamesUnique()
        {
            ClassData other = new ClassData();
            ClassCategory otherCategory = NewLibrary(other, 2);
            other.SaveFile(Path.Combine(Dir, "other.xml"));

            ClassData data = new ClassData();
            ClassCategory category = NewLibrary(data, 0);
            // A block with the same script as the other library's first, under another name, and
            // one with the same internal name as its second.
            category.AddToolbox(ClassToolbox.Deserialize(otherCategory.GetToolbox().First().Serialize()), false);
            ClassToolbox sameName = ClassToolbox.Deserialize(otherCategory.GetToolbox().Last().Serialize());
            sameName.CodeZone = "other code";
            category.AddToolbox(sameName, false);

            // The other library's first block is skipped since its script is already present, its
            // second is added under a new name since its internal name is taken, and a missing
            // file adds nothing: 2 + 1 = 3 blocks.
            data.AppendFile(Path.Combine(Dir, "other.xml"));
            data.AppendFile(Path.Combine(Dir, "missing.xml"));

            string[] names = category.GetToolbox().Select(t => t.InternalName).ToArray();
            Assert.Equal(3, names.Length);
            Assert.Equal(3, names.Distinct().Count());
        }

        [Fact]
        public void CorrectNames_RenamesEveryBlockAndItsFunction()
        {
            ClassCategory category = NewLibrary(new ClassData(), 2);
            string[] before = category.GetToolbox().Select(t => t.InternalName).ToArray();
            // UpdateInternalName gives a block a name none of the old ones had and rewrites its
            // function line to match.
            foreach (ClassToolbox toolbox in category.GetToolbox()) toolbox.UpdateInternalName();

            ClassToolbox[] after = category.GetToolbox().ToArray();
            Assert.Empty(after.Select(t => t.InternalName).Intersect(before));
            Assert.All(after, t => Assert.Contains("function " + t.InternalName + "{{{block_id}}}(", t.FullCode));
        }

        [Fact]
        public void CheckPropertyNames_ListsEachBlockAndName()
        {
            ClassData data = new ClassData();
            ClassToolbox block = NewLibrary(data, 1).GetToolbox().Single();
            block.AddProperty();
            block.Properties[0].Name = "Speed";
            // An empty string means every name passed; each failure adds a line of block display
            // name, colon, space and property name.
            Assert.Equal("", data.CheckPropertyNames());

            ClassToolbox stored = data.GetCategory().GetToolbox().Single();
            // GetToolbox hands out the stored block itself, so a name set through it, unchecked,
            // reaches CheckPropertyNames.
            stored.GetProperties()[0].Name = "bad name";
            Assert.Equal("My block 1: bad name" + Environment.NewLine, data.CheckPropertyNames());
        }

        [Fact]
        public void Language_IsSetOnTheThreadAndLabelsComeFromResources()
        {
            // Made first, since Initialize sets the thread's UI culture, which would otherwise
            // stay set for later tests.
            CultureSwap swap = new CultureSwap();
            try
            {
                Start(language: "de-DE");
                Assert.Equal("de-DE", Thread.CurrentThread.CurrentUICulture.Name);
            }
            finally
            {
                swap.Restore();
            }

            ClassProperty property = new ClassProperty { Property = new XAML.Property() };
            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(property);
            // Display names stay the property names, while descriptions come from the resources;
            // InternalName is hidden from the attributes grid.
            Assert.Equal("CatalogName", props["CatalogName"].DisplayName);
            Assert.Equal(Properties.Resources.Property_Type_Description, props["Type"].Description);
            Assert.Null(TypeDescriptor.GetProperties(new ClassAttributes())["InternalName"]);
        }

        /// <summary>
        /// Takes both cultures when it is created, so it must be made before Start changes them.
        /// </summary>
        private class CultureSwap
        {
            private readonly System.Globalization.CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            private readonly System.Globalization.CultureInfo uiCulture = Thread.CurrentThread.CurrentUICulture;

            public void Restore()
            {
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = uiCulture;
            }
        }
    }
}
