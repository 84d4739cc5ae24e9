/*
 * Describes how a table is presented: a DBI_Table schema together with an identification, a set of
 * attribute objects, a tree of layout nodes and a list of init actions. The constructor first
 * stores these values, then hands the new Tbl to each attribute and each column node, and merges
 * layout attributes into list columns and layout nodes. It also records one root table per record
 * set. The icon, the color and the defaults-layout creator are worked out on first access and then
 * cached in fields. GetPermissionBasedDisabler combines dynamic, table and view-cost rights into
 * one disabler. The query value classes describe what a report query reads: a layout path, an SQL
 * expression, or a client-side calculation over other values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalsavik.Libraries.Drawing;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation
{
	using Type = System.Type;
	using DBI = Dalsavik.Libraries.DBILibrary;

	/// <summary>
	/// Describes the presentation of a table: its identification, attributes, column layout and initialization actions.
	/// </summary>
	public class Tbl
	{
		/// <summary>
		/// Holds the translation key and an optional image; Image, IdentificationImage and
		/// IdentificationIcon all read through it.
		/// </summary>
		public readonly TblIdentification Identification;
		/// <summary>
		/// Cache for IdentificationIcon, filled on the first read that finds an Image; while Image
		/// is null it stays null.
		/// </summary>
		private System.Drawing.Icon pIdentificationIcon;
		public System.Drawing.Icon IdentificationIcon
		{
			get
			{
				if (pIdentificationIcon == null && Image != null)
				{
					pIdentificationIcon = ImageHelper.ConvertImageToIcon(Image.Image);
				}
				return pIdentificationIcon;
			}
		}
		public System.Drawing.Image IdentificationImage
		{
			get
			{
				if (Image == null)
					return null;
				return Image.Image;
			}
		}
		public System.Drawing.Color? IdentificationColor
		{
			get
			{
				return Color;
			}
		}
		/// <summary>
		/// Each attribute passed to the constructor gets AssignToTbl(this) exactly once, after the
		/// schema, columns and init list fields are set.
		/// </summary>
		public interface IAttr
		{
			void AssignToTbl(Tbl tbl);
		}

		private readonly DBI.DBI_Table schema;
		public DBI.DBI_Table Schema
		{
			get
			{
				return schema;
			}
		}
		/// <summary>
		/// GetAttr, Visibility, TipWhenNotVisible and the permission logic all scan this array in
		/// its stored order.
		/// </summary>
		private readonly IAttr[ /*nullable*/ ] attributes;
		public IAttr[ /*nullable*/ ] Attributes
		{
			get
			{
				return attributes;
			}
		}
		private readonly List<TblActionNode> initList;
		public List<TblActionNode> InitList
		{
			get
			{
				return initList;
			}
		}
		/// <summary>
		/// Taken from the owner of the first root table that is registered, and never changed
		/// afterwards.
		/// </summary>
		private DBI.DBI_Database pRootDatabase;
		/// <summary>
		/// Indexed by record set number. It starts empty, so RecordSetCount is 0 until a table is
		/// registered, and slots skipped over by a larger index stay null.
		/// </summary>
		private DBI.DBI_Table[] pRootTables = new DBI.DBI_Table[0];
		public int RecordSetCount
		{
			get
			{
				return pRootTables.Length;
			}
		}
		public DBI.DBI_Table[] RootTables
		{
			get
			{
				return pRootTables;
			}
		}
		/// <summary>
		/// Grows the array to recordSet + 1 when needed, then fills the slot only if it is still
		/// empty, so the first table registered for a record set wins. Example: with length 1 and
		/// recordSet 3, the array becomes length 4, slots 1 and 2 stay null, slot 3 gets rootTable
		/// and RecordSetCount becomes 4.
		/// </summary>
		public void ReferencedRecordSet(int recordSet, DBI.DBI_Table rootTable)
		{
			if (pRootTables.Length == 0)
			{
				// The cast requires the owner of the container to be a DBI_Database; any other
				// owner throws InvalidCastException.
				pRootDatabase = (DBI.DBI_Database)rootTable.Container.Owner;
			}
			if (recordSet >= pRootTables.Length)
			{
				DBI.DBI_Table[] rt = new DBI.DBI_Table[recordSet + 1];
				pRootTables.CopyTo(rt, 0);
				pRootTables = rt;
			}
			if (pRootTables[recordSet] == null)
				pRootTables[recordSet] = rootTable;
		}
		private readonly TblLayoutNodeArray columns;
		public TblLayoutNodeArray Columns
		{
			get
			{
				return columns;
			}
		}
		private DelayedCreateTbl pDefaultTblCreator;
		public DelayedCreateTbl DefaultTblCreator
		{
			get
			{
				// The creator is built only once, and only when the schema has defaults; otherwise
				// null is returned and the check runs again on each read.
				if (pDefaultTblCreator == null)
				{
					if (Schema.HasDefaults)
					{
						// The delegate puts off building the defaults Tbl until DelayedCreateTbl
						// invokes it, and reads Attributes and Columns only at that time.
						pDefaultTblCreator = new DelayedCreateTbl(delegate()
						{
							ETbl editInfo = ETbl.Find(this);
							// The defaults table gets a new BTbl, the edit info's default
							// attribute when an ETbl is found, and every hiding attribute, so it
							// is hidden or disabled the same way as this table.
							var l = new List<IAttr>();
							l.Add(new BTbl());
							if (editInfo != null)
								l.Add(editInfo.ForDefaultTbl());
							// Copy all hiding attributes to the defaults layout
							for (int AtIndex = Attributes.Length; --AtIndex >= 0; )
							{
								if (Attributes[AtIndex] is IHidingAttr)
									l.Add(Attributes[AtIndex]);
							}
							// The defaults Tbl uses Schema.Default as its schema but keeps this
							// table's Identification.
							return new Tbl(Schema.Default, Identification, l.ToArray(), CreateDefaultColumns(Columns));
						});
					}
				}
				return pDefaultTblCreator;
			}
		}
		/// <summary>
		/// Keeps only the layout nodes marked as in-default. Containers are rebuilt recursively and
		/// dropped when nothing in them survives. A column is kept only if its path is set, its
		/// column is writeable and its table is the schema or one of its variant bases; the kept
		/// column gets its DefaultPath. Any other kind of node is cloned unchanged.
		/// </summary>
		private TblLayoutNodeArray CreateDefaultColumns(TblLayoutNodeArray columns)
		{
			// Collect the table and all of its variant base tables
			List<DBI.DBI_Table> l = new List<Dalsavik.Libraries.DBILibrary.DBI_Table>();
			// Walks the VariantBaseTable chain until it reaches null, so list l contains the
			// schema and all of its ancestors.
			for (DBI.DBI_Table i = Schema; i != null; i = i.VariantBaseTable)
				l.Add(i);
			List<TblLayoutNode> cc = new List<TblLayoutNode>();
			foreach (TblLayoutNode n in columns.ColumnArray)
			{
				if (TblLayoutNode.GetInDefault(n))
				{
					TblColumnNode c = n as TblColumnNode;
					TblContainerNode ctn = n as TblContainerNode;
					if (ctn != null)
					{
						TblLayoutNodeArray ccc = CreateDefaultColumns(ctn.Columns); //NOTE recursive!!
						if (ccc.Count > 0)
							cc.Add(ctn.CloneWithAlteredColumns(ccc));
					}
					else if (c != null)
					{
						if (c.Path != null && c.Path.ReferencedColumn.IsWriteable && l.Contains(c.Path.ReferencedTable))
						{
							// Clone the node and make the path the defaults path
							cc.Add(TblColumnNode.CloneWithNewPath(c, c.Path.DefaultPath));
						}
					}
					else
						cc.Add(n.Clone());
				}
			}
			return new TblLayoutNodeArray(cc);
		}
		/// <summary>
		/// Copies the params array into a new list and passes it to the main constructor.
		/// </summary>
		public Tbl(
			DBI.DBI_Table schema,
			TblIdentification identification,
			IAttr[ /*nullable*/ ] attributes,
			TblLayoutNodeArray columns,
			params TblActionNode[] initList)
			: this(schema, identification, attributes, columns, new List<TblActionNode>(initList))
		{
		}
		/// <summary>
		/// Order matters here: the fields are set before any attribute or column is assigned, so
		/// AssignToTbl calls can read them. A non-null schema becomes the root table of record set
		/// 0.
		/// </summary>
		public Tbl(
				DBI.DBI_Table schema,
				TblIdentification identification,
				IAttr[ /*nullable*/ ] attributes,
				TblLayoutNodeArray columns,
				List<TblActionNode> initList)
		{
			Identification = identification;
			this.schema = schema;
			if (schema != null)
			{
				ReferencedRecordSet(0, schema);
			}
			this.attributes = attributes;
			this.initList = initList;
			this.columns = columns;
			BTbl bTbl = null;
			List<AddTblLayoutNodeAttributesTbl> addTblLayoutNodeAttributesTbls = new List<AddTblLayoutNodeAttributesTbl>();
			foreach (IAttr attr in Attributes)
			{
				attr.AssignToTbl(this);
				// If more than one BTbl is present, the last one in the array is the one used
				// below.
				var temp = attr as BTbl;
				if (temp != null)
					bTbl = temp;
				var temp2 = attr as AddTblLayoutNodeAttributesTbl;
				if (temp2 != null)
					addTblLayoutNodeAttributesTbls.Add(temp2);
			}
			// Each list column of the BTbl receives the attributes of every
			// AddTblLayoutNodeAttributesTbl whose ShouldAdd accepts it.
			if (bTbl != null && bTbl.ListColumnArgs != null && addTblLayoutNodeAttributesTbls.Count > 0)
			{
				foreach (BTbl.ListColumnArg listColumn in bTbl.ListColumnArgs)
				{
					foreach (AddTblLayoutNodeAttributesTbl addTblLayoutNodeAttributesTbl in addTblLayoutNodeAttributesTbls)
					{
						if (addTblLayoutNodeAttributesTbl.ShouldAdd(listColumn))
						{
							listColumn.AddAttributes(addTblLayoutNodeAttributesTbl.Attributes);
						}
					}
				}
			}
			if (columns != null)
			{
				// Columns are handled from last to first. Each one is assigned with a null parent
				// and its own index, then receives every add-attribute, then runs AssignAddCol.
				int i = columns.ColumnArray.Length;
				while (--i >= 0)
				{
					var item = columns.ColumnArray[i];
					item.AssignToTbl(this, null, i);
					foreach (AddTblLayoutNodeAttributesTbl addTblLayoutNodeAttributesTbl in addTblLayoutNodeAttributesTbls)
					{
						item.AssignAddTblLayoutNodeAttributes(addTblLayoutNodeAttributesTbl);
					}
					item.AssignAddCol();
				}
			}
			// Runs after the attributes are assigned. The parent view's child column nodes receive
			// the same add-attributes and AssignAddCol, but not AssignToTbl.
			RTblBase parentView = RTblBase.Find(this);
			if (parentView != null)
			{
				TblLayoutNodeArray childColumnNodes = parentView.ChildColumnNodes;
				if (childColumnNodes != null)
				{
					int i = childColumnNodes.ColumnArray.Length;
					while (--i >= 0)
					{
						var item = childColumnNodes.ColumnArray[i];
						foreach (AddTblLayoutNodeAttributesTbl addTblLayoutNodeAttributesTbl in addTblLayoutNodeAttributesTbls)
						{
							item.AssignAddTblLayoutNodeAttributes(addTblLayoutNodeAttributesTbl);
						}
						item.AssignAddCol();
					}
				}
			}
			// Each Init that targets a PathTarget registers the table of its edit-buffer path as
			// the root of its record set; a slot that is already filled keeps its table.
			if (InitList != null)
				foreach (TblActionNode init in InitList)
				{
					var node = init as Init;
					if (node != null && node.InitTarget is PathTarget)
					{
						ReferencedRecordSet(((PathTarget)node.InitTarget).RecordSet, ((PathTarget)node.InitTarget).PathInEditBuffer.Table);
					}
				}
		}
		/// <summary>
		/// Returns the single disabler when only one source applies and a MultiDisablerIfAllEnabled
		/// when there are several. When nothing applies, it returns a new
		/// SettableDisablerProperties built with true.
		/// </summary>
		public IDisablerProperties GetPermissionBasedDisabler(DBI.ISession session, DBI.TableOperationRightsGroup.TableOperation op)
		{
			ITblDrivenApplication tblDrivenApplication = Application.Instance.GetInterface<ITblDrivenApplication>();
			MultiDisablerIfAllEnabled multi = null;
			IDisablerProperties disabler = null;
			// Accumulate all dynamic permissions first.
			foreach (IAttr attr in Attributes)
			{
				var attrW = attr as DynamicPermissionTbl;
				if (attrW != null)
				{
					// The first dynamic disabler is kept on its own; a second one wraps the first
					// in a multi disabler and joins it.
					if (disabler == null)
						disabler = attrW.DynamicDisabler(session, op);
					else
					{
						if (multi == null) //only create the multi disabler when we have more than one dynamic permission
							multi = new MultiDisablerIfAllEnabled(disabler);
						multi.Add(attrW.DynamicDisabler(session, op));
					}
				}
			}
			// When TableRights is null, only the dynamic permissions gathered above take effect.
			if (tblDrivenApplication.TableRights != null) // Don't do permissions if not configured.
			{
				DBI.TableOperationRightsGroup tableOperationRightsGroup = null;
				// Only the first UseNamedTableSchemaPermissionTbl counts, because the loop breaks
				// as soon as it finds one.
				foreach (IAttr attr in Attributes)
				{
					var attrW = attr as UseNamedTableSchemaPermissionTbl;
					if (attrW != null)
					{
						tableOperationRightsGroup = tblDrivenApplication.TableRights.FindDirectChild(attrW.NamedTableSchemaPermission) as DBI.TableOperationRightsGroup;
						break;
					}
				}
				// Table rights apply when a named group was found, or when the schema belongs to
				// the rights database schema; in that case the group is looked up by the main
				// table name.
				if (tableOperationRightsGroup != null || (Schema != null && Schema.Database == tblDrivenApplication.TableRightsDatabaseSchema))
				{
					// The lookup by main table name may return null, and then no table right is
					// applied.
					if (tableOperationRightsGroup == null) // Didnt find it from an attribute, so look for it the old way (based on the name of the table)
						tableOperationRightsGroup = tblDrivenApplication.TableRights.FindDirectChild(Schema.MainTableName) as DBI.TableOperationRightsGroup;
					if (tableOperationRightsGroup != null)
					{
					// An existing dynamic disabler is wrapped first, so adding the table disabler
					// does not replace it.
					if (multi == null && disabler != null)
						multi = new MultiDisablerIfAllEnabled(disabler);
					var tableDisabler = (IDisablerProperties)tblDrivenApplication.PermissionsManager.GetPermission(tableOperationRightsGroup.GetTableOperationRight(op));
					if (multi != null)
						multi.Add(tableDisabler);
					else
						disabler = tableDisabler;
					// Now look for the extra Cost info the attributes that add an extra Cost right to being dependent upon the op.
					foreach (IAttr attr in Attributes)
					{
						var attrW = attr as ViewCostPermissionImpliesTablePermissionsTbl;
						// A view-cost right is added only when op is listed in the attribute's
						// Ops.
						if (attrW != null && Array.IndexOf<DBI.TableOperationRightsGroup.TableOperation>(attrW.Ops, op) >= 0)
						{
							if (multi == null)
								multi = new MultiDisablerIfAllEnabled(disabler);
							multi.Add((PermissionDisabler)Application.Instance.GetInterface<ITblDrivenApplication>().PermissionsManager.GetPermission(attrW.ViewCostRight));
						}
					}
					}
				}
			}
			if (disabler == null)
				disabler = new SettableDisablerProperties(/*nullable*/null, /*nullable*/null, true);
			if (multi != null)
				return multi;
			else
				return disabler;
		}
		/// <summary>
		/// Each array lists, in order, the parameter types of a logic class constructor, which must
		/// match these lists exactly.
		/// </summary>
		internal static readonly Type[] browserLogicCtorSigTypes = new Type[] { typeof(IBrowseUI), typeof(DBAccess.XAFClient), typeof(bool), typeof(Tbl), typeof(Settings.Container), typeof(BrowseLogic.BrowseOptions) };
		internal static readonly Type[] editorLogicCtorSigTypes = new Type[] { typeof(IEditUI), typeof(DBAccess.XAFClient), typeof(Tbl), typeof(Settings.Container), typeof(EdtMode), typeof(object[][]/*nullable*/), typeof(bool[]/*nullable*/), typeof(List<TblActionNode>[]/*nullable*/) };
		internal static readonly Type[] reportViewerLogicCtorSigTypes = new Type[] { typeof(IReportViewUI), typeof(DBAccess.XAFClient), typeof(Tbl), typeof(Settings.Container), typeof(DBI.SqlExpression) };
		internal static readonly Type[] newReportViewerLogicCtorSigTypes = new Type[] { typeof(INewReportViewUI), typeof(DBAccess.XAFClient), typeof(Tbl), typeof(Settings.Container), typeof(DBI.SqlExpression) };
		internal static readonly Type[] newReportViewerLogicCtorInnerSigTypes = new Type[] { typeof(INewReportViewUI), typeof(DBAccess.XAFClient), typeof(Tbl), typeof(Settings.Container), typeof(NewReportViewLogic) };
		internal Dalsavik.Libraries.XAF.UI.ImageWithTip /* Nullable */ Image
		{
			get
			{
				return Identification.ImageWithTip;
			}
		}
		internal System.Drawing.Color? Color
		{
			get
			{
				// The flag is set before the lookup, so a table with no ColorTbl gets null and is
				// not searched again.
				if (!pColorInitialized)
				{
					pColorInitialized = true;
					ColorTbl temp = ColorTbl.Find(this);
					if (temp != null)
					{
						pColor = temp.Color;
					}
				}
				return pColor;
			}
		}
		private System.Drawing.Color? pColor;
		private bool pColorInitialized;

		/// <summary>
		/// Returns the first attribute of type T in array order, or null when none matches.
		/// </summary>
		public T /* Nullable */ GetAttr<T>() where T : class, IAttr
		{
			foreach (var x in attributes)
			{
				var y = x as T;
				if (y != null)
				{
					return y;
				}
			}
			return null;
		}
		/// <summary>
		/// The order of these values matters: Visible &lt; Disabled &lt; Hidden, and the properties
		/// below compare them with &gt;.
		/// </summary>
		public enum Visibilities
		{
			Visible,
			Disabled,
			Hidden
		}

		/// <summary>
		/// Returns the most restrictive level among all hiding attributes, or Visible when there
		/// are none. Example: Disabled and Hidden give Hidden.
		/// </summary>
		public virtual Visibilities Visibility
		{
			get
			{
				Visibilities v = Visibilities.Visible;
				foreach (IHidingAttr i in Attributes.OfType<IHidingAttr>())
				{
					Visibilities t = i.GeneralVisibility;
					if (t > v)
						v = t;
				}
				return v;
			}
		}

		public interface IHidingAttr : IAttr
		{
			Visibilities GeneralVisibility { get; }
			Dalsavik.Libraries.Translation.Key TipWhenNotVisible { get; }
		}

		/// <summary>
		/// Returns the tip of the attribute that first raises the level, and stops early at Hidden.
		/// Example: [Disabled A, Disabled B, Hidden C] gives C's tip, while [Disabled A, Disabled
		/// B] gives A's tip. It returns null when every attribute is Visible.
		/// </summary>
		public virtual Dalsavik.Libraries.Translation.Key TipWhenNotVisible
		{
			get
			{
				Visibilities v = Visibilities.Visible;
				Dalsavik.Libraries.Translation.Key msg = null;
				foreach (IHidingAttr i in Attributes.OfType<IHidingAttr>())
				{
					Visibilities t = i.GeneralVisibility;
					if (t > v)
					{
						msg = i.TipWhenNotVisible;
						v = t;
						if (v == Visibilities.Hidden)
							break;
					}
				}
				return msg;
			}
		}

		[System.Diagnostics.DebuggerDisplay("{DebugIdentification}")]
		public class TblIdentification
		{
			/// <summary>
			/// ComposeImage builds a 20 by 16 image, scaling the primary icon by 0.7 and the
			/// secondary icon by 0.6.
			/// </summary>
			public const int iconWidth = 20;
			public const int iconHeight = 16;
			public const double primaryIconScale = 0.7;
			public const double secondaryIconScale = 0.6;
			public static readonly Dalsavik.Libraries.Translation.ContextReference Context = Dalsavik.Libraries.Translation.ContextReference.New("TableObjects");
			/// <summary>
			/// Wraps the phrase in a SimpleKey under the TablePhraseRoots context.
			/// </summary>
			public static Dalsavik.Libraries.Translation.Key TablePhrase([Dalsavik.Libraries.Translation.Context("TablePhraseRoots", Translatable = true)] string phrase)
			{
				return new Dalsavik.Libraries.Translation.SimpleKey(Dalsavik.Libraries.Translation.ContextReference.New("TablePhraseRoots"), phrase);
			}
			public static readonly Dalsavik.Libraries.Translation.Key TablePhrase_DefaultsFor = TablePhrase("Defaults for {0}");

			public readonly Dalsavik.Libraries.Translation.Key TranslationKey;
			public readonly Dalsavik.Libraries.XAF.UI.ImageWithTip /* Nullable */ ImageWithTip;
			/// <summary>
			/// Wraps the string in a SimpleKey under the TableObjects context.
			/// </summary>
			protected TblIdentification([Dalsavik.Libraries.Translation.Context("TableObjects", Translatable = true)] string s, System.Drawing.Icon /* Nullable */ primaryIcon = null, System.Drawing.Icon /* Nullable */ secondaryIcon = null)
				: this(new Dalsavik.Libraries.Translation.SimpleKey(Context, s), primaryIcon, secondaryIcon)
			{ }

			protected TblIdentification(Dalsavik.Libraries.Translation.Key identification, System.Drawing.Icon /* Nullable */ primaryIcon = null, System.Drawing.Icon /* Nullable */ secondaryIcon = null)
			{
				TranslationKey = identification;
				// An image is built only when a primary icon is given; a secondary icon alone is
				// ignored and ImageWithTip stays null.
				if (primaryIcon != null)
					ImageWithTip = new Dalsavik.Libraries.XAF.UI.ImageWithTip(ImageHelper.ComposeImage(primaryIcon, secondaryIcon, iconWidth, iconHeight, primaryIconScale, secondaryIconScale), TranslationKey);
			}

			protected TblIdentification([Dalsavik.Libraries.Translation.Context("TableObjects", Translatable = true)] string s, System.Drawing.Image /* Nullable */ image)
				: this(new Dalsavik.Libraries.Translation.SimpleKey(Context, s), image)
			{ }

			protected TblIdentification(Dalsavik.Libraries.Translation.Key identification, System.Drawing.Image /* Nullable */ image)
			{
				TranslationKey = identification;
				if (image != null)
					ImageWithTip = new Dalsavik.Libraries.XAF.UI.ImageWithTip(image, TranslationKey);
			}

			public string TableNameKeyLocalPart
			{
				get { return TranslationKey.IdentifyingName; }
			}

			public string DebugIdentification
			{
				get { return TranslationKey.IdentifyingName; }
			}

			public string VisibilityIdentification
			{
				get { return TranslationKey.IdentifyingName; }
			}

			/// <summary>
			/// Each Compose overload builds a ComposedKey: the phrase first, then this table's key,
			/// then the target's key when one is given.
			/// </summary>
			public Dalsavik.Libraries.Translation.Key Compose(Dalsavik.Libraries.Translation.Key /* !Null */ phrase)
			{
				return new Dalsavik.Libraries.Translation.ComposedKey(phrase, TranslationKey);
			}
			/// <summary>
			/// The neverUsed parameter only carries a context attribute; the body ignores it.
			/// </summary>
			public Dalsavik.Libraries.Translation.Key Compose([Dalsavik.Libraries.Translation.Context("TablePhraseRoots", Translatable = true)] string phrase, [Dalsavik.Libraries.Translation.Context("TableObjects", Translatable = true)] string neverUsed = null)
			{
				return new Dalsavik.Libraries.Translation.ComposedKey(TablePhrase(phrase), TranslationKey);
			}
			public Dalsavik.Libraries.Translation.Key Compose([Dalsavik.Libraries.Translation.Context("TablePhraseRoots", Translatable = true)] string phrase, Tbl.TblIdentification target)
			{
				return new Dalsavik.Libraries.Translation.ComposedKey(TablePhrase(phrase), TranslationKey, target.TranslationKey);
			}
			/// <summary>
			/// Same as Compose, except that the phrase is keyed under the TableCommandRoots
			/// context.
			/// </summary>
			public Dalsavik.Libraries.Translation.Key ComposeCommand([Dalsavik.Libraries.Translation.Context("TableCommandRoots", Translatable = true)] string phrase, [Dalsavik.Libraries.Translation.Context("TableObjects", Translatable = true)] string neverUsed = null)
			{
				return new Dalsavik.Libraries.Translation.ComposedKey(new Dalsavik.Libraries.Translation.SimpleKey(Dalsavik.Libraries.Translation.ContextReference.New("TableCommandRoots"), phrase), TranslationKey);
			}

			/// <summary>
			/// Because Obsolete is set to error, direct calls fail to compile; a call that reaches
			/// it at runtime, for example through an object reference, throws.
			/// </summary>
			[Obsolete("TblIdentification.ToString should never be called", true)]
			public override string ToString()
			{
				throw new NotImplementedException(Dalsavik.Libraries.Translation.GeneralKeyBuilder.I("TblIdentification.ToString should never be called"));
			}

			/// <summary>
			/// These identifications are built with no icons, so their ImageWithTip is null.
			/// </summary>
			public static readonly TblIdentification CultureInformation = new TblIdentification("Culture Information", /* no value */null, /* no value */null);
			public static readonly TblIdentification UserPrincipalInformation = new TblIdentification("User Principal", /* no value */null, /* no value */null);
			public static readonly TblIdentification GroupPrincipalInformation = new TblIdentification("Group Principal", /* no value */null, /* no value */null);
			public static readonly TblIdentification None = new TblIdentification("", /* no value */null, /* no value */null);
		}
	}

	/// <summary>
	/// Every query value reports its TypeInfo, which is how a column's type is known before any
	/// value arrives.
	/// </summary>
	public abstract class TblQueryValue
	{
		public abstract Dalsavik.Libraries.TypeInfo.TypeInfo GetTypeInfo();
	}
	public abstract class TblServerQueryValue : TblQueryValue
	{
	}

	/// <summary>
	/// A reference to a path which has a value in the layout to be used in a server query.
	/// </summary>
	public class TblQueryPath : TblServerQueryValue
	{
		public readonly DBI.DBI_Path Path;
		public TblQueryPath(DBI.DBI_Path p)
		{
			Path = p;
		}
		/// <summary>
		/// The type comes from the effective type of the column the path refers to.
		/// </summary>
		public override Dalsavik.Libraries.TypeInfo.TypeInfo GetTypeInfo()
		{
			return Path.ReferencedColumn.EffectiveType;
		}
	}

	/// <summary>
	/// An arbitrary expression used in a server query.
	/// </summary>
	public class TblQueryExpression : TblServerQueryValue
	{
		public readonly DBI.SqlExpression /* Nullable */ Expr;
		public TblQueryExpression(DBI.SqlExpression e)
		{
			Expr = e;
		}
		public override Dalsavik.Libraries.TypeInfo.TypeInfo GetTypeInfo()
		{
			return Expr.ResultType;
		}
	}

	/// <summary>
	/// A custom transformation for grouped aggregates which occurs after the server provides the inputs.
	/// </summary>
	public class TblQueryCalculation : TblQueryValue
	{
		/// <summary>
		/// Receives the computed input values, in the same order as Inputs, and returns the result
		/// value.
		/// </summary>
		public delegate object /* Nullable */ ClientExpressionEvaluatorDelegate(object /* Nullable */[]/* Nullable args*/ inputs);


		/// <summary>
		/// Lets the evaluator be chosen per ReportViewLogic; the provider may return null.
		/// </summary>
		public delegate ClientExpressionEvaluatorDelegate /* Nullable */ ClientExpressionEvaluatorProviderDelegate(ReportViewLogic reportLogic);
		public readonly ClientExpressionEvaluatorProviderDelegate /* Nullable */ ClientExpressionEvaluatorProvider;

		/// <summary>
		/// Given by the caller, not derived from the inputs; GetTypeInfo returns it as is.
		/// </summary>
		private readonly Dalsavik.Libraries.TypeInfo.TypeInfo ResultType;
		public readonly TblQueryValue[] Inputs;
		public TblQueryCalculation(ClientExpressionEvaluatorProviderDelegate /* Nullable */ clientExpressionEvaluatorProvider, Dalsavik.Libraries.TypeInfo.TypeInfo resultType, params TblQueryValue[] inputs)
		{
			ClientExpressionEvaluatorProvider = clientExpressionEvaluatorProvider;
			Inputs = inputs;
			ResultType = resultType;
		}
		/// <summary>
		/// Wraps a fixed evaluator in a provider that ignores the report logic passed to it.
		/// </summary>
		public TblQueryCalculation(ClientExpressionEvaluatorDelegate /* Nullable */ clientExpressionEvaluator, Dalsavik.Libraries.TypeInfo.TypeInfo resultType, params TblQueryValue[] inputs)
			: this(reportLogic => clientExpressionEvaluator, resultType, inputs)
		{
		}
		public override Dalsavik.Libraries.TypeInfo.TypeInfo GetTypeInfo()
		{
			return ResultType;
		}
	}
}
