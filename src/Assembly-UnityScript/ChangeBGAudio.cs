/// <summary>
/// Switches the shared background audio to this object's clip at startup. It finds
/// Game_Level_Audio(Clone) and, when that object's clip name differs from clip's name, stops
/// playback, assigns clip and plays again.
/// </summary>
[System.Serializable]
public class ChangeBGAudio : UnityEngine.MonoBehaviour
{
    public UnityEngine.AudioClip clip;

    internal UnityEngine.GameObject bgAudio;

    public ChangeBGAudio()
    {
    }

    public virtual void Start()
    {
        this.bgAudio = UnityEngine.GameObject.Find("Game_Level_Audio(Clone)");
        // Comparing by name leaves the music running, with no restart, when the same clip is
        // already playing.
        if (this.bgAudio && this.clip && !this.bgAudio.audio.clip.name.Equals(this.clip.name))
        {
            UnityEngine.MonoBehaviour.print(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("clip ", this.clip.name), " bgClip "), this.bgAudio.audio.clip.name));
            this.bgAudio.audio.Stop();
            this.bgAudio.audio.clip = this.clip;
            this.bgAudio.audio.Play();
        }
    }

    public virtual void Main()
    {
    }
}
