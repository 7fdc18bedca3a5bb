/*
 * Return handlers for the menu scene: two destroy a singleton's game object before loading MainUI,
 * and BaMainUI loads MainUI or MainUI2 depending on GlobalValue.UITypeAppear.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class Back : MonoBehaviour {

    public Service service;

    public void  BackToMainUI(){
        Destroy(AAManager.instance.gameObject);
        SceneManager.LoadScene("MainUI");
		}
    public void BackMainUI() {
        Destroy(JYGameBGM.instance.gameObject);
        SceneManager.LoadScene("MainUI");
    }
    public void BaMainUI()
    {
        service.CallUIType();
        // If the UI type is neither 1 nor 2, no scene loads.
        if (GlobalValue.UITypeAppear == 1)
        {
            SceneManager.LoadScene("MainUI");
        }
        else if(GlobalValue.UITypeAppear == 2)
        {
            SceneManager.LoadScene("MainUI2");
        }

    }

}
