/*
 * Aims this object at the children of RingParent one at a time, in hierarchy order, and counts
 * each destroyed one in the static champ_collect, which Start resets to 0. When the count reaches
 * 7, the level-complete ad runs and levelCompletePanel is shown. A parent with fewer than seven
 * children never reaches that count.
 */
using UnityEngine;
using EasyRoads3D;

public class arrow_champ : MonoBehaviour
{
		private GameObject point;
		public Transform target;
	public GameObject levelCompletePanel;
		public float distance;
		public GameObject RingParent;
		public static int champ_collect;
		public GameObject[] rings;
		public float height = 0.5f;
		public float damping = 5f;
		public bool smoothRotation = true;
		public bool followBehind = true;
		public float rotationDamping = 10f;
		int index;

		
	
		void Start ()
		{
				
				rings = new GameObject[RingParent.transform.childCount];	
				for (int i=0; i<RingParent.transform.childCount; i++) {
						rings [i] = RingParent.transform.GetChild (i).gameObject;
				}
		index = 0;
		champ_collect = 0;
				
		}
		void Update ()
		{
			// Past the last ring, nothing more is counted and the object no longer turns.
			if (index >= rings.Length) {
				return;
			}
			if (rings [index]) {
				target = rings [index].transform;
			}
		
		if (!rings [index]) {
			index++;
			champ_collect++;
			if(champ_collect>=7){
				GameOAds.Instance.levelCompleteAds();
				levelCompletePanel.gameObject.SetActive(true);
			}
				
				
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
