// Stand-in for TextMesh Pro: a text the game's scripts set and colour. Nothing is drawn.
using UnityEngine;

namespace TMPro
{
	public class TextMeshPro : MonoBehaviour
	{
		public string text;
		public Color faceColor = Color.white;
		public Material fontMaterial = new Material();
	}
}
