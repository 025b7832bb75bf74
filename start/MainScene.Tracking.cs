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
            // A lamp already set means the scene was built, so this returns before a second prefab
            // holder, marker maker or loading text is added.
            if (gameControl.ShenDeng != null) return;

            // The lamp model: a prefab, kept out of the scene. A tap on its collider (whose grandparent is tagged
            // ShenDeng) plays the light below it, "Alading".
            GameObject prefabs = new GameObject("TrackingPrefabs");
            // The holder is switched off before the lamp goes under it, so the prefab's collider
            // and particle system never run in the scene.
            prefabs.SetActive(false);
            GameObject lamp = new GameObject("Alading");
            lamp.transform.SetParent(prefabs.transform, false);
            lamp.tag = "ShenDeng";
            GameObject body = new GameObject("Lamp");
            body.transform.SetParent(lamp.transform, false);
            GameObject button = new GameObject("Collider");
            button.transform.SetParent(body.transform, false);
            button.AddComponent<BoxCollider>();
            GameObject light = new GameObject("Alading");
            light.transform.SetParent(button.transform, false);
            light.AddComponent<ParticleSystemRenderer>();
            light.AddComponent<ParticleSystem>();
            gameControl.ShenDeng = lamp;

            // The marker maker: the shot button photographs the framed picture and makes it the marker.
            MarkerCreater markerCreater = new GameObject("MarkerCreater").AddComponent<MarkerCreater>();
            // Index 0 of ShenDengUIList must be the shot button and carry a Button.
            gameControl.ShenDengUIList[0].GetComponent<Button>().onClick.AddListener(markerCreater.CreateNewMarker);

            // The tracker's loading text before the camera, shown while it loads NFT data (VideoCam turns it with the screen).
            GameObject loadingText = new GameObject("LoadingText");
            loadingText.transform.SetParent(Camera.main.transform, false);
            // One unit ahead of the main camera, so the text moves with the view.
            loadingText.transform.localPosition = new Vector3(0f, 0f, 1f);
            loadingText.AddComponent<TextMesh>().text = "Loading...";
            // TextMesh brings its MeshRenderer along. The renderer starts hidden, so "Loading..."
            // is not drawn until something enables it.
            loadingText.GetComponent<MeshRenderer>().enabled = false;
            loadingText.AddComponent<LoadingText>();
        }
    }
}
