// The tracking part of the main scene: for the DIY ("magic lamp") screen, the lamp model GameControl places on the
// photographed picture, and the marker maker behind the shot button; the tracker's loading text.
using UnityEngine;
using UnityEngine.UI;

namespace DreamBookStart
{
    public static partial class MainScene
    {
        public static void BuildTracking()
        {
            GameControl gameControl = GameObject.Find("Game").GetComponent<GameControl>();
            if (gameControl.ShenDeng != null) return;

            // The lamp model: a prefab, kept out of the scene.
            GameObject prefabs = new GameObject("TrackingPrefabs");
            prefabs.SetActive(false);
            GameObject lamp = new GameObject("Alading");
            lamp.transform.SetParent(prefabs.transform, false);
            lamp.AddComponent<BoxCollider>();
            gameControl.ShenDeng = lamp;

            // The marker maker: the shot button photographs the framed picture and makes it the marker.
            MarkerCreater markerCreater = new GameObject("MarkerCreater").AddComponent<MarkerCreater>();
            gameControl.ShenDengUIList[0].GetComponent<Button>().onClick.AddListener(markerCreater.CreateNewMarker);

            // The tracker's loading text before the camera, shown while it loads NFT data (VideoCam turns it with the screen).
            GameObject loadingText = new GameObject("LoadingText");
            loadingText.transform.SetParent(Camera.main.transform, false);
            loadingText.transform.localPosition = new Vector3(0f, 0f, 1f);
            loadingText.AddComponent<TextMesh>().text = "Loading...";
            loadingText.AddComponent<MeshRenderer>().enabled = false;
            loadingText.AddComponent<LoadingText>();
        }
    }
}
