using System;
using System.Collections;
using System.Diagnostics;
using System.Reflection;
using System.Text;
using System.Threading;

using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Diagnostics {
	/// <summary>
	/// The methods on this class are used to aid development. Not for use in production modules.
	/// It provides a simple hook to find reachability improvements in object life-times.
	/// In a single-threaded application it can usually be use to find the life-path of a specific object that should
	/// have been reclaimed.
	/// </summary>
	[Invariant]
	public class DebugLeakDetection {

		/// <summary>
		/// This class is used to compare objects by reference without calling or risking calls to the potentially bogus
		/// hashing function or class-specific Object.Equals()
		/// </summary>
		private class ByReferenceOnlyHasher : IEqualityComparer {
			/// <summary>
			/// Equality is plain reference identity; a class-specific Equals override is never
			/// called, so two distinct but equal objects stay separate keys.
			/// </summary>
			public bool Equals(object obj1, object obj2) {
				return obj1==obj2;
			}
			/// <summary>
			/// The class-specific hash is still used for bucketing but a throw is swallowed and
			/// mapped to 0, which only costs lookup speed because Equals decides identity.
			/// </summary>
			public int GetHashCode(object obj) {
				try {
					return obj.GetHashCode();
				} catch {
					return 0;
				}
			}
		}
		
		/// <summary>
		/// The first step in detecting un-reclaimed objects is to call this method
		/// once for every object (interface or class instance) whose reclamation you
		/// want to detect in the future. The characteristic that this form of registration is Debug-only (DEBUG build variation)
		/// and that the objects are held onto via WeakReferences. The implementation of Register() introduces no dependencies on
		/// this framework in any code elsewhere. It does depend somewhat on .Finalize() being called just after the last use of memory owned
		/// by a GC-deallocated object but before that memory is reused for other purposes.
		/// </summary>
		[Conditional("DEBUG")]
		public static void Register(Object obj) {
			WeakReference reuseItem = null;
			// A null registration is only flagged to an attached debugger; it still goes on to
			// occupy a slot.
			if (obj==null && Debugger.IsAttached)
				Debugger.Break();
			lock (registrants) {
				// One pass both finds the last dead slot to reuse and rejects an object that is
				// already registered, so duplicates never add a second entry.
				foreach (WeakReference reference in registrants) {
					if (!reference.IsAlive)
						reuseItem = reference;
					else if (reference.Target==obj)
						return;
				}
				// A dead WeakReference is reused instead of growing the list, so the list stays no
				// longer than the peak number of live registrants.
				try {
					if (reuseItem==null)
						registrants.Add(new WeakReference(obj));
					else
						reuseItem.Target=obj;
				} catch (InvalidOperationException) {
					// Apparently sometimes another thread releases a reference to the weak-reference in the small
					// window between checking it as alive and storing the new ref back into it, even though both are supposedly atomic operations
					// I'm at a loss to se how since the wekk reference refers to an object pinned by the thread in this method
					// (not the initial enumeration that found the dead ref).
					return;
				}
			}
			
		}
		/// <summary>
		/// Remove all registration information.
		/// </summary>
		public static void Clear() {
			lock (registrants)
				registrants.Clear();
		}
		/// <summary>
		/// The second step in reclamation detection is to call Check() after all objects to be measured
		/// should have been reclaimed (releasing all references from user code).
		/// The return value indicates how many of the registered objects still have other references.
		/// </summary>
		public static int Check(string category, bool listThem) {
			// Force collecting and finalization so that references that were just ready to be freed in fact are
			GC.Collect();
			// The second collection also reclaims objects whose finalizers ran after the first
			// pass, so they are not counted as survivors.
			GC.Collect();
			
			// Form a new list of still-alive objects
			ArrayList newRegistrants = new ArrayList();
			lock (registrants) {
				foreach (WeakReference reference in registrants) {
					if (reference.IsAlive)
						newRegistrants.Add(reference);
				}
				// Dead references are dropped here, so SurplusCount and GetSurplusObject
				// afterwards index only objects that survived this check.
				registrants.Clear();
				registrants=newRegistrants;
				if (listThem && registrants.Count>0) {
					for (int i=0; i<registrants.Count; i++) {
						Object obj = GetSurplusObject(i);
						// We used to print out the memory address of the four bytes pointed at by leak+0 but that
						// causes side effects that are undesireable in multithreaded environments, such as possibly locking at
						// every level of references if the first member variable is an interface reference.

						// Also we don't want to use the debug virtual .ToString() function on objects
						// because usually that function won't be overridden in the derived class and
						// the 5 bytes of output identifying the object class will be worthless (but may end up
						// being the way that must be used if everything else we tried fails).
						
						string name = null;
						// Any exception from reflection or a getter, including a null property
						// value, is swallowed so one odd object cannot abort the listing.
						try {
							// Caption seems to be the best for a lot of things.
							PropertyInfo pi = obj.GetType().GetProperty("Caption");
							
							// Lookup order is Caption, then DebugIdentification, then DataSetName;
							// the first readable one wins even if it yields an empty string.
							if (pi!=null && pi.CanRead) {
								name=pi.GetValue(obj).ToString();
							} else {
								pi=obj.GetType().GetProperty("DebugIdentification");
								if (pi!=null && pi.CanRead) {
									name=pi.GetValue(obj).ToString();
								} else {
									pi=obj.GetType().GetProperty("DataSetName");
									if (pi!=null && pi.CanRead) {
										name=pi.GetValue(obj).ToString();
									}
								}
							}
						} catch (System.Exception) {
						}
						System.Diagnostics.Debug.WriteLine((obj==null ? "null" : obj.GetType().FullName) + " " + name, category);
					}
				}
				// The count is read inside the lock, so it matches the list that was just
				// filtered.
				return registrants.Count;
			}
		}
		
		/// <summary>
		/// The second step primed the value of this but clients might want to retrieve parts of message differently.
		/// </summary>
		/// <returns></returns>
		public static int SurplusCount {
			get {
				lock (registrants)
					return registrants.Count;
			}
		}

		/// <summary>
		/// The second step primed the value of this but clients might want to retrieve parts of message differently.
		/// </summary>
		/// <returns></returns>
		public static object GetSurplusObject(int position) {
			lock (registrants) {
				// The target can be null if the object was collected after Check filtered the
				// list; an out-of-range position throws.
				return ((WeakReference)registrants[position]).Target;
			}
		}

		/// <summary>
		/// Walks the returned path from path[0], re-reading each field or array element, so it
		/// reflects current values rather than those seen during the search.
		/// </summary>
		public static void ShowLivePath(Object target, string category) {
			DebugLeakDetection finder = new DebugLeakDetection();
			Object[] path = finder.FindLivePath(target);

			// Now show the path
			if (path!=null) {
				Object obj = path[0];
				System.Diagnostics.Debug.WriteLine(path[1], category);
				// Index 1 holds the description string and is skipped as non-null but neither
				// FieldInfo nor int[].
				for (int i=1; i<path.Length; i++) {
					Object member = path[i];
					if (member!=null) {
						if (member is FieldInfo) {
							FieldInfo field = (FieldInfo)member;
							obj=field.GetValue(obj);
							System.Diagnostics.Debug.WriteLine("." + field.Name, category);
						} else if (member is int[]) {
							int[] index = (int[])member;
							obj = ((Array)obj).GetValue(index);
							StringBuilder indexStr = new StringBuilder("[");
							for (int j=0; j<index.Length; j++) {
								if (j>0)
									indexStr.Append(", ");
								indexStr.Append(index[j]);
							}
							indexStr.Append("]");
							System.Diagnostics.Debug.WriteLine(indexStr.ToString(), category);
						}
					}
				}
			}
		}

		/// <summary>
		/// Construct an object which contains the state used for a hunt for a circular-ref inducing object.
		/// </summary>
		public DebugLeakDetection() {
			AnalyzedTypes = new Hashtable();
		}

		/// <summary>
		/// Return an object array containing the path of field references from a TLS object
		/// to the object specified (using reference comparions only, not any .Equals() function).
		/// The array consists of two or more objects. The first two objects are the first holder [0] and
		/// a string identifying the type of it. Each item i (>1) is either a FieldInfo object identifying a field or
		/// an index array identifying an array element.
		/// </summary>
		/// <returns></returns>
		public Object[] FindLivePath(Object target) {
			// Prepare the private variables used by the recursive function
			//
			// Visited objects must be compared by identity, not bogus bodly-overridden .Equals()
			VisitedLiveObjects = new Hashtable(new ByReferenceOnlyHasher());
			VisitedAssemblies = new Hashtable();

			Object[] result;

			// Start with the TLS stores - for this thread only
			MethodInfo getLocalStore = typeof(Thread).GetMethod(GeneralKeyBuilder.I("GetDomainLocalStore"), BindingFlags.Static | BindingFlags.NonPublic);
			// GetDomainLocalStore is a non-public Thread member; if the runtime lacks it,
			// getLocalStore is null and Invoke throws.
			Object localHolder = getLocalStore.Invoke(null, null);
			result = FindLivePathFrom(null,  localHolder, target);
			if (result!=null) {
				// Slots 0 and 1 are left empty by FindLivePathFrom and are filled here with the
				// root and its description.
				result[0]=localHolder;
				result[1]=Strings.IFormat("Path from TLS for thread {0}", Thread.CurrentThread.Name);
				return result;
			}
			// Try the rest of the accessible static fields in this and all referenced appDomain-resident assemblies
			result = FindLivePathFromAssembly(Assembly.GetEntryAssembly(), target);
			if (result!=null) {
				result[0]=null;
				result[1]="Path from class static field";
				return result;
			}
			return null;
		}

		/// <summary>
		/// Implement one of many roots of static fields that we look at for a live path to an object.
		/// </summary>
		/// <param name="fromAsmy"></param>
		private Object[] FindLivePathFromAssembly(Assembly fromAsmy, Object target) {
			// Guards against reference cycles between assemblies and against searching a shared
			// dependency twice.
			if (VisitedAssemblies.ContainsKey(fromAsmy))
				return null;
			VisitedAssemblies.Add(fromAsmy, null);
			// Recursively search this assembly for a live path
			Type[] types = fromAsmy.GetTypes();
			foreach (Type type in types) {
				Object[] result = FindLivePathFrom(type, null, target);
				if (result!=null)
					return result;
			}
			// Now recursively search all referenced assemblies
			AssemblyName[] usedAssemblyNames = fromAsmy.GetReferencedAssemblies();
			foreach (AssemblyName usedAsmyName in usedAssemblyNames) {
				// Assembly.Load may load a referenced assembly that was not loaded before, and
				// throws if it cannot be found.
				Assembly usedAsmy = Assembly.Load(usedAsmyName);
				Object[] result = FindLivePathFromAssembly(usedAsmy, target);
				if (result!=null)
					return result;
			}
			return null;
		}

		enum ContainerType {
			ClassInstanceFields,
			TypeStaticFields,
			ArrayElements,
			Boring
		};

		/// <summary>
		/// Implement the search for a Live Path down one type
		/// </summary>
		/// <param name="fromType"></param>
		/// <param name="fromObject"></param>
		private Object[] FindLivePathFrom(Type fromType, Object fromObject, Object target) {

			// The local stack is maintained in the explicitly allocated arrays below: avoid recursive calls
			Object[] firstHolder = null;
			ContainerType[] holderType=null;
			Object[] fieldNumOpaque = null;
			Object[] fieldsOpaque = null;
			int cur=0, count=0;

			// The current object being looked at
			ContainerType iterator = ContainerType.Boring;
			Object iterObject=null;
			Type iterType=null;
			int index=0;
			FieldInfo[] iterFields=null;
			Array iterArray=null;
			int[] iterIndex=null, iterBounds=null;
			Object currentObject = fromObject;
			Type currentType = fromType;

			while (true) {
				// A type root is always expanded; an object is expanded only the first time it is
				// seen, since VisitedLiveObjects persists across all roots of one FindLivePath
				// call.
				if (currentType!=null || (currentObject!=null && !VisitedLiveObjects.ContainsKey(currentObject))) {
					// On the first step allocate the stack; after that push the iterator now being examined
					if (count==0) {
						// The first entry is the root itself, so nothing is pushed; the stack
						// starts at 10000 slots and grows by 10000.
						count=10000;
						firstHolder = new Object[count];
						holderType = new ContainerType[count];
						fieldNumOpaque = new Object[count];
						fieldsOpaque = new Object[count];
					} else {
						// Resize the stack as needed to make room for features
						if (cur>=count) {
							count+=10000;
							Object[] newFirstHolder=new Object[count];
							firstHolder.CopyTo(newFirstHolder,0);
							firstHolder=newFirstHolder;
							newFirstHolder=new Object[count];
							fieldNumOpaque.CopyTo(newFirstHolder,0);
							fieldNumOpaque = newFirstHolder;
							newFirstHolder=new Object[count];
							fieldsOpaque.CopyTo(newFirstHolder,0);
							fieldsOpaque = newFirstHolder;
							ContainerType[] newHolderType=new ContainerType[count];
							holderType.CopyTo(newHolderType,0);
							holderType=newHolderType;
						}
						// Saves the parent iterator's position so the search can resume it after
						// the child's subtree is exhausted.
						holderType[cur]=iterator;
						switch (iterator) {
							case ContainerType.ClassInstanceFields:
								firstHolder[cur]=iterObject;
								fieldNumOpaque[cur]=index;
								fieldsOpaque[cur]=iterFields;
								break;
							case ContainerType.TypeStaticFields:
								firstHolder[cur]=iterType;
								fieldNumOpaque[cur]=index;
								fieldsOpaque[cur]=iterFields;
								break;
							case ContainerType.ArrayElements:
								firstHolder[cur]=iterArray;
								fieldNumOpaque[cur]=iterIndex;
								fieldsOpaque[cur]=iterBounds;
								break;
							case ContainerType.Boring:
								throw new System.Exception("FindLivePathFromType: Should not be trying to push a Boring object");
						}
						cur++;
					}

					if (currentObject!=null) {
						// If we found the object we're looking for, stop the search and construct the retert value
						if (currentObject==target) {
							// Report back the found chain with possible interleavings of arrays and structure/class fields.
							Object[] reply = new Object[cur+2]; // reply[1] will be filled in by caller, usually to the path from a rooting object
							int i=cur;
							while (--i>=0) {
								switch (holderType[i]) {
									case ContainerType.ClassInstanceFields:
									case ContainerType.TypeStaticFields:
										// The saved index still points at the field that led to
										// the child, because it is advanced only after the child
										// is popped.
										reply[i+2]=((FieldInfo[])fieldsOpaque[i])[(int)fieldNumOpaque[i]];
										break;
									case ContainerType.ArrayElements:
										reply[i+2]=fieldNumOpaque[i];
										break;
									case ContainerType.Boring:
										throw new System.Exception("FindLivePathFromType: Should have found a Boring object on stack");
								}
							}
							return reply;
						}

						// We don't want to re-consider this object, there's another way to get there
						VisitedLiveObjects.Add(currentObject, null);

						// Compute how to iterate over the next level
						FieldInfo[] allFields = IsInterestingType(currentObject.GetType());
						if (allFields==null) {
							iterator = ContainerType.Boring;
						} else if (currentObject is Array) {
							// Actually iterate over the array rather than generic structure fields
							iterArray = (Array)currentObject;
							iterator = ContainerType.ArrayElements;
							int numDim = iterArray.Rank;
							iterIndex = new int[numDim];
							// The first numDim entries hold upper bounds and the next numDim hold
							// lower bounds; e.g. a [2,3] zero-based array gives bounds {1,2,0,0}.
							iterBounds = new int[2*numDim];
							int d=numDim;
							while (--d>=0) {
								iterBounds[d]= iterArray.GetUpperBound(d);
								iterIndex[d] = iterBounds[d+numDim] = iterArray.GetLowerBound(d);
							}
						} else {
							// Iterate over the fields of this structure object
							iterObject = currentObject;
							iterator = ContainerType.ClassInstanceFields;
							index=0;
							iterFields=allFields;
						}
					} else {
						// Get first iterator for static fields
						iterType = currentType;
						iterator = ContainerType.TypeStaticFields;
						index=0;
						// Quantize a static field iteration to only the top type
						//  if that type but not its base classes has static fields.
						// That prevents us from visiting Object and its base classes (causing 2-minute analysis times to list each thread's Kernel.Thread object)
						iterFields = iterType.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Static | 
							BindingFlags.Public | BindingFlags.NonPublic);
						// GetFields returns an empty array rather than null, so a type without
						// static fields falls through to index 0 being out of range.
						if (iterFields==null)
							iterator = ContainerType.Boring;
					}
				} else {
					// The object was not interesting or already analyzed, so move on to the next member
					// of the current iteration over ClassInstanceFields, TypeStaticFields or ArrayElements
					switch (iterator) {
						case ContainerType.ClassInstanceFields:
						case ContainerType.TypeStaticFields:
							// Move on to the next member
							index++;
							break;
						case ContainerType.ArrayElements:
							// Move to the next element in the N-dimensional array
							int j = iterIndex.Length;
							while (--j>=0) {
								// Odometer increment with the last dimension fastest; dimension 0
								// is not reset, so overflowing it ends the array walk.
								if (++iterIndex[j]<=iterBounds[j])
									break;
								// We have stepped over the end, reset to the first and
								//  move on to the next least-significant dimension
								if (j>0)
									iterIndex[j]=iterBounds[j+iterIndex.Length];
							}
							break;
						case ContainerType.Boring:
							break;
					}
				}

				// Retrieve the next member or ArrayElement; if there is one go back and look at it
				currentObject = null;
				currentType = null;
				switch (iterator) {
					case ContainerType.TypeStaticFields:
						if (index<iterFields.Length) {
							FieldInfo currField = iterFields[index];
							if (!IsInterestingTypedMember(currField.FieldType))
								continue; // so that we don't stop on non-pushable cases
							try {
								// iterObject belongs to the enclosing instance iteration; for a
								// static field GetValue ignores the instance argument.
								currentObject = currField.GetValue(iterObject);
							} catch {
								// Some of the members like System.Console.Out seem to want
								//  to throw an OS Error, so ignore all exceptions (oops, but better than termination!)
							}
							continue;
						}
						break;
					case ContainerType.ClassInstanceFields:
						if (index<iterFields.Length) {
							// Fields come from the runtime type's own declarations, so GetValue on
							// the instance that owns them is expected to succeed.
							currentObject = iterFields[index].GetValue(iterObject);
							continue;
						}
						break;
					case ContainerType.ArrayElements:
						if (iterIndex[0]<=iterBounds[0]) {
							currentObject = iterArray.GetValue(iterIndex);
							continue;
						}
						break;
					case ContainerType.Boring:
						break;
				}

				// Get to the next iterator
				if (--cur<0)
					return null;
				iterator = holderType[cur];
				switch (iterator) {
					case ContainerType.Boring:
						throw new System.Exception("FindLivePathFromType: Should have popped a Boring object from stack");
					case ContainerType.ClassInstanceFields:
						iterObject = firstHolder[cur];
						index=(int)fieldNumOpaque[cur];
						iterFields = (FieldInfo[])fieldsOpaque[cur];
						break;
					case ContainerType.TypeStaticFields:
						iterType = (Type)firstHolder[cur];
						index=(int)fieldNumOpaque[cur];
						iterFields = (FieldInfo[])fieldsOpaque[cur];
						break;
					case ContainerType.ArrayElements:
						iterArray = (Array)firstHolder[cur];
						iterIndex = (int[])fieldNumOpaque[cur];
						iterBounds = (int[])fieldsOpaque[cur];
						break;
				}
				// Now continue with the next iterator
			}
		}

		bool IsInterestingTypedMember(Type memberType) {
			if (memberType==typeof(Object) || memberType.IsInterface)
				return true;
			// Reference types are always followed; structs only when they contain fields that can
			// themselves hold references.
			return memberType.IsSubclassOf(typeof(Object)) && (!memberType.IsValueType || IsInterestingType(memberType)!=null);
		}

		/// <summary>
		/// Rerturn non-null (array of fields to visit) if the type should be analyzed (recursively),
		/// null to use the type again as a filter.
		/// </summary>
		/// <param name="memberType"></param>
		/// <returns></returns>
		FieldInfo[] IsInterestingType(Type memberType) {
			if (memberType.IsSubclassOf(typeof(Object))) {
				if (AnalyzedTypes.ContainsKey(memberType))
					return (FieldInfo[])AnalyzedTypes[memberType];
				// Before doing the analysis, make this key mean something so that we don't loop forever
				AnalyzedTypes[memberType]=null;

				// Iterate over the accessible instance members.
				ArrayList fields = new ArrayList();
				FieldInfo[] reply = null;
				if (memberType.IsArray) {
					if (IsInterestingTypedMember(memberType.GetElementType())) {
						// An empty but non-null array means the elements are walked, even though
						// there are no fields to list.
						reply=new FieldInfo[0]; // For non-null
					}
				} else {
					Type memberTypeIter = memberType;
					do {
						// Walks the whole base chain because DeclaredOnly omits inherited private
						// fields, which can also hold references.
						FieldInfo[] nextFields = memberTypeIter.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
						foreach (FieldInfo curField in nextFields) {
							if (IsInterestingTypedMember(curField.FieldType))
								fields.Add(curField);
						}
						memberTypeIter=memberTypeIter.BaseType;
					} while (memberTypeIter!=null);
					if (fields.Count>0)
						reply = (FieldInfo[])fields.ToArray(typeof(FieldInfo));
					// The remaining else case is an empty type and reply is still null
				}
				// Store the potentially non-null result back in the key that represents the class we analyzed
				AnalyzedTypes[memberType]=reply;
				return reply;
			}
			return null;
		}

		// We use an ArrayList since the number of accesses is
		// likely to be low
		private static ArrayList registrants = new ArrayList();
		
		// Hash table variables.
		Hashtable AnalyzedTypes;
		Hashtable VisitedLiveObjects;
		Hashtable VisitedAssemblies;

	}
}
