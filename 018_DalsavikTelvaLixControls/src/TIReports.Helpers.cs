/*
 * Builds the report pieces the TIReports class uses: column sets for contacts, users and request
 * state history, computed values for location text and barcode images, factories for report and
 * table descriptors, and an action that clears print flags. The column builders nest: UserColumn
 * includes ContactColumns, and RequestStateHistoryColumns includes UserColumns. The FieldSelect
 * effect a caller passes in is matched against ShowAll, ShowXID and similar values through
 * ShowIfOneOf or XIDIfOneOf to decide which columns show. ContactColumns uses
 * LocationDetailExpression for its hidden location column, and CodeDescReportTbl pairs
 * TblDrivenReportRtbl with CodeDescColumnBuilder to report a code/description table.
 */
using System.Drawing;
using System;

using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.RDLReports;
using Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.TelvaLix.Database;
using Dalsavik.Libraries.DataFlow;
using Expression=Dalsavik.Libraries.RDL2010.Expression;
using ICtorArg=Dalsavik.Libraries.Presentation.TblLayoutNode.ICtorArg;
using System.Collections.Generic;
using System.Linq;

namespace Dalsavik.TelvaLix.Controls {
	public partial class TIReports : TIGeneralMB3 {
        /// <summary>
        /// The calculation's inputs are read by position, so the TblQueryPath array below must keep
        /// this order: 0 Code, 1 Desc, 2 PostalAddressID, 3 to 8 the six postal address fields, 9
        /// UnitID, and 10 to 12 Make, Model and Serial.
        /// </summary>
        public static TblQueryCalculation LocationDetailExpression(DBI_PathToRow pathToLocationRow, bool includeCode = false) {
            // The evaluator gets one value per input, in the order of the inputs array, with null
            // where the path yields no value.
            var evaluator = new TblQueryCalculation.ClientExpressionEvaluatorDelegate(delegate(object[] values) {
                var add = new System.Text.StringBuilder();
                // The code is only added when includeCode is set, so by default the text starts
                // with the description.
                if (includeCode && values[0] != null)
                    add.AppendLine((string)values[0]);
                if (values[1] != null)
                    add.AppendLine((string)values[1]);

                // A postal address takes precedence over the unit. When PostalAddressID and UnitID
                // are both set, only the address lines appear; the unit lines appear only when
                // there is no postal address.
                if (values[2] != null) {
                    // Indices 3 through 8 are Address1, Address2, City, Territory, Country and
                    // PostalCode, and any that are null are skipped.
                    for (int i = 3; i < 3 + 6; ++i) {
                        if (values[i] != null)
                            add.AppendLine((string)values[i]);
                    }
                }
                else if (values[3 + 6] != null) {
                    // values[9] was UnitID, so indices 10 to 12 are Make, Model and Serial.
                    for (int i = 3 + 7; i < 3 + 10; ++i) {
                        if (values[i] != null)
                            add.AppendLine((string)values[i]);
                    }
                }
                // AppendLine ends every piece with a newline, and TrimEnd removes the last one.
                // For example, Desc "Shop" plus City "Oslo" gives "Shop" and "Oslo" on two lines,
                // with no trailing newline. Having no pieces gives null, not an empty string.
                if (add.Length != 0)
                    return add.ToString().TrimEnd();
                return null;
            });

            StringTypeInfo locationDescType = new StringTypeInfo(0, 1073741823u, 8, true, true, true);
            return new TblQueryCalculation(evaluator, locationDescType,
                new TblQueryValue[] {
                    new TblQueryPath(new DBI_Path(pathToLocationRow, dsMB.Path.T.Location.F.Code)),
                    new TblQueryPath(new DBI_Path(pathToLocationRow, dsMB.Path.T.Location.F.Desc)),
                    new TblQueryPath(new DBI_Path(pathToLocationRow, dsMB.Path.T.Location.F.PostalAddressID)),
                    new TblQueryPath(new DBI_Path(pathToLocationRow, dsMB.Path.T.Location.F.PostalAddressID.F.Address1)),
                    new TblQueryPath(new DBI_Path(pathToLocationRow, dsMB.Path.T.Location.F.PostalAddressID.F.Address2)),
                    new TblQueryPath(new DBI_Path(pathToLocationRow, dsMB.Path.T.Location.F.PostalAddressID.F.City)),
                    new TblQueryPath(new DBI_Path(pathToLocationRow, dsMB.Path.T.Location.F.PostalAddressID.F.Territory)),
                    new TblQueryPath(new DBI_Path(pathToLocationRow, dsMB.Path.T.Location.F.PostalAddressID.F.Country)),
                    new TblQueryPath(new DBI_Path(pathToLocationRow, dsMB.Path.T.Location.F.PostalAddressID.F.PostalCode)),
                    new TblQueryPath(new DBI_Path(pathToLocationRow, dsMB.Path.T.Location.F.RelativeLocationID.F.UnitID)),
                    new TblQueryPath(new DBI_Path(pathToLocationRow, dsMB.Path.T.Location.F.RelativeLocationID.F.UnitID.F.Make)),
                    new TblQueryPath(new DBI_Path(pathToLocationRow, dsMB.Path.T.Location.F.RelativeLocationID.F.UnitID.F.Model)),
                    new TblQueryPath(new DBI_Path(pathToLocationRow, dsMB.Path.T.Location.F.RelativeLocationID.F.UnitID.F.Serial))
            });
        }
        /// <summary>
        /// Wraps a Tbl creator, so the Tbl is made later by the creator instead of now.
        /// </summary>
        public static IPTbl NewRemotePTbl(Dalsavik.Libraries.Presentation.DelayedCreateTbl tblCreator) {
            return new DelayedCreatePTbl(tblCreator);
        }
        /// <summary>
        /// Wraps a Tbl that already exists.
        /// </summary>
        public static IPTbl NewRemotePTbl(Dalsavik.Libraries.Presentation.Tbl tbl) {
            return new SpecificPTbl(tbl);
        }
        /// <summary>
        /// The PTbl names the CodeDescReportTbl class rather than holding an instance of it.
        /// </summary>
        public static IPTbl NewCodeDescPTbl() {
             return new TblClassPTbl(typeof(CodeDescReportTbl));
        }
        /// <summary>
        /// Uses ReportViewerControl as the viewer; the overload below lets the caller choose the
        /// viewer type.
        /// </summary>
        internal static RTbl TblDrivenReportRtbl(params RTblBase.ICtorArg[] controls) {
            return new RTbl(typeof(TblDrivenReport), typeof(ReportViewerControl), controls);
        }
        internal static RTbl TblDrivenReportRTbl(System.Type viewerControlType, params RTblBase.ICtorArg[] controls) {
            return new RTbl(typeof(TblDrivenReport), viewerControlType, controls);
        }
        static Libraries.Translation.Key Filters(Tbl.TblIdentification t) {
            return KB.TOi(t);
        }

