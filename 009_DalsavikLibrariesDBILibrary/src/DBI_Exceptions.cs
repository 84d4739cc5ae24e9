/*
 * Database exceptions that carry an interpreted error code alongside the usual message key and
 * inner exception, plus a context object that attaches a DataRow to an exception.
 * ColumnRelatedDBException recovers that row by searching the inner-exception chain for a
 * DbExceptionContext.
 */
using System;
using System.Data;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.DBILibrary
{
    public class InterpretedDbException : GeneralException
    {
        /// <summary>
        /// Set once at construction and kept separate from the message key, so callers can branch
        /// on the code without parsing the message.
        /// </summary>
        public readonly InterpretedDbExceptionCodes InterpretedErrorCode;
	    public InterpretedDbException (InterpretedDbExceptionCodes interpretedErrorCode, System.Exception inner, Key msgKey, params object[] p)
		    : base (inner, msgKey, p)
	    {
            InterpretedErrorCode = interpretedErrorCode;
	    }
    }

    public abstract class MessageDecodingDbException : InterpretedDbException
    {
        public MessageDecodingDbException (InterpretedDbExceptionCodes interpretedErrorCode, System.Exception inner, Key msgKey, params object[] p)
            : base (interpretedErrorCode, inner, msgKey, p)
        {
        }
        public abstract string[] Parameters
        {
            get;
        }
    }
    public class ColumnRelatedDBException : InterpretedDbException
    {
        public readonly string TableInError;
        public readonly string[] ColumnsInError;
        public readonly DataRow RowInError;
        public ColumnRelatedDBException (InterpretedDbExceptionCodes code, string tableInError, string[] columnsInError, System.Exception se, Key msgKey, params object[] p)
            : base (code, se, msgKey, p)
        {
            TableInError = tableInError;
            ColumnsInError = columnsInError;
            // Walks from the given exception down through each InnerException, checking every
            // context at each level in order, and stops at the first DbExceptionContext. If none
            // is found, RowInError stays null.
            for (; se != null; se = se.InnerException)
            {
                foreach (var ctx in Dalsavik.Libraries.Exception.GetContexts (se))
                {
                    if (ctx is DbExceptionContext)
                    {
                        RowInError = (ctx as DbExceptionContext).Row;
                        return;
                    }
                }
            }
        }
    }
    public class DbExceptionContext : IExceptionContext
    {
        public DataRow Row
        {
            get { return rowInError; }
        }
        DataRow rowInError;
        public DbExceptionContext (DataRow rowInError)
        {
            this.rowInError = rowInError;
        }
        public string GetPhrase ()
        {
            // The phrase names the table the stored row belongs to, by its TableName, not the row
            // itself.
            return Strings.Format (KB.K ("Database table {0}"), Row.Table.TableName);
        }
    }
}
