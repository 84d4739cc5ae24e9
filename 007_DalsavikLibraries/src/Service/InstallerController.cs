/*
 * Installs or uninstalls a service by building an installutil-style argument list and passing it
 * to ManagedInstallerClass.InstallHelper. Both paths add a ServiceName switch only for a
 * SettableNameServiceDescriptor, point the installer at a fresh log file in the temp folder named
 * after the service, and end with the executable name. Install also turns each public field marked
 * ServiceDescriptor.Parameter into a /Name=value switch. On failure, the log text is attached to
 * the exception as context if it can be read, and the exception is then rethrown.
 */
using System;
using System.Collections.Generic;
using System.Configuration.Install;
using System.IO;
using System.Reflection;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Service
{
    public static class InstallerController
    {
        /// <summary>
        /// Returns the path for the installer's log file, deleting any existing file there.
        /// </summary>
        /// <param name="name">Used to make the filename</param>
        private static string CreateLogFile(string name)
        {
            // For a service named Foo, this gives InstallFoo.log under the temp path.
            string logPath = Path.Combine(Path.GetTempPath(), Strings.IFormat("Install{0}.log", name));

            // Ensure we can create a new one.
            if (File.Exists(logPath)) {
                // Removing an old log means that, after a failure, the text read back belongs to
                // this run alone.
                File.Delete(logPath);
            }

            return logPath;
        }

        /// <summary>
        /// Create a command line to invoke the ManagedInstallerClass proxy for installutil.exe.
        /// </summary>
        public static void Install(ServiceDescriptor descriptor)
        {
            List<string> args = new List<string>();
            if (descriptor is SettableNameServiceDescriptor) {
                args.Add(Strings.IFormat("/{0}={1}", "ServiceName", descriptor.ServiceName));
            }

            // GetFields with no flags returns public fields, inherited ones included. A null value
            // is skipped, and a non-string value throws before anything is installed.
            foreach (FieldInfo field in descriptor.GetType().GetFields()) {
                if (field.GetCustomAttributes(typeof(ServiceDescriptor.Parameter), true).Length > 0) {
                    object value = field.GetValue(descriptor);
                    if (value != null) {
                        if (!(value is string)) {
                            throw new NotImplementedException(GeneralKeyBuilder.I("Only string values for service parameters are currently supported"));
                        }
                        // The field name is used as it stands, so a field Account with value x
                        // becomes /Account=x.
                        args.Add(Strings.IFormat("/{0}={1}", field.Name, (string)value));
                    }
                }
            }

            string logFile = InstallerController.CreateLogFile(descriptor.ServiceName);
            args.Add(Strings.IFormat("/logfile={0}", logFile));
            // The executable name goes last, after all switches.
            args.Add(descriptor.ServiceExecutableName);
            try {
                ManagedInstallerClass.InstallHelper(args.ToArray());
            }
            catch (System.Exception e) {
                // Reading the log is best effort: any error while reading it is swallowed, so the
                // installer's own exception is what propagates.
                string logContent = null;
                try {
                    using (TextReader reader = File.OpenText(logFile)) {
                        logContent = reader.ReadToEnd();
                    }
                }
                catch (System.Exception) {
                }
                if (logContent != null) {
                    Exception.AddContext(e, new MessageExceptionContext(GeneralKeyBuilder.T(logContent)));
                }
                // A bare throw rethrows e with its original stack trace, now carrying the log
                // context.
                throw;
            }
        }

        /// <summary>
        /// Create a command line to invoke the ManagedInstallerClass proxy for installutil.exe.
        /// </summary>
        public static void Uninstall(ServiceDescriptor descriptor)
        {
            List<string> args = new List<string>();
            // The /u switch makes InstallHelper uninstall; unlike Install, this path passes no
            // parameter fields.
            args.Add(GeneralKeyBuilder.I("/u"));
            if (descriptor is SettableNameServiceDescriptor) {
                args.Add(Strings.IFormat("/{0}={1}", "ServiceName", descriptor.ServiceName));
            }

            // Same log handling as Install, so an uninstall log replaces any earlier install log
            // for the same service name.
            string logFile = InstallerController.CreateLogFile(descriptor.ServiceName);
            args.Add(Strings.IFormat("/logfile={0}", logFile));
            args.Add(descriptor.ServiceExecutableName);
            try {
                ManagedInstallerClass.InstallHelper(args.ToArray());
            }
            catch (System.Exception e) {
                string logContent = null;
                try {
                    using (TextReader reader = File.OpenText(logFile)) {
                        logContent = reader.ReadToEnd();
                    }
                }
                catch (System.Exception) {
                }
                if (logContent != null) {
                    Exception.AddContext(e, new MessageExceptionContext(GeneralKeyBuilder.T(logContent)));
                }
                throw;
            }
        }
    }
}
