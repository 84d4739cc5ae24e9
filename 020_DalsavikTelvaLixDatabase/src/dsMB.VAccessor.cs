using System;
using System.Linq.Expressions;
using System.Xml.Serialization;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB : XAFDataSet {
		/// <summary>
		/// Provides typed access to elements of Vars.
		/// </summary>
		[Invariant]
		public class VAccessor {
			/// <summary>
			/// The non-NULL component of var DBVersion.
			/// </summary>
			public readonly RequiredDataVariable<string> DBVersion;
			/// <summary>
			/// The non-NULL component of var DBServerVersion.
			/// </summary>
			public readonly RequiredDataVariable<string> DBServerVersion;
			/// <summary>
			/// The non-NULL component of var MinMBAppVersion.
			/// </summary>
			public readonly RequiredDataVariable<string> MinMBAppVersion;
			/// <summary>
			/// The non-NULL component of var MinAReqAppVersion.
			/// </summary>
			public readonly RequiredDataVariable<string> MinAReqAppVersion;
			/// <summary>
			/// The non-NULL component of var MinMBRemoteAppVersion.
			/// </summary>
			public readonly RequiredDataVariable<string> MinMBRemoteAppVersion;
			/// <summary>
			/// The var CompanyLocationID.
			/// </summary>
			public readonly NullableDataVariable<Guid> CompanyLocationID;
			/// <summary>
			/// The var NewsURL.
			/// </summary>
			public readonly NullableDataVariable<string> NewsURL;
			/// <summary>
			/// The var OrganizationName.
			/// </summary>
			public readonly NullableDataVariable<string> OrganizationName;
			/// <summary>
			/// The var CompanyLogo.
			/// </summary>
			public readonly NullableDataVariable<byte[]> CompanyLogo;
			/// <summary>
			/// The non-NULL component of var ReportFont.
			/// </summary>
			public readonly RequiredDataVariable<string> ReportFont;
			/// <summary>
			/// The non-NULL component of var ReportFontFixedWidth.
			/// </summary>
			public readonly RequiredDataVariable<string> ReportFontFixedWidth;
			/// <summary>
			/// The non-NULL component of var ReportFontSize.
			/// </summary>
			public readonly RequiredDataVariable<int> ReportFontSize;
			/// <summary>
			/// The non-NULL component of var ReportFontSizeFixedWidth.
			/// </summary>
			public readonly RequiredDataVariable<int> ReportFontSizeFixedWidth;
			/// <summary>
			/// The non-NULL component of var BarCodeSymbology.
			/// </summary>
			public readonly RequiredDataVariable<sbyte> BarCodeSymbology;
			/// <summary>
			/// The var ActiveFilterInterval.
			/// </summary>
			public readonly NullableDataVariable<TimeSpan> ActiveFilterInterval;
			/// <summary>
			/// The var ActiveFilterSinceDate.
			/// </summary>
			public readonly NullableDataVariable<DateTime> ActiveFilterSinceDate;
			/// <summary>
			/// The var HiddenFeatures.
			/// </summary>
			public readonly NullableDataVariable<Set<string>> HiddenFeatures;
			/// <summary>
			/// The non-NULL component of var POSequence.
			/// </summary>
			public readonly RequiredDataVariable<long> POSequence;
			/// <summary>
			/// The non-NULL component of var POSequenceFormat.
			/// </summary>
			public readonly RequiredDataVariable<string> POSequenceFormat;
			/// <summary>
			/// The var BillingContactID.
			/// </summary>
			public readonly NullableDataVariable<Guid> BillingContactID;
			/// <summary>
			/// The var PurchaserContactID.
			/// </summary>
			public readonly NullableDataVariable<Guid> PurchaserContactID;
			/// <summary>
			/// The var POFormAdditionalBlankLines.
			/// </summary>
			public readonly NullableDataVariable<sbyte> POFormAdditionalBlankLines;
			/// <summary>
			/// The var POFormAdditionalInformation.
			/// </summary>
			public readonly NullableDataVariable<string> POFormAdditionalInformation;
			/// <summary>
			/// The var POInvoiceContactID.
			/// </summary>
			public readonly NullableDataVariable<Guid> POInvoiceContactID;
			/// <summary>
			/// The var POFormTitle.
			/// </summary>
			public readonly NullableDataVariable<string> POFormTitle;
			/// <summary>
			/// The non-NULL component of var WRSequence.
			/// </summary>
			public readonly RequiredDataVariable<long> WRSequence;
			/// <summary>
			/// The non-NULL component of var WRSequenceFormat.
			/// </summary>
			public readonly RequiredDataVariable<string> WRSequenceFormat;
			/// <summary>
			/// The non-NULL component of var WOSequence.
			/// </summary>
			public readonly RequiredDataVariable<long> WOSequence;
			/// <summary>
			/// The non-NULL component of var WOSequenceFormat.
			/// </summary>
			public readonly RequiredDataVariable<string> WOSequenceFormat;
			/// <summary>
			/// The var WODefaultDuration.
			/// </summary>
			public readonly NullableDataVariable<TimeSpan> WODefaultDuration;
			/// <summary>
			/// The non-NULL component of var ManageRequestStates.
			/// </summary>
			public readonly RequiredDataVariable<bool> ManageRequestStates;
			/// <summary>
			/// The non-NULL component of var CopyWSHCommentToRSH.
			/// </summary>
			public readonly RequiredDataVariable<bool> CopyWSHCommentToRSH;
			/// <summary>
			/// The var WOFormAdditionalBlankLines.
			/// </summary>
			public readonly NullableDataVariable<sbyte> WOFormAdditionalBlankLines;
			/// <summary>
			/// The var WOFormAdditionalInformation.
			/// </summary>
			public readonly NullableDataVariable<string> WOFormAdditionalInformation;
			/// <summary>
			/// The non-NULL component of var PhonePrefix.
			/// </summary>
			public readonly RequiredDataVariable<string> PhonePrefix;
			/// <summary>
			/// The non-NULL component of var PmGenerateInterval.
			/// </summary>
			public readonly RequiredDataVariable<TimeSpan> PmGenerateInterval;
			/// <summary>
			/// Construct a new VAccessor for the specified dataset instance
			/// </summary>
			/// <param name="this_dataset">The dataset being defined</param>
			public VAccessor(dsMB this_dataset) {
				// Each field is filled by casting the object that AddDataVariable returns for its
				// schema field, so the cast type must match that field's declared type and
				// nullability; a mismatch throws InvalidCastException here, when the dataset
				// builds this accessor, not later when the value is read.
				this.DBVersion = (RequiredDataVariable<string>)this_dataset.AddDataVariable((Field)Schema.V.DBVersion);
				this.DBServerVersion = (RequiredDataVariable<string>)this_dataset.AddDataVariable((Field)Schema.V.DBServerVersion);
				this.MinMBAppVersion = (RequiredDataVariable<string>)this_dataset.AddDataVariable((Field)Schema.V.MinMBAppVersion);
				this.MinAReqAppVersion = (RequiredDataVariable<string>)this_dataset.AddDataVariable((Field)Schema.V.MinAReqAppVersion);
				this.MinMBRemoteAppVersion = (RequiredDataVariable<string>)this_dataset.AddDataVariable((Field)Schema.V.MinMBRemoteAppVersion);
				// The ID vars (CompanyLocationID and the billing, purchaser and PO invoice
				// contacts) are Guid values that may be NULL, so readers must allow for no row
				// being chosen.
				this.CompanyLocationID = (NullableDataVariable<Guid>)this_dataset.AddDataVariable((Field)Schema.V.CompanyLocationID);
				this.NewsURL = (NullableDataVariable<string>)this_dataset.AddDataVariable((Field)Schema.V.NewsURL);
				this.OrganizationName = (NullableDataVariable<string>)this_dataset.AddDataVariable((Field)Schema.V.OrganizationName);
				// CompanyLogo is held as raw bytes and may be NULL when no logo is stored.
				this.CompanyLogo = (NullableDataVariable<byte[]>)this_dataset.AddDataVariable((Field)Schema.V.CompanyLogo);
				this.ReportFont = (RequiredDataVariable<string>)this_dataset.AddDataVariable((Field)Schema.V.ReportFont);
				this.ReportFontFixedWidth = (RequiredDataVariable<string>)this_dataset.AddDataVariable((Field)Schema.V.ReportFontFixedWidth);
				// The two report font sizes are required ints, each paired with its own font name
				// above.
				this.ReportFontSize = (RequiredDataVariable<int>)this_dataset.AddDataVariable((Field)Schema.V.ReportFontSize);
				this.ReportFontSizeFixedWidth = (RequiredDataVariable<int>)this_dataset.AddDataVariable((Field)Schema.V.ReportFontSizeFixedWidth);
				// BarCodeSymbology is a required sbyte, so any code stored for it must fit in the
				// range -128 to 127.
				this.BarCodeSymbology = (RequiredDataVariable<sbyte>)this_dataset.AddDataVariable((Field)Schema.V.BarCodeSymbology);
				// The active filter has two nullable parts, an interval and a since date; either
				// or both may be absent.
				this.ActiveFilterInterval = (NullableDataVariable<TimeSpan>)this_dataset.AddDataVariable((Field)Schema.V.ActiveFilterInterval);
				this.ActiveFilterSinceDate = (NullableDataVariable<DateTime>)this_dataset.AddDataVariable((Field)Schema.V.ActiveFilterSinceDate);
				// HiddenFeatures is a nullable set of strings, so NULL and an empty set are
				// separate states.
				this.HiddenFeatures = (NullableDataVariable<Set<string>>)this_dataset.AddDataVariable((Field)Schema.V.HiddenFeatures);
				// Each of the PO, WR and WO counters is a required long, stored next to its
				// required format string; the counter and format are kept as separate vars and are
				// read separately.
				this.POSequence = (RequiredDataVariable<long>)this_dataset.AddDataVariable((Field)Schema.V.POSequence);
				this.POSequenceFormat = (RequiredDataVariable<string>)this_dataset.AddDataVariable((Field)Schema.V.POSequenceFormat);
				this.BillingContactID = (NullableDataVariable<Guid>)this_dataset.AddDataVariable((Field)Schema.V.BillingContactID);
				this.PurchaserContactID = (NullableDataVariable<Guid>)this_dataset.AddDataVariable((Field)Schema.V.PurchaserContactID);
				// The additional blank line counts for the PO and WO forms are nullable sbytes, so
				// a stored count must fit in the range -128 to 127.
				this.POFormAdditionalBlankLines = (NullableDataVariable<sbyte>)this_dataset.AddDataVariable((Field)Schema.V.POFormAdditionalBlankLines);
				this.POFormAdditionalInformation = (NullableDataVariable<string>)this_dataset.AddDataVariable((Field)Schema.V.POFormAdditionalInformation);
				this.POInvoiceContactID = (NullableDataVariable<Guid>)this_dataset.AddDataVariable((Field)Schema.V.POInvoiceContactID);
				this.POFormTitle = (NullableDataVariable<string>)this_dataset.AddDataVariable((Field)Schema.V.POFormTitle);
				this.WRSequence = (RequiredDataVariable<long>)this_dataset.AddDataVariable((Field)Schema.V.WRSequence);
				this.WRSequenceFormat = (RequiredDataVariable<string>)this_dataset.AddDataVariable((Field)Schema.V.WRSequenceFormat);
				this.WOSequence = (RequiredDataVariable<long>)this_dataset.AddDataVariable((Field)Schema.V.WOSequence);
				this.WOSequenceFormat = (RequiredDataVariable<string>)this_dataset.AddDataVariable((Field)Schema.V.WOSequenceFormat);
				this.WODefaultDuration = (NullableDataVariable<TimeSpan>)this_dataset.AddDataVariable((Field)Schema.V.WODefaultDuration);
				// ManageRequestStates and CopyWSHCommentToRSH are required bools, so each always
				// holds true or false and never NULL.
				this.ManageRequestStates = (RequiredDataVariable<bool>)this_dataset.AddDataVariable((Field)Schema.V.ManageRequestStates);
				this.CopyWSHCommentToRSH = (RequiredDataVariable<bool>)this_dataset.AddDataVariable((Field)Schema.V.CopyWSHCommentToRSH);
				this.WOFormAdditionalBlankLines = (NullableDataVariable<sbyte>)this_dataset.AddDataVariable((Field)Schema.V.WOFormAdditionalBlankLines);
				this.WOFormAdditionalInformation = (NullableDataVariable<string>)this_dataset.AddDataVariable((Field)Schema.V.WOFormAdditionalInformation);
				this.PhonePrefix = (RequiredDataVariable<string>)this_dataset.AddDataVariable((Field)Schema.V.PhonePrefix);
				// PmGenerateInterval is a required TimeSpan, while WODefaultDuration above is
				// nullable; code reading the duration must handle its absence, but the interval
				// always has a value.
				this.PmGenerateInterval = (RequiredDataVariable<TimeSpan>)this_dataset.AddDataVariable((Field)Schema.V.PmGenerateInterval);
			}
		}
	}
}
