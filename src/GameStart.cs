/*
 * Waits nine seconds after the scene starts, then loads the scene named Main.
 */
using UnityEngine;
using UnityEngine.UI;
public class GameStart : MonoBehaviour
{
    void Start()
    {       
        Invoke("LoadMenu",9.0f);
    }
    void LoadMenu()
    {
        Application.LoadLevel("Main");
    }
    void Update()
    {
        
    }
}
