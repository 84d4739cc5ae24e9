/*
 * Supplies a cursor manager that holds no rows: its start and end positions are two linked nodes,
 * so a walk from the start reaches the end in one step. Only variable sources are real. They come
 * from an inner DynamicBufferManager, and the keep-updated, discard, out-of-date and dispose calls
 * are passed straight to it. Its going-out-of-date notice is relayed to this class's
 * GoingOutOfDate subscribers, and their answer is written back to the query. Expression, path and
 * row-path lookups throw, and Changed subscriptions are dropped.
 */
using System;
using System.Collections.Generic;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.DBAccess
{
	/// <summary>
	/// This is a non-implementation of a PopulatingCursorManager for use in the edit window that will include server side variables.
	/// </summary>
	public class EmptyCursorManager : IPopulatingCursorManager, Positioner, IDisposable
	{
		public EmptyCursorManager(XAFClient session, DBI_Database schema)
		{
			Buffer = new DynamicBufferManager(session, schema, false);
			// The keep-up-to-date flag goes out by ref so a subscriber can change it; with no
			// subscriber the query keeps its own value.
			Buffer.GoingOutOfDate += delegate (DynamicBufferManager.Query query)
			{
				if (GoingOutOfDate != null)
				{
					bool keepUpdated = query.KeepUpToDate;
					GoingOutOfDate(ref keepUpdated);
					query.KeepUpToDate = keepUpdated;
				}
			};
			// The two nodes point only at each other, so StartPosition.Next is EndPosition, and
			// IsStart and IsEnd each hold for just one of them.
			pStartPosition = new Node();
			pEndPosition = new Node();
			pStartPosition.pNext = pEndPosition;
			pEndPosition.pPrevious = pStartPosition;
		}

		public Position CurrentPosition
		{
			get
			{
				return pCurrentPosition;
			}
			set
			{
				pCurrentPosition = value;
			}
		}
		public event DataChanged Changed
		{ //lint !e67
			add
			{
			}
			remove
			{
			}
		}
		public Position EndPosition
		{
			get
			{
				return pEndPosition;
			}
		}
		public TypeInfo.TypeInfo IdType
		{
			get
			{
				return NullTypeInfo.NonNullUniverse;
			}
		}
		public Position StartPosition
		{
			get
			{
				return pStartPosition;
			}
		}

		private readonly DynamicBufferManager Buffer;
		private Position pCurrentPosition;
		private readonly Node pEndPosition;
		private readonly Node pStartPosition;

		// For now, we accept no notifications because we will never assert them - we only accept them to pass through the request to the DynamicBufferManager below
		public event PopulatingCursorManager.GoingOutOfDateHandler GoingOutOfDate;
		//For now we accept no notification because the handling of these exceptions is external to the BuildingCursorManager.
		public event PopulatingCursorManager.GoingOutOfDateHandler ExceptionDuringRefresh { add { } remove { } }
		public event DataChanged VariableChanged { add { Buffer.VariableChanged += value; } remove { Buffer.VariableChanged -= value; } }
		public PositionClientDataAccessor<T> CreateClientData<T>()
		{
			// Each call hands its accessor the next index, 0 for the first and one more for every
			// later call.
			return new PositionClientDataAccessorImpl<T>(NextClientDataIndex++);
		}
		public void SetAllKeepUpdated(bool keepUpdated)
		{
			Buffer.SetAllKeepUpdated(keepUpdated);
		}
		public void DiscardAllContents()
		{
			Buffer.DiscardAllContents();
		}
		public void SetAllOutOfDate()
		{
			Buffer.SetAllOutOfDate();
		}
		public void Dispose()
		{
			Buffer.Dispose();
		}
		public Source GetExpressionSource(SqlExpression expr)
		{
			throw new NotImplementedException();
		}
		public Source GetPathSource(DBI_Path path)
		{
			throw new NotImplementedException();
		}
		public Source GetVariableSource(DBI_Variable v)
		{
			return Buffer.Add(v);
		}
		private int NextClientDataIndex;
		public List<DBI_PathToRow> PathsToRow(object rowId, DBI_Table tableSchema)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// No position carries an id, so every lookup returns null.
		/// </summary>
		public Position PositionOfId(object Id)
		{
			return null;
		}

		public void SetRootFilters(SqlExpression serverSideFilter)
		{
			// Do nothing.
		}
		private class Node : Position, ClientDataAccessorImplTarget //lint !e1790
		{
			public Position pNext;
			public Position pPrevious;
			private object[] pClientData;
			public Node()
			{
			}
			#region Position Members
			public object Id
			{
				get
				{
					return null;
				}
			}
			public bool IsEnd
			{
				get
				{
					return Next == null;
				}
			}
			public bool IsStart
			{
				get
				{
					return Previous == null;
				}
			}
			public Position Next
			{
				get
				{
					return pNext;
				}
			}
			public Position Previous
			{
				get
				{
					return pPrevious;
				}
			}
			/// <summary>
			/// Order is known only between direct neighbours: a node is before its Next (-1) and
			/// after its Previous (1), and anything else, itself included, compares as 0. For
			/// example, the start node compared with the end node gives -1.
			/// </summary>
			public int CompareTo(Position other)
			{
				if (Next == other)
					return -1;
				if (Previous == other)
					return 1;
				return 0;
			}
			public object[] ClientData
			{
				get
				{
					return pClientData;
				}
				set
				{
					pClientData = value;
				}
			}
			#endregion Position Members
		}

	}
}
