using System;

using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Presentation.CommonUI;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// Provides an IBasicDataControl that filters its associated BrowseLogic based on
	/// the filter parameter value.
	/// </summary>
	public class BrowsetteWrapper : IBasicDataControl {
		/// <summary>
		/// Creates a wrapper with the indicated browser logic.
		/// </summary>
		/// <param name="tinfo">The type information (used for ValueStatus etc).</param>
		/// <param name="browserLogic">The logic object to filter.</param>
		/// <param name="browsetteFilterPath">The filter path to use, possibly null.</param>
		public BrowsetteWrapper(TypeInfo.TypeInfo tinfo, BrowseLogic browserLogic, DBI_Path browsetteFilterPath) {
			// Type info is set first because SetValueAndStatus uses it to check membership.
			pTypeInfo = tinfo;
			BrowserLogic = browserLogic;
			if (browsetteFilterPath != null) {
				// With no filter path the parameter stays null, so Value reads as null and setting
				// it only notifies.
				BrowseLogic.PathValueFilter af = new BrowseLogic.PathValueFilter(browsetteFilterPath, false);
				BrowserLogic.AddGlobalFilter(af);
				_BrowseFilterParam = af.ComparisonValueParameter;
			}
			// Computes the starting status from the parameter's current value so Value can throw
			// on an invalid one right away.
			SetValueAndStatus();
		}

		public event ControlNotification Notify;

		/// <summary>
		/// Gets or sets the value of the browsette filter parameter. Note that to participate
		/// in enabling and disabling it is sometimes necessary to use the more complex filter
		/// objects.
		/// </summary>
		public Object Value {
			get {
				// A value failing the membership check is reported by throwing its exception, not
				// by returning the value.
				if (pValueStatus != null)
					throw pValueStatus;
				if (_BrowseFilterParam == null)
					return null;
				return _BrowseFilterParam.GetValue();
			}
			set {
				if (_BrowseFilterParam != null) {
					// Writes again while a status exception is pending, even for an equal value,
					// so the status is checked again.
					if (!object.Equals(_BrowseFilterParam.GetValue(), value) || pValueStatus != null) {
						// Stored as the closest value the type info allows, not as given.
						_BrowseFilterParam.SetValue(TypeInfo.ClosestValueTo(value));
						SetValueAndStatus();
					}
				}
				// Notify needs to be called (if not suppressed) even if FilterParam is null, to force update of whatever controls we are dependent upon
				// The FilterParam is null when de browsette is in Filter mode but not filtering.
				if (!pSuppressNotification)
					Notify?.Invoke();
			}
		}

		/// <summary>
		/// Gets the value validity warning, if any.
		/// </summary>
		public System.Exception ValueWarning {
			get {
				// Throws the status instead of returning it, so reading the warning fails whenever
				// a status exception exists.
				if (ValueStatus != null)
					throw ValueStatus;
				return null;
			}
		}
		/// <summary>
		/// Gets the value row-dependency exception, if any.
		/// </summary>
		public System.Exception ValueStatus {
			get {
				return pValueStatus;
			}
		}

		private System.Exception pValueStatus;
		private readonly BrowseLogic.FilterParameter _BrowseFilterParam;
		private bool pSuppressNotification;
		public bool SuppressNotification {
			get {
				return pSuppressNotification;
			}
			set {
				pSuppressNotification = value;
			}
		}
		private void SetValueAndStatus() {
			// Null means the current value is a member of the type; any other value is the
			// exception Value throws.
			pValueStatus = _BrowseFilterParam == null ? null : TypeInfo.CheckMembership(_BrowseFilterParam.GetValue());
		}
		/// <summary>
		/// Provides access to the controlled Browse object.
		/// </summary>
		public readonly BrowseLogic BrowserLogic;
		/// <summary>
		/// Gets the UI type information.
		/// </summary>
		public TypeInfo.TypeInfo TypeInfo {
			get {
				return pTypeInfo;
			}
		}
		private TypeInfo.TypeInfo pTypeInfo;
	}
}
