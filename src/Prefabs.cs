/*
 * Holds references to prefab and particle GameObjects in one plain serializable class, so Unity
 * can store and assign them together when it is a field of a serialized object.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Prefabs
{
	public GameObject reelPrefab;
	public GameObject slotSpritePrefab;

	public GameObject bigWinPrefab;
	public GameObject bonusWinPrefab;
	public GameObject scatterWinPrefab;
	public GameObject fiveOfAKindPrefab;
	public GameObject levelUpPrefab;

	public GameObject slotPanelLinePrefab;
	public GameObject modalPrefab;

	public GameObject freeSpinsParticle;
	public GameObject levelXPPin;
	public GameObject levelXPPinParticle;
}
