/*
 * Moves and aims this object along a path built from the CameraPoints list. Start caches each
 * point's focus and camera positions into two parallel lists. Update runs only while the Gameplay
 * component is in SelectCharacter or RocksFalling, reading keys and joystick buttons to change a
 * progress value between 0 and 99.9 and a pull-back distance. It then samples both lists through
 * FindPoint, placing the object at the camera path and pointing it at the focus path.
 */
using System.Collections.Generic;
using UnityEngine;

public class TestControl : MonoBehaviour {
    public MovingDoor Door;
    public RockSpawner Rocks;

    public List<CameraPoint> CameraPoints;

    private List<Vector3> cameraPositions = new List<Vector3>();
    private List<Vector3> focusPoints = new List<Vector3>();

    public float currentProgress = 0f;
    public float MaxSpin = 4f;
    public float MinSpin = 2f;
    /// <summary>
    /// Start overwrites this with MinSpin, so the starting value of 20 is never used.
    /// </summary>
    private float currentSpin = 20f;
    public float Acceleration = 0.5f;

    public float Distance = 0f;

    /// <summary>
    /// Offset in progress units on each side of currentProgress; averaging the two sampled points
    /// rounds off corners where sections meet.
    /// </summary>
    public float Curve = 1f;

    public float MaxDistance = 20f;
    public float MinDistance = -5f;
    public float DistanceSpeed = 4f;

    void Start () {
        // Positions are read only once, so moving the point objects later has no effect; both
        // lists share CameraPoints' indexes.
        CameraPoints.ForEach((point) => {
            focusPoints.Add(point.FocusPoint.transform.position);
            cameraPositions.Add(point.CameraPosition.transform.position);
        });
        currentSpin = MinSpin;
    }

    public void OpenURL (string url) {
        Camera.main.GetComponent<SFX> ().PlaySound ("Click");
        Application.OpenURL (url);
    }

    public void GoToEnd () {
        currentProgress = 94f;
    }

	void Update () {
        if (CameraPoints.Count > 0) {
            if (GetComponent<Gameplay> ().State == GameState.SelectCharacter || GetComponent<Gameplay> ().State == GameState.RocksFalling) {
                if (Input.GetKey (KeyCode.UpArrow) || Input.GetKey (KeyCode.JoystickButton8)) {
                    Distance -= Time.deltaTime * DistanceSpeed;
                } else if (Input.GetKey (KeyCode.DownArrow) || Input.GetKey (KeyCode.JoystickButton10)) {
                    Distance += Time.deltaTime * DistanceSpeed;
                }
                if (Input.GetKey (KeyCode.JoystickButton4) || Input.GetKey (KeyCode.JoystickButton11) || Input.GetKey (KeyCode.LeftArrow)) {
                    // Spin grows by Acceleration per second while held, but the step added to
                    // progress is applied once per frame and is not scaled by time.
                    currentSpin += Time.deltaTime * Acceleration;
                    if (currentSpin > MaxSpin) {
                        currentSpin = MaxSpin;
                    }
                    // A step that would reach or pass 0 is skipped and spin falls back to MinSpin,
                    // so progress stops slightly short of the start.
                    if (currentProgress - currentSpin > 0) {
                        currentProgress -= currentSpin;
                    } else {
                        currentSpin = MinSpin;
                    }
                } else if (Input.GetKey (KeyCode.JoystickButton5) || Input.GetKey (KeyCode.JoystickButton9) || Input.GetKey (KeyCode.RightArrow)) {
                    currentSpin += Time.deltaTime * Acceleration;
                    if (currentSpin > MaxSpin) {
                        currentSpin = MaxSpin;
                    }
                    if (currentProgress + currentSpin < 100) {
                        currentProgress += currentSpin;
                    } else {
                        currentSpin = MinSpin;
                    }
                } else {
                    currentSpin = MinSpin;
                }
            } else {
                currentSpin = MinSpin;
            }

            // Capping at 99.9 keeps FindPoint's second index inside the list.
            if (currentProgress > 99.9f) {
                currentProgress = 99.9f;
            } else if (currentProgress < 0f) {
                currentProgress = 0f;
            }

            if (Distance < MinDistance) {
                Distance = MinDistance;
            } else if (Distance > MaxDistance) {
                Distance = MaxDistance;
            }

            transform.LookAt (MidPoint (FindPoint (currentProgress - Curve, focusPoints), FindPoint (currentProgress + Curve, focusPoints)));
            transform.position = MidPoint (FindPoint (currentProgress - Curve, cameraPositions), FindPoint (currentProgress + Curve, cameraPositions));

            // Pulls the object back along its view direction; a negative Distance, down to
            // MinDistance, moves it forward instead.
            transform.position += transform.forward * (-Distance);
        }
	}

    /// <summary>
    /// With 5 points and progress 60, 0.6 × 4 = 2.4, which blends points[2] and points[3] at 0.4.
    /// At least two points are needed.
    /// </summary>
    private Vector3 FindPoint (float progress, List<Vector3> points) {
        if (progress > 99.9f) {
            progress = 99.9f;
        } else if (progress < 0f) {
            progress = 0f;
        }

        float progress01 = progress / 100f;

        // Counts sections from CameraPoints, so both cached lists must match its length.
        float sectionNumber = progress01 * (CameraPoints.Count - 1);

        float sectionProgress = sectionNumber - Mathf.Floor (sectionNumber);

        return Vector3.Lerp (points [Mathf.FloorToInt (sectionNumber)], points [Mathf.FloorToInt (sectionNumber) + 1], sectionProgress);
    }

    private Vector3 MidPoint (Vector3 first, Vector3 second) {
        return Vector3.Lerp (first, second, 0.5f);
    }
}
