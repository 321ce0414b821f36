// Tests of the Scene Explorer job through the manager functions the host's native side calls (Module1), with
// their native arguments built through the native stand-in, and of the rules those functions hold.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ExplorerFramework;
using HostScene;
using MaxCustomControls.SceneExplorerControls;
using NUnit.Framework;
using SceneExplorerView;

namespace SceneExplorerView.Tests
{
	/// <summary>
	/// The class is unsafe because the native arguments are passed to Module1 as typed native
	/// pointers.
	/// </summary>
	[TestFixture]
	public unsafe class SceneExplorerManagerTests
	{
		/// <summary>A native object built in 32 bytes of native storage (the stand-in's std::string and Path fit).</summary>
		private sealed class NativeArgument : IDisposable
		{
			private readonly Action<IntPtr> mDestroy;
			/// <summary>
			/// The storage is allocated by the field initialiser, before the constructor runs, so
			/// construct always gets a live block.
			/// </summary>
			public readonly IntPtr Pointer = Marshal.AllocHGlobal(32);

			public NativeArgument(string text, Action<IntPtr, IntPtr> construct, Action<IntPtr> destroy)
			{
				// The construct callback must copy the characters, because the ANSI buffer is
				// freed as soon as it returns.
				IntPtr chars = Marshal.StringToHGlobalAnsi(text);
				construct(Pointer, chars);
				Marshal.FreeHGlobal(chars);
				mDestroy = destroy;
			}

			public static NativeArgument String(string text)
			{
				return new NativeArgument(text, (o, s) => Module1.StdStringConstruct((std.o*)o, (sbyte*)s), o => Module1.StdStringDestroy((std.o*)o));
			}

			public static NativeArgument Path(string text)
			{
				return new NativeArgument(text, (o, s) => Module1.PathConstruct((MaxSDK.Util.Path*)o, (sbyte*)s),
					o => Module1.PathDestroy((MaxSDK.Util.Path*)o));
			}

			/// <summary>
			/// The native object is destroyed before its storage is freed, so each NativeArgument
			/// must be disposed exactly once.
			/// </summary>
			public void Dispose()
			{
				mDestroy(Pointer);
				Marshal.FreeHGlobal(Pointer);
			}
		}

		private string mFolder;

		[SetUp]
		public void SetUp()
		{
			// A scene with Table, its child Teapot001 and Omni001 becomes current, so every
			// explorer the tests open lists these three nodes.
			Scene scene = new Scene();
			SceneNode table = scene.AddNode("Table", "Box");
			scene.AddNode("Teapot001", "Teapot", table);
			scene.AddNode("Omni001", "Omni");
			Scene.Current = scene;
			// The Guid gives each test its own folder name under the temp path.
			mFolder = Path.Combine(Path.GetTempPath(), "SceneExplorerViewTests" + Guid.NewGuid().ToString("N"));
		}

		[TearDown]
		public void TearDown()
		{
			Module1.vx(Module1.tv());
			// The folder exists only if a test saved state into it, and it is deleted together
			// with its contents.
			if (Directory.Exists(mFolder))
				Directory.Delete(mFolder, true);
		}

		private static SceneExplorerInstance Show(string name)
		{
			// The native name stays alive through both the show call and the instance lookup that
			// uses the same name.
			using (NativeArgument nativeName = NativeArgument.String(name))
			{
				Assert.IsTrue(Module1.ShowExplorer(Module1.tv(), (std.o*)nativeName.Pointer));
				return Module1.vn(Module1.tv(), (std.o*)nativeName.Pointer);
			}
		}

		private static bool SetLocation(string name, int x, int y)
		{
			using (NativeArgument nativeName = NativeArgument.String(name))
				return Module1.SetExplorerLocation(Module1.tv(), (std.o*)nativeName.Pointer, x, y);
		}

