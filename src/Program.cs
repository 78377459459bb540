/*
 * Starts the editor: turns on visual styles, then runs the Main form until it closes.
 */
using System;
using System.Windows.Forms;

namespace SC2WW_Script_Editor
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new Main());
        }
    }
}
