/*
 * Moves a cloud horizontally with the wind and destroys it once it drifts far enough past either
 * screen edge. MovementCloud eases the cloud's own speed toward the current wind value. Each
 * frame, DestroyOffScreen checks the distance from the camera before the cloud moves.
 */
using UnityEngine;

public class CloudMovement : MonoBehaviour {

    public Wind wind;
    public LevelController levelController;

    private float speed;
    private float speedGO;

    private Camera camera;
    private Vector2 EdgeScreenX;
    private float sizeX;

    void Start()
    {
        wind = GameObject.Find("Terrain").GetComponent<Wind>();
        levelController = GameObject.Find("Terrain").GetComponent<LevelController>();

        camera = GameObject.Find("Player Global").transform.Find("Main Camera").transform.GetComponent<Camera>();

        EdgeScreenX.x = camera.ScreenToWorldPoint(new Vector3(0, Screen.height / 2, camera.nearClipPlane)).x;
        EdgeScreenX.y = camera.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height / 2, camera.nearClipPlane)).x;
    }

    void Update()
    {
        DestroyOffScreen();
        MovementCloud();
    }

    void MovementCloud()
    {
        speed = wind.WindInGame;

        // Positive speed moves the cloud toward negative X at a quarter of speedGO per second;
        // this uses last frame's speedGO, which is updated below.
        transform.position += new Vector3(-0.25f * speedGO * Time.deltaTime, 0, 0);

        if (speed > speedGO)
        {
            // Eases toward the wind at twice the gap per second: with wind 4, speedGO 0 and a 0.02
            // s frame, speedGO gains 0.16.
            speedGO += Difference(speed, speedGO) * 2 * Time.deltaTime;

        }
        else
        {
            speedGO -= Difference(speed, speedGO) * 2 * Time.deltaTime;

        }
    }

    void DestroyOffScreen()
    {
        // Half the visible width in world units, from edges measured once in Start.
        sizeX = (EdgeScreenX.y - EdgeScreenX.x) / 2f;

        float size = 0;

        // Extra margin past the edge: 4 on level 1, 8 on levels 2 to 5, and 0 on any other level.
        if (levelController.IdLevel == 1)
        {
            size = 4;
        }
        else if (levelController.IdLevel == 2)
        {
            size = 8;
        }
        else if (levelController.IdLevel == 3 || levelController.IdLevel == 4 || levelController.IdLevel == 5)
        {
            size = 8;
        }

        if (gameObject.transform.position.x > camera.transform.position.x + sizeX + size || gameObject.transform.position.x < camera.transform.position.x - sizeX - size)
        {
            Destroy(gameObject);
        }

    }

    /// <summary>
    /// Returns the absolute difference of the two numbers.
    /// </summary>
    float Difference(float Namber1, float Namber2)
    {
        float result = 0;

        if(Namber1 < Namber2)
        {
            result = Namber2 - Namber1;
        }
        else
        {
            result = Namber1 - Namber2;
        }

        return result;
    }

}
