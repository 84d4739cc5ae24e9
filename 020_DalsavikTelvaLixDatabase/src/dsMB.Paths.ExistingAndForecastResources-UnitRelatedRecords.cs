using System;
using XAF = Dalsavik.Libraries.XAF;

namespace Dalsavik.TelvaLix.Database {
	partial class dsMB {
		/// <summary>
		/// Provides long forms of expressions suitable for <see cref="Schema.DBI_Table.GetPathFragment"/> as a way of reducing clutter and repetition in code that uses the expressions.
		/// </summary>
		public partial class PathClass {
			public partial class PathToExistingAndForecastResourcesRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				public partial class FAccessor {
					/// <summary>
					/// A shortcut for the path referring to column 'StartDateEstimate'
					/// </summary>
					public PathToField StartDateEstimate {
						// The cached path lives on the row path rather than on this accessor, so
						// every FAccessor built for the same row path returns the same PathToField
						// instance. The first call creates it and later calls reuse it. No lock is
						// taken, so two threads making the first call together may each build one,
						// and the last assignment is kept.
						get {
							if (_BasePath._StartDateEstimate == null)
								_BasePath._StartDateEstimate = new PathToField(_BasePath, Schema.T.ExistingAndForecastResources.F.StartDateEstimate);
							return _BasePath._StartDateEstimate;
						}
					}

					/// <summary>
					/// A shortcut for the path referring to column 'EndDateEstimate'
					/// </summary>
					public PathToField EndDateEstimate {
						get {
							if (_BasePath._EndDateEstimate == null)
								_BasePath._EndDateEstimate = new PathToField(_BasePath, Schema.T.ExistingAndForecastResources.F.EndDateEstimate);
							return _BasePath._EndDateEstimate;
						}
					}

					/// <summary>
					/// A shortcut for the path referring to column 'Downtime'
					/// </summary>
					public PathToField Downtime {
						get {
							if (_BasePath._Downtime == null)
								_BasePath._Downtime = new PathToField(_BasePath, Schema.T.ExistingAndForecastResources.F.Downtime);
							return _BasePath._Downtime;
						}
					}

					/// <summary>
					/// A shortcut for the path referring to column 'SelectPrintFlag'
					/// </summary>
					public PathToField SelectPrintFlag {
						get {
							if (_BasePath._SelectPrintFlag == null)
								_BasePath._SelectPrintFlag = new PathToField(_BasePath, Schema.T.ExistingAndForecastResources.F.SelectPrintFlag);
							return _BasePath._SelectPrintFlag;
						}
					}

					/// <summary>
					/// A shortcut for the path referring to column 'GenerateLeadTime'
					/// </summary>
					public PathToField GenerateLeadTime {
						get {
							if (_BasePath._GenerateLeadTime == null)
								_BasePath._GenerateLeadTime = new PathToField(_BasePath, Schema.T.ExistingAndForecastResources.F.GenerateLeadTime);
							return _BasePath._GenerateLeadTime;
						}
					}

					/// <summary>
					/// A shortcut for the path referring to column 'QuantityTime'
					/// </summary>
					public PathToField QuantityTime {
						get {
							if (_BasePath._QuantityTime == null)
								_BasePath._QuantityTime = new PathToField(_BasePath, Schema.T.ExistingAndForecastResources.F.QuantityTime);
							return _BasePath._QuantityTime;
						}
					}

					/// <summary>
					/// A shortcut for the path referring to column 'QuantityCount'
					/// </summary>
					public PathToField QuantityCount {
						get {
							if (_BasePath._QuantityCount == null)
								_BasePath._QuantityCount = new PathToField(_BasePath, Schema.T.ExistingAndForecastResources.F.QuantityCount);
							return _BasePath._QuantityCount;
						}
					}

					/// <summary>
					/// A shortcut for the path referring to column 'TradeID'
					/// </summary>
					public PathToTradeLink TradeID {
						// Link columns return typed link paths instead of PathToField. Code can
						// then continue through TradeID.F into the Trade table, and the link is
						// created once per row path.
						get {
							if (_BasePath._TradeID == null)
								_BasePath._TradeID = new PathToTradeLink(_BasePath, Schema.T.ExistingAndForecastResources.F.TradeID);
							return _BasePath._TradeID;
						}
					}

