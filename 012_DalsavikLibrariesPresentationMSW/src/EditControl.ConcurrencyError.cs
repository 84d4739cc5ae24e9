using System.Collections.Generic;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	/// <summary>
	/// This dialog displays the column differences behind a concurrency error raised when writing a record to the database,
	/// and asks whether the database record should be overwritten anyway.
	/// </summary>
	[System.ComponentModel.DesignerCategory("Code")]
	public class ConcurrencyError : TblForm<XAF.UI.UIPanel> {
		/// <summary>
		/// Builds the list of differing columns and the Yes/No prompt; with isDelete there is no
		/// proposed value, so the Proposed Change column is left out.
		/// </summary>
		private ConcurrencyError(XAF.UI.UIFactory uiFactory, List<RowValue> valueList, bool isDelete)
			: base(uiFactory, PanelHelper.NewCenterColumnPanel(uiFactory, null)) {
			PanelHelper.SetColumnPanelGaps(FormContents, 3, 3);
			Caption = KB.K("Update Error");

			// Replace the DefaultButtonSet with: Yes (set DialogResult), No (Set DialogResult) via use of a CloseFormCommand command
			var bp = new ButtonRowPanel(uiFactory, 10);
			bp.Add(uiFactory.CreateButton(
					KB.K("Yes"),
					new XAF.UI.CloseFormCommand(KB.K("Select to overwrite the database record with changes"), this, UIDialogResult.Yes)
				));
			bp.Add(uiFactory.CreateButton(
					KB.K("No"),
					new XAF.UI.CloseFormCommand(KB.K("Select to cancel changes to the database"), this, UIDialogResult.No)
				));
			XAF.UI.UIPanel row=PanelHelper.NewCenterRowPanel(uiFactory, null);
			PanelHelper.SetRowPanelGaps(row, 0, 0);
			row.Add(uiFactory.CreateLabel(isDelete? KB.K("Do you want to delete the record even though it has been changed?") :KB.K("Do you want to overwrite the current database record with the proposed changes?")));
			row.Add(bp);
			FormContents.Add(
				uiFactory.CreateLabel(KB.K("Database update failed with a concurrency error")));
			var table = uiFactory.CreateList(
					ObjectTypeInfo.Universe,
					null,
					XAF.UI.UIListStyles.Line | XAF.UI.UIListStyles.DisplaySingleSelect,
					null
				)
				;
			FormContents.Add(
				table);
			FormContents.Add(
				uiFactory.CreateLabel(KB.K("An Update error has occurred:")));
			FormContents.Add(
				row);

			// Column widths: the column-name column is 90 wide and each value column is 150 wide.
			var colFormatter = new StringTypeInfo(0, 150, 0, false, false, false);
			XAF.UI.IListColumn col1 = table.AddColumn(new StringTypeInfo(0, 90, 0, false, false, false).GetTypeFormatter(Application.InstanceFormatCultureInfo), KB.K("Column"), false);
			XAF.UI.IListColumn col2 = table.AddColumn(colFormatter.GetTypeFormatter(Application.InstanceFormatCultureInfo), KB.K("Original Value"), false);
			XAF.UI.IListColumn col3 = table.AddColumn(colFormatter.GetTypeFormatter(Application.InstanceFormatCultureInfo), KB.K("Current Database Value"), false);
			// Null when deleting, and the loop below checks for null before setting a proposed
			// value.
			XAF.UI.IListColumn col4 = isDelete ? null : table.AddColumn(colFormatter.GetTypeFormatter(Application.InstanceFormatCultureInfo), KB.K("Proposed Change"), false);

			// Each row is appended first, and the column values are then set on that newly
			// appended row.
			foreach (RowValue rowValue in valueList) {
				table.Append(rowValue);
				col1.SetValue(rowValue.Column);
				col2.SetValue(rowValue.Original);
				col3.SetValue(rowValue.Current);
				if (col4 != null)
					col4.SetValue(rowValue.Proposed);
			}
		}
		/// <summary>
		/// Create a list of the fields in the row that are different between the Original verson of the loaded data and the current (pre-update) version of the database
		/// </summary>
		/// <param name="isDelete">Set to true if the row was deleted in the DataSet.</param>
		static private List<RowValue> PrepareValueList(XAFClient DB, System.Data.DBConcurrencyException e, CommonLogic callingForm, out bool isDelete) {
			List<RowValue> list = new List<RowValue>();
			var row = e.Row;
			isDelete = row.RowState == System.Data.DataRowState.Deleted;
			// The row is read into a clone of the row's DataSet, so the fetched database row does
			// not touch the calling form's data.
			using (var ds = (XAFDataSet)row.Table.DataSet.Clone()) {
				// Give it a name before anyone asks for it
				ds.DataSetName = "ConcurrencyError";
				// Add the current database row
				var tableSchema = ((DBIDataTable)row.Table).Schema;
				// The original version is used because the current version is not readable on a
				// deleted row.
				var internalIdValue = tableSchema.InternalIdColumn[row, System.Data.DataRowVersion.Original];
				System.Data.DataRow database = DB.ViewAdditionalRow(ds, tableSchema,
					new SqlExpression(tableSchema.InternalId).Eq(
					SqlExpression.Constant(internalIdValue)
				));
				// The row no longer exists in the database.
				if (database == null)
					return null;
				var columns=tableSchema.Columns;
				// The loop runs backwards, so the differences are listed from the last column to
				// the first.
				for (int n = columns.Count; --n >= 0;) {
					DBI_Column c = columns[n];
					object colOriginalValue = c[row, System.Data.DataRowVersion.Original];
					object colDatabaseValue = c[database];
					// Only columns whose loaded original value differs from the current database
					// value are listed; an empty list still shows the dialog.
					if (!c.EffectiveType.GenericEquals(colOriginalValue, colDatabaseValue)) {
						Key colKey = callingForm.GetLabelForColumn(c, internalIdValue);
						// If the calling form gives no label for the column, the column's full
						// name is used.
						if (colKey == null)
							colKey = GeneralKeyBuilder.T(c.FullName);
						object proposedValue = isDelete ? null : c[row, System.Data.DataRowVersion.Current];
						var formatter = c.EffectiveType.GetTypeFormatter(Application.InstanceFormatCultureInfo);
						// With no type formatter the values are shown with ToString, and null is
						// shown as an empty string.
						if (formatter == null) {
							list.Add(new RowValue(colKey.Translate(),
								colOriginalValue == null ? "" : colOriginalValue.ToString(),
								colDatabaseValue == null ? "" : colDatabaseValue.ToString(),
								proposedValue == null ? "" : proposedValue.ToString()
							));
						}
						else {
							list.Add(new RowValue(colKey.Translate(),
								formatter.Format(colOriginalValue),
								formatter.Format(colDatabaseValue),
								formatter.Format(proposedValue)
							));
						}
					}
				}
				return list;
			}
		}
		/// <summary>
		/// Show a concurrency error for a specific singular exception.
		/// </summary>
		/// <returns>Yes if the user chose to overwrite the database record; Abort (Ignore for a deleted row) if the row no longer exists in the database.</returns>
		static public XAF.UI.UIDialogResult Show(XAFClient DB, System.Data.DBConcurrencyException e, CommonLogic callingForm) {
			bool isDelete;
			List<RowValue> list = PrepareValueList(DB, e, callingForm, out isDelete);
			// No dialog appears when the row no longer exists in the database.
			if (list == null) return isDelete ? XAF.UI.UIDialogResult.Ignore : XAF.UI.UIDialogResult.Abort;
			using (ConcurrencyError f = new ConcurrencyError(callingForm.CommonUI.UIFactory, list, isDelete)) {
				f.ShowAppModalAndWait();
				return f.DialogResult;
			}
		}
		public override string GetHelpContext() {
			return Presentation.KB.HelpTopicKey("ConcurrencyError");
		}
	}
	internal class RowValue {
		public readonly string Column;
		public readonly object Original;
		public readonly object Current;
		public readonly object Proposed;
		public RowValue(string col, object orig, object cur, object prop) {
			Column = col;
			Original = orig;
			Current = cur;
			Proposed = prop;
		}
	}
}
