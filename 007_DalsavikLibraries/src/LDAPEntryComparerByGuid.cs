using System;
using System.Collections.Generic;
using System.DirectoryServices;

namespace Dalsavik.Libraries
{
	/// <summary>
	/// Implements the Equals and GetHashCode for two LDAPEntries so that
	/// a comparer for GUIDs can be make easily without code repeat
	/// </summary>
	public class LDAPEntryComparerByGuid : IEqualityComparer<LDAPEntry>
	{
		public bool Equals(LDAPEntry x, LDAPEntry y)
		{
			// Same objects, is easier
			if (ReferenceEquals(x, y))
				return true;

			// Null check
			if (ReferenceEquals(x, null) || ReferenceEquals(y, null))
				return false;

			return x.Guid == y.Guid;
		}

		public int GetHashCode(LDAPEntry e)
		{
			// Null check
			if (ReferenceEquals(e, null))
				return 0;

			return e.Guid.GetHashCode();
		}
	}
	/// <summary>
	/// An entry of an LDAP directory, identified by its Guid.
	/// </summary>
	public class LDAPEntry
	{
		public readonly Guid Guid;
		public LDAPEntry(DirectoryEntry entry)
		{
			Guid = entry.Guid;
		}
	}
}
