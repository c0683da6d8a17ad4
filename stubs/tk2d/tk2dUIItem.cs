// Stand-in for 2D Toolkit's tk2dUIItem: no engine or touch screen here. Click() stands in for a
// touch: it sends clickMessage, with this item, to sendMessageTarget.
using UnityEngine;

public class tk2dUIItem : MonoBehaviour
{
	public GameObject sendMessageTarget;

	public string clickMessage;

	public virtual void Click()
	{
		if (this && enabled && gameObject.activeInHierarchy && sendMessageTarget)
		{
			sendMessageTarget.SendMessage(clickMessage, this);
		}
	}
}