		[Test]
		public void ShowSaveLoadAndCloseAnExplorer()
		{
			SceneExplorerInstance instance = Show("Explorer A");
			RichSceneExplorerControl control = (RichSceneExplorerControl)instance.InstanceDialog.ExplorerControl;
			Assert.IsTrue(instance.InstanceDialogVisible);
			string[] names = Enumerable.Range(0, control.DataFacade.Count)
				.Select(i => (string)control.DataFacade.GetItemProperties()["Name"].GetValue(control.DataFacade[i])).ToArray();
			// AreEquivalent compares the names without regard to the order of the rows.
			CollectionAssert.AreEquivalent(new[] { "Table", "Teapot001", "Omni001" }, names);

			control.OrganizeViewBy = ViewType.ByLayer;
			string file = Path.Combine(mFolder, "explorer.ini");
			using (NativeArgument path = NativeArgument.Path(file))
			{
				Assert.IsTrue(Module1.SaveInstanceState(Module1.tv(), instance, (MaxSDK.Util.Path*)path.Pointer));
				// The view is changed after saving, so getting ByLayer back below proves that
				// loading reads the file rather than keeping the current value.
				control.OrganizeViewBy = ViewType.ByHierarchy;
				Assert.IsTrue(Module1.LoadInstanceState(Module1.tv(), instance, (MaxSDK.Util.Path*)path.Pointer));
			}
			Assert.AreEqual(ViewType.ByLayer, control.OrganizeViewBy);

			// Closing hides the dialog, but the instance stays usable.
			Module1.CloseInstanceDialog(Module1.tv(), instance);
			Assert.IsFalse(instance.InstanceDialogVisible);
		}

		[Test]
		public void TheExplorersSelectionAndCheckColumnsActOnTheScene()
		{
			RichSceneExplorerControl control = (RichSceneExplorerControl)Show("Explorer D").InstanceDialog.ExplorerControl;
			control.SelectAll();
			// Selecting all rows in the control selects all three scene nodes.
			Assert.AreEqual(3, Scene.Current.SelectedNodes.Count());

			Scene.Current.Select(new[] { Scene.Current.FindNode("Omni001") }, true);
			// A scene selection made outside the control is reflected in the control's selected
			// rows.
			CollectionAssert.AreEqual(new[] { "Omni001" }, control.GetSelectedNodes(false, false, false).Select(n =>
				(string)control.DataFacade.GetItemProperties()["Name"].GetValue(n)).ToArray());

			TraversalNode table = Enumerable.Range(0, control.DataFacade.Count).Select(i => control.DataFacade[i])
				.First(n => (string)control.DataFacade.GetItemProperties()["Name"].GetValue(n) == "Table");
			// Writing the Hidden check column changes the scene node itself.
			control.DataFacade.GetItemProperties()["Hidden"].SetValue(table, true);
			Assert.IsTrue(Scene.Current.FindNode("Table").Hidden);
		}

		[Test]
		public void SetExplorerLocationRefusesAPointOnNoScreenAndAnUnknownName()
		{
			SceneExplorerInstance instance = Show("Explorer B");
			Point before = instance.InstanceDialog.Location;
			// A point that lies on no screen is refused, and the dialog does not move.
			Assert.IsFalse(SetLocation("Explorer B", -100000, -100000));
			Assert.AreEqual(before, instance.InstanceDialog.Location);
			// A name with no explorer behind it is refused.
			Assert.IsFalse(SetLocation("No Such Explorer", 10, 10));
			Assert.IsTrue(SetLocation("Explorer B", 20, 30));
			Assert.AreEqual(new Point(20, 30), instance.InstanceDialog.Location);
		}

		[Test]
		public void AHiddenExplorerTakesANewLocationIntoItsSavedState()
		{
			SceneExplorerInstance instance = Show("Explorer C");
			Module1.CloseInstanceDialog(Module1.tv(), instance);
			// A closed explorer still accepts a location, and it is stored in its saved form state
			// instead of on a dialog.
			Assert.IsTrue(SetLocation("Explorer C", 40, 50));
			Assert.AreEqual(new Point(40, 50), instance.SceneExplorerState.TopLevelControlState.FormLocation);

			// The returned instance is ignored, and the original instance is checked, so showing
			// the same name again must reuse it and apply the stored location.
			Show("Explorer C");
			Assert.AreEqual(new Point(40, 50), instance.InstanceDialog.Location);
		}

		[Test]
		public void ApplyModalPolicyOverridesOnlyTheFlagsItIsTold()
		{
			// Only DefaultShowHiddenValue is set on the policy. ShowFrozen staying true shows that
			// flags left unset are not forced onto the state.
			ModalSceneExplorerInstance policy = new ModalSceneExplorerInstance(null);
			SceneExplorerCustomizationState state = new SceneExplorerCustomizationState { ShowFrozen = true, ShowHidden = true };
			policy.DefaultShowHiddenValue = false;
			Module1.ApplyModalPolicy(Module1.tv(), state, policy);
			Assert.IsTrue(state.ShowFrozen);
			Assert.IsFalse(state.ShowHidden);
		}
	}
}