        /// <summary>
        /// A private constructor, so no TIReports instance can be created outside the class.
        /// </summary>
        private TIReports() {
        }

        /// <summary>
        /// The evaluator is made per report. The symbology comes from the value checked in the
        /// report's BarCodeSymbologyNodeInfo control, and it falls back to None when that node is
        /// absent or its value is null. One BarCode converter is then reused for every row, and the
        /// image is returned as a blob.
        /// </summary>
        internal static TblQueryCalculation ValueAsBarcode(DBI_Path textPath, bool includeCodeInDisplay = false) {
            return new TblQueryCalculation(
                clientExpressionEvaluatorProvider: rl => {
                    BarCodeSymbology sym = rl.BarCodeSymbologyNodeInfo != null ? (BarCodeSymbology)(rl.BarCodeSymbologyNodeInfo.CheckedControl.Value ?? BarCodeSymbology.None) : BarCodeSymbology.None;
                    var bcConverter = new BarCode(sym, includeCodeInDisplay);
					return delegate(object[] inputs) {
						// inputs[0] is the value at textPath, the only input, cast to string.
						return bcConverter.ImageFromString((string)inputs[0]);
					};
                },
                resultType: new BlobTypeInfo(0, Int32.MaxValue, true),
                inputs: new TblQueryValue[] {
                    new TblQueryPath(textPath)
                });

        }
        // Sets up the report button that does the actual clearing.
        static private TblActionNode ClearSelectForPrintCommand(DBI_Path selectForPrintFlagPath, DBI_Path reportLinkToRecord) {
            // The delegate gets the report context rl, which supplies the filters and the database
            // session the update runs on.
            return new TblReportCustomAction(
                buttonText: KB.K("Clear Select for Printing"),
                tip: KB.K("Clear the select for printing flag on all records that match the current print filter"),
                delegateCommand: rl => {
                    // To ensure that only the records whose print flag should be cleared we need to clear just the
                    // "currently active set" (eg those records left after you did the selective printing/exporting)
                    // If that is the same as all print flagged then the where clause is not necessary but if there
                    // is a print filter it would ensure only the right ones are cleared.
                    // Because the interactive reports must have only one table, we can only have UPDATE the flags
                    // if the target OT is the same as the reporting OT.
                    // but only if the reported OT is the flagged OT so we just use the flag path to get the table
                    // Only the server can apply the filter in the update, so a filter the client has to evaluate is refused.
                    if (!rl.GetReportClientFilter().IsConstant(true))
                        throw new NotImplementedException(Dalsavik.Libraries.Translation.GeneralKeyBuilder.I("Unable to apply client-side filtering to Clear Select for Printing"));
                    // The flag is cleared on the flagged table's rows whose ids the report's server filter selects through reportLinkToRecord.
                    rl.DB.Session.ExecuteCommand(new UpdateSpecification(selectForPrintFlagPath.ReferencedTable, new DBI_Column[] { selectForPrintFlagPath.ReferencedColumn }, new SqlExpression[] { SqlExpression.Constant(false) },
                        new SqlExpression(selectForPrintFlagPath.ReferencedTable.InternalId).In(new SelectSpecification(reportLinkToRecord.Table, new SqlExpression[] { new SqlExpression(reportLinkToRecord) }, rl.GetReportServerFilter(), null))), null);
                }
            );
        }

