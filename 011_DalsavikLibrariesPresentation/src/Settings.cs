using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Drawing;

using Dalsavik.Libraries.Permissions;
using Context = Dalsavik.Libraries.Translation.Key;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;


namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// Contains definitions of types that allows for an application or Tbl or form to declare that it has settings and that
	/// those settings have names and reset values.
	/// </summary>
	public static class Settings {
		/// <summary>
		/// Always null, so code that passes it as a category passes no category at all.
		/// </summary>
		public const string DebugCategory = null;
		#region Nodes and Containers of the settings tree.
		/// <summary>
		/// Base of the settings tree. Every node registers itself with its parent on construction,
		/// so building the tree is just constructing the nodes.
		/// </summary>
		public abstract class Node {
			/// <summary>
			/// Only a RootContainer is built with a null parent; every other node must have one,
			/// otherwise Root and FullName stop at it.
			/// </summary>
			public readonly Container Parent;	// null only for RootContainer
			private string pName;				// This must be equal to the identifying name given as constructor arg, or derived by GetName.
			/// <summary>
			/// Computed once on first use and cached, so renaming or re-parenting after that point
			/// is not reflected.
			/// </summary>
			private string pFullName;			// Unique name within all system - needed for storing/loading the saved values.
			/// <summary>
			/// Construct a new any node that is a child of parent and assigns the optional name, overriding GetName when the name is null.
			/// </summary>
			/// <param name="parent"></param>
			/// <param name="name"></param>
			public Node(Container parent, [Invariant] string name = null) {
				// The parent is set before AddChild so the parent's set already sees a fully
				// linked child.
				Parent = parent;
				pName = name;
				// Registration happens inside the base constructor, before any derived constructor
				// body runs. A derived node is therefore in its parent's Children before its own
				// fields are assigned.
				if (Parent != null)
					Parent.AddChild(this);
			}
			/// <summary>
			/// Derived Node contructors can pass a "null" name and specify their default name w/o supplying a GetName override. Unfortunately
			/// C# insists that the nametest have be initialized before we would like to decode it from the path. So GetName exists to do this
			/// after the containing RootContainer object is constructed but before any Name or FullName is demanded.
			/// </summary>
			/// <returns></returns>
			/// <exception cref="InvalidOperationException"></exception>
			protected virtual string/*!*/ GetName() { throw new InvalidOperationException(); }
			/// <summary>
			/// Walks up the parents; the value is null when the chain does not end in a
			/// RootContainer.
			/// </summary>
			internal virtual RootContainer Root { get { return Parent != null ? Parent.Root : null; } }
			public string/*!*/ Name {
				get {
					// A null name is resolved lazily through GetName, so derived fields such as
					// LayoutNode are already set when it runs. Reading Name on a node built with a
					// null name and no GetName override throws InvalidOperationException.
					if (pName == null)
						pName = GetName(); // May append a parameter and/or a tbl name
					return pName;
				}
			}
			/// <summary>
			/// Starting from the point where we are, append the path. We don't have a method to append to an existing builder.
			/// </summary>
			/// <param name="outBuf"></param>
			private void AddFullName(StringBuilder/*!*/ outBuf) {
				// The RootContainer's own name is left out of the path. A value "Width" under
				// container "Grid" under the root gives "Grid:Width", whatever the root is called.
				if (Parent != null && !(Parent is RootContainer)) {
					Parent.AddFullName(outBuf);
					// The separator only keeps paths unique if no name contains ":".
					outBuf.Append(":"); // ":" never occurs in a name.
				}
				outBuf.Append(Name);
			}
			public string/*!*/ FullName {
				get {
					// The cache relies on Name and the parent chain not changing once FullName has
					// been read.
					if (pFullName == null) {
						var path = new StringBuilder();
						AddFullName(path);
						pFullName = path.ToString();
					}
					return pFullName;
				}
			}

		}
		/// <summary>
		/// A Container can be its own Node as a container of tbl specific controls or containers for individual tbls/controls.
		/// </summary>
		public class Container : Node {
			/// <summary>
			/// Null until the first child is added; readers must check for null. Being a set,
			/// adding the same node twice keeps a single entry.
			/// </summary>
			internal Set<Node> Children;
			public Container(Container parent, [Invariant] string name = null) : base(parent, name) {
			}
			internal void AddChild(Node child) {
				if (Children == null)
					Children = new Set<Node>();
				Children.Add(child);
			}
			/// <summary>
			/// Reload every Value below this container from its saved setting, or from its default value when nothing is saved.
			/// </summary>
			internal void LoadAllValues() {
				// A container with no children has nothing to reload.
				if (Children == null)
					return;
				foreach (var child in Children) {
					// A node is checked as both Container and Value, so a subclass of either is
					// handled by the matching branch.
					var childContainer = child as Container;
					if (childContainer != null)
						childContainer.LoadAllValues();
					var value = child as Value;
					if (value != null)
						value.LoadValue();
				}
			}
		}

		/// <summary>
		/// A SettableContainer represents a collection of associated settable values. It implements a UI interface that can be used
		/// to talk then create the associated UI. It also acts as a Container within the Tree of Nodes.
		/// </summary>
		public class SettableContainer : Container, ISettableContainer {
			ISettableContainer ControlGroup;
			/// <summary>
			/// The name comes from the group's identification, so group must be non-null and unique
			/// among its siblings.
			/// </summary>
			public SettableContainer(Container parent, ISettableContainer group) : base(parent, group.UIIdentification.IdentifyingName) {
				ControlGroup = group;
			}
			/// <summary>
			///
			/// ISettableContainer
			///
			/// </summary>
			public Key UIIdentification { get { return ControlGroup.UIIdentification; } }
			/// <summary>
			/// Cast throws if a child is not an ISettableValue, so only settable values should be
			/// added here. Children is null, and this call throws, when the container has no
			/// children.
			/// </summary>
			public IEnumerable<ISettableValue> EnumerateSettableValues() { return Children.Cast<ISettableValue>(); }
		}
		
		/// <summary>
		/// Enumerating the root yields one pair per Value: its FullName and its serialized bytes.
		/// </summary>
		public class RootContainer : Container, IEnumerable<KeyValuePair<string, byte[]>>, IContainsSettableContainers {
			#region serialization

			/// <summary>
			/// This enumerator returns all of the "Value" subobjects within this container by having a last-in-first-out list
			/// of enumerators. The list is created by starting with one enumerator on the Children of Owner. When the MoveNext of the
			/// top level enumerator returns a Container node, we add an enumerator over its Children and restart the loop,
			/// otherwise we return the current Node, which is a Value. When enumeration is done, we return false.
			/// </summary>
			/// <remarks>
			/// Note that Save does not need this class - it uses recursion. This class is used by the IEnumerable interface needed by sole
			/// implementer of IController, which serializes the tree to storage.
			/// Also note that while we declare this class "sealed" so other code can't derive from it, all the implementations of the
			/// IEnumerator interface assume that the "Current" member is NOT virtual and that it does not use any internal private
			/// members of the class instance, so the destructor can be empty. We keep the Dispose option so we can dynamically
			/// create the ordering data only when we actually start the enumeration.
			/// If we don't have any settings to be saved, this enumeration is never called.
			/// </remarks>
			protected sealed class EnumeratorClass : IEnumerator<KeyValuePair<string, byte[]>> {
				/// <summary>
				/// A stack of child enumerators, giving a depth-first walk without recursion.
				/// </summary>
				private readonly Stack<IEnumerator<Node>> InnerEnumerators;
				private readonly RootContainer Owner;
				public EnumeratorClass(RootContainer container) {
					Owner = container;
					InnerEnumerators = new Stack<IEnumerator<Node>>();
					// Create the initial inner enumerator so the loop below is uniform.
					Reset();
				}
				object System.Collections.IEnumerator.Current { get { return Current; } }
				public KeyValuePair<string, byte[]> Current {
					get {
						// Invariant: The top of the stack has a Node enumerator which returned true on the last MoveNext
						// and points at a Value.
						var node = (Value)InnerEnumerators.Peek().Current;
						using (var tw = new MemoryStream()) {
							using (var bw = new BinaryWriter(tw)) {
								// Invariant: the node points at a Value, which generates an entry
								node.ToWriter(bw, node.Getter());
							}
							return new KeyValuePair<string, byte[]>(node.FullName, tw.ToArray());
						}
					}
				}
				public void Dispose() {
				}
				public bool MoveNext() {
					while (true) {
						// When an enumerator is exhausted it is disposed and popped, and the walk
						// resumes in the parent's enumerator.
						if (!InnerEnumerators.Peek().MoveNext()) {
							// Pop the inner enumerator, then if no parent retry, return false.
							InnerEnumerators.Peek().Dispose();
							InnerEnumerators.Pop();
							// An empty stack means the root's own enumerator is finished.
							if (InnerEnumerators.Count == 0)
								return false;
						} else if (InnerEnumerators.Peek().Current is Container) {
							var container = (Container)InnerEnumerators.Peek().Current;
							// A container with no children is skipped; nothing is pushed for it.
							if (container.Children != null)
								InnerEnumerators.Push(container.Children.GetEnumerator());
						} else
							return true;
					}
				}
				/// <summary>
				/// The Set is enumerated directly, so the order depends on how Set enumerates, not
				/// on the order children were added.
				/// </summary>
				public void Reset() {
					InnerEnumerators.Clear();
					// Owner.Children must not be null here. A root with no children makes
					// construction throw.
					InnerEnumerators.Push(Owner.Children.GetEnumerator());
				}
			}
			#endregion serialization

			/// <summary>
			/// The IController from which the saved settings of the Values in this hierarchy are fetched.
			/// </summary>
			readonly IController Controller;
			/// <summary>
			/// Construct the root RootContainer with an empty chain of (inner) names to get to the container of interest.
			/// </summary>
			/// <param name="controller"></param>
			/// <param name="name">The name of the RootContainer, i.e. the expected name of the container of interest.</param>
			public RootContainer(IController controller, [Invariant] string name) : base(null, name) {
				Controller = controller;
			}
			/// <summary>
			///
			/// ISettingsController
			///
			/// </summary>
			public void SettingsChanged() {
				// Reloads every value from its saved bytes, or from its default when nothing is
				// saved, so stored changes reach the controls.
				LoadAllValues();
			}

			/// <summary>
			/// Ends the upward walk that Node.Root does through the parents.
			/// </summary>
			internal override RootContainer Root { get { return this; } }

			/// <summary>
			/// If we have a controller and we can find a value for the path to value, return it, otherwise leave result unchanged.
			/// </summary>
			/// <param name="value">The Value we are trying to recover</param>
			/// <param name="result">Place to return value from saved settings</param>
			internal void TryGetSavedValue(Value value, ref object result) {
				// With no controller the result stays unchanged, so the caller keeps the default.
				if (Controller == null)
					return;
				try {
					// Values are looked up by FullName, so renaming any node on the path orphans
					// its saved bytes.
					var bytes= Controller.GetSavedBytes(value.FullName);
					// Null bytes mean nothing is saved, and the result is left as it was.
					if (bytes!=null) {
						using (var tr = new MemoryStream(bytes)) {
							using (var br = new BinaryReader(tr)) {
								result = value.FromReader(br);
							}
						}
					}
				} catch (Exception) {
					// Ignore any failure to get the setting value from the database - we assume the reason is that no value is saved for it.
				}
			}
			/// <summary>
			/// IEnumerable
			/// </summary>
			public IEnumerator<KeyValuePair<string, byte[]>> GetEnumerator() { return new EnumeratorClass(this); }
			/// <summary>
			/// IEnumerator
			/// </summary>
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return new EnumeratorClass(this); }
			/// <summary>
			///
			/// IContainsSettableContainers
			///
			/// </summary>
			public IEnumerable<ISettableContainer> EnumerateSettableContainers() { return Children.OfType<ISettableContainer>(); }
		}

		/// <summary>
		/// Named after the layout node's tbl-relative path, derived lazily through GetName.
		/// </summary>
		public class TblLayoutNodeContainer : Container {
			private readonly TblLayoutNode LayoutNode;
			public TblLayoutNodeContainer(Container parent, TblLayoutNode node) : base(parent, name: null /* No extra name */) {
				LayoutNode = node;
			}
			/// <summary>
			/// Runs on first use of Name, after the constructor has set LayoutNode.
			/// </summary>
			protected override string GetName() {
				StringBuilder path = new StringBuilder();
				LayoutNode.AddTblRelativeNodeName(path);
				return path.ToString();
			}
		}
		#endregion Nodes and Containers of the settings tree.
		#region Values within the settings tree.
		// Delegates used as function generators for the Values.
		public delegate void ValueSetterDelegate(object value);
		public delegate object ValueGetterDelegate();
		public delegate object ValueFromReaderDelegate(BinaryReader reader);
		public delegate void ValueToWriterDelegate(BinaryWriter writer, object nativeValue);
		public delegate void ValueSetIndicatorDelegate(Color indicatorColour);
		/// <summary>
		/// A Value acts as a Node of the settings tree, and is the point of user-defined type/functionality.
		/// On construction it takes its saved setting (or the default value when none is saved) and hands it to the setter.
		/// </summary>
		public class Value : Node {
			/// <summary>
			/// The default is kept so LoadValue can start from it on every reload.
			/// </summary>
			private readonly object DefaultValue;
			readonly protected ValueSetterDelegate Setter; // used for Handling call any time the underlying control value gets set (initialization or saved value loading)
			internal readonly ValueGetterDelegate Getter;		// used for getting control value and MaybeSet (SaveDefault would go through control)
			internal readonly ValueFromReaderDelegate FromReader;// used for optional deserializing of a value
			internal readonly ValueToWriterDelegate ToWriter;	// used for optional serializing of a value
			/// <summary>
			/// Construct a new value node that is a child of parent, using the default serialization of the value.
			/// </summary>
			/// <param name="parent">The parent of this node.</param>
			/// <param name="name">The name to assign to this node</param>
			/// <param name="defaultValue">The value to use if a value is not found in a query.</param>
			/// <param name="setter">delegate to call when a control has been set to a value for any reason (initialization or saved value query)</param>
			/// <param name="getter">delegate to call to query the control value</param>
			public Value(Container/*!*/ parent, [Invariant] string name, object defaultValue, ValueSetterDelegate/*!*/ setter, ValueGetterDelegate/*!*/ getter)
				: this(parent, name, defaultValue, setter, getter, new ValueFromReaderDelegate(SettingsSerialization.DefaultFromReader), new ValueToWriterDelegate(SettingsSerialization.DefaultToWriter)) {
			}
			/// <summary>
			/// Construct a new value node that is a child of parent. Establish delegates to invoke when retrieving, saving and setting a value. The SettingController
			/// interface is used to pass information to us for saved values.
			/// </summary>
			/// <param name="parent">The parent of this node.</param>
			/// <param name="name">The name to assign to this node</param>
			/// <param name="defaultValue">The value to use if a value is not found in a query.</param>
			/// <param name="setter">delegate to call when a control has been set to a value for any reason (initialization or saved value query)</param>
			/// <param name="getter">delegate to call to query the control value whenever the resetTo value is to be determined (for Save Default)</param>
			/// <param name="fromReader">delegate for conversion from stored serialized format</param>
			/// <param name="toWriter">delegate for conversion to stored serialized format</param>
			public Value(Container/*!*/ parent, [Invariant] string name, object defaultValue, ValueSetterDelegate/*!*/ setter, ValueGetterDelegate/*!*/ getter, ValueFromReaderDelegate/*!*/ fromReader, ValueToWriterDelegate/*!*/ toWriter)
				: base(parent, name) {
				// All delegates are assigned before TryGetSavedValue is called, because FromReader
				// is used during that lookup.
				Setter = setter;
				Getter = getter;
				FromReader = fromReader;
				ToWriter = toWriter;
				DefaultValue = defaultValue;
				// Root is null when the tree has no RootContainer, and then the default alone is
				// applied.
				if (Root != null)
					Root.TryGetSavedValue(this, ref defaultValue);
				// The setter runs during construction, so it must not depend on state the derived
				// constructor sets afterwards.
				Setter(defaultValue);
			}
			// Called by Container.LoadAllValues after the Controls are created.
			internal void LoadValue() {
				// Starts from the default on each reload, so a value whose saved entry was deleted
				// goes back to its default.
				object Setting = DefaultValue;
				if (Root != null)
					Root.TryGetSavedValue(this, ref Setting);
				// Setter exceptions are swallowed, so a single failing control does not stop
				// LoadAllValues.
				try {
					Setter(Setting);
				} catch (Exception) {
				}
			}
		}

		/// <summary>
		/// A SettableValue is a Value suitable for sending to the UI for the purpose of implementing an type of like NewReportViewUI.AddSortOption.
		/// </summary>
		public class SettableValue : Value, ISettableValue {
			public SettableValue(Container parent, Key name, object defaultValue, Type valueType, ValueSetterDelegate setter, ValueGetterDelegate getter) : this(parent, name, defaultValue, valueType, setter, getter, new ValueFromReaderDelegate(SettingsSerialization.DefaultFromReader), new ValueToWriterDelegate(SettingsSerialization.DefaultToWriter)) {
			}
			public SettableValue(Container parent, Key/*!*/ name, object defaultValue, Type valueType, ValueSetterDelegate setter, ValueGetterDelegate getter, ValueFromReaderDelegate fromReader, ValueToWriterDelegate toWriter)
				: base(parent, name.IdentifyingName, defaultValue, setter, getter, fromReader, toWriter) {
				pUIIdentification = name;
				pValueType = valueType;
			}
			public event EventHandler ValueChanged;

			#region ISettableValue Members

			/// <summary>
			/// Falls back to a key made from Name when the value was built without a key.
			/// </summary>
			public Key UIIdentification { get { return pUIIdentification != null ? pUIIdentification : GeneralKeyBuilder.T(Name); } }
			public Type ValueType { get { return pValueType; } }
			Type pValueType;

			/// <summary>
			/// Reading goes straight to the getter; no copy of the value is cached.
			/// </summary>
			public object Value {
				get { return Getter(); }
				set {
					// ValueChanged is raised only for sets made through this property. Loading and
					// construction call Setter directly and raise no event.
					Setter(value);
					if (ValueChanged != null) {
						ValueChanged(this, null);
					}
				}
			}

			#endregion
			Key pUIIdentification;
		}

		/// <summary>
		/// A ControlValue is just a Value set up from a Control and uses the Control's methods to process.
		/// </summary>
		public class ControlValue : Value {
			public ControlValue(Container/*!*/ parent, [Invariant] string name, object defaultValue, IBasicDataControl/*!*/ control) : this(parent, name, defaultValue, control, new ValueFromReaderDelegate(SettingsSerialization.DefaultFromReader), new ValueToWriterDelegate(SettingsSerialization.DefaultToWriter)) {
			}
			public ControlValue(Container/*!*/ parent, [Invariant] string name, object defaultValue, IBasicDataControl/*!*/ control, ValueFromReaderDelegate fromStream, ValueToWriterDelegate toStream) : base(parent, name, defaultValue,
					delegate(object value) {
						// Setting the value writes straight to the control, so loads and resets
						// show up in the UI.
						control.Value = value;
					},
					delegate {
						return control.Value;
					},
					fromStream,
					toStream) {
				// The control is told to show its saved-setting indicator once its initial value
				// has been set.
				if (control is UISavedSetting)
					((UISavedSetting)control).IndicateSavedSetting();
			}
		}
		#endregion Values within the settings tree
		/// <summary>
		/// Types of classes that want to offer settings can implement this interface, but the Container hierarchy can have any implementation the
		/// running application chooses. The SettableContainer class exists to make those that do simpler.
		/// </summary>
		public interface ISettableContainer : ISettableIdentification {
			IEnumerable<ISettableValue> EnumerateSettableValues();
		}
		#region Controller-Container architecture
		// The IController interface is implemented by a class which mediates the saving and loading of settings, perhaps by storing them
		// in a database. It maintains any state about the root of the Settings hierarchy, and is the agency for reading the
		// respective stored settings.
		public interface IController {
			// Root Container implementation - passed to construction of constainer for the content of interest to the UI
			// in our Visitor
			RootContainer/*!*/ Root { get; }
			/// <summary>
			/// Return a stream of bytes associated with identifying name for any value associated with the UI as well
			/// as the name of the variant - creating objects lazily when first used.
			/// </summary>
			/// <param name="name"></param>
			/// <returns></returns>
			byte[] GetSavedBytes([Invariant] string/*!*/ name);
		}
		/// <summary>
		/// RootContainer implements this interface.
		/// </summary>
		public interface IContainsSettableContainers {
			/// <summary>
			/// Return a the settable portion of the containers.
			/// </summary>
			/// <returns></returns>
			IEnumerable<ISettableContainer> EnumerateSettableContainers();
		}
		#endregion Controller-Container architecture
		/// <summary>
		/// We accept a Context object in case we want to use this interface to return the value_description for UI controls. Some uses of the interface
		/// talk about Tbls though.
		/// </summary>
		public interface ISettableIdentification {
			Key UIIdentification { get; }
		}
		public interface ISettableValue : ISettableIdentification {
			/// <summary>
			/// Raised by implementers when Value is set through this interface.
			/// </summary>
			event EventHandler ValueChanged;
			// Do not try to {set,compare} the Value with the DefaultValue - That's what Reset is for.
			object Value { get; set; }
			Type ValueType { get; }
		}
	}
}
