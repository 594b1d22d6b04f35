/*
 * Hands articles of a grid over to the A3000 installed on this machine: to its Artikeltaxe, or to
 * its Statistik together with the statistic fields of the visible columns. The installation is
 * found through A3000Registry; the hand-off itself goes through the A3000 program interface.
 * Failures throw with a message meant for the user.
 */
using System;
using System.Collections.Generic;
using A3000.Interop;
using Galtania.Framework.Registry;

namespace Galtania.Framework.Windows.IO
{
    public sealed class A3000Automation
    {
        private static A3000Automation _Instance;

        private A3000Automation()
        {
        }

        public static A3000Automation Instance => _Instance ??= new A3000Automation();

        public bool IsA3000Running => A3000Registry.Instance.InstallPath != null && A3000Program.IsRunning();

        public void PassPZNsToArtikeltaxe(List<int> pzns)
        {
            A3000Program.Send(GetInstallPath(pzns), A3000Program.Artikeltaxe, pzns, null);
        }

        public void PassPZNsToStatistik(List<int> pzns, HashSet<int> fieldIds)
        {
            A3000Program.Send(GetInstallPath(pzns), A3000Program.Statistik, pzns, fieldIds);
        }

        private static string GetInstallPath(List<int> pzns)
        {
            if (pzns.Count == 0)
                throw new InvalidOperationException("Es sind keine Artikel ausgewählt.");

            return A3000Registry.Instance.InstallPath ?? throw new InvalidOperationException("A3000 ist auf diesem Rechner nicht installiert.");
        }
    }
}
