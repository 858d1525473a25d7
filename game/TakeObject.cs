/*
 * Lets a scene object be picked up: it either adds its name to the inventory or advances quest
 * progress, then removes itself.
 */
using UnityEngine;

public class TakeObject : MonoBehaviour {
    public enum Type { ToInv, ForQuest }
    private InventoryManager inv;
    private QuestManager qm;

    public Type type;
    public string nameThis;

    private void Start() {
        // Both managers are looked up by object name once here, so TakeThis depends on Start
        // having run.
        inv = GameObject.Find( "InventoryMaster" ).GetComponent<InventoryManager>();
        qm = GameObject.Find( "QuestMaster" ).GetComponent<QuestManager>();
    }

    public void TakeThis() {
        if (type == Type.ToInv) {
            inv.addItem( nameThis );
        } else if (type == Type.ForQuest) {
            qm.addProgress();
        }

        // Reached whichever branch ran, so the object is always removed after being taken.
        Destroy( gameObject );
    }
}
