/*
 * Shows a paged set of level buttons, ten per page over pages 1 to 10, and seeds per-level
 * PlayerPrefs entries on first run. Awake sets the page state, seeds the prefs, then builds page
 * 1. The Next and Previous handlers step the page, clear the old children and rebuild.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour
{
    public GameObject levelItem;

    public Transform parentTransform;

    private int nCurrentIndex;

    private int nMaxIndex;

    /// <summary>
    /// Order matters: Init must set nMaxIndex before InitPrefs uses it, and nCurrentIndex before
    /// level numbers are computed.
    /// </summary>
    private void Awake()
    {
        Init();
        InitPrefs();
        GenerateLevelItem();
    }

    private void Start()
    {
        
    }

    private void Update()
    {
        
    }

    private void Init()
    {
        nCurrentIndex = 1;
        nMaxIndex = 10;
    }

    private void InitPrefs()
    {
        // GetInt returns 0 for a missing key, so this block runs only until bFirst has been
        // written once.
        if (PlayerPrefs.GetInt("bFirst") == 0)
        {
            PlayerPrefs.SetInt("bFirst", 1);
            // Level 1 is stored as 0 (open) and levels 2 to 100 as -1 (locked); the loop bound is
            // nMaxIndex * 10 + 1 = 101.
            PlayerPrefs.SetInt("1", 0);
     
            for (int i = 2; i < nMaxIndex * 10 + 1; i++)
            {
                PlayerPrefs.SetInt(i.ToString(), -1);
            }
        }
    }

    public void NextBtn()
    {
        nCurrentIndex = nCurrentIndex + 1;

        // Past the last page the index is clamped back and nothing is rebuilt, so the current
        // items stay.
        if (nCurrentIndex > nMaxIndex)
        {
            nCurrentIndex = nMaxIndex;
            return;
        }
        
        RemoveLevelItem();
        GenerateLevelItem();
    }

    public void PreviousBtn()
    {
        nCurrentIndex = nCurrentIndex - 1;

        if (nCurrentIndex < 1)
        {
            nCurrentIndex = 1;    
            return;
        }

        RemoveLevelItem();
        GenerateLevelItem();
    }

    private void GenerateLevelItem()
    {
        for (int i = 0; i < 10; i++)
        {
            // For page 3, slot 0 gives 0 + 20 + 1 = 21 and slot 9 gives 30.
            string stLevel = (i + (nCurrentIndex - 1) * 10 + 1).ToString();
            GameObject levelItemPrefab = Instantiate(levelItem);

            levelItemPrefab.name = stLevel;
            levelItemPrefab.transform.SetParent(parentTransform);
            levelItemPrefab.transform.localScale = Vector3.one;
            levelItemPrefab.GetComponent<LevelItem>().Level = stLevel;
        }
    }

    private void RemoveLevelItem()
    {
        // Destroy takes effect at frame end, so childCount and indices stay stable and every old
        // child is removed.
        for (int i = 0; i < parentTransform.childCount; i++)
        {
            GameObject levelItemPrefab = parentTransform.GetChild(i).gameObject;
            Destroy(levelItemPrefab);
        }
    }
}
