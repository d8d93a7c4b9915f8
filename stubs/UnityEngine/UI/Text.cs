// A stand-in for Unity's engine, not the engine: the UI text, kept as state.
namespace UnityEngine.UI
{
	public class Text : Component { public string text = ""; }
}
