/*
 * Holds a directory user's name, UPN, path, optional object GUID and extra attributes. It derives
 * a GUID from the name when none is given and converts single attribute values on request.
 */
using System;
using System.Collections.Generic;
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.XAF.UI
{
	public class UserDirectoryObject
	{
		public readonly String Name;
		public readonly String Upn;
		public readonly String Path;
		public readonly Guid? ObjectGuid;
		public Dictionary<String, Object[]> OtherAttributes;

		public Guid Id
		{
			get
			{
				if (ObjectGuid != null)
					return (Guid)ObjectGuid;
				// If the name is longer than 8 characters then just truncate it and hope it is unique!
				byte[] bytes = new byte[Name.Length * 2];
				// The name's UTF-16 characters are copied as raw bytes. For example, a
				// two-character name fills bytes 0 to 3 of the GUID, and bytes 4 to 15 get the
				// values 4 to 15.
				Buffer.BlockCopy(Name.ToCharArray(), 0, bytes, 0, bytes.Length);
				byte[] bytesg = new byte[16];
				for (int i = 0; i < 16; i++)
				{
					if (i < bytes.Length)
						bytesg[i] = bytes[i];
					else
						bytesg[i] = (byte)i;
				}
				return new Guid(bytesg);
			}
		}

		public UserDirectoryObject(String name, Guid? objectGuid, String upn, String path, Dictionary<String, Object[]> otherAttributes)
		{
			this.Name = name;
			this.Upn = upn;
			this.Path = path;
			this.ObjectGuid = objectGuid;
			this.OtherAttributes = otherAttributes;
		}

		/// <summary>
		/// Return the value of the attribute named attr
		/// </summary>
		/// <param name="attr"></param>
		/// <returns></returns>
		public Object FetchSingleAttributeValue(String attr, TypeInfo.TypeInfo type, Type sType)
		{
			Object[] value;

			// Returns null when the attribute is missing, has no values or cannot be converted.
			// Only the first value is used.
			if (!OtherAttributes.TryGetValue(attr, out value))
				return null;
			if (value == null || value.Length == 0)
				return null;
			try
			{
				return type.GenericAsNativeType(value[0], sType);
			}
			catch (Exception)
			{
			}
			return null;
		}
	}
}
