/*
 * Drives the block editor window: a list of blocks from the current category, an attributes grid
 * and a properties grid for the selected block, and a code editor for that block's code text. The
 * data lives in Program.cData. The form loads it on the first timer tick after Load and fills the
 * list, and each selection change pushes the chosen block into the grids and the editor through
 * FillData. Edits in any pane write back into the block object and set IsChanged, which colors the
 * blocks panel border red. Save commits the editor text, bumps the block version, writes the file
 * and clears IsChanged, which raises MyBlocksChanged.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace EditMyBlocks
{
	public partial class FormEditMyBlocks : Form
	{
		/// <summary>
		/// Created in the constructor after InitializeComponent, with this form passed in.
		/// </summary>
		private readonly ClassFormPositionSaverMyBlocks cFormPositionSaver;
		//-------------------------------------------------------------------------------------------------
		public event EventHandler MyBlocksChanged;

		/// <summary>
		/// Unsaved-changes flag. Setting it repaints the blocks panel border: red while true,
		/// silver while false. MyBlocksChanged fires only on a change from true to false, as after
		/// Save, not when edits are marked and not when false is set again.
		/// </summary>
		public bool IsChanged
		{
			get { return _IsChanged;}
			set
			{
				bool Before = _IsChanged;
				_IsChanged = value;
				if (_IsChanged) panel_blocks.BorderColor = Color.Red;
				else			panel_blocks.BorderColor = Color.Silver;
				// Example: true then false raises the event once; false then false raises nothing;
				// false then true raises nothing.
				if (Before != _IsChanged && !_IsChanged)
					MyBlocksChanged?.Invoke(this, EventArgs.Empty);
			}
		}
		/// <summary>
		/// Written directly, not through the property, on the first timer tick, so loading neither
		/// repaints the border nor fires MyBlocksChanged.
		/// </summary>
		private bool _IsChanged = false;

		//-------------------------------------------------------------------------------------------------
		public ClassMain Program = null;

		//-------------------------------------------------------------------------------------------------
		public FormEditMyBlocks(ClassMain main)
		{
			// Assigned before InitializeComponent; the Load handler and the data handlers read
			// Program, so it must be set before the form is shown.
			Program = main;

			InitializeComponent();

			//--------------------------
			cFormPositionSaver = new ClassFormPositionSaverMyBlocks(this);
		}
		//-------------------------------------------------------------------------------------------------
		private void FormEditMyBlocks_Load(object sender, EventArgs e)
		{
			// Appends only the file name part of Program.FileMyBlocks to the caption that the
			// resources set.
			this.Text += " : " + Path.GetFileName(Program.FileMyBlocks);

			LoadSetting();

			// Captions come from resources and replace the text the designer gave the three
			// panels.
			panel_blocks.Caption		= Properties.Resources.PanelCaptionBlocks;
			panel_attributes.Caption	= Properties.Resources.PanelCaptionAttributes;
			panel_properties.Caption	= Properties.Resources.PanelCaptionProperties;

			// The data load and list fill run on the first tick, after Load has returned.
			timer_initialize.Start();
		}
		//-------------------------------------------------------------------------
		private void timer_initialize_Tick(object sender, EventArgs e)
		{
			// Stopped first so the tick handler runs one time only.
			timer_initialize.Stop();

			Expressions.ResizeDescriptionArea(propertyProperties, 8);

			//--------------------------
			if (Program.cData.LoadFile(Program.FileMyBlocks).YesError)
			{
				// When the file fails to load, the user may replace it with default data; any
				// answer other than Yes skips loading the defaults.
				DialogResult Result = ClassSystem.MessageQuestion(this, Properties.Resources.BadFile);
				if (Result == DialogResult.Yes)
				{
					Program.cData.LoadDefaultData(Program.FileMyBlocks);
				}
			}

			//--------------------------
			_IsChanged = false;

			//--------------------------
			FillListToolbox();
		}
		//-------------------------------------------------------------------------------------------------
		private void LoadSetting()
		{
		}
		//-------------------------------------------------------------------------------------------------
		private void SaveSetting()
		{
			// Stores the selected block index, which is -1 when nothing is selected;
			// FillListToolbox reads it back to restore the selection.
			Program.cSetting.SetInt32("LastSelectedBlock", listToolbox.SelectedIndex);

			// Writes the settings store right away, not only on exit.
			Program.cSetting.SaveSetting();
		}
		//-------------------------------------------------------------------------
		private void mainmenu_file_close_Click(object sender, EventArgs e)
		{
			Close();
		}
		//-------------------------------------------------------------------------------------------------
		private void FormEditMyBlocks_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Settings are saved for every close reason and before the unsaved-changes prompt, so
			// even a cancelled close writes them.
			SaveSetting();

			// Only a close by the user asks about unsaved edits; closes for any other reason go
			// straight through.
			if (e.CloseReason == CloseReason.UserClosing)
			{
				if (IsChanged)
				{
					DialogResult Result = ClassSystem.MessageQuestionCancel(this, Properties.Resources.ConfirmSaveChanged);
					// Cancel keeps the form open, Yes saves first, and No closes and drops the
					// edits.
					if (Result == DialogResult.Cancel)
					{
						e.Cancel = true;
						return;
					}
					if (Result == DialogResult.Yes)
					{
						// Save goes to Save As when no file name is set; if that dialog is
						// cancelled, the form still closes.
						mainmenu_file_save_Click(null, null);
					}
				}
			}
		}
		//-------------------------------------------------------------------------------------------------
		private void FillListToolbox()
		{
			// Any exception while filling is swallowed, which leaves the list as far as it got.
			try
			{
				listToolbox.Items.Clear();
				// Empties both grids and the editor so that no pane shows a block that is no
				// longer listed.
				FillData(null);

				//--------------------------
				ClassCategory CurrentCategory = Program.cData.GetCategory();
				// With no category the list stays empty, and the Tag keeps whatever category it
				// held before.
				if (CurrentCategory == null) return;
				// The category is kept in Tag; the add, delete, paste and move handlers read it
				// from there.
				listToolbox.Tag = CurrentCategory;

				foreach (ClassToolbox Toolbox in CurrentCategory.GetToolbox())
				{
					listToolbox.Items.Add(Toolbox);
				}

				//-------------------------------------------------------------------------------------------------
				int LastSelectedBlock = Program.cSetting.GetInt32("LastSelectedBlock", 0);
				// Restores the saved selection when it is still a valid index; otherwise the first
				// block is chosen. Example: a saved 5 with three blocks, or a saved -1, selects
				// index 0; with no blocks, nothing is selected.
				if (LastSelectedBlock >= 0 && LastSelectedBlock < listToolbox.Items.Count)
				{
					listToolbox.SelectedIndex = LastSelectedBlock;
				}
				else
				{
					if (listToolbox.Items.Count > 0)
						listToolbox.SelectedIndex = 0;
				}
			}
			catch
			{
			}
		}
		//-------------------------------------------------------------------------------------------------
		private void listToolbox_SelectedIndexChanged(object sender, EventArgs e)
		{
			ClassToolbox CurrentToolbox = listToolbox.SelectedItem as ClassToolbox;
			// A cleared selection leaves the panes as they are.
			if (CurrentToolbox == null) return;
			FillData(CurrentToolbox);
		}
		//-------------------------------------------------------------------------------------------------
		private void FillData(ClassToolbox toolbox)
		{
			// Stays set for the whole fill so editCode_TextChanged ignores the text set here and
			// does not mark the block changed; finally resets it even on an early return.
			TextChangedBlock = true;
			try
			{
				// The scroll position of the properties grid is read before clearing so it can be
				// restored once the new block is shown.
				int Pos = propertyProperties.GetVScrollPos();
				propertyAttributes.SelectedObject = null;
				propertyProperties.SelectedObject = null;
				// The text is cleared and its undo history dropped, so Undo cannot bring back the
				// previous block's code.
				editCode.Text = "";
				editCode.ClearUndo();

				if (toolbox == null) return;
				propertyAttributes.SelectedObject = toolbox.GetAttributes();

				// Blocks whose internal name begins with RobotBlock show attributes only; the
				// properties and code area is disabled and left empty.
				if (toolbox.InternalName.StartsWith("RobotBlock"))
				{
					table_blockdata.Enabled = false;
					return;
				}

				table_blockdata.Enabled = true;
				propertyProperties.SelectedObject = toolbox.GetProperties();
				propertyProperties.ExpandAllGridItems();

				editCode.Text = toolbox.CodeZone;
				// The undo history is cleared again after loading, so the first Undo does not
				// revert to the empty text.
				editCode.ClearUndo();
				toolCode_undo.Enabled = editCode.UndoEnabled;
				toolCode_redo.Enabled = editCode.RedoEnabled;
				// Lets pending messages run so the grid has laid out its rows before the saved
				// scroll position is applied.
				Application.DoEvents();
				propertyProperties.SetVScrollPos(Pos);

			}
			catch
			{
			}
			finally
			{
				TextChangedBlock = false;
			}
		}
		//-------------------------------------------------------------------------
		private void mainmenu_file_save_Click(object sender, EventArgs e)
		{
			if (Program.cData.Data == null) return;

			// An empty file name sends the user to Save As instead.
			if (Program.cData.FileName.Length == 0)
			{
				mainmenu_file_saveas_Click(null, null);
				return;
			}

			// The order matters. The name warning comes first, then the settings, and then
			// SaveToolbox commits the editor text and the version into the block before the file
			// is written.
			WarnPropertyNames();
			SaveSetting();
			SaveToolbox();
			Program.cData.SaveFile();
			// Clearing the flag here raises MyBlocksChanged when there were unsaved edits.
			IsChanged = false;
		}
		//-------------------------------------------------------------------------
		private void WarnPropertyNames()
		{
			// An empty result means every name passed; otherwise the text appears in a warning and
			// saving goes on anyway.
			string NotAllowedNames = Program.cData.CheckPropertyNames();
			if (NotAllowedNames.Length > 0)
				ClassSystem.MessageWarning(this, string.Format(Properties.Resources.PropertyNamesWarning, NotAllowedNames));
		}
		//-------------------------------------------------------------------------
		private void SaveToolbox()
		{
			ClassToolbox Toolbox = listToolbox.SelectedItem as ClassToolbox;
			if (Toolbox == null) return;

			// A RobotBlock block's code is not in the editor (FillData leaves it empty and disabled).
			if (table_blockdata.Enabled) Toolbox.CodeZone = editCode.Text;
			// Each save bumps the selected block's version by one, so 3 becomes 4; other blocks
			// keep theirs.
			Toolbox.Attributes.Version++;
			// Reassigning after null makes the grid rebuild and show the new version.
			propertyAttributes.SelectedObject = null;
			propertyAttributes.SelectedObject = Toolbox.GetAttributes();
		}
		//-------------------------------------------------------------------------
		private void mainmenu_file_saveas_Click(object sender, EventArgs e)
		{
			if (Program.cData.Data == null) return;

			saveFileDialog.Filter = Properties.Resources.FileFilter;

			if (saveFileDialog.ShowDialog() != DialogResult.OK) return;

			WarnPropertyNames();
			SaveSetting();
			SaveToolbox();
			// Unlike Save, this leaves IsChanged as it was, so the border stays red and
			// MyBlocksChanged is not raised.
			Program.cData.SaveFile(saveFileDialog.FileName);
		}
		//-------------------------------------------------------------------------------------------------
		private void toolProperties_add_Click(object sender, EventArgs e)
		{
			if (Program.cData.Data == null) return;

			ClassToolbox CurrentToolbox = listToolbox.SelectedItem as ClassToolbox;
			if (CurrentToolbox == null) return;

			// After the block changes, the grid is rebuilt from a fresh collection and
			// ChangeZoneProperties runs. Add, delete, paste and value edits all call it; moving a
			// property up or down does not.
			CurrentToolbox.AddProperty();

			PropertiesCollection propertycollection = CurrentToolbox.GetProperties();
			// Setting null first makes the grid drop its old rows before it shows the new
			// collection.
			propertyProperties.SelectedObject = null;
			propertyProperties.SelectedObject = propertycollection;
			propertyProperties.ExpandAllGridItems();

			CurrentToolbox.ChangeZoneProperties();

			IsChanged = true;
		}
		//-------------------------------------------------------------------------------------------------
		private void toolProperties_delete_Click(object sender, EventArgs e)
		{
			if (Program.cData.Data == null) return;

			ClassToolbox CurrentToolbox = listToolbox.SelectedItem as ClassToolbox;
			if (CurrentToolbox == null) return;

			// Only a selected row whose value is a ClassProperty counts; a selected field inside a
			// property is ignored.
			if (propertyProperties.SelectedGridItem == null) return;
			ClassProperty Property = propertyProperties.SelectedGridItem.Value as ClassProperty;
			if (Property == null) return;

			// Deletion needs a Yes; any other answer leaves the block unchanged.
			if (ClassSystem.MessageQuestion(this, Properties.Resources.DeleteProperty) != DialogResult.Yes) return;

			CurrentToolbox.DeleteProperty(Property);

			propertyProperties.SelectedObject = null;
			propertyProperties.SelectedObject = CurrentToolbox.GetProperties();
			propertyProperties.ExpandAllGridItems();

			CurrentToolbox.ChangeZoneProperties();

			IsChanged = true;
		}
		//-------------------------------------------------------------------------
		private void toolToolboxItem_add_Click(object sender, EventArgs e)
		{
			if (Program.cData.Data == null) return;

			ClassCategory CurrentCategory = listToolbox.Tag as ClassCategory;
			if (CurrentCategory == null) return;

			CurrentCategory.AddToolbox();

			FillListToolbox();
			// After the refill, the last list entry is selected.
			listToolbox.SelectedIndex = listToolbox.Items.Count - 1;

			IsChanged = true;
		}
		//-------------------------------------------------------------------------
		private void toolToolboxItem_delete_Click(object sender, EventArgs e)
		{
			if (Program.cData.Data == null) return;

			ClassCategory CurrentCategory = listToolbox.Tag as ClassCategory;
			if (CurrentCategory == null) return;

			ClassToolbox CurrentToolbox = listToolbox.SelectedItem as ClassToolbox;
			if (CurrentToolbox == null) return;

			if (ClassSystem.MessageQuestion(this, Properties.Resources.DeleteBlock) != DialogResult.Yes) return;

			CurrentCategory.DeleteToolbox(CurrentToolbox);
			// The refill selects the stored LastSelectedBlock index if it is still in range, and
			// the first block otherwise, not the neighbour of the deleted block.
			FillListToolbox();

			IsChanged = true;
		}
		//-------------------------------------------------------------------------------------------------
		private void propertyAttributes_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
		{
			if (Program.cData.Data == null) return;

			// Redraws the selected entry so the list text picks up the changed attributes at once.
			listToolbox.RefreshItem(listToolbox.SelectedIndex);
			IsChanged = true;
		}
		//-------------------------------------------------------------------------------------------------
		private void propertyProperties_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
		{
			ClassToolbox CurrentToolbox = listToolbox.SelectedItem as ClassToolbox;
			if (CurrentToolbox == null) return;

			// Finds the ClassProperty that owns the edited row, since the changed item may be one
			// of its fields.
			ClassProperty Property = Expressions.GetParentItem<ClassProperty>(propertyProperties);
			if (Property == null) return;

			// A rename goes to the block together with the old name. The grid is then refreshed
			// with its scroll position kept, and the renamed property is selected again.
			if (e.ChangedItem.PropertyDescriptor != null)
				if (e.ChangedItem.PropertyDescriptor.Name == "Name")
				{
					// Receives the old name as text so the block can carry the rename through. A
					// non-null result says why the new name is not allowed.
					string NameError = CurrentToolbox.RenameProperty(Property, string.Format("{0}", e.OldValue));
					if (NameError != null)
						ClassSystem.MessageWarning(this, NameError);

					int Pos = propertyProperties.GetVScrollPos();
					propertyProperties.Refresh();
					propertyProperties.ExpandAllGridItems();
					propertyProperties.SetVScrollPos(Pos);

					Expressions.SelectGridItem(propertyProperties, Property);
				}

			// These rules match on the displayed label, including the two other label texts tested
			// here, so renaming the labels would stop them. An Output property is forced to the
			// Variable type.
			if (e.ChangedItem.Label == "CatalogName" || e.ChangedItem.Label == "Type" || e.ChangedItem.Label == "Категория" || e.ChangedItem.Label == "Тип")
			{
				if (Property.CatalogName == CatalogNameEnum.Output)
				{
					Property.Type = TypeEnum.Variable;
					Expressions.SoftRefresh(propertyProperties);
				}
			}

			// Switching to Bool fills an empty value with False, so "" becomes "False"; an
			// existing value is kept.
			if (e.ChangedItem.Label == "Type" || e.ChangedItem.Label == "Тип")
			{
				if (Property.Type == TypeEnum.Bool)
				{
					if (string.IsNullOrEmpty(Property.Value))
					{
						Property.Value = "False";
					}

					Expressions.SoftRefresh(propertyProperties);
				}
			}

			CurrentToolbox.ChangeZoneProperties();
			IsChanged = true;
		}
		//-------------------------------------------------------------------------------------------------
		private void toolToolboxItem_copy_Click(object sender, EventArgs e)
		{
			ClassToolbox CurrentToolbox = listToolbox.SelectedItem as ClassToolbox;
			if (CurrentToolbox == null) return;

			// The whole block is copied as serialized text, which paste reads back through
			// Deserialize.
			Clipboard.SetText(CurrentToolbox.Serialize());
		}
		//-------------------------------------------------------------------------
		private void toolToolboxItem_paste_Click(object sender, EventArgs e)
		{
			ClassCategory CurrentCategory = listToolbox.Tag as ClassCategory;
			if (CurrentCategory == null) return;

			if (!Clipboard.ContainsText()) return;
			string ClipboardText = Clipboard.GetText();
			// Names in the pasted text are rewritten before parsing; see
			// RepairPathStyleRobotBlock.
			ClipboardText = RepairPathStyleRobotBlock(ClipboardText);

			ClassToolbox Toolbox = ClassToolbox.Deserialize(ClipboardText);
			// A null result means the clipboard text is not a block; an error is shown and nothing
			// changes.
			if (Toolbox == null)
			{
				ClassSystem.MessageError(this, Properties.Resources.ClipboardInvalidData);
				return;
			}

			// The pasted block's version restarts at "0", and CorrectDuplicateBlocks runs over the
			// whole data after the block is added.
			Toolbox.ToolboxItemSettings.Version = "0";
			CurrentCategory.AddToolbox(Toolbox, false);
			Program.cData.CorrectDuplicateBlocks();

			FillListToolbox();
			listToolbox.SelectedIndex = listToolbox.Items.Count - 1;

			IsChanged = true;
		}

		/// <summary>
		/// Rewrites style and brush names only when the text contains RobotBlocksRectangle; any
		/// other text comes back unchanged. Example: a text holding RobotBlockItemBrush and
		/// RobotBlocksRectangle returns with DarkGrayItemBrush and MyBlockRectangle.
		/// </summary>
		private string RepairPathStyleRobotBlock(string text)
		{
			// Exceptions return the input as it is, so a null text comes back as null.
			try
			{
				if (text.Contains("RobotBlocksRectangle"))
				{
					text = text.Replace("RobotBlockItemBrush", "DarkGrayItemBrush");
					text = text.Replace("RobotBlocksItemStrokeWhiteBackgroundItemStyle", "MyBlockItemStrokeWhiteBackgroundItemStyle");
					text = text.Replace("RobotBlocksRectangle", "MyBlockRectangle");
					text = text.Replace("RobotBlocksRectangle_DragThumb", "MyBlockRectangle_DragThumb");
				}
			}
			catch
			{
			}
			return text;
		}
		//-------------------------------------------------------------------------
		private void toolToolboxItem_up_Click(object sender, EventArgs e)
		{
			ClassCategory CurrentCategory = listToolbox.Tag as ClassCategory;
			if (CurrentCategory == null) return;

			int Index = listToolbox.SelectedIndex;
			// Nothing moves for the first row or when nothing is selected (-1). Example: index 2
			// swaps with 1, and 1 is selected.
			if (Index <= 0) return;

			CurrentCategory.Swap(Index, Index - 1);
			FillListToolbox();
			listToolbox.SelectedIndex = Index - 1;

			IsChanged = true;
		}
		//-------------------------------------------------------------------------
		private void toolToolboxItem_down_Click(object sender, EventArgs e)
		{
			ClassCategory CurrentCategory = listToolbox.Tag as ClassCategory;
			if (CurrentCategory == null) return;

			int Index = listToolbox.SelectedIndex;
			// Nothing moves for the last row. Example: index 0 of three swaps with 1, and 1 is
			// selected.
			if (Index >= listToolbox.Items.Count - 1) return;

			CurrentCategory.Swap(Index, Index + 1);
			FillListToolbox();
			listToolbox.SelectedIndex = Index + 1;

			IsChanged = true;
		}
		//-------------------------------------------------------------------------------------------------
		private void toolProperties_copy_Click(object sender, EventArgs e)
		{
			// Only a whole-property row is copied, as its serialized text.
			if (propertyProperties.SelectedGridItem == null) return;
			ClassProperty Property = propertyProperties.SelectedGridItem.Value as ClassProperty;
			if (Property == null) return;

			Clipboard.SetText(Property.Serialize());
		}
		//-------------------------------------------------------------------------
		private void toolProperties_paste_Click(object sender, EventArgs e)
		{
			ClassToolbox CurrentToolbox = listToolbox.SelectedItem as ClassToolbox;
			if (CurrentToolbox == null) return;

			if (!Clipboard.ContainsText()) return;

			ClassProperty Property = ClassProperty.Deserialize(Clipboard.GetText());
			if (Property == null)
			{
				ClassSystem.MessageError(this, Properties.Resources.ClipboardInvalidData);
				return;
			}

			string NameError = CurrentToolbox.AddPastedProperty(Property);
			// A non-null result says why the pasted property is refused; the grid is not rebuilt
			// and IsChanged is not set.
			if (NameError != null)
			{
				ClassSystem.MessageWarning(this, NameError);
				return;
			}

			propertyProperties.SelectedObject = null;
			propertyProperties.SelectedObject = CurrentToolbox.GetProperties();
			propertyProperties.ExpandAllGridItems();

			CurrentToolbox.ChangeZoneProperties();

			IsChanged = true;
		}
		//-------------------------------------------------------------------------------------------------
		private void toolProperties_up_Click(object sender, EventArgs e)
		{
			if (Program.cData.Data == null) return;

			ClassToolbox CurrentToolbox = listToolbox.SelectedItem as ClassToolbox;
			if (CurrentToolbox == null) return;

			if (propertyProperties.SelectedGridItem == null) return;
			ClassProperty Property = propertyProperties.SelectedGridItem.Value as ClassProperty;
			if (Property == null) return;

			// The same object stays in the block, so it can be selected again after the grid
			// rebuild; ChangeZoneProperties is not called here.
			CurrentToolbox.PropertyUp(Property);

			propertyProperties.SelectedObject = null;
			propertyProperties.SelectedObject = CurrentToolbox.GetProperties();
			propertyProperties.ExpandAllGridItems();

			Expressions.SelectGridItem(propertyProperties, Property);

			IsChanged = true;
		}
		//-------------------------------------------------------------------------------------------------
		private void toolProperties_down_Click(object sender, EventArgs e)
		{
			if (Program.cData.Data == null) return;

			ClassToolbox CurrentToolbox = listToolbox.SelectedItem as ClassToolbox;
			if (CurrentToolbox == null) return;

			if (propertyProperties.SelectedGridItem == null) return;
			ClassProperty Property = propertyProperties.SelectedGridItem.Value as ClassProperty;
			if (Property == null) return;

			// Mirrors the move up, in the other direction.
			CurrentToolbox.PropertyDown(Property);

			propertyProperties.SelectedObject = null;
			propertyProperties.SelectedObject = CurrentToolbox.GetProperties();
			propertyProperties.ExpandAllGridItems();

			Expressions.SelectGridItem(propertyProperties, Property);

			IsChanged = true;
		}
		//-------------------------------------------------------------------------------------------------
		private bool TextChangedBlock = false;
		/// <summary>
		/// Reacts to user edits only. It is skipped while FillData loads text, when there is no
		/// data, and when the changed range is empty.
		/// </summary>
		private void editCode_TextChanged(object sender, FastColoredTextBoxNS.TextChangedEventArgs e)
		{
			if (TextChangedBlock) return;
			if (Program.cData.IsNull) return;

			if (e.ChangedRange.Length == 0) return;

			IsChanged = true;
			// The block keeps each edit at once, so selecting another block loses none.
			ClassToolbox CurrentToolbox = listToolbox.SelectedItem as ClassToolbox;
			if (CurrentToolbox != null) CurrentToolbox.CodeZone = editCode.Text;

			// The buttons follow the editor's undo and redo state after each edit.
			toolCode_undo.Enabled = editCode.UndoEnabled;
			toolCode_redo.Enabled = editCode.RedoEnabled;
		}
		//-------------------------------------------------------------------------------------------------
		private void toolCode_addproperty_DropDownOpening(object sender, EventArgs e)
		{
			// Rebuilt on each opening so it lists the current block's properties in order, each as
			// $ plus its name, such as $speed.
			toolCode_addproperty.DropDownItems.Clear();

			ClassToolbox CurrentToolbox = listToolbox.SelectedItem as ClassToolbox;
			if (CurrentToolbox == null) return;

			foreach (ClassProperty pr in CurrentToolbox.Properties)
			{
				toolCode_addproperty.DropDownItems.Add("$" + pr.Name);
			}
		}
		//-------------------------------------------------------------------------------------------------
		private void toolCode_addproperty_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			// Inserts the clicked item's text into the code through InsertText.
			editCode.InsertText(e.ClickedItem.Text);
		}
		//-------------------------------------------------------------------------------------------------
		private void ListView_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// Only a left double-click inserts. The leading $ is trimmed and $script: is prefixed,
			// so $speed becomes $script:speed, and then the ListView's parent drop-down is closed.
			// Errors such as no selected item are swallowed.
			if (e.Button == MouseButtons.Left)
			{
				try
				{
					ListView list = sender as ListView;
					string ItemText = list.SelectedItems[0].Text ?? "";

					ItemText = ItemText.TrimStart('$');
					editCode.InsertText("$script:" + ItemText);

					ToolStripDropDown Menu = list.Parent as ToolStripDropDown;
					Menu.Close();
				}
				catch
				{
				}
			}
		}
		//-------------------------------------------------------------------------------------------------
		private void toolCode_undo_Click(object sender, EventArgs e)
		{
			// After an undo or a redo, both buttons are reset from the editor's state.
			editCode.Undo();
			toolCode_undo.Enabled = editCode.UndoEnabled;
			toolCode_redo.Enabled = editCode.RedoEnabled;
		}
		//-------------------------------------------------------------------------------------------------
		private void toolCode_redo_Click(object sender, EventArgs e)
		{
			editCode.Redo();
			toolCode_undo.Enabled = editCode.UndoEnabled;
			toolCode_redo.Enabled = editCode.RedoEnabled;
		}
		//-------------------------------------------------------------------------------------------------

		private void maintool_save_Click(object sender, EventArgs e)
		{
			// Takes the same path as the File menu Save.
			mainmenu_file_save_Click(null, null);
		}
		//-------------------------------------------------------------------------------------------------
		private void mainmenu_file_deleteall_Click(object sender, EventArgs e)
		{
			try
			{
				// The data is cleared only after a Yes, and the cleared data counts as an unsaved
				// change.
				DialogResult Result = ClassSystem.MessageQuestion(this, Properties.Resources.ConfirmDeleteAll);
				if (Result != DialogResult.Yes) return;

				Program.cData.Clear();
				FillListToolbox();

				IsChanged = true;
			}
			catch
			{
			}
		}
		//-------------------------------------------------------------------------------------------------
		private void mainmenu_file_openfile_Click(object sender, EventArgs e)
		{
			try
			{
				DialogResult Result = ClassSystem.MessageQuestion(this, Properties.Resources.ConfirmOpenFile);
				if (Result != DialogResult.Yes) return;

				openFileDialog.Filter = Properties.Resources.FileFilter;
				if (openFileDialog.ShowDialog() != DialogResult.OK) return;

				// A load failure offers default data, as on startup.
				if (Program.cData.LoadFile(openFileDialog.FileName).YesError)
				{
					Result = ClassSystem.MessageQuestion(this, Properties.Resources.BadFile);
					if (Result == DialogResult.Yes)
					{
						Program.cData.LoadDefaultData(Program.FileMyBlocks);
					}
				}

				// The data's file name is then set to the program's own file, so Save writes the
				// loaded content there rather than to the opened file; IsChanged marks it unsaved.
				Program.cData.FileName = Program.FileMyBlocks;
				FillListToolbox();

				IsChanged = true;
			}
			catch
			{
			}
		}
		//-------------------------------------------------------------------------------------------------
		private void mainmenu_file_appendfile_Click(object sender, EventArgs e)
		{
			try
			{
				// Appends without confirmation, and the merged data is marked unsaved.
				openFileDialog.Filter = Properties.Resources.FileFilter;
				if (openFileDialog.ShowDialog() != DialogResult.OK) return;

				Program.cData.AppendFile(openFileDialog.FileName);
				FillListToolbox();

				IsChanged = true;
			}
			catch
			{
			}
		}
		//-------------------------------------------------------------------------------------------------
		private void maintool_export_Click(object sender, EventArgs e)
		{
			// Export runs Save As.
			mainmenu_file_saveas_Click(sender, e);
		}
		//-------------------------------------------------------------------------------------------------
		private void toolToolboxItem_export_Click(object sender, EventArgs e)
		{
			try
			{
				ClassToolbox CurrentToolbox = listToolbox.SelectedItem as ClassToolbox;
				if (CurrentToolbox == null) return;

				// A separate ClassData with default content receives the selected block, and only
				// that data is written to the chosen file. It is built before the dialog, so
				// cancelling discards it.
				ClassData data = new ClassData();
				data.LoadDefaultData("");
				ClassCategory category = data.GetCategory();
				category.AddToolbox(CurrentToolbox, false);

				saveFileDialog.Filter = Properties.Resources.FileFilter;
				if (saveFileDialog.ShowDialog() != DialogResult.OK) return;

				category.Parent.SaveFile(saveFileDialog.FileName);
			}
			catch
			{
			}
		}
		//-------------------------------------------------------------------------
		private void mainmenu_edit_correctnames_Click(object sender, EventArgs e)
		{
			try
			{
				DialogResult Result = ClassSystem.MessageQuestion(this, Properties.Resources.CorrectNamesWarning);
				// Only an explicit No stops; any other result goes on.
				if (Result == DialogResult.No) return;

				ClassCategory CurrentCategory = Program.cData.GetCategory();
				if (CurrentCategory == null) return;

				// UpdateInternalName runs on every block of the current category; then the list is
				// refilled and the data marked unsaved.
				foreach (ClassToolbox toolbox in CurrentCategory.GetToolbox())
				{
					toolbox.UpdateInternalName();
				}

				FillListToolbox();

				IsChanged = true;
			}
			catch
			{
			}
		}
	}
}
