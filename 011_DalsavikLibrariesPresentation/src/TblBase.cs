using System;
using System.Collections.Generic;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.Presentation
{
	//*** Attribute-based information associated with one tbl-source variable.
	//*** Once initialized the 'identification' is saved for all future uses.
	//*** Allocated as 'static' objects.
	public class TblBase
	{
		#region Constructors and related members
		/// <summary>
		/// Convenience overload for a literal list of initializers; copies them into a new List and
		/// defers all work to the List constructor.
		/// </summary>
		public TblBase(DBI_Table schema, [Dalsavik.Libraries.Translation.Context("TableObjects", Level = 1, Translatable = false)] string identification, IAttr[] attributes, TblLayoutNodeArray columns, params TblActionNode[] initList)
			: this(schema, identification, attributes, columns, new List<TblActionNode>(initList)) {
		}
		/// <summary>
		/// Order matters: Schema, Attributes and InitList are set before the column loop because
		/// AssignToTbl, AddAttributes and ReferencedRecordSet read them through this object.
		/// </summary>
		public TblBase(DBI_Table schema, [Dalsavik.Libraries.Translation.Context("TableObjects", Level = 1, Translatable = false)] string identification, IAttr[] attributes, TblLayoutNodeArray columns, List<TblActionNode> initList) {
			this.identification = identification;
			this.schema = schema;
			// Record set 0 is claimed by the schema first, so a later Init target for set 0 cannot
			// replace it; ReferencedRecordSet only fills empty slots.
			if (schema != null)
				ReferencedRecordSet(0, schema);	// The main record set is always a record set even if it is only used by a report.
			this.attributes = attributes;
			this.initList = initList;

			this.columns = columns;
			if (columns != null)
				foreach (TblLayoutNode child in columns.ColumnArray) {
					// Each column is bound to this Tbl before the extra attributes are applied and
					// before AssignAddCol runs.
					child.AssignToTbl(this);
					foreach (AddTblLayoutNodeAttributesTbl attr in AddAttributes)
						child.AssignAddTblLayoutNodeAttributes(attr);
					child.AssignAddCol();
				}
			// Every Init whose target is a PathTarget reserves its record set with the table its
			// edit-buffer path belongs to; other initializers reserve nothing.
			if (InitList != null)
				foreach (TblActionNode act in InitList)
					if (act is Init && ((Init)act).InitTarget is PathTarget)
						ReferencedRecordSet(((PathTarget)((Init)act).InitTarget).RecordSet, ((PathTarget)((Init)act).InitTarget).PathInEditBuffer.Table);
			// Attributes must be non-null here; a null array throws from the constructor.
			foreach (IAttr attr in Attributes) {
				attr.AssignToTbl(this);
				// The below only applies to BTbl, using 'as' to avoid use of BTbl
				BTbl t = attr as BTbl;
				// ListColumnArgs are widened with the extra attributes at construction time, using
				// the same ShouldAdd test that columns get.
				if (t != null)
					if (t.ListColumnArgs != null)
						// Have to do this now rather than wait for EBrowse since it depends on ourAttributes and on Schema
						foreach (BTbl.ListColumnArg a in t.ListColumnArgs)
							foreach (AddTblLayoutNodeAttributesTbl add in AddAttributes)
								// Reuse SelectColumnArg.IAddColumnAttributes here rather than make another interface for TblAttribute and all the other things it would have to implement
								if (add.ShouldAdd(a))
									a.AddAttributes(add.Attributes);
			}
		}
		/// <summary>
		/// Returns an array of all the <see cref="AddTblLayoutNodeAttributesTbl"/> that we have. They will all have
		/// been passed to <see cref="AddTblLayoutNodeAttributesTbl.Initialize"/> before return.
		/// </summary>
		List<AddTblLayoutNodeAttributesTbl> AddAttributes {
			// Built once on first use; each matching attribute has Initialize called exactly once,
			// in Attributes order, before being cached.
			get {
				// Attributes are a read-only aspect of the Tbl object so populating it on demand is safe.
				if (pAddAttributes == null) {
					// The list is assigned before it is filled, so a re-entrant read during
					// Initialize sees a partial list rather than rebuilding it.
					pAddAttributes = new List<AddTblLayoutNodeAttributesTbl>();
					foreach (IAttr a in Attributes) {
						AddTblLayoutNodeAttributesTbl t = a as AddTblLayoutNodeAttributesTbl;
						if (t != null) {
							t.Initialize(this);
							pAddAttributes.Add(t);
						}
					}
				}
				return pAddAttributes;
			}
		}
		List<AddTblLayoutNodeAttributesTbl> pAddAttributes;

		/// <summary>Returns the DBI_Table for the main table being referenced by this Tbl for the purpose of Browse or Edit.</summary>
		public DBI_Table Schema {
			get {
				return schema;
			}
		}
		readonly DBI_Table schema;
		/// <summary>
		/// The string identifying the target. We do not allow an indirect type to the string, because such strings will be automatically translatable, and should be only
		/// those with a dedicated <see cref="Dalsavik.Libraries.Translation.ContextAttribute"/> on the constructor parameter.
		/// </summary>
		public string Identification {
			get {
				return identification;
			}
		}
		readonly string identification;
		/// <summary>(Uninitialized and unchanging) the array of Attributes assigned to this data table source.</summary>
		public IAttr[] Attributes {
			get {
				return attributes;
			}
		}
		readonly IAttr[] attributes;
		/// <summary>Returns the list of initializers to apply to each new record, in the case of interactive editing.</summary>
		public List<TblActionNode> InitList {
			get {
				return initList;
			}
		}
		readonly List<TblActionNode> initList;

		/// <summary>
		/// The number of roots implied by the Tbl construction.
		/// </summary>
		public int RecordSetCount {
			get {
				return pRootTables.Length;
			}
		}
		/// <summary>
		/// The root tables indicated by the Tbl construction indexed by the record set number.
		/// If there is only one record set, the main table, it IS reflected.
		/// </summary>
		public DBI_Table[] RootTables {
			get {
				return pRootTables;
			}
		}
		/// <summary>
		/// Indicate that the given record set uses rootTable as its root (base table. For "within a record" use, the root is the table for that record only.
		/// For "for all records" expressions, the root is the main table of the Browse or Edit.
		/// </summary>
		public void ReferencedRecordSet(int recordSet, DBI_Table rootTable) {
			// The owning database is taken from the first table registered, which is the schema
			// whenever one is given.
			if (pRootTables.Length == 0)
				pRootDatabase = (DBI_Database)rootTable.Container.Owner;
			// The array grows to exactly recordSet + 1 slots, so registering set 3 first gives
			// four slots with sets 0 to 2 left null until claimed.
			if (recordSet >= pRootTables.Length) {
				DBI_Table[] newRoots = new DBI_Table[recordSet + 1];
				pRootTables.CopyTo(newRoots, 0);
				pRootTables = newRoots;
			}
			// First registration wins; a later call for the same record set with a different table
			// is ignored.
			if (pRootTables[recordSet] == null)
				pRootTables[recordSet] = rootTable;
		}
		DBI_Table[] pRootTables = new DBI_Table[0];
		DBI_Database pRootDatabase = null;
		/// <summary>The layout information (empty or null if none defined).</summary>
		public TblLayoutNodeArray Columns {
			get { return columns; }
		}
		readonly TblLayoutNodeArray columns;
		/// <summary>
		/// The <see cref="DelayedCreateTbl"/> instance used by <see cref="EDefault"/> to find out what our <see cref="Schema"/> specific defaults are. May be null if no schema defaults exists.
		/// </summary>
		public DelayedCreateTbl DefaultTblCreator {
			// Reads Schema.HasDefaults, so this throws when Schema is null.
			get {
				// If no schema default are defined, we don't create the related Tbl. This is to ensure that any conversion to use the relevant Ti for layouts is based on states of the schema, and not the side-effects of the construction of the related Tbl.
				if (pDefaultTblCreator == null && Schema.HasDefaults)
					pDefaultTblCreator = new DelayedCreateTbl(delegate() {
						ETblBase ourE = ETblBase.Find(this);
						List<IAttr> attrs = new List<IAttr>();
						attrs.Add(new BTbl());
						// The copied editor attribute permits only Delete and UnDelete, so the
						// default Tbl cannot be opened for Edit.
						attrs.Add(ourE.CloneWithChanges(ETblBase.EditorAccess(false, EdtMode.Delete, EdtMode.UnDelete)));	// Don't allow access for Edit, but allow for Delete and UnDelete which are operations that are only available in the broader context.
						// Walks backwards, so hiding attributes are added in reverse of their
						// order in Attributes.
						int i = Attributes.Length;
						while (--i >= 0)
							if (Attributes[i] is IHidingAttr)
								// We may mistakenly propagate some ISimpleTitleAppender or other attributes, but "top" UIs will not be constructing these
								// Tbls (paper report will construct with only BTbl to get the columns but will not have this problem).
								attrs.Add(Attributes[i]);
						// The default Tbl keeps this Tbl's Identification and is built on
						// Schema.Default with a filtered copy of the layout.
						return new TblBase(Schema.Default, Identification, attrs.ToArray(), CreateDefaultColumns(Columns));
					});
				return pDefaultTblCreator;
			}
		}
		DelayedCreateTbl pDefaultTblCreator;
		/// <summary>
		/// Returns a possibly empty TblLayoutNodeArray that can be used as the layout for the Tbl returned by <see cref="DefaultTblCreator"/>.
		/// Containers that are entirely composed of tblcolumnnodes with path==null or a non-writable last Path node are elided.
		/// Containers with a mix of such elided content and non-null/other content are left in place.
		/// Containers with only non-elided nodes are left in place.
		/// </summary>
		TblLayoutNodeArray CreateDefaultColumns(TblLayoutNodeArray columns) {
			// The defaultable tables are the schema and every table reached by following
			// VariantBaseTable until null.
			List<DBI_Table> defaultTables = new List<DBI_Table>();
			// Fill in the list for the defaultable tables only
			for (DBI_Table current = Schema; current != null; current = current.VariantBaseTable) {
				defaultTables.Add(current);
			}
			// Filter the columnNodes to map to defaultables
			List<TblLayoutNode> newContent = new List<TblLayoutNode>();
			if (columns != null)
			foreach (TblLayoutNode node in columns.ColumnArray) {
				// Nodes marked as not in the default are dropped before any type test, including
				// containers.
				if (!TblLayoutNode.GetInDefault(node))
					// It is the default assignment for a Container, or an individual node that is to be excluded. Do not include it in our new list.
					continue;
				TblColumnNode colNode = node as TblColumnNode;
				TblContainerNode containerNode = node as TblContainerNode;
				if (containerNode != null) {
					// Recursive; a container whose contents all drop out is omitted entirely
					// rather than kept empty.
					TblLayoutNodeArray mapped = CreateDefaultColumns(containerNode.Columns);
					// If nothing mapped, we do NOT want to include it.
					if (mapped.Count > 0)
						newContent.Add(containerNode.CloneWithAlteredColumns(mapped));
				} else if (node is TblBrowsetteNode)
					// Browsettes are currently not supported for DefaultTbl uses, ignore instances of them.
					continue;
				else if (colNode != null) {
					// A column survives only if it has a path, its referenced column is writeable
					// and its referenced table is one of the defaultable tables; its path is
					// replaced with the DefaultPath.
					if (colNode.Path != null && !(colNode is TblBrowsetteNode) && colNode.Path.ReferencedColumn.IsWriteable && defaultTables.Contains(colNode.Path.ReferencedTable)) {
						// Check everything in colNode.Path prior to the last node since
						// this is the path in our target table and the relationship used to get here
						// may have a role.
						newContent.Add(TblColumnNode.CloneWithNewPath(colNode, colNode.Path.DefaultPath));
					}
				} else
					// Currently we're including anything that isn't a TblColumnNode.
					newContent.Add(node.Clone());
			}
			// May be empty but is never null, even when columns was null.
			return new TblLayoutNodeArray(newContent);
		}
		/// <summary>
		/// Get a mechanism tracking a disabler that reflects the rights that the current user has for the given operation to our Table.
		/// </summary>
		/// <param name="op">The disablee operation being registered. The corresponding enabler property is obtained via 
		/// <see cref="TableOperationRightsGroup.GetTableOperationRight"/>.</param>
		/// <returns>Either a <see cref="MultiDisablerIfAllEnabled"/> combining the table permission with any applicable
		/// <see cref="ViewCostPermissionImpliesTablePermissionsTbl"/> rights, or the table permission alone.</returns>
		/// <remarks>If no <see cref="UseNamedTableSchemaPermissionTbl"/> is found in our Attributes array, the permission for the main table of
		/// the <see cref="Schema"/> is used. If the <see cref="Schema"/> is also null in this case, we return an always enabled.
		/// Similarly, if no <see cref="ViewCostPermissionImpliesTablePermissionsTbl"/>
		/// is found, the corresponding additional restrictions are omitted.</remarks>
		public IDisablerProperties GetPermissionBasedDisabler(TableOperationRightsGroup.TableOperation op) {
			// Applications with no TableRights get a disabler that is always enabled.
			ITblDrivenApplication app = Application.Instance.GetInterface<ITblDrivenApplication>();
			// It's always on for assemblies that don't need permissions control.
			if (app.TableRights == null)
				return new SettableDisablerProperties(null, null, true);
			
			TableOperationRightsGroup tableRights = null;
			foreach (IAttr a in Attributes) {
				UseNamedTableSchemaPermissionTbl explicitPermName = a as UseNamedTableSchemaPermissionTbl;
				if (explicitPermName != null) {
					// Only the first UseNamedTableSchemaPermissionTbl counts; later ones are
					// ignored.
					tableRights = (TableOperationRightsGroup)app.TableRights.FindDirectChild(explicitPermName.NamedTableSchemaPermission);
					break;
				}
			}
			if (tableRights == null) {
				// No table permission name was specified, and without a schema there is no table to base the permission on.
				if (Schema == null)
					return new SettableDisablerProperties(null, null, true);
				// Falls back to the rights group named after the schema's main table.
				tableRights = (TableOperationRightsGroup)app.TableRights.FindDirectChild(Schema.MainTableName);
			}
			IDisablerProperties basic = (IDisablerProperties)app.PermissionsManager.GetPermission(tableRights.GetTableOperationRight(op));

			MultiDisablerIfAllEnabled acc = null;
			foreach (IAttr a in Attributes) {
				ViewCostPermissionImpliesTablePermissionsTbl viewCost = a as ViewCostPermissionImpliesTablePermissionsTbl;
				// A ViewCost attribute joins in only when its Ops list contains the requested
				// operation.
				if (viewCost == null || Array.IndexOf(viewCost.Ops, op) < 0)
					continue;
				if (acc == null)
					acc = new MultiDisablerIfAllEnabled(basic);
				acc.Add((IDisablerProperties)app.PermissionsManager.GetPermission(viewCost.ViewCostRight));
			}
			// With matches, every permission, the table one included, must be enabled for the
			// result to be enabled.
			return acc != null ? (IDisablerProperties)acc : basic;
		}

		/// <summary>
		/// Returns the specified attribute, or null if it was not given. If more than one is given, the first is returned.
		/// </summary>
		public T GetAttr<T>() where T : class, IAttr {
			// Matches by type including subclasses; the first match in array order wins.
			foreach (IAttr a in attributes) {
				T t = a as T;
				if (t != null)
					return t;
			}
			return null;
		}



		#endregion
		/// <summary>
		/// Returns true when this Tbl is a valid target for UI manipulation according to the presence (if any) of any <see cref="IHidingAttr"/> 
		/// in our <see cref="Attributes"/> that affects the visibility of this Tbl (usually by checking the constraints in this Tbl.)
		/// </summary>
		public virtual bool IsVisible {
			get {
				// Any single hiding attribute that refuses makes the Tbl invisible; with none
				// present it is visible.
				foreach (IAttr a in Attributes) {
					IHidingAttr ha = a as IHidingAttr;
					if (ha != null && !ha.AllowsVisibility(this))
						return false;
				}
				return true;
			}
		}

		#region IAttrBase

		//*** Interfaces for 'attributes'.
		public interface IAttr
		{
			/// <summary>
			/// Called during our construction ( <see cref="TblBase.TblBase(DBILibrary.DBI_Table,string,TblBase.IAttr[],TblLayoutNodeArray,params TblActionNode[])"/>) to give
			/// the attribute access to the details of the Tbl as it is being created. Each instance will have this method called once.
			/// </summary>
			/// <param name="tbl">The tbl being constructed (thus we can't rely on anything pertaining to the tbl not defined by the constructor arguments.</param>
			void AssignToTbl(TblBase tbl);
		}
		/// <summary>
		/// Attributes which implement this in addition to the IAttr interface will have their <see cref="AllowsVisibility"/> methods called to check ability to use the Tbl in the context of IEditUI
		/// </summary>
		public interface IHidingAttr: IAttr {
			/// <summary>
			/// Evaluates the current attribute instance as it pertains to the supplied Tbl instance's use in IEditUI contexts.
			/// CAUTION: the Tbl given to us may be different from the Tbl our instance was placed in, as in in a conditional expression, since some attributes are
			/// useful outside a particular tbl. In this case, the Tbl given to us may not even support the attribute type that got us called.
			/// </summary>
			/// <param name="ownerTbl"></param>
			/// <returns>True if this DataTableAttribute instance allows normal use of the given TableDataSource in Edit use</returns>
			bool AllowsVisibility(TblBase ownerTbl);
		}

		#endregion
		//*** Map the 'browserLogic' that is specified in each BTbl with 
		//*** the following parameters.
		internal static readonly Type[] browserLogicCtorSigTypes = new Type[] {
			typeof(Dalsavik.Libraries.Presentation.IBrowseUI),
			typeof(DBAccess.XAFClient),
			typeof(bool),
			typeof(Dalsavik.Libraries.Presentation.TblBase),
			typeof(Dalsavik.Libraries.Presentation.BrowseLogic.BrowseOptions)
		};

        //*** Map the editLogic that is specified in each BTbl with
        //*** the following parameters.
        internal static readonly Type[] editorLogicCtorSigTypes = new Type[] {
							typeof(Dalsavik.Libraries.Presentation.IEditUI),
							typeof(DBAccess.XAFClient),
							typeof(Dalsavik.Libraries.Presentation.TblBase),
							typeof(Dalsavik.Libraries.Presentation.EdtMode),
							typeof(object[][]),
							typeof(bool[]),
                            typeof(System.Collections.Generic.List<TblActionNode>[])
						};

        //*** Map the reportViewerLogic to the parameters
        internal static readonly Type[] reportViewerLogicCtorSigTypes = new Type[] {
							typeof(Dalsavik.Libraries.Presentation.IReportViewUI),
							typeof(DBAccess.XAFClient),
							typeof(ReportTbl)
						};

		/// <summary>
		/// Constructor parameter types for the new report viewer logic; a logic type lacking a
		/// constructor with exactly this signature cannot be found by it.
		/// </summary>
		internal static readonly Type[] newReportViewerLogicCtorSigTypes = new Type[] {
							typeof(Dalsavik.Libraries.Presentation.INewReportViewUI),
							typeof(DBAccess.XAFClient),
							typeof(Dalsavik.Libraries.Presentation.ReportTbl)
						};
	}
}
