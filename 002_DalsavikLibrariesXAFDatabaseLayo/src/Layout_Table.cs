#region Table and TableCollection
using System;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Xml;
using System.Collections;
using System.Collections.Generic;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using System.Text;
using System.Xml;
using static Dalsavik.Libraries.Translation.GeneralKeyBuilder;

namespace Dalsavik.Libraries.XAF.Database.Layout {
	/// <summary>
	/// Represents the layout of a database table in objects: i.e. its fields,
	/// constraints, etc.
	/// </summary>
	public class Table : NamedObject {
		/// <summary>
		/// The private/sharing configuration of a Table:
		/// Global: all database users share a single table
		/// Session: each database user has their own private instance of the table
		/// Multiple: multiple private copies of the table exist
		/// Unspecified: no scope has been given
		/// </summary>
		public enum ScopeValue { Global, Session, Multiple, Unspecified };

		FieldCollection pFields;
		ConstraintCollection pConstraints;
		public ScopeValue Scope;

		/// <summary>
		/// The tables 'id' field (initialized lazily by first use of Id property)
		/// </summary>
		Field pId;
		/// <summary>
		/// Array of columns comprising the external id, or null.
		/// </summary>
		public Field[] ExternalId;
		/// <summary>
		/// Array of fields comprising the default browse list for this table, or null
		/// </summary>
		public Field[] BrowseColumns;
		/// <summary>
		/// Indicator that this table has custom select defaulting [defaults property] or that this table has custom insert defaulting [new_id property]
		/// </summary>
		public BoolOption Defaults;
		/// <summary>
		/// Indicator that this table sets fields each time an insert or update happens.
		/// </summary>
		public BoolOption Log;

		/// <summary>
		/// Construct a table with the given Name. The owning TableCollection has already assigned us a container pointer.
		/// </summary>
		protected internal Table([Invariant]string name) : base(name) {
			// Both collections are created up front so Fields and Constraints are never null, even
			// on a reference-only table.
			pFields = new FieldCollection(this);
			pConstraints = new ConstraintCollection(this);
			RefOnly = false;
			Scope = ScopeValue.Unspecified;
		}
		/// <summary>
		/// Kicks off the process of going through our child objects asking them to finalize their creation from potentially imperfect information.
		/// </summary>
		public override void FinalizeLayoutChanges() {
			// The base part is finalized before fields, and fields before constraints, so
			// constraints see finished field types.
			base.FinalizeLayoutChanges();
			foreach (Field f in Fields) {
				try {
					f.FinalizeLayoutChanges();
				}
				catch (System.Exception e) {
					// The field name is added to the exception and the same exception is rethrown,
					// keeping its original stack.
					Exception.AddContext(e, new MessageExceptionContext(KB.K("on field '{0}'"), new object[] { f.FullName }));
					throw;
				}
			}
			foreach (Constraint c in Constraints)
				try {
					c.FinalizeLayoutChanges();
				}
				catch (System.Exception e) {
					// Only the first constrained field is named in the context, which is why the
					// message says "and possibly other fields".
					Exception.AddContext(e, new MessageExceptionContext(KB.K("on constraint on field '{0}' (and possibly other fields)"), new object[] { c.ConstrainedFields[0].FullName }));
					throw;
				}
		}

		/// <summary>
		/// Return the container collection for this column (Fields)
		/// </summary>
		public TableCollection Container {
			get {
				return ((TableCollection) base.Container);
			}
		}

		/// <summary>
		/// Return a read-only reference to the collection of Fields in this table.
		/// </summary>
		public FieldCollection Fields {
			get {
				return pFields;
			}
		}

		/// <summary>
		/// Return a read-only reference to the collection of constraints on this table.
		/// </summary>
		public ConstraintCollection Constraints {
			get {
				return pConstraints;
			}
		}

