/*
 * Keeps a player name in PlayerPrefs: Start restores it and hides the entry panel once a name has
 * been saved, Update copies it into a text label every frame, and ApplyName stores the typed name.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerName : MonoBehaviour
{
    public InputField inputF;
    public string SavedName;
    public string NameSetFlag;
    public GameObject Panel;
    public Text textname;
    
    void Start()
    {
        if (PlayerPrefs.HasKey("N"))
        { 
            SavedName = PlayerPrefs.GetString("N");
        }
        if (PlayerPrefs.HasKey("T"))
        { 
            NameSetFlag = PlayerPrefs.GetString("T");
            // The presence of key T alone hides the panel, whatever value is stored under it.
            Panel.SetActive(false);
        }
    }

    private void Update()
    {
        textname.text = SavedName ?? "";
    }

    public void ApplyName ()
    {
        Panel.SetActive(false);
        // Reads the text component's displayed text rather than the InputField's own text
        // property.
        SavedName = inputF.textComponent.text;
        PlayerPrefs.SetString("N", SavedName);
        PlayerPrefs.Save();
        NameSetFlag = "1";
        PlayerPrefs.SetString("T", NameSetFlag);
        PlayerPrefs.Save();
    }
}
