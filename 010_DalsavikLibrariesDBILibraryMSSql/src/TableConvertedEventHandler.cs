namespace Dalsavik.Libraries.DBILibrary.MSSql {
	/// <summary>
	/// This is the signature of the event to signal completion of a data upgrade from one table to another in a sql dbms.
	/// </summary>
	public delegate void TableConvertedEventHandler(object source, TableConvertEventArgs e);
}