					/// <summary>
					/// A shortcut for the path referring to column 'EmployeeID'
					/// </summary>
					public PathToEmployeeLink EmployeeID {
						get {
							// The typed link is cached like a field, so later steps through
							// EmployeeID start from the same link instance.
							if (_BasePath._EmployeeID == null)
								_BasePath._EmployeeID = new PathToEmployeeLink(_BasePath, Schema.T.ExistingAndForecastResources.F.EmployeeID);
							return _BasePath._EmployeeID;
						}
					}

					/// <summary>
					/// A shortcut for the path referring to column 'VendorID'
					/// </summary>
					public PathToVendorLink VendorID {
						get {
							// This is created on first read and reused for this row path.
							if (_BasePath._VendorID == null)
								_BasePath._VendorID = new PathToVendorLink(_BasePath, Schema.T.ExistingAndForecastResources.F.VendorID);
							return _BasePath._VendorID;
						}
					}

					/// <summary>
					/// A shortcut for the path referring to column 'ItemLocationID'
					/// </summary>
					public PathToItemLocationLink ItemLocationID {
						get {
							// This is cached on the row path, so repeated ItemLocationID.F chains
							// share a single link.
							if (_BasePath._ItemLocationID == null)
								_BasePath._ItemLocationID = new PathToItemLocationLink(_BasePath, Schema.T.ExistingAndForecastResources.F.ItemLocationID);
							return _BasePath._ItemLocationID;
						}
					}
				}
			}

			/// <summary>
			/// The Invariant attribute marks these path types for the translation library. The
			/// generated names describe the schema and are not display text.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToExistingAndForecastResourcesLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				private LAccessor _L;
				/// <summary>
				/// An accessor that returns a <see cref="LAccessor"/> for shortcuts to reverse relationship paths.
				/// </summary>
				public new LAccessor L { get { return _L ?? (_L = new LAccessor(this)); } }

				/// <summary>
				/// An accessor that returns an object of <see cref="PathToExistingAndForecastResourcesRow.FAccessor"/>;
				///	a typed shortcut to the FAccessor class of accessors.
				/// </summary>
				public new PathToExistingAndForecastResourcesRow.FAccessor F {
					// This forwards to the referenced row's F. A field reached through the link,
					// such as link.F.Downtime, therefore shares the row path's cache and returns
					// the same instance each time.
					get { return PathToReferencedRow.F; }
				}

				/// <summary>
				/// A shortcut to the path to the referenced table - <see cref="Database.PathToExistingAndForecastResourcesRow"/>, which can be used to create additional paths through the table.
				/// </summary>
				public new PathToExistingAndForecastResourcesRow PathToReferencedRow {
					get {
						// This cast holds only because NewPathToRow below always creates a
						// PathToExistingAndForecastResourcesRow.
						return (PathToExistingAndForecastResourcesRow)base.PathToReferencedRow;
					}
				}

				internal PathToExistingAndForecastResourcesLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c)
					: base(rootPath, c) {
				}

