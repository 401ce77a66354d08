/*
 * Moves each background layer against the camera's horizontal motion, scaled by the layer's depth,
 * to give a sense of distance. Start records the camera position and the per-layer scales.
 * LateUpdate runs after other updates, so it sees the camera movement made in the current frame.
 */
using UnityEngine;

public class Parallax : MonoBehaviour {

    public Transform[] backgrounds;
    private float[] parallaxScales;
    public float smoothing;
    private Transform cam;
    private Vector3 previousCamPos;

    public Camera mainCamera;
   
    // Use this for initialization
    void Start () {
        cam = mainCamera.transform;
        previousCamPos = cam.position;

        parallaxScales = new float[backgrounds.Length];
        for(int i = 0; i < backgrounds.Length; i++)
        {
            // A layer at z -2 gets scale 2. A layer at z 0 stays still, and a positive z moves it
            // along with the camera.
            parallaxScales[i] = backgrounds[i].position.z * -1;
        }

	}
	
	// Update is called once per frame
	void LateUpdate () {
	for(int i = 0; i < backgrounds.Length; i++)
        {
            // For example, if the camera moves right by 0.5 and the scale is 2, parallax is -1.
            float parallax = (previousCamPos.x - cam.position.x) * parallaxScales[i];
            float backgroundTargetPosX = backgrounds[i].position.x + parallax;
            Vector3 targetPos = new Vector3(backgroundTargetPosX, backgrounds[i].position.y , backgrounds[i].position.z);

            // Lerp covers only part of the gap each frame, and its t is clamped at 1.
            backgrounds[i].position = Vector3.Lerp(backgrounds[i].position, targetPos, smoothing * Time.deltaTime);

        }
        // Storing this makes the next frame measure only new movement.
        previousCamPos = cam.position;
	}
}
