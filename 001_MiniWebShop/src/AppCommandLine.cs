/*
 * The command-line arguments the program accepts. firmenkundenzugang and firmenkundenkennwort
 * open the request form for a company sub-account (company login and password); a
 * firmenkundenzugang given twice (user name, then activation key) opens the activation form.
 * isRestartedApp marks the restart from that form, which goes to the login.
 */
using System.Collections.Generic;
using Galtania.Framework.CommandLine;

namespace MiniWebShopNetCore
{
    public static class AppCommandLine
    {
        public static List<CommandLineArgumentSpecification> AllowedArguments { get; } = new List<CommandLineArgumentSpecification>()
        {
            new CommandLineArgumentSpecification("firmenkundenzugang", "Firmenkunden-Zugang (Firmen-Login bzw. Benutzer und Aktivierungsschlüssel)", "NAME"),
            new CommandLineArgumentSpecification("firmenkundenkennwort", "Kennwort des Firmenkunden-Zugangs", "KENNWORT"),
            new CommandLineArgumentSpecification("isRestartedApp", "Neustart aus dem Firmenkunden-Formular, zeigt die Anmeldung")
        };
    }
}
