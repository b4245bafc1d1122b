/*
 * Drives a five-slot car picker. The left and right buttons step index between 0 and 4, show the
 * matching entry of cars, and show a lock overlay when the slot's persisted key is not 1. Slot 0
 * is always selectable, and slots 1 to 4 unlock through "LEVEL2", "free_car_clear", "LEVEL4" and
 * "LEVEL7". Stepping onto an unlocked slot copies index into the static counter and enables
 * select_btn. carselected then stores counter under "Car" and loads "MainMenu".
 */
using UnityEngine;
using UnityEngine.UI;

public class garageGUI : MonoBehaviour
{

    public Button select_btn;

    /// <summary>
    /// cars needs at least five entries. carLocked and carLocked_Image need at least four, and the
    /// lock branches use entry i - 1 for slot i, for example carLocked[2] for slot 3.
    /// </summary>
    public GameObject[] cars,carLocked, carLocked_Image;

	public GameObject garage;

    /// <summary>
    /// Static, so it is shared by every instance. Start resets it to 0, and only unlocked slots
    /// overwrite it, so a locked slot leaves the previous value while select_btn is disabled.
    /// </summary>
    public static int counter;

    int index;

    /// <summary>
    /// index is always 0 here, so only the first branch runs. select_btn stays disabled until
    /// Garage_Open or a step enables it.
    /// </summary>
    void Start()
    {
        index = 0;

        if (index == 0)
        {
            counter = 0;
            select_btn.GetComponent<Button>().interactable = false;
        }
        else
        {
            select_btn.GetComponent<Button>().interactable = false;
        }

    }

    void Update()
    {
       
    }


    /// <summary>
    /// Steps one slot left, staying at 0 at the edge. Example: from slot 2 with "LEVEL2" not 1,
    /// index becomes 1, cars[2] hides and cars[1] shows. All overlays clear, then carLocked[0]
    /// shows, and select_btn is disabled.
    /// </summary>
    public void onleft()
    {

        if (index >= 0)
        {
            if(index == 0)
            {
                index = 0;
            }
            else
            {
                index--;
            }
            // Hides the slot to the right of the new one. At the left edge that is cars[1], while
            // cars[0] stays shown.
            cars[index + 1].SetActive(false);
            cars[index].SetActive(true);


            if (PlayerPrefs.GetInt("LEVEL2") != 1 && index == 1)
            {
                for (int i = 0; i < carLocked.Length; i++)
                {
                    carLocked[i].SetActive(false);
                    carLocked_Image[i].SetActive(false);
                }
                carLocked[0].SetActive(true);
                carLocked_Image[0].SetActive(true);
            }

            else if (PlayerPrefs.GetInt("free_car_clear") != 1 && index == 2)
            {
                for (int i = 0; i < carLocked.Length; i++)
                {
                    carLocked[i].SetActive(false);
                    carLocked_Image[i].SetActive(false);
                }
                carLocked[1].SetActive(true);
                carLocked_Image[1].SetActive(true);
            }
            else if (PlayerPrefs.GetInt("LEVEL4") != 1 && index == 3)
            {
                for (int i = 0; i < carLocked.Length; i++)
                {
                    carLocked[i].SetActive(false);
                    carLocked_Image[i].SetActive(false);
                }
                carLocked[2].SetActive(true);
                carLocked_Image[2].SetActive(true);
            }

            else
            {
                for (int i = 0; i < carLocked.Length; i++)
                {
                    carLocked[i].SetActive(false);
                    carLocked_Image[i].SetActive(false);
                }
            }


            if (PlayerPrefs.GetInt("LEVEL2") == 1 && index == 1)
            {
                counter = index;
                select_btn.GetComponent<Button>().interactable = true;
                carLocked[index].SetActive(false);
            }
            else if (PlayerPrefs.GetInt("free_car_clear") == 1 && index == 2)
            {
                counter = index;
                select_btn.GetComponent<Button>().interactable = true;
                carLocked[index].SetActive(false);
            }
            else if (PlayerPrefs.GetInt("LEVEL4") == 1 && index == 3)
            {
                counter = index;
                select_btn.GetComponent<Button>().interactable = true;
                carLocked[index].SetActive(false);
            }
            else if (PlayerPrefs.GetInt("LEVEL7") == 1 && index == 4)
            {
                counter = index;
                select_btn.GetComponent<Button>().interactable = true;
                carLocked[index].SetActive(false);
            }
            else
            {
                select_btn.GetComponent<Button>().interactable = false;
            }
        }

        // Slot 0 needs no unlock key. It always ends with counter 0 and the button enabled,
        // overriding the disabling else above.
        if (index == 0)
        {
            counter = index;
            select_btn.GetComponent<Button>().interactable = true;
        }

    }


