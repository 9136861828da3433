using System;
using UnityEngine;

[Serializable]
public class Doors : MonoBehaviour
{

    //Audio Samples
    public AudioClip doorOpenSound;
    public AudioClip doorCloseSound;

    //Door Close Pause 
    public float doorCloseSoundPause;

    //Door Open Speed
    public int doorOpenCloseSpeed;

    //Define Handle to Color Changer Script
    ColorChanger ColorChangerScript;

    //Define Door joint
    ConfigurableJoint doorJoint;

    //Define variables
    int doorSpeed;
    float doorCloseSoundPauseInit;
    bool doorOpenCloseSoundFlag;
    bool doorOpenClose;
    bool onMouseDownFlag;
    float closedDoorPosition;

    public Doors ()
	{
		//Initialize variables
		
		doorCloseSoundPause = 50f;
		doorOpenCloseSpeed = 1;
		
		doorSpeed = 0;
		doorCloseSoundPauseInit = 0.0f;
		doorOpenCloseSoundFlag = false;
		// Starts true so that the first click flips it to false and opens the door.
		doorOpenClose = true;
		onMouseDownFlag = false;
		closedDoorPosition = 0f;

	}

	// Use this for initialization
	public void Start ()
	{
		//Defines Door joint
		doorJoint = this.GetComponent(typeof(ConfigurableJoint)) as ConfigurableJoint;
		//Checks if door joint is initialized.
		if (!doorJoint)
			Debug.Log ("No handle to door joint");

		//Defines Handle to Color changer script
		ColorChangerScript = this.GetComponent(typeof (ColorChanger)) as ColorChanger;
		//Checks if color changer script is initialized.
		if (!ColorChangerScript)
			Debug.Log ("No Handle to ColorChanger script");

		//Initialize angular velocity to 0
		doorJoint.targetAngularVelocity = Vector3.zero;

		//Get Door Speed
		doorSpeed = doorOpenCloseSpeed;

		//Gets the starting position of the door
		closedDoorPosition = this.transform.eulerAngles.y;
	}

    /// <summary>
    /// Only records the click; the joint and sounds are handled in the next physics step.
    /// </summary>
    public void OnMouseDown()
    {
		//Flip the value of the door open/close flag from true to false or vice versa
		doorOpenClose = !doorOpenClose;

		//Set flag to true
		onMouseDownFlag = true;
    }

	public void FixedUpdate ()
	{
		//Check if Mouse Down flag has been enabled
		if (onMouseDownFlag) {
			//Set flag to false to prevent this statement from repeating
			onMouseDownFlag = false;
			
			//Check if door is open or closed
			if (doorOpenClose == false) {	
				//Play Door Opening Sound
				AudioSource.PlayClipAtPoint (doorOpenSound, this.transform.position);
				//Cancel a pending close sound
				doorOpenCloseSoundFlag = false;
				doorCloseSoundPauseInit = 0.0f;
		
				//Open Door
				doorJoint.targetAngularVelocity = new Vector3 (doorSpeed, 0, 0);
			} 
			else {
				//Set Flag of Door Closing True
				doorOpenCloseSoundFlag = true;
	
				//Close Door
				doorJoint.targetAngularVelocity = new Vector3 (doorSpeed * -1, 0, 0);
			}
		}


		//Plays door closing sound once door has closed
		if (doorOpenCloseSoundFlag)
		{
			//Add Sign of the y rotation angle of the door.
			doorCloseSoundPauseInit += Mathf.Sign(Mathf.Abs(this.transform.eulerAngles.y));
			
			//Check is door has closed
			if (doorCloseSoundPauseInit > 90f - 3f) {
				//Play door close sound
				AudioSource.PlayClipAtPoint (doorCloseSound, this.transform.position);
			
				//Must set variable to 0 to prevent continous incrimenting.
				doorCloseSoundPauseInit = 0.0f;

				//Must set this flag to false to prevent door close sound from repeating.
				doorOpenCloseSoundFlag = false;
			}

		}

	}

    public void Main()
    {
    }
}
