/*
 * Holds the shared program state for the block editor. Initialize applies the culture, derives the
 * settings file name and creates the settings and data objects. ShowForm opens a single editor
 * window and re-raises its change notifications as MyBlocksChanged, carrying the blocks file path.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Threading;

namespace EditMyBlocks
{
    public class ClassMain
    {
        public event EventHandler<string> MyBlocksChanged;

        public CultureInfo CurrentCulture = null;
        public string FileSetting = "";
        public ClassSetting cSetting = null;
        public ClassData cData = null;
        public FormEditMyBlocks fEditMyBlocks = null;
        public string FileMyBlocks = "";
        public string BackupPath = "";
        
        public void Initialize(string pathSetting, string language, string fileMyBlocks)
        {
            LoadLanguage(language);
            Application.EnableVisualStyles();

            FileMyBlocks = fileMyBlocks;
            // The settings file sits in pathSetting and is named after the blocks file, so "cfg"
            // and "data/Blocks.json" give "cfg/Blocks.ini".
            FileSetting = Path.Combine(pathSetting, Path.GetFileNameWithoutExtension(fileMyBlocks) + ".ini");
            cSetting = new ClassSetting
            {
                Program = this
            };
            cSetting.LoadSetting();
            cData = new ClassData
            {
                Program = this
            };
        }

        private void LoadLanguage(string language)
        {
            try
            {
                // An unknown or null culture name throws, and the catch keeps the thread's current
                // culture, so CurrentCulture is not left null.
                CurrentCulture = new CultureInfo(language);
                Thread.CurrentThread.CurrentCulture = CurrentCulture;
                Thread.CurrentThread.CurrentUICulture = CurrentCulture;
            }
            catch
            {
                CurrentCulture = Thread.CurrentThread.CurrentCulture;
            }
        }


        public void ShowForm()
        {
            // A closed form is disposed, so a new one is built. The handler is attached only when
            // the form is created, so reopening never subscribes twice.
            if ((fEditMyBlocks == null) || (fEditMyBlocks.IsDisposed))
            {
                fEditMyBlocks = new FormEditMyBlocks(this);
                fEditMyBlocks.MyBlocksChanged += FEditMyBlocks_MyBlocksChanged;
            }
            fEditMyBlocks.Show();
            fEditMyBlocks.Activate();
        }

        private void FEditMyBlocks_MyBlocksChanged(object sender, EventArgs e)
        {
            MyBlocksChanged?.Invoke(this, FileMyBlocks);
        }
    }
}
