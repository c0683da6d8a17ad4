// Stand-in for 2D Toolkit's tk2dTextMesh: no renderer here, so a label is only its text.
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour
{
	public string text;
}
