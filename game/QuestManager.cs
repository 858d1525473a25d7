/*
 * Runs one quest at a time: startQuest copies a quest's item name and target count and shows its
 * hidden objects, addProgress counts items, and OnGUI shows the count unless the mosaic is open.
 */
using UnityEngine;
using System.Collections.Generic;

public class QuestManager : MonoBehaviour
{
	public List <Quest> quests;
	string[] namesQuests;
	bool isInQuest = false;
	
	public GUISkin guiskin;
	
	string nameItem;
	int maxCount;
	int currCount;
	int currQuest;
	// Use this for initialization
	void Start ()
	{
		namesQuests = new string[quests.Count];
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public void startQuest(int questId)
	{
		// Calls while another quest runs, or for a finished quest, do nothing.
		if(!isInQuest && !quests[questId].isCompleted)
		{
			nameItem = quests[questId].nameItem;
			maxCount = quests[questId].maxCount;
			currCount = 0;
			currQuest = questId;
			for(int i = 0; i < quests[currQuest].hidenObjects.Count; i++)
			{
				quests[currQuest].hidenObjects[i].SetActive(true);
			}
			isInQuest = true;
		}
		
	}
	
	public void addProgress()
	{
		if(isInQuest)
		{
			currCount ++;
			// For maxCount 3 the third call completes the quest, and later calls are ignored
			// because isInQuest is false. A maxCount of 0 or less is never reached.
			if(currCount == quests[currQuest].maxCount)
			{
				quests[currQuest].isCompleted = true;
				isInQuest = false;
			}
		}
	}
	
	public bool isQuestCompleted(int questId)
	{
		return quests[questId].isCompleted;
	}
	
	void endQuest()
	{
		quests[currQuest].isCompleted = true;
		isInQuest = false;
	}
	
	public void OnGUI ()
	{
	
		GUI.skin = guiskin;
		
		if(isInQuest && !GlobalVars.playVideo)
		{
			GUI.Label(new Rect(20, 20, 300, 100), nameItem + ": " + currCount.ToString() + "/" + maxCount.ToString());
		}
	}
}
