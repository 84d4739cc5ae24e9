using System;
using System.Collections.Generic;
using System.Drawing;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Drawing {
	/// <summary>
	/// Measures text in a font; the UI layer supplies it because it owns the Graphics to measure with.
	/// </summary>
	public delegate SizeF MeasureSizeF(string toMeasure, Font font);
	public static class DrawingHelper {
		/// <summary>
		/// Convert the specified width of sample text to the number of characters of the font of the sample text it represents.
		/// </summary>
		/// <param name="textDistance">The text length</param>
		/// <param name="textFontSize">THe (ceiling of the) average number of characters that correspond to <paramref name="textDistance"/></param>
		/// <param name="extraWidth">Extra width to allow for characters that are wider than average</param>
		/// <param name="paddingWidth">Extra padding of <paramref name="textFontSize"/></param>
		public static Distance TextWidthToCharWidth(Distance textDistance, double textFontSize, Distance extraWidth, double paddingWidth = 0) {
			// A product that would reach uint.MaxValue minus extraWidth is rejected before any
			// floating-point arithmetic is done.
			if (textDistance > (Distance)0u && textFontSize >= (uint.MaxValue - extraWidth.Value) / textDistance.Value)
				return Distance.Infinity;
			// For example, 2.5 characters per unit times 40 units is 100, plus 0.3 padding,
			// rounded up to 101, plus extraWidth. A checked cast that overflows gives Infinity.
			try {
				textFontSize *= textDistance.Value;
				return new Distance(checked((uint)Math.Ceiling(textFontSize + paddingWidth))) + extraWidth;
			} catch {
				return Distance.Infinity;
			}
		}
		#region Properties of fonts
		/// <summary>
		/// This uses Font's own value equality, so distinct but equal Font instances share one
		/// cache entry.
		/// </summary>
		private class FontEquality : IEqualityComparer<Font> {
			public bool Equals(Font x, Font y) {
				return x.Equals(y);
			}

			public int GetHashCode(Font obj) {
				return obj.GetHashCode();
			}
		}
		/// <summary>
		/// Get the width of each character in a font.
		/// Typically, font widths are used to turn pixel widths into character counts for determining how much space a
		/// control needs.
		/// </summary>
		/// <param name="sizeInfo">Controls the sample text being measured</param>
		/// <param name="font">The font whose cost per character needs to be estimated.</param>
		/// <param name="measure">A delegate to take SizeF measurements for a given sample and font which we cannot link to directly.</param>
		/// <returns>The measurement of the sample in the given font. This uses a cache if the same font and sample have
		/// been measured before, otherwise it calls <paramref name="measure"/>.</returns>
		public static FontMeasurement GetFontMeasurement(SizingInformation sizeInfo, Font font, MeasureSizeF measure) {
			// measure runs inside the lock, so concurrent callers wait while a new sample is
			// measured.
			lock (FontMeasurementCache) {
				List<Tuple<string, FontMeasurement>> samples;
				if (!FontMeasurementCache.TryGetValue(font, out samples))
					FontMeasurementCache.Add(font, samples = new List<Tuple<string, FontMeasurement>>());
				// Samples for a font are searched one by one, by exact string.
				var found = samples.Find(p => p.Item1 == sizeInfo.Sample);
				if (found == null)
					samples.Add(found = new Tuple<string, FontMeasurement>(sizeInfo.Sample, FontMeasurement.New(sizeInfo.Sample, font, measure)));
				return found.Item2;
			}
		}
		/// <summary>
		/// Entries are never removed; the cache grows with each distinct font and sample.
		/// </summary>
		private static Dictionary<Font, List<Tuple<string, FontMeasurement>>> FontMeasurementCache = new Dictionary<Font, List<Tuple<string, FontMeasurement>>>(new FontEquality());
		#endregion
	}
	/// <summary>
	/// Class for a pure data type representing font character cost measurements.
	/// At present, it just measures the width of a font's sample text using the averages of this and in the future it may
	/// aggregate the widths of pieces with trigrams or more.
	/// </summary>
	public struct FontMeasurement {
		public readonly SizeF AverageCharacterSize;	// Average width in pixels for each character in the sample text
		public readonly SizeF MaximumCharacterSize;	// Maximum width in pixels for any character in the sample text
		private FontMeasurement(SizeF avg, SizeF max) {
			AverageCharacterSize = avg;
			MaximumCharacterSize = max;
		}
		/// <summary>
		/// This creates a new FontMeasurement record from the collected statistics of the sample in <paramref name="sample"/> and an arbitrary font.
		/// </summary>
		public static FontMeasurement New(string sample, Font font, MeasureSizeF measure) {
			var width = measure(sample, font);
			// Only Width is averaged and Height keeps the full sample's height. An empty sample
			// (IdTypeInfo's) measures no width: a non-finite one made a control of it unarrangeable.
			width.Width /= Math.Max(sample.Length, 1);
			var maxWidth = new SizeF(0, 0);
			// Each character is measured on its own, and the whole SizeF of the widest one is
			// kept.
			for (int i = sample.Length; --i >= 0;) {
				var w = measure(sample.Substring(i, 1), font);
				if (w.Width > maxWidth.Width)
					maxWidth = w;
			}
			return new FontMeasurement(width, maxWidth);
		}
	}
}
