// The joystick template's test scene ("joystick-test"): JoystickTest runs the template from Application.dataPath/Joy_Test
// without the Android app, with the actor and the template's UI as the app copies them, and the ResourcesManager that
// the template's GameManager loads the model with. The template's GameManager and MovementManager answer to the app's
// GameControl when they finish loading and on Back, so the test sits on the main scene.
using NetModel.Resource;
using UnityEngine;

namespace DreamBookStart
{
    public static partial class DeveloperScenes
    {
        public static void JoystickTest()
        {
            MainScene.Build();
            // The camera looks down at the actor's move plane, 10 below it and 15 ahead.
            Camera.main.transform.localEulerAngles = new Vector3(33.7f, 0f, 0f);

            Object.Instantiate(MainScene.JoystickActorPrefab).name = "Actor";
            Object.Instantiate(MainScene.JoystickUIPrefab).name = "Joystick_Template";
            GameObject test = new GameObject("JoystickTest");
            test.AddComponent<ResourcesManager>();
            test.AddComponent<JoystickTest>();
        }
    }
}