		/// <summary>
		/// Select a certain field to be the table's ID, given the field's name.
		/// If the table doesn't have a Id field yet, we wait until Id first needed to create one.
		/// We may thus rename the table Id later on, but not when Xml has requested a separate name for the Id and then logic later
		/// requests a default setting.
		/// </summary>
		public void SetIdName([Invariant]string idName) {
			// The lookup happens before Reference, so selected is null exactly when no field of
			// that name existed yet.
			Field selected = Fields[idName];
			if (pId == null) {
				// Reference creates a reference-only field if needed, letting the id be named
				// before its <field> element is read.
				pId = Fields.Reference(idName);
				ArrayList bs = new ArrayList();
				bs.Add(pId);
				Constraints.AddImpliedUnique(bs);
			}
			else if (selected != pId) {
				// An unnamed lazily created id may take on a name once. Any other change of id,
				// including to an existing different field, throws.
				if (selected == null && !pId.Named)
					pId.Name = idName;
				else
					throw new GeneralException(KB.K("Table id field is already '{0}' and cannot be changed to '{1}'"), pId.Name, idName);
			}
		}

		/// <summary>
		/// Provide access to the designated id field for the table.
		/// </summary>
		public Field Id {
			get {
				if (pId == null) {
					// A field with a null name is created here. SetIdName may later rename it
					// because it is not Named.
					pId = CreateField(null);
					pId.RefOnly = true;
					Fields.Add(pId);
				}
				//! Go back and create a constraint on the table (lazily) if we haven't done it already
				if (pId.UConstrainedBy == null) {
					ArrayList bs = new ArrayList();
					bs.Add(pId);
					Constraints.AddImpliedUnique(bs);
				}
				return (pId);
			}
		}

		/// <summary>
		/// Method for field creation we pass off to the owning Database object.
		/// </summary>
		/// <param name="name">The field name</param>
		/// <returns>The newly created field</returns>
		public virtual Field CreateField([Invariant]string name) {
			return Container.Owner.CreateField(name);
		}
		/// <summary>
		/// Method for UniqueConstraint creation we pass off to the owning Database object.
		/// </summary>
		/// <param name="container">The UniqueConstraint's container (typically our Constraints container, but may be a FieldCollection)</param>
		/// <param name="is_unique">True if the UniqueConstraint throws an exception when duplicate combinations of the fields are stored.</param>
		/// <param name="indexif_expr">If not null, a textual expression which will be used by the table description to support conditional uniqueness with non-unique indexes when possible</param>
		/// <param name="fields">The list of fields the constraint is over</param>
		public virtual UniqueConstraint CreateUniqueConstraint(ConstraintCollection container, bool is_unique, string indexif_expr, System.Collections.ArrayList fields) {
			return Container.Owner.CreateUniqueConstraint(container, is_unique, indexif_expr, fields);
		}
		/// <summary>
		/// Method for ForeignConstraint creation we pass off to the owning Database object.
		/// </summary>
		/// <param name="container">The ForeignConstraint's container (typically our Constraints container, but may be a FieldCollection)</param>
		/// <param name="linkageType">The type of renaming/cascading behaviour dependencies expressed by this ForeignConstraint</param>
		/// <param name="fields">The list of foreign key fields the constraint is over</param>
		/// <param name="uc">The target unique constraint on some other table, that this ForeignConstraint refers to.</param>
		public virtual ForeignConstraint CreateForeignConstraint(ConstraintCollection container, ForeignConstraint.LinkageTypes linkageType, ArrayList fields, UniqueConstraint uc) {
			return Container.Owner.CreateForeignConstraint(container, linkageType, fields, uc);
		}

