/*
 * Runs pkgmgr.exe to install a fixed list of IIS features, appending each command-line argument to
 * that call. It waits for the tool to finish and exits with its exit code.
 */
using System;
using System.Linq;
using System.Text;

namespace SolleRio
{
    class Program
    {
        static void Main(string[] args)
        {
            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            System.Diagnostics.ProcessStartInfo si = proc.StartInfo;
            si.FileName = "pkgmgr.exe";
            si.Arguments = "/iu:IIS-WebServerRole;IIS-WebServer;IIS-CommonHttpFeatures;IIS-StaticContent;IIS-DefaultDocument;IIS-HttpErrors;IIS-ApplicationDevelopment;IIS-ASPNET;";
            si.Arguments += "IIS-NetFxExtensibility;IIS-ISAPIExtensions;IIS-ISAPIFilter;IIS-Security;IIS-BasicAuthentication;IIS-RequestFiltering;IIS-WebServerManagementTools;";
            si.Arguments += "IIS-ManagementConsole;IIS-ManagementScriptingTools;IIS-ManagementService;IIS-IIS6ManagementCompatibility;IIS-Metabase";
            for( int ii = 0 ; ii < args.Length ; ii ++ )
            {
                string options = args[ii];
                if( options.Contains(" ") )
                {
                    // An argument with a space gets everything after its first colon quoted, so
                    // "/l:C:\my logs" becomes /l:"C:\my logs"; with no colon, or a colon at index
                    // 0, it passes unchanged.
                    int colonIndex = options.IndexOf(':');
                    if( colonIndex > 0 )
                    {
                        StringBuilder sb = new StringBuilder(options.Substring(0,colonIndex+1));
                        sb.Append("\"");
                        sb.Append(options.Substring(colonIndex+1));
                        sb.Append("\"");
                        options = sb.ToString();
                    }
                }
                // Two spaces separate each argument from the text before it.
                si.Arguments+="  ";
                si.Arguments += options;
            }
            if (proc.Start())
            {
                proc.WaitForExit();
                Environment.Exit(proc.ExitCode);
            }
            // Launch failure reports 32767 (Int16.MaxValue).
            Environment.Exit(Int16.MaxValue);
        }
    }
}
