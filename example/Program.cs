using System;
using System.Windows.Forms;
using EditMyBlocks;

namespace Example
{
    /// <summary>
    /// Starts the editor as the designer program does: Example.exe settings-folder language blocks-file.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            ClassMain main = new ClassMain();
            main.Initialize(args[0], args[1], args[2]);
            main.MyBlocksChanged += (sender, file) => Console.WriteLine(file);
            main.ShowForm();
            Application.Run(main.fEditMyBlocks);
        }
    }
}