        /// <summary>
        /// Gives an empty list, or a list holding a single DefaultShowInDetailsCol.Show() argument.
        /// A List is returned so callers can append more arguments.
        /// </summary>
        static private List<ICtorArg> BuildShowArgList(bool show) {
            var list = new List<ICtorArg>();
            if (show)
                list.Add(DefaultShowInDetailsCol.Show());
            return list;
        }

        /// <summary>
        /// Copies extraArgs into a new list that can grow, as ContactColumns does when it adds bold
        /// for ShowXIDBold.
        /// </summary>
        static List<ICtorArg> BuildArgList(params ICtorArg[] extraArgs) {
            var list = new List<ICtorArg>(new ICtorArg[]{});
            list.AddRange(extraArgs);
            return list;
        }

        /// <summary>
        /// The node is keyed by VisibleReverseLinkagePathKey of both paths instead of by the joined
        /// path's own key, while its value still comes from startPath followed by endPath.
        /// </summary>
        static TblColumnNode ColumnNodeForUserContact(DBI_PathToRow startPath, DBI_Path endPath, params ICtorArg[] attrs) {
            return TblColumnNode.New(TIGeneralMB3.VisibleReverseLinkagePathKey(startPath, endPath), new DBI_Path(startPath, endPath), attrs);
        }