		/// <summary>
		/// Initialize this Table from a schema-definition XML fragment. Invokes Field.FromXML to describe the columns.
		/// </summary>
		/// <param name="node">The XML fragment to interpret.</param>
		internal void FromXml(XmlElement node) {
			XmlAttribute a, uname, xname, xunique;
			XmlElement child;

			// The base reader returns the first child element through child, which the loop
			// further down walks.
			FromXml(node, out child);

			a = node.Attributes[I("id")];
			uname = node.Attributes[I("uname")];
			if (a != null) {
				// SetIdName runs before any <field> child is read, so the id field exists
				// reference-only until its definition arrives.
				SetIdName(a.Value);
				if (uname != null)
					Id.UConstrainedBy.Name = uname.Value;
			}
			else {
				//! By default, the id is named "Id"
				if (uname != null)
					throw new GeneralException(KB.K("Use of 'uname' attribute on <table> requires 'id' attribute"));
				// With no id attribute the id is "Id". If an earlier merge already set a different
				// named id, this call throws.
				SetIdName(I("Id"));
			}

			a = node.Attributes[I("xid")];
			xname = node.Attributes[I("xname")];
			xunique = node.Attributes[I("xunique")];
			if (a != null) {
				// Split(null) splits on whitespace. Runs of spaces give empty entries, which would
				// then be referenced as empty-named fields.
				string[] names = a.Value.Split(null);
				if (names.Length == 0)
					throw new GeneralException(KB.K("'xid' attribute must name at least one field"));
				Field[] constrainedBy = new Field[names.Length];
				// Each named field is referenced (created reference-only if not yet defined),
				// keeping the order given in the attribute.
				for (int i = names.Length - 1; i >= 0; i--) {
					constrainedBy[i] = Fields.Reference(names[i]);
				}
				ExternalId = constrainedBy;
				// A unique constraint over the external id is added only if xname or xunique is
				// given. A missing xunique counts as unique; only "false" turns it off.
				if (xname != null || xunique != null) {
					UniqueConstraint uc = Constraints.AddUnique(Statics.GetBoolAttr(node, I("xunique")) != BoolOption.False, null, new ArrayList(constrainedBy));
					if (xname != null)
						uc.Name = xname.Value;
				}
			}
			else {
				if (xname != null)
					throw new GeneralException(KB.K("Use of 'xname' attribute on <table> requires 'xid' attribute"));
				if (xunique != null)
					throw new GeneralException(KB.K("Use of 'xunique' attribute on <table> requires 'xid' attribute"));
			}

			a = node.Attributes[I("browse_fields")];
			if (a != null) {
				// An explicitly empty browse_fields gives an empty array, which differs from null.
				// Null lets MergeFrom and other code fall back to defaults.
				if (a.Value == "") {
					// Initialize to a zero-length array to avoid falling back on
					// default.
					BrowseColumns = new Field[0];
				}
				else {
					string[] names = a.Value.Split(null);
					Field[] constr = new Field[names.Length];
					for (int i = names.Length - 1; i >= 0; i--)
						constr[i] = Fields.Reference(names[i]);
					BrowseColumns = constr;
				}
			}

			Defaults = Statics.GetBoolAttr(node, I("defaults"));
			Log = Statics.GetBoolAttr(node, I("log"));
			a = node.Attributes[I("scope")];
			if (a != null) {
				if (a.Value == I("global"))
					this.Scope = ScopeValue.Global;
				else if (a.Value == I("session"))
					this.Scope = ScopeValue.Session;
				else if (a.Value == I("multiple"))
					this.Scope = ScopeValue.Multiple;
			}
			else
				this.Scope = ScopeValue.Global;

			while (child != null) {
				try {
					if (child.Name == I("field")) {
						a = child.Attributes[I("name")];
						string field_name = a.Value;
						// A field already present only as a reference, such as the id or an xid
						// member, may be defined now. A second real definition throws.
						if (Fields[field_name] != null && !Fields[field_name].RefOnly)
							throw new GeneralException(KB.K("Duplicate field name '{0}' in table '{1}'"), field_name, Name);
						try {
							Fields.Add(field_name).FromXml(child);
						}
						catch (System.Exception e) {
							throw new GeneralException(e, KB.K("Error while defining field '{0}.{1}'"), Name, field_name);
						}
					}
					else if (child.Name == I("unique")) {
						ArrayList unique_fields = new ArrayList();
						bool has_extensions = false;
						foreach (XmlNode field in child.ChildNodes) {
							if (field.Name == I("field"))
								unique_fields.Add(Fields.Reference(field.Attributes[I("name")].Value));
							else if (field.Name == I("extension"))
								has_extensions = true;
						}
						try {
							// The where and unique attributes are read from the <table> node, not
							// from the <unique> child, so every unique element in this table
							// shares them.
							XmlAttribute where_clause = node.Attributes["where"];
							UniqueConstraint uc = Constraints.AddUnique(Statics.GetBoolAttr(node, I("unique")) != BoolOption.False, where_clause == null ? null : where_clause.Value, unique_fields);
							a = child.Attributes[I("name")];
							if (a != null)
								uc.Name = a.Value;
							if (has_extensions) {
								foreach (XmlNode extension in child.ChildNodes) {
									if (extension.Name == I("extension")) {
										uc.FromXmlExtension(extension.Attributes[I("name")].Value, extension.ChildNodes.Count == 0 ? string.Empty : extension.FirstChild.Value);
									}
								}
							}
						}
						catch (System.Exception e) {
							StringBuilder sb = new StringBuilder();
							foreach (Field field in unique_fields) {
								if (sb.Length != 0)
									sb.Append(I(", "));
								sb.Append(field.Name);
							}
							throw new GeneralException(e, KB.K("Error while adding unique constraint on ({0}) in table '{1}'"), sb.ToString(), Name);
						}
					}
					else if (child.Name == I("link")) {
						ArrayList link_fields = new ArrayList();
						ArrayList link_target = new ArrayList();
						bool has_extensions = false;
						// The target table is referenced, so it may be defined later in the file.
						// Each target field is likewise created reference-only if needed.
						Table target = Container.Reference(child.Attributes[I("link")].Value);
						foreach (XmlNode field in child.ChildNodes) {
							if (field.Name == I("field")) {
								link_fields.Add(Fields.Reference(field.Attributes[I("name")].Value));
								link_target.Add(target.Fields.Reference(field.Attributes[I("link")].Value));
							}
							else if (field.Name == I("extension"))
								has_extensions = true;
						}
						try {
							ForeignConstraint fc = Constraints.AddForeign(ForeignConstraint.LinkageTypes.Unrelated, link_fields, link_target);
							// The name is read from the <table> node, not the <link> child, so a
							// name on the table element is applied to every link.
							a = node.Attributes["name"];
							if (a != null)
								fc.Name = a.Value;
							fc.Cascade = Statics.GetBoolAttr(child, I("cascade"));
							if (has_extensions) {
								foreach (XmlNode extension in child.ChildNodes) {
									if (extension.Name == I("extension")) {
										fc.FromXmlExtension(extension.Attributes[I("name")].Value, extension.ChildNodes.Count == 0 ? string.Empty : extension.FirstChild.Value);

									}
								}
							}
						}
						catch (System.Exception e) {
							StringBuilder sb = new StringBuilder();
							foreach (Field field in link_fields) {
								if (sb.Length != 0)
									sb.Append(I(", "));
								sb.Append(field.Name);
							}
							throw new GeneralException(e, KB.K("Error while adding foreign constraint on ({0}) in table '{1}'"), sb.ToString(), Name);
						}
					}
					else if (child.Name == I("base")) {
						ArrayList link_fields = new ArrayList();
						ArrayList link_target = new ArrayList();
						bool has_extensions = false;
						Table target = Container.Reference(child.Attributes[I("link")].Value);
						foreach (XmlNode field in child.ChildNodes) {
							if (field.Name == I("field")) {
								link_fields.Add(Fields.Reference(field.Attributes[I("name")].Value));
								link_target.Add(target.Fields.Reference(field.Attributes[I("link")].Value));
							}
							else if (field.Name == I("extension"))
								has_extensions = true;
						}
						try {
							ForeignConstraint fc = Constraints.AddForeign(ForeignConstraint.LinkageTypes.Base, link_fields, link_target);
							// A base link always cascades and also makes its own fields unique, so
							// each row maps to at most one base row.
							fc.Cascade = BoolOption.True;
							UniqueConstraint uc = Constraints.AddImpliedUnique(link_fields);
							a = node.Attributes["name"];
							if (a != null)
								fc.Name = a.Value;
							a = node.Attributes["uname"];
							if (a != null)
								uc.Name = a.Value;
							if (has_extensions) {
								foreach (XmlNode extension in child.ChildNodes) {
									if (extension.Name == I("extension")) {
										fc.FromXmlExtension(extension.Attributes[I("name")].Value, extension.ChildNodes.Count == 0 ? string.Empty : extension.FirstChild.Value);

									}
								}
							}
						}
						catch (System.Exception e) {
							StringBuilder sb = new StringBuilder();
							foreach (Field field in link_fields) {
								if (sb.Length != 0)
									sb.Append(I(", "));
								sb.Append(field.Name);
							}
							throw new GeneralException(e, KB.K("Error while adding base-table constraint on ({0}) in table '{1}'"), sb.ToString(), Name);
						}
					}
					else if (child.Name == I("derived")) {
						ArrayList link_fields = new ArrayList();
						ArrayList link_target = new ArrayList();
						bool has_extensions = false;
						Table target = Container.Reference(child.Attributes[I("link")].Value);
						foreach (XmlNode field in child.ChildNodes) {
							if (field.Name == I("field")) {
								link_fields.Add(Fields.Reference(field.Attributes[I("name")].Value));
								link_target.Add(target.Fields.Reference(field.Attributes[I("link")].Value));
							}
							else if (field.Name == I("extension"))
								has_extensions = true;
						}
						try {
							ForeignConstraint fc = Constraints.AddForeign(ForeignConstraint.LinkageTypes.Derived, link_fields, link_target);
							// A derived link never cascades, whatever the XML says.
							fc.Cascade = BoolOption.False;
							a = node.Attributes["name"];
							if (a != null)
								fc.Name = a.Value;
							if (has_extensions) {
								foreach (XmlNode extension in child.ChildNodes) {
									if (extension.Name == I("extension")) {
										fc.FromXmlExtension(extension.Attributes[I("name")].Value, extension.ChildNodes.Count == 0 ? string.Empty : extension.FirstChild.Value);

									}
								}
							}
						}
						catch (System.Exception e) {
							StringBuilder sb = new StringBuilder();
							foreach (Field field in link_fields) {
								if (sb.Length != 0)
									sb.Append(I(", "));
								sb.Append(field.Name);
							}
							throw new GeneralException(e, KB.K("Error while adding derived-table constraint on ({0}) in table '{1}'"), sb.ToString(), Name);
						}
					}
				}
				catch (System.Exception e) {
					throw Exception.AddContext(e, child);
				}
				// The cast assumes every sibling is an element. A comment or text node between
				// children would make it throw.
				child = (XmlElement) child.NextSibling;
			}
			// The id constraint becomes explicit only after all children are read. MergeUniqueFrom
			// copies only explicit constraints.
			Id.UConstrainedBy.Explicit = true;
			if (Id.RefOnly) {
				//! An implied "Id" field is given an object id type.
				Id.ReadType = new IdTypeInfo(false);
				Id.RefOnly = false;
			}
			foreach (Field f in Fields) {
				LinkedTypeInfo rt = f.ReadType as LinkedTypeInfo;
				LinkedTypeInfo wt = f.WriteType as LinkedTypeInfo;
				// This runs after all link children, because an anonymous link type gets its
				// target only from a foreign constraint on the field.
				if (rt != null && rt.LinkTo == null || wt != null && wt.LinkTo == null)
					throw new GeneralException(KB.K("Anonymous link type was used on '{0}' but no foreign constraint implies a target for the link"), f.FullName);
			}

			FromXmlExtensions(node);
		}

