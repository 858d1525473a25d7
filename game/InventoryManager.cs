using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Keeps the names of the things taken into the inventory.
/// </summary>
public class InventoryManager : MonoBehaviour
{
	public List <string> items = new List <string>();

	public void addItem(string nameItem)
	{
		items.Add(nameItem);
		Debug.Log("Taken " + nameItem);
	}
}
