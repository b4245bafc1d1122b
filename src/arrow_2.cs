/*
 * Aims this object at the children of RingParent one at a time, in hierarchy order, and counts
 * each destroyed one in the static free_collect. Every counted ring hides mission. From the 15th
 * ring on, the level-complete ad call runs and the panel is shown, and both repeat for each
 * further ring.
 */
using UnityEngine;
using EasyRoads3D;

public class arrow_2 : MonoBehaviour
{

		
		private GameObject point;
	public GameObject mission;
	public GameObject levelCompletePanel;
		public Transform target;
		public float distance;
		public GameObject RingParent;
		public GameObject[] rings;
		public static int free_collect;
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
		free_collect = 0;
				
			
		}
		void Update ()
		{
			if (index >= rings.Length) {
				return;
			}
			if (rings [index]) {
				target = rings [index].transform;
			}
		
		// Only one ring is counted per frame, even if several later rings were already destroyed.
		if (!rings [index]) {
			index++;
			free_collect++;
			mission.gameObject.SetActive(false);
			if(free_collect>=15){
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