		/// <summary>
		/// Merge in the fields and constraints of Table, since Table has been
		/// declared to be an implementation of an interface.
		/// </summary>
		/// <param name="from">The implementation interface (its parent...)</param>
		/// <param name="namedTypeMappings">Type mappings from the source interface to the local interface</param>
		public void MergeFrom(Table from, IDictionary<Dalsavik.Libraries.TypeInfo.TypeInfo, Dalsavik.Libraries.TypeInfo.TypeInfo> namedTypeMappings) {
			MergeFrom(from, namedTypeMappings, false);
		}

		/// <summary>
		/// Merge in the fields of Table treating it as a service.
		/// </summary>
		/// <param name="from">The implementation interface (its service...)</param>
		/// <param name="namedTypeMappings">Type mappings from the source interface to the service interface</param>
		internal void MergeFromService(Table from, IDictionary<Dalsavik.Libraries.TypeInfo.TypeInfo, Dalsavik.Libraries.TypeInfo.TypeInfo> namedTypeMappings) {
			MergeFrom(from, namedTypeMappings, true);
		}

		/// <summary>
		/// The main implementation of MergeFrom which handles both Service and Non-Service types.
		/// </summary>
		private void MergeFrom(Table from, IDictionary<Dalsavik.Libraries.TypeInfo.TypeInfo, Dalsavik.Libraries.TypeInfo.TypeInfo> namedTypeMappings, bool treatSrcAsService) {
			try {
				base.MergeFrom(from);
				// Only a named source id is carried over. If this table already has a different
				// named id, SetIdName throws.
				if (from.Id.Named)
					SetIdName(from.Id.Name);
				// Unspecified takes the source scope. Two different specified scopes are an error.
				if (this.Scope == ScopeValue.Unspecified)
					this.Scope = from.Scope;
				else if (from.Scope != ScopeValue.Unspecified && this.Scope != from.Scope)
					throw new GeneralException(KB.K("Conflicting table scope settings"));
				if (treatSrcAsService) {
					//! We do all of the fields, even the RefOnly ones, when merging as the service
					foreach (Field field in from.Fields)
						Fields.Add(field.Name).MergeFromService(field, namedTypeMappings);
				}
				else {
					if (from.Defaults == BoolOption.True)
						Defaults = BoolOption.True;
					foreach (Field field in from.Fields)
						Fields.Add(field.Name).MergeFrom(field, namedTypeMappings);
				}
				if (from.ExternalId != null) {
					// Source external id fields are appended after this table's own, skipping
					// duplicates and fields not present here.
					ArrayList constrainedBy = (ExternalId == null) ? new ArrayList() : new ArrayList(ExternalId);
					for (int i = 0; i < from.ExternalId.Length; i++) {
						Field toConstrainWith = Fields[from.ExternalId[i].Name];
						if (toConstrainWith != null && constrainedBy.IndexOf(toConstrainWith) < 0)
							constrainedBy.Add(toConstrainWith);
					}
					// A source list that matched no fields leaves ExternalId as it was (possibly
					// null), rather than making it empty.
					if (constrainedBy.Count > 0)
						ExternalId = (Field[]) constrainedBy.ToArray(typeof(Field));
				}
				if (from.BrowseColumns != null) {
					ArrayList browsedBy = (BrowseColumns == null) ? new ArrayList() : new ArrayList(BrowseColumns);
					for (int i = 0; i < from.BrowseColumns.Length; i++) {
						Field toConstrainWith = Fields[from.BrowseColumns[i].Name];
						if (toConstrainWith != null && browsedBy.IndexOf(toConstrainWith) < 0)
							browsedBy.Add(toConstrainWith);
					}
					// If nothing was gathered, BrowseColumns stays unchanged, so a source's empty
					// browse list does not override this table's null.
					if (browsedBy.Count > 0)
						BrowseColumns = (Field[]) browsedBy.ToArray(typeof(Field));
				}
				MergeExtensionsFrom(from);
			}
			catch (System.Exception e) {
				throw new GeneralException(e, KB.K("Cannot merge table '{0}'"), Name);
			}
		}

