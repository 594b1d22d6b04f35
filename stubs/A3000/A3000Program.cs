// Stand-in for the automation interface of the A3000 program (another program, not part of this
// project). How A3000 is found and how PZNs are handed to it is not known here, so this stand-in
// looks for a running process named "A3000" and starts the program's executable once more with a
// command line (e.g. "/Artikeltaxe 1234567,2345678"), which a single-instance program passes on to
// its running instance. Compiled into Galtania.Framework.WPFNetCore.Extensions.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace A3000.Interop
{
    internal static class A3000Program
    {
        public const string ExecutableName = "A3000.exe";
        public const string Artikeltaxe = "Artikeltaxe";
        public const string Statistik = "Statistik";

        public static bool IsRunning()
        {
            return Process.GetProcessesByName(Path.GetFileNameWithoutExtension(ExecutableName)).Length > 0;
        }

        /// <summary>Hands the PZNs (and the statistic fields, if any) to the running A3000.</summary>
        public static void Send(string installPath, string command, IEnumerable<int> pzns, IEnumerable<int> fieldIds)
        {
            if (!IsRunning())
                throw new InvalidOperationException("A3000 ist nicht gestartet.");

            string arguments = "/" + command + " " + string.Join(",", pzns);
            if (fieldIds != null && fieldIds.Any())
                arguments += " /Felder " + string.Join(",", fieldIds);
            Process.Start(new ProcessStartInfo(Path.Combine(installPath, ExecutableName), arguments) { UseShellExecute = false });
        }
    }
}
