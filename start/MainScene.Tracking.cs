// The tracking part of the main scene: the DIY ("magic lamp") screen's recognition-quality stars, the lamp model
// GameControl places on the photographed picture, and the marker maker behind the shot button.
using UnityEngine;
using UnityEngine.UI;

namespace DreamBookStart
{
    public static partial class MainScene
    {
        // Star pictures: none, one, two, three.
        const int k_StarSprites = 4;

        public static void BuildTracking()
        {
            GameObject game = GameObject.Find("Game");
            GameControl gameControl = game.GetComponent<GameControl>();
            if (gameControl.mNftStartValueCrl != null) return;

            // The stars: a uGUI image whose sprite NftStartValueCrlNGUI swaps.
            GameObject stars = new GameObject("NftStartValue");
            stars.SetActive(false);
            stars.transform.SetParent(GameObject.Find("UI Root").transform, false);
            stars.AddComponent<Image>();
            NftStartValueCrlNGUI starControl = stars.AddComponent<NftStartValueCrlNGUI>();
            starControl.recEffect = TrackingSprites(k_StarSprites);
            starControl.recEffect_En = TrackingSprites(k_StarSprites);
            gameControl.mNftStartValueCrl = starControl;
            stars.SetActive(true);

            // The shot button's pictures (dimmed, ready, best) and the lamp model, a prefab kept out of the scene.
            gameControl.ShenDengShotBtnUI = TrackingSprites(gameControl.ShenDengShotBtnUI.Length);
            GameObject prefabs = new GameObject("TrackingPrefabs");
            prefabs.SetActive(false);
            GameObject lamp = new GameObject("Alading");
            lamp.transform.SetParent(prefabs.transform, false);
            lamp.AddComponent<BoxCollider>();
            gameControl.ShenDeng = lamp;

            // The marker maker: the shot button photographs the framed picture and makes it the marker.
            MarkerCreater markerCreater = new GameObject("MarkerCreater").AddComponent<MarkerCreater>();
            gameControl.ShenDengUIList[0].GetComponent<Button>().onClick.AddListener(markerCreater.CreateNewMarker);
        }

        static Sprite[] TrackingSprites(int count)
        {
            Sprite[] sprites = new Sprite[count];
            for (int i = 0; i < count; i++)
            {
                sprites[i] = Sprite.Create(new Texture2D(4, 4), new Rect(0, 0, 4, 4), new Vector2(0.5f, 0.5f));
                sprites[i].name = "star" + i;
            }
            return sprites;
        }
    }
}