		/// <summary>
		/// Hook for derived classes to merge in their extensions from the Table
		/// </summary>
		protected virtual void MergeExtensionsFrom(Table from) {
		}

		public virtual void MergeFromAfterConstraints(Table from) {
			foreach (Field v in from.Fields) {
				// This assumes every source field was already merged into this table. A missing
				// name here throws a NullReferenceException.
				Fields[v.Name].MergeFromAfterConstraints(v);
			}
		}

		/// <summary>
		/// Merge in the unique constraints of Table, since Table has been declared to
		/// be an implementation of an interface. The pure fields and non-unique
		/// constraints have already been merged (this is a second step to assure
		/// uniqueness works properly if the service and/or implementation extends or
		/// adds to the uniqueness after it has been defined.
		/// </summary>
		internal void MergeUniqueFrom(Table from) {
			foreach (Constraint from_c in from.Constraints) {
				UniqueConstraint from_uc = from_c as UniqueConstraint;
				if (from_uc != null) {
					// The target constraint is found through the first field's UConstrainedBy, so
					// only constraints led by the same field are combined.
					UniqueConstraint to_uc = Fields[from_uc.ConstrainedFields[0].Name].UConstrainedBy;
					if (to_uc == null) {
						// We merge only if the unique constraint is explicitly defined
						// This is a precaution to assure that, if a registry/service uses implied
						// unique constraints, the implementation (in a particular product) cannot
						// break the implied uniqueness (which is the kind that cannot be extended).
						if (from_uc.Explicit) {
							System.Collections.ArrayList al = new System.Collections.ArrayList(from_uc.ConstrainedFields);
							for (int j = al.Count; --j >= 0; )
								al[j] = Fields[((Field) (al[j])).Name];
							Constraints.AddUnique(from_uc.Unique, from_uc.WhereAttribute, al).MergeFrom(from_uc);
						}
					}
					else {
						// We can merge the two uniqueness constraints.
						to_uc.MergeFrom(from_uc);
					}
				}
			}
		}

