// Stand-in for the Unity engine's UI namespace, so that a script's using of it compiles.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
	}
}
