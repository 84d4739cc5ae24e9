using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.UI
{
	/// <summary>
	/// Translate values of a given typeinfo into its equivalent text string representations based on a given EnumValueTextRepresentations instance.
	/// </summary>
	public class NotifyingEnumTextSource : EnumTextSource, NotifyingSource
	{
		/// <summary>
		/// Initialize the instance with a given source of values to be converted.
		/// </summary>
		/// <param name="originalSource"></param>
		public NotifyingEnumTextSource(NotifyingSource originalSource)
			: base(originalSource)
		{
			// Re-raises the original's notification so listeners re-read the translated value; the
			// handler keeps this instance alive with the original.
			originalSource.Notify += delegate()
			{
				if (Notify != null)
					Notify();
			};
		}

		#region NotifyingSource Members

		public event Notification Notify;

		#endregion
	}
}
