/*
 * Turns this object to face the next ring of the current level and counts rings as they vanish.
 * Start picks one of eight ring parents from LevelManager.level_play and copies its children, in
 * hierarchy order, into rings. Each Update aims at rings[index] while that ring exists. Once the
 * ring is destroyed, index moves on, collect grows by one and the score text rises by 10.
 */
using UnityEngine;
using EasyRoads3D;
using UnityEngine.UI;

public class arrowMovement : MonoBehaviour
{
		private GameObject point;
		public Transform target;
		public float distance;
		public GameObject RingParent;
		public GameObject RingParent2;
		public GameObject RingParent3;
		public GameObject RingParent4;
		public GameObject RingParent5;
		public GameObject RingParent6;
		public GameObject RingParent7;
		public GameObject RingParent8;
		public GameObject[] rings;
		/// <summary>
		/// Static, so one count is shared by every instance and can be read without a reference;
		/// Start sets it back to 0.
		/// </summary>
		public static int collect;
		public float height = 0.5f;
		public float damping = 5f;
		public bool smoothRotation = true;
		public bool followBehind = true;
		public float rotationDamping = 10f;
		public Text score_text;
		/// <summary>
		/// Start does not reset this. Each counted ring adds 10, so after three rings the text
		/// reads "Score: 30".
		/// </summary>
		int level1score = 0;
		int index;

		
		void Start ()
		{
		
		// Values outside 1 to 8 match no branch, which leaves rings as it was set in the
		// Inspector.
		if(LevelManager.level_play==1){
				print("In Arrow L1");
				rings = new GameObject[RingParent.transform.childCount];	
				for (int i=0; i<RingParent.transform.childCount; i++) {
					rings [i] = RingParent.transform.GetChild (i).gameObject;
				}
		}
		else if(LevelManager.level_play==2){
			print("In Arrow L2");
			rings = new GameObject[RingParent2.transform.childCount];	
			for (int i=0; i<RingParent2.transform.childCount; i++) {
				rings [i] = RingParent2.transform.GetChild (i).gameObject;
			}

		}
		else if(LevelManager.level_play==3){
			print("In Arrow L3");
			rings = new GameObject[RingParent3.transform.childCount];	
			for (int i=0; i<RingParent3.transform.childCount; i++) {
				rings [i] = RingParent3.transform.GetChild (i).gameObject;
			}

		}
		else if(LevelManager.level_play==4){
			print("In Arrow L4");
			rings = new GameObject[RingParent4.transform.childCount];	
			for (int i=0; i<RingParent4.transform.childCount; i++) {
				rings [i] = RingParent4.transform.GetChild (i).gameObject;
			}

		}
		else if(LevelManager.level_play==5){
			print("In Arrow L5");
			rings = new GameObject[RingParent5.transform.childCount];	
			for (int i=0; i<RingParent5.transform.childCount; i++) {
				rings [i] = RingParent5.transform.GetChild (i).gameObject;
			}

		}
		else if(LevelManager.level_play==6){
			print("In Arrow L6");
			rings = new GameObject[RingParent6.transform.childCount];	
			for (int i=0; i<RingParent6.transform.childCount; i++) {
				rings [i] = RingParent6.transform.GetChild (i).gameObject;
			}

		}
		else if(LevelManager.level_play==7){
			print("In Arrow L7");
			rings = new GameObject[RingParent7.transform.childCount];	
			for (int i=0; i<RingParent7.transform.childCount; i++) {
				rings [i] = RingParent7.transform.GetChild (i).gameObject;
			}

		}
		else if(LevelManager.level_play==8){
			print("In Arrow L8");
			rings = new GameObject[RingParent8.transform.childCount];	
			for (int i=0; i<RingParent8.transform.childCount; i++) {
				rings [i] = RingParent8.transform.GetChild (i).gameObject;
			}

		}
		
		

		index = 0;
		collect = 0;
			
		}
		void Update ()
		{
			// After the last ring, Update returns before lookRotation, so the object keeps its
			// final orientation.
			if (index >= rings.Length) {
				return;
			}
			if (rings [index]) {
				target = rings [index].transform;
			}
		
		// Unity's object test is false for a destroyed ring. In that frame target still holds the
		// old transform, so lookRotation skips it, and the next ring becomes the target only on
		// the following frame.
		if (!rings [index]) {
			index++;
			collect++;
			level1score=level1score+10;
			score_text.text="Score: "+ level1score.ToString();
		
				
				
			}

			lookRotation ();

		
		}
	
		void FixedUpdate ()
		{
		
		}

		void lookRotation ()
		{
				if (smoothRotation) {
					if (target) {
						transform.LookAt(target,target.up);
					}
				} else if (target) {
					transform.LookAt(target,target.up);
				}
		}



}
