/*
 * Provides a modal property-grid editor for a block's image string: EditValue hands the current
 * string to FormBlockImage and returns the form's value only when the dialog ends with OK.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;

namespace EditMyBlocks
{
    public class BlockImageEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService svc = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            string text = value as string;

            // Without the editor service or a string value no dialog is shown, and a non-string
            // value comes back as null because of the as-cast.
            if(svc != null && text != null)
            {
                using(FormBlockImage frm = new FormBlockImage())
                {
                    frm.Value = text;
                    if(svc.ShowDialog(frm) == DialogResult.OK)
                    {
                        text = frm.Value;
                    }
                }
            }
            return text;
        }
    }
}
