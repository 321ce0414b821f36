/*
 * Checks rules that the view models keep on their own. Viewports passes its editing flag to
 * presets that are assigned or added later and clears it on all of them when adding ends.
 * ViewportTab clears its highlight whenever IsActive changes. The two workspace item types define
 * equality on some of their fields only.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using NUnit.Framework;
using UiViewModels.ViewportTabs;
using UiViewModels.Workspaces;

namespace UiViewModels
{
	[TestFixture]
	public class ViewModelRulesTest
	{
		[Test]
		public void ViewportsKeepPresetsEditingInSync()
		{
			Viewports viewports = new Viewports();
			viewports.IsInAdding = true;
			viewports.IsEditingPresets = true;

			ViewportPreset first = new ViewportPreset();
			// The presets are assigned after editing is already on, and they still start in
			// editing mode.
			viewports.Presets = new ObservableCollection<ViewportPreset> { first };
			Assert.IsTrue(first.IsEditing);

			ViewportPreset added = new ViewportPreset();
			// A preset added to the collection afterwards also picks up the editing flag.
			viewports.Presets.Add(added);
			Assert.IsTrue(added.IsEditing);

			// Leaving adding mode ends editing on every preset.
			viewports.IsInAdding = false;
			Assert.IsFalse(viewports.IsEditingPresets);
			Assert.IsFalse(first.IsEditing);
			Assert.IsFalse(added.IsEditing);
		}

		[Test]
		public void ViewportTabIsActiveClearsIsHighlightFirst()
		{
			ViewportTab tab = new ViewportTab();
			List<string> raised = new List<string>();
			tab.PropertyChanged += (s, e) => raised.Add(e.PropertyName);

			tab.IsHighlight = true;
			tab.IsActive = true;
			Assert.IsFalse(tab.IsHighlight);
			// Setting the highlight raises one IsHighlight. IsActive then clears the highlight,
			// raising IsHighlight again before raising IsActive itself.
			CollectionAssert.AreEqual(new[] { "IsHighlight", "IsHighlight", "IsActive" }, raised);

			tab.IsHighlight = true;
			// Deactivating the tab clears the highlight as well.
			tab.IsActive = false;
			Assert.IsFalse(tab.IsHighlight);
		}

		[Test]
		public void WorkspaceItemsEqualByIdentifierAndName()
		{
			WorkspaceLoaderItem a = new WorkspaceLoaderItem { Identifier = "id", Name = "Default", FullPath = "a.ws", IsActive = true };
			WorkspaceLoaderItem b = new WorkspaceLoaderItem { Identifier = "id", Name = "Default", FullPath = "b.ws" };
			// FullPath and IsActive differ and are ignored in the comparison.
			Assert.IsTrue(a.Equals(b));
			b.Name = "default";
			// Names are compared case-sensitively.
			Assert.IsFalse(a.Equals(b));
			// Two items that both lack an Identifier are equal by Name, but an item without one is
			// not equal to an item with one.
			Assert.IsTrue(new WorkspaceLoaderItem { Name = "x" }.Equals(new WorkspaceLoaderItem { Name = "x" }));
			Assert.IsFalse(new WorkspaceLoaderItem { Name = "x" }.Equals(new WorkspaceLoaderItem { Identifier = "id", Name = "x" }));
			Assert.IsFalse(a.Equals(null));
		}

		[Test]
		public void SubsystemsEqualByNameAndValue()
		{
			WorkspaceLoaderItemSubsystem a = new WorkspaceLoaderItemSubsystem { Name = "Ribbon", Value = true, Description = "one" };
			WorkspaceLoaderItemSubsystem b = new WorkspaceLoaderItemSubsystem { Name = "Ribbon", Value = true, Description = "two" };
			// Description is ignored, and only Name and Value count.
			Assert.IsTrue(a.Equals(b));
			b.Value = false;
			Assert.IsFalse(a.Equals(b));
			Assert.IsFalse(a.Equals(null));
		}
	}
}
