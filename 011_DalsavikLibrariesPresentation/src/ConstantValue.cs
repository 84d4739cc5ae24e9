using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// A constant init source.
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("{DebugName}")]
	public class ConstantValue:DualInitValue,EditorInitValue {
		object pValue;
		readonly TypeInfo.TypeInfo pTypeInfo;
		/// <summary/>
		/// <param name="typeInfo"/>
		/// <param name="value"/>
		public ConstantValue(TypeInfo.TypeInfo typeInfo,object value) {
			// The constant is held as given; each source below returns this same object, never a
			// copy.
			pValue=value;
			pTypeInfo=typeInfo;
		}
		/// <summary/>
		/// <param name="value"/>
		public ConstantValue(object value):this(Dalsavik.Libraries.TypeInfo.ObjectTypeInfo.Universe,value) {
		}
		/// <summary>
		/// Returns the constant value.
		/// </summary>
		public object Value {
			get {
				return pValue;
			}
		}
		/// <summary>
		/// This implements the InitValue.TypeInfo property.
		/// </summary>
		public TypeInfo.TypeInfo TypeInfo {
			get {
				return pTypeInfo;
			}
		}
		/// <summary>
		/// This returns a constant value with no connection to the rest of the world for browse.
		/// </summary>
		/// <param name="bl"/>
		/// <param name="viewIndex"/>
		/// <param name="needsContext"/>
		/// <returns></returns>
		public Dalsavik.Libraries.DataFlow.Source GetSourceForInit(BrowseLogic bl, int viewIndex, out bool needsContext) {
			needsContext=false;
			// A constant needs no browse context, so needsContext is always false.
			return new Source(TypeInfo, pValue);
		}
		/// <summary/>
		/// <param name="bl"/>
		/// <param name="viewIndex"/>
		/// <returns></returns>
		public NotifyingSource GetNotifyingSourceForInit(BrowseLogic bl, int viewIndex) {
			return new Source(TypeInfo, pValue);
		}
		/// <summary/>
		/// <param name="ec"/>
		/// <returns></returns>
		public NotifyingSource GetNotifyingSource(EditLogic ec) {
			return new Source(TypeInfo, pValue);
		}
		/// <summary/>
		class Source: NotifyingSource {
			readonly object pValue;
			readonly TypeInfo.TypeInfo pTypeInfo;

			public Source(TypeInfo.TypeInfo typeInfo, object value) {
				pValue=value;
				pTypeInfo=typeInfo;
			}

			public object GetValue() {
				return pValue;
			}
			public TypeInfo.TypeInfo TypeInfo {
				get {
					return pTypeInfo;
				}
			}
			/// <summary>
			/// The value never changes, so subscriptions are dropped and Notify never fires.
			/// </summary>
			public event Notification Notify {
				add {}
				remove {}
			}
		}
	}
}