        #region Contact, User, and Request
        /// <summary>
        /// Holds the same three user fields as UserColumn but with keys from
        /// ColumnNodeForUserContact, and it adds no contact columns.
        /// </summary>
        static ColumnBuilder UserColumnsForContact(dsMB.PathClass.PathToUserRow User, FieldSelect effect = null) {
            return ColumnBuilder.New(User, 
            ColumnNodeForUserContact(User, dsMB.Path.T.User.F.AuthenticationCredential, FieldSelectMethods.ShowIfOneOf(effect, ShowAll, ShowXID)),
            ColumnNodeForUserContact(User, dsMB.Path.T.User.F.Desc, FieldSelectMethods.ShowIfOneOf(effect, ShowAll)),
            ColumnNodeForUserContact(User, dsMB.Path.T.User.F.Comment, FieldSelectMethods.ShowIfOneOf(effect, ShowAll)));
        }
        /// <summary>
        /// Resolves the link to the user row and builds the columns from that row.
        /// </summary>
        static ColumnBuilder UserColumns(dsMB.PathClass.PathToUserLink UserLink, FieldSelect effect = null) {
            return UserColumn(UserLink.PathToReferencedRow, effect);
        }
        /// <summary>
        /// AuthenticationCredential shows for ShowAll or ShowXID, while Desc and Comment show only
        /// for ShowAll. The user's contact columns get the same effect.
        /// </summary>
        static ColumnBuilder UserColumn(dsMB.PathClass.PathToUserRow User, FieldSelect effect = null) {
            return ColumnBuilder.New(User,
                TblColumnNode.New(User.F.AuthenticationCredential, FieldSelectMethods.ShowIfOneOf(effect, ShowAll, ShowXID)),
                TblColumnNode.New(User.F.Desc, FieldSelectMethods.ShowIfOneOf(effect, ShowAll)),
                TblColumnNode.New(User.F.Comment, FieldSelectMethods.ShowIfOneOf(effect, ShowAll)),
                ContactColumns(User.F.ContactID, effect)
            );
        }
        static ColumnBuilder ContactColumns(dsMB.PathClass.PathToContactLink ContactLink, FieldSelect effect = null) {
            return ContactColumns(ContactLink.PathToReferencedRow, effect);
        }
        /// <summary>
        /// The Code label shows "No one" when the code is null, and Code shows for ShowForContact,
        /// ShowXID, ShowXIDBold or ShowContactBusPhoneEmail.
        /// </summary>
        static ColumnBuilder ContactColumns(dsMB.PathClass.PathToContactRow Contact, FieldSelect effect = null) {
            var codeCol = BuildArgList(
                new MapLabelCol((Expression e) => e.IsNull.Query<Expression>(KB.K("No one"), e)),
                FieldSelectMethods.ShowIfOneOf(effect, ShowForContact, ShowXID, ShowXIDBold, ShowContactBusPhoneEmail));
            // Only the ShowXIDBold effect adds bold to Code; every other effect, null included,
            // leaves the default style.
            if (effect == ShowXIDBold)
                codeCol.Add(Fmt.SetFontStyle(FontStyle.Bold));

            // Of the contact fields, only Code, BusinessPhone and Email can show by default; the
            // rest are ShowNever. The location column uses LocationDetailExpression under the
            // LocationID key.
            return ColumnBuilder.New(Contact,
                TblColumnNode.New(Contact.F.Code, codeCol.ToArray()),
                TblColumnNode.New(Contact.F.BusinessPhone, FieldSelectMethods.ShowIfOneOf(effect, ShowForContact, ShowContactBusPhoneEmail)),
                TblColumnNode.New(Contact.F.FaxPhone, FieldSelect.ShowNever),
                TblColumnNode.New(Contact.F.HomePhone, FieldSelect.ShowNever),
                TblColumnNode.New(Contact.F.PagerPhone, FieldSelect.ShowNever),
                TblColumnNode.New(Contact.F.MobilePhone, FieldSelect.ShowNever),
                TblColumnNode.New(Contact.F.Email, FieldSelectMethods.ShowIfOneOf(effect, ShowForContact, ShowContactBusPhoneEmail), Fmt.SetFontStyle(FontStyle.Underline), Fmt.SetColor(Color.Blue),
                        new LabelFormattingArg(Fmt.SetHorizontalAlignment(StringAlignment.Near), Fmt.SetMonospace(false))),
                TblColumnNode.New(Contact.F.AlternateEmail, FieldSelect.ShowNever),
                TblColumnNode.New(Contact.F.WebURL, FieldSelect.ShowNever),
                TblQueryValueNode.New(Contact.F.LocationID.Key(), LocationDetailExpression(Contact.F.LocationID.PathToReferencedRow), FieldSelect.ShowNever),
                TblColumnNode.New(Contact.F.Id.L.ContactReport.ContactID.F.ContactRelationship, FieldSelect.ShowNever),
                TblColumnNode.New(Contact.F.PreferredLanguage, FieldSelect.ShowNever),
                TblColumnNode.New(Contact.F.LDAPGuid, FieldSelect.ShowNever),
                TblColumnNode.New(Contact.F.Comment, FieldSelect.ShowNever));
        }

