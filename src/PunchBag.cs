using UnityEngine;

/// <summary>
/// Has no behaviour; punching is handled in Score.
/// </summary>
public class PunchBag : MonoBehaviour {
	//transform bag for punching
	public Transform bag1;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//punch down
	void OnMouseDown(){
	}

	void punchTheBag(){
	
	}
}
