// Stand-in for 2D Toolkit's tk2dBaseSprite: no renderer here, so a sprite is only its name.
using UnityEngine;

public class tk2dBaseSprite : MonoBehaviour
{
	public string spriteName;

	public virtual void SetSprite(string name)
	{
		spriteName = name;
	}
}
