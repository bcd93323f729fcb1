/*
 * Draws a level-select grid with immediate-mode GUI: nine columns, each a titled box with six
 * buttons stacked inside it. A click loads the scene named after the column's prefix plus the
 * level number, such as "sydney_store 3". Column k starts at (Screen.width / 9) * k using integer
 * division, so the layout scales with screen width and leaves the remainder unused at the right.
 * At 1024 px each column is 113 wide, and 9 × 113 = 1017 leaves 7 px. Everything is rebuilt on
 * every OnGUI call, and the skin is the only stored state.
 */
using UnityEngine;

[System.Serializable]
public class  Level_Buttons : MonoBehaviour
{
    public GUISkin skin;

    public Level_Buttons() { }

    public  void      Start ()
    {

    }

    public  void      OnGUI ()
    {
        // GUI.skin has to be assigned on every OnGUI call for the custom skin to apply. The yellow
        // tint then colours every box and button drawn after it.
        GUI.skin = skin;

        GUI.backgroundColor = Color.yellow;
        // The column 0 box is 2 px narrower than the column, leaving a gap between boxes. It
        // starts at y 40 and is Screen.height - 10 tall, so it runs 30 px past the bottom edge.
        GUI.Box(new Rect(0, 40,Screen.width / 9-2 ,Screen.height -10),"Austrellian Outback");
        // Buttons are a fixed 100 × 50 at y 90, 190, and so on up to 590. GUI.Button is true only
        // on the pass that completes a click. Application.LoadLevel then replaces the current
        // scene, which must be in the build settings under exactly this name.
        if (GUI.Button(new Rect(0 , 40+50 , 100, 50), "Level 1")) { Application.LoadLevel("austrelian_outback_store 1"); }
        if (GUI.Button(new Rect(0 , 40+150, 100, 50), "Level 2")) { Application.LoadLevel("austrelian_outback_store 2"); }
        if (GUI.Button(new Rect(0 , 40+250, 100, 50), "Level 3")) { Application.LoadLevel("austrelian_outback_store 3"); }
        if (GUI.Button(new Rect(0 , 40+350, 100, 50), "Level 4")) { Application.LoadLevel("austrelian_outback_store 4"); }
        if (GUI.Button(new Rect(0 , 40+450, 100, 50), "Level 5")) { Application.LoadLevel("austrelian_outback_store 5"); }
        // Level 6 ends at y 640, so on screens shorter than that the lowest buttons are cut off.
        if (GUI.Button(new Rect(0 , 40+550, 100, 50), "Level 6")) { Application.LoadLevel("austrelian_outback_store 6"); }

        // Column 1 starts at x = Screen.width / 9, and every column reuses column 0's y offsets.
        // Below a screen width of 900 px a column is narrower than 100 px, so the fixed-width
        // buttons overlap the next column; 800 px gives 88 px columns and a 12 px overlap.
        GUI.Box(new Rect((Screen.width / 9)*1, 40,Screen.width / 9-2 ,Screen.height -10),"Great barrier Reef");
        if (GUI.Button(new Rect((Screen.width / 9)*1 + 0, 40+50 , 100, 50), "Level 1")) { Application.LoadLevel("great_barrier_reef_store 1"); }
        if (GUI.Button(new Rect((Screen.width / 9)*1 + 0, 40+150, 100, 50), "Level 2")) { Application.LoadLevel("great_barrier_reef_store 2"); }
        if (GUI.Button(new Rect((Screen.width / 9)*1 + 0, 40+250, 100, 50), "Level 3")) { Application.LoadLevel("great_barrier_reef_store 3"); }
        if (GUI.Button(new Rect((Screen.width / 9)*1 + 0, 40+350, 100, 50), "Level 4")) { Application.LoadLevel("great_barrier_reef_store 4"); }
        if (GUI.Button(new Rect((Screen.width / 9)*1 + 0, 40+450, 100, 50), "Level 5")) { Application.LoadLevel("great_barrier_reef_store 5"); }
        if (GUI.Button(new Rect((Screen.width / 9)*1 + 0, 40+550, 100, 50), "Level 6")) { Application.LoadLevel("great_barrier_reef_store 6"); }

        // Column 2 starts at x 226 on a 1024 px wide screen.
        GUI.Box(new Rect((Screen.width / 9)*2, 40,Screen.width / 9-2 ,Screen.height -10),"Sydney");
        if (GUI.Button(new Rect((Screen.width / 9)*2 + 0, 40+50 , 100, 50), "Level 1")) { Application.LoadLevel("sydney_store 1"); }
        if (GUI.Button(new Rect((Screen.width / 9)*2 + 0, 40+150, 100, 50), "Level 2")) { Application.LoadLevel("sydney_store 2"); }
        if (GUI.Button(new Rect((Screen.width / 9)*2 + 0, 40+250, 100, 50), "Level 3")) { Application.LoadLevel("sydney_store 3"); }
        if (GUI.Button(new Rect((Screen.width / 9)*2 + 0, 40+350, 100, 50), "Level 4")) { Application.LoadLevel("sydney_store 4"); }
        if (GUI.Button(new Rect((Screen.width / 9)*2 + 0, 40+450, 100, 50), "Level 5")) { Application.LoadLevel("sydney_store 5"); }
        if (GUI.Button(new Rect((Screen.width / 9)*2 + 0, 40+550, 100, 50), "Level 6")) { Application.LoadLevel("sydney_store 6"); }

        // Column 3 starts at x 339 on a 1024 px screen.
        GUI.Box(new Rect((Screen.width / 9)*3, 40,Screen.width / 9-2 ,Screen.height -10),"Maui");
        if (GUI.Button(new Rect((Screen.width / 9)*3 + 0, 40+50 , 100, 50), "Level 1")) { Application.LoadLevel("maui_store 1"); }
        if (GUI.Button(new Rect((Screen.width / 9)*3 + 0, 40+150, 100, 50), "Level 2")) { Application.LoadLevel("maui_store 2"); }
        if (GUI.Button(new Rect((Screen.width / 9)*3 + 0, 40+250, 100, 50), "Level 3")) { Application.LoadLevel("maui_store 3"); }
        if (GUI.Button(new Rect((Screen.width / 9)*3 + 0, 40+350, 100, 50), "Level 4")) { Application.LoadLevel("maui_store 4"); }
        if (GUI.Button(new Rect((Screen.width / 9)*3 + 0, 40+450, 100, 50), "Level 5")) { Application.LoadLevel("maui_store 5"); }
        if (GUI.Button(new Rect((Screen.width / 9)*3 + 0, 40+550, 100, 50), "Level 6")) { Application.LoadLevel("maui_store 6"); }

        // Column 4 starts at x 452 on a 1024 px screen.
        GUI.Box(new Rect((Screen.width / 9)*4, 40,Screen.width / 9-2 ,Screen.height -10),"Honolulu");
        if (GUI.Button(new Rect((Screen.width / 9)*4 + 0, 40+50 , 100, 50), "Level 1")) { Application.LoadLevel("honolulu_store 1"); }
        if (GUI.Button(new Rect((Screen.width / 9)*4 + 0, 40+150, 100, 50), "Level 2")) { Application.LoadLevel("honolulu_store 2"); }
        if (GUI.Button(new Rect((Screen.width / 9)*4 + 0, 40+250, 100, 50), "Level 3")) { Application.LoadLevel("honolulu_store 3"); }
        if (GUI.Button(new Rect((Screen.width / 9)*4 + 0, 40+350, 100, 50), "Level 4")) { Application.LoadLevel("honolulu_store 4"); }
        if (GUI.Button(new Rect((Screen.width / 9)*4 + 0, 40+450, 100, 50), "Level 5")) { Application.LoadLevel("honolulu_store 5"); }
        if (GUI.Button(new Rect((Screen.width / 9)*4 + 0, 40+550, 100, 50), "Level 6")) { Application.LoadLevel("honolulu_store 6"); }

        // Column 5 starts at x 565 on a 1024 px screen.
        GUI.Box(new Rect((Screen.width / 9)*5, 40,Screen.width / 9-2 ,Screen.height -10),"Mauna kea");
        if (GUI.Button(new Rect((Screen.width / 9)*5 + 0, 40+50 , 100, 50), "Level 1")) { Application.LoadLevel("mauna_kea_store 1"); }
        if (GUI.Button(new Rect((Screen.width / 9)*5 + 0, 40+150, 100, 50), "Level 2")) { Application.LoadLevel("mauna_kea_store 2"); }
        if (GUI.Button(new Rect((Screen.width / 9)*5 + 0, 40+250, 100, 50), "Level 3")) { Application.LoadLevel("mauna_kea_store 3"); }
        if (GUI.Button(new Rect((Screen.width / 9)*5 + 0, 40+350, 100, 50), "Level 4")) { Application.LoadLevel("mauna_kea_store 4"); }
        if (GUI.Button(new Rect((Screen.width / 9)*5 + 0, 40+450, 100, 50), "Level 5")) { Application.LoadLevel("mauna_kea_store 5"); }
        if (GUI.Button(new Rect((Screen.width / 9)*5 + 0, 40+550, 100, 50), "Level 6")) { Application.LoadLevel("mauna_kea_store 6"); }

        // Column 6 starts at x 678 on a 1024 px screen.
        GUI.Box(new Rect((Screen.width / 9)*6, 40,Screen.width / 9-2 ,Screen.height -10),"Amazon Jungle");
        if (GUI.Button(new Rect((Screen.width / 9)*6 + 0, 40+50 , 100, 50), "Level 1")) { Application.LoadLevel("amazon_jungle_store 1"); }
        if (GUI.Button(new Rect((Screen.width / 9)*6 + 0, 40+150, 100, 50), "Level 2")) { Application.LoadLevel("amazon_jungle_store 2"); }
        if (GUI.Button(new Rect((Screen.width / 9)*6 + 0, 40+250, 100, 50), "Level 3")) { Application.LoadLevel("amazon_jungle_store 3"); }
        if (GUI.Button(new Rect((Screen.width / 9)*6 + 0, 40+350, 100, 50), "Level 4")) { Application.LoadLevel("amazon_jungle_store 4"); }
        if (GUI.Button(new Rect((Screen.width / 9)*6 + 0, 40+450, 100, 50), "Level 5")) { Application.LoadLevel("amazon_jungle_store 5"); }
        if (GUI.Button(new Rect((Screen.width / 9)*6 + 0, 40+550, 100, 50), "Level 6")) { Application.LoadLevel("amazon_jungle_store 6"); }

        // Column 7 starts at x 791 on a 1024 px screen.
        GUI.Box(new Rect((Screen.width / 9)*7, 40,Screen.width / 9-2 ,Screen.height -10),"Amazon River");
        if (GUI.Button(new Rect((Screen.width / 9)*7 + 0, 40+50 , 100, 50), "Level 1")) { Application.LoadLevel("amazon_river_store 1"); }
        if (GUI.Button(new Rect((Screen.width / 9)*7 + 0, 40+150, 100, 50), "Level 2")) { Application.LoadLevel("amazon_river_store 2"); }
        if (GUI.Button(new Rect((Screen.width / 9)*7 + 0, 40+250, 100, 50), "Level 3")) { Application.LoadLevel("amazon_river_store 3"); }
        if (GUI.Button(new Rect((Screen.width / 9)*7 + 0, 40+350, 100, 50), "Level 4")) { Application.LoadLevel("amazon_river_store 4"); }
        if (GUI.Button(new Rect((Screen.width / 9)*7 + 0, 40+450, 100, 50), "Level 5")) { Application.LoadLevel("amazon_river_store 5"); }
        if (GUI.Button(new Rect((Screen.width / 9)*7 + 0, 40+550, 100, 50), "Level 6")) { Application.LoadLevel("amazon_river_store 6"); }

        // The last column starts at x 904 on a 1024 px screen, and its box ends at x 1015.
        GUI.Box(new Rect((Screen.width / 9)*8, 40,Screen.width / 9-2 ,Screen.height -10),"Inca Temple");
        if (GUI.Button(new Rect((Screen.width / 9)*8 + 0, 40+50 , 100, 50), "Level 1")) { Application.LoadLevel("inca_temple_store 1"); }
        if (GUI.Button(new Rect((Screen.width / 9)*8 + 0, 40+150, 100, 50), "Level 2")) { Application.LoadLevel("inca_temple_store 2"); }
        if (GUI.Button(new Rect((Screen.width / 9)*8 + 0, 40+250, 100, 50), "Level 3")) { Application.LoadLevel("inca_temple_store 3"); }
        if (GUI.Button(new Rect((Screen.width / 9)*8 + 0, 40+350, 100, 50), "Level 4")) { Application.LoadLevel("inca_temple_store 4"); }
        if (GUI.Button(new Rect((Screen.width / 9)*8 + 0, 40+450, 100, 50), "Level 5")) { Application.LoadLevel("inca_temple_store 5"); }
        if (GUI.Button(new Rect((Screen.width / 9)*8 + 0, 40+550, 100, 50), "Level 6")) { Application.LoadLevel("inca_temple_store 6"); }
    }
}
