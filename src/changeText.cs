/*
 * Each time it is enabled, shows exactly one of four texts at random, and once started waits three
 * seconds before loading the menu scene chosen by GlobalValue.UITypeAppear.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class changeText : MonoBehaviour {

    public Text a;
    public Text b;
    public Text c;
    public Text d;
    void OnEnable()
    {
        // Random.Range(0, 60) returns 0 to 59, and each band of 15 shows one text: 0–14 d, 15–29
        // c, 30–44 a, 45–59 b, so 37 shows a.
        int num = Random.Range(0,60);
        if (num >= 30 && num < 45)
        {
            a.gameObject.SetActive(true);
            b.gameObject.SetActive(false);
            c.gameObject.SetActive(false);
            d.gameObject.SetActive(false);
        }
        if (num >= 45 && num < 60)
        {
            a.gameObject.SetActive(false);
            b.gameObject.SetActive(true);
            c.gameObject.SetActive(false);
            d.gameObject.SetActive(false);
        }
        if(num >= 0 && num < 15)
        {
            a.gameObject.SetActive(false);
            b.gameObject.SetActive(false);
            c.gameObject.SetActive(false);
            d.gameObject.SetActive(true);
        }
        if (num >= 15 && num < 30)
        {
            a.gameObject.SetActive(false);
            b.gameObject.SetActive(false);
            c.gameObject.SetActive(true);
            d.gameObject.SetActive(false);
        }
    }
        private void Start()
        {
             // Start runs only once, so enabling the object again does not restart the delay.
             StartCoroutine(changescene());
        }

            IEnumerator changescene()
        {
        yield return new WaitForSeconds(3f);
        // If the UI type is neither 1 nor 2, this scene stays loaded.
        if (GlobalValue.UITypeAppear == 2)
            SceneManager.LoadScene("MainUI2");
        else if (GlobalValue.UITypeAppear == 1)
        {
            SceneManager.LoadScene("MainUI");
        }
            
        }
    


}
