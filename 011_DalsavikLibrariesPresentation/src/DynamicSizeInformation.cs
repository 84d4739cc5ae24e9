using System;
using System.Collections.Generic;
using System.Drawing;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.Libraries.Presentation
{
	/// <summary>
	/// A class which stores additional information specifying the displayed sizing of a value from a column.
	/// The display may be a single value, or may be the editor for a column with multiple values.
	/// The actual properties applied are obtained from the containing Table object, for a specific maximum size value.
	/// <para>
	/// Containing the Builder delegate by reference, this object does not require creation for all columns as the get is overridden.
	/// Instead, creation is done only for the ones requested in the user interface and the size cached for reuse.
	/// </para>
	/// </summary>
	public class DynamicSizeInformation
	{
		private readonly Builder FormatterPropertiesBuilder;
		/// <summary>
		/// A delegate of this Type creates a <see cref="Dalsavik.Libraries.Presentation.FormatterProperties"/> (containing <see cref="Dalsavik.Libraries.Presentation.SizingInformation"/>).
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public delegate FormatterProperties Builder(DBI_Column v);
		public DynamicSizeInformation(Builder builder)
		{
			FormatterPropertiesBuilder = builder;
		}
		/// <summary>
		/// The cache is static and keyed only by column, so the first builder to ask for a column
		/// decides its properties for every instance, and later builders are never called for it.
		/// </summary>
		private static Dictionary<DBI_Column, FormatterProperties> Cache = new Dictionary<DBI_Column, FormatterProperties>();
		public FormatterProperties GetFormatterProperties(DBI_Column v)
		{
			FormatterProperties fp = null;
			lock (Cache)
			{
				if (!Cache.TryGetValue(v, out fp))
				{
					// The builder runs while the lock is held, so it must not call back into
					// GetFormatterProperties.
					Cache.Add(v, fp = FormatterPropertiesBuilder(v));
				}
			}
			return fp;
		}
	}
	public class DynamicTypeFormatter : TypeFormatter, FormatterProperties
	{
		/// <summary>
		/// A delegate of this Type creates a DynamicTypeFormatter.
		/// <para>
		/// The parameter(s) will typically include a formatter and sizing for the given sample size of the given data item.
		/// </para> 
		/// </summary>
		/// <param name="dbicolumn"></param>
		/// <returns></returns>
		public delegate DynamicTypeFormatter Builder(DBI_Column dbicolumn);
		private readonly TypeFormatter TypeEditTextHandlerProxy;
		private readonly FormatterProperties FormatterPropertiesProxy;

		/// <summary>
		/// Formatting calls go to formatHandler and sizing and alignment to propertiesHandler, so
		/// the two parts can come from different sources.
		/// </summary>
		public DynamicTypeFormatter(FormatterProperties propertiesHandler, TypeFormatter formatHandler)
		{
			TypeEditTextHandlerProxy = formatHandler;
			FormatterPropertiesProxy = propertiesHandler;
		}
		public Dalsavik.Libraries.TypeInfo.TypeInfo GetTypeInfo()
		{
			return TypeEditTextHandlerProxy.GetTypeInfo();
		}
		public string Format(object val)
		{
			return TypeEditTextHandlerProxy.Format(val);
		}
		public SizingInformation SizingInformation
		{
			get
			{
				return FormatterPropertiesProxy.SizingInformation;
			}
		}
		public StringAlignment PreferredAlignment
		{
			get
			{
				return FormatterPropertiesProxy.PreferredAlignment;
			}
		}
	}
	public class DynamicFormatterProperties : FormatterProperties
	{
		/// <summary>
		/// formattedCollection is not stored.
		/// </summary>
		public DynamicFormatterProperties(SizingInformation s, StringAlignment alignment, List<string> formattedCollection)
		{
			SizingInformation = s;
			PreferredAlignment = alignment;
		}
		public DynamicFormatterProperties(FormatterProperties existing, uint newMax, List<string> formattingCollection)
		{
			// The width is clamped to newMax: minimum is the smaller of the old minimum and
			// newMax, while preferred and maximum both become newMax. For example, old minimum 120
			// with newMax 80 gives 80, 80, 80. Heights are kept.
			SizingInformation = new SizingInformation(new SizingInformation(existing.SizingInformation.Sample, (Dalsavik.Libraries.Drawing.Distance)Math.Min(existing.SizingInformation.MinWidth.Value, newMax), (Dalsavik.Libraries.Drawing.Distance)newMax, (Dalsavik.Libraries.Drawing.Distance)newMax, existing.SizingInformation.MinHeight, existing.SizingInformation.PreferredHeight, existing.SizingInformation.MaxHeight), formattingCollection);
			PreferredAlignment = existing.PreferredAlignment;
		}

		public SizingInformation SizingInformation
		{
			get;
			private set;
		}

		public StringAlignment PreferredAlignment
		{
			get;
			private set;
		}
	}
}
