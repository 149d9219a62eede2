namespace EditMyBlocks
{
	partial class FormEditMyBlocks
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditMyBlocks));
			this.mainmenu = new System.Windows.Forms.MenuStrip();
			this.mainmenu_file = new System.Windows.Forms.ToolStripMenuItem();
			this.mainmenu_file_deleteall = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.mainmenu_file_openfile = new System.Windows.Forms.ToolStripMenuItem();
			this.mainmenu_file_appendfile = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.mainmenu_file_save = new System.Windows.Forms.ToolStripMenuItem();
			this.mainmenu_file_saveas = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.mainmenu_file_close = new System.Windows.Forms.ToolStripMenuItem();
			this.mainmenu_edit = new System.Windows.Forms.ToolStripMenuItem();
			this.mainmenu_edit_correctnames = new System.Windows.Forms.ToolStripMenuItem();
			this.maintool = new System.Windows.Forms.ToolStrip();
			this.maintool_save = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.maintool_export = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.panel_blocks = new AdvancedControl.BorderPanel();
			this.listToolbox = new EditMyBlocks.RefreshingListBox();
			this.toolToolboxItem = new System.Windows.Forms.ToolStrip();
			this.toolToolboxItem_add = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.toolToolboxItem_delete = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.toolToolboxItem_copy = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.toolToolboxItem_paste = new System.Windows.Forms.ToolStripButton();
			this.toolToolboxItem_export = new System.Windows.Forms.ToolStripButton();
			this.toolToolboxItem_down = new System.Windows.Forms.ToolStripButton();
			this.toolToolboxItem_up = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.panel_attributes = new AdvancedControl.BorderPanel();
			this.propertyAttributes = new System.Windows.Forms.PropertyGrid();
			this.panel2 = new System.Windows.Forms.Panel();
			this.table_blockdata = new System.Windows.Forms.TableLayoutPanel();
			this.panel_properties = new AdvancedControl.BorderPanel();
			this.propertyProperties = new EditMyBlocks.ScrollPropertyGrid();
			this.toolProperties = new System.Windows.Forms.ToolStrip();
			this.toolProperties_add = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.toolProperties_delete = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
			this.toolProperties_copy = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
			this.toolProperties_paste = new System.Windows.Forms.ToolStripButton();
			this.toolProperties_down = new System.Windows.Forms.ToolStripButton();
			this.toolProperties_up = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
			this.borderPanel5 = new AdvancedControl.BorderPanel();
			this.editCode = new FastColoredTextBoxNS.FastColoredTextBox();
			this.toolCode = new System.Windows.Forms.ToolStrip();
			this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.toolCode_undo = new System.Windows.Forms.ToolStripButton();
			this.toolCode_redo = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.toolCode_addproperty = new System.Windows.Forms.ToolStripDropDownButton();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.timer_initialize = new System.Windows.Forms.Timer(this.components);
			this.mainmenu.SuspendLayout();
			this.maintool.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.panel_blocks.SuspendLayout();
			this.toolToolboxItem.SuspendLayout();
			this.panel_attributes.SuspendLayout();
			this.panel2.SuspendLayout();
			this.table_blockdata.SuspendLayout();
			this.panel_properties.SuspendLayout();
			this.toolProperties.SuspendLayout();
			this.borderPanel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.editCode)).BeginInit();
			this.toolCode.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainmenu
			// 
			this.mainmenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainmenu_file,
            this.mainmenu_edit});
			resources.ApplyResources(this.mainmenu, "mainmenu");
			this.mainmenu.Name = "mainmenu";
			// 
			// mainmenu_file
			// 
			this.mainmenu_file.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainmenu_file_deleteall,
            this.toolStripMenuItem1,
            this.mainmenu_file_openfile,
            this.mainmenu_file_appendfile,
            this.toolStripMenuItem2,
            this.mainmenu_file_save,
            this.mainmenu_file_saveas,
            this.toolStripMenuItem3,
            this.mainmenu_file_close});
			this.mainmenu_file.Name = "mainmenu_file";
			resources.ApplyResources(this.mainmenu_file, "mainmenu_file");
			// 
			// mainmenu_file_deleteall
			// 
			this.mainmenu_file_deleteall.Image = global::EditMyBlocks.Properties.Resources.Delete;
			this.mainmenu_file_deleteall.Name = "mainmenu_file_deleteall";
			resources.ApplyResources(this.mainmenu_file_deleteall, "mainmenu_file_deleteall");
			this.mainmenu_file_deleteall.Click += new System.EventHandler(this.mainmenu_file_deleteall_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
			// 
			// mainmenu_file_openfile
			// 
			this.mainmenu_file_openfile.Image = global::EditMyBlocks.Properties.Resources.FolderOpen;
			this.mainmenu_file_openfile.Name = "mainmenu_file_openfile";
			resources.ApplyResources(this.mainmenu_file_openfile, "mainmenu_file_openfile");
			this.mainmenu_file_openfile.Click += new System.EventHandler(this.mainmenu_file_openfile_Click);
			// 
			// mainmenu_file_appendfile
			// 
			this.mainmenu_file_appendfile.Image = global::EditMyBlocks.Properties.Resources.FolderOutlinepenOutline;
			this.mainmenu_file_appendfile.Name = "mainmenu_file_appendfile";
			resources.ApplyResources(this.mainmenu_file_appendfile, "mainmenu_file_appendfile");
			this.mainmenu_file_appendfile.Click += new System.EventHandler(this.mainmenu_file_appendfile_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
			// 
			// mainmenu_file_save
			// 
			this.mainmenu_file_save.Image = global::EditMyBlocks.Properties.Resources.ContentSave;
			this.mainmenu_file_save.Name = "mainmenu_file_save";
			resources.ApplyResources(this.mainmenu_file_save, "mainmenu_file_save");
			this.mainmenu_file_save.Click += new System.EventHandler(this.mainmenu_file_save_Click);
			// 
			// mainmenu_file_saveas
			// 
			this.mainmenu_file_saveas.Image = global::EditMyBlocks.Properties.Resources.Export;
			this.mainmenu_file_saveas.Name = "mainmenu_file_saveas";
			resources.ApplyResources(this.mainmenu_file_saveas, "mainmenu_file_saveas");
			this.mainmenu_file_saveas.Click += new System.EventHandler(this.mainmenu_file_saveas_Click);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
			// 
			// mainmenu_file_close
			// 
			this.mainmenu_file_close.Image = global::EditMyBlocks.Properties.Resources.ExitToApp;
			this.mainmenu_file_close.Name = "mainmenu_file_close";
			resources.ApplyResources(this.mainmenu_file_close, "mainmenu_file_close");
			this.mainmenu_file_close.Click += new System.EventHandler(this.mainmenu_file_close_Click);
			// 
			// mainmenu_edit
			// 
			this.mainmenu_edit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainmenu_edit_correctnames});
			this.mainmenu_edit.Name = "mainmenu_edit";
			resources.ApplyResources(this.mainmenu_edit, "mainmenu_edit");
			// 
			// mainmenu_edit_correctnames
			// 
			this.mainmenu_edit_correctnames.Name = "mainmenu_edit_correctnames";
			resources.ApplyResources(this.mainmenu_edit_correctnames, "mainmenu_edit_correctnames");
			this.mainmenu_edit_correctnames.Click += new System.EventHandler(this.mainmenu_edit_correctnames_Click);
			// 
			// maintool
			// 
			this.maintool.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.maintool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.maintool_save,
            this.toolStripSeparator1,
            this.maintool_export,
            this.toolStripSeparator2});
			resources.ApplyResources(this.maintool, "maintool");
			this.maintool.Name = "maintool";
			// 
			// maintool_save
			// 
			this.maintool_save.Image = global::EditMyBlocks.Properties.Resources.ContentSave;
			resources.ApplyResources(this.maintool_save, "maintool_save");
			this.maintool_save.Name = "maintool_save";
			this.maintool_save.Click += new System.EventHandler(this.maintool_save_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// maintool_export
			// 
			this.maintool_export.Image = global::EditMyBlocks.Properties.Resources.Export;
			resources.ApplyResources(this.maintool_export, "maintool_export");
			this.maintool_export.Name = "maintool_export";
			this.maintool_export.Click += new System.EventHandler(this.maintool_export_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.panel_blocks, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.panel_attributes, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// panel_blocks
			// 
			this.panel_blocks.BorderColor = System.Drawing.Color.Silver;
			this.panel_blocks.BorderWidth = 2;
			this.panel_blocks.Caption = "Blocks";
			this.panel_blocks.CaptionAlign = System.Drawing.ContentAlignment.TopCenter;
			this.panel_blocks.Controls.Add(this.listToolbox);
			this.panel_blocks.Controls.Add(this.toolToolboxItem);
			this.panel_blocks.CornerRadius = 10;
			resources.ApplyResources(this.panel_blocks, "panel_blocks");
			this.panel_blocks.IsRounded = false;
			this.panel_blocks.Name = "panel_blocks";
			// 
			// listToolbox
			// 
			resources.ApplyResources(this.listToolbox, "listToolbox");
			this.listToolbox.FormattingEnabled = true;
			this.listToolbox.Name = "listToolbox";
			this.listToolbox.SelectedIndexChanged += new System.EventHandler(this.listToolbox_SelectedIndexChanged);
			// 
			// toolToolboxItem
			// 
			this.toolToolboxItem.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolToolboxItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolToolboxItem_add,
            this.toolStripSeparator6,
            this.toolToolboxItem_delete,
            this.toolStripSeparator11,
            this.toolToolboxItem_copy,
            this.toolStripSeparator12,
            this.toolToolboxItem_paste,
            this.toolToolboxItem_export,
            this.toolToolboxItem_down,
            this.toolToolboxItem_up,
            this.toolStripSeparator3});
			resources.ApplyResources(this.toolToolboxItem, "toolToolboxItem");
			this.toolToolboxItem.Name = "toolToolboxItem";
			// 
			// toolToolboxItem_add
			// 
			this.toolToolboxItem_add.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolToolboxItem_add.Image = global::EditMyBlocks.Properties.Resources.Add;
			resources.ApplyResources(this.toolToolboxItem_add, "toolToolboxItem_add");
			this.toolToolboxItem_add.Name = "toolToolboxItem_add";
			this.toolToolboxItem_add.Click += new System.EventHandler(this.toolToolboxItem_add_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
			// 
			// toolToolboxItem_delete
			// 
			this.toolToolboxItem_delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolToolboxItem_delete.Image = global::EditMyBlocks.Properties.Resources.Delete;
			resources.ApplyResources(this.toolToolboxItem_delete, "toolToolboxItem_delete");
			this.toolToolboxItem_delete.Name = "toolToolboxItem_delete";
			this.toolToolboxItem_delete.Click += new System.EventHandler(this.toolToolboxItem_delete_Click);
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
			// 
			// toolToolboxItem_copy
			// 
			this.toolToolboxItem_copy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolToolboxItem_copy.Image = global::EditMyBlocks.Properties.Resources.Copy;
			resources.ApplyResources(this.toolToolboxItem_copy, "toolToolboxItem_copy");
			this.toolToolboxItem_copy.Name = "toolToolboxItem_copy";
			this.toolToolboxItem_copy.Click += new System.EventHandler(this.toolToolboxItem_copy_Click);
			// 
			// toolStripSeparator12
			// 
			this.toolStripSeparator12.Name = "toolStripSeparator12";
			resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
			// 
			// toolToolboxItem_paste
			// 
			this.toolToolboxItem_paste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolToolboxItem_paste.Image = global::EditMyBlocks.Properties.Resources.ContentPaste;
			resources.ApplyResources(this.toolToolboxItem_paste, "toolToolboxItem_paste");
			this.toolToolboxItem_paste.Name = "toolToolboxItem_paste";
			this.toolToolboxItem_paste.Click += new System.EventHandler(this.toolToolboxItem_paste_Click);
			// 
			// toolToolboxItem_export
			// 
			this.toolToolboxItem_export.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolToolboxItem_export.Image = global::EditMyBlocks.Properties.Resources.Export;
			resources.ApplyResources(this.toolToolboxItem_export, "toolToolboxItem_export");
			this.toolToolboxItem_export.Name = "toolToolboxItem_export";
			this.toolToolboxItem_export.Click += new System.EventHandler(this.toolToolboxItem_export_Click);
			// 
			// toolToolboxItem_down
			// 
			this.toolToolboxItem_down.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolToolboxItem_down.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolToolboxItem_down.Image = global::EditMyBlocks.Properties.Resources.Down;
			resources.ApplyResources(this.toolToolboxItem_down, "toolToolboxItem_down");
			this.toolToolboxItem_down.Name = "toolToolboxItem_down";
			this.toolToolboxItem_down.Click += new System.EventHandler(this.toolToolboxItem_down_Click);
			// 
			// toolToolboxItem_up
			// 
			this.toolToolboxItem_up.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolToolboxItem_up.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolToolboxItem_up.Image = global::EditMyBlocks.Properties.Resources.Up;
			resources.ApplyResources(this.toolToolboxItem_up, "toolToolboxItem_up");
			this.toolToolboxItem_up.Name = "toolToolboxItem_up";
			this.toolToolboxItem_up.Click += new System.EventHandler(this.toolToolboxItem_up_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// panel_attributes
			// 
			this.panel_attributes.BorderColor = System.Drawing.Color.Silver;
			this.panel_attributes.BorderWidth = 2;
			this.panel_attributes.Caption = "Attributes";
			this.panel_attributes.CaptionAlign = System.Drawing.ContentAlignment.TopCenter;
			this.panel_attributes.Controls.Add(this.propertyAttributes);
			this.panel_attributes.CornerRadius = 10;
			resources.ApplyResources(this.panel_attributes, "panel_attributes");
			this.panel_attributes.IsRounded = false;
			this.panel_attributes.Name = "panel_attributes";
			// 
			// propertyAttributes
			// 
			resources.ApplyResources(this.propertyAttributes, "propertyAttributes");
			this.propertyAttributes.Name = "propertyAttributes";
			this.propertyAttributes.PropertySort = System.Windows.Forms.PropertySort.NoSort;
			this.propertyAttributes.ToolbarVisible = false;
			this.propertyAttributes.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyAttributes_PropertyValueChanged);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.table_blockdata);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			this.tableLayoutPanel1.SetRowSpan(this.panel2, 2);
			// 
			// table_blockdata
			// 
			resources.ApplyResources(this.table_blockdata, "table_blockdata");
			this.table_blockdata.Controls.Add(this.panel_properties, 0, 0);
			this.table_blockdata.Controls.Add(this.borderPanel5, 1, 0);
			this.table_blockdata.Name = "table_blockdata";
			// 
			// panel_properties
			// 
			this.panel_properties.BorderColor = System.Drawing.Color.Silver;
			this.panel_properties.BorderWidth = 2;
			this.panel_properties.Caption = "Properties";
			this.panel_properties.CaptionAlign = System.Drawing.ContentAlignment.TopCenter;
			this.panel_properties.Controls.Add(this.propertyProperties);
			this.panel_properties.Controls.Add(this.toolProperties);
			this.panel_properties.CornerRadius = 10;
			resources.ApplyResources(this.panel_properties, "panel_properties");
			this.panel_properties.IsRounded = false;
			this.panel_properties.Name = "panel_properties";
			// 
			// propertyProperties
			// 
			this.propertyProperties.CommandsForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.propertyProperties, "propertyProperties");
			this.propertyProperties.Name = "propertyProperties";
			this.propertyProperties.PropertySort = System.Windows.Forms.PropertySort.NoSort;
			this.propertyProperties.ToolbarVisible = false;
			this.propertyProperties.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyProperties_PropertyValueChanged);
			// 
			// toolProperties
			// 
			this.toolProperties.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolProperties.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolProperties_add,
            this.toolStripSeparator7,
            this.toolProperties_delete,
            this.toolStripSeparator13,
            this.toolProperties_copy,
            this.toolStripSeparator14,
            this.toolProperties_paste,
            this.toolProperties_down,
            this.toolProperties_up,
            this.toolStripSeparator24});
			resources.ApplyResources(this.toolProperties, "toolProperties");
			this.toolProperties.Name = "toolProperties";
			// 
			// toolProperties_add
			// 
			this.toolProperties_add.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolProperties_add.Image = global::EditMyBlocks.Properties.Resources.Add;
			resources.ApplyResources(this.toolProperties_add, "toolProperties_add");
			this.toolProperties_add.Name = "toolProperties_add";
			this.toolProperties_add.Click += new System.EventHandler(this.toolProperties_add_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
			// 
			// toolProperties_delete
			// 
			this.toolProperties_delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolProperties_delete.Image = global::EditMyBlocks.Properties.Resources.Delete;
			resources.ApplyResources(this.toolProperties_delete, "toolProperties_delete");
			this.toolProperties_delete.Name = "toolProperties_delete";
			this.toolProperties_delete.Click += new System.EventHandler(this.toolProperties_delete_Click);
			// 
			// toolStripSeparator13
			// 
			this.toolStripSeparator13.Name = "toolStripSeparator13";
			resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
			// 
			// toolProperties_copy
			// 
			this.toolProperties_copy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolProperties_copy.Image = global::EditMyBlocks.Properties.Resources.Copy;
			resources.ApplyResources(this.toolProperties_copy, "toolProperties_copy");
			this.toolProperties_copy.Name = "toolProperties_copy";
			this.toolProperties_copy.Click += new System.EventHandler(this.toolProperties_copy_Click);
			// 
			// toolStripSeparator14
			// 
			this.toolStripSeparator14.Name = "toolStripSeparator14";
			resources.ApplyResources(this.toolStripSeparator14, "toolStripSeparator14");
			// 
			// toolProperties_paste
			// 
			this.toolProperties_paste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolProperties_paste.Image = global::EditMyBlocks.Properties.Resources.ContentPaste;
			resources.ApplyResources(this.toolProperties_paste, "toolProperties_paste");
			this.toolProperties_paste.Name = "toolProperties_paste";
			this.toolProperties_paste.Click += new System.EventHandler(this.toolProperties_paste_Click);
			// 
			// toolProperties_down
			// 
			this.toolProperties_down.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolProperties_down.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolProperties_down.Image = global::EditMyBlocks.Properties.Resources.Down;
			resources.ApplyResources(this.toolProperties_down, "toolProperties_down");
			this.toolProperties_down.Name = "toolProperties_down";
			this.toolProperties_down.Click += new System.EventHandler(this.toolProperties_down_Click);
			// 
			// toolProperties_up
			// 
			this.toolProperties_up.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolProperties_up.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolProperties_up.Image = global::EditMyBlocks.Properties.Resources.Up;
			resources.ApplyResources(this.toolProperties_up, "toolProperties_up");
			this.toolProperties_up.Name = "toolProperties_up";
			this.toolProperties_up.Click += new System.EventHandler(this.toolProperties_up_Click);
			// 
			// toolStripSeparator24
			// 
			this.toolStripSeparator24.Name = "toolStripSeparator24";
			resources.ApplyResources(this.toolStripSeparator24, "toolStripSeparator24");
			// 
			// borderPanel5
			// 
			this.borderPanel5.BorderColor = System.Drawing.Color.Silver;
			this.borderPanel5.BorderWidth = 2;
			this.borderPanel5.Caption = "";
			this.borderPanel5.CaptionAlign = System.Drawing.ContentAlignment.TopLeft;
			this.borderPanel5.Controls.Add(this.editCode);
			this.borderPanel5.Controls.Add(this.toolCode);
			this.borderPanel5.CornerRadius = 10;
			resources.ApplyResources(this.borderPanel5, "borderPanel5");
			this.borderPanel5.IsRounded = false;
			this.borderPanel5.Name = "borderPanel5";
			// 
			// editCode
			// 
			this.editCode.AutoCompleteBrackets = true;
			this.editCode.AutoCompleteBracketsList = new char[] {
        '(',
        ')',
        '{',
        '}',
        '[',
        ']',
        '\"',
        '\"',
        '\'',
        '\''};
			this.editCode.AutoIndentCharsPatterns = "\r\n^\\s*\\$[\\w\\.\\[\\]\\\'\\\"]+\\s*(?<range>=)\\s*(?<range>[^;]+);\r\n";
			resources.ApplyResources(this.editCode, "editCode");
			this.editCode.BackBrush = null;
			this.editCode.BracketsHighlightStrategy = FastColoredTextBoxNS.BracketsHighlightStrategy.Strategy2;
			this.editCode.CharHeight = 14;
			this.editCode.CharWidth = 8;
			this.editCode.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.editCode.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
			this.editCode.IsReplaceMode = false;
			this.editCode.Language = FastColoredTextBoxNS.Language.PHP;
			this.editCode.LeftBracket = '(';
			this.editCode.LeftBracket2 = '{';
			this.editCode.Name = "editCode";
			this.editCode.Paddings = new System.Windows.Forms.Padding(0);
			this.editCode.RightBracket = ')';
			this.editCode.RightBracket2 = '}';
			this.editCode.SelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
			this.editCode.VirtualSpace = true;
			this.editCode.Zoom = 100;
			this.editCode.TextChanged += new System.EventHandler<FastColoredTextBoxNS.TextChangedEventArgs>(this.editCode_TextChanged);
			// 
			// toolCode
			// 
			this.toolCode.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolCode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel3,
            this.toolStripSeparator5,
            this.toolCode_undo,
            this.toolCode_redo,
            this.toolStripSeparator9,
            this.toolCode_addproperty,
            this.toolStripSeparator10});
			resources.ApplyResources(this.toolCode, "toolCode");
			this.toolCode.Name = "toolCode";
			// 
			// toolStripLabel3
			// 
			this.toolStripLabel3.Name = "toolStripLabel3";
			resources.ApplyResources(this.toolStripLabel3, "toolStripLabel3");
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			// 
			// toolCode_undo
			// 
			this.toolCode_undo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolCode_undo.Image = global::EditMyBlocks.Properties.Resources.Undo;
			resources.ApplyResources(this.toolCode_undo, "toolCode_undo");
			this.toolCode_undo.Name = "toolCode_undo";
			this.toolCode_undo.Click += new System.EventHandler(this.toolCode_undo_Click);
			// 
			// toolCode_redo
			// 
			this.toolCode_redo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolCode_redo.Image = global::EditMyBlocks.Properties.Resources.Redo;
			resources.ApplyResources(this.toolCode_redo, "toolCode_redo");
			this.toolCode_redo.Name = "toolCode_redo";
			this.toolCode_redo.Click += new System.EventHandler(this.toolCode_redo_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
			// 
			// toolCode_addproperty
			// 
			this.toolCode_addproperty.Image = global::EditMyBlocks.Properties.Resources.Add;
			resources.ApplyResources(this.toolCode_addproperty, "toolCode_addproperty");
			this.toolCode_addproperty.Name = "toolCode_addproperty";
			this.toolCode_addproperty.DropDownOpening += new System.EventHandler(this.toolCode_addproperty_DropDownOpening);
			this.toolCode_addproperty.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolCode_addproperty_DropDownItemClicked);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.FilterIndex = 0;
			// 
			// openFileDialog
			// 
			this.openFileDialog.FilterIndex = 0;
			// 
			// timer_initialize
			// 
			this.timer_initialize.Tick += new System.EventHandler(this.timer_initialize_Tick);
			// 
			// FormEditMyBlocks
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.maintool);
			this.Controls.Add(this.mainmenu);
			this.MainMenuStrip = this.mainmenu;
			this.Name = "FormEditMyBlocks";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormEditMyBlocks_FormClosing);
			this.Load += new System.EventHandler(this.FormEditMyBlocks_Load);
			this.mainmenu.ResumeLayout(false);
			this.mainmenu.PerformLayout();
			this.maintool.ResumeLayout(false);
			this.maintool.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.panel_blocks.ResumeLayout(false);
			this.panel_blocks.PerformLayout();
			this.toolToolboxItem.ResumeLayout(false);
			this.toolToolboxItem.PerformLayout();
			this.panel_attributes.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.table_blockdata.ResumeLayout(false);
			this.panel_properties.ResumeLayout(false);
			this.panel_properties.PerformLayout();
			this.toolProperties.ResumeLayout(false);
			this.toolProperties.PerformLayout();
			this.borderPanel5.ResumeLayout(false);
			this.borderPanel5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.editCode)).EndInit();
			this.toolCode.ResumeLayout(false);
			this.toolCode.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.MenuStrip mainmenu;
		private System.Windows.Forms.ToolStrip maintool;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.ToolStripMenuItem mainmenu_file;
		private System.Windows.Forms.ToolStripMenuItem mainmenu_file_deleteall;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem mainmenu_file_openfile;
		private System.Windows.Forms.ToolStripMenuItem mainmenu_file_appendfile;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem mainmenu_file_save;
		private System.Windows.Forms.ToolStripMenuItem mainmenu_file_saveas;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem mainmenu_file_close;
		private System.Windows.Forms.ToolStripButton maintool_save;
		private AdvancedControl.BorderPanel panel_blocks;
		private AdvancedControl.BorderPanel panel_attributes;
		private System.Windows.Forms.TableLayoutPanel table_blockdata;
        private AdvancedControl.BorderPanel panel_properties;
        private AdvancedControl.BorderPanel borderPanel5;
        private System.Windows.Forms.ToolStrip toolToolboxItem;
        private System.Windows.Forms.ToolStripButton toolToolboxItem_add;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton toolToolboxItem_delete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripButton toolToolboxItem_copy;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripButton toolToolboxItem_paste;
        private System.Windows.Forms.ToolStripButton toolToolboxItem_export;
        private System.Windows.Forms.ToolStripButton toolToolboxItem_down;
        private System.Windows.Forms.ToolStripButton toolToolboxItem_up;
        private RefreshingListBox listToolbox;
        private System.Windows.Forms.PropertyGrid propertyAttributes;
        private System.Windows.Forms.ToolStrip toolProperties;
        private System.Windows.Forms.ToolStripButton toolProperties_add;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton toolProperties_delete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripButton toolProperties_copy;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripButton toolProperties_paste;
        private System.Windows.Forms.ToolStripButton toolProperties_down;
        private System.Windows.Forms.ToolStripButton toolProperties_up;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator24;
        private ScrollPropertyGrid propertyProperties;
		private System.Windows.Forms.ToolStrip toolCode;
		private System.Windows.Forms.ToolStripLabel toolStripLabel3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripButton toolCode_undo;
		private System.Windows.Forms.ToolStripButton toolCode_redo;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
		private FastColoredTextBoxNS.FastColoredTextBox editCode;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.ToolStripDropDownButton toolCode_addproperty;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.Timer timer_initialize;
        private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.ToolStripButton maintool_export;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mainmenu_edit;
        private System.Windows.Forms.ToolStripMenuItem mainmenu_edit_correctnames;
	}
}
