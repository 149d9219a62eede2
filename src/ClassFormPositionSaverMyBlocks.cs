/*
 * Restores and stores the window state of a FormEditMyBlocks through the settings object reached
 * as form.Program.cSetting. It uses keys built as "Form_" + form name + "_Location", "_Size" and
 * "_Maximized". The constructor hooks the form's Load and FormClosed events, so stored values are
 * applied before the form first shows and are written back when it closes. Save ends with
 * SaveSetting, which persists the values just set.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EditMyBlocks
{
    internal class ClassFormPositionSaverMyBlocks
    {
        private FormEditMyBlocks ThisForm = null;

        public ClassFormPositionSaverMyBlocks(FormEditMyBlocks form)
        {
            ThisForm = form;
            ThisForm.Load += ThisForm_Load;
            ThisForm.FormClosed += ThisForm_FormClosed;
        }

        private void ThisForm_Load(object sender, System.EventArgs e)
        {
            Load();
        }

        private void ThisForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Save();
        }

        internal void Load()
        {
            bool max = ThisForm.Program.cSetting.GetBoolean("Form_" + ThisForm.Name + "_Maximized");
            if (max)
            {
                ThisForm.WindowState = FormWindowState.Maximized;
            }
            else
            {
                Size siz = ThisForm.Program.cSetting.GetSize("Form_" + ThisForm.Name + "_Size");
                // An empty stored size keeps the form's current, designer-set size.
                if (siz.IsEmpty)
                {
                    siz = ThisForm.Size;
                }
                ThisForm.Size = siz;

                Point p = ThisForm.Program.cSetting.GetPoint("Form_" + ThisForm.Name + "_Location");
                // A missing or negative position is replaced by one centred on the primary
                // screen's working area. That position is written to the settings and then read
                // back like any stored value. For example, a 1920x1040 working area and an 800x600
                // form give (560, 220). A window stored on a monitor left of or above the primary
                // one also has a negative coordinate, so it is recentred.
                if ((p.IsEmpty) || (p.X < 0) || (p.Y < 0))
                {
                    Point c = new Point();
                    c.X = (Screen.PrimaryScreen.WorkingArea.Width / 2) - (ThisForm.Width / 2);
                    c.Y = (Screen.PrimaryScreen.WorkingArea.Height / 2) - (ThisForm.Height / 2);

                    ThisForm.Program.cSetting.SetPoint("Form_" + ThisForm.Name + "_Location", c);
                }
                ThisForm.Location = ThisForm.Program.cSetting.GetPoint("Form_" + ThisForm.Name + "_Location");
            }
        }

        internal void Save()
        {
            // A minimized window keeps its restored bounds, not those of its minimized frame.
            Rectangle bounds = ThisForm.WindowState == FormWindowState.Minimized ? ThisForm.RestoreBounds : ThisForm.Bounds;
            ThisForm.Program.cSetting.SetPoint("Form_" + ThisForm.Name + "_Location", bounds.Location);
            ThisForm.Program.cSetting.SetSize("Form_" + ThisForm.Name + "_Size", bounds.Size);
            ThisForm.Program.cSetting.SetBoolean("Form_" + ThisForm.Name + "_Maximized", ThisForm.WindowState == FormWindowState.Maximized);
            ThisForm.Program.cSetting.SaveSetting();
        }
    }
}
