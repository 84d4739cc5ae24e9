using System;
using System.Collections.Generic;
using System.Linq;
using Dalsavik.Libraries.Translation;
using Settings = Dalsavik.Libraries.Presentation.Settings;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// Used as a general holder for settable values
	/// </summary>
	/// <remarks>
	/// This approach could be combined with a UIExtension situation, meaning all UIExtensions as well as other settable values are stored in one place
	/// i.e. the groupbox/linkbutton is the extension itself... it could use this SettableValue Holder generically...
	/// </remarks>
	public class SettableValueManager : ISettableValueManager, Settings.ISettableContainer, Settings.ISettableIdentification {
		private Settings.SettableContainer SettableValueContainer;
		public SettableValueManager(Settings.IController settingsController, Key identification, IDefaultProvider defaultProvider, IEnumerable<SettableValueDefinition> definitions) {
			pUIIdentification = identification;
			// The container has to exist before the loop, because each SettableValue attaches
			// itself to it.
			SettableValueContainer = new Settings.SettableContainer(settingsController.Root, this);

			foreach (var d in definitions) {
				// Each definition gets its own captured local, which holds the value until the
				// setter replaces it; reads before any set return this placeholder object.
				object value = new object();
				// Built for its side effect of joining the container; the local is not kept.
				Settings.SettableValue s = new Settings.SettableValue(SettableValueContainer, d.Name,
					defaultProvider.GetDefault(d),
					d.Type,
					new Settings.ValueSetterDelegate(delegate(object a) { value = a; var sSetg = GetSettableValueSetting(d.Name); if (SettableValueChanged != null) { SettableValueChanged(sSetg, null); } }),
					new Settings.ValueGetterDelegate(delegate() { return value; })
				);
				// Value changes are raised twice: once from the setter above with the looked-up
				// setting as sender and null args, and again here through ValueChanged.
				s.ValueChanged += new EventHandler(delegate(object sender, EventArgs e) { if (SettableValueChanged != null) { SettableValueChanged(sender, e); } });
			}
		}

		#region ISettableValueManager Members

		public Key UIIdentification {
			get {
				return pUIIdentification;
			}
		}

		readonly Key pUIIdentification;

		/// <summary>
		/// Used to hand back the value for a settable value by name.
		/// </summary>
		public object GetSettableValue(Key name) {
			var setting = GetSettableValueSetting(name);
			return setting == null ? null : setting.Value;
		}

		private Settings.ISettableValue GetSettableValueSetting(Key name) {
			// SingleOrDefault throws if two settings share a name, so definition names must be
			// unique; == on Key is used to match by name.
			return SettableValueContainer.EnumerateSettableValues().SingleOrDefault(n => n.UIIdentification == name);
		}
		/// <summary>
		/// Iterator to get all of the special settable values
		/// </summary>
		public IEnumerable<Settings.ISettableValue> EnumerateSettableValues() {
			return SettableValueContainer.EnumerateSettableValues();
		}

		/// <summary>
		/// Set up event handling delegation for hooking the special UIExtension settable values so changes can be discovered.
		/// </summary>
		public event System.EventHandler SettableValueChanged;
		#endregion

		public interface IDefaultProvider {
			Tbl TblInfo { get; }
			object GetDefault(SettableValueDefinition definition);
		}
		public class DefaultProvider : IDefaultProvider {
			private readonly Tbl pTblInfo;
			public DefaultProvider(Tbl t) {
				pTblInfo = t;
			}
			/// <summary>
			/// Create a TblInfo property
			/// </summary>
			public Tbl TblInfo { get { return pTblInfo; } }
			/// <summary>
			/// Provides default values for settable Values
			/// This implementation just returns the default value
			/// </summary>
			public virtual object GetDefault(SettableValueDefinition definition) {
				// Subclasses can override this to derive defaults from TblInfo; the base version
				// ignores the table.
				return definition.DefaultValue;
			}
		}

		/// <summary>
		/// Type definition for a SettableValue
		/// </summary>
		public struct SettableValueDefinition {
			public readonly System.Type Type;
			public readonly Key Name;
			public readonly object DefaultValue;
			public SettableValueDefinition(System.Type t, Key n, object defaultValue) {
				Type = t;
				Name = n;
				DefaultValue = defaultValue;
			}
		}
	}
}