    /// <summary>
    /// Steps one slot right, up to 4. Example: from slot 1 with "free_car_clear" not 1, index
    /// becomes 2, and carLocked[0] and its image hide. carLocked[1] and its image then show, and
    /// select_btn is disabled.
    /// </summary>
    public void onRight()
    {

        if (index < 5)
        {
            // At the right edge index stays 4, this only keeps cars[4] shown, and the block below
            // is skipped.
            if (index == 4)
            {
                cars[index].SetActive(true);
            }

            if (index < 4)
            { 
                index++;
                cars[index - 1].SetActive(false);
                cars[index].SetActive(true);

                // Each locked branch switches off only the overlay and image of the car to the left,
                // which is enough when stepping one car at a time.
                if (PlayerPrefs.GetInt("LEVEL2") != 1 && index == 1)
                {
                    carLocked[0].SetActive(true);
                    carLocked_Image[0].SetActive(true);
                }
                else if (PlayerPrefs.GetInt("free_car_clear") != 1 && index == 2)
                {
                    carLocked[0].SetActive(false);
                    carLocked_Image[0].SetActive(false);
                    carLocked[1].SetActive(true);
                    carLocked_Image[1].SetActive(true);
                }
                else if (PlayerPrefs.GetInt("LEVEL4") != 1 && index == 3)
                {
                    carLocked[1].SetActive(false);
                    carLocked_Image[1].SetActive(false);
                    carLocked[2].SetActive(true);
                    carLocked_Image[2].SetActive(true);
                }

                else
                {
                    for (int i = 0; i < carLocked.Length; i++)
                    {
                        carLocked[i].SetActive(false);
                        carLocked_Image[i].SetActive(false);
                    }
                }

                if (PlayerPrefs.GetInt("LEVEL2") == 1 && index == 1)
                {
                    counter = index;
                    select_btn.GetComponent<Button>().interactable = true;
                    carLocked[0].SetActive(false);

                }
                else if (PlayerPrefs.GetInt("free_car_clear") == 1 && index == 2)
                {
                    counter = index;
                    select_btn.GetComponent<Button>().interactable = true;
                    carLocked[1].SetActive(false);
                }
                else if (PlayerPrefs.GetInt("LEVEL4") == 1 && index == 3)
                {
                    counter = index;
                    select_btn.GetComponent<Button>().interactable = true;
                    carLocked[2].SetActive(false);
                }
                else if (PlayerPrefs.GetInt("LEVEL7") == 1 && index == 4)
                {
                    counter = index;
                    select_btn.GetComponent<Button>().interactable = true;
                    carLocked[3].SetActive(false);
                }
                else
                {
                    select_btn.GetComponent<Button>().interactable = false;
                }


            }

            // Runs both on the step that reaches slot 4 and on later presses at slot 4. It leaves
            // select_btn as the code above set it.
            if (PlayerPrefs.GetInt("LEVEL7") != 1 && index == 4)
            {
                carLocked[2].SetActive(false);
                carLocked[3].SetActive(true);
                carLocked_Image[3].SetActive(true);
            }

        }
    }


    /// <summary>
    /// counter values 1 to 4 are stored under "Car" as they are. Any other value, including 0 for
    /// slot 0, stores 0, and each branch loads "MainMenu".
    /// </summary>
    public void carselected()
    {
        if (counter == 1)
        {
            PlayerPrefs.SetInt("Car", 1);
            Application.LoadLevel("MainMenu");
        }  
        else if (counter == 2)
        {
            PlayerPrefs.SetInt("Car", 2);
            Application.LoadLevel("MainMenu");
        }   
        else if (counter == 3)
        {
            PlayerPrefs.SetInt("Car", 3);
            Application.LoadLevel("MainMenu");
        }
        else if (counter == 4)
        {
            PlayerPrefs.SetInt("Car", 4);
            Application.LoadLevel("MainMenu");
        }
        else
        {
            PlayerPrefs.SetInt("Car", 0);
            Application.LoadLevel("MainMenu");
        }
        print(PlayerPrefs.GetInt("Car"));
    }

    public void mainMenubtn()
    {
        Application.LoadLevel("MainMenu");
    }

    /// <summary>
    /// Shows the garage with car 0 and select enabled, without changing index or counter.
    /// </summary>
    public void Garage_Open()
    {
        cars[0].SetActive(true);
        select_btn.GetComponent<Button>().interactable = true;
		garage.gameObject.SetActive (true);
        // Hides only the lock images, not the carLocked overlays. The two AdsManager calls run
        // once per carLocked entry, and carLocked_Image must be at least as long as carLocked.
        for (int i = 0; i < carLocked.Length; i++)
        {
            carLocked_Image[i].SetActive(false);
			AdsManager.Instance.DestroyNativeSmallBottomLeft ();
			AdsManager.Instance.DestroyNativeSmallBottomRight ();
        }
    }
}
