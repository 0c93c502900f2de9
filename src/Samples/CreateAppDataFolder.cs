/*
 * Creates a shared folder under the machine's ProgramData directory, grants Everyone full control
 * of it, and prints its path. Every failure prints an error and exits with code 0, the same as
 * success, so callers must read the output to tell them apart.
 */
using System;
using System.IO;
using System.Security.Principal;
using System.Security.AccessControl;

public class CreateAppDataFolder
{
	private static void Main()
    {
        // The trailing backslash lets a caller append a file name directly to the printed path.
        string appDataPath = Environment.ExpandEnvironmentVariables ("%PROGRAMDATA%") + "\\Example Tutoring Co\\";
        if (!Directory.Exists (appDataPath)) {

            try
            {
                Directory.CreateDirectory(appDataPath);
            }
            catch (Exception)
            {
                Console.Write ("Error: Could not create application data directory. Please ensure you are an admin user and try again.");
	            Environment.Exit(0);
            }
        }

        try
        {
            DirectoryInfo dInfo = new DirectoryInfo(appDataPath);
            DirectorySecurity dSecurity = dInfo.GetAccessControl();
            // WorldSid is Everyone; the inherit flags pass the rule to files and subfolders, and
            // NoPropagateInherit stops it at direct children.
            dSecurity.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), FileSystemRights.FullControl,
	                                                InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit,
		                                         PropagationFlags.NoPropagateInherit,
		                                         AccessControlType.Allow));
            // The rule added above only takes effect once the modified security is written back
            // here.
            dInfo.SetAccessControl(dSecurity);
        }
        catch (Exception)
        {
            Console.Write ("Error: Could not set folder permissions for application data directory. Please ensure you are an admin user and try again.");
	        Environment.Exit(0);
        }

	    // Printed without a newline, so the output is exactly the path.
	    Console.Write (appDataPath);
	    Environment.Exit(0);
    }
}
