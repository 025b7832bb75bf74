// The tracker's developer scene ("tracker-debug"): the tracker's debug panels (DebugButtons, Fps, the gyro panel,
// the camera picker, screenshots, the NFT loading text), the test markers its buttons run and the 3D face.
// The app's tracker answers to the app's GameControl (TrackerManager.Start and Init), so the panels sit on the main scene.
using UnityEngine;

namespace DreamBookStart
{
    public static partial class DeveloperScenes
    {
        // The face parts that the 3D face tracking poses (Globals finds them by name).
        static readonly string[] k_FaceParts = { "RightEye", "LeftEye", "Mouth", "Nose", "Head", "Neck", "RightEar", "LeftEar", "Plane_3D" };

        public static void TrackerDebug()
        {
            MainScene.Build();
            GameObject cam = GameObject.Find("Main Camera");
            TrackerManager tracker = cam.GetComponent<TrackerManager>();
            // The face buttons are drawn disabled ("(P)"), so the scene runs the face trackers, with their debug output.
            tracker.RunFaceTrack = true;
            tracker.RunFace3DTrack = true;
            tracker.FaceDebug = true;
            tracker.Face3DDebug = true;

            // The gyro panel rides the tracking camera (VideoCam hands it the gyro displacement); the NFT loading text hangs before it.
            cam.AddComponent<Gyro>();
            GameObject loading = TdShown(cam.transform, "LoadingText");
            loading.AddComponent<TextMesh>().text = "Loading...";
            loading.GetComponent<Renderer>().enabled = false;
            loading.AddComponent<LoadingText>();

            // The test markers; none is loaded until its button runs it.
            TdMarker("SingleMarker", TrackerMarker.Marker_Type.TEMPLATE, "Markers/SingleMarker.png");
            TdMarker("SingleBarcode", TrackerMarker.Marker_Type.BARCODE_BORDER, "Markers/SingleBarcode.png");
            TdMarker("SingleQRCode", TrackerMarker.Marker_Type.QR_CODE, "Markers/SingleQRCode.png");
            TdMarker("SingleBlueCube", TrackerMarker.Marker_Type.CUBE, TdCube("BlueCube"));
            TdMarker("SingleRedCube", TrackerMarker.Marker_Type.CUBE, TdCube("RedCube"));
            TdMarker("SingleBarcodeCube", TrackerMarker.Marker_Type.CUBE, TdCube("BarcodeCube"));
            TdMarker("SingleNFT", TrackerMarker.Marker_Type.NFT_SINGLE_BOOK, "Markers/SingleNFT.png");
            TdMarker("SingleNFTPoster", TrackerMarker.Marker_Type.NFT_POSTER, "Markers/SingleNFTPoster.png");
            TdMarker("SingleBook", TrackerMarker.Marker_Type.NFT_SINGLE_BOOK, "Markers/Book1.png", "Markers/Book2.png");
            TdMarker("SingleNFTDB", TrackerMarker.Marker_Type.NFT_BASED_DB, "Markers/NFTDB1.png", "Markers/NFTDB2.png");
            TrackerMarker qrdb = TdMarker("SingleNFTQRDB", TrackerMarker.Marker_Type.NFT_BASED_QR, "Markers/NFTQRDB1.png", "Markers/NFTQRDB2.png");
            qrdb.Markers[0].QR = "NFTQRDB1";
            qrdb.Markers[1].QR = "NFTQRDB2";
            TrackerMarker gps = TdMarker("SingleNFTGPS", TrackerMarker.Marker_Type.NFT_BASED_GPS, "Markers/NFTGPS1.png");
            gps.Markers[0].GPS = new TrackerMarker.GPS { LatDD = 22.5431f, LonDD = 114.0579f };
            // The video marker plays its movie on its plane, its first child.
            TrackerMarker video = TdMarker("SingleNFTVideo", TrackerMarker.Marker_Type.NFT_SINGLE_BOOK, "Markers/SingleNFTVideo.png");
            GameObject videoPlane = TdShown(video.transform, "NFTVideoPlane");
            videoPlane.GetComponent<Renderer>().enabled = false;
            MoviePlayer movie = videoPlane.AddComponent<MoviePlayer>();
            movie.Movies = new[]
            {
                new MoviePlayer.Movie { MovieFile = "Movies/Video1.mp4", Type = MoviePlayer.Movie_Type.STREAMING },
                new MoviePlayer.Movie { MovieFile = "Movies/Video2.mp4", Type = MoviePlayer.Movie_Type.STREAMING },
            };

            // The 3D face: its parts, hidden until a face is found.
            GameObject face = new GameObject("Face 3D Tracking");
            foreach (string part in k_FaceParts) TdShown(face.transform, part).GetComponent<Renderer>().enabled = false;

            // The panels. "Test NFT Image" turns the camera picture into a marker made from NFTTemplate, a prefab.
            GameObject prefabs = new GameObject("TrackerDebugPrefabs");
            prefabs.SetActive(false);
            GameObject template = TdShown(prefabs.transform, "NFTTemplate");
            TrackerMarker templateMarker = template.AddComponent<TrackerMarker>();
            templateMarker.MarkerType = TrackerMarker.Marker_Type.NFT_SINGLE_BOOK;
            templateMarker.Markers = new[] { new TrackerMarker.Marker() };
            templateMarker.LoadMarker = false;
            GameObject panels = new GameObject("DebugGUI");
            panels.AddComponent<VideoCamSelection>();
            panels.AddComponent<DebugButtons>().NFTTemplate = template;
            panels.AddComponent<Fps>();
            panels.AddComponent<Screenshot>();
        }

        // A marker object with its pictures (in the app's assets).
        static TrackerMarker TdMarker(string name, TrackerMarker.Marker_Type type, params string[] pictures)
        {
            GameObject go = new GameObject(name);
            TrackerMarker marker = go.AddComponent<TrackerMarker>();
            marker.MarkerType = type;
            marker.LoadMarker = false;
            marker.Markers = new TrackerMarker.Marker[pictures.Length];
            for (int i = 0; i < pictures.Length; i++) marker.Markers[i] = new TrackerMarker.Marker { Name = pictures[i] };
            return marker;
        }

        // A cube's six faces.
        static string[] TdCube(string name)
        {
            string[] faces = new string[6];
            for (int i = 0; i < faces.Length; i++) faces[i] = "Markers/" + name + (i + 1) + ".png";
            return faces;
        }

        // An object with something to draw.
        static GameObject TdShown(Transform parent, string name)
        {
            GameObject go = new GameObject(name);
            go.transform.SetParent(parent, false);
            go.AddComponent<MeshFilter>();
            go.AddComponent<MeshRenderer>();
            return go;
        }
    }
}
