/*
 * Fades a GUI texture up and then loads a scene, or loads at once through SimpleNewLevel. A
 * next-level name of "auto" works from the LastLevel saved by the score bar. On the win_cb scene
 * it goes to the next cardboard level, and anywhere else it reloads LastLevel. Any other name is
 * stored as CurrentScene, which the summary screens read, and is then loaded.
 */
using UnityEngine;
using System.Collections;

public class LevelFadeScript : MonoBehaviour {
public GUITexture fadeTexture;

public string nxtLevel;
internal string nextLevel;
internal float i;
public void Start(){

if(PlayerPrefs.GetInt(nxtLevel)!=0){

}
}
public void Update()
{
}
public void Invoke() 
{
    StartCoroutine(openNewLevel());
}

public IEnumerator openNewLevel()
{
i=0;
    // The step grows by 0.001 each frame, so alpha rises faster and faster. The loop runs about 60
    // frames and adds roughly 1.8 to alpha in total.
    while(i<=0.06f)
{

i+= 0.001f;
Color fadeColor = fadeTexture.color;
fadeColor.a=fadeTexture.color.a+i; 
fadeTexture.color = fadeColor;
yield return null;
}

if(nxtLevel == "auto")
     {
     if(Application.loadedLevelName == "win_cb")
     {    
      string lastLevel = PlayerPrefs.GetString("LastLevel");
      if(lastLevel == "level_1_cb")
    Application.LoadLevel("level_2_cb");
    
       else if(lastLevel == "level_2_cb")
        Application.LoadLevel("level_3_cb");
      else if(lastLevel == "level_3_cb")
        Application.LoadLevel("Temp_Level_Select");
        else 
        Application.LoadLevel("Temp_Level_Select");
      }
     else
     {
     Application.LoadLevel(PlayerPrefs.GetString("LastLevel"));
     }
     
      yield break;
     }
     
     print ("yoyoy test");
     PlayerPrefs.SetString("CurrentScene",nxtLevel);
     Application.LoadLevel(nxtLevel);

}

public void SimpleNewLevel()
{

if(nxtLevel == "auto")
     {
    if(Application.loadedLevelName == "win_cb")
    {
      string lastLevel = PlayerPrefs.GetString("LastLevel");
      if(lastLevel == "level_1_cb")
    Application.LoadLevel("level_2_cb");
    
       else if(lastLevel == "level_2_cb")
        Application.LoadLevel("level_3_cb");
      else if(lastLevel == "level_3_cb")
        Application.LoadLevel("Temp_Level_Select");
        else 
        Application.LoadLevel("Temp_Level_Select");
     }
      else
      {
      Application.LoadLevel(PlayerPrefs.GetString("LastLevel"));
      }
      
    }
    else
    {
     PlayerPrefs.SetString("CurrentScene",nxtLevel);
     Application.LoadLevel(nxtLevel);
    }

}

}//class ends
