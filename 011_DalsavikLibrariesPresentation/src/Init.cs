using System;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.DBAccess;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// There are two fundamental kinds of Init (defined here as stuff that can go in Layout.Init, for now): Init sources and Init targets.
	/// Then we have layout-controlled cross-links and inits that transfer values from the EditLogic to the layout.
	///
	/// The Init target is either an EditController Source or a Path (optionally preceded by a specified RecordSet).
	/// The EditController Source is what it is.
	/// A Path is simply installed as the destination to which entire records may be initialized
	/// (if it's the destination of an OnLoadNew, the other operations are s'pose'a be incompatible, even though not detected as such);
	/// RecordSet numbers are indexes into the EditLogic Constructor specified RecordSets list.
	///
	/// The Init source is fairly complex. In general, it supplies a value that is mapped (and may be conditionally overridden by) a function,
	/// and is destined for the relevant side of a relation. Options are:
	///		A constant value - yielded by any edit or browse activity,
	///		the UserID - yielded by any edit or browse activity,
	///		the TableID of the browsed record - yielded by any edit or browse activity,
	///		a path relative to the browsed record - only expected to be used as a source to Edit New,
	///		a ValueHolder - only applicable within editing, either by firing once on a record load, or by forcing a record load to occur,
	///		or just initialized continuously as records are edited.
	///		
	///	Subclasses may restrict the uses to just edit (Layout.Init.Target, specifically EditInitTarget) or just browse
	///	(Layout.Init.Target, specifically BrowseInitTarget)
	///	Some Init Sources (subclasses of EditorInitValue) and corresponding Init Targets (subclasses of EditInitTarget) may only be sensible as
	///	we implement them...and some useful combinations may not be possible, e.g. not defining a target path that understands relations c.f. LinkedRelation.
	///	
	///	The whole point of ValueHolders is to have a way to capture a value in the middle of a layout and convey it back in the opposite direction (source -> target).
	/// 
	/// </summary>
	public class Init: TblActionNode {
		/// <summary>
		/// Wraps a WhenToCopy setting so it can travel in the IArg list given to the constructor,
		/// where GetCopyIllegalNullValue picks it out.
		/// </summary>
		private class CopyIllegalValueArg: TblActionNode.IArg {
			public readonly WhenToCopy WhenToCopy;
			public CopyIllegalValueArg(WhenToCopy whenToCopy) {
				WhenToCopy=whenToCopy;
			}
		}
		/// <summary>
		/// an argument used to specify the behavior of an Init with respect to <see cref="Init.CopyIllegalNullValue"/>.
		/// </summary>
		/// <param name="whenToCopy"></param>
		/// <returns></returns>
		public static IArg SetCopyIllegalNullValue(WhenToCopy whenToCopy) {
			return new CopyIllegalValueArg(whenToCopy);
		}
		/// <summary/>
		public enum WhenToCopy {
			/// <summary>
			/// Never copy an "illegal value" on Init when checking whether the target can be top-down set (Target<-Source).
			/// </summary>
			Never,
			/// <summary>
			/// Copy an illegal value on Init when checking whether the target can be top-down set (Target<-Source) if the source value is null, otherwise don't
			/// copy it.
			/// </summary>
			WhenNull,
			/// <summary>
			/// Always copy an illegal value on Init when checking whether the target can be top-down set (Target<-Source).
			/// </summary>
			Always
		}
		/// <summary/>
		public ValueMapperDelegate ValueMapper;

		/// <summary/>
		public delegate object ValueMapperDelegate(object o);

		/// <summary/>
		public ConditionalPredicate Predicate;

		/// <summary/>
		public delegate bool ConditionalPredicate(object o);

		EditorInitValue initValue;
		EditInitTarget initTarget;
		EditorInitValue pEnablerValue;

		/// <summary/>
		public readonly WhenToCopy CopyIllegalNullValue;

		/// <summary/>
		public System.Collections.Generic.List<Init> DependentInits;

		/// <summary>
		/// The source of the value for this Init.
		/// </summary>
		public EditorInitValue InitValue {
			get {
				return initValue;
			}
		}
		/// <summary>
		/// The target of this Init.
		/// </summary>
		public EditInitTarget InitTarget {
			get {
				return initTarget;
			}
		}
		/// <summary>
		/// The enabler value of this Init (or null).
		/// </summary>
		public EditorInitValue EnablerValue {
			get {
				return pEnablerValue;
			}
		}

		/// <summary>
		/// Passes eArguments on to the base class as well, so a CopyIllegalValueArg reaches both
		/// the base and CopyIllegalNullValue.
		/// </summary>
		Init(EditInitTarget dest,EditorInitValue source,EditorInitValue enabler,params IArg[] eArguments):base(eArguments) {
			initValue=source;
			initTarget=dest;
			pEnablerValue=enabler;
			CopyIllegalNullValue=GetCopyIllegalNullValue(eArguments);
		}
		/// <summary>
		/// Same as the constructor above, except that the base class also receives the default
		/// activity.
		/// </summary>
		Init(EditInitTarget dest,EditorInitValue source,EditorInitValue enabler,Activity defaultActivity,params IArg[] eArguments):base(defaultActivity,eArguments) {
			initValue=source;
			initTarget=dest;
			pEnablerValue=enabler;
			CopyIllegalNullValue=GetCopyIllegalNullValue(eArguments);
		}

		/// <summary>
		/// The first CopyIllegalValueArg in the list decides and any later ones are ignored; with
		/// no such argument the result is Never.
		/// </summary>
		WhenToCopy GetCopyIllegalNullValue(IArg[] eArguments) {
			foreach (var e in eArguments)
				if (e is CopyIllegalValueArg c)
					return c.WhenToCopy;
			return WhenToCopy.Never;
		}

		/// <summary>
		/// Initializations may occur in a specified order. These ordering mechanisms should only be used where really necessary.
		/// </summary>
		/// <param name="init"></param>
		/// <returns></returns>
		public Init AddDependentInit(Init init) {
			// The list is created on first use, so DependentInits stays null on an Init that has
			// no dependents.
			if (DependentInits==null)
				DependentInits=new System.Collections.Generic.List<Init>();
			DependentInits.Add(init);
			// Returns this rather than the added init, so calls can be chained on the parent Init.
			return this;
		}
		static public Init New(EditInitTarget dest, EditorInitValue source, EditorInitValue enabler, Activity defaultActivity, params TblActionNode.IArg[] eArguments) {
			return new Init(
				dest,
				source,
				enabler,
				defaultActivity,
				eArguments
			);
		}

		static public Init New(EditInitTarget dest, EditorInitValue source) {
			return New(dest, source, null);
		}
		static public Init New(EditInitTarget dest, EditorInitValue source, EditorInitValue enabler, params TblActionNode.IArg[] eArguments) {
			return new Init(
				dest,
				source,
				enabler,
				eArguments
			);
		}
		/// <summary>
		/// No default activity is passed, so the activity is whatever the base constructor chooses
		/// when it gets none.
		/// </summary>
		static public Init Continuous(EditInitTarget dest, EditorInitValue source) {
			return new Init(
				dest,
				source,
				null
			);
		}
		[Obsolete("Are you sure you need to continuously update a Path in all EdtModes?")]
		static public Init Continuous(DBILibrary.DBI_Path destPath, EditorInitValue initValue) {
			return new Init(
				new PathTarget(destPath),
				initValue,
				null
			);
		}
		[Obsolete("Are you sure you need to continuously update a Path in all EdtModes?")]
		static public Init Continuous(DBILibrary.DBI_Path destPath, int recordSet, EditorInitValue initValue) {
			return new Init(
				new PathTarget(destPath, recordSet),
				initValue,
				null
			);
		}

		/// <summary>
		/// Disabled by default and switched on as Continuous only in EdtMode.New, so Edit, Clone
		/// and UnDelete never run this Init.
		/// </summary>
		static public Init ContinuousNew(EditInitTarget dest, EditorInitValue source) {
			return new Init(
				dest,
				source,
				null,
				Activity.Disabled,
				TblActionNode.SelectiveActivity(Activity.Continuous, EdtMode.New)
			);
		}
		static public Init ContinuousNew(DBILibrary.DBI_Path dest, EditorInitValue source) {
			return ContinuousNew(new PathTarget(dest), source);
		}
		static public Init ContinuousNew(DBILibrary.DBI_Path dest, int recordSet, EditorInitValue source) {
			return ContinuousNew(new PathTarget(dest, recordSet), source);
		}
		/// <summary>
		/// As ContinuousNew, but Clone mode also keeps the value updated.
		/// </summary>
		static public Init ContinuousNewClone(EditInitTarget dest, EditorInitValue source) {
			return new Init(
				dest,
				source,
				null,
				Activity.Disabled,
				TblActionNode.SelectiveActivity(Activity.Continuous, EdtMode.New, EdtMode.Clone)
			);
		}
		static public Init ContinuousNewClone(DBILibrary.DBI_Path dest, EditorInitValue source) {
			return ContinuousNewClone(new PathTarget(dest), source);
		}

		static public Init ContinuousNewClone(DBILibrary.DBI_Path dest, int recordSet, EditorInitValue source) {
			return ContinuousNewClone(new PathTarget(dest, recordSet), source);
		}
		/// <summary>
		/// Disabled by default and runs once on load only in EdtMode.New.
		/// </summary>
		static public Init OnLoadNew(EditInitTarget dest, EditorInitValue source) {
			return new Init(
				dest,
				source,
				null,
				Activity.Disabled,
				TblActionNode.SelectiveActivity(Activity.OnLoad, EdtMode.New)
			);
		}

		static public Init OnLoadNew(DBILibrary.DBI_Path destPath, EditorInitValue initValue) {
			return new Init(
				new PathTarget(destPath),
				initValue,
				null,
				Activity.Disabled,
				TblActionNode.SelectiveActivity(Activity.OnLoad, EdtMode.New)
			);
		}
		static public Init OnLoadNew(DBILibrary.DBI_Path destPath, int recordSet, EditorInitValue initValue) {
			return new Init(
				new PathTarget(destPath, recordSet),
				initValue,
				null,
				Activity.Disabled,
				TblActionNode.SelectiveActivity(Activity.OnLoad, EdtMode.New)
			);
		}
		/// <summary>
		/// Runs once on load in New and Clone modes only.
		/// </summary>
		static public Init OnLoadNewClone(DBILibrary.DBI_Path destPath, EditorInitValue initValue) {
			return new Init(
				new PathTarget(destPath),
				initValue,
				null,
				Activity.Disabled,
				TblActionNode.SelectiveActivity(Activity.OnLoad, EdtMode.New, EdtMode.Clone)
			);
		}

		static public Init OnLoadNewClone(EditInitTarget dest, EditorInitValue initValue) {
			return new Init(
				dest,
				initValue,
				null,
				Activity.Disabled,
				TblActionNode.SelectiveActivity(Activity.OnLoad, EdtMode.New, EdtMode.Clone)
			);
		}
		/// <summary>
		/// Runs once on load only when an existing record is edited or undeleted; New and Clone
		/// never fire it.
		/// </summary>
		static public Init OnLoadEditUndelete(DBILibrary.DBI_Path destPath, EditorInitValue initValue) {
			return new Init(
				new PathTarget(destPath),
				initValue,
				null,
				Activity.Disabled,
				TblActionNode.SelectiveActivity(Activity.OnLoad, EdtMode.Edit, EdtMode.UnDelete)
			);
		}

		static public Init OnLoadEditUndelete(EditInitTarget dest, EditorInitValue initValue) {
			return new Init(
				dest,
				initValue,
				null,
				Activity.Disabled,
				TblActionNode.SelectiveActivity(Activity.OnLoad, EdtMode.Edit, EdtMode.UnDelete)
			);
		}

		/// <summary>
		/// OnLoad is the default activity here, so no EdtMode restriction is applied.
		/// </summary>
		static public Init OnLoad(EditInitTarget dest, EditorInitValue source) {
			return new Init(
				dest,
				source,
				null,
				Activity.OnLoad
			);
		}

		/// <summary>
		/// Copies a path of one record set into a path of another when a New or Clone record is
		/// loaded; the record set numbers index the EditLogic's record set list.
		/// </summary>
		static public Init LinkRecordSets(DBILibrary.DBI_Path destPath, int destRecordSet, DBILibrary.DBI_Path sourcePath, int sourceRecordSet) {
			return new Init(
				new PathTarget(destPath, destRecordSet),
				new EditorPathValue(sourcePath, sourceRecordSet),
				null,
				Activity.Disabled,
				TblActionNode.SelectiveActivity(Activity.OnLoad, EdtMode.New, EdtMode.Clone)
			);
		}

	}
}