		/// <summary>
		/// Merge in the foreign constraints of Table.
		/// </summary>
		internal void MergeForeignFrom(Table from) {
			foreach (Constraint from_c in from.Constraints) {
				ForeignConstraint from_fc = from_c as ForeignConstraint;
				if (from_fc != null) {
					ForeignConstraint to_fc = Fields[from_fc.ConstrainedFields[0].Name].FConstrainedBy;
					if (to_fc == null) {
						ArrayList al = new ArrayList(from_fc.ConstrainedFields);
						for (int j = al.Count; --j >= 0; )
							al[j] = Fields[((Field) (al[j])).Name];
						ArrayList al2 = new ArrayList(from_fc.Target.ConstrainedFields);
						for (int j = al2.Count; --j >= 0; ) {
							Field targetField = (Field) al2[j];
							// Target fields are mapped by table and field name into this database,
							// so the copy does not point at the source database's objects.
							Table t = Container.Database.Tables[targetField.Container.OwnerTable.Name];
							if (t == null)
								throw new GeneralException(KB.K("Cannot merge foreign constraint because it refers to field '{0}' whose table is not in the target database"), targetField.FullName);
							al2[j] = t.Fields[targetField.Name];
							if (al2[j] == null)
								throw new GeneralException(KB.K("Cannot merge foreign constraint because it refers to field '{0}' which is not in the target database"), targetField.FullName);
						}
						Constraints.AddForeign(from_fc.LinkageType, al, al2).MergeFrom(from_fc);
					}
					else {
						to_fc.MergeFrom(from_fc);
					}
				}
			}
		}

