/*
 * Holds a staircase's tiles in order, lights the tiles a roll can reach in the team's material and
 * marks them Selectable; Deselect resets every tile.
 */
using UnityEngine;


public class Step : MonoBehaviour {
	public bool Selectable;
	public Steps Staircase;
	public bool EndTile;
	 // Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void Highlight(Material highlight) {
		gameObject.GetComponent<Renderer>().material = highlight;
		Selectable = true;
	}

	public void Deselect() {
		gameObject.GetComponent<Renderer>().material = Staircase.DefaultMaterial;
		Selectable = false;
	}
}

public class Steps : MonoBehaviour {
	public Step[] Staircase;
	public Material[] Materials;
	public Material DefaultMaterial;

	public void Highlight (GameObject step, int roll, Teams team) {
		int move = 0;
		if (step != null) {
			// A null step, or one not in the array, gives 0; otherwise the count starts just past
			// that step.
			move = 1 + System.Array.IndexOf(Staircase, step.GetComponent<Step>());
		}
		// For example, with the step at index 2 and a roll of 3, move is 3 and tiles 3 to 5 light
		// up, stopping at the array end.
		for (int i = move; i < (Staircase.Length) && (i < (roll+(move))); i ++) {
			Staircase[i].Highlight(Materials[(int)team]);
		} 

		
	}
	public void Deselect() {
		for (int i = 0; i < (Staircase.Length); i ++) {
			Staircase[i].Deselect();
		} 
	}

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
