/*
 * Drives the editor window through ClassMain the way the host starts it, reaching its private
 * controls and handlers by reflection so the tests can act on them without a user. Each test
 * writes a library file into the temporary folder of a LibraryTests instance and starts ClassMain
 * on it. Show then waits for the start-up timer to load that library before any control is
 * touched. Handlers are called directly with null sender and arguments. Tests that leave edits
 * pending set IsChanged to false, and every form is closed in a finally block so a failed
 * assertion does not leave a window behind.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace EditMyBlocks.Tests
{
    /// <summary>
    /// The jobs on the window, started as the host starts it. No test here opens a message box.
    /// </summary>
    public class FormTests : IDisposable
    {
        /// <summary>
        /// Used for its temporary folder and its Start helper; disposing it deletes the folder with
        /// every library and settings file the tests wrote.
        /// </summary>
        private readonly LibraryTests library = new LibraryTests();

        public void Dispose()
        {
            library.Dispose();
        }

        /// <summary>
        /// The cast must fit the field's declared type or a base of it, as when propertyProperties
        /// is read as a PropertyGrid in one test and as a ScrollPropertyGrid in another.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static void Click(Form form, string handler)
        {
            // Calls the handler as a click would but with null for both sender and event
            // arguments, so only handlers that use neither can be driven this way.
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, null });
        }

        /// <summary>
        /// Shows the window and lets its start-up timer load the library.
        /// </summary>
        private static FormEditMyBlocks Show(ClassMain main)
        {
            main.ShowForm();
            // The library is loaded on this timer after the window is shown, so messages must be
            // pumped below for its Tick to run at all.
            System.Windows.Forms.Timer timer = Field<System.Windows.Forms.Timer>(main.fEditMyBlocks, "timer_initialize");
            // Waits at most 200 rounds of 10 ms, about two seconds, and stops as soon as the timer
            // is no longer enabled; if it stays enabled the test goes on and fails on its
            // assertions.
            for (int i = 0; i < 200 && timer.Enabled; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // One more pass handles anything queued during the last round before the form is
            // handed back.
            Application.DoEvents();
            return main.fEditMyBlocks;
        }

        /// <summary>
        /// A library file with two new blocks, the second named as a robot block with a script.
        /// </summary>
        private ClassMain StartWithLibrary()
        {
            ClassData data = new ClassData();
            ClassCategory category = LibraryTests.NewLibrary(data, 2);
            // The second block is given a RobotBlock internal name and a script so the save test
            // can check that such a block keeps its CodeZone when saved while selected.
            category.GetToolbox().Last().ToolboxItemSettings.InternalName = "RobotBlock_Start";
            category.GetToolbox().Last().CodeZone = "Move-Robot";
            ClassToolbox first = category.GetToolbox().First();
            // The first block gets one property, Speed, which the code test offers in its
            // add-property menu.
            first.AddProperty();
            first.Properties[0].Name = "Speed";
            // Saved into the temporary folder so Start can open it by file name.
            data.SaveFile(Path.Combine(library.Dir, "lib.xml"));
            return library.Start("lib.xml");
        }

        [Fact]
        public void Start_ShowsTitleAndBlocksAndBrowsesThem()
        {
            ClassMain main = StartWithLibrary();
            FormEditMyBlocks form = Show(main);
            try
            {
                ListBox list = Field<ListBox>(form, "listToolbox");
                PropertyGrid properties = Field<PropertyGrid>(form, "propertyProperties");
                TableLayoutPanel blockdata = Field<TableLayoutPanel>(form, "table_blockdata");

                // The title ends in the bare file name, not its full path.
                Assert.Equal("My blocks editor : lib.xml", form.Text);
                Assert.Equal(new[] { "My block 1", "My block 2" }, list.Items.Cast<object>().Select(o => o.ToString()));
                Assert.Equal(0, list.SelectedIndex);
                // With the first block selected, the property grid shows a PropertiesCollection
                // and the code box shows that block's CodeZone.
                Assert.IsType<PropertiesCollection>(properties.SelectedObject);
                Assert.Equal(((ClassToolbox)list.SelectedItem).CodeZone, Field<TextBoxBase>(form, "editCode").Text);

                // Selecting the robot block shows its attributes but clears the property grid and
                // disables the block data table.
                list.SelectedIndex = 1;
                Assert.IsType<ClassAttributes>(Field<PropertyGrid>(form, "propertyAttributes").SelectedObject);
                Assert.Null(properties.SelectedObject);
                Assert.False(blockdata.Enabled);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void Save_WritesTheEditedCodeAndTellsTheHost()
        {
            ClassMain main = StartWithLibrary();
            string changed = null;
            // The host learns of a save through MyBlocksChanged, which must pass the saved file's
            // path.
            main.MyBlocksChanged += (sender, file) => changed = file;
            FormEditMyBlocks form = Show(main);
            try
            {
                // Setting the code box text counts as an edit and marks the form changed.
                Field<TextBoxBase>(form, "editCode").Text = "Write-Host 1";
                Assert.True(form.IsChanged);

                Click(form, "maintool_save_Click");

                Assert.False(form.IsChanged);
                Assert.Equal(main.FileMyBlocks, changed);
                ClassData saved = new ClassData();
                saved.LoadFile(main.FileMyBlocks);
                ClassToolbox block = saved.GetCategory().GetToolbox().First();
                Assert.Contains("Write-Host 1", block.CodeZone);
                // A new block starts at version 1, and saving raises it to "2".
                Assert.Equal("2", block.ToolboxItemSettings.Version);

                // A selected robot block keeps the script the editor does not show.
                Field<ListBox>(form, "listToolbox").SelectedIndex = 1;
                Click(form, "maintool_save_Click");
                // Reloading the same ClassData from disk reads what the second save wrote.
                saved.LoadFile(main.FileMyBlocks);
                Assert.Contains("Move-Robot", saved.GetCategory().GetToolbox().Last().CodeZone);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void Close_KeepsWindowPlaceAndSelectedBlockForTheNextStart()
        {
            FormEditMyBlocks form = Show(StartWithLibrary());
            // Selection, place and size set here must be stored by Close, since the second Start
            // reads them back from the settings file in the same folder.
            Field<ListBox>(form, "listToolbox").SelectedIndex = 1;
            form.Location = new Point(30, 40);
            form.Size = new Size(900, 600);
            form.Close();

            form = Show(library.Start("lib.xml"));
            try
            {
                Assert.Equal(new Point(30, 40), form.Location);
                Assert.Equal(new Size(900, 600), form.Size);
                Assert.Equal(1, Field<ListBox>(form, "listToolbox").SelectedIndex);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void MoveBlockAndProperty_MarkTheLibraryChanged()
        {
            ClassMain main = StartWithLibrary();
            // A second property, Mode, is written to disk before the window loads, so the first
            // block starts with Speed then Mode.
            ClassData data = new ClassData();
            data.LoadFile(main.FileMyBlocks);
            ClassToolbox block = data.GetCategory().GetToolbox().First();
            block.AddProperty();
            block.Properties[1].Name = "Mode";
            data.SaveFile();
            FormEditMyBlocks form = Show(main);
            try
            {
                PropertyGrid properties = Field<PropertyGrid>(form, "propertyProperties");
                // The down handler acts on the grid's selected item, so Speed is selected first.
                Expressions.SelectGridItem(properties, ((PropertiesCollection)properties.SelectedObject)[0]);
                Click(form, "toolProperties_down_Click");
                Assert.Equal(new[] { "Mode", "Speed" }, ((ClassToolbox)Field<ListBox>(form, "listToolbox").SelectedItem).GetProperties().Cast<ClassProperty>().Select(p => p.Name));
                Assert.True(form.IsChanged);

                // Cleared so the next assertion shows the block move alone marks the library
                // changed.
                form.IsChanged = false;
                Click(form, "toolToolboxItem_down_Click");
                // Moving block 0 down takes the selection with it to index 1.
                Assert.Equal(1, Field<ListBox>(form, "listToolbox").SelectedIndex);
                Assert.True(form.IsChanged);
            }
            finally
            {
                form.IsChanged = false;
                form.Close();
            }
        }

        [Fact]
        public void Paste_AddsTheCopiedBlockAsANewVersion()
        {
            FormEditMyBlocks form = Show(StartWithLibrary());
            try
            {
                ListBox list = Field<ListBox>(form, "listToolbox");
                ClassToolbox copied = (ClassToolbox)list.Items[0];
                // Giving the copy a different PathStyle shows that a pasted block gets the
                // my-block style instead of the clipboard value.
                copied.ToolboxItemSettings.PathStyle = "{StaticResource RobotBlocksRectangle}";
                Clipboard.SetText(copied.Serialize());

                Click(form, "toolToolboxItem_paste_Click");

                ClassToolbox pasted = (ClassToolbox)list.SelectedItem;
                Assert.Equal(3, list.Items.Count);
                // A pasted block starts at version "0" and gets an internal name of its own.
                Assert.Equal("0", pasted.ToolboxItemSettings.Version);
                Assert.Equal("{StaticResource MyBlockRectangle}", pasted.ToolboxItemSettings.PathStyle);
                Assert.NotEqual(copied.InternalName, pasted.InternalName);
                Assert.True(form.IsChanged);
            }
            finally
            {
                form.IsChanged = false;
                form.Close();
            }
        }

        [Fact]
        public void PropertiesGrid_KeepsItsScrollPositionWhenRefilled()
        {
            ClassMain main = StartWithLibrary();
            ClassData data = new ClassData();
            data.LoadFile(main.FileMyBlocks);
            ClassToolbox block = data.GetCategory().GetToolbox().First();
            // Thirty properties make the grid tall enough to scroll; AddProperty appends, so index
            // i is the one just added.
            for (int i = 0; i < 30; i++)
            {
                block.AddProperty();
                block.Properties[i].Name = "P" + i;
            }
            data.SaveFile();
            FormEditMyBlocks form = Show(main);
            try
            {
                ScrollPropertyGrid grid = Field<ScrollPropertyGrid>(form, "propertyProperties");
                // 40 is a position the grid can reach with thirty rows, checked before the refill.
                grid.SetVScrollPos(40);
                Assert.Equal(40, grid.GetVScrollPos());

                // Refilling the grids through FillData for the block already selected must leave
                // the scroll position at 40.
                form.GetType().GetMethod("FillData", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(form, new object[] { Field<ListBox>(form, "listToolbox").SelectedItem });
                Assert.Equal(40, grid.GetVScrollPos());
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void Code_InsertsAPropertyAndUndoesAndRedoesIt()
        {
            FormEditMyBlocks form = Show(StartWithLibrary());
            try
            {
                FastColoredTextBoxNS.FastColoredTextBox code = Field<FastColoredTextBoxNS.FastColoredTextBox>(form, "editCode");
                ToolStripDropDownButton addProperty = Field<ToolStripDropDownButton>(form, "toolCode_addproperty");
                ToolStripButton undo = Field<ToolStripButton>(form, "toolCode_undo");
                ToolStripButton redo = Field<ToolStripButton>(form, "toolCode_redo");
                string before = code.Text;
                // Caret after the first character, so the inserted text lands at index 1.
                code.SelectionStart = 1;

                // Opening the drop-down fills it from the selected block's properties; with Speed
                // the only one, Single finds exactly one item.
                Click(form, "toolCode_addproperty_DropDownOpening");
                ToolStripItem speed = addProperty.DropDownItems.Cast<ToolStripItem>().Single();
                form.GetType().GetMethod("toolCode_addproperty_DropDownItemClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(form, new object[] { null, new ToolStripItemClickedEventArgs(speed) });

                // The property is inserted as its name with a leading $ at the caret: "ab" would
                // become "a$Speedb".
                Assert.Equal(before.Insert(1, "$Speed"), code.Text);
                Assert.True(form.IsChanged);
                Assert.True(undo.Enabled);
                // One undo takes back the single insert, which leaves nothing to undo and one step
                // to redo.
                Click(form, "toolCode_undo_Click");
                Assert.Equal(before, code.Text);
                Assert.False(undo.Enabled);
                Assert.True(redo.Enabled);
                Click(form, "toolCode_redo_Click");
                Assert.Equal(before.Insert(1, "$Speed"), code.Text);

                // Switching to another block and back must keep the edit, so the code text stays
                // with the block when the selection changes.
                ListBox list = Field<ListBox>(form, "listToolbox");
                list.SelectedIndex = 1;
                list.SelectedIndex = 0;
                Assert.Equal(before.Insert(1, "$Speed"), code.Text);
            }
            finally
            {
                form.IsChanged = false;
                form.Close();
            }
        }
    }
}