		/// <summary>
		/// Convert a Schema to an XML fragment - a "Table" element describing ourselves.
		/// </summary>
		/// <param name="root">The root node of a document to add our fragment to</param>
		/// <param name="flags">Flags to optimize the content to be output in XML form ~ e.g. leave out Id fields...</param>
		/// <returns>The fragment consisting of the "Table" root node</returns>
		internal System.Xml.XmlNode ToXml(System.Xml.XmlDocument root, Database.FormatFlags flags) {
			XmlElement xnode = ToXml(I("table"), root, flags);

			string boolAttr = Statics.GetBoolAttrText(Defaults);
			if (boolAttr != null)
				xnode.SetAttribute(I("defaults"), boolAttr);

			boolAttr = Statics.GetBoolAttrText(Log);
			if (boolAttr != null)
				xnode.SetAttribute(I("log"), boolAttr);

			switch (Scope) {
			case ScopeValue.Global:
				xnode.SetAttribute(I("scope"), "global");
				break;
			case ScopeValue.Session:
				xnode.SetAttribute(I("scope"), "session");
				break;
			case ScopeValue.Multiple:
				xnode.SetAttribute(I("scope"), "multiple");
				break;
			}
			UniqueConstraint externalUniqueConstraint = null;

			// Id is never null and reading it may create the id field and its constraint, so
			// calling ToXml can change the table.
			if (Id != null) {
				xnode.SetAttribute(I("id"), Id.Name);
				if (Id.UConstrainedBy.Name != null)
					xnode.SetAttribute(I("uname"), Id.UConstrainedBy.Name);
			}
			if ((flags & Database.FormatFlags.IncludeExternalId) != 0 && ExternalId != null) {
				externalUniqueConstraint = ExternalId[0].UConstrainedBy;
				StringBuilder sb = new StringBuilder();
				for (int i = 0; i < ExternalId.Length; i++) {
					Field f = ExternalId[i];
					// This version assumes all external id fields must be on the same constraint
					// for output as tables.
					if (f.UConstrainedBy != externalUniqueConstraint || f.UConstrainedByIndex != i)
						externalUniqueConstraint = null;
					sb.Append(' '); sb.Append(f.Name);
				}
				// This strips the leading space added before the first name, for example " a b"
				// becomes "a b".
				sb.Remove(0, 1);
				xnode.SetAttribute(I("xid"), sb.ToString());
				if (externalUniqueConstraint != null) {
					if (externalUniqueConstraint.Name != null) {
						xnode.SetAttribute(I("xname"), externalUniqueConstraint.Name);
						if (!externalUniqueConstraint.Unique)
							xnode.SetAttribute(I("xunique"), "false");
					}
					else
						xnode.SetAttribute(I("xunique"), externalUniqueConstraint.Unique ? "true" : "false");
				}
			}

			if ((flags & Database.FormatFlags.IncludeBrowseColumns) != 0 && BrowseColumns != null) {
				StringBuilder sb = new StringBuilder();
				for (int i = 0; i < BrowseColumns.Length; i++) {
					Field f = BrowseColumns[i];
					if (i > 0)
						sb.Append(' ');
					sb.Append(f.Name);
				}
				xnode.SetAttribute(I("browse_fields"), sb.ToString());
			}

			foreach (Field f in Fields) {
				xnode.AppendChild(f.ToXml(root, externalUniqueConstraint, flags));
			}
			foreach (Constraint cn in Constraints) {
				ForeignConstraint f = cn as ForeignConstraint;
				if (f != null) {
					// Output the constraint if the fields are multi-column
					// (i.e. the constraint is not 1-1)
					if (f.ConstrainedFields.Count != 1)
						xnode.AppendChild(f.ToXml(root, flags));
				}
				else if (cn != externalUniqueConstraint && cn.ConstrainedFields.Count != 1) {
					// We can ignore unique constraints since most output as modifiers on individual fields
					UniqueConstraint ucn = (UniqueConstraint) cn;
					// Implied unique constraints (from the id or base links) are rebuilt when
					// reading, so only explicit ones are written.
					if (ucn.Explicit)
						xnode.AppendChild(cn.ToXml(root, flags));
				}
			}
			return (xnode);
		}
	}

