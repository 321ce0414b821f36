// Stand-in for the host's scene: the display flags of a node that the Scene Explorer's check columns show and set
// (renderable, display as box), beside Hidden and Frozen in Scene.cs.
namespace HostScene
{
	public partial class SceneNode
	{
		private bool mRenderable = true, mDisplayAsBox;

		public bool Renderable { get { return mRenderable; } set { mRenderable = value; Changed(); } }

		public bool DisplayAsBox { get { return mDisplayAsBox; } set { mDisplayAsBox = value; Changed(); } }
	}
}
