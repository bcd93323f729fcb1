// Stand-in for the PlayHaven ad SDK (an ad service): a content request is only recorded; no ad is shown.
using UnityEngine;

namespace PlayHaven
{
    public class PlayHavenContentRequester : MonoBehaviour
    {
        public int requests;
        public void Request() { requests++; Debug.Log("PlayHaven content request"); }
    }
}