	/// <summary>
	/// The collection of Tables belonging to a Database.
	/// </summary>
	public class TableCollection : NamedObjectCollection {
		internal TableCollection(Database owner) : base(owner) {
		}

		/// <summary>
		/// The Database that owns this collection.
		/// </summary>
		public Database Owner {
			get {
				return (Database) base.Owner;
			}
		}

		public override Database Database {
			get {
				return Owner;
			}
		}

		public Table Add(Table o) {
			return (Table) base.Add(o);
		}

		/// <summary>
		/// Define a table with the given name, creating it if needed. A previously referenced table becomes defined.
		/// </summary>
		public Table Add([Invariant]string name) {
			Table t = this[name];
			if (t != null) {
				// Defining a table that was only referenced turns it into a real table in place,
				// so earlier references stay valid.
				if (t.RefOnly)
					t.RefOnly = false;
				return t;
			}
			t = Owner.CreateTable(name);
			Add(t);
			return t;
		}

		/// <summary>
		/// Refer to a table with the given name, creating a reference-only table if it does not exist yet.
		/// </summary>
		public Table Reference([Invariant]string name) {
			Table t = this[name];
			if (t != null)
				return t;
			// The table is created through the owning Database and flagged reference-only until
			// Add defines it.
			t = Owner.CreateTable(name);
			t.RefOnly = true;
			Add(t);
			return t;
		}

		public Table this[[Invariant]string name] {
			get {
				return (Table) base[name];
			}
		}

		public Table this[int idx] {
			get {
				return (Table) base[idx];
			}
		}
	}
#endregion
}
