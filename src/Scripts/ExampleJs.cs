/// <summary>
/// Shows the three ways Apsalar.SendEvent is called here. Start sends one named event. OnGUI draws
/// three stacked buttons, and clicking one sends a single event: plain, with a list of arguments,
/// or with a dictionary of arguments.
/// </summary>
[System.Serializable]
public class ExampleJs : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
        Apsalar.SendEvent("test event");
    }

    public virtual void OnGUI()
    {
        // Each button is half the screen wide and a fifth of it high, centred across. Their tops
        // sit at 1/10, 4/10 and 7/10 of the height, which leaves a tenth of the height between
        // buttons. On a 1920x1080 screen the first button is at (480, 108) and is 960x216.
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width/4, UnityEngine.Screen.height/10, UnityEngine.Screen.width/2, UnityEngine.Screen.height/5), "Send simple event"))
        {
            Apsalar.SendEvent("Simple event");
        }

        if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width/4, UnityEngine.Screen.height*4/10, UnityEngine.Screen.width/2, UnityEngine.Screen.height/5), "Send event with list of arguments"))
        {
            System.Collections.ArrayList arg3 = new System.Collections.ArrayList();
            arg3.Add("arg 3 value 1");
            arg3.Add("arg 3 value 2");
            System.Collections.Generic.Dictionary<string, object> arg4 = new System.Collections.Generic.Dictionary<string, object>();
            arg4.Add("arg 4 name 1", "arg 4 value 1");
            arg4.Add("arg 4 name 2", 2.5f);
            System.Collections.ArrayList arg4c = new System.Collections.ArrayList();
            arg4c.Add("arg 4c value 1");
            arg4c.Add("arg 4c value 2");
            arg4.Add("arg 4C", arg4c);
            // The list form is a flat array of names and values that alternate. A value can be a
            // string, a number, an ArrayList, or a dictionary that itself holds a list.
            Apsalar.SendEvent("Event with list of arguments", new object[]{"arg 1", "arg 1 value", "arg 2", 2, "arg 3", arg3, "arg 4", arg4});
        }
        
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width/4, UnityEngine.Screen.height*7/10, UnityEngine.Screen.width/2, UnityEngine.Screen.height/5), "Send event with dictionary of arguments"))
        {
            System.Collections.Generic.Dictionary<string, object> attributes = new System.Collections.Generic.Dictionary<string, object>();
            attributes.Add("arg 1 name 1", "arg 1 value 1");
            attributes.Add("arg 1 name 2", 2.5f);
            System.Collections.ArrayList arg1C = new System.Collections.ArrayList();
            arg1C.Add("arg 1c value 1");
            arg1C.Add("arg 1c value 2");
            attributes.Add("arg 1C", arg1C);
            // In this form the dictionary's keys are the argument names, and the dictionary comes
            // before the event name.
            Apsalar.SendEvent(attributes, "Event with dictionary of arguments");
        }
    }

    public virtual void Main()
    {
    }
}
