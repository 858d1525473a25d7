/*
 * Runs every Action component on this object when all its Condition components pass, or every
 * Action2 component when any of them fails; with no conditions the actions always run.
 */
using UnityEngine;

public class TouchObject : MonoBehaviour
{
	Condition[] cond;
	Action[] actions;
	Action2[] actionsAbort;
	bool needAnything = false;
	// Use this for initialization
	void Start()
	{
		// These are collected once here, so StartAction relies on Start having run and will not
		// see components added later.
		cond = GetComponents<Condition>();
		actions = GetComponents<Action>();
		actionsAbort = GetComponents<Action2>();
		if(cond.Length > 0)
		{
			needAnything = true;
		}
	}
	
	public void StartAction()
	{
		if(needAnything)
		{
			int counter = 0;
			for(int i = 0; i < cond.Length; i++)
			{
				if(cond[i].check())
				{
					counter ++;
				}
			}
			
			if(counter == cond.Length)
			{
				Action();
			}
			else
			{
				Abort();
			}
		}
		else
		{
			Action();
		}
	}
	
	void Action()
	{
		for(int i = 0; i < actions.Length; i++)
		{
			actions[i].StartAction();
		}
	}
	
	void Abort()
	{
		if(actionsAbort.Length != 0)
		{
			for(int i = 0; i < actionsAbort.Length; i++)
			{
				actionsAbort[i].StartAction();
			}
		}
	}
}
