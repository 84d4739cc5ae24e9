using System;
using System.Diagnostics;
using System.Reflection;
using System.Security;
using System.Security.Permissions;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries
{
	/// <summary>
	/// Encapsulate access to basic version information about the currently executing main program
	/// and the currently executing assembly.
	/// </summary>
	/// <remarks>
	/// The WTTV and WTL teams have struggled to come up with version numbers that satisfy independent
	/// requirements setpping from their shared architecture. The building of programs is done in a meta-language
	/// that permits arbitrary versions to be stamped upon the assemblies and main programs. This class
	/// provides support to arbitrarily stamped programs to access their version number and name.
	/// <para>
	/// The Assembly version, stored in the AssemblyInfo.cs file, is unique to each individual assembly,
	/// but for Dalsavik assemblies is normally <c>1.0.0.0</c>.
	/// </para>
	/// <para>
	/// The AssemblyFileInfo.ProductVersion comes from the wttvversion included in the AssemblyInfo.cs file
	/// and is useful for distinguishing which version of the wttv d/l file contained the assembly or main program.
	/// </para>
	/// <para>
	/// Old assemblies used Microsoft's 0.0.0.0 form for assemblies; we usually try to avoid that now, but we need
	/// to tolerate it if a customer stamps main programs that way.
	/// </para>
	/// <para>
	/// Given the computation of a main program's product version, we should take care that upgrades
	/// of the product continue to increase the monotonic value in product version. 
	/// </para>
	/// <para>
	/// The product name is currently informational only. It may be nice if it can be set based on the "WTTV Product" selected in the meta build facility, or else it may not be important.
	/// </para>
	/// <para>
	/// The Product version must be computable based on Wttv product meta subsitutions (only version) and the revision association with the file of the wttv download.
	/// </para>
	/// <para>
	/// This mechanism provides the possibility of accessing a programs version number, a unique 
	/// number per build and release that allows us to select the latest bits of programs. A 
	/// simple mechanism for AssemblyInfo.cs is for the WTTV Team to provide a mechanism to 
	/// provide a distinct number for each build.
	/// </para>
	/// <para>
	/// The version number will claim to be "0.0.0.0" if the program and assembly version numbers
	/// haven't been correctly set.
	/// </para>
	/// <para>
	/// The assembly version numbering is under L&D's control. A main program is responsible for pulling together
	/// itself, the assemblies it uses and various miscellaneous installables into a consistent package and assigning
	/// a version number to it.
	/// </para>
	/// <para>
	/// AssemblyFileVersionInfo is coupled closely to the Assembly and the Main
	/// program version number. AssemblyVersionInfo information is set when the program is
	/// built for each separate DLL and EXE, and the product version shows the build version of the entire process.
	/// </para>
	/// <para>
	/// The version information is collected in two places: the Source Version information for an assembly is
	/// stamped on the assembly as part of the build process. The product version information was ascertained
	/// at the last moment in the build process when the assembly and product identification files were stamped
	/// with version information derived from the BuildForge source, build type and build number.
	/// </para>
	/// </remarks>

	public class VersionInfo {
        /// <summary>
        /// The constructor is private because all members are static and no instance is meant to
        /// exist.
        /// </summary>
        private VersionInfo () {
        }

        /// <summary>
        /// Cached entry point type.
        /// </summary>

        private static System.Type mainType = null;
        /// <summary>
        /// The entry type is cached under LockObject. It stays null, and is looked up again on each
        /// call, when there is no managed entry assembly.
        /// </summary>
        private static System.Type AssemblyMainType {
            get {
                lock (LockObject) {

                    if (mainType == null) {
                        Assembly a = Assembly.GetEntryAssembly ();
                        if (a != null)
                            mainType = a.EntryPoint.ReflectedType;
                    }
                    return mainType;
                }
            }
        }
        /// <summary>
        /// Cached product version.
        /// </summary>

        private static System.Version productVersion = null;
        /// <summary>
        /// The version of the product that is currently running including produce build information (available only for installed products).
        /// </summary>
        /// <remarks>
        /// Once the value is calculated once, it is cached for future reference. If the version cannot be determined,
        /// 0.0.0.0 is returned.
        /// </remarks>
        public static System.Version ProductVersion {
            get {
                lock (LockObject) {
                    // Taking the lock again through AssemblyMainType is fine because Monitor locks
                    // are reentrant on the same thread.
                    if (productVersion == null && AssemblyMainType != null) {
                        // Get the product version from the AssemblyInformationalVersion Attribute, if available
                        object[] infoV = AssemblyMainType.Module.GetCustomAttributes (typeof (AssemblyInformationalVersionAttribute), false);
                        // The informational version wins over the file's product version. The
                        // Version constructor throws when the text is not in dotted numeric form.
                        try {
                            if (infoV != null && infoV.Length != 0)
                                productVersion = new System.Version (((AssemblyInformationalVersionAttribute)infoV[0]).InformationalVersion);
                            // The fallback runs only when no informational attribute was found. It
                            // trims the file version text because it is parsed strictly.
                            if (productVersion == null && AssemblyFileVersionInfo != null)
                                productVersion = new System.Version (AssemblyFileVersionInfo.ProductVersion.Trim ());
                        }
                        catch (ArgumentException) { }
                        catch (FormatException) { }
                        catch (OverflowException) { }
                    }
                }
                // If something went wrong produce 0.0.0.0, which is OK by Version syntax
                if (productVersion == null)
                    productVersion = new System.Version (0, 0, 0, 0);
                return productVersion;
            }
        }
        /// <summary>
        /// Cached product name.
        /// </summary>
        private static string productName = null;
        /// <summary>
        /// The name of the product currently running.
        /// </summary>
        /// <remarks>
        /// Once the value is calculated once, it is cached for future reference. If the version cannot be determined,
        /// an empty string is returned.
        /// </remarks>

        public static string ProductName {
            get {
                lock (LockObject) {
                    // A missing product attribute leaves the field null until the empty-string
                    // default below is cached.
                    if (productName == null) {
                        Assembly a = Assembly.GetEntryAssembly ();
                        if (a != null) {
                            object[] item = a.GetCustomAttributes (typeof (System.Reflection.AssemblyProductAttribute), false);
                            if (item != null && item.Length != 0)
                                productName = ((System.Reflection.AssemblyProductAttribute)(item[0])).Product;
                        }
                    }
                }
                // The fallback is assigned outside the lock, so two threads may both write
                // String.Empty. Both writes store the same value.
                if (productName == null)
                    productName = String.Empty;
                return productName;
            }
        }
        /// <summary>
        /// Cached file version info.
        /// </summary>
        private static FileVersionInfo fileVersionInfo = null;
        /// <summary>
        /// The FileVersionInfo based on the name of the MAIN module of this process.
        /// </summary>
        /// <remarks>
        /// Once the value is calculated once, it is cached for future reference. If the version cannot be determined,
        /// a null value may be returned. If it succeeds, the FileVersionInfo for the main module of the process (usually the
        /// module containing the entry point of the main program) is returned.
        /// </remarks>

        public static FileVersionInfo AssemblyFileVersionInfo {
            get {
                lock (LockObject) {
                    if (fileVersionInfo == null && AssemblyMainType != null) {
                        // The assert gives read and path-discovery rights to all files, but only
                        // for the single GetVersionInfo call; the finally block always reverts it.
                        FileIOPermission permission = new FileIOPermission (PermissionState.None);
                        permission.AllFiles = FileIOPermissionAccess.Read | FileIOPermissionAccess.PathDiscovery;
                        permission.Assert ();
                        // This dereferences AssemblyMainType, which the check above ensures is set.
                        try { fileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo (AssemblyMainType.Module.FullyQualifiedName); }
                        finally { CodeAccessPermission.RevertAssert (); }
						// The second lookup goes through the assembly code base, turned into a Uri
						// string, when the module path gives no result.
						if (fileVersionInfo == null) {
							// This resolution using the assembly name is to work around a problem on Vista where
							// all assemblies in HKEY_CURRENT_USER don't show up as being loaded one of which is
							// our interop reference to MSXML6. This reference was probably generated by a tlb file vs the msxml6.odl generation.
							Uri uri = new Uri (AssemblyMainType.Assembly.GetName ().EscapedCodeBase);
							fileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo (uri.ToString ());
						}
					}
				}
				return fileVersionInfo;
			}
		}
		/// <summary>
		/// Get the Informational version of the assembly with a given name.
		/// </summary>
		/// <param name="assemblyName">The name of the assembly to resolve</param>
		/// <returns>A string containing the Informational Version</returns>
        public static string AssemblyInformationVersion([Invariant] string assemblyName) {
			// Any failure results in null: a load error, a missing attribute (attr is then null)
			// or an attribute without arguments.
			try {
				// Determine the AssemblyInformationalVersionAttribute string that was built in if it has been as we need to determine the Version
				// Get AssemblyInformationalVersionAttribute
				System.Reflection.Assembly assembly = System.Reflection.Assembly.ReflectionOnlyLoad(assemblyName);

				System.Collections.Generic.IList<CustomAttributeData> attrs = CustomAttributeData.GetCustomAttributes(assembly);
				// The attribute is matched by its simple type name because reflection-only
				// attribute types cannot be compared against loaded types.
				CustomAttributeData attr = System.Linq.Enumerable.FirstOrDefault(
					System.Linq.Enumerable.Where(attrs, x => x.AttributeType.Name == "AssemblyInformationalVersionAttribute")
				);
				CustomAttributeTypedArgument attrArg = attr.ConstructorArguments[0];
				return attrArg.Value.ToString();

			}
			catch {
				return null;
			}
		}

		/// <summary>
		/// This single lock guards all four cached fields.
		/// </summary>
		private static object LockObject = new object ();
	}
}
