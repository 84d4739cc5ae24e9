/*
 * Declares what a report control supplies when its table is built at run time: a table built from
 * a database client, plus arrays of action-node lists.
 */
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.Presentation;
using System.Collections.Generic;

namespace Dalsavik.TelvaLix.Controls {
	public interface IDynamicCustomTbl {
		Tbl CustomTbl(XAFClient db);
		List<TblActionNode>[] InitLists { get; }
	}
}
