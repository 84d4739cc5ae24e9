using System;
using System.Globalization;
using System.Security.Principal;

using Dalsavik.Libraries.Diagnostics;
using Dalsavik.Libraries.Settings;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries {
	/// <summary>
	/// A convenience base class for implementing a "complete" management of
	/// an application. The main reason to use this class is that it provides
	/// access to global services such as MsgBox() while also allowing chaining
	/// across the Application "boundary" in order to construct a specialized
	/// application type with extensions, replacement services etc. Though applications
	/// are not instances of Extendable, they benefit in the same way from the
	/// less constrained interface arrangement so we use GroupedInterface.<br/>
	/// </summary>
	/// <example><code>class MyApp: Application {
	///		public override void SetupApplication() {
	///			base.SetupApplication();
	///		}
	///	} Application.Run();</code></example>
	public abstract class Application : GroupedInterface<IApplicationInterfaceGroup>, IApplicationExecution {
		/// <summary>
		/// This is the default store: a single static slot shared by every thread in the process.
		/// </summary>
		private class PerProcessApplicationInstanceStore : IApplicationInstanceStore {
			static Application instance;
			public Application Instance { get { return instance; } set { instance = value; } }
		}
		static IApplicationInstanceStore InstanceStore;
		/// <summary>
		/// The static constructor selects per-process storage before any Instance access, so
		/// Instance reads as null rather than failing until an application object is set.
		/// </summary>
		static Application() {
			InstanceStore = new PerProcessApplicationInstanceStore();
		}

		/// <summary>
		/// Helper to see whether the application's perceived user has the given group membership.
		/// </summary>
		/// <param name="name">BUILTIN or local machine group name.</param>
		/// <returns></returns>
		public static bool LoggedInUserActsAs([Invariant] string name) {
			// Either test is enough to match, so passing a plain user name as well as a group name
			// will succeed. Before Instance is set, the check falls back to the current Windows
			// identity.
			return InstanceSecurityPrincipal.IsInRole(name) || InstanceSecurityPrincipal.Identity.Name == name;
		}
		/// <summary>
		/// Helper to see whether the logged-in user is executing as the specified role.
		/// </summary>
		/// <param name="role">Role defined in .NET</param>
		/// <returns></returns>
		public static bool LoggedInUserActsAs(System.Security.Principal.WindowsBuiltInRole role) {
			// The cast throws InvalidCastException when the principal is not a WindowsPrincipal,
			// for example when a FixedUserInformationOverride supplies another IPrincipal.
			return ((System.Security.Principal.WindowsPrincipal)InstanceSecurityPrincipal).IsInRole(role);
		}
		/// <summary>
		/// Sets the current service manager (for Instance) to be the current thread.
		/// This can only be done before the thread is running (obviously). Therefore
		/// it cannot be done before (or within) Instance.SetupActivePresentation();
		/// </summary>
		public static void SetPerThreadApplicationInstance() {
			// Replacing the store drops any application object held by the previous store, so
			// Instance reads null afterwards until SetApplicationObject is called again.
			InstanceStore = new PerThreadApplicationInstanceStore();
		}

		public static void SetCustomApplicationInstance(IApplicationInstanceStore store) {
			// A null store makes every later Instance access throw NullReferenceException.
			InstanceStore = store;
		}
		public interface IApplicationInstanceStore {
			Application Instance { get; set; }
		}

		class PerThreadApplicationInstanceStore : IApplicationInstanceStore {
			/// <summary>
			/// Because the field is ThreadStatic, each thread sees its own application, and a
			/// thread that never set one sees null.
			/// </summary>
			[ThreadStatic] static Application instance;
			public Application Instance { get { return instance; } set { instance = value; } }
		}
		/// <summary>
		/// The reference to the process' Application. This code doesn't allow
		/// you to "create two applications" -- Instance is typically used to
		/// gain access to the running Application even more than it is used
		/// to access application services (which are sometimes required
		/// during object initialization). Use of Instance may be eliminated in
		/// the future if all application objects can and are configured through
		/// a constructor argument...
		/// </summary>
		public static Application Instance {
			get {
				return InstanceStore.Instance;
			}
		}
		/// <summary>
		/// Use the derived instance creation syntax to create an Application.
		/// </summary>
		public static void SetApplicationObject(Application obj) {
			InstanceStore.Instance = obj;
		}

		///<summary>
		///Translator that is used for the Format property of Dalsavik.Libraries.Expression objects.
		///</summary>
		///<remarks>
		///This gets compiled into the Expression's Format, based on the Format culture settings for the application at the time the Expression's Generate() method is called.
		///This is currently set to <link Translator, KB.RegisteredTranslators>RegisteredTranslators</link>,
		///Derived applications can override this member to provide their previous behaviour of associating <link TranlationRegistrar, KB>KB</link> with their own <link KeyGroup, KeyGroup>KeyGroup</link>s.
		///</remarks>
		public ITranslator Translator = Translation.KB.RegisteredTranslators;

		/// <summary>
		/// Implement this to set up your ApplicationInterfaceGroup consisting of ALL services
		/// by using methods like RegisterService from IApplicationExecution which simply registers the most
		/// basic of services. THEN: You are encouraged to overload this method primarily in
		/// order to make calls to things like Interface.RegisterService or Interface.MergeGroup
		/// which add specialized capabilities for execution versus external communication.
		/// NOTE: Do not make the mistake of needing Instance during the this method, or in methods it calls (such as derived example's use of Q_() appearing at the start of IApplicationInterfaceGroup.SetupApplicationExecution().
		///	That historical call made it necessary to overload <see cref="SetApplicationObject"/> so as to provide an interim Application instance, because of that erroneous call.
		/// </summary>
		public Application() {
			// Only the first application constructed becomes Instance; later constructions leave
			// the existing Instance in place until it is replaced explicitly.
			if (Instance == null)
				SetApplicationObject(this);

			// This registers before CreateUIFactory runs, so the factory code can already resolve
			// IApplicationExecution.
			RegisterService<IApplicationExecution>(this);

			// Set up the basic factory thing so that the application objects below (UserInterface?) can use Create.Do<...>
			// Derived classes must implement this to call Create.CreateClassFactory(new <UIFactory>())
			CreateUIFactory();
		}
		public bool OnlyOneUIExists {
			get {
				// This property always returns true.
				return true;
			}
		}
		protected abstract void CreateUIFactory();

		#region InterfaceGroup<IApplicationExecution> Interface

		/// <summary>
		/// By default <see cref="Application"/> only invokes Instance.SetupApplicationExecution() which calls standard hooks to add services well suited to the attached receiver.
		/// A derived class will ususally perform Instance.GetInterface{SetupApplicationExecution} to allow other interface-groups to be configured,
		///	followed by usage of interfaces that are available immediately after SetupApplicationExecution (such as results of ChainUpInternalProcessings()).
		///	When SetupApplicationExection completes it will have added a number of services that can be used to exchange information with various entities and perform external operations, either to capture said exchange, monitor activity locally, save/load configuration etc.
		/// </summary>
		public virtual void SetupApplication() {
			// This goes through Instance rather than this, so on an object that is not the current
			// Instance it configures the current application instead.
			Instance.GetInterface<IApplicationExecution>().SetupApplicationExecution();
		}

		public virtual void TeardownApplication(Application nextApplication) {
			Instance.GetInterface<IApplicationExecution>().TeardownApplicationExecution(nextApplication);
		}
		/// <summary>
		/// Supply the delegate you want to use to actually run the Application. It will be used by <see cref="Run"/>
		/// to execute the ApplicationIG.GetRunApplicationDelegate.Invoke() function. You will typically use
		/// it to connect up a notification function that runs in the context of the main user-interface
		/// thread (and eventually the entire application). Consider this deprecated in favour of using Run.
		/// </summary>
		public virtual RunApplicationDelegate GetRunApplicationDelegate {
			get {
				// The base class offers no run delegate, so Run fails with NotSupportedException
				// unless a derived class overrides this property.
				throw new NotSupportedException();
			}
		}
		public void SetupApplicationExecution() {
		}

		public void TeardownApplicationExecution(Application nextApplication) {
		}

		#endregion

		#region RunApplicationIG Interface

		/// <summary>
		/// Run the application. Loops through each new application in each of the apps. For actual usage of multiple applications (when required), see <see cref="Dalsavik.Libraries.XAF.SchemaExplorerMenuBarUserInterface">SchemaExplorerMenuBarUserInterface</see> for two active applications running, with the one active in UI thread about to obtain a new presentation.
		/// </summary>
		/// <returns>true if application completed successfully, false otherwise</returns>
		/// <remarks>Deprecated. There should no longer be a general need to call this. Any code that populates the main menu and wants that result to take effect must call Application.Instance.UserInterface.WriteMenu(), and code that wants to create new application presentations() or change the set of active applications needs to more specific interfaces such as Application.UserInterface.AdditionalActions.Add new MenuItem ActionAction("Replace current application with another", AnotherApp.SetupApplication, AnotherApp.TeardownApplication) and it by its notification respond something like Application.ReplaceActiveApplication(new AnotherApp())...</remarks>
		public static bool Run() {
			bool result = true;
			// Each pass sets up and runs Instance, then makes the returned application the new
			// Instance. The loop ends when a run returns null.
			do {
				Application last = null;
				try {
					Instance.SetupApplication();
					RunApplicationDelegate appl = Instance.GetInterface<IApplicationExecution>().GetRunApplicationDelegate;
					// If setup or the run delegate throws, last stays null, so the error is shown,
					// teardown happens, and Instance becomes null, which ends the loop.
					last = appl();
				} catch (Exception e) {
					Instance.DisplayError(e);
					result = false;
				}
				// Teardown runs on the old Instance before the switch, whether the run succeeded
				// or failed.
				Instance.TeardownApplication(last);
				// A single failure makes the overall result false even if later applications in
				// the chain complete.
				SetApplicationObject(last);
			} while (Instance != null);
			return result;
		}

		/// <summary>
		/// The default initiation for a new application object. Derived applications may implement a member such as
		/// void SetupAppNameAppName(AnotherApp nextAppObject) {ReplaceActiveApplication(nextAppObject);} or similar if they want to
		/// communicate such a request for an application to the active main UI.
		/// </summary>
		/// <param name="nextApp">The next appplication that will be activated</param>
		public static void ReplaceActiveApplication(Application nextApp) {
			// The order matters here: the old application is torn down while it is still Instance,
			// then the new one is installed and set up. A null nextApp makes the setup call throw.
			Instance.TeardownApplication(nextApp);
			SetApplicationObject(nextApp);
			Instance.SetupApplication();
		}
		#endregion

		#region Settings stuff

		///<summary>
		///Returns the registered ISettings service, or an empty settings service if none is registered.
		///</summary>
		public ISettings SettingsProvider {
			get {
				// The lookup runs on Instance, not on this object.
				ISettings result = Instance.QueryInterface<ISettings>();
				if (result != null)
					return result;
				// When no settings service is registered, every read returns a new EmptySettings
				// attached to this object.
				return new EmptySettings(this);
			}
		}
		#endregion

		#region DebugProvider stuff...
		/// <summary>
		/// The prefix of the names of the libraries' debugging output categories.
		/// </summary>
		public const string DiagnosticsCategory = "Dalsavik.Libraries";
		/// <summary>
		/// Create an IDebugProvider group to override the existing one. When no IDebugOutput service is found, we use the NoDebug implementation.
		/// Diagnostics are important, so we want one to exist even when none is installed (though it does nothing).
		/// </summary>
		public virtual IDebugOutput DebugProvider {
			get {
				IDebugOutput result = Instance.QueryInterface<IDebugOutput>();
				if (result != null)
					return result;
				// When no debug output is registered, a fresh NoDebug is created on every read, so
				// diagnostics calls never need a null check.
				return new NoDebug(this);
			}
		}
		#endregion
		#region IUserInterface

		/// <summary>
		///Presents a question to the user.
		///</summary>
		///<param name="m">The unformatted question.</param>
		///<param name="heading">The unformatted heading.</param>
		/// <param name="options">Question options to present (such as yes,no,cancel buttons)</param>
		///<returns>The <see cref="Ask.Result"/> value.</returns>
		public virtual Ask.Result AskQuestion([Translated] string m, [Translated] string heading, Ask.Questions options) {
			// GetInterface is used instead of QueryInterface, so an application without an
			// IUserInterface service cannot ask questions or show messages.
			return GetInterface<IUserInterface>().AskQuestion(m, heading, options);
		}

		/// <summary>
		/// Displays an error to the user.
		/// </summary>
		///<param name="m">the exception</param>
		public virtual void DisplayError(System.Exception m) {
			GetInterface<IUserInterface>().DisplayError(m);
		}

		/// <summary>
		/// Display an error to the user with the application name prepending to the string.
		/// </summary>
		///<param name="m">the message</param>
		public virtual void DisplayError([Translated] string m) {
			GetInterface<IUserInterface>().DisplayError(m);
		}
		/// <summary>
		/// Displays an information to the user.
		/// </summary>
		///<param name="m">the exception</param>
		public virtual void DisplayInfo(System.Exception m) {
			GetInterface<IUserInterface>().DisplayInfo(m);
		}

		/// <summary>
		/// Display an information to the user with the application name prepending to the string.
		/// </summary>
		///<param name="m">the message</param>
		public virtual void DisplayInfo([Translated] string m) {
			GetInterface<IUserInterface>().DisplayInfo(m);
		}

		/// <summary>
		/// Display a warning with the application name prepending to the string.
		/// </summary>
		///<param name="m">the message</param>
		public virtual void DisplayWarning([Translated] string m) {
			GetInterface<IUserInterface>().DisplayWarning(m);
		}

		/// <summary>
		/// Display the given string.
		/// </summary>
		///<param name="m">the message</param>
		protected virtual void DisplayMessage([Translated] string m) {
			GetInterface<IUserInterface>().DisplayMessage(m);
		}
		#endregion
		#region IUserInformation

		/// <summary>
		/// The identity of the logged in user who is using the application
		/// </summary>
		public string UserName {
			get {
				return GetUserInformationInterface().UserName;
			}
		}
		/// <summary>
		/// The name of the workstation on which the user is working (possibly indirectly)
		/// </summary>
		public string WorkstationName {
			get {
				return GetUserInformationInterface().WorkstationName;
			}
		}
		/// <summary>
		/// The formatting conventions that the user should see applied when numbers, dates etc.
		/// are displayed in the open application.
		/// </summary>
		public CultureInfo FormatCultureInfo {
			get {
				return GetUserInformationInterface().FormatCultureInfo;
			}
		}
		/// <summary>
		/// The text/word processing conventions that the user should see applied when texts intended
		/// for end-users are displayed, such as application menu labels, exceptionmessages intended
		/// for the end-users etc.
		/// </summary>
		public CultureInfo MessageCultureInfo {
			get {
				return GetUserInformationInterface().MessageCultureInfo;
			}
		}
		/// <summary>
		/// The IPrincipal to which activity by the logged in user is attributed,
		/// such as owner of newly-created files, and on whose behalf database
		/// access is performed by the application.
		/// </summary>
		public IPrincipal SecurityPrincipal {
			get {
				return GetUserInformationInterface().SecurityPrincipal;
			}
		}
		IUserInformation GetUserInformationInterface() {
			IUserInformation result = QueryInterface<IUserInformation>();
			if (result != null)
				return result;
			// When no IUserInformation is registered, each read of UserName, WorkstationName and
			// the other properties builds and registers a new StandardUserInformation.
			return new StandardUserInformation(this);
		}
		/// <summary>
		/// Shorthand for base.Instance.FormatCultureInfo and more tolerant of being called
		/// before the Instance was assigned. For efficiency's sake, calls that will be
		/// going to the application's IUserInformation service should be using that interface
		/// directly.
		/// </summary>
		public static CultureInfo InstanceFormatCultureInfo {
			get {
				// Before Instance exists this returns the thread's CurrentCulture, so code may run
				// during startup.
				return Instance != null ? Instance.FormatCultureInfo : CultureInfo.CurrentCulture;
			}
		}
		/// <summary>
		/// Shorthand for base.Instance.MessageCultureInfo and more tolerant of being called
		/// before the Instance was assigned. For efficiency's sake, calls that will be
		/// going to the application's IUserInformation service should be using that interface
		/// directly.
		/// </summary>
		public static CultureInfo InstanceMessageCultureInfo {
			get {
				return Instance != null ? Instance.MessageCultureInfo : CultureInfo.CurrentUICulture;
			}
		}
		/// <summary>
		/// Shorthand for base.Instance.SecurityPrincipal and more tolerant of being called
		/// before the Instance was assigned. For efficiency's sake, calls that will be
		/// going to the application's IUserInformation service should be using that interface
		/// directly.
		/// </summary>
		public static IPrincipal InstanceSecurityPrincipal {
			get {
				// Before Instance exists this wraps the process's current Windows identity.
				return Instance != null ? Instance.SecurityPrincipal : new WindowsPrincipal(WindowsIdentity.GetCurrent());
			}
		}
		/// <summary>
		/// Shorthand for base.Instance.Translator and more tolerant of being called
		/// before the Instance was assigned. For efficiency's sake, calls that will be
		/// going to the application's can use <see cref="Translator"/> directly.
		/// </summary>
		public static ITranslator InstanceTranslator {
			get {
				// Before Instance exists this returns the same registered translators that the
				// Translator field defaults to.
				return Instance != null ? Instance.Translator : Translation.KB.RegisteredTranslators;
			}
		}
		#endregion

		#region Application-level InterfaceGroup service interfaces
		/// <summary>
		/// A convenience interface for dealing with general/unclassified user interaction.
		/// Most of this functionality is available directly from Application,
		/// but implementing this interface allows a more specific/directed
		/// approach which perhaps involves a more general
		/// user interaction mechanism (via the application's general dialog box capability).
		///</summary>
		public interface IUserInterface : IApplicationInterfaceGroup {
			/// <summary>
			/// Asks a question setting the label to a particular string, selecting the type of buttons
			/// that appear on the message box and returning the user's response.
			/// </summary>
			/// <param name="m">The question.</param>
			/// <param name="heading">The label for the dialog's title bar.</param>
			/// <param name="options">The buttons to present.</param>
			/// <returns>The user's response.</returns>
			Ask.Result AskQuestion([Translated] string m, [Translated] string heading, Ask.Questions options);

			/// <summary>
			/// Display the given exception in a modal display. Exceptions
			/// are displayed using this interface because the exception
			/// object may be able to decide how to format itself.
			/// The exception display is proceeded by displaying the expanded
			/// '{0}' string found in the ExceptionFormat property.
			/// </summary>
			/// <param name="m">The exception.</param>
			void DisplayError(System.Exception m);

			/// <summary>
			/// Display the given string with the product name prepended.
			/// </summary>
			void DisplayError([Translated] string m);

			/// <summary>
			/// Display the given exception in a modal display. Exceptions
			/// are displayed using this interface because the exception
			/// object may be able to decide how to format itself.
			/// The exception display is proceeded by displaying the expanded
			/// '{0}' string found in the ExceptionFormat property.
			/// </summary>
			/// <param name="m">The exception.</param>
			void DisplayInfo(System.Exception m);

			/// <summary>
			/// Display the given string with the product name prepended.
			/// </summary>
			void DisplayInfo([Translated] string m);

			/// <summary>
			/// Display the given string with the product name prepended.
			/// </summary>
			void DisplayWarning([Translated] string m);

			/// <summary>
			/// Display the given message string displayed as a message.
			/// </summary>
			void DisplayMessage([Translated] string m);
		}

		/// <summary>
		/// A convenience interface for displaying help. Displaying help
		/// as an application-level service means that the application
		/// has touched on the boundary of its identity to dispatch a
		/// request outside. It is useful in making progress reports.
		/// Note that while General help is provided through AdditionalActions
		/// on the MenuBar, local help topics are done differently using an explicit
		/// Context sensitive help button or with the press of the F1 key.
		/// </summary>
		public interface IHelp : IApplicationInterfaceGroup {
			/// <summary>
			/// Show the specified help topic. The 
			/// help is expected to be a .htm file
			/// in the selected folder (as a function
			/// of the CultureInfo with which this
			/// group/object was constructed).
			/// </summary>
			/// <param name="topic">The topic file name.
			/// The dot used to separate fields can be omitted at the end
			/// </param>
			void ShowTopic(string topic);
		}

		/// <summary>
		/// A convenience interface for displaying information about the
		/// current logged-in user/process, thread, and localization mechanism.
		/// This is to make the code less dependent on local mechanism. IF
		/// you don't implement IUserInformation, you will get exactly this
		/// information anyway.
		/// </summary>
		public interface IUserInformation : IApplicationInterfaceGroup {
			/// <summary>
			/// The identity of the logged in user who is using the application
			/// </summary>
			string UserName {
				get;
			}
			/// <summary>
			/// The name of the workstation on which the user is working (possibly indirectly)
			/// </summary>
			string WorkstationName {
				get;
			}
			/// <summary>
			/// The formatting conventions that the user should see applied when numbers, dates etc.
			/// are displayed in the open application.
			/// </summary>
			CultureInfo FormatCultureInfo {
				get;
			}
			/// <summary>
			/// The text/word processing conventions that the user should see applied when texts intended
			/// for end-users are displayed, such as application menu labels, exceptionmessages intended
			/// for the end-users etc.
			/// </summary>
			CultureInfo MessageCultureInfo {
				get;
			}
			/// <summary>
			/// The IPrincipal to which activity by the logged in user is attributed,
			/// such as owner of newly-created files, and on whose behalf database
			/// access is performed by the application.
			/// </summary>
			IPrincipal SecurityPrincipal {
				get;
			}
		}

		/// <summary>
		/// An interface which describes the identification of the product
		/// whose term where we avoid the term service because that might
		/// cause confustion with web services etc.
		/// An InterfaceGroup which implements this interface has defined
		/// the way that the application stores data in places outside
		/// its servlet.
		/// </summary>
		public interface IIdentification : IApplicationInterfaceGroup {
			/// <summary>
			/// A unique persistent identifier for shared storage.
			/// </summary>
			string SharedStorageIdentifier {
				[return: Invariant]
				get;
			}
			/// <summary>
			/// The name to be displayed in the title bar, titles of dialogs etc.
			/// Typically comes from the version information but may be subject
			/// to other customization/rebranding issues.
			/// </summary>
			string ProductDisplayIdentifier {
				[return: Invariant]
				get;
			}
		}

		/// <summary>
		/// A service interface used to load/save application settings, this is broken away from GeneralSettings
		/// service provided by Application so that the settings can exists for a shorter time than the Application itself.<br/>
		/// NOTE: DO NOT USE A DIRECT REFERENCE TO THIS INTERFACE, or the interface will not be properly unloaded.
		/// </summary>
		/// <see cref="Application.SettingsProvider"/>
		public interface ISettings : IApplicationInterfaceGroup {
			/// <summary>
			/// Loads settings from the application's settings file.
			/// </summary>
			/// <returns>True if the settings were successfully loaded, false otherwise.</returns>
			bool Load();

			/// <summary>
			/// Saves settings to the application's settings file.
			/// </summary>
			/// <returns>True if the settings were successfully saved, false otherwise.</returns>
			bool Save();

			///<summary>
			///The Bind method binds a settingID to a particular bindable object. The bindableObject
			///is required to implement the IBindableComponent interface.
			///</summary>
			///<param name="settingID">the setting identifier.</param>
			///<param name="bindableObject">a bindable object.</param>
			///<param name="settingTypeInfo">the type information of the setting to be bound(required to save/load the setting to/from the settings storage).</param>
			///<param name="defaultValue">the default value of the setting.</param>
			void Bind(string settingID, object bindableObject, TypeInfo.TypeInfo settingTypeInfo, object defaultValue);
		}

		/// <summary>
		/// The returned application becomes the next Instance in Run, and returning null ends Run.
		/// </summary>
		public delegate Application RunApplicationDelegate();
		#endregion
	}
	/// <summary>
	/// A simple <see cref="Application.IIdentification"/> service that constructs a standard registry key name
	/// from its given BaseRegistryName.
	/// </summary>
	/// <seealso cref="Application.IIdentification"/>
	public class StandardApplicationIdentification : GroupedInterface<IApplicationInterfaceGroup>, Application.IIdentification {
		string pApplicationRegistryName;
		string pApplicationDisplayName;
		/// <summary>
		/// Create the object and attach it to its parent. The base registry name is prefixed with the vendor name.
		/// The product display name is presented as-is in the product name, but is extended by a space and the product version number.
		/// </summary>
		public StandardApplicationIdentification(GroupedInterface<IApplicationInterfaceGroup> attachTo, [Invariant] string applicationRegistryName, [Invariant] string applicationDisplayName)
			: base(attachTo) {
			pApplicationRegistryName = applicationRegistryName;
			pApplicationDisplayName = applicationDisplayName;
			RegisterService<Application.IIdentification>(this);
		}
		/// <summary>
		/// Returns a name that distinguishes the storage location used by different applications,
		/// and is defined in terms of the vendor name and the BaseRegistryName passed to the constructor.
		/// </summary>
		public string SharedStorageIdentifier {
			[Invariant]
			get {
				System.Text.StringBuilder builder = new System.Text.StringBuilder();
				// The result has the form Dalsavik\<registry name>; for example, "Accounts" gives
				// "Dalsavik\Accounts".
				builder.Append(GeneralKeyBuilder.I("Dalsavik"));
				builder.Append(@"\");
				builder.Append(pApplicationRegistryName);
				return builder.ToString();
			}
		}
		/// <summary>
		/// The product display name is ProductName + VersionInfo.ProductVersion.
		/// </summary>
		public string ProductDisplayIdentifier {
			get {
				System.Text.StringBuilder builder = new System.Text.StringBuilder();
				builder.Append(pApplicationDisplayName);
				builder.Append(" ");
				// A space separates the name from VersionInfo.ProductVersion; for example,
				// "Accounts" with version 3.1 gives "Accounts 3.1".
				builder.Append(VersionInfo.ProductVersion);
				return builder.ToString();
			}
		}
	}
	/// <summary>
	/// An <see cref="Application.IHelp">Application.IHelp</see> instance that can CreateProcess("{topic path}.htm")
	/// </summary>
	public class HelpUsingFolderOfHtml : GroupedInterface<IApplicationInterfaceGroup>, Application.IHelp {
		readonly string InvariantHelpPath;
		readonly string CultureHelpPath;
		readonly string GeneralCultureHelpPath;
		readonly string OnlineHelpUrl;
		/// <summary>
		/// Create an instance object that displays help and attach it to its parent.
		/// </summary>
		/// <param name="attachTo">The parent</param>
		/// <param name="pathToHelp">The root under which the invariant as well as culture-specific folders may be found</param>
		/// <param name="cultureInfo">The specific culture for which help is being sought</param>
		/// <param name="urlToOnlineHelp">Remoting URI to use if not found under local pathToHelp</param>
		public HelpUsingFolderOfHtml(GroupedInterface<IApplicationInterfaceGroup> attachTo, string pathToHelp, CultureInfo cultureInfo, string urlToOnlineHelp)
			: this(attachTo, pathToHelp, string.IsNullOrEmpty(cultureInfo.IetfLanguageTag) ? null : System.IO.Path.Combine(pathToHelp, cultureInfo.IetfLanguageTag), string.IsNullOrEmpty(cultureInfo.TwoLetterISOLanguageName) ? null : System.IO.Path.Combine(pathToHelp, cultureInfo.TwoLetterISOLanguageName), urlToOnlineHelp) {
			// Nothing more to do...
		}
		/// <summary>
		/// Create an instance object that displays help and attach it to its parent.
		/// </summary>
		/// <param name="attachTo">The parent</param>
		/// <param name="pathToInvariantHelp">The Pathname to use for help that shouldn't depend on culture (could
		///	come from AppDomain.CurrentDomain.SetupInformation.ApplicationBase if stored with the main application</param>
		/// <param name="pathToSpecificCultureHelp">Search this directory first (or null to skip it), typically
		///	Translator.ReleaseDirectoryBase.Append(FormatCultureInfo.IetfLanguageTag).Concatenate().</param>
		///	<param name="pathToGeneralCultureHelp">Search this directory second (or null to skip it), typically
		///	Translator.ReleaseDirectoryBase.Append(FormatCultureInfo.TwoLetterISOLanguageName).Concatenate().</param>
		/// <param name="urlToOnlineHelp">Remoting URI to use if not found under local pathToHelp</param>
		public HelpUsingFolderOfHtml(GroupedInterface<IApplicationInterfaceGroup> attachTo, string pathToInvariantHelp, string pathToSpecificCultureHelp, string pathToGeneralCultureHelp, string urlToOnlineHelp)
			: base(attachTo) {
			InvariantHelpPath = pathToInvariantHelp;
			CultureHelpPath = pathToSpecificCultureHelp;
			GeneralCultureHelpPath = pathToGeneralCultureHelp;
			OnlineHelpUrl = urlToOnlineHelp;
			RegisterService<Application.IHelp>(this);
		}
		public static void CopyFromOtherApplication(GroupedInterface<IApplicationInterfaceGroup> attachTo, GroupedInterface<IApplicationInterfaceGroup> copyFrom) {
			// The cast throws InvalidCastException unless copyFrom's IHelp is a
			// HelpUsingFolderOfHtml. The new instance registers itself through its constructor.
			HelpUsingFolderOfHtml p = (HelpUsingFolderOfHtml)copyFrom.GetInterface<Application.IHelp>();
			new HelpUsingFolderOfHtml(attachTo, p.InvariantHelpPath, p.CultureHelpPath, p.GeneralCultureHelpPath, p.OnlineHelpUrl);
		}
		/// <summary>
		/// Opens a help file; under Mono (where the desktop's opener does not fail on a missing file) only an existing one.
		/// </summary>
		static void Open(string file) {
			if (System.Type.GetType("Mono.Runtime") != null && !System.IO.File.Exists(file))
				throw new System.IO.FileNotFoundException(null, file);
			Start(file);
		}
		/// <summary>
		/// Process.Start opens a file or a web address with its associated program (a page in the browser); Mono starts only
		/// programs that way, so there it is handed to the desktop's opener, xdg-open.
		/// </summary>
		internal static void Start(string fileOrAddress) {
			if (System.Type.GetType("Mono.Runtime") == null)
				System.Diagnostics.Process.Start(fileOrAddress);
			else
				System.Diagnostics.Process.Start(GeneralKeyBuilder.I("xdg-open"), "\"" + fileOrAddress + "\"");
		}
		/// <summary>
		/// Implementation of IHelp.ShowTopic. Tries the specific culture folder, then the general culture folder,
		/// then the invariant folder and finally the online help, starting the first help file that can be opened.
		/// </summary>
		/// <param name="topic"></param>
		public void ShowTopic(string topic) {
			if (string.IsNullOrEmpty(topic))
				throw new GeneralException(KB.K("There is no help topic defined for this context"));
			string tryfile = null;
			System.Exception exceptionCult = null;
			System.Exception exceptionGeneral = null;
			System.Exception exceptionOnline = null;
			// The trailing dot is added so that ChangeExtension appends .htm instead of replacing
			// part of a dotted topic; for example, "a.b" becomes "a.b." and then "a.b.htm".
			topic += GeneralKeyBuilder.I(".");

			if (CultureHelpPath != null) {
				// Process.Start opens the file with its associated program. Any failure is
				// recorded and the next location is tried.
				tryfile = System.IO.Path.ChangeExtension(System.IO.Path.Combine(CultureHelpPath, topic), GeneralKeyBuilder.I(".htm"));
				try {
					Open(tryfile);
					return;
				} catch (System.Exception ex1) {
					exceptionCult = ex1;
				}
			}
			if (GeneralCultureHelpPath != null) {
				tryfile = System.IO.Path.ChangeExtension(System.IO.Path.Combine(GeneralCultureHelpPath, topic), GeneralKeyBuilder.I(".htm"));
				try {
					Open(tryfile);
					return;
				} catch (System.Exception ex1) {
					exceptionCult = ex1;
				}
			}
			// The invariant folder is always tried, because InvariantHelpPath is not checked for
			// null like the culture folders are.
			string tryfile2 = System.IO.Path.ChangeExtension(System.IO.Path.Combine(InvariantHelpPath, topic), GeneralKeyBuilder.I(".htm"));
			try {
				Open(tryfile2);
				return;
			} catch (System.Exception ex2) {
				exceptionGeneral = ex2;
			}
			if (OnlineHelpUrl != null) {
				// Path.Combine is used on the URL as well, so the topic is joined to it with a
				// path separator.
				string tryfile3 = System.IO.Path.ChangeExtension(System.IO.Path.Combine(OnlineHelpUrl, topic), GeneralKeyBuilder.I(".htm"));
				try {
					Open(tryfile3);
					return;
				} catch (System.Exception ex3) {
					exceptionOnline = ex3;
				}
			}
			// These messages are compared to choose the error text; when they are identical, only
			// the two file names are reported, with the general exception as the inner exception.
			string exFmCult = exceptionCult != null ? Exception.FullMessage(exceptionCult, false) : null;
			string exFmGen = exceptionGeneral != null ? Exception.FullMessage(exceptionGeneral, false) : null;
			string exFmOnline = exceptionOnline != null ? Exception.FullMessage(exceptionOnline, false) : null;
			if (string.IsNullOrEmpty(exFmOnline)) {
				if (exFmGen == exFmCult)
					throw new GeneralException(exceptionGeneral, KB.K("Unable to open either help file: '{0}' or '{1}'"), tryfile, tryfile2);
				if (exFmOnline == null)
					throw new GeneralException(KB.K("Unable to open either help file:\n '{0}': {1}\n'{2}': {3}"), tryfile, exFmCult, tryfile2, exFmGen);
			}
			throw new GeneralException(exceptionOnline, KB.K("Unable to access online help at'{0}'"), OnlineHelpUrl);
		}
	}

	/// <summary>
	/// Provide a simple <see cref="Application.IUserInformation">Application.IUserInformation</see> service using the basic IPrincipal/Thread
	///	features that .NET gives you in the environment.
	/// </summary>
	public class StandardUserInformation : GroupedInterface<IApplicationInterfaceGroup>, Application.IUserInformation {
		readonly IPrincipal pSecurityPrincipal;

		/// <summary>
		/// Create an instance object that implements user information and attach it to its parent.
		/// </summary>
		/// <param name="attachTo">The parent.</param>
		public StandardUserInformation(GroupedInterface<IApplicationInterfaceGroup> attachTo)
			: base(attachTo) {
			RegisterService<Application.IUserInformation>(this);
			pSecurityPrincipal = new WindowsPrincipal(System.Security.Principal.WindowsIdentity.GetCurrent());
		}
		/// <summary>
		/// <see cref="Application.IUserInformation.UserName"/>
		/// Returns the Identity name from the security principal, DOMAIN\user; Mono names a Unix account without its machine, which is added.
		/// </summary>
		public string UserName {
			get {
				string name = SecurityPrincipal.Identity.Name;
				return name.Contains("\\") ? name : Environment.MachineName + "\\" + name;
			}
		}
		/// <summary>
		/// <see cref="Application.IUserInformation.WorkstationName"/>
		/// Returns the machine name from the environment.
		/// </summary>
		public string WorkstationName {
			get {
				return Environment.MachineName;
			}
		}
		/// <summary>
		/// <see cref="Application.IUserInformation.FormatCultureInfo"/>
		/// No default value comes from IUserInformation.
		/// </summary>
		public CultureInfo FormatCultureInfo {
			get {
				return CultureInfo.CurrentCulture;
			}
		}
		/// <summary>
		/// <see cref="Application.IUserInformation.MessageCultureInfo"/>
		/// No default value comes from IUserInformation.
		/// </summary>
		public CultureInfo MessageCultureInfo {
			get {
				return CultureInfo.CurrentUICulture;
			}
		}
		/// <summary>
		/// <see cref="Application.IUserInformation.SecurityPrincipal"/>
		/// Returns a principal derived from the current Windows identity.
		/// </summary>
		public IPrincipal SecurityPrincipal {
			get {
				return pSecurityPrincipal;
			}
		}
	}

	/// <summary>
	/// Provide a simple <see cref="Application.IUserInformation">Application.IUserInformation</see> service using a fixed value for each item.
	/// If desired, provide a null (or empty) value for any items that might be obtained by other methods.
	/// </summary>
	public class FixedUserInformationOverride : GroupedInterface<IApplicationInterfaceGroup>, Application.IUserInformation {
		readonly string pUserName;
		readonly string pWorkstationName;
		readonly CultureInfo pFormatCultureInfo;
		readonly CultureInfo pMessageCultureInfo;
		readonly IPrincipal pSecurityPrincipal;

		/// <summary>
		/// Create an instance object that implements user information and attach it to its parent.
		/// </summary>
		/// <param name="attachTo">The parent.</param>
		/// <param name="userName">See <see cref="Application.IUserInformation.UserName"/></param>
		/// <param name="workstationName">See <see cref="Application.IUserInformation.WorkstationName"/>.</param>
		/// <param name="formatCultureInfo">See <see cref="Application.IUserInformation.FormatCultureInfo"/>.</param>
		/// <param name="messageCultureInfo">See <see cref="Application.IUserInformation.MessageCultureInfo"/>.</param>
		/// <param name="securityPrincipal">See <see cref="Application.IUserInformation.SecurityPrincipal"/>.</param>
		public FixedUserInformationOverride(GroupedInterface<IApplicationInterfaceGroup> attachTo, [Invariant] string userName, [Invariant] string workstationName, CultureInfo formatCultureInfo, CultureInfo messageCultureInfo, IPrincipal securityPrincipal)
			: base(attachTo) {
			pUserName = userName;
			pWorkstationName = workstationName;
			pFormatCultureInfo = formatCultureInfo;
			pMessageCultureInfo = messageCultureInfo;
			pSecurityPrincipal = securityPrincipal;
			RegisterService<Application.IUserInformation>(this);
		}
		/// <summary>
		/// <see cref="Application.IUserInformation.UserName"/>
		/// </summary>
		public string UserName {
			get {
				return pUserName;
			}
		}
		/// <summary>
		/// <see cref="Application.IUserInformation.WorkstationName"/>.
		/// </summary>
		public string WorkstationName {
			get {
				return pWorkstationName;
			}
		}
		/// <summary>
		/// <see cref="Application.IUserInformation.FormatCultureInfo"/>.
		/// </summary>
		public CultureInfo FormatCultureInfo {
			get {
				return pFormatCultureInfo;
			}
		}
		/// <summary>
		/// <see cref="Application.IUserInformation.MessageCultureInfo"/>.
		/// </summary>
		public CultureInfo MessageCultureInfo {
			get {
				return pMessageCultureInfo;
			}
		}
		/// <summary>
		/// <see cref="Application.IUserInformation.SecurityPrincipal"/>.
		/// </summary>
		public IPrincipal SecurityPrincipal {
			get {
				return pSecurityPrincipal;
			}
		}
	}
	/// <summary>
	/// The group of the services of an <see cref="Application"/>.
	/// </summary>
	public interface IApplicationInterfaceGroup : InterfaceGroup<IApplicationInterfaceGroup> {
	}
	/// <summary>
	/// The service that sets up, runs and tears down an application.
	/// </summary>
	public interface IApplicationExecution : IApplicationInterfaceGroup {
		void SetupApplicationExecution();
		void TeardownApplicationExecution(Application nextApplication);
		Application.RunApplicationDelegate GetRunApplicationDelegate { get; }
	}
}
