using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class GeneralGUI : MonoBehaviour
{
	/// <summary>
	/// Opens a modal made from prefabs.modalPrefab. All of it shows before the first yield, since
	/// the round that starts this is destroyed right after.
	/// </summary>
	public virtual IEnumerator ShowMessage(string title, string message, bool showButton)
	{
		Transform modal = ((GameObject)UnityEngine.Object.Instantiate(((GameManager)GetComponent(typeof(GameManager))).prefabs.modalPrefab, Vector3.zero, Quaternion.identity)).transform;
		((tk2dTextMesh)modal.Find("Title").GetComponent(typeof(tk2dTextMesh))).text = title;
		((tk2dTextMesh)modal.Find("Message").GetComponent(typeof(tk2dTextMesh))).text = message;
		modal.Find("Button").gameObject.SetActive(showButton);
		yield return null;
	}
}
