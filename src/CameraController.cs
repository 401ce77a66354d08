using UnityEngine;

public class CameraController : MonoBehaviour
{
    public bool isFollowing;
    private PlayerController Alden;
    private YayaDubController Yaya;

    // Start is called before the first frame update
    void Start()
    {
        Alden = FindObjectOfType<PlayerController>();
        Yaya = FindObjectOfType<YayaDubController>();
        isFollowing = true;
    }

    // Update is called once per frame
    void Update()
    {
        // x and y follow the character in control, z is kept
        if(isFollowing && Alden.activeControl)
        {
            transform.position = new Vector3(Alden.transform.position.x, Alden.transform.position.y, transform.position.z);
        }
        else if(isFollowing && Yaya.activeControl)
        {
            transform.position = new Vector3(Yaya.transform.position.x, Yaya.transform.position.y, transform.position.z);
        }
    }
}
