// Stand-in for MainHelpers.Paths from the designer program that hosts the editor, which can't be
// had. PathDesigner is the host's folder, against which a block's relative image path resolves;
// here it is the folder of the program that loaded the editor.
using System;

namespace MainHelpers
{
    public static class Paths
    {
        public static string PathDesigner => AppDomain.CurrentDomain.BaseDirectory;
    }
}
