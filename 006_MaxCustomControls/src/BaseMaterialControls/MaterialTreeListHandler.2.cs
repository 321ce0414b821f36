using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Handler;
using ExplorerFramework;

namespace MaxCustomControls.BaseMaterialControls
{
	/// <summary>
	/// <see cref="MaterialTreeListHandler"/> with custom column pressed state.
	/// </summary>
	internal class MaterialTreeListHandler : ExplorerTreeListHandler
	{
		public MaterialTreeListHandler(ExplorerTreeList treeList) : base(treeList) { }

		/// <summary>
		/// Replaces only the column-pressed state, so header clicks use the material sorting rules.
		/// </summary>
		protected override TreeListHandler.TreeListControlState CreateState(TreeListState state)
		{
			if (state == TreeListState.ColumnPressed)
				return new MaterialColumnPressedState(this);

			return base.CreateState(state);
		}
	}

	/// <summary>
	/// Overriden <see cref="DevExpress.XtraTreeList.Handler.TreeListHandler.ColumnPressedState"/> object.
	/// Add the support for the column sorting:
	/// <n>sorting on several columns when Ctrl button is pressed</n>
	/// <n>sorting by using the 3 modes: ascending, descending, no sorting</n>
	/// </summary>
	class MaterialColumnPressedState : TreeListHandler.ColumnPressedState
	{
		public MaterialColumnPressedState(MaxTreeListHandler handler) : base(handler) 
		{
			mMaxTreeListHandler = handler;
		}

		/// <summary>
		/// Sets the column sorting and keeps the Name column sorting consistent with it.
		/// </summary>
		/// <param name="column">column which sorting will be changed</param>
		protected override void SetSortOrder(TreeListColumn column)
		{
			// Columns that do not allow sorting ignore clicks.
			if (!column.OptionsColumn.AllowSort) 
				return;

			TreeListColumn nameColumn = this.TreeList.Columns[SceneExplorer.NameProperty.GetName()];

			// Do not change the sorting if
			// lmb is pressed on Name column header and ctrl key is pressed
			if(column == nameColumn && IsControl)
				return;

			// With Ctrl held, order stays None, so Ctrl+click removes the sort from that column.
			SortOrder order = SortOrder.None;
			
			this.TreeList.BeginUpdate();
			this.TreeList.BeginSort();
			try 
			{
				// Change the order only when ctrl key is not pressed
				if(!IsControl)
				{
					// Cycles None, Ascending, Descending, then back to None. The name column skips
					// None and returns to Ascending.
					switch(column.SortOrder)
					{
						case SortOrder.None:
							order = SortOrder.Ascending;
							break;
						case SortOrder.Ascending:
							order = SortOrder.Descending;
							break;
						case SortOrder.Descending:
							if(column != nameColumn) // Only Name column can has no sorting at all
								order = SortOrder.None;
							else
								order = SortOrder.Ascending;
							break;
					}
				}

				// Clear the sorts when ctrl key is not pressed
				if (!IsShift && !IsControl) 
				{
					this.TreeList.ClearSorting();
				}
				
				column.SortOrder = order;

				// The name column's sort is stored on the tree list and reapplied whenever another
				// column is sorted, so the name column stays sorted.
				if(column == nameColumn)
					mMaxTreeListHandler.MaxTreeList.NameColumnSortOrder = order;
				else // Set the sorting same as for Name column
					nameColumn.SortOrder = mMaxTreeListHandler.MaxTreeList.NameColumnSortOrder;

			} 
			finally 
			{
				// With no sorted columns left, the traversal is reassigned to itself to rebuild
				// the data.
				if(this.TreeList.SortedColumnCount == 0)
				{
					//incLazy is set to false by ClearSorting
					DataFacade df = this.TreeList.DataSource as DataFacade;
					df.Traversal = df.Traversal;
				}

				this.TreeList.EndSort();
				this.TreeList.EndUpdate();
			}
		}

		private MaxTreeListHandler mMaxTreeListHandler;
	}
}
