/*
 * Generic base class that gives a lazily found or created static instance of T. Awake keeps the
 * first instance across scene loads and destroys the game objects of later duplicates. Quitting
 * the application clears the reference.
 */
using UnityEngine;

public class Singleton<T>:MonoBehaviour where T : MonoBehaviour{
	private static T s_Instance=null;
	public static T instance{
		get{
			if(null==s_Instance)
			{
				s_Instance = GameObject.FindObjectOfType<T>();
				if(null == s_Instance)
				{
					GameObject go =new GameObject();
					s_Instance = go.AddComponent<T>();
					// A holder object created here is hidden and is not saved with the scene.
					go.hideFlags = HideFlags.HideAndDontSave;
				}
			}
			return s_Instance;
		}
	}
	protected virtual void Awake( ) {
		DontDestroyOnLoad(this.gameObject);
		if (null == s_Instance){
			s_Instance = this as T;
		}else if (s_Instance != this) {
			Destroy(this.gameObject);
		}
	}
	protected virtual void OnApplicationQuit( ) {
		s_Instance = null;
	}
}
