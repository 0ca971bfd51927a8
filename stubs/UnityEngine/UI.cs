// Stands in for the Unity engine's UI text: what it says and its colour, which the host prints.
namespace UnityEngine.UI;

public class Text : MonoBehaviour {
	public string text;
	public Color color;
}
