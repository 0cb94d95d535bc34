/*
 * Switches which panels are shown: each handler first calls disable to hide all six, then
 * activates its own, leaving one city or both zones visible.
 */
using UnityEngine;

public class loadCityContact : MonoBehaviour {
	public GameObject zoneA, zoneB;
	public GameObject city1, city2, city3, city4;
	
	/// <summary>
	/// Cities keep their scene-set state until a handler runs.
	/// </summary>
	void Start(){
		zoneA.SetActive (true);
		zoneB.SetActive (true);
	}

	public void loadZone(){
		disable ();
		zoneA.SetActive (true);
		zoneB.SetActive (true);
	}

	public void loadCity1(){
		disable ();
		city1.SetActive (true);
	}

	public void loadCity2(){
		disable ();
		city2.SetActive (true);
	}

	public void loadCity3(){
		disable ();
		city3.SetActive (true);
	}

	public void loadCity4(){
		disable ();
		city4.SetActive (true);
	}

	public void disable(){
		zoneA.SetActive (false);
		zoneB.SetActive (false);
		city1.SetActive (false);
		city2.SetActive (false);
		city3.SetActive (false);
		city4.SetActive (false);
	}

}
