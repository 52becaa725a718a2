/*
 * Counts taps on one named scene object and, on the sixth tap, sets a flag and calls
 * AdManager.displayMotto once; from then on the flag stops Update from handling any touch.
 */
using System;
using UnityEngine;
using Object=UnityEngine.Object;

[System.Serializable]
public class JavidIran : MonoBehaviour
{

    private int tapCounter;
    private bool toastFlag;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // Only the first touch is read, and only in its Began phase, so a finger held down counts
        // as one tap.
        if (!toastFlag && (Input.touches.Length > 0) && (Input.touches[0].phase == TouchPhase.Began)) {
            var hit = default(RaycastHit);
            var ray = Camera.main.ScreenPointToRay(Input.touches[0].position);

            if (Physics.Raycast(ray, out hit)) {

                var hitName = hit.transform.gameObject.name;
                if (hitName == "JaavidIran") {
                    tapCounter++;
                    print("touched the secret part " + tapCounter + " times!");

                    // The test is strictly greater than 5, so taps one to five only print and the
                    // sixth tap triggers.
                    if (tapCounter > 5) {
                        toastFlag = true;
                        AdManager.displayMotto();
                    }
                }


            }
        }
    }
}
