/*
 * Shifts a gear knob graphic with swipes on this object: press and release positions are stored,
 * and each frame Update moves the knob's pixelInset for any swipe longer than 80 pixels, with isup
 * locking horizontal moves and isright locking vertical ones.
 */
using UnityEngine;

public class swipe : MonoBehaviour {
	
		public GUITexture gear;
		
		bool isclicked;
		Vector2 pos1, pos2;
		
		bool isdown= false;
		bool isright= false;
		bool isup= false;
		
		void Awake ()
		{
			
			gear.pixelInset = new Rect(0f, -gear.pixelInset.height + 0.1f , Screen.width/10, Screen.width/10) ;
		}
		
		//Mobile Swipe
		
		void Update ()
		{
			//gear shifting mobile control
			if (pos1.x - pos2.x > 80 && !isup) //2 to 1st
			{		
				print("left swipe");
				gear.pixelInset = new Rect(-gear.pixelInset.height/18f, -gear.pixelInset.height/1.5f, Screen.width/10, Screen.width/10);
				isright = false;
			}		
			if (pos1.x - pos2.x < -80 && !isup) //2nd to 3rd
			{
				print("right");
				gear.pixelInset = new Rect(gear.pixelInset.height/1f, -gear.pixelInset.height/1.5f, Screen.width/10, Screen.width/10);
				isright = true;
			}		
			if (pos1.y - pos2.y > 80 && !isright) //1st to nutral
			{		
				print("down swipe");
				gear.pixelInset = new Rect(0f, -gear.pixelInset.height/1.5f, Screen.width/10, Screen.width/10);
				isdown = true;
				 isup = false;
			}
			
			if (pos1.y - pos2.y < -80 && !isright) //nutral to 2nd
			{
				print("up");
				gear.pixelInset = new Rect(0f, gear.pixelInset.height/1f, Screen.width/10, Screen.width/10);
				isup = true;
				isdown = false;
			}
			
			print(" isdown " + isdown + " isup " + isup + " isright " + isright);
	}
	
		
		 void OnMouseDown () 
		 {
			isclicked = true;
			// Both points start equal, so Update sees no swipe until release; after that the last
			// swipe is reapplied every frame until the next press.
			pos1 = Input.mousePosition;
			pos2 = Input.mousePosition;
		 }
		 
		void  OnMouseUp () 
		{
			isclicked = false;
			pos2 = Input.mousePosition;
		}
}
