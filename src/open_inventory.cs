/*
 * Activates the assigned inventory UI object when its handler is called.
 */
using UnityEngine;

public class open_inventory : MonoBehaviour
{
    public GameObject inventory_ui;

    public void OpenInventory()
    {
        inventory_ui.SetActive(true);
    }
}