        /// <summary>
        /// Resolves the link to the history row and passes the effect on.
        /// </summary>
        static ColumnBuilder RequestStateHistoryColumns(dsMB.PathClass.PathToRequestStateHistoryLink pathToLink, FieldSelect effect = null) {
            return RequestStateHistoryColumns(pathToLink.PathToReferencedRow, effect);
        }
        /// <summary>
        /// EffectiveDate shows for ShowStateHistory or ShowXID. The state and status use
        /// XIDIfOneOf, and the remaining fields show only for ShowAll. UserColumns is called
        /// without an effect, so it gets the default null rather than this method's effect.
        /// </summary>
        static ColumnBuilder RequestStateHistoryColumns(dsMB.PathClass.PathToRequestStateHistoryRow pathToRow, FieldSelect effect = null) {
            return ColumnBuilder.New(pathToRow,
                DateHHMMColumnNode(pathToRow.F.EffectiveDate, FieldSelectMethods.ShowIfOneOf(effect, ShowStateHistory, ShowXID)),
                CodeDescColumnBuilder.New(pathToRow.F.RequestStateID, FieldSelectMethods.XIDIfOneOf(effect, ShowStateHistory, ShowXIDAndCurrentStateHistoryState)), 
                CodeDescColumnBuilder.New(pathToRow.F.RequestStateHistoryStatusID, FieldSelectMethods.XIDIfOneOf(effect, ShowStateHistory)), 
                TblColumnNode.New(pathToRow.F.PredictedCloseDate, FieldSelectMethods.ShowIfOneOf(effect, ShowAll)),
                DateHHMMColumnNode(pathToRow.F.EntryDate, FieldSelectMethods.ShowIfOneOf(effect, ShowAll)),
                TblColumnNode.New(pathToRow.F.Comment, Fmt.SetMonospace(true), FieldSelectMethods.ShowIfOneOf(effect, ShowAll)),
                TblColumnNode.New(pathToRow.F.CommentToRequestor, Fmt.SetMonospace(true), FieldSelectMethods.ShowIfOneOf(effect, ShowAll)),
                UserColumns(pathToRow.F.UserID)
                );
        }
        /// <summary>
        /// Adds two columns to the base history set under labels keyed to pathToRow's context. End
        /// Date is the EffectiveDate reached through the RequestStateHistoryReport linkage; it is
        /// hidden in details and formatted as date only. State Duration comes from
        /// CommonExpressions.RequestStateHistoryDuration, is shown in details, and uses
        /// RDLReport.DHMFmt.
        /// </summary>
        static ColumnBuilder RequestStateHistoryWithDurationColumns(dsMB.PathClass.PathToRequestStateHistoryRow pathToRow, FieldSelect effect = null) {
            return ColumnBuilder.New(pathToRow,
                RequestStateHistoryColumns(pathToRow, effect),
                TblColumnNode.New(SameKeyContextAs.K(KB.K("End Date"), pathToRow),
                    pathToRow.F.Id.L.RequestStateHistoryReport.PreviousRequestStateHistoryID.F.RequestStateHistoryID.F.EffectiveDate, DefaultShowInDetailsCol.Hide(), RDLReport.DateOnlyFmt),
                TblQueryValueNode.New(SameKeyContextAs.K(KB.K("State Duration"), pathToRow),
                    new TblQueryExpression(CommonExpressions.RequestStateHistoryDuration(pathToRow.F)), DefaultShowInDetailsCol.Show(), RDLReport.DHMFmt));
        }
        /// <summary>
        /// Resolves the link to the request row and passes requestReport and effect through
        /// unchanged.
        /// </summary>
        static ColumnBuilder RequestColumns(dsMB.PathClass.PathToRequestLink RequestLink, dsMB.PathClass.PathToRequestExtrasRow requestReport, FieldSelect effect = null) {
            return RequestColumns(RequestLink.PathToReferencedRow, requestReport, effect);
        }
        #endregion
    }
	/// <summary>
	/// The report of a code/description table, made from the table's own Tbl (TIReports.NewCodeDescPTbl): the Code, Desc and
	/// (where the table has one) Comment of each record, under the feature groups of the table reported.
	/// </summary>
	public class CodeDescReportTbl : Tbl {
		/// <summary>
		/// Keeps only the FeatureGroup attributes it is given and appends the TblDrivenReport RTbl.
		/// When columns is null, it builds Code and Desc with ShowAll and adds a Comment column
		/// only if the schema lookup for "Comment" is not null; otherwise null is concatenated in
		/// its place. Columns the caller supplies are used as given.
		/// </summary>
		public CodeDescReportTbl(DBI_Table schema, TblIdentification identification, IAttr[] attributes, TblLayoutNodeArray columns, TblActionNode[] initList)
			: base(schema, identification, attributes.Where(a => a is FeatureGroup).Append(TIReports.TblDrivenReportRtbl()).ToArray(),
				columns ?? TIReports.CodeDescColumnBuilder.New(new DBI_PathToRow(schema), TIReports.ShowAll)
					.Concat(schema.Columns["Comment"] == null ? null : TblColumnNode.New(new DBI_Path(schema.Columns["Comment"]))).LayoutArray(), initList) {
		}
	}
}
