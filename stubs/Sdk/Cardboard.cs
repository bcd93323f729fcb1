// Stand-in for the Google Cardboard SDK (a VR viewer, a device): the trigger is pressed only by the host
// (StandIn.Engine.PressCardboard), for the next frame.
public class Cardboard
{
    public static readonly Cardboard SDK = new Cardboard();
    public bool CardboardTriggered { get; set; }
}
