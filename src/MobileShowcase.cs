using UnityEngine;
using UnityEngine.EventSystems;

public class MobileShowcase : MonoBehaviour, IPointerClickHandler
{
    public GameObject cameras;

    /// <summary>
    /// Each click toggles the cameras object between active and inactive.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        if (cameras.active == true) // if the cameras are active
            cameras.SetActive(false); // turn them off
        else if (cameras.active == false) 
            cameras.SetActive(true);
    }


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }
}
