/*
 * Invoke shows the activateThis object and hides deactivateThis, in that order.
 */
using UnityEngine;

public class TutorialNextScript : MonoBehaviour {


public GameObject deactivateThis;
public GameObject activateThis;

/////////////////
public void Invoke() 
{

activateThis.SetActive(true);
deactivateThis.SetActive(false);
}
}
