/*
 * Runs the plane store and the player's two currencies, cash and life. Both are kept in
 * PlayerPrefs under "p_Cash" and "health_Index" and mirrored into UI labels. Awake loads ownership
 * flags and seeds defaults; Start restores the bonus timer, grants any time-based life bonus and
 * draws the first plane page; Update keeps the cash labels in step with PlayerPrefs every frame.
 * The static plane_number is the shared cursor: the click, next and previous handlers move it, and
 * plane_selection redraws the model, price panel and stat sliders from it. Purchases go through
 * Billing.purchase with a reward callback, and rewarded ads start a text animation that
 * Stop_all_Coroutines cancels.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Store_Manager : MonoBehaviour {

    /// <summary>
    /// Two separate status labels: the first is animated by loading_video for the coin dialog, the
    /// second by loading__video for the life dialog; either may be left unassigned because the show
    /// methods test for it before writing.
    /// </summary>
    public Text loading_video_text, loading_video__text;

    //cash Variables
    public static int CoinBundle1_amount = 30000;
    public static int CoinBundle2_amount = 80000;
    public static int CoinBundle3_amount = 200000;

    /// <summary>
    /// Life added by the two in-app life rewards through Update_Life.
    /// </summary>
    public static int healthBundle1_amount = 40000;
    public static int healthBundle2_amount = 100000;

    public static int fuel_amount = 11;

    //plane Variables

    public GameObject[] players;
    /// <summary>
    /// Index of the plane on display, shared as static. It must stay within 0..6, since
    /// owned_Plane, prices_Val and every switch table only cover those values, and Awake resets it
    /// to 0 on each load.
    /// </summary>
    public static int plane_number = 0;
    /// <summary>
    /// Ownership flags loaded from "plane_1" to "plane_6"; slot 0 is never loaded because
    /// plane_prices treats plane 0 as owned without looking at it.
    /// </summary>
    private int[] owned_Plane = new int[7];

    //prefab Refrences
    public GameObject[] Accessories_slider;
    public GameObject[] Accessories_percent;

    /// <summary>
    /// Level-screen copies of the four stat labels, filled by plane_acessaries_level with the same
    /// numbers as the store sliders.
    /// </summary>
    public GameObject[] level_Accessories_percent;

    public GameObject level;

    public GameObject ad_life_dialogue, store_dialogue, select_to_level;

    [Header("price Variables")]
    public Text plane_Price;
    /// <summary>
    /// Price per plane number, indexed 0..6; buy_plane compares cash against it and plane_prices
    /// prints it.
    /// </summary>
    public int[] prices_Val;
    public GameObject owned, price_container;

    /// <summary>
    /// Three cash labels, all written with the same value by Start and Update.
    /// </summary>
    public Text[] cash_Menu;

    /// <summary>
    /// In-memory copy of "p_Cash". Update reloads it from PlayerPrefs every frame, so a change made
    /// here lasts only if it is also written to PlayerPrefs before the next frame.
    /// </summary>
    private int cash;
    /// <summary>
    /// Serves as the first-run seed for "health_Index" before Awake replaces it with the stored
    /// value.
    /// </summary>
    private int health_val = 30000;
    public GameObject alert_cash, cash_not_enough;

    //put the score text object in Inspector
    public Text life_cash_menu, life_cash_Store, life_cash_Levels;
    public GameObject inapp_cash_dialogue;

    /// <summary>
    /// Set in Awake; if several instances wake, the last one wins.
    /// </summary>
    public static Store_Manager instance;
    public GameObject next, previous;

    /// <summary>
    /// Shared timestamps for the life bonus; lastTime marks the last grant and is persisted as a
    /// string under "lastTime".
    /// </summary>
    private static DateTime thisTime, lastTime;
    private static TimeSpan diffTime;

    /// <summary>
    /// Inspector switch: when on during Awake it marks planes 1 to 4 as owned in PlayerPrefs;
    /// planes 5 and 6 are not touched.
    /// </summary>
    public bool buy_All_plane = false;
    /// <summary>
    /// Set true before a coin ad and false before a life ad, cleared by Update_Cash; public static,
    /// so it is readable outside this class.
    /// </summary>
    public static bool coin_reward = false;

    /// <summary>
    /// Each array holds two alternatives: element 0 is shown when "AdStatus" is "true", element 1
    /// otherwise.
    /// </summary>
    public GameObject[] purchase_c_bundle2, purchase_c_bundle3;

    void Awake()
    {
        instance = this;
        plane_number = 0;

        // Ownership writes come before the reads below, so the forced flags land in owned_Plane on
        // this same load.
        if (buy_All_plane)
        {
            PlayerPrefs.SetInt("plane_1", 1);
            PlayerPrefs.SetInt("plane_2", 1);
            PlayerPrefs.SetInt("plane_3", 1);
            PlayerPrefs.SetInt("plane_4", 1);
        }

        owned_Plane[1] = PlayerPrefs.GetInt("plane_1");
        owned_Plane[2] = PlayerPrefs.GetInt("plane_2");
        owned_Plane[3] = PlayerPrefs.GetInt("plane_3");
        owned_Plane[4] = PlayerPrefs.GetInt("plane_4");
        owned_Plane[5] = PlayerPrefs.GetInt("plane_5");
        owned_Plane[6] = PlayerPrefs.GetInt("plane_6");

        // Seeding "health_Index" with the 30000 default before reading it back means a first run
        // ends with health_val 30000 and cash 50000.
        if (!PlayerPrefs.HasKey("health_Index"))
            PlayerPrefs.SetInt("health_Index", health_val);

        if (!PlayerPrefs.HasKey("p_Cash"))
            PlayerPrefs.SetInt("p_Cash", 50000);

        // Always true by this point because of the seeding above; it replaces the default with the
        // saved value.
        if (PlayerPrefs.HasKey("health_Index"))
            health_val = PlayerPrefs.GetInt("health_Index");

        // Only on the very first run does the timer start at now; on later runs Start restores
        // lastTime from the stored string instead.
        if (!PlayerPrefs.HasKey("lastTime"))
        {
            thisTime = System.DateTime.Now;
            PlayerPrefs.SetString("lastTime", thisTime.ToString());
            lastTime = Convert.ToDateTime(PlayerPrefs.GetString("lastTime"));
        }

        cash = PlayerPrefs.GetInt("p_Cash");
    }

    void showAdmobBanner()
    {
        if (PlayerPrefs.GetString("AdStatus") == "true")
        {
        }
    }

    void hideAdmobBanner()
    {
        AdsManager.Instance.HideBanner();
    }

    /// <summary>
    /// Grants life for whole six-minute blocks since lastTime, at most three. Elapsed hours times
    /// 60 are rounded to minutes, cut down to a multiple of 6 and divided: 20 minutes gives (20 -
    /// 2) / 6 = 3 blocks, 7 minutes gives 1, 5 minutes gives 0.
    /// </summary>
    void caluculate_Time_for_bonus()
    {
        thisTime = System.DateTime.Now;
        diffTime = thisTime - lastTime;

        double totMinutes = diffTime.TotalHours;
        totMinutes = Math.Round(totMinutes * 60);

        double q = (totMinutes - totMinutes % 6) / 6;
        // A zero count leaves lastTime untouched so minutes keep accumulating; a non-zero count
        // resets lastTime to now, which discards the leftover minutes, the 2 in the 20-minute
        // case.
        if (q % 1 == 0 && q != 0)
        {
            lastTime = thisTime;
            PlayerPrefs.SetString("lastTime", lastTime.ToString());
            int c = Convert.ToInt32(q);
            // Caps the reward: 100 minutes gives q = 16, clamped to 3, so Update_Life receives
            // 30000.
            c = Mathf.Clamp(c, 1, 3);
            if (c <= 1)
                c = 1;

            Update_Life(10000 * c);
        }
    }

    /// <summary>
    /// Starts a coin ad. The flag is set first, any running animation is stopped so only one writes
    /// the label, and the dot animation begins before the ad call so the coin dialog shows progress
    /// while it loads.
    /// </summary>
    public void buy_Coins_From_View_add()
    {
        click_sound();
        coin_reward = true;

        Stop_all_Coroutines();
        StartCoroutine(loading_video());
        AdsManager.Instance.showUnityRewarded();
    }

    public void buy_CoinBundle1()
    {
        click_sound();
        // No cash changes here; the lambda handed to Billing.purchase is what credits
        // CoinBundle1_amount through Update_Cash.
        Billing.purchase("coin_bundle1", () => Update_Cash(CoinBundle1_amount));
    }

    public void buy_CoinBundle2()
    {
        click_sound();
        Billing.purchase("coin_bundle2", () => Update_Cash(CoinBundle2_amount));
    }
    public void buy_CoinBundle3()
    {
        click_sound();
        Billing.purchase("coin_bundle3", () => Update_Cash(CoinBundle3_amount));
    }

    /// <summary>
    /// Shared credit path for purchases and coin ads: adds pass_coins, persists "p_Cash" at once so
    /// Update's next reload keeps it, stops the animations, blanks both status labels and closes
    /// the coin dialog.
    /// </summary>
    public void Update_Cash(int pass_coins)
    {
        coin_reward = false;

        cash += pass_coins;
        PlayerPrefs.SetInt("p_Cash", cash);
        // Coroutines are stopped before the labels are blanked; otherwise the next animation step
        // would write its text over the blank.
        Stop_all_Coroutines();
        show_loading_text(" ");
        show_loading__text(" ");
        inapp_cash_dialogue.SetActive(false);
        Stop_all_Coroutines();
        show_loading__text(" ");
    }

    /// <summary>
    /// Adds bar_Number, which may be negative, and persists the sum before the zero check. A
    /// positive result refreshes the three labels and hides the ad-life dialog; zero or below
    /// clamps the field and labels to 0 and opens it. From 5000 adding -8000, the labels show 0
    /// while "health_Index" holds -3000 until the next write.
    /// </summary>
    void Update_Life(int bar_Number)
    {
        health_val += bar_Number;
        PlayerPrefs.SetInt("health_Index", health_val);
        if (health_val > 0)
        {
            life_cash_menu.text = health_val + " ";
            life_cash_Store.text = health_val + " ";
            life_cash_Levels.text = health_val + " ";
            if (ad_life_dialogue.activeInHierarchy)
            {
                ad_life_dialogue.SetActive(false);
            }
        }
        else
        {
            health_val = 0;
            life_cash_menu.text = health_val + " ";
            life_cash_Store.text = health_val + " ";
            life_cash_Levels.text = health_val + " ";
            if (!ad_life_dialogue.activeInHierarchy)
            {
                ad_life_dialogue.SetActive(true);
            }
        }
    }

    /// <summary>
    /// As with the coin bundles, the life is granted by the method passed as the callback, not
    /// here.
    /// </summary>
    public void buy_life_bundle1_inapp()
    {
        click_sound();
        Billing.purchase("life_bundle1", reward_life_bundle1_inapp);
    }

    public void buy_life_bundle2_inapp()
    {
        click_sound();
        Billing.purchase("life_bundle2", reward_life_bundle2_inapp);
    }

    /// <summary>
    /// Closes the dialog explicitly as well, since Update_Life only hides it when the sum ends
    /// above zero.
    /// </summary>
    public void reward_life_bundle1_inapp()
    {
        Update_Life(healthBundle1_amount);
        ad_life_dialogue.SetActive(false);
        hideAdmobBanner();
    }

    public void reward_life_bundle2_inapp()
    {
        Update_Life(healthBundle2_amount);
        ad_life_dialogue.SetActive(false);
        hideAdmobBanner();
    }

    /// <summary>
    /// Life-ad counterpart of buy_Coins_From_View_add: animates the second label and clears
    /// coin_reward before showing the ad.
    /// </summary>
    public void buy_life_From_View_add()
    {
        click_sound();
        Stop_all_Coroutines();
        StartCoroutine(loading__video());
        coin_reward = false;
        AdsManager.Instance.showUnityRewarded();
    }

    /// <summary>
    /// Reward for a watched life ad. It goes through close_ad_life_dialogue, so it also plays the
    /// click sound and stops every coroutine on this component.
    /// </summary>
    public void reward_life()
    {
        Update_Life(10000);
        close_ad_life_dialogue();
        hideAdmobBanner();
    }

    /// <summary>
    /// The amounts here are literal and separate from healthBundle1_amount and
    /// healthBundle2_amount.
    /// </summary>
    public void reward_life_Bundle1()
    {
        Update_Life(50000);
        close_ad_life_dialogue();
        hideAdmobBanner();
    }

    public void reward_life_Bundle2()
    {
        Update_Life(100000);
        close_ad_life_dialogue();
        hideAdmobBanner();
    }

    /// <summary>
    /// Stops animations before blanking the life label, then hides the dialog and the banner.
    /// </summary>
    public void close_ad_life_dialogue()
    {
        click_sound();

        Stop_all_Coroutines();
        show_loading__text(" ");
        ad_life_dialogue.SetActive(false);
        hideAdmobBanner();
    }

    public void Show_ad_life_dialogue()
    {
        click_sound();
        ad_life_dialogue.SetActive(true);
    }

    /// <summary>
    /// Switches from the store to the level screen: fills the level stat labels for the current
    /// plane, then broadcasts a "levelN_Button" message under the "Main_Menu" object. Without a
    /// continue flag level 1 is chosen; otherwise current_Level_unlocked 2..6 picks its level, and
    /// 7 or any other value broadcasts nothing.
    /// </summary>
    public void select_level_dialogue()
    {
        store_dialogue.SetActive(false);
        level.SetActive(true);

        instance.active_plane_acessaries();

        // GameObject.Find returns only active objects, so Main_Menu must be active when this runs
        // or the broadcast below has no target.
        GameObject mainmenuObj = GameObject.Find("Main_Menu");

        if (!Game_Manager.isLevel_Continue)
        {
            // DontRequireReceiver lets the broadcast pass silently when no component under
            // Main_Menu has the method.
            mainmenuObj.transform.BroadcastMessage("level1_Button", SendMessageOptions.DontRequireReceiver);
        }
        else
        {
            switch (Game_Manager.current_Level_unlocked)
            {
                case 2:
                    mainmenuObj.transform.BroadcastMessage("level2_Button", SendMessageOptions.DontRequireReceiver);
                    break;
                case 3:
                    mainmenuObj.transform.BroadcastMessage("level3_Button", SendMessageOptions.DontRequireReceiver);
                    break;
                case 4:
                    mainmenuObj.transform.BroadcastMessage("level4_Button", SendMessageOptions.DontRequireReceiver);
                    break;
                case 5:
                    mainmenuObj.transform.BroadcastMessage("level5_Button", SendMessageOptions.DontRequireReceiver);
                    break;
                case 6:
                    mainmenuObj.transform.BroadcastMessage("level6_Button", SendMessageOptions.DontRequireReceiver);
                    break;
                case 7:
                    break;

            }
        }
        AdsManager.Instance.ShowBannerAtTop_left();
        AdsManager.Instance.HideLargeNative();
        AdsManager.Instance.HideNativeMedium_atTop_right();
        click_sound();
    }

    /// <summary>
    /// Runs after Awake, so cash and health_val already hold saved values. It picks the ad or no-ad
    /// variant of two bundle buttons, restores the bonus timer and applies any bonus, then draws
    /// the life labels and the first plane page.
    /// </summary>
    void Start()
    {
        if (PlayerPrefs.GetString("AdStatus") == "true")
        {
            purchase_c_bundle2[0].SetActive(true);
            purchase_c_bundle2[1].SetActive(false);

            purchase_c_bundle3[0].SetActive(true);
            purchase_c_bundle3[1].SetActive(false);
        }
        else
        {
            purchase_c_bundle2[0].SetActive(false);
            purchase_c_bundle2[1].SetActive(true);

            purchase_c_bundle3[0].SetActive(false);
            purchase_c_bundle3[1].SetActive(true);
        }

        // On the first run Awake has just stored the current time, so the bonus check below sees
        // no elapsed minutes.
        if (PlayerPrefs.HasKey("lastTime"))
        {
            lastTime = Convert.ToDateTime(PlayerPrefs.GetString("lastTime"));
        }
        caluculate_Time_for_bonus();

        // The threshold here is 10000, unlike Update_Life's above-zero test, so a player launching
        // with 1 to 9999 life sees the ad-life dialog.
        if (health_val >= 10000)
        {
            life_cash_menu.text = health_val + " ";
            life_cash_Store.text = health_val + " ";
            life_cash_Levels.text = health_val + " ";
            ad_life_dialogue.SetActive(false);
        }
        else
        {
            life_cash_menu.text = health_val + " ";
            life_cash_Store.text = health_val + " ";
            life_cash_Levels.text = health_val + " ";
            ad_life_dialogue.SetActive(true);
        }

        // plane_number is 0 after Awake, so the page opens on plane 0 with previous hidden.
        plane_acessaries(plane_number);
        players[plane_number].SetActive(true);
        previous.SetActive(false);
        plane_prices(plane_number);
        cash_Menu[0].text = cash + " ";
        cash_Menu[1].text = cash + " ";
        cash_Menu[2].text = cash + " ";

        alert_cash.SetActive(false);
    }

    /// <summary>
    /// Polls PlayerPrefs every frame, so cash changed by other scripts through "p_Cash" reaches
    /// these labels and overwrites the local field.
    /// </summary>
    void Update()
    {
        cash = PlayerPrefs.GetInt("p_Cash");
        if (cash_Menu[0].text != cash.ToString() && cash_Menu[1].text != cash.ToString() && cash_Menu[2].text != cash.ToString())
        {
            cash_Menu[0].text = cash + " ";
            cash_Menu[1].text = cash + " ";
            cash_Menu[2].text = cash + " ";
        }
        // Hides the arrow buttons at the two ends of the list; index 6 is fixed, so players needs
        // at least seven entries.
        if (players[0].activeInHierarchy)
        {
            previous.SetActive(false);
        }

        if (players[6].activeInHierarchy)
        {
            next.SetActive(false);
        }
    }

    //Level Update function

    public void active_plane_acessaries()
    {
        // Public entry used by select_level_dialogue to fill the level-screen stat labels for the
        // plane on display.
        plane_acessaries_level(plane_number);
    }

    //Menu screen functions

    public void buy_plane()
    {
        // Spends cash on the displayed plane. Planes 1 to 4 deduct their price, persist cash and
        // the ownership flag, then switch the panel to owned; planes 5 and 6 never deduct and only
        // flash a message; plane 0 does nothing. With 50000 cash and a price of 30000, cash
        // becomes 20000 and "plane_1" becomes 1.
        click_sound();
        switch (plane_number)
        {
            case (0):
                break;
            case (1):
                // Cash is written to PlayerPrefs right away because Update re-reads "p_Cash" each
                // frame and would otherwise restore the old amount.
                if (cash >= prices_Val[1])
                {
                    cash -= prices_Val[1];
                    PlayerPrefs.SetInt("p_Cash", cash);
                    owned_Plane[1] = 1;
                    PlayerPrefs.SetInt("plane_1", owned_Plane[1]);
                    owned.SetActive(true);
                    if (Menu_Manager.isPlay)
                    {
                        select_to_level.SetActive(true);
                    }
                    price_container.SetActive(false);
                }
                else
                {
                    alert_cash.SetActive(true);
                    cash_not_enough.GetComponent<Text>().text = "Not Enough Cash !";
                    // Invoke finds the method by its name string, so renaming disable_Alert would
                    // leave the alert open.
                    Invoke("disable_Alert", 0.5f);
                }
                break;

            case (2):
                if (cash >= prices_Val[2])
                {
                    cash -= prices_Val[2];
                    PlayerPrefs.SetInt("p_Cash", cash);
                    owned_Plane[2] = 1;
                    PlayerPrefs.SetInt("plane_2", owned_Plane[2]);
                    owned.SetActive(true);
                    if (Menu_Manager.isPlay)
                    {
                        select_to_level.SetActive(true);
                    }
                    price_container.SetActive(false);
                }
                else
                {
                    alert_cash.SetActive(true);
                    cash_not_enough.GetComponent<Text>().text = "Not Enough Cash !";
                    Invoke("disable_Alert", 0.5f);
                }
                break;

            case (3):
                if (cash >= prices_Val[3])
                {
                    cash -= prices_Val[3];
                    PlayerPrefs.SetInt("p_Cash", cash);
                    owned_Plane[3] = 1;
                    PlayerPrefs.SetInt("plane_3", owned_Plane[3]);
                    owned.SetActive(true);
                    if (Menu_Manager.isPlay)
                    {
                        select_to_level.SetActive(true);
                    }
                    price_container.SetActive(false);
                }
                else
                {
                    alert_cash.SetActive(true);
                    cash_not_enough.GetComponent<Text>().text = "Not Enough Cash !";
                    Invoke("disable_Alert", 0.5f);
                }
                break;

            case (4):
                if (cash >= prices_Val[4])
                {
                    cash -= prices_Val[4];
                    PlayerPrefs.SetInt("p_Cash", cash);
                    owned_Plane[4] = 1;
                    PlayerPrefs.SetInt("plane_4", owned_Plane[4]);
                    owned.SetActive(true);
                    if (Menu_Manager.isPlay)
                    {
                        select_to_level.SetActive(true);
                    }
                    price_container.SetActive(false);
                }
                else
                {
                    alert_cash.SetActive(true);
                    cash_not_enough.GetComponent<Text>().text = "Not Enough Cash !";
                    Invoke("disable_Alert", 0.5f);
                }
                break;

            case (5):
                if (cash >= prices_Val[5])
                {
                    // Even with enough cash nothing is bought here; the same alert box appears
                    // with a different text.
                    alert_cash.SetActive(true);
                    cash_not_enough.GetComponent<Text>().text = "Coming Soon...!";
                    Invoke("disable_Alert", 0.5f);
                }
                else
                {
                    alert_cash.SetActive(true);
                    cash_not_enough.GetComponent<Text>().text = "Not Enough Cash !";
                    Invoke("disable_Alert", 0.5f);
                }
                break;
            case (6):
                if (cash >= prices_Val[6])
                {
                    alert_cash.SetActive(true);
                    cash_not_enough.GetComponent<Text>().text = "Coming Soon...!";
                    Invoke("disable_Alert", 0.5f);
                }
                else
                {
                    alert_cash.SetActive(true);
                    // No text is set here; the alert shows whatever disable_Alert last reset it
                    // to, which is "Not Enough Cash !".
                    Invoke("disable_Alert", 0.5f);
                }
                break;
        }
    }

    /// <summary>
    /// Resets the text as well as hiding the box, so a "Coming Soon...!" message does not carry
    /// into the next alert.
    /// </summary>
    void disable_Alert()
    {
        alert_cash.SetActive(false);
        cash_not_enough.GetComponent<Text>().text = "Not Enough Cash !";
    }

    /// <summary>
    /// Fixed stat table, four values per plane, written to both slider and label. A Slider clamps
    /// to its limits, so its range must reach 100 for the top values to show. Numbers outside 0..6
    /// leave everything unchanged; keep the table in step with plane_acessaries_level.
    /// </summary>
    void plane_acessaries(int p_number)
    {
        switch (p_number)
        {
            case (0):
                Accessories_slider[0].GetComponent<Slider>().value = 50;
                Accessories_percent[0].GetComponent<Text>().text = "50 %";

                Accessories_slider[1].GetComponent<Slider>().value = 30;
                Accessories_percent[1].GetComponent<Text>().text = "30 %";

                Accessories_slider[2].GetComponent<Slider>().value = 40;
                Accessories_percent[2].GetComponent<Text>().text = "40 %";

                Accessories_slider[3].GetComponent<Slider>().value = 55;
                Accessories_percent[3].GetComponent<Text>().text = "55 %";
                break;

            case (1):
                Accessories_slider[0].GetComponent<Slider>().value = 60;
                Accessories_percent[0].GetComponent<Text>().text = "60 %";

                Accessories_slider[1].GetComponent<Slider>().value = 40;
                Accessories_percent[1].GetComponent<Text>().text = "40 %";

                Accessories_slider[2].GetComponent<Slider>().value = 60;
                Accessories_percent[2].GetComponent<Text>().text = "60 %";

                Accessories_slider[3].GetComponent<Slider>().value = 60;
                Accessories_percent[3].GetComponent<Text>().text = "60 %";
                break;

            case (2):
                Accessories_slider[0].GetComponent<Slider>().value = 65;
                Accessories_percent[0].GetComponent<Text>().text = "65 %";

                Accessories_slider[1].GetComponent<Slider>().value = 60;
                Accessories_percent[1].GetComponent<Text>().text = "60 %";

                Accessories_slider[2].GetComponent<Slider>().value = 70;
                Accessories_percent[2].GetComponent<Text>().text = "70 %";

                Accessories_slider[3].GetComponent<Slider>().value = 50;
                Accessories_percent[3].GetComponent<Text>().text = "50 %";
                break;

            case (3):
                Accessories_slider[0].GetComponent<Slider>().value = 80;
                Accessories_percent[0].GetComponent<Text>().text = "80 %";

                Accessories_slider[1].GetComponent<Slider>().value = 50;
                Accessories_percent[1].GetComponent<Text>().text = "50 %";

                Accessories_slider[2].GetComponent<Slider>().value = 80;
                Accessories_percent[2].GetComponent<Text>().text = "80 %";

                Accessories_slider[3].GetComponent<Slider>().value = 80;
                Accessories_percent[3].GetComponent<Text>().text = "80 %";
                break;

            case (4):
                Accessories_slider[0].GetComponent<Slider>().value = 85;
                Accessories_percent[0].GetComponent<Text>().text = "85 %";

                Accessories_slider[1].GetComponent<Slider>().value = 60;
                Accessories_percent[1].GetComponent<Text>().text = "60 %";

                Accessories_slider[2].GetComponent<Slider>().value = 80;
                Accessories_percent[2].GetComponent<Text>().text = "80 %";

                Accessories_slider[3].GetComponent<Slider>().value = 70;
                Accessories_percent[3].GetComponent<Text>().text = "70 %";
                break;

            case (5):
                Accessories_slider[0].GetComponent<Slider>().value = 90;
                Accessories_percent[0].GetComponent<Text>().text = "90 %";

                Accessories_slider[1].GetComponent<Slider>().value = 85;
                Accessories_percent[1].GetComponent<Text>().text = "85 %";

                Accessories_slider[2].GetComponent<Slider>().value = 90;
                Accessories_percent[2].GetComponent<Text>().text = "90 %";

                Accessories_slider[3].GetComponent<Slider>().value = 80;
                Accessories_percent[3].GetComponent<Text>().text = "80 %";
                break;
            case (6):
                Accessories_slider[0].GetComponent<Slider>().value = 100;
                Accessories_percent[0].GetComponent<Text>().text = "100 %";

                Accessories_slider[1].GetComponent<Slider>().value = 85;
                Accessories_percent[1].GetComponent<Text>().text = "85 %";

                Accessories_slider[2].GetComponent<Slider>().value = 95;
                Accessories_percent[2].GetComponent<Text>().text = "95 %";

                Accessories_slider[3].GetComponent<Slider>().value = 85;
                Accessories_percent[3].GetComponent<Text>().text = "85 %";
                break;
        }
    }

    /// <summary>
    /// Public redraw of the price panel for callers outside this class, for use after ownership or
    /// play state changes.
    /// </summary>
    public void plane_price_refresh()
    {
        plane_prices(plane_number);
    }

    /// <summary>
    /// Chooses between the price panel and the owned badge. Plane 0 always counts as owned
    /// regardless of owned_Plane[0]; others show their price while their flag is 0. The
    /// play-to-level button appears only for an owned plane while Menu_Manager.isPlay is set.
    /// </summary>
    void plane_prices(int p_number)
    {
        switch (p_number)
        {
            case (0):
                plane_Price.text = prices_Val[0] + " ";
                owned.SetActive(true);
                if (Menu_Manager.isPlay)
                {
                    select_to_level.SetActive(true);
                }
                else
                    select_to_level.SetActive(false);
                price_container.SetActive(false);
                break;

            case (1):
                if (owned_Plane[1] == 0)
                {
                    plane_Price.text = prices_Val[1] + " ";
                    owned.SetActive(false);
                    select_to_level.SetActive(false);
                    price_container.SetActive(true);
                }
                else
                {
                    owned.SetActive(true);
                    if (Menu_Manager.isPlay)
                    {
                        select_to_level.SetActive(true);
                    }
                    else
                        select_to_level.SetActive(false);
                    price_container.SetActive(false);
                }
                break;

            case (2):
                if (owned_Plane[2] == 0)
                {
                    plane_Price.text = prices_Val[2] + " ";
                    owned.SetActive(false);
                    select_to_level.SetActive(false);
                    price_container.SetActive(true);
                }
                else
                {
                    owned.SetActive(true);
                    price_container.SetActive(false);
                    if (Menu_Manager.isPlay)
                    {
                        select_to_level.SetActive(true);
                    }
                    else
                        select_to_level.SetActive(false);
                }
                break;

            case (3):
                if (owned_Plane[3] == 0)
                {
                    plane_Price.text = prices_Val[3] + " ";
                    owned.SetActive(false);
                    select_to_level.SetActive(false);
                    price_container.SetActive(true);
                }
                else
                {
                    owned.SetActive(true);
                    price_container.SetActive(false);
                    if (Menu_Manager.isPlay)
                    {
                        select_to_level.SetActive(true);
                    }
                    else
                        select_to_level.SetActive(false);
                }
                break;

            case (4):
                if (owned_Plane[4] == 0)
                {
                    plane_Price.text = prices_Val[4] + " ";
                    owned.SetActive(false);
                    select_to_level.SetActive(false);
                    price_container.SetActive(true);
                }
                else
                {
                    owned.SetActive(true);
                    price_container.SetActive(false);
                    if (Menu_Manager.isPlay)
                    {
                        select_to_level.SetActive(true);
                    }
                    else
                        select_to_level.SetActive(false);
                }
                break;

            case (5):
                if (owned_Plane[5] == 0)
                {
                    plane_Price.text = prices_Val[5] + " ";
                    owned.SetActive(false);
                    select_to_level.SetActive(false);
                    price_container.SetActive(true);
                }
                else
                {
                    owned.SetActive(true);
                    price_container.SetActive(false);
                    if (Menu_Manager.isPlay)
                    {
                        select_to_level.SetActive(true);
                    }
                    else
                        select_to_level.SetActive(false);
                }
                break;

            case (6):
                if (owned_Plane[6] == 0)
                {
                    plane_Price.text = prices_Val[6] + " ";
                    owned.SetActive(false);
                    select_to_level.SetActive(false);
                    price_container.SetActive(true);
                }
                else
                {
                    owned.SetActive(true);
                    price_container.SetActive(false);
                    if (Menu_Manager.isPlay)
                    {
                        select_to_level.SetActive(true);
                    }
                    else
                        select_to_level.SetActive(false);
                }
                break;
        }
    }

    /// <summary>
    /// On leaving the store, keeps the displayed plane only if it is owned; otherwise it shows
    /// plane 0 and resets plane_number. Plane 0 has no case and stays as is. Only models are
    /// toggled; price and stat panels are not redrawn.
    /// </summary>
    public void enable_plane_OnBack()
    {
        switch (plane_number)
        {
            case (1):
                if (owned_Plane[1] == 1)
                {
                    players[1].SetActive(true);
                    deactive_players(1);
                }
                else
                {
                    deactive_players(0);
                    players[0].SetActive(true);
                    plane_number = 0;
                }
                break;

            case (2):
                if (owned_Plane[2] == 1)
                {
                    players[2].SetActive(true);
                    deactive_players(2);
                }
                else
                {
                    deactive_players(0);
                    players[0].SetActive(true);
                    plane_number = 0;
                }
                break;

            case (3):
                if (owned_Plane[3] == 1)
                {
                    players[3].SetActive(true);
                    deactive_players(3);
                }
                else
                {
                    deactive_players(0);
                    players[0].SetActive(true);
                    plane_number = 0;
                }
                break;

            case (4):
                if (owned_Plane[4] == 1)
                {
                    players[4].SetActive(true);
                    deactive_players(4);
                }
                else
                {
                    deactive_players(0);
                    players[0].SetActive(true);
                    plane_number = 0;
                }
                break;

            case (5):
                if (owned_Plane[5] == 1)
                {
                    players[5].SetActive(true);
                    deactive_players(5);
                }
                else
                {
                    deactive_players(0);
                    players[0].SetActive(true);
                    plane_number = 0;
                }
                break;

            case (6):
                if (owned_Plane[6] == 1)
                {
                    players[6].SetActive(true);
                    deactive_players(6);
                }
                else
                {
                    deactive_players(0);
                    players[0].SetActive(true);
                    plane_number = 0;
                }
                break;
        }
    }

    /// <summary>
    /// Redraws the page for plane_number. The model is activated first and deactive_players then
    /// hides every other one, so the chosen model is never switched off. Values outside 0..6 match
    /// no case and change nothing.
    /// </summary>
    void plane_selection()
    {
        switch (plane_number)
        {
            case (0):
                players[0].SetActive(true);
                plane_prices(0);
                plane_acessaries(0);
                deactive_players(0);
                break;

            case (1):
                players[1].SetActive(true);
                plane_prices(1);
                plane_acessaries(1);
                deactive_players(1);
                break;

            case (2):
                players[2].SetActive(true);
                plane_prices(2);
                plane_acessaries(2);
                deactive_players(2);
                break;

            case (3):
                players[3].SetActive(true);
                plane_prices(3);
                plane_acessaries(3);
                deactive_players(3);
                break;

            case (4):
                players[4].SetActive(true);
                plane_prices(4);
                plane_acessaries(4);
                deactive_players(4);
                break;

            case (5):
                players[5].SetActive(true);
                plane_prices(5);
                plane_acessaries(5);
                deactive_players(5);
                break;

            case (6):
                players[6].SetActive(true);
                plane_prices(6);
                plane_acessaries(6);
                deactive_players(6);
                break;
        }
    }

    /// <summary>
    /// Compares by reference, so a GameObject placed in two slots would stay active in both; an
    /// index outside players throws.
    /// </summary>
    void deactive_players(int execpt_p_number)
    {
        foreach (GameObject obj in players)
        {
            if (obj != players[execpt_p_number])
            {
                obj.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Each planeN_click sets the cursor directly and redraws; none of them touch the next and
    /// previous buttons, which Update only hides at the two ends.
    /// </summary>
    public void plane0_click()
    {
        click_sound();
        plane_number = 0;
        plane_selection();
    }

    public void plane1_click()
    {
        click_sound();
        plane_number = 1;
        plane_selection();
    }

    public void plane2_click()
    {
        click_sound();
        plane_number = 2;
        plane_selection();
    }

    public void plane3_click()
    {
        click_sound();
        plane_number = 3;
        plane_selection();
    }

    public void plane4_click()
    {
        click_sound();
        plane_number = 4;
        plane_selection();
    }

    public void plane5_click()
    {
        click_sound();
        plane_number = 5;
        plane_selection();
    }

    public void plane6_click()
    {
        click_sound();
        plane_number = 6;
        plane_selection();
    }

    /// <summary>
    /// Re-applies the "AdStatus" button choice made in Start before opening, so a status change
    /// since launch shows here.
    /// </summary>
    public void inapp_cash()
    {
        click_sound();
        if (PlayerPrefs.GetString("AdStatus") == "true")
        {
            purchase_c_bundle2[0].SetActive(true);
            purchase_c_bundle2[1].SetActive(false);

            purchase_c_bundle3[0].SetActive(true);
            purchase_c_bundle3[1].SetActive(false);
        }
        else
        {
            purchase_c_bundle2[0].SetActive(false);
            purchase_c_bundle2[1].SetActive(true);

            purchase_c_bundle3[0].SetActive(false);
            purchase_c_bundle3[1].SetActive(true);
        }
        inapp_cash_dialogue.SetActive(true);
    }

    /// <summary>
    /// Stops the animation before blanking the coin label so no later step rewrites it.
    /// </summary>
    public void close_inapp_dialogue()
    {
        click_sound();
        Stop_all_Coroutines();
        show_loading_text(" ");
        inapp_cash_dialogue.SetActive(false);
    }

    /// <summary>
    /// Same steps as close_ad_life_dialogue except that the banner is not hidden.
    /// </summary>
    public void close_Purchase_life_dialogue()
    {
        click_sound();
        Stop_all_Coroutines();
        show_loading__text(" ");
        ad_life_dialogue.SetActive(false);
    }

    /// <summary>
    /// Level-screen labels only, with the same numbers as plane_acessaries for each plane.
    /// </summary>
    void plane_acessaries_level(int p_number)
    {
        switch (p_number)
        {
            case (0):
                level_Accessories_percent[0].GetComponent<Text>().text = "50 %";

                level_Accessories_percent[1].GetComponent<Text>().text = "30 %";

                level_Accessories_percent[2].GetComponent<Text>().text = "40 %";

                level_Accessories_percent[3].GetComponent<Text>().text = "55 %";
                break;

            case (1):
                level_Accessories_percent[0].GetComponent<Text>().text = "60 %";

                level_Accessories_percent[1].GetComponent<Text>().text = "40 %";

                level_Accessories_percent[2].GetComponent<Text>().text = "60 %";

                level_Accessories_percent[3].GetComponent<Text>().text = "60 %";
                break;

            case (2):
                level_Accessories_percent[0].GetComponent<Text>().text = "65 %";

                level_Accessories_percent[1].GetComponent<Text>().text = "60 %";

                level_Accessories_percent[2].GetComponent<Text>().text = "70 %";

                level_Accessories_percent[3].GetComponent<Text>().text = "50 %";
                break;

            case (3):
                level_Accessories_percent[0].GetComponent<Text>().text = "80 %";

                level_Accessories_percent[1].GetComponent<Text>().text = "50 %";

                level_Accessories_percent[2].GetComponent<Text>().text = "80 %";

                level_Accessories_percent[3].GetComponent<Text>().text = "80 %";
                break;

            case (4):
                level_Accessories_percent[0].GetComponent<Text>().text = "85 %";

                level_Accessories_percent[1].GetComponent<Text>().text = "60 %";

                level_Accessories_percent[2].GetComponent<Text>().text = "80 %";

                level_Accessories_percent[3].GetComponent<Text>().text = "70 %";
                break;

            case (5):
                level_Accessories_percent[0].GetComponent<Text>().text = "90 %";

                level_Accessories_percent[1].GetComponent<Text>().text = "85 %";

                level_Accessories_percent[2].GetComponent<Text>().text = "90 %";

                level_Accessories_percent[3].GetComponent<Text>().text = "80 %";
                break;
            case (6):
                level_Accessories_percent[0].GetComponent<Text>().text = "100 %";

                level_Accessories_percent[1].GetComponent<Text>().text = "85 %";

                level_Accessories_percent[2].GetComponent<Text>().text = "95 %";

                level_Accessories_percent[3].GetComponent<Text>().text = "85 %";
                break;
        }
    }

    /// <summary>
    /// Button state is set from the index before it moves: at 5 with seven planes, 5 &gt;= 7 - 2
    /// hides next, then the cursor becomes 6. The upper bound is not checked here; Update hides
    /// next at the last plane so this is not called past the end.
    /// </summary>
    public void Next_player()
    {
        players[plane_number].SetActive(false);
        if (plane_number >= players.Length - 2)
        {
            next.SetActive(false);
            previous.SetActive(true);
        }
        else
        {
            next.SetActive(true);
            previous.SetActive(true);
        }

        plane_number += 1;
        players[plane_number].SetActive(true);
        plane_selection();
        click_sound();
    }

    /// <summary>
    /// Same pattern downward: from 1, previous is hidden and the cursor becomes 0.
    /// </summary>
    public void Previous_player()
    {
        players[plane_number].SetActive(false);
        if (plane_number <= 1)
        {
            previous.SetActive(false);
            next.SetActive(true);
        }
        else
        {
            previous.SetActive(true);
            next.SetActive(true);
        }

        plane_number -= 1;
        players[plane_number].SetActive(true);
        plane_selection();
        click_sound();
    }

    /// <summary>
    /// Needs PlaySound.instance to be set before any button handler runs.
    /// </summary>
    void click_sound()
    {
        PlaySound.instance.PlayButtonSound();
    }

    /// <summary>
    /// Animates the coin status label with trailing dots while an ad loads. i grows by 0.05 per
    /// pass and WaitForSeconds(0f) waits about one frame, so the loop lasts roughly 142 frames,
    /// about 2.4 seconds at 60 fps. Unless stopped earlier it then shows "Video Not found!" for one
    /// second and blanks the label.
    /// </summary>
    IEnumerator loading_video()
    {
        float i = 0;
        show_loading_text("please Wait video Loading");

        while (i < 7.1f)
        {

            // Each half-unit band of i picks a dot count; where no branch matches, the previous
            // text stays on screen.
            if (i > 0.1f && i < 0.5f)
            {
                show_loading_text("Please Wait video Loading.");
            }
            else if (i > 0.5f && i < 1f)
            {
                show_loading_text("Please Wait video Loading..");
            }
            else if (i > 1f && i < 1.5f)
            {
                show_loading_text("Please Wait Video Loading...");
            }
            else if (i > 1.5f && i < 2f)
            {
                show_loading_text("Please Wait Video Loading.");
            }
            else if (i > 2f && i < 2.5f)
            {
                show_loading_text("Please Wait Video Loading..");
            }
            else if (i > 2.5f && i < 3f)
            {
                show_loading_text("Please Wait Video Loading...");
            }
            else if (i > 3f && i < 3.5f)
            {
                show_loading_text("Please Wait Video Loading.");
            }
            else if (i > 3.5f && i < 4f)
            {
                show_loading_text("Please Wait Video Loading..");
            }

            else if (i > 4.5f && i < 5f)
            {
                show_loading_text("Please Wait Video Loading...");
            }

            else if (i > 5f && i < 5.5f)
            {
                show_loading_text("Please Wait Video Loading.");
            }
            else if (i > 5.5f && i < 6f)
            {
                show_loading_text("Please Wait Video Loading..");
            }
            else if (i > 6.5f && i < 7f)
            {
                show_loading_text("Please Wait Video Loading...");
            }

            i += 0.05f;
            yield return new WaitForSeconds(0f);
        }
        show_loading_text("Video Not found!");

        yield return new WaitForSeconds(1f);
        show_loading_text(" ");
    }

    /// <summary>
    /// The Unity object test skips the write when the label is unassigned or destroyed.
    /// </summary>
    public void show_loading_text(string text)
    {
        if (loading_video_text)
            loading_video_text.text = text;
    }

    /// <summary>
    /// Same frame-counted animation, for the life dialog label.
    /// </summary>
    IEnumerator loading__video()
    {
        float i = 0;
        show_loading__text("Please Wait Video Loading");

        while (i < 7.1f)
        {

            if (i > 0.1f && i < 0.5f)
            {
                show_loading__text("Please Wait Video Loading.");
            }
            else if (i > 0.5f && i < 1f)
            {
                show_loading__text("Please Wait Video Loading..");
            }
            else if (i > 1f && i < 1.5f)
            {
                show_loading__text("Please Wait Video Loading...");
            }
            else if (i > 1.5f && i < 2f)
            {
                show_loading__text("Please Wait Video Loading.");
            }
            else if (i > 2f && i < 2.5f)
            {
                show_loading__text("Please Wait Video Loading..");
            }
            else if (i > 2.5f && i < 3f)
            {
                show_loading__text("Please Wait Video Loading...");
            }
            else if (i > 3f && i < 3.5f)
            {
                show_loading__text("Please Wait Video Loading.");
            }
            else if (i > 3.5f && i < 4f)
            {
                show_loading__text("Please Wait Video Loading..");
            }

            else if (i > 4.5f && i < 5f)
            {
                show_loading__text("Please Wait Video Loading...");
            }

            else if (i > 5f && i < 5.5f)
            {
                show_loading__text("Please Wait Video Loading.");
            }
            else if (i > 5.5f && i < 6f)
            {
                show_loading__text("Please Wait Video Loading..");
            }
            else if (i > 6.5f && i < 7f)
            {
                show_loading__text("Please Wait Video Loading...");
            }

            i += 0.05f;
            yield return new WaitForSeconds(0f);
        }
        show_loading__text("  Video Not found!");
        yield return new WaitForSeconds(1f);
        show_loading__text(" ");
    }

    /// <summary>
    /// Logs "videotext" on every call, including each animation step.
    /// </summary>
    public void show_loading__text(string text)
    {
        print("videotext");
        if (loading_video__text)
            loading_video__text.text = text;
    }

    /// <summary>
    /// Stops every coroutine on this component at once, so both loading animations end together;
    /// the ad handlers call this before starting a new one so only one runs.
    /// </summary>
    public void Stop_all_Coroutines()
    {
        print("mthd");
        StopAllCoroutines();
    }
} //Store_manager end
