using System.Linq;
using System.Collections.Generic;
using System.Diagnostics;

namespace Dalsavik.Libraries.RDL2010
{
	/// <summary>
	/// A superclase for rows, columns, groups and tables (which are just another `flavour' of group?) The functionality of all edges is clearly similar ...
	/// </summary>
	public abstract class TableEdge<T> : TablixMember where T : TableEdge<T>, new()
	{
		private T parent;
		protected List<T> children;

		internal override bool HasContent
		{
			// Reading this property stores the result, so once a child has been used the flag
			// never reverts to false.
			get { return hasContent = IsUsed(children) || hasContent; }
		}
		
		public TableEdge() : base()
		{
			XmlIdentifier = "TablixMember";
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public T Parent
		{
			get { return parent; }
			set { parent = value; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public virtual IEnumerable<T> Children
		{
			get
			{
				if (children == null)
					children = new List<T>();
				return children;
			}
		}

		public virtual bool HasChildren
		{
			get
			{
				return children != null && children.Count > 0;
			}
		}

		public void InsertChild(int where, T child)
		{
			child.Parent = (T)this;
			if (children == null)
				children = new List<T>();
			children.Insert(where, child);
		}

		public void AddChildren(params T[] newchildren)
		{
			foreach (var child in newchildren)
			{
				if (child != null)
				{
					child.Parent = (T)this;
					if (children == null)
						children = new List<T>();
					children.Add(child);
				}
			}
		}

		public void AddChildren(IEnumerable<T> newchildren)
		{
			if (newchildren == null)
				return;
			foreach (var child in newchildren)
			{
				child.Parent = (T)this;
				if (children == null)
					children = new List<T>();
				children.Add(child);
			}
		}

		public void ReplaceChildren(IEnumerable<T> newChildren)
		{
			children = null;
			AddChildren(newChildren);
		}

		public virtual bool AtEdge { get { return false; } }

		/// <summary>
		/// Collects the leaf members in order into one shared list. A member with no used children
		/// counts as its own leaf. Children that are neither parents nor edges are dropped.
		/// </summary>
		public List<T> BuildEdges(List<T> sofar = null)
		{
			var result = sofar;
			if (result == null)
				result = new List<T>();

			if (!IsUsed(children))
			{
				result.Add((T)this);
				return result;
			}

			foreach (var child in children)
			{
				if (child.HasChildren) 
					child.BuildEdges(result);
				else if (child.AtEdge)
					result.Add(child);
			}
			return result;
		}

		// hierarchy contains the structure outside the cell table ...
		// - what if current contains blah, and children contains just something => end up with X there && something X something ... 
		// - what if current contains blah, and children contain {0: !KeepTogether; 1 : !KeepTogether} => end up with blah, 0, 1 ... 
		// - what if current contains blah, and children contain {0: KeepTogether; 1 : !KeepTogether} => end up with blah{0} and 1 ... 
		// - what if current contains blah, and children contain {0: KeepTogether, 1 : KeepTogether} => end up with blah{0,1} ... 

		public void BuildHierarchy()
		{			
			// Runs only once per member, because TablixMembers is non-null after the first build.
			if (this.children == null)
				return;

			if (TablixMembers != null)
				return; 

			foreach (var child in children)
			{
				if (child.HasChildren)
				{
					child.BuildHierarchy();
					if (child.TablixMembers != null)
					{
						// Once any child needs KeepWithGroup or RepeatOnNewPage, later placeholder
						// children are also kept as wrappers rather than flattened.
						pRequiredForSubstructure = pRequiredForSubstructure || child.TablixMembers.Any(c => c.KeepWithGroup != null || c.RepeatOnNewPage == true);

						if (TablixMembers == null)
							TablixMembers = new List<TablixMember>();
						
						if (child.PlaceHolder && !pRequiredForSubstructure)						
							TablixMembers.AddRange(child.TablixMembers);
						else
							TablixMembers.Add(child);
					}
				}
				else if (child.AtEdge)
				{
					if (TablixMembers == null)
						TablixMembers = new List<TablixMember>();
					TablixMembers.Add(child);
				}
			}

			if (TablixMembers == null)
				return;

			// grouping and subtotal may have to be added by this function, these group points ahve to subdivide the scope because groups cannot span scope boundaries			
			// the last group -- which defines the scope, as not required ... 

			// to make our life simpler, we assume that only one group per scope at the most is defined
			
			var lastGroup = TablixMembers.Count - 1;			
			while (lastGroup >= 0 && TablixMembers[lastGroup].HasGroup == false)
				lastGroup--;

			// When there is no group, the keep and repeat settings have nothing to attach to, so
			// they are cleared.
			if (lastGroup < 0)
				foreach (var x in TablixMembers)
				{
					x.KeepWithGroup = null;
					x.RepeatOnNewPage = null;
				}

			int keepStart = lastGroup; 			
			for (var i = 0; i < lastGroup; i++)
				if (TablixMembers[i].KeepWithGroup != null)
				{
					keepStart = i;
					break;
				}

			int keepEnd = lastGroup; 
			for (var i = TablixMembers.Count - 1; i > lastGroup; i--)
				if (TablixMembers[i].KeepWithGroup != null)
				{
					keepEnd = i;
					break;
				}

			int repeatStart = lastGroup; 
			for (var i = 0; i < lastGroup; i++)
				if (TablixMembers[i].RepeatOnNewPage == true)
				{
					repeatStart = i;
					break;
				}

			int repeatEnd = lastGroup; 
			for (var i = TablixMembers.Count - 1; i > lastGroup; i--)
				if (TablixMembers[i].RepeatOnNewPage == true)
				{
					repeatEnd = i;
					break;
				}

			// Members before or after the last group that must stay with it are moved into a new
			// sub member, which is then built in its turn.
			if ((keepStart > 0 && keepStart < lastGroup) || (keepEnd < TablixMembers.Count - 1 && keepEnd > lastGroup))
			{
				var sub = new T();
				sub.AddChildren(TablixMembers.Skip(keepStart).Take(1 + keepEnd - keepStart).OfType<T>());
				TablixMembers.RemoveRange(keepStart, 1 + keepEnd - keepStart);
				TablixMembers.Insert(keepStart, sub);
				sub.Parent = (T)this;
				sub.BuildHierarchy();
			}
			else if ((repeatStart > 0 && repeatStart < lastGroup) || (repeatEnd < TablixMembers.Count - 1 && repeatEnd > lastGroup))
			{
				var sub = new T();
				sub.AddChildren(TablixMembers.Skip(repeatStart).Take(1 + repeatEnd - repeatStart).OfType<T>());
				TablixMembers.RemoveRange(repeatStart, 1 + repeatEnd - repeatStart);
				TablixMembers.Insert(repeatStart, sub);
				sub.Parent = (T)this;
				sub.BuildHierarchy();

			}
		}		

		/// <summary>
		/// Works bottom-up. A member with exactly one child, when Mergable allows it, takes on that
		/// child's settings and edge data and adopts the child's children.
		/// </summary>
		public virtual void RemoveDeadwood()
		{
			if (this.children == null)
				return;

			foreach (var child in children)
				child.RemoveDeadwood();

			if (children.Count != 1)
				return;

			T child2product = children[0];

			if (!Mergable(child2product))
				return;

			Merge(child2product);
			MoveEdge(child2product);
			ReplaceChildren(child2product.children);
		}

		protected virtual void MoveEdge(T edge) { } 
	}
}
