/*
 * Inspector data for one quest that QuestManager reads and marks completed.
 */
using UnityEngine;
using System.Collections.Generic;

public class Quest : MonoBehaviour
{
	public string nameItem;
	public int maxCount;
	public bool isCompleted;
	public List <GameObject> hidenObjects = new List <GameObject>();
}
