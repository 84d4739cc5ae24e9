using System;

namespace Dalsavik.Libraries.XAF.Database.Service {
	/// <summary>
	/// This delegate is the method for converting a value just as it is read from the database into a value
	/// for inserting into another database (likely used after CloneSession is called, to get the value
	/// as it pretends it was read from the new database, or at least as a string.
	/// Note that this may be used to convert from one DBMS to another so it cannot assume anything about the
	/// actual type of the value passed in.
	/// </summary>
	public delegate Object	FromDSType(Object val);

	/// <summary>
	/// This delegate is used to convert a value deemed acceptable by TypeInfo.ConvertValueTo (that is, one which
	/// is a member of the value set for the Column/Variable/DataColumn), to the format expected by the Insert()
	/// method of the same TypeInfo so DataRow.SetField() and DataRow[] ='s can use the same format (the Insert()
	/// method knows where to look for the proper external format (as opposed to ToDSType(), which puts the value
	/// inside a DataSet (anywhere), so the appropriate method for accessing those values is more variable than
	/// a more restrictive contract of placing it in a specific place.
	/// </summary>
	public delegate Object	ToDSType(Object val);
}
