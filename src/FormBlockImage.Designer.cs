using System.Windows.Forms;

namespace EditMyBlocks
{
    partial class FormBlockImage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBlockImage));
            maintable = new System.Windows.Forms.TableLayoutPanel();
            panel1 = new System.Windows.Forms.Panel();
            but_loadimage = new System.Windows.Forms.Button();
            panel2 = new System.Windows.Forms.Panel();
            pictureBox = new System.Windows.Forms.PictureBox();
            panel3 = new System.Windows.Forms.Panel();
            but_cancel = new System.Windows.Forms.Button();
            but_ok = new System.Windows.Forms.Button();
            openFileDialog = new System.Windows.Forms.OpenFileDialog();
            maintable.SuspendLayout();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox).BeginInit();
            panel3.SuspendLayout();
            SuspendLayout();
            // 
            // maintable
            // 
            resources.ApplyResources(maintable, "maintable");
            maintable.Controls.Add(panel1, 0, 0);
            maintable.Controls.Add(panel2, 0, 1);
            maintable.Controls.Add(panel3, 0, 2);
            maintable.Name = "maintable";
            // 
            // panel1
            // 
            panel1.Controls.Add(but_loadimage);
            resources.ApplyResources(panel1, "panel1");
            panel1.Name = "panel1";
            // 
            // but_loadimage
            // 
            resources.ApplyResources(but_loadimage, "but_loadimage");
            but_loadimage.Name = "but_loadimage";
            but_loadimage.UseVisualStyleBackColor = true;
            but_loadimage.Click += but_loadimage_Click;
            // 
            // panel2
            // 
            panel2.Controls.Add(pictureBox);
            resources.ApplyResources(panel2, "panel2");
            panel2.Name = "panel2";
            // 
            // pictureBox
            // 
            resources.ApplyResources(pictureBox, "pictureBox");
            pictureBox.Name = "pictureBox";
            pictureBox.TabStop = false;
            // 
            // panel3
            // 
            panel3.Controls.Add(but_cancel);
            panel3.Controls.Add(but_ok);
            resources.ApplyResources(panel3, "panel3");
            panel3.Name = "panel3";
            // 
            // but_cancel
            // 
            but_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(but_cancel, "but_cancel");
            but_cancel.Name = "but_cancel";
            but_cancel.UseVisualStyleBackColor = true;
            // 
            // but_ok
            // 
            but_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(but_ok, "but_ok");
            but_ok.Name = "but_ok";
            but_ok.UseVisualStyleBackColor = true;
            // 
            // FormBlockImage
            // 
            AcceptButton = but_ok;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = but_cancel;
            Controls.Add(maintable);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormBlockImage";
            Load += FormBlockImage_Load;
            maintable.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBox).EndInit();
            panel3.ResumeLayout(false);
            ResumeLayout(false);

        }

        private TableLayoutPanel maintable;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private PictureBox pictureBox;
        private Button but_loadimage;
        private Button but_cancel;
        private Button but_ok;
        private OpenFileDialog openFileDialog;
    }
}
