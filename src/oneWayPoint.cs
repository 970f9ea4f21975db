/*
 * Moves a rigidbody through Waypoint at speed, moving on once it is within 1 unit of the current
 * target. Each physics step, the player's distance decides the state: within distance it walks
 * facing the target, and beyond that it stops, faces the player and idles.
 */
using UnityEngine;

[System.Serializable]
public class oneWayPoint : MonoBehaviour {
	
	public Transform[] Waypoint;
	public float speed = 4.0f;
	private int currentWaypoint = 0;
	public bool loop = true;
	public float distance = 5.0f;
	private Transform other;
	
	public virtual void  Awake (){
		// Element 0 becomes this object's own transform, so its offset is always 0 and the first
		// step moves straight on to Waypoint[1].
		Waypoint[0] = transform;
	}
	public virtual void  Start (){
		other = GameObject.FindWithTag("Player").transform;
	}
	
	public virtual void  FixedUpdate (){
		// The cast truncates the distance, so 5.9 units becomes 5 and counts as within a distance
		// of 5.
		int farDistance = (int)Vector3.Distance (other.position,transform.position);
		Vector3 direction;
		Vector3 velocity = Vector3.zero;
		Vector3 targetWaypoint = Vector3.zero;
		if(currentWaypoint < Waypoint.Length){
				targetWaypoint = Waypoint[currentWaypoint].position;
				direction = targetWaypoint - transform.position;
				// On the step that advances the index, the current velocity is kept.
				velocity = rigidbody.velocity;
				if (direction.magnitude < 1){
						currentWaypoint++;
				}
				else{
						velocity = direction.normalized * speed;
				}
		}else{
				// Past the end, velocity stays zero for this step either way, and loop only resets
				// the index for the next step.
				if(loop){
						currentWaypoint = 0;
				}else{
						velocity = Vector3.zero;
				}
		}
		rigidbody.velocity = velocity;
		if(farDistance <= distance){
				rigidbody.velocity = velocity;
				transform.LookAt(targetWaypoint);
				animation.CrossFade("walk");
		}
		// Beyond distance the patrol velocity is overridden with zero, even while a waypoint is
		// pending.
		if(farDistance > distance){
				transform.LookAt(other);
				rigidbody.velocity = Vector3.zero;
				animation.CrossFade("idle");
		}
	}
	public virtual void Main () {}
}
