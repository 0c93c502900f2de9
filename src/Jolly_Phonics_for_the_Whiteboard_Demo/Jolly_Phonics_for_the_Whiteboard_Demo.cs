/*
 * Starts a program from a "Files" folder relative to the working directory, then ends this
 * launcher. Main runs only the demo launcher. Both Setup methods take the same steps: check that
 * the folder exists, start the executable whose path joins folder and file name, and exit with
 * code 0. If the start fails or the folder is missing, they show a warning box first.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

public class Jolly_Phonics_for_the_Whiteboard_Demo
{
    public static void Main()
    {
        SetupJPWBDemo jpwb = new SetupJPWBDemo();
        jpwb.Setup();
    }
}

public class SetupJMP
{
    /// <summary>
    /// The launch path is built by plain concatenation, so exeName must begin with a separator. The
    /// messages use displayedExeName instead.
    /// </summary>
    public void Setup()
    {

        string fileLocation = "Files";
        string exeName = @"\\Jolly Phonics for the Whiteboard Setup.exe";
        string displayedExeName = @"\Jolly Phonics for the Whiteboard Setup.exe";

        if (Directory.Exists(fileLocation))
        {
            try
            {
                // Any exception thrown by Process.Start, such as for a missing file, goes to the
                // catch below rather than ending the process unseen.
                Process.Start(fileLocation + exeName);
                Environment.Exit(0);
            }
            catch (Exception)
            {
                if (MessageBox.Show("Unable to launch Setup. A file or folder may have been moved or is missing. " + fileLocation + displayedExeName,
                    "Error launching Setup!", MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    Environment.Exit(0);
                }
            }
        }
        else if (MessageBox.Show("The Files folder has been moved or is missing! " + fileLocation + displayedExeName, "Error launching Setup!", MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
        {
                Environment.Exit(0);
        }
    }
}

public class SetupJPWBDemo
{
    public void Setup()
    {

        string fileLocation = "Files";
        string exeName = @"\\Jolly Phonics for the Whiteboard Demo.exe";
        string displayedExeName = @"\Jolly Phonics for the Whiteboard Demo.exe";

        // The path is relative, so this check depends on the directory the launcher was started
        // from, not on where its executable lives.
        if (Directory.Exists(fileLocation))
        {
            try
            {
                Process.Start(fileLocation + exeName);
                // The launcher exits straight after the start and does not wait for the started
                // program.
                Environment.Exit(0);
            }
            catch (Exception)
            {
                if (MessageBox.Show("Unable to launch Demo. A file or folder may have been moved or is missing. " + fileLocation + displayedExeName,
                    "Error launching Demo!", MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    Environment.Exit(0);
                }
            }
        }
        else if (MessageBox.Show("The Files folder has been moved or is missing! " + fileLocation + displayedExeName, "Error launching Setup!", MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
        {
            Environment.Exit(0);
        }
    }
}
