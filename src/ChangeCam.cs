/*
 * Each nextCam call moves the main camera to the next object named CamPos1 to CamPos6, wrapping
 * after 6.
 */
using UnityEngine;

public class ChangeCam : MonoBehaviour {

    private static int camNum = 1;

    public void nextCam(){
        if (camNum < 6) camNum += 1;
        else if (camNum == 6) camNum = 1;

        string camPos = "CamPos" + camNum;
        Camera.main.transform.position = GameObject.Find(camPos).transform.position;
    }
}
