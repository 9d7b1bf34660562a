namespace TeltaZo
{
	/// <summary>
	/// An angle of the drawing library; only its name so far, which the holder Toolbar.activeManager
	/// in 16.ToolbarCollection.cs is typed with. The drawing panel's issue gives it its members.
	/// </summary>
	public partial class Angle
	{
	}
}
