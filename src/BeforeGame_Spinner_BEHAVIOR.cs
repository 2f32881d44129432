/*
 * Spins a UI element without stopping about its z axis, clockwise on screen at 200 × 1.2 = 240
 * degrees per second.
 */
using UnityEngine;

public class BeforeGame_Spinner_BEHAVIOR : MonoBehaviour {
	private float rotateSpeed = 200f;
	private RectTransform rectComponent;

	private void Start(){
		rectComponent = GetComponent<RectTransform>();
	}

	private void Update() => rectComponent.Rotate(0f, 0f, -rotateSpeed * Time.deltaTime*1.2f);
}
