using UnityEngine;

public class Spinner : MonoBehaviour {
	private float spinTimer;
	private float spin;
	public AnimationCurve SpinCurve;
	public float MinSpinTimer = 3;
	public float MaxSpinTimer = 4;
	public int[] Results; 
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Spin sets this; the result is read once, on the frame it drops to zero or below.
		if (spinTimer > 0) {
			Debug.Log(spinTimer);
			spinTimer -= Time.deltaTime;
            spin += 4 * SpinCurve.Evaluate(spinTimer);
            spin = spin % 360;
            // A negative z turns clockwise, by four times the curve value each frame.
            gameObject.GetComponent<RectTransform>().Rotate(new Vector3(0, 0, -4 * SpinCurve.Evaluate(spinTimer)));

			if (spinTimer <= 0) {
				//Gets the result of the spin
				Gameplay game = Camera.main.GetComponent<Gameplay>();
				TestControl test = Camera.main.GetComponent<TestControl>();
                // Eight 45-degree slices: z of 100 floors to 2 and reads Results[5], so Results
                // needs eight entries.
                game.Roll = Results[7-(int)Mathf.Floor(gameObject.transform.eulerAngles.z / 45)];
                

				//if it hit a rock, a rock is spawned on the path
                // if it hit a gate, the gate begins opening in the cutscene
                //otherwise the player rolls the dice for their movement
				if (game.Roll == -1) {
                    Camera.main.GetComponent<SFX>().PlaySound("SpinnerGate");
                    // If there is no rock on the path, a gate result just restarts the turn.
                    if (GameObject.FindGameObjectsWithTag("Rock").Length == 0) {
                        game.SwitchState(GameState.TurnStart);
                    } else {
                        test.GoToEnd();
                        game.SwitchState(GameState.GateCutscene);
                        test.Door.Release();
                        Camera.main.GetComponent<SFX>().PlaySound("Gate");
                    }
				} else if (game.Roll == 0){
                    Camera.main.GetComponent<SFX>().PlaySound("SpinnerRock");
                    game.SwitchState(GameState.RockCutscene);
					test.Rocks.SpawnRock();
				} else {
                    Camera.main.GetComponent<SFX>().PlaySound("SpinnerLand");
                    game.SwitchState(GameState.DiceCutscene);
				}
			}
		}
	}

	public void Spin ()
    {
        Camera.main.GetComponent<SFX>().PlaySound("Spin");
        // The spin length is random between the limits, 3 to 4 seconds by default.
        spinTimer = Random.Range(MinSpinTimer, MaxSpinTimer);
        spin = 0;
    }
}
