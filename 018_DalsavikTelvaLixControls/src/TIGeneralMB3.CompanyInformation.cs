/*
 * Builds the presentation definition for the single company-information record: its permissions,
 * the fields shown when browsing and editing, and the checks run while editing. Each of the two
 * report fonts is stored as a name column and a point-size column. Those columns sit as hidden
 * fields beside an unbound font-picker control. Shared identity objects tie the picker, the hidden
 * fields and the action nodes together: on load the picker is filled from the stored pair. Checks
 * then keep the picker and the hidden pair in agreement and limit which main font may be chosen.
 */
namespace Dalsavik.TelvaLix.Controls {
	/// <summary>
	/// Summary description for TIGeneral.
	/// </summary>
	public partial class TIGeneralMB3 {
		/// <summary>
		/// Creates a table info for the company information.
		/// </summary>
		/// <returns>info for company information</returns>
		public static Dalsavik.Libraries.Presentation.Tbl CompanyInformationTbl() {
			// These six objects serve only as identity keys. Each is created and passed to
			// Fmt.SetId inside the layout argument, and the same reference is then used by the
			// action nodes through ControlTarget, Operand1 and Operand2. C# evaluates constructor
			// arguments left to right, so every key is assigned while the layout array is built,
			// before the action array that reads them. Moving the action nodes ahead of the layout
			// would use unassigned keys.
			object iMainFontPair, iMainFontName, iMainFontSize, iFWFontPair, iFWFontName, iFWFontSize;
			// The arguments are, in order: the schema table, the table id, the attributes, the
			// layout and the action nodes. The edit attribute turns default editor access off and
			// then grants only the Edit and View modes.
			return new Dalsavik.Libraries.Presentation.Tbl(
				Database.dsMB.Schema.T.SingleRecordNoDataTable,
				TId.CompanyInformation,
				new Dalsavik.Libraries.Presentation.Tbl.IAttr[] {
					new Dalsavik.Libraries.Presentation.UseNamedTableSchemaPermissionTbl("CompanyInformation"),
					AdminGroup,

					new Dalsavik.Libraries.Presentation.BTbl(
					),
					new Dalsavik.Libraries.Presentation.ETbl(
						Dalsavik.Libraries.Presentation.ETbl.EditorDefaultAccess(false),
						Dalsavik.Libraries.Presentation.ETbl.EditorAccess(true,
							Dalsavik.Libraries.Presentation.EdtMode.Edit,
							Dalsavik.Libraries.Presentation.EdtMode.View
						)
					)
				},
				new Dalsavik.Libraries.Presentation.TblLayoutNodeArray(
					Dalsavik.Libraries.Presentation.TblVariableNode.New(KB.K("Company Logo"),
						Database.dsMB.Schema.V.CompanyLogo,
						Dalsavik.Libraries.Presentation.DCol.Image,
						new Dalsavik.Libraries.Presentation.ECol(
							Dalsavik.Libraries.Presentation.Fmt.SetUsage(
								Dalsavik.Libraries.DBILibrary.DBI_Value.UsageType.Image)
						) ),
					Dalsavik.Libraries.Presentation.TblVariableNode.New(KB.K("Purchasing Contact"),
						Database.dsMB.Schema.V.PurchaserContactID,
						new Dalsavik.Libraries.Presentation.FeatureGroupArg(PurchasingGroup),
						new Dalsavik.Libraries.Presentation.DCol(
							Dalsavik.Libraries.Presentation.Fmt.SetDisplayPath(Database.dsMB.Path.T.Contact.F.Code)
						),
						Dalsavik.Libraries.Presentation.ECol.Normal
					),
					Dalsavik.Libraries.Presentation.TblVariableNode.New(KB.K("Organization Name"),
						Database.dsMB.Schema.V.OrganizationName,
						Dalsavik.Libraries.Presentation.DCol.Normal,
						Dalsavik.Libraries.Presentation.ECol.Normal
					),
					Dalsavik.Libraries.Presentation.TblVariableNode.New(KB.K("TelvaLix News URL"),
						Database.dsMB.Schema.V.NewsURL,
						Dalsavik.Libraries.Presentation.DCol.Normal,
						Dalsavik.Libraries.Presentation.ECol.Normal
					),
					Dalsavik.Libraries.Presentation.TblVariableNode.New(KB.K("Company Location"),
						Database.dsMB.Schema.V.CompanyLocationID,
						new Dalsavik.Libraries.Presentation.DCol(
							Dalsavik.Libraries.Presentation.Fmt.SetDisplayPath(Database.dsMB.Path.T.Location.F.Code)
						),
						Dalsavik.Libraries.Presentation.ECol.Normal
					),
					Dalsavik.Libraries.Presentation.TblGroupNode.New(KB.K("Reports"),
						new Dalsavik.Libraries.Presentation.TblLayoutNode.ICtorArg[] {
							Dalsavik.Libraries.Presentation.DCol.Normal,
							Dalsavik.Libraries.Presentation.ECol.Normal
						},
						new Dalsavik.Libraries.Presentation.TblLayoutNode[] {
							Dalsavik.Libraries.Presentation.TblUnboundControlNode.New(KB.K("Main Font"), Dalsavik.Libraries.TypeInfo.ObjectTypeInfo.NonNullUniverse,
								Dalsavik.Libraries.Presentation.Fmt.SetId(iMainFontPair = new object()),
								Dalsavik.Libraries.Presentation.ECol.Font(false)
							),
							Dalsavik.Libraries.Presentation.TblVariableNode.New(KB.K("Font name"),
								Database.dsMB.Schema.V.ReportFont,
								Dalsavik.Libraries.Presentation.Fmt.SetId(iMainFontName=new object()),
								Dalsavik.Libraries.Presentation.ECol.Hidden
							),
							Dalsavik.Libraries.Presentation.TblVariableNode.New(KB.K("Point size"),
								Database.dsMB.Schema.V.ReportFontSize,
								Dalsavik.Libraries.Presentation.Fmt.SetId(iMainFontSize=new object()),
								Dalsavik.Libraries.Presentation.ECol.Hidden
							),
							Dalsavik.Libraries.Presentation.TblInitSourceNode.New(
								KB.K("Main Font"),
								new Dalsavik.Libraries.Presentation.BrowserCalculatedInitValue(Dalsavik.Libraries.TypeInfo.ObjectTypeInfo.NonNullUniverse,
									delegate(object[] values) {
										// In the browser either stored column may be empty;
										// returning null then avoids building a Font from only
										// half of its data.
										if (values[0] == null || values[1] == null)
											return null;
										// The stored size goes through
										// IntegralTypeInfo.AsNativeType to an int, then to the
										// float em-size the Font constructor takes. For example, a
										// name with a stored size of 10 gives a 10-point font.
										return new System.Drawing.Font((string)values[0], (float)(int)Dalsavik.Libraries.TypeInfo.IntegralTypeInfo.AsNativeType(values[1], typeof(int)));
									},
									new Dalsavik.Libraries.Presentation.VariableValue(Database.dsMB.Schema.V.ReportFont),
									new Dalsavik.Libraries.Presentation.VariableValue(Database.dsMB.Schema.V.ReportFontSize)
								),
								Dalsavik.Libraries.Presentation.DCol.Font()
							),
							Dalsavik.Libraries.Presentation.TblUnboundControlNode.New(KB.K("Fixed-Pitch Font"), Dalsavik.Libraries.TypeInfo.ObjectTypeInfo.NonNullUniverse,
								Dalsavik.Libraries.Presentation.Fmt.SetId(iFWFontPair=new object()),
								Dalsavik.Libraries.Presentation.ECol.Font(true)
							),
							Dalsavik.Libraries.Presentation.TblVariableNode.New(KB.K("Font name"),
								Database.dsMB.Schema.V.ReportFontFixedWidth,
								Dalsavik.Libraries.Presentation.Fmt.SetId(iFWFontName=new object()),
								Dalsavik.Libraries.Presentation.ECol.Hidden
							),
							Dalsavik.Libraries.Presentation.TblVariableNode.New(KB.K("Point size"),
								Database.dsMB.Schema.V.ReportFontSizeFixedWidth,
								Dalsavik.Libraries.Presentation.Fmt.SetId(iFWFontSize=new object()),
								Dalsavik.Libraries.Presentation.ECol.Hidden
							),
							Dalsavik.Libraries.Presentation.TblInitSourceNode.New(
								KB.K("Fixed-width Font"),
								new Dalsavik.Libraries.Presentation.BrowserCalculatedInitValue(Dalsavik.Libraries.TypeInfo.ObjectTypeInfo.NonNullUniverse,
									delegate(object[] values) {
										// As with the main font, a missing fixed-width name or
										// size shows no font in place of a partial one.
										if (values[0] == null || values[1] == null)
											return null;
										// Same conversion as for the main font, but reading the
										// fixed-width name and size columns.
										return new System.Drawing.Font((string)values[0], (float)(int)Dalsavik.Libraries.TypeInfo.IntegralTypeInfo.AsNativeType(values[1], typeof(int)));
									},
									new Dalsavik.Libraries.Presentation.VariableValue(Database.dsMB.Schema.V.ReportFontFixedWidth),
									new Dalsavik.Libraries.Presentation.VariableValue(Database.dsMB.Schema.V.ReportFontSizeFixedWidth)
								),
								Dalsavik.Libraries.Presentation.DCol.Font()
							),
							Dalsavik.Libraries.Presentation.TblVariableNode.New(KB.K("Bar Code Symbology"),
								Database.dsMB.Schema.V.BarCodeSymbology,
								Dalsavik.Libraries.Presentation.Fmt.SetEnumText(new Dalsavik.Libraries.EnumValueTextRepresentations(Dalsavik.Libraries.Presentation.BarCodeBase.SymbologyTypeInfo, Dalsavik.Libraries.Presentation.BarCodeBase.BarCodeNameContext, 8u)),
								Dalsavik.Libraries.Presentation.DCol.Normal,
								Dalsavik.Libraries.Presentation.ECol.Normal
							)
						}
					),
					Dalsavik.Libraries.Presentation.TblGroupNode.New(KB.K("Filters"),
						new Dalsavik.Libraries.Presentation.TblLayoutNode.ICtorArg[] {
							Dalsavik.Libraries.Presentation.DCol.Normal,
							Dalsavik.Libraries.Presentation.ECol.Normal
						},
						new Dalsavik.Libraries.Presentation.TblLayoutNode[] {
							Dalsavik.Libraries.Presentation.TblVariableNode.New(KB.K("Active filter shows only records less than this many days old"),
								Database.dsMB.Schema.V.ActiveFilterInterval,
								Dalsavik.Libraries.Presentation.DCol.Normal,
								Dalsavik.Libraries.Presentation.ECol.Normal
							),
							Dalsavik.Libraries.Presentation.TblVariableNode.New(KB.K("Active filter shows only records updated since this date"),
								Database.dsMB.Schema.V.ActiveFilterSinceDate,
								Dalsavik.Libraries.Presentation.DCol.Normal,
								Dalsavik.Libraries.Presentation.ECol.Normal
							)
						}
					)
				),
				new Dalsavik.Libraries.Presentation.TblActionNode[] {
					Dalsavik.Libraries.Presentation.Init.OnLoad(new Dalsavik.Libraries.Presentation.ControlTarget(iMainFontPair),
						new Dalsavik.Libraries.Presentation.EditorCalculatedInitValue(Dalsavik.Libraries.TypeInfo.ObjectTypeInfo.Universe, delegate(object[] values) {
							// Runs when the editor loads and fills the unbound main-font picker
							// from the stored name and size. The picker then opens showing the
							// current record's font.
							return new System.Drawing.Font((string)values[0], (float)(int)Dalsavik.Libraries.TypeInfo.IntegralTypeInfo.AsNativeType(values[1], typeof(int)));
						},
							new Dalsavik.Libraries.Presentation.VariableValue(Database.dsMB.Schema.V.ReportFont),
							new Dalsavik.Libraries.Presentation.VariableValue(Database.dsMB.Schema.V.ReportFontSize)
						)
					),
					// The font must have the right size
					new Dalsavik.Libraries.Presentation.Check2<System.Drawing.Font, int>(
						delegate(System.Drawing.Font f, int ps) {
							// Sizes are compared after rounding SizeInPoints to an int.
							// System.Math.Round rounds halves to even, so 10.5 pt gives 10 and
							// 11.5 pt gives 12. The Operand2 delegate below derives the hidden
							// size field with the same rounding, so a font picked in the control
							// yields a size that passes this check.
							if ((int)System.Math.Round(f.SizeInPoints) != ps) {
								// The status carries the text shown when the hidden size and the
								// picked font's size differ.
								return new Dalsavik.Libraries.Presentation.EditLogic.ValidatorAndCorrector.ValidatorStatus(1, new Dalsavik.Libraries.GeneralException(KB.K("Size does not match font's size")));
							}
							return null;
						}
					).Operand1(iMainFontPair).Operand2(iMainFontSize,
						delegate (System.Drawing.Font f) {return (int)System.Math.Round(f.SizeInPoints);}
					),
					// The font must have the right name
					new Dalsavik.Libraries.Presentation.Check2<System.Drawing.Font, string>(
						delegate(System.Drawing.Font f, string n) {
							// This is a plain string inequality, so it is ordinal and
							// case-sensitive. The Operand2 delegate copies f.Name into the hidden
							// name field, so a name taken from the picker always matches.
							if (f.Name != n) {
								return new Dalsavik.Libraries.Presentation.EditLogic.ValidatorAndCorrector.ValidatorStatus(1, new Dalsavik.Libraries.GeneralException(KB.K("Name does not match font's name")));
							}
							return null;
						}
					).Operand1(iMainFontPair).Operand2(iMainFontName,
						delegate (System.Drawing.Font f) {return f.Name;}
					),
					Dalsavik.Libraries.Presentation.Init.OnLoad(new Dalsavik.Libraries.Presentation.ControlTarget(iFWFontPair),
						new Dalsavik.Libraries.Presentation.EditorCalculatedInitValue(Dalsavik.Libraries.TypeInfo.ObjectTypeInfo.Universe, delegate(object[] values) {
							// Same load step as for the main font, filling the fixed-width picker
							// from the fixed-width columns.
							return new System.Drawing.Font((string)values[0], (float)(int)Dalsavik.Libraries.TypeInfo.IntegralTypeInfo.AsNativeType(values[1], typeof(int)));
						},
							new Dalsavik.Libraries.Presentation.VariableValue(Database.dsMB.Schema.V.ReportFontFixedWidth),
							new Dalsavik.Libraries.Presentation.VariableValue(Database.dsMB.Schema.V.ReportFontSizeFixedWidth)
						)
					),
					// The font must have the right size
					new Dalsavik.Libraries.Presentation.Check2<System.Drawing.Font, int>(
						delegate(System.Drawing.Font f, int ps) {
							// Same rounded-size rule as for the main font, applied to the
							// fixed-width picker and its hidden size field.
							if ((int)System.Math.Round(f.SizeInPoints) != ps) {
								return new Dalsavik.Libraries.Presentation.EditLogic.ValidatorAndCorrector.ValidatorStatus(1, new Dalsavik.Libraries.GeneralException(KB.K("Size does not match font's size")));
							}
							return null;
						}
					).Operand1(iFWFontPair).Operand2(iFWFontSize,
						delegate (System.Drawing.Font f) {return (int)System.Math.Round(f.SizeInPoints);}
					),
					// The font must have the right name
					new Dalsavik.Libraries.Presentation.Check2<System.Drawing.Font, string>(
						delegate(System.Drawing.Font f, string n) {
							// Same exact-name rule, applied to the fixed-width picker and its
							// hidden name field.
							if (f.Name != n) {
								return new Dalsavik.Libraries.Presentation.EditLogic.ValidatorAndCorrector.ValidatorStatus(1, new Dalsavik.Libraries.GeneralException(KB.K("Name does not match font's name")));
							}
							return null;
						}
					).Operand1(iFWFontPair).Operand2(iFWFontName,
						delegate (System.Drawing.Font f){return f.Name;}
					),
					// We currently require the main font to be an UNSTYLED font
					new Dalsavik.Libraries.Presentation.Check1<System.Drawing.Font>(
						delegate(System.Drawing.Font f) {
							// No bold attribute
							if (f.Bold) {
								// A main font that already carries Bold is rejected before the
								// family test below is run.
								return new Dalsavik.Libraries.Presentation.EditLogic.ValidatorAndCorrector.ValidatorStatus(0, new Dalsavik.Libraries.GeneralException(KB.K("Font cannot have Bold style")));
							}
							// A temporary copy of the font is made with Bold added to its current
							// style, and its Bold flag is read back. If that flag is off, the
							// family cannot supply a bold face and the font is rejected. The using
							// block disposes the copy on every path.
							using (System.Drawing.Font bf=new System.Drawing.Font(f, f.Style|System.Drawing.FontStyle.Bold))
								if (!bf.Bold) {
									// This status belongs to the family test, not to the style
									// test above it.
									return new Dalsavik.Libraries.Presentation.EditLogic.ValidatorAndCorrector.ValidatorStatus(0, new Dalsavik.Libraries.GeneralException(KB.K("Font does not have a Bold style")));
								}
							// No underline attribute
							if (f.Underline) {
								// Underline is handled in the same two steps: first reject it as a
								// set style, then test that the family can supply it.
								return new Dalsavik.Libraries.Presentation.EditLogic.ValidatorAndCorrector.ValidatorStatus(0, new Dalsavik.Libraries.GeneralException(KB.K("Font cannot have Underlined style")));
							}
							// The temporary underlined copy is read back and disposed just like
							// the bold one.
							using (System.Drawing.Font bf=new System.Drawing.Font(f, f.Style|System.Drawing.FontStyle.Underline))
								if (!bf.Underline) {
									return new Dalsavik.Libraries.Presentation.EditLogic.ValidatorAndCorrector.ValidatorStatus(0, new Dalsavik.Libraries.GeneralException(KB.K("Font does not have an Underlined style")));
								}
							// No strikethru attribute
							if (f.Strikeout) {
								// Strikeout follows the same two steps as Bold and Underline.
								return new Dalsavik.Libraries.Presentation.EditLogic.ValidatorAndCorrector.ValidatorStatus(0, new Dalsavik.Libraries.GeneralException(KB.K("Font cannot have Strikeout style")));
							}
							// The last temporary copy tests for strikeout support and is disposed
							// like the others.
							using (System.Drawing.Font bf=new System.Drawing.Font(f, f.Style|System.Drawing.FontStyle.Strikeout))
								if (!bf.Strikeout) {
									return new Dalsavik.Libraries.Presentation.EditLogic.ValidatorAndCorrector.ValidatorStatus(0, new Dalsavik.Libraries.GeneralException(KB.K("Font does not have a Strikeout style")));
								}

							// Null reports the font as acceptable: it is unstyled, yet the family
							// can supply bold, underline and strikeout faces.
							return null;
						}
					).Operand1(iMainFontPair),
					new Dalsavik.Libraries.Presentation.Check1<System.Drawing.Font>(delegate(System.Drawing.Font f) {return null;}
					).Operand1(iFWFontPair)
				}
			);
		}
	}
}
