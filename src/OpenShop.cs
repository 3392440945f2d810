/*
 * Loads the Shop scene additively unless a ShopCanvas object already exists, so it is not loaded
 * twice.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OpenShop : MonoBehaviour
{
    public void OpenShopScene()
    {
        if(GameObject.Find("ShopCanvas") == null)
        {
            SceneManager.LoadScene("Shop", LoadSceneMode.Additive);
        }
    }
}
