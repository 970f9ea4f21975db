using UnityEngine;

[System.Serializable]
public class WayPointGizmo : MonoBehaviour {
	
	/// <summary>
	/// Gizmos join these in array order as an open chain; nothing links the last waypoint back to
	/// the first.
	/// </summary>
	public Transform[] waypoints;
	
	//The Function that will be called for drawing the Gizmos
	public virtual void  OnDrawGizmos (){
			//The Color of the Drawn Gizmos
			Gizmos.color = Color.white;
		
			//For Every Waypoint in our List
			for (var i = 0; i < waypoints.Length; i++){
					//The Position of the Current Waypoint
					var tempPos = waypoints[i].position;
				
					//if we are not drawing the first waypoint
					if (i > 0){
							//set pos to the previous waypoint position
							var prevPos = waypoints[i - 1].position;
							
							//Draw a line from the previous waypoint position, to the current one
							Gizmos.DrawLine(prevPos, tempPos);
					}
			}
	}
	public virtual void Main () {}
}
