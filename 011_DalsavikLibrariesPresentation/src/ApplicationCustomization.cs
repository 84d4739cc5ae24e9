using System;

using System.IO;
using System.Windows.Forms; // For DialogResult

using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries.XAF.Database.Layout;
using Context = Dalsavik.Libraries.Translation.Key;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Collections;
using System.Transactions;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// Presentation-level customization callbacks. We use an interface because we don't want to force a presentation parent
	/// on the presentation-level libraries.
	/// </summary>
	public interface IApplicationWithCustomizations : IApplicationInterfaceGroup {
		// Overall notification of any form customization changes - the visibility of objects is already
		// reevaluated, but additional things can be done in the app's overridden behavior.
		void FormCustomizationChanged();

		// Query the visibility of the given node.
		bool GetTblLeafNodeVisibility([Invariant] string/*!*/ nodePath);
		// Set the visibility of a given leaf to true or false.
		void SetTblLeafNodeVisibility([Invariant] string/*!*/ nodePath, bool visible);

		// Query the visibility of a list column.
		bool GetListColumnVisibility([Invariant] string/*!*/ nodePath);
		// Set the visibility of a list column to true or false.
		void SetListColumnVisibility([Invariant] string/*!*/ nodePath, bool visible);

		// Query the visibility of a column in a report.
		bool GetReportLeafNodeVisibility([Invariant] string/*!*/ nodePath);
		// Set the visbility of a column for a report to true or false.
		void SetReportLeafNodeVisibility([Invariant] string/*!*/ nodePath, bool visible);

		// Query the visibility of a main menu entry
		bool GetMainMenuVisibility([Invariant] string/*!*/ menuPath);
		// Set the visibility of a main menu entry to true or false.
		void SetMainMenuVisibility([Invariant] string/*!*/ menuPath, bool visible);

		/// <summary>
		/// Controls whether customization commands are enabled.
		/// </summary>
		SettableDisablerProperties Enabler { get; }
		Right ChangeCustomizationRight { get; }

		#region Settings
		#region Settings Factory
		/// <summary>
		/// Without this support none of the settings members below should be used.
		/// </summary>
		bool SupportsSettings { get; }
		bool SupportsPersonalSettings { get; }
		/// <summary>
		/// Start an iteration of the settings information. Must call NextSettingsEnumeration
		/// to move to the first node.
		/// </summary>
		void StartSettingsEnumeration([Invariant]string/*!*/ settingsName);
		/// <summary>
		/// Move to the next node in the settings or return false if no more nodes.
		/// </summary>
		/// <returns></returns>
		bool NextSettingsEnumeration();

		/// <summary>
		/// Raised with the name of the settings whose stored data changed.
		/// </summary>
		event SettingsChangedHander SettingsChanged;

		Source/*[object]*/ SettingsEnumerationID { get; }
		Source/*[string]*/ SettingsEnumerationCode { get; }
		Source/*[bool]*/ SettingsEnumerationIsGlobal { get; }
		Source/*[bool]*/ SettingsEnumerationIsDefault { get; }
		/// <summary>
		/// Return the settings data associated with the given settings source object. The version and isGlobal flags are outputs that vary by application.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="version"></param>
		/// <param name="isGlobal"></param>
		/// <returns></returns>
		Stream GetSettings(object/*!*/ id, out Version/*!*/ version, out bool isGlobal);
		/// <summary>
		/// Returns the id that SaveSettings, SaveDefault and DeleteSettings take.
		/// </summary>
		object/*!*/ CreateSettings([Invariant] string/*!*/ settingsName, [Translated] string/*!*/ Code, bool isGlobal);
		/// <summary>
		/// Deposit the contents of a stream for the given resource. The caller may destroy the stream after calling EndSaveSettings. If Save
		/// is called multiple times for the same id, the contents are substituted.
		/// </summary>
		/// <param name="id"></param>
		Stream SaveSettings(object/*!*/ id);
		/// <summary>
		/// Ends the save that SaveSettings began; the stream returned there may be destroyed only
		/// after this call.
		/// </summary>
		void EndSaveSettings();
		void SaveDefault(object/*!*/ id);
		void ClearDefault([Invariant] string settingsName);

		void DeleteSettings(object/*!*/ id);

		/// <summary>
		/// Re-reads the stored settings list.
		/// </summary>
		void RefreshSettings();
		#endregion //Settings Factory
		#endregion //Settings
	}

	public delegate void SettingsChangedHander(string/*!*/ settingsName);
}
