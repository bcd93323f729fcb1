/*
 * When the player clicks on an unlocked level, the choice is sent as analytics events, the level
 * model slides back, a screen texture fades in, and that level's store scene loads. The click
 * handler is a coroutine, so each animation step takes one frame. Start only clears a material
 * blend on two child models when the level already has a saved value.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LoadDesireLevel : MonoBehaviour
{
    public SwipeControl swipCtrl;
    public GUITexture fadeTexture;
	public string nxtLevel;
	string nextLevel;
        float i;
        public Transform child0;
        public Transform child1;
		public virtual void Start()
		{
			// A missing key reads as 0, so a level with nothing saved keeps its materials'
			// authored _Blend value.
			if(PlayerPrefs.GetInt(nxtLevel)!=0)
			{
			child0.renderer.material.SetFloat("_Blend",0);
			child1.renderer.material.SetFloat("_Blend",0);
			}
		}
		public virtual IEnumerator OnMouseUpAsButton()
		{
			print(swipCtrl.levelUnlocked);
			if(swipCtrl.levelUnlocked)
			{
				Apsalar.SendEvent("level selected", "level", nxtLevel);
				if(nxtLevel == "austrelian_outback")
					Apsalar.SendEvent("Austrelian Outback selected");
				else if(nxtLevel == "amazon_jungle")
					Apsalar.SendEvent("Amazon Jungle selected");
				else if(nxtLevel == "amazon_river")
					Apsalar.SendEvent("Amazon River selected");
				else if(nxtLevel == "great_barrier_reef")
					Apsalar.SendEvent("Great Barrier Reef selected");
				else if(nxtLevel == "honolulu")
					Apsalar.SendEvent("Honolulu selected");
				else if(nxtLevel == "inca_temple")
					Apsalar.SendEvent("Inca Temple selected");
				else if(nxtLevel == "maui")
					Apsalar.SendEvent("Maui selected");
				else if(nxtLevel == "mauna_kea")
					Apsalar.SendEvent("Mauna Kea selected");
				else if(nxtLevel == "sydney")
					Apsalar.SendEvent("Sydney selected");
				
				print("in if swip");
				// The scene name joins the level key, "_store " and the saved integer. For
				// example, "maui" with 2 stored gives "maui_store 2".
				nextLevel=nxtLevel+"_store "+PlayerPrefs.GetInt(nxtLevel);
				i=0;
                // i grows by 0.1 each frame for about 40 frames. Each step moves the grandparent
                // back by the current i, so the slide speeds up.
                while (i < 4)
                {
                    i += 0.1f;
                    transform.parent.parent.localPosition=new Vector3(transform.parent.parent.localPosition.x, transform.parent.parent.localPosition.y,transform.parent.parent.localPosition.z - i);
                    yield return null;
                }
                i = 0;
                 // The alpha step also grows, from 0.001 to about 0.06 over some 60 frames, and
                 // adds up to roughly 1.8 in total.
                 while (i <= 0.06f)
                {
                  i += 0.001f;
                    fadeTexture.color = new Color(fadeTexture.color.r, fadeTexture.color.g, fadeTexture.color.b, fadeTexture.color.a + i);
                    yield return null;
                }
				if(nextLevel != null)
				{
					PlayerPrefs.SetString("CurrentScene", nxtLevel);
					Application.LoadLevel(nextLevel);
				}
			}
		}
		public virtual void Main()
		{
		}
	}
