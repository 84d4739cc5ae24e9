using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Xml;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.XAF.Database.Layout {
	/// <summary>
	/// A TypedObject represents data elements that have both a 'read type', a 'write type' and optionally an
	/// 'effective type' as well as zero-to-many immediate 'value destination' values. The Read and Write types may only be implicitly determined.
	/// One specified read or write type must be a subtype of the 'effective read type'; if none is specified
	/// the type defaults to universe type that is compatible. Within the constraint that read type <= effective program read type and/or
	/// that write type <= effective program write/update/insert type, the engine interpreting the layout is free to choose a different type at bind time. In practice the read type
	/// will not be different from read type in an equality select and can effectively refuse to perform even that query if required.
	/// The Query Engine can only perform operations which can at a minimum guarantee to support all of the data types specified by the server, essentially intersecting the
	/// communicated Read or Write type with the set that definitely can be bound by the query engine. It will err on the side of running a query and finding data that cannot be expressed in the
	/// TypedObject's declared types and at that point raising an error about decoding it... if the dataset being queried at the time an unexpected value is encountered cannot be decoded, an error is raised.
	/// </summary>
	public abstract class TypedObject : NamedObject {
		/// <summary>
		/// Called from Derived classes' constructors to save the field name
		/// </summary>
		public TypedObject(string name)
			: base(name) {
		}

		/// <summary>
		/// Set to general description of data to be input to this object
		/// May be read by other entities ... probably expose this
		/// Not set post construction because parameters may participate in determining the type
		/// </summary>
		public TypeInfo.TypeInfo ReadType {
			get {
				return pReadType ?? ObjectTypeInfo.Universe;
			}
			set {
				// A linked type whose LinkTo is null registers no dependency here. The LinkField
				// setter later fills in the link.
				if (value is LinkedTypeInfo linkedValue && linkedValue.LinkTo != null) {
					var linkField = linkedValue.LinkTo;
					// A link that points into another database is rebuilt against this object's
					// database. The dependency is then registered on the field in this database,
					// not the foreign one.
					if (linkField.Container.Database != this.Container.Database) {
						pReadType = linkedValue.InNewDatabase(this.Container.Database);
						linkField = ((LinkedTypeInfo)pReadType).LinkTo;
					} else {
						pReadType = value;
					}
					// Registering this object as a type dependent of the linked field lets a
					// change to that field invalidate this object's cached EffectiveType.
					linkField.AddTypeDependent(this);
				} else
					pReadType = value;
				InvalidateType();
			}
		}

		/// <summary>
		/// Set to general description of data to be output from this object
		/// May be read by other entities ... probably expose this
		/// Not set post construction because parameters may participate in determining the type
		/// </summary>
		public TypeInfo.TypeInfo WriteType {
			get {
				return pWriteType ?? NullTypeInfo.NonNullUniverse;
			}
			set {
				if (value is LinkedTypeInfo linkedValue && linkedValue.LinkTo != null) {
					var linkField = linkedValue.LinkTo;
					if (linkField.Container.Database != this.Container.Database) {
						pWriteType = linkedValue.InNewDatabase(this.Container.Database);
						linkField = ((LinkedTypeInfo)pWriteType).LinkTo;
					} else
						pWriteType = value;
					linkField.AddTypeDependent(this);
				} else
					pWriteType = value;
				InvalidateType();
			}
		}

		/// <summary>
		/// This is the declared 'other written type' of the field when Value is null (so the Field cannot contribute to the EffectiveType), but is non-empty.
		/// This gives the author of the layout the opportuntiy to limit the type range
		/// </summary>
		public TypeInfo.TypeInfo OtherWrittenType {
			get {
				return pOtherWrittenType ?? NullTypeInfo.NonNullUniverse;
			}
			set {
				if (value is LinkedTypeInfo linkedValue && linkedValue.LinkTo != null) {
					var linkField = linkedValue.LinkTo;
					if (linkField.Container.Database != this.Container.Database) {
						pOtherWrittenType = linkedValue.InNewDatabase(this.Container.Database);
						linkField = ((LinkedTypeInfo)pOtherWrittenType).LinkTo;
					} else
						pOtherWrittenType = value;
					linkField.AddTypeDependent(this);
				} else
					pOtherWrittenType = value;
				InvalidateType();
			}
		}

		/// <summary>
		/// Derived from the write type or set by Value. The Value must have a defined EffectiveType and all listed parameters
		/// must have an EffectiveType. Parameters and arguments may have types which are subtypes of
		/// the various ReadType/WriteType declarations. The EffectiveType will represent the type
		/// as intersected with the specified values.
		/// 
		/// Note also that Value's effective type and this object's reference type cannot be independently specified. If
		/// the value's effective type is larger, you can define Field based on the Value and give the reference type
		/// you want. If the Field can contribute a value you want to link to (read-only field or read-write field
		/// you haven't yet written) it you can clone or copy its value to avoid creating a type dependency.
		/// 
		/// NOTE: We do not support the ability for one object to say "my write type is the read type from that other object" because
		/// that would be an accurate type but will be lost if that other object is copied in one direction (my dependency is not recognized)
		/// or where a copy is made at the wrong time (effective types are not copied)
		/// </summary>
		public virtual TypeInfo.TypeInfo EffectiveType {
			get {
				// The result is cached until InvalidateType clears it. Setting ReadType,
				// WriteType, OtherWrittenType, Value or LinkField clears the cache for this object
				// and for its transitive type dependents.
				if (pEffectiveType == null) {
					// With no calculated value the type comes from the declared write types. If
					// both write types are declared, the union of the two is used.
					if (Value == null) {
						if (pOtherWrittenType == null)
							pEffectiveType = WriteType;
						else if (pWriteType == null)
							pEffectiveType = pOtherWrittenType;
						else
							pEffectiveType = pWriteType.UnionCompatible(pOtherWrittenType);
					} else {
						// A calculated value cannot also carry a declared write type.
						if (!WriteType.SubtypeOf(NullTypeInfo.NonNullUniverse)) {
							throw new GeneralException(KB.K("A write-type cannot be declared along with a calculated value"));
						}
						// Nor can other agents declare that they write to it.
						if (!OtherWrittenType.SubtypeOf(NullTypeInfo.NonNullUniverse)) {
							throw new GeneralException(KB.K("A calculated value cannot be declared on a value which other agents will be writing"));
						}
						try {
							if (InEffectiveTypeCalculation == null)
								InEffectiveTypeCalculation = new Collections.Set<TypedObject>(ObjectByReferenceEqualityComparer<TypedObject>.Instance);
							// Re-entry means Value.ResultType has, directly or through other
							// objects, asked for this object's own EffectiveType. Without the
							// check the recursion would run until the stack overflowed.
							if (InEffectiveTypeCalculation.Contains(this)) {
								throw new GeneralException(KB.K("Self-dependent type found during effective type calculation"));
							}
							InEffectiveTypeCalculation.Add(this);
							// This assignment statement has a side effect that has two goals: (a) caching the result and (b) permitting GetType to detect self-dependency loops
							// It must be protected by NullCheck above to prevent unlimited recursion and to enforce the goals.
							pEffectiveType = Value.ResultType;
						} finally {
							// Removal is in a finally block so a throw from Value.ResultType does
							// not leave this object marked. Otherwise every later query on this
							// thread would report a false loop.
							InEffectiveTypeCalculation.Remove(this);
						}
					}
					// This check also runs when the type came from the write types. A declared
					// write type wider than the read type therefore fails here, and it fails the
					// first time the type is read.
					if (!pEffectiveType.SubtypeOf(ReadType)) {
						throw new GeneralException(KB.K("Effective type {0} is not a subset of read-type {1}"), pEffectiveType.ToTypeSpecification(), ReadType.ToTypeSpecification());
					}
					if (LinkField != null) {
						// A type of exactly NullTypeInfo is let through. Any other type must be
						// linked to LinkField itself and not just to some link.
						if (!(pEffectiveType.GetType() == typeof(NullTypeInfo))) {
							if (!(pEffectiveType is LinkedTypeInfo)) {
								throw new GeneralException(KB.K("Constraint restricts type to values in {0} but effective type {1} allows other values"), LinkField.NameForMessage, pEffectiveType.ToTypeSpecification());
							}
							if (((LinkedTypeInfo)pEffectiveType).LinkTo != LinkField) {
								throw new GeneralException(KB.K("Constraint restricts type to values in {0} but effective type is restricted to values in {1}"), LinkField.NameForMessage, ((LinkedTypeInfo)pEffectiveType).LinkTo.NameForMessage);
							}
						}
					}
				}
				return pEffectiveType;
			}
		}

		/// <summary>
		/// The effective type with any link constraints stripped off, leaving the underlying base type.
		/// </summary>
		public TypeInfo.TypeInfo UnconstrainedEffectiveType {
			get {
				var type = EffectiveType;
				while (type is LinkedTypeInfo linkedTi)
					type = linkedTi.BaseType;
				return type;
			}
		}

		/// <summary>
		/// Many table components don't have labels, instead they have composite names such as RateID which is laid out as Rate.RateID, which would
		/// also commonly be referred to using a label for the {Rate}, and the name sans qualifier {ID}. We can handle this in some cases by specializing
		/// LabelKeyDefault to recognize things that refer to other tables.
		/// </summary>
		protected override string LabelKeyDefault {
			get {
				if (this.EffectiveType is LinkedTypeInfo linkedTi && linkedTi.LinkTo != null) {
					var linkToTable = linkedTi.LinkTo.Container.OwnerTable;
					var linkToTableName = linkToTable.Name;
					var linkToFieldName = linkedTi.LinkTo.Name;

					var linkToFieldQualifiedForm = linkToTableName + linkToFieldName;
					// Example: a field named "BillingRateID" links to field "ID" of table "Rate".
					// The qualified form is "RateID", the suffix matches, and the result is
					// "Billing" followed by a space and the table's label. A field named exactly
					// "RateID" gets the table label alone.
					if (Name.Length - linkToFieldQualifiedForm.Length >= 0
						&& NamesEqual(Name.Substring(Name.Length - linkToFieldQualifiedForm.Length, linkToFieldQualifiedForm.Length), linkToFieldQualifiedForm)) {
						var linkToTableLabel = linkToTable.ResolvedLabelKey;
						// If the linked table has no label key, null is returned and the base
						// default is not used.
						if(linkToTableLabel == null)
							return null;
						// Now we can be assured the field name is of the form <reffingname>TABLENAMEQUALIFIEDLINKKEYFIELDNAME
						if (Name.Length == linkToFieldQualifiedForm.Length)
							return linkToTableLabel;
						else
							return Name.Substring(0, Name.Length - linkToFieldQualifiedForm.Length) + " " + linkToTableLabel;
					}
				}
				return base.LabelKeyDefault;
			}
		}

		/// <summary>
		/// Set to an expression to calculate the value corresponding to this field. Note that the type fo the Value must be either
		/// non-null and within the ReadType as a subtype
		/// </summary>
		public Calculation Value {
			get { return pValue; }
			set {
				pValue = value; InvalidateType();
			}
		}

		/// <summary>
		/// Set a field to use the same structural reference semantic type as another for purposes of reading and writing
		/// </summary>
		public Field LinkField {
			get { return pLinkField; }
			set {
				pLinkField = value;
				var readType = pReadType as LinkedTypeInfo;
				var writeType = pWriteType as LinkedTypeInfo;
				if (pLinkField != null) {
					// Only unlinked linked types get the new link, so a read or write type that
					// already names a field keeps it. Clearing LinkField removes the link from
					// both kinds.
					if (readType != null && readType.LinkTo == null)
						pReadType = readType.WithLinkSet(pLinkField);
					if (writeType != null && writeType.LinkTo == null)
						pWriteType = writeType.WithLinkSet(pLinkField);
					pLinkField.AddTypeDependent(this);
				} else {
					if (readType != null)
						pReadType = readType.WithLinkSet(null);
					if (writeType != null)
						pWriteType = writeType.WithLinkSet(null);
				}
				InvalidateType();
			}
		}

		/// <summary>
		/// If present, this is a list of fields which need to be populated to form a calculatable
		/// </summary>
		public FieldCollection Parameters {
			get { return pParameters; }
		}
		public bool ValueDependsOnTransitive(TypedObject other) {
			// The null test only skips building an empty closure. Without any direct set the
			// answer is false.
			return pDirectValueAntecedents != null && this.TransitiveValueAntecedents.Contains(other);
		}

		public bool ValueDependsOnDirect(TypedObject other) {
			return pDirectValueAntecedents != null && this.DirectValueAntecedents.Contains(other);
		}

		public bool ValueDependentOnTransitive(TypedObject other) {
			return pDirectValueDependents != null && this.TransitiveValueDependents.Contains(other);
		}

		public bool ValueDependentOnDirect(TypedObject other) {
			return pDirectValueDependents != null && this.DirectValueDependents.Contains(other);
		}

		public bool TypeDependsOnTransitive(TypedObject other) {
			return pDirectTypeAntecedents != null && this.TransitiveTypeAntecedents.Contains(other);
		}

		public bool TypeDependsOnDirect(TypedObject other) {
			return pDirectTypeAntecedents != null && this.DirectTypeAntecedents.Contains(other);
		}

		public bool TypeDependentOnTransitive(TypedObject other) {
			return pDirectTypeDependents != null && this.TransitiveTypeDependents.Contains(other);
		}

		public bool TypeDependentOnDirect(TypedObject other) {
			return pDirectTypeDependents != null && this.DirectTypeDependents.Contains(other);
		}

		public ReadonlyDependencySet DirectValueDependents {
			get {
				return pDirectValueDependents != null ? new ReadonlyDependencySet(pDirectValueDependents) : ReadonlyDependencySet.Empty;
			}
		}

		public ReadonlyDependencySet TransitiveValueDependents {
			get {
				if (pDirectValueDependents == null)
					return ReadonlyDependencySet.Empty;
				if (pTransitiveValueDependents == null)
					UpdateTransitiveValueDependents();
				return new ReadonlyDependencySet(pTransitiveValueDependents);
			}
		}

		public ReadonlyDependencySet DirectValueAntecedents {
			get {
				return pDirectValueAntecedents != null ? new ReadonlyDependencySet(pDirectValueAntecedents) : ReadonlyDependencySet.Empty;
			}
		}

		public ReadonlyDependencySet TransitiveValueAntecedents {
			get {
				if (pDirectValueAntecedents == null)
					return ReadonlyDependencySet.Empty;
				if (pTransitiveValueAntecedents == null)
					UpdateTransitiveValueAntecedents();
				return new ReadonlyDependencySet(pTransitiveValueAntecedents);
			}
		}

		public ReadonlyDependencySet DirectTypeDependents {
			get {
				return pDirectTypeDependents != null ? new ReadonlyDependencySet(pDirectTypeDependents) : ReadonlyDependencySet.Empty;
			}
		}

		public ReadonlyDependencySet TransitiveTypeDependents {
			get {
				if (pDirectTypeDependents == null)
					return ReadonlyDependencySet.Empty;
				if (pTransitiveTypeDependents == null)
					UpdateTransitiveTypeDependents();
				return new ReadonlyDependencySet(pTransitiveTypeDependents);
			}
		}

		public ReadonlyDependencySet DirectTypeAntecedents {
			get {
				return pDirectTypeAntecedents != null ? new ReadonlyDependencySet(pDirectTypeAntecedents) : ReadonlyDependencySet.Empty;
			}
		}

		public ReadonlyDependencySet TransitiveTypeAntecedents {
			get {
				if (pDirectTypeAntecedents == null)
					return ReadonlyDependencySet.Empty;
				if (pTransitiveTypeAntecedents == null)
					UpdateTransitiveTypeAntecedents();
				return new ReadonlyDependencySet(pTransitiveTypeAntecedents);
			}
		}

		protected void InvalidateType() {
			// If the type was never computed, nothing cached on it needs clearing, so the walk
			// over dependents is skipped. A dependent's own pEffectiveType could still be cached
			// while this one is null, and in that case it stays cached.
			if (pEffectiveType == null)
				return;
			InvalidateTypeLocal();
			foreach (TypedObject entity in TransitiveTypeDependents) {
				entity.InvalidateTypeLocal();
			}
		}
		internal virtual void InvalidateTypeLocal() {
			InvalidateDerivedTypes();
		}
		internal void AddValueDependent(TypedObject other) {
			// ValueDependsOnDirect checks the antecedent side, so this guard looks in the opposite
			// set from the one it then adds to. Duplicates are still harmless because a
			// DependencySet is a set.
			if (this.ValueDependsOnDirect(other))
				return;
			this.AddValueDependentOnly(other);
			// Both directions are stored so that dependents and antecedents can each be walked
			// without searching the whole schema.
			other.AddValueAntecedentOnly(this);
		}

		internal void AddValueDependentOnly(TypedObject other) {
			if (pDirectValueDependents == null)
				pDirectValueDependents = new DependencySet();
			pDirectValueDependents.Add(other);
			pTransitiveValueDependents = null;
			// Every object upstream of this one has a cached dependent closure that should now
			// include 'other', so those caches are dropped. They are rebuilt the next time they
			// are read.
			foreach (TypedObject e in this.TransitiveValueAntecedents) {
				e.InvalidateTransitiveValueDependents();
			}
		}

		internal void InvalidateTransitiveValueDependents() {
			pTransitiveValueDependents = null;
		}

		internal void AddValueAntecedentOnly(TypedObject other) {
			if (pDirectValueAntecedents == null)
				pDirectValueAntecedents = new DependencySet();
			pDirectValueAntecedents.Add(other);
			pTransitiveValueAntecedents = null;
			foreach (TypedObject e in this.TransitiveValueDependents) {
				e.InvalidateTransitiveValueAntecedents();
			}
		}

		internal void InvalidateTransitiveValueAntecedents() {
			pTransitiveValueAntecedents = null;
		}

		internal void AddTypeDependent(TypedObject other) {
			if (this.TypeDependsOnDirect(other))
				return;
			this.AddTypeDependentOnly(other);
			other.AddTypeAntecedentOnly(this);
		}

		internal void AddTypeDependentOnly(TypedObject other) {
			if (pDirectTypeDependents == null)
				pDirectTypeDependents = new DependencySet();
			pDirectTypeDependents.Add(other);
			pTransitiveTypeDependents = null;
			foreach (TypedObject e in this.TransitiveTypeAntecedents) {
				e.InvalidateTransitiveTypeDependents();
			}
		}

		internal void InvalidateTransitiveTypeDependents() {
			pTransitiveTypeDependents = null;
		}

		internal void AddTypeAntecedentOnly(TypedObject other) {
			if (pDirectTypeAntecedents == null)
				pDirectTypeAntecedents = new DependencySet();
			pDirectTypeAntecedents.Add(other);
			pTransitiveTypeAntecedents = null;
			foreach (TypedObject e in this.TransitiveTypeDependents) {
				e.InvalidateTransitiveTypeAntecedents();
			}
		}

		internal void InvalidateTransitiveTypeAntecedents() {
			pTransitiveTypeAntecedents = null;
		}

		private void UpdateTransitiveValueDependents() {
			pTransitiveValueDependents = new DependencySet();
			for (DependencySet direct = pDirectValueDependents; ;) {
				// A breadth-first closure: each round keeps only the items not already collected.
				// When a round adds nothing the loop stops, so a finite graph always ends the
				// loop.
				DependencySet newData = direct - pTransitiveValueDependents;
				if (newData.IsEmpty())
					break;
				// This can only occur in the face of a data definition written by a developer
				if (newData.Contains(this))
					throw new GeneralException(KB.K("Loop found in Value dependencies"));
				foreach (TypedObject d in newData) {
					// Union into 'direct' mutates the set it starts as, which is the
					// pDirectValueDependents field itself, so after this loop the direct set also
					// holds every transitive member.
					direct.Union(d.DirectValueDependents);
				}
				pTransitiveValueDependents.Union(newData);
			}
		}

		private void UpdateTransitiveValueAntecedents() {
			pTransitiveValueAntecedents = new DependencySet();
			for (DependencySet direct = pDirectValueAntecedents; ;) {
				DependencySet newData = direct - pTransitiveValueAntecedents;
				if (newData.IsEmpty())
					break;
				// This can only occur in the face of a data definition written by a developer
				if (newData.Contains(this))
					throw new GeneralException(KB.K("Loop found in Value antecedents"));
				foreach (TypedObject d in newData) {
					direct.Union(d.DirectValueAntecedents);
				}
				pTransitiveValueAntecedents.Union(newData);
			}
		}

		private void UpdateTransitiveTypeDependents() {
			pTransitiveTypeDependents = new DependencySet();
			for (DependencySet direct = pDirectTypeDependents; ;) {
				DependencySet newData = direct - pTransitiveTypeDependents;
				if (newData.IsEmpty())
					break;
				// This can only occur in the face of a data definition written by a developer
				if (newData.Contains(this))
					throw new GeneralException(KB.K("Loop found in Type dependencies"));
				foreach (TypedObject d in newData) {
					direct.Union(d.DirectTypeDependents);
				}
				pTransitiveTypeDependents.Union(newData);
			}
		}

		private void UpdateTransitiveTypeAntecedents() {
			pTransitiveTypeAntecedents = new DependencySet();
			for (DependencySet direct = pDirectTypeAntecedents; ;) {
				DependencySet newData = direct - pTransitiveTypeAntecedents;
				if (newData.IsEmpty())
					break;
				// This can only occur in the face of a data definition written by a developer
				if (newData.Contains(this))
					throw new GeneralException(KB.K("Loop found in Type antecedents"));
				foreach (TypedObject d in newData) {
					direct.Union(d.DirectTypeAntecedents);
				}
				pTransitiveTypeAntecedents.Union(newData);
			}
		}

		internal void FromXml(XmlElement node) {
			XmlElement child;
			// The base reader returns the first child element. Parameter and result children are
			// consumed here, and other element names are skipped.
			FromXml(node, out child);
			while (child != null) {
				if (child.Name == GeneralKeyBuilder.I("parameter")) {
					if (pParameters == null) {
						pParameters = new FieldCollection(this);
					}
					var nameAttribute = child.Attributes[GeneralKeyBuilder.I("name")];
					// A parameter with no name attribute is created with a null name.
					var param = new Field(nameAttribute != null ? nameAttribute.Value : null);
					pParameters.Add(param);
					param.FromXml(child);
				} else if (child.Name == GeneralKeyBuilder.I("result")) {
					// Each 'result' child replaces Value, so when there are several the last one
					// wins.
					Value = new Calculation(this);
					Value.FromXml(child);
				}
				// Text and comment nodes between children are skipped to reach the next element.
				child = NextElement(child.NextSibling);
			}
			var typeAttribute = node.Attributes[GeneralKeyBuilder.I("type")];
			// Types are set after the children are read, because resolving them may depend on
			// parameters. type= sets both read and write and cannot be combined with read= or
			// write=.
			if (typeAttribute != null)
				WriteType = ReadType = GetReferencedType(typeAttribute);
			var readAttribute = node.Attributes[GeneralKeyBuilder.I("read")];
			if (readAttribute != null) {
				if (typeAttribute != null)
					throw new GeneralException(KB.K("Cannot specify both type= and read= attributes"));
				ReadType = GetReferencedType(readAttribute);
			}
			var writeAttribute = node.Attributes[GeneralKeyBuilder.I("write")];
			if (writeAttribute != null) {
				if (typeAttribute != null)
					throw new GeneralException(KB.K("Cannot specify both type= and write= attributes"));
				WriteType = GetReferencedType(writeAttribute);
			}
		}

		internal TypeInfo.TypeInfo GetReferencedType(XmlAttribute attr) {
			return Container.Database.GetReferencedType(attr);
		}

		private void InvalidateDerivedTypes() {
			this.pEffectiveType = null;
			if (this.Parameters != null) {
				foreach (TypedObject p in this.Parameters) {
					p.InvalidateDerivedTypes();
				}
			}
		}

		public override void FinalizeLayoutChanges() {
			// Parameters and Value are finalized before EffectiveType is checked, because the
			// effective type may come from Value.ResultType. Any failure is wrapped with this
			// object's full name.
			try {
				base.FinalizeLayoutChanges();
				if (Parameters != null) {
					foreach (Field param in Parameters) {
						param.FinalizeLayoutChanges();
					}
				}
				if (Value != null)
					Value.FinalizeLayoutChanges();
				if (!EffectiveType.SubtypeOf(ReadType))
					throw new GeneralException(KB.K("Effective type is not a subset of the type the application expects to find"));
			} catch (System.Exception e) {
				throw new GeneralException(e, KB.K("Cannot complete the definition of '{0}'"), FullName);
			}
		}

		internal XmlElement ToXml([Invariant] string elname, XmlDocument root, Database.FormatFlags flags) {
			XmlElement result = base.ToXml(elname, root, flags);

			// When read and write are mutually subtypes they are the same type, and they are
			// written out as one type attribute so that FromXml reads them back into both.
			if (ReadType.SubtypeOf(WriteType) && WriteType.SubtypeOf(ReadType)) {
				NamedType namedType = null;
				if ((flags & Database.FormatFlags.IncludeNamedTypes) != 0) {
					namedType = Container.Database.Types[ReadType];
					if (namedType == null)
						namedType = Container.Database.Types[WriteType];
				}
				if (namedType == null) {
					var sb = new StringBuilder();
					ValueType.NameToStringBuilderFromTypeInfo(sb, ReadType, (flags & Database.FormatFlags.IncludeTypeFormatting) != 0);
					result.SetAttribute(GeneralKeyBuilder.I("type"), sb.ToString());
				} else
					result.SetAttribute(GeneralKeyBuilder.I("type"), namedType.Name);
			} else {
				// A read type that covers the whole universe is the default, so it is left out.
				// Likewise a write type within the non-null universe is left out.
				if (!ObjectTypeInfo.Universe.SubtypeOf(ReadType)) {
					NamedType namedType = null;
					if ((flags & Database.FormatFlags.IncludeNamedTypes) != 0)
						namedType = Container.Database.Types[ReadType];
					if (namedType == null) {
						var sb = new StringBuilder();
						ValueType.NameToStringBuilderFromTypeInfo(sb, ReadType, (flags & Database.FormatFlags.IncludeTypeFormatting) != 0);
						result.SetAttribute("read", sb.ToString());
					} else
						result.SetAttribute("read", namedType.Name);
				}
				if (!WriteType.SubtypeOf(NullTypeInfo.NonNullUniverse)) {
					NamedType namedType = null;
					if ((flags & Database.FormatFlags.IncludeNamedTypes) != 0)
						namedType = Container.Database.Types[WriteType];
					if (namedType == null) {
						var sb = new StringBuilder();
						ValueType.NameToStringBuilderFromTypeInfo(sb, WriteType, (flags & Database.FormatFlags.IncludeTypeFormatting) != 0);
						result.SetAttribute("write", sb.ToString());
					} else
						result.SetAttribute("write", namedType.Name);
				}
			}
			if (Parameters != null) {
				foreach (Field param in Parameters) {
					result.AppendChild(param.ToXml(GeneralKeyBuilder.I("parameter"), root, flags));
				}
			}
			if (Value != null)
				result.AppendChild(Value.ToXml(root, flags));
			return result;
		}


		public void MergeFrom(TypedObject from, IDictionary<TypeInfo.TypeInfo, TypeInfo.TypeInfo> namedTypeMappings) {
			try {
				MergeCommon(from, namedTypeMappings, from.pOtherWrittenType);
				try {
					if (from.pWriteType != null) {
						// When both sides are linked types the union has to match links across the
						// two schemas. Only when this side has no write type is a named type
						// mapping applied.
						if (pWriteType is LinkedTypeInfo && from.pWriteType is LinkedTypeInfo) {
							WriteType = ((LinkedTypeInfo)pWriteType).UnionCompatibleAcrossSchemata(from.pWriteType);
						} else if (pWriteType != null) {
							WriteType = pWriteType.UnionCompatible(from.pWriteType);
						} else if (namedTypeMappings != null && namedTypeMappings.ContainsKey(from.pWriteType))
							WriteType = namedTypeMappings[from.pWriteType];
						else
							WriteType = from.pWriteType;
					}
				} catch (System.Exception e) {
					AddTypeMergeExceptionContext(e, "Write", from.pWriteType, pWriteType);
					throw;
				}
			} catch (System.Exception e) {
				Exception.AddContext(e, new MessageExceptionContext(KB.K("when merging {0} into {1}"), from.FullName, FullName));
				throw;
			}
		}

		internal void MergeFromService(TypedObject from, IDictionary<TypeInfo.TypeInfo, TypeInfo.TypeInfo> namedTypeMappings) {
			try {
				// A service merge passes the source's effective type as the type other agents
				// write, not its declared OtherWrittenType. The source's write type is not merged.
				MergeCommon(from, namedTypeMappings, from.EffectiveType);
			} catch (System.Exception e) {
				Exception.AddContext(e, new MessageExceptionContext(KB.K("when merging service {0} into {1}"), from.FullName, FullName));
				throw;
			}
		}

		private void MergeCommon(TypedObject from, IDictionary<TypeInfo.TypeInfo, TypeInfo.TypeInfo> namedTypeMappings, TypeInfo.TypeInfo otherWrittenType) {
			MergeFrom(from);
			// Parameters are merged by position, so both definitions must have the same count in
			// the same order.
			int n = Parameters == null ? 0 : Parameters.Count;
			int n2 = from.Parameters == null ? 0 : from.Parameters.Count;
			if (n != n2)
				throw new GeneralException(KB.K("Mismatched parameter count"));
			while (--n >= 0)
				Parameters[n].MergeFrom(from.Parameters[n]);
			// OtherWrittenType is merged only when the source has no calculated value. This
			// matches the EffectiveType rule that a calculated value cannot be written by other
			// agents.
			if (from.Value == null) {
				try {
					if (otherWrittenType != null) {
						if (pOtherWrittenType is LinkedTypeInfo lTIpOtherWrittenType && otherWrittenType is LinkedTypeInfo lTIotherWrittenType) {
							OtherWrittenType = lTIpOtherWrittenType.UnionCompatibleAcrossSchemata(lTIotherWrittenType);
						} else if (pOtherWrittenType != null) {
							OtherWrittenType = pOtherWrittenType.UnionCompatible(otherWrittenType);
						} else if (namedTypeMappings != null && namedTypeMappings.ContainsKey(otherWrittenType))
							OtherWrittenType = namedTypeMappings[otherWrittenType];
						else
							OtherWrittenType = otherWrittenType;
					}
				} catch (System.Exception e) {
					AddTypeMergeExceptionContext(e, "Other Written", otherWrittenType, pOtherWrittenType);
					throw;
				}
			} else {
				if (Value != null)
					Value.MergeFrom(from.Value);
				else {
					Value = from.Value.Clone(this);
					// n2 was not decremented earlier, so this renames every parameter to the
					// source's names, which the cloned calculation presumably refers to.
					// Parameters is not null whenever n2 is above zero, because the counts
					// matched.
					while (--n2 >= 0)
						Parameters[n2].Name = from.Parameters[n2].Name;
				}
			}
			try {
				if (from.pReadType != null) {
					if (pReadType is LinkedTypeInfo pReadTypeLinked && from.pReadType is LinkedTypeInfo fromPReadTypeLinked) {
						// Read types are intersected, not unioned, so the merged read type accepts
						// only what both definitions accept.
						ReadType = pReadTypeLinked.IntersectCompatibleAcrossSchemata(Container.Database, fromPReadTypeLinked);
					} else if (pReadType != null) {
						ReadType = pReadType.IntersectCompatible(from.pReadType);
					} else if (namedTypeMappings != null && namedTypeMappings.ContainsKey(from.pReadType))
						ReadType = namedTypeMappings[from.pReadType];
					else
						ReadType = from.pReadType;
				}
			} catch (System.Exception e) {
				AddTypeMergeExceptionContext(e, "Read", from.pReadType, pReadType);
				throw;
			}
		}

		private void AddTypeMergeExceptionContext(System.Exception ex, [Invariant] string whichType, TypeInfo.TypeInfo fromType, TypeInfo.TypeInfo toType) {
			Exception.AddContext(ex, new MessageExceptionContext(KB.K("Merging {0} type"), whichType));
			if (fromType != null)
				Exception.AddContext(ex, new MessageExceptionContext(KB.K("Source type is {0}"), fromType.ToTypeSpecification()));
			if (toType != null)
				Exception.AddContext(ex, new MessageExceptionContext(KB.K("Target type is {0}"), toType.ToTypeSpecification()));
		}

		private TypeInfo.TypeInfo pReadType;
		private TypeInfo.TypeInfo pWriteType;
		private TypeInfo.TypeInfo pOtherWrittenType;
		[ThreadStatic]
		static Collections.Set<TypedObject> InEffectiveTypeCalculation;
		private TypeInfo.TypeInfo pEffectiveType;
		private Calculation pValue;
		private Field pLinkField;
		private FieldCollection pParameters;
		private DependencySet pDirectValueDependents;
		private DependencySet pDirectValueAntecedents;
		private DependencySet pTransitiveValueDependents;
		private DependencySet pTransitiveValueAntecedents;
		private DependencySet pDirectTypeDependents;
		private DependencySet pDirectTypeAntecedents;
		private DependencySet pTransitiveTypeDependents;
		private DependencySet pTransitiveTypeAntecedents;


	}
}
