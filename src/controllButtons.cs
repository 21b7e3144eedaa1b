/*
 * Level-select buttons are all hidden in Awake, then Start shows each button whose GameObject name
 * appears in GameManager's levelsUnlocked list, so the GameManager must already exist.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class controllButtons : MonoBehaviour
{
    // Start is called before the first frame update
    public List<Button> buttons;

    private void Awake()
    {
        foreach (Button button in buttons)
        {
            button.gameObject.SetActive(false);
        }
    }
    void Start()
    {
        foreach (Button button in buttons)
        {
            if (GameManager.INSTANCE.levelsUnlocked.Contains(button.name))
            {
                button.gameObject.SetActive(true);
            }
        }
    }
}