				/// <summary>
				/// The base class calls this to build the row path at the far end of the link.
				/// Returning the typed row here is what lets the cast in PathToReferencedRow
				/// succeed. If it returned a plain DBI_PathToRow, that cast would throw
				/// InvalidCastException.
				/// </summary>
				protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					return new PathToExistingAndForecastResourcesRow(rootTableSchema, columns);
				}
			}

			/// <summary>
			/// This class has no Invariant attribute, unlike the path types around it. It only
			/// holds row paths, with one field for each column it exposes.
			/// </summary>
			public class LinkToExistingAndForecastResources {
				public readonly PathToExistingAndForecastResourcesRow Id;

				/// <summary>
				/// Builds a row path for each listed column by going through the referencing path's
				/// linkage on that column. Each new instance of this class creates fresh row paths;
				/// nothing is cached between instances.
				/// </summary>
				public LinkToExistingAndForecastResources(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					Id = new PathToExistingAndForecastResourcesRow(referencing_path.PathThroughLinkage(Schema.T.ExistingAndForecastResources.F.Id));
				}
			}

			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToResolvedWorkOrderTemplateRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// These backing fields are the per-row cache used by FAccessor. Each one is null
				/// until its shortcut is first read. After that it holds the only instance handed
				/// out for this row path.
				/// </summary>
				private FAccessor _F;
				private PathToField _Id;
				private PathToWorkOrderTemplateLink _WorkOrderTemplateID;
				private PathToResolvedWorkOrderTemplateLink _ResolvedWorkOrderTemplateID;
				private PathToField _Duration;
				private PathToField _Subject;
				private PathToField _Description;
				private PathToField _ClosingComment;
				private PathToWorkOrderExpenseModelLink _WorkOrderExpenseModelID;
				private PathToWorkCategoryLink _WorkCategoryID;
				private PathToAccessCodeLink _AccessCodeID;
				private PathToProjectLink _ProjectID;
				private PathToWorkOrderPriorityLink _WorkOrderPriorityID;
				private PathToCloseCodeLink _CloseCodeID;
				private PathToField _Downtime;
				private PathToField _SelectPrintFlag;
				private PathToField _GenerateLeadTime;
				/// <summary>
				/// An accessor that returns an object of <see cref="FAccessor"/>; typed shortcuts to the fields available for the table.
				/// </summary>
				public FAccessor F { get { return _F ?? (_F = new FAccessor(this)); } }

				[Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					private readonly PathToResolvedWorkOrderTemplateRow _BasePath;
					public FAccessor(PathToResolvedWorkOrderTemplateRow basePath) {
						_BasePath = basePath;
					}
					/// <summary>
					/// A shortcut for the path referring to column 'Id'
					/// </summary>
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.ResolvedWorkOrderTemplate.F.Id);
							return _BasePath._Id;
						}
					}

					/// <summary>
					/// A shortcut for the path referring to column 'WorkOrderTemplateID'
					/// </summary>
					public PathToWorkOrderTemplateLink WorkOrderTemplateID {
						get {
							// The template link is cached on this row path. Its further steps are
							// cached on the row it refers to.
							if (_BasePath._WorkOrderTemplateID == null)
								_BasePath._WorkOrderTemplateID = new PathToWorkOrderTemplateLink(_BasePath, Schema.T.ResolvedWorkOrderTemplate.F.WorkOrderTemplateID);
							return _BasePath._WorkOrderTemplateID;
						}
					}

					/// <summary>
					/// A shortcut for the path referring to column 'ResolvedWorkOrderTemplateID'
					/// </summary>
					public PathToResolvedWorkOrderTemplateLink ResolvedWorkOrderTemplateID {
						// This link points back at the same table. Chaining
						// ResolvedWorkOrderTemplateID.F.ResolvedWorkOrderTemplateID walks one
						// resolved template further on each step, and each step adds another level
						// to the path.
						get {
							if (_BasePath._ResolvedWorkOrderTemplateID == null)
								_BasePath._ResolvedWorkOrderTemplateID = new PathToResolvedWorkOrderTemplateLink(_BasePath, Schema.T.ResolvedWorkOrderTemplate.F.ResolvedWorkOrderTemplateID);
							return _BasePath._ResolvedWorkOrderTemplateID;
						}
					}

					/// <summary>
					/// A shortcut for the path referring to column 'Duration'
					/// </summary>
					public PathToField Duration {
						get {
							if (_BasePath._Duration == null)
								_BasePath._Duration = new PathToField(_BasePath, Schema.T.ResolvedWorkOrderTemplate.F.Duration);
							return _BasePath._Duration;
						}
					}

					/// <summary>
					/// A shortcut for the path referring to column 'Subject'
					/// </summary>
					public PathToField Subject {
						get {
							if (_BasePath._Subject == null)
								_BasePath._Subject = new PathToField(_BasePath, Schema.T.ResolvedWorkOrderTemplate.F.Subject);
							return _BasePath._Subject;
						}
					}

					/// <summary>
					/// A shortcut for the path referring to column 'Description'
					/// </summary>
					public PathToField Description {
						get {
							if (_BasePath._Description == null)
								_BasePath._Description = new PathToField(_BasePath, Schema.T.ResolvedWorkOrderTemplate.F.Description);
							return _BasePath._Description;
						}
					}

					/// <summary>
					/// A shortcut for the path referring to column 'ClosingComment'
					/// </summary>
					public PathToField ClosingComment {
						get {
							if (_BasePath._ClosingComment == null)
								_BasePath._ClosingComment = new PathToField(_BasePath, Schema.T.ResolvedWorkOrderTemplate.F.ClosingComment);
							return _BasePath._ClosingComment;
						}
					}

					/// <summary>
					/// A shortcut for the path referring to column 'WorkOrderExpenseModelID'
					/// </summary>
					public PathToWorkOrderExpenseModelLink WorkOrderExpenseModelID {
						get {
							if (_BasePath._WorkOrderExpenseModelID == null)
								_BasePath._WorkOrderExpenseModelID = new PathToWorkOrderExpenseModelLink(_BasePath, Schema.T.ResolvedWorkOrderTemplate.F.WorkOrderExpenseModelID);
							return _BasePath._WorkOrderExpenseModelID;
						}
					}

					/// <summary>
					/// A shortcut for the path referring to column 'WorkCategoryID'
					/// </summary>
					public PathToWorkCategoryLink WorkCategoryID {
						get {
							if (_BasePath._WorkCategoryID == null)
								_BasePath._WorkCategoryID = new PathToWorkCategoryLink(_BasePath, Schema.T.ResolvedWorkOrderTemplate.F.WorkCategoryID);
							return _BasePath._WorkCategoryID;
						}
					}

					/// <summary>
					/// A shortcut for the path referring to column 'AccessCodeID'
					/// </summary>
					public PathToAccessCodeLink AccessCodeID {
						get {
							if (_BasePath._AccessCodeID == null)
								_BasePath._AccessCodeID = new PathToAccessCodeLink(_BasePath, Schema.T.ResolvedWorkOrderTemplate.F.AccessCodeID);
							return _BasePath._AccessCodeID;
						}
					}

					/// <summary>
					/// A shortcut for the path referring to column 'ProjectID'
					/// </summary>
					public PathToProjectLink ProjectID {
						get {
							if (_BasePath._ProjectID == null)
								_BasePath._ProjectID = new PathToProjectLink(_BasePath, Schema.T.ResolvedWorkOrderTemplate.F.ProjectID);
							return _BasePath._ProjectID;
						}
					}

					/// <summary>
					/// A shortcut for the path referring to column 'WorkOrderPriorityID'
					/// </summary>
					public PathToWorkOrderPriorityLink WorkOrderPriorityID {
						get {
							if (_BasePath._WorkOrderPriorityID == null)
								_BasePath._WorkOrderPriorityID = new PathToWorkOrderPriorityLink(_BasePath, Schema.T.ResolvedWorkOrderTemplate.F.WorkOrderPriorityID);
							return _BasePath._WorkOrderPriorityID;
						}
					}

					/// <summary>
					/// A shortcut for the path referring to column 'CloseCodeID'
					/// </summary>
					public PathToCloseCodeLink CloseCodeID {
						get {
							if (_BasePath._CloseCodeID == null)
								_BasePath._CloseCodeID = new PathToCloseCodeLink(_BasePath, Schema.T.ResolvedWorkOrderTemplate.F.CloseCodeID);
							return _BasePath._CloseCodeID;
						}
					}

					/// <summary>
					/// A shortcut for the path referring to column 'Downtime'
					/// </summary>
					public PathToField Downtime {
						get {
							if (_BasePath._Downtime == null)
								_BasePath._Downtime = new PathToField(_BasePath, Schema.T.ResolvedWorkOrderTemplate.F.Downtime);
							return _BasePath._Downtime;
						}
					}

					/// <summary>
					/// A shortcut for the path referring to column 'SelectPrintFlag'
					/// </summary>
					public PathToField SelectPrintFlag {
						get {
							if (_BasePath._SelectPrintFlag == null)
								_BasePath._SelectPrintFlag = new PathToField(_BasePath, Schema.T.ResolvedWorkOrderTemplate.F.SelectPrintFlag);
							return _BasePath._SelectPrintFlag;
						}
					}

					/// <summary>
					/// A shortcut for the path referring to column 'GenerateLeadTime'
					/// </summary>
					public PathToField GenerateLeadTime {
						get {
							if (_BasePath._GenerateLeadTime == null)
								_BasePath._GenerateLeadTime = new PathToField(_BasePath, Schema.T.ResolvedWorkOrderTemplate.F.GenerateLeadTime);
							return _BasePath._GenerateLeadTime;
						}
					}
				}

				/// <summary>
				/// This overload is the one NewPathToRow uses to build the target of a link, taking
				/// the root table and the chain of columns that leads here.
				/// </summary>
				internal PathToResolvedWorkOrderTemplateRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols)
					: base(t, cols) {
				}

				/// <summary>
				/// Starts a path rooted directly at table t, with no columns traversed yet.
				/// </summary>
				internal PathToResolvedWorkOrderTemplateRow(Dalsavik.Libraries.DBILibrary.DBI_Table t)
					: base(t) {
				}

				/// <summary>
				/// Wraps a row path that already exists, such as the result of PathThroughLinkage,
				/// so that it gains the typed F shortcuts. Its cache starts empty; it does not
				/// reuse the cache of p.
				/// </summary>
				internal PathToResolvedWorkOrderTemplateRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p)
					: base(p) {
				}
			}

			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToResolvedWorkOrderTemplateLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				private LAccessor _L;
				/// <summary>
				/// An accessor that returns a <see cref="LAccessor"/> for shortcuts to reverse relationship paths.
				/// </summary>
				public new LAccessor L { get { return _L ?? (_L = new LAccessor(this)); } }

				/// <summary>
				/// An accessor that returns an object of <see cref="PathToResolvedWorkOrderTemplateRow.FAccessor"/>;
				///	a typed shortcut to the FAccessor class of accessors.
				/// </summary>
				public new PathToResolvedWorkOrderTemplateRow.FAccessor F {
					// This uses the referenced row's cache, so a field reached through this link
					// and the same field reached through the row itself return the same instance.
					get { return PathToReferencedRow.F; }
				}

				/// <summary>
				/// A shortcut to the path to the referenced table - <see cref="Database.PathToResolvedWorkOrderTemplateRow"/>, which can be used to create additional paths through the table.
				/// </summary>
				public new PathToResolvedWorkOrderTemplateRow PathToReferencedRow {
					get {
						// This cast succeeds only because NewPathToRow always creates this type.
						return (PathToResolvedWorkOrderTemplateRow)base.PathToReferencedRow;
					}
				}

				/// <summary>
				/// This constructor is internal, so these links are built only by the F shortcuts
				/// and row paths in this assembly, each one from the row path that holds column c.
				/// </summary>
				internal PathToResolvedWorkOrderTemplateLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c)
					: base(rootPath, c) {
				}

				/// <summary>
				/// This must return PathToResolvedWorkOrderTemplateRow; the cast in
				/// PathToReferencedRow above depends on it.
				/// </summary>
				protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					return new PathToResolvedWorkOrderTemplateRow(rootTableSchema, columns);
				}
			}

			/// <summary>
			/// Each readonly field is set once in the constructor and cannot be reassigned
			/// afterwards.
			/// </summary>
			public class LinkToResolvedWorkOrderTemplate {
				public readonly PathToResolvedWorkOrderTemplateRow Id;
				public readonly PathToResolvedWorkOrderTemplateRow WorkOrderTemplateID;
				public readonly PathToResolvedWorkOrderTemplateRow ResolvedWorkOrderTemplateID;

				/// <summary>
				/// Three separate entry points are built, one for each column that can identify a
				/// ResolvedWorkOrderTemplate row: Id, WorkOrderTemplateID and
				/// ResolvedWorkOrderTemplateID. Each row path carries its own field cache, so
				/// fields reached through one entry point are not shared with the others.
				/// </summary>
				public LinkToResolvedWorkOrderTemplate(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					Id = new PathToResolvedWorkOrderTemplateRow(referencing_path.PathThroughLinkage(Schema.T.ResolvedWorkOrderTemplate.F.Id));
					WorkOrderTemplateID = new PathToResolvedWorkOrderTemplateRow(referencing_path.PathThroughLinkage(Schema.T.ResolvedWorkOrderTemplate.F.WorkOrderTemplateID));
					ResolvedWorkOrderTemplateID = new PathToResolvedWorkOrderTemplateRow(referencing_path.PathThroughLinkage(Schema.T.ResolvedWorkOrderTemplate.F.ResolvedWorkOrderTemplateID));
				}
			}

			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToUnitRelatedUnitRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				private FAccessor _F;
				private PathToField _Id;
				private PathToRelationshipLink _RelationshipID;
				private PathToLocationLink _AUnitLocationID;
				private PathToLocationLink _BUnitLocationID;
				/// <summary>
				/// An accessor that returns an object of <see cref="FAccessor"/>; typed shortcuts to the fields available for the table.
				/// </summary>
				public FAccessor F { get { return _F ?? (_F = new FAccessor(this)); } }

				[Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					private readonly PathToUnitRelatedUnitRow _BasePath;
					public FAccessor(PathToUnitRelatedUnitRow basePath) {
						_BasePath = basePath;
					}
					/// <summary>
					/// A shortcut for the path referring to column 'Id'
					/// </summary>
					public PathToField Id {
						get {
							// Id is the row's own key. It is exposed as a plain field with no link
							// to follow.
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.UnitRelatedUnit.F.Id);
							return _BasePath._Id;
						}
					}

					/// <summary>
					/// A shortcut for the path referring to column 'RelationshipID'
					/// </summary>
					public PathToRelationshipLink RelationshipID {
						get {
							// The relationship link is created once per row path and then reused.
							if (_BasePath._RelationshipID == null)
								_BasePath._RelationshipID = new PathToRelationshipLink(_BasePath, Schema.T.UnitRelatedUnit.F.RelationshipID);
							return _BasePath._RelationshipID;
						}
					}

					/// <summary>
					/// A shortcut for the path referring to column 'AUnitLocationID'
					/// </summary>
					public PathToLocationLink AUnitLocationID {
						// Both AUnitLocationID and BUnitLocationID lead to the Location table, but
						// each is cached in its own field. As a result, the two ends of the
						// relationship produce distinct paths even though the target table is the
						// same.
						get {
							if (_BasePath._AUnitLocationID == null)
								_BasePath._AUnitLocationID = new PathToLocationLink(_BasePath, Schema.T.UnitRelatedUnit.F.AUnitLocationID);
							return _BasePath._AUnitLocationID;
						}
					}

					/// <summary>
					/// A shortcut for the path referring to column 'BUnitLocationID'
					/// </summary>
					public PathToLocationLink BUnitLocationID {
						get {
							if (_BasePath._BUnitLocationID == null)
								_BasePath._BUnitLocationID = new PathToLocationLink(_BasePath, Schema.T.UnitRelatedUnit.F.BUnitLocationID);
							return _BasePath._BUnitLocationID;
						}
					}
				}

				/// <summary>
				/// Used by NewPathToRow when a UnitRelatedUnit link is followed.
				/// </summary>
				internal PathToUnitRelatedUnitRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols)
					: base(t, cols) {
				}

				internal PathToUnitRelatedUnitRow(Dalsavik.Libraries.DBILibrary.DBI_Table t)
					: base(t) {
				}

				/// <summary>
				/// Gives typed shortcuts to an existing row path. Its cache starts empty.
				/// </summary>
				internal PathToUnitRelatedUnitRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p)
					: base(p) {
				}
			}

			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToUnitRelatedUnitLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				private LAccessor _L;
				/// <summary>
				/// An accessor that returns a <see cref="LAccessor"/> for shortcuts to reverse relationship paths.
				/// </summary>
				public new LAccessor L { get { return _L ?? (_L = new LAccessor(this)); } }

				/// <summary>
				/// An accessor that returns an object of <see cref="PathToUnitRelatedUnitRow.FAccessor"/>;
				///	a typed shortcut to the FAccessor class of accessors.
				/// </summary>
				public new PathToUnitRelatedUnitRow.FAccessor F {
					// This forwards to the referenced row's F, so shortcuts taken through the link
					// share the row path's cache.
					get { return PathToReferencedRow.F; }
				}

				/// <summary>
				/// A shortcut to the path to the referenced table - <see cref="Database.PathToUnitRelatedUnitRow"/>, which can be used to create additional paths through the table.
				/// </summary>
				public new PathToUnitRelatedUnitRow PathToReferencedRow {
					get {
						// This cast holds only because NewPathToRow creates this type.
						return (PathToUnitRelatedUnitRow)base.PathToReferencedRow;
					}
				}

				internal PathToUnitRelatedUnitLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c)
					: base(rootPath, c) {
				}

				/// <summary>
				/// This must return PathToUnitRelatedUnitRow; the cast in PathToReferencedRow above
				/// relies on it.
				/// </summary>
				protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					return new PathToUnitRelatedUnitRow(rootTableSchema, columns);
				}
			}

			/// <summary>
			/// There is only one entry point, through Id, so this link has no alternative columns.
			/// </summary>
			public class LinkToUnitRelatedUnit {
				public readonly PathToUnitRelatedUnitRow Id;

				/// <summary>
				/// Creates a new row path through Id each time it is called; nothing is cached
				/// between instances of this class.
				/// </summary>
				public LinkToUnitRelatedUnit(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					Id = new PathToUnitRelatedUnitRow(referencing_path.PathThroughLinkage(Schema.T.UnitRelatedUnit.F.Id));
				}
			}

			[Dalsavik.Libraries.Translation.Invariant]
			public partial class PathToUnitRelatedRecordsRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// These backing fields are filled lazily by the FAccessor shortcuts. Each one
				/// stays null until its shortcut is first read.
				/// </summary>
				private FAccessor _F;
				private PathToField _Id;
				private PathToUnitRelatedRecordsLink _ParentID;
				private PathToLocationLink _ThisUnitLocationID;
				private PathToField _Reverse;
				private PathToRelationshipLink _RelationshipID;
				private PathToUnitRelatedContactLink _UnitRelatedContactID;
				private PathToUnitRelatedUnitLink _UnitRelatedUnitID;
				/// <summary>
				/// An accessor that returns an object of <see cref="FAccessor"/>; typed shortcuts to the fields available for the table.
				/// </summary>
				public FAccessor F { get { return _F ?? (_F = new FAccessor(this)); } }

				[Dalsavik.Libraries.Translation.Invariant]
				public partial class FAccessor {
					/// <summary>
					/// All state lives on the row path, so any FAccessor bound to the same row
					/// returns the same instances.
					/// </summary>
					private readonly PathToUnitRelatedRecordsRow _BasePath;
					public FAccessor(PathToUnitRelatedRecordsRow basePath) {
						_BasePath = basePath;
					}
					/// <summary>
					/// A shortcut for the path referring to column 'Id'
					/// </summary>
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.UnitRelatedRecords.F.Id);
							return _BasePath._Id;
						}
					}

					/// <summary>
					/// A shortcut for the path referring to column 'ParentID'
					/// </summary>
					public PathToUnitRelatedRecordsLink ParentID {
						// ParentID links a UnitRelatedRecords row to another row of the same
						// table. Repeated ParentID.F.ParentID steps climb the chain one level at a
						// time, and each level keeps its own cache on its own row path.
						get {
							if (_BasePath._ParentID == null)
								_BasePath._ParentID = new PathToUnitRelatedRecordsLink(_BasePath, Schema.T.UnitRelatedRecords.F.ParentID);
							return _BasePath._ParentID;
						}
					}

					/// <summary>
					/// A shortcut for the path referring to column 'ThisUnitLocationID'
					/// </summary>
					public PathToLocationLink ThisUnitLocationID {
						get {
							// This leads to the Location table. It is cached separately from the
							// link fields that go to other tables.
							if (_BasePath._ThisUnitLocationID == null)
								_BasePath._ThisUnitLocationID = new PathToLocationLink(_BasePath, Schema.T.UnitRelatedRecords.F.ThisUnitLocationID);
							return _BasePath._ThisUnitLocationID;
						}
					}

					/// <summary>
					/// A shortcut for the path referring to column 'Reverse'
					/// </summary>
					public PathToField Reverse {
						// Reverse is a plain field, not a link, so nothing can be navigated past
						// it.
						get {
							if (_BasePath._Reverse == null)
								_BasePath._Reverse = new PathToField(_BasePath, Schema.T.UnitRelatedRecords.F.Reverse);
							return _BasePath._Reverse;
						}
					}
				}

				/// <summary>
				/// Used when a ParentID link is followed, and by NewPathToRow for any link whose
				/// target is this table.
				/// </summary>
				internal PathToUnitRelatedRecordsRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols)
					: base(t, cols) {
				}

				internal PathToUnitRelatedRecordsRow(Dalsavik.Libraries.DBILibrary.DBI_Table t)
					: base(t) {
				}

				/// <summary>
				/// Wraps an existing row path. Its field cache starts empty.
				/// </summary>
				internal PathToUnitRelatedRecordsRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p)
					: base(p) {
				}
			}
		}
	}
}
