namespace jalriNor.Unity.Scenes
{
	/// <summary>
	/// Marks a class as the parameters handed to a scene, stored by scene name in the scene manager.
	/// </summary>
	public interface ISceneParam
	{
	}
}
