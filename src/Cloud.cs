/*
 * Spawns cloud prefabs beyond the upwind screen edge at a random height around the player, on
 * levels 1 to 5. Start converts the screen edges to world coordinates once. Update drives
 * GenerateCloud, which counts a timer down, picks a prefab range and margin by level, then
 * instantiates, scales and parents the cloud. It then sets the next random delay.
 */
using UnityEngine;
using System.Collections.Generic;

public class Cloud : MonoBehaviour {

    public Wind wind;
    public LevelController levelController;

    private float TimeNextCloud;

    public List<CloudParametr> cloudParametr = new List<CloudParametr>();
    private Transform PlayerTransform;
    public Vector2 EdgeScreenX;
    public Vector2 EdgeScreenY;

    void Start()
    {
        PlayerTransform = GameObject.Find("Player Global").transform;

        wind = GameObject.Find("Terrain").GetComponent<Wind>();

        Camera camera = GameObject.Find("Player Global").transform.Find("Main Camera").GetComponent<Camera>();

        // World X of the left and right edges and world Y of the top and bottom edges, taken at
        // mid-screen on the near clip plane.
        EdgeScreenX.x = camera.ScreenToWorldPoint(new Vector3(0, Screen.height / 2, camera.nearClipPlane)).x;
        EdgeScreenX.y = camera.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height / 2, camera.nearClipPlane)).x;

        EdgeScreenY.x = camera.ScreenToWorldPoint(new Vector3(Screen.width / 2, Screen.height, camera.nearClipPlane)).y;
        EdgeScreenY.y = camera.ScreenToWorldPoint(new Vector3(Screen.width / 2, 0, camera.nearClipPlane)).y;
    }
    void Update()
    {
        if (levelController.IdLevel == 1 || levelController.IdLevel == 2 || levelController.IdLevel == 3 || levelController.IdLevel == 4 || levelController.IdLevel == 5)
        {
            GenerateCloud();
        }
    }
    void GenerateCloud()
    {
        // TimeNextCloud starts at 0, so the first cloud appears on the first frame.
        TimeNextCloud = TimeNextCloud - 1 * Time.deltaTime;

        if (TimeNextCloud <= 0)
        {
           int num = 0;
           float positionCloudX = 0;
           float PlusX = 0;

           // The level picks the prefab index range: levels 1 and 2 use 0 to 5, 3 and 4 use 6 to
           // 9, and 5 uses 10 to 21, so cloudParametr needs at least 22 entries for level 5.
           if (levelController.IdLevel == 1 || levelController.IdLevel == 2)
           {
               num = Random.Range(0, 6);
               PlusX = 2;
           }
           else if(levelController.IdLevel == 3 || levelController.IdLevel == 4)
            {
               num = Random.Range(6, 10);
               PlusX = 5;
            }
            else  if (levelController.IdLevel == 5)
            {
                num = Random.Range(10, 22);
                PlusX = 5;
            }

           // Positive wind spawns the cloud beyond the right edge, zero or negative wind beyond
           // the left edge, offset by PlusX world units.
           if (wind.WindInGame > 0)
           {
               positionCloudX = EdgeScreenX.y + PlusX;
           }
           else
           {
               positionCloudX = EdgeScreenX.x - PlusX;
           }

           // The height is the player's Y plus a random value between the two stored edge Ys.
           GameObject cloud = (GameObject.Instantiate(cloudParametr[num].GO, new Vector3(positionCloudX, PlayerTransform.position.y + Random.Range(EdgeScreenY.y, EdgeScreenY.x), 0), Quaternion.identity)) as GameObject;

            float Scale = Random.Range(cloudParametr[num].MinScale, cloudParametr[num].MaxScale);

            cloud.transform.localScale = new Vector3(Scale, Scale, Scale);
            cloud.transform.name = "Cloud";
            // Requires an object tagged Cloud in the scene to act as the parent.
            cloud.transform.parent = GameObject.FindWithTag("Cloud").transform;

            // Delay until the next cloud: 1 to 3 s on level 1, 1 to 2.5 s on level 2, and 0.6 to 2
            // s on levels 3 to 5.
            if (levelController.IdLevel == 1)
            {
                TimeNextCloud = Random.Range(1f, 3f);
            }
            else if (levelController.IdLevel == 2)
            {
                TimeNextCloud = Random.Range(1, 2.5f);
            }
            else if (levelController.IdLevel == 3 || levelController.IdLevel == 4 || levelController.IdLevel == 5)
            {
                TimeNextCloud = Random.Range(0.6f, 2);
            }
            
        }
    }
}
/// <summary>
/// Per-prefab entry holding the prefab and the range its uniform scale is drawn from.
/// </summary>
[System.Serializable]
public class CloudParametr
{
    public GameObject GO;
    public float MaxScale;
    public float MinScale;
}
