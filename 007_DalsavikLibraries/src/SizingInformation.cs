using System;
using System.Collections.Generic;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Drawing;

namespace Dalsavik.Libraries {
	/// <summary>
	/// This struct contains information that back ends can use to return the minimum/maximum/preferred sizing of a UIField
	/// back to the UI.
	/// </summary>
	/// <remarks>
	/// This struct contains a sample string to be used to determine the minimum/preferred/maximum sizing of a UIField's entry 
	/// widget based off the width of the sample string, as well as an optional Formatting Function to convert the Sample. 
	/// 
	/// If no Formatting function is specified, the front end will use a default formatter that will first convert a string 
	/// width into an integer and then apply formatting, depending on the type of the UIField it is currently sizing.
	/// 
	/// <list type="bullet">
	/// The order of precedence for creating the Sample string to be used will be (highest to lowest):
	/// <item>UIField.Config.Width, if specified.</item>
	/// <item>UIField.Metadata.DisplaySample*, if specified.</item>
	/// <item>Backend-provided sample, as returned from GetSizingInformation.</item>
	/// </list>
	/// <note type="note">
	/// The sample string will only apply to widgets in the UIField's entry widget.
	/// </note>
	/// </remarks>

    public struct SizingInformation
	{
		#region Public data members
		/// <summary>
		/// A display sample that contains the widest string to be displayed, based on the FieldWidth.
		/// </summary>
        public readonly string Sample;

		/// <summary>
		/// The absolute minimum width of the widget, in round Pixels.
		/// </summary>
		public readonly Distance MinWidth;

		/// <summary>
		/// The preferred width of the widget. In round Pixels.
		/// In circumstances where the UI cannot fit all the widgets at once, they will attempt to shrink all widgets
		/// to this width as close as possible.
		/// </summary>
		public readonly Distance PreferredWidth;

		/// <summary>
		/// The maximum width of the widget. In round Pixels.
		/// If the UI has extra space, widgets have the right to grow beyond their preferred sizing up to this value.
		/// </summary>
		public readonly Distance MaxWidth;

		/// <summary>
		/// The absolute minimum height of the widget, in round Pixels.
		/// </summary>
		public readonly Distance MinHeight;

		/// <summary>
		/// The preferred height of the widget. In round Pixels.
		/// In circumstances where the UI cannot fit all the widgets at once, they will attempt to shrink all widgets
		/// to this height as close as possible.
		/// </summary>
		public readonly Distance PreferredHeight;

		/// <summary>
		/// The maximum height of the widget. In round Pixels.
		/// If the UI has extra space, widgets have the right to grow beyond their preferred sizing up to this value.
		/// </summary>
		public readonly Distance MaxHeight;

		/// <summary>
		/// This is a Collection of Strings that will ALWAYS be translated.
		/// 
		/// For example, this can be the Entire Collection of String Representations of all T that can appear in a UIField&lt;T>.
		/// 
		/// This Enumerable exists because such a Collection has the potential to be a vast majority of the time spent for 
		/// complex UI Fields.
		/// 
		/// Backends should endeavor to NOT Compute this Collection, and rely on their own Sampling and Formatting functions
		/// as much as possible.
		/// </summary>
		/// <remarks>
		/// In the case where it is only necessary to set <see cref="Sample"/>, no memory is required due to the implementation 
		/// of the Standard Constructor, which will then set FormattingCollection to null.
		/// 
		/// A collection without this information is still a valid struct.
		/// </remarks>
		public readonly IEnumerable<string> FormattingCollection;

		/// <summary>
		/// No checks are made that min is at most preferred and preferred at most max; callers must
		/// supply values in that order themselves.
		/// </summary>
		public SizingInformation(string sample, Distance minW, Distance prefW, Distance maxW, Distance minH, Distance prefH, Distance maxH)
		{
			Sample = sample;

			MinWidth = minW;
			PreferredWidth = prefW;
			MaxWidth = maxW;

			MinHeight = minH;
			PreferredHeight = prefH;
			MaxHeight = maxH;

			// A struct constructor must assign every field, so FormattingCollection is set to null
			// here even when a caller assigns it again afterwards.
			FormattingCollection = null;
		}

		/// <summary>
		/// Each uint is cast to Distance through the conversion Distance defines, so callers can
		/// pass plain pixel counts.
		/// </summary>
		public SizingInformation(string sample, uint minW, uint prefW, uint maxW, uint minH, uint prefH, uint maxH)
			: this(sample, (Distance)minW, (Distance)prefW, (Distance)maxW, (Distance)minH, (Distance)prefH, (Distance)maxH)
		{
		}

		/// <summary>
		/// This fixes the widget at one size: for example width 40 and height 20 give min,
		/// preferred and max widths of 40 and heights of 20.
		/// </summary>
		public SizingInformation(string sample, uint width, uint height)
			: this(sample, width, width, width, height, height, height)
		{
		}

		/// <summary>
		/// This copy constructor is private and copies every field except FormattingCollection,
		/// which the chained constructor resets to null.
		/// </summary>
		SizingInformation(SizingInformation toCopy)
			: this(toCopy.Sample, toCopy.MinWidth, toCopy.PreferredWidth, toCopy.MaxWidth, toCopy.MinHeight, toCopy.PreferredHeight, toCopy.MaxHeight)
		{
		}

		/// <summary>
		/// This copies the sizes of an existing value and attaches a collection; the original
		/// struct is left unchanged.
		/// </summary>
		public SizingInformation(SizingInformation existing, IEnumerable<string> formattingCollection)
			: this(existing)
		{
			FormattingCollection = formattingCollection;
		}

		/// <summary>
		/// The sample "a" with width 0 and height 1 acts as a placeholder; only the collection is
		/// meant to drive the sizing.
		/// </summary>
		public SizingInformation(IEnumerable<string> formattingCollection)
			: this("a", 0, 1)
		{
			FormattingCollection = formattingCollection;
		}

		#endregion
	}
}
