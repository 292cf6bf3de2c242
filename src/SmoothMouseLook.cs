/*
 * Moves this camera sideways around its starting position and keeps it aimed at Look_At. With no
 * touch, the offset moves at a steady rate and reverses at the edges of a window. A drag inside a
 * screen rectangle sets the direction and pulls the offset toward the drag. retouching() runs
 * first in each Update and sets the touch state, speed and offset that the movement code then
 * reads.
 */
using UnityEngine;

public class SmoothMouseLook : MonoBehaviour
{

	/// <summary>
	/// lastTouch is the tracked finger's position from the previous frame. It is reset to zero when
	/// that finger lifts.
	/// </summary>
	Vector2 lastTouch;
	/// <summary>
	/// scroleFactor sets the direction and speed of the sideways drift. Its value is ±0.1 after a
	/// drag, 0 when the window edge is reached during a touch, and it flips sign at the edges when
	/// nothing touches the screen.
	/// </summary>
	float scroleFactor = 0.1f;
	public Transform Look_At;
	public static SmoothMouseLook instance;
	[HideInInspector]
	public float rotationX = 0.0F, rotationY = 0.0F;
	public float sensitivity = 4f;
	public float sensitivityAmt = 4f;
	/// Minimum  X angle.
	public float minimumX = -360F;
	/// Maximum  X angle.
	public float maximumX= 360F;
	/// Minimum  Y angle.
	public float minimumY = -85F;
	///Maximum Y angle.
	public float maximumY = 85F;
	public float smoothSpeed = 0.35f;
	[HideInInspector]
	public float inputY;
	Quaternion originalRotation;
	Vector3 originalPosition;
	private void OnEnable ()
	{
		// Each enable overwrites instance, so the most recently enabled copy is the one others
		// reach.
		instance = this;
	}

		
	void Start ()
	{
		/// Make the rigid body not change rotation.
		if (GetComponent<Rigidbody>()) {
			// Stops physics from turning the camera, so only LookAt sets its rotation.
			GetComponent<Rigidbody>().freezeRotation = true;
		}
			
		myTransform = transform;
		// The rest position is taken from localPosition but is later written back as a world
		// position. The two only match when the object has no rotated or offset parent.
		originalRotation = myTransform.localRotation;
		originalPosition = myTransform.localPosition;
		sensitivityAmt = sensitivity;
	}

	[HideInInspector]
	public float recoilX;
	[HideInInspector]
	public float recoilY;
	public bool hideCursor;
		
	Transform myTransform;	
	float MoveY_new=0f;
	float MoveX_new=0f;
	float moveX;
	float moveY;
	bool left;
	bool right;	
	Vector2 touchBoundray;
	Vector3 myPos;

	bool isTouch;
	float touchFingerId = -1;
	/// <summary>
	/// The touch area starts 22% up the screen and spans the full width. Its height is 0.55 times
	/// the screen width, not the screen height.
	/// </summary>
	Rect recTpos = new Rect(0, (Screen.height*0.22f), Screen.width*1f , Screen.width*0.55f);
	void Update ()
	{
		
		// Skips all movement while the game is paused, for example after timeScale is set to 0.
		if (Time.timeScale > 0 && Time.smoothDeltaTime > 0) 	
		{
			retouching();
					
				if(isTouch)
				{
						// While a finger is down, the offset grows by scroleFactor × 3 × deltaTime
						// × 10. With 0.1 at 0.02 s per frame that is 0.06 per frame. It is then
						// held within -10.2 to 15.
						moveX += (scroleFactor*3) * (Time.deltaTime*10);
						moveX=Mathf.Clamp(moveX,-10.2f ,15);
						// The offset is only applied while originalPosition.x + moveX lies
						// strictly between 282 and 308. Outside that range, a zero scroleFactor
						// stops further growth until the touch ends.
						if(originalPosition.x + moveX>282 && originalPosition.x + moveX<308)
						{
						
								MoveX_new = (moveX );
					
								
						}
						else
						{
								scroleFactor=0;
							
						}
					
				}else{
					// With no touch, the drift runs at scroleFactor × 1.5 × deltaTime × 15. At the
					// edge of the window the sign flips toward the start, so the camera bounces. A
					// zero left over from a touch is restarted at 0.1.
					moveX += (scroleFactor*1.5f) * (Time.deltaTime*15);
						if(originalPosition.x + moveX>282 && originalPosition.x + moveX<308)
						{
						
								MoveX_new = (moveX );
					
								 
						}	
							else if(scroleFactor>0  && moveX > 0)
								scroleFactor=-scroleFactor;
							else if(scroleFactor<0  && moveX < 0)
								scroleFactor=-scroleFactor;
							else if(scroleFactor==0)
								scroleFactor+=0.1f;
						
				}
				// Positive moveX moves the camera toward negative x. MoveY_new is never changed
				// from 0 here, so the height stays fixed.
				myTransform.position=originalPosition + new Vector3(-MoveX_new, -MoveY_new, 0);
			transform.LookAt (Look_At);
		}
			
	}
		
	/// <summary>
	/// % keeps the sign of its input, so -370 becomes -10 and 725 becomes 5. The result is then
	/// bounded to [min, max].
	/// </summary>
	public static float ClampAngle (float angle, float min, float max)
	{
		angle %= 360;
		if((angle >= -360 && angle <= 360)) {
			if (angle < -360)
				angle += 360;
			if (angle > 360)
				angle -= 360;
		}
		return Mathf.Clamp (angle, min, max);
	}

	/// <summary>
	/// Tracks one finger at a time through touchFingerId, where -1 means no finger. Only touches
	/// inside recTpos can start or steer tracking.
	/// </summary>
	private void retouching()
		{
					
				foreach(Touch touch in Input.touches)
					{
					
					if(recTpos.Contains(touch.position) )	
					{
						
						// Any new touch inside the area sets isTouch, but only the first one is
						// recorded as the tracked finger.
						if(  touch.phase == TouchPhase.Began)
						{
							
							isTouch=true;
							if(touchFingerId == -1	) 
							{
								lastTouch = touch.position;
								touchFingerId = touch.fingerId;
								
							}
							
						}else if( touchFingerId == touch.fingerId &&  touch.phase == TouchPhase.Moved ) 
						{
							
							Vector2 moveTo = touch.position;
							Vector2 distance = moveTo - lastTouch;
							// Mathf.Sign returns 1 for zero or positive values, so a purely
							// vertical move still counts as rightward. For example, a 5-pixel move
							// to the left gives -0.1.
							scroleFactor = Mathf.Sign(moveTo.x - lastTouch.x) / 10;
							lastTouch = moveTo;
							moveX= Mathf.Lerp (moveX, distance.x, Time.deltaTime * 1.5f);
						}
					
					}
					
					// Release is checked outside the area test, so lifting the tracked finger
					// anywhere on screen ends tracking.
					if(touchFingerId == touch.fingerId && (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) ) 
					{
						lastTouch= Vector2.zero;
						touchFingerId = -1;
						
						isTouch=false;
						
					}
				
					}
				
		}					
}	
