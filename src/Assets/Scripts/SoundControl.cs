/*
 * Plays, stops and sets looping on AudioSources picked by index. A bad index or a missing source
 * is silently ignored through GetSound. The static helper sets one volume on every AudioSource
 * under a model.
 */
using UnityEngine;

/// <summary>
/// 界面音效：按序号播放、停止、循环；按模型设置音量
/// </summary>
public class SoundControl : MonoBehaviour {

	//音效（序号即下标）
	public AudioSource[] sounds;

	void Awake(){
		// An unassigned or empty list is filled from every child AudioSource, inactive ones
		// included, so indices follow hierarchy order.
		if(sounds == null || sounds.Length == 0){
			sounds = GetComponentsInChildren<AudioSource>(true);
		}
	}

	AudioSource GetSound(int index){
		if(sounds == null || index < 0 || index >= sounds.Length){
			return null;
		}
		return sounds[index];
	}

	public void soundPlayByIndex(int index){
		AudioSource sound = GetSound(index);
		if(sound != null){
			sound.Play();
		}
	}

	public void soundStopByIndex(int index){
		AudioSource sound = GetSound(index);
		if(sound != null){
			sound.Stop();
		}
	}

	public void setSoundLoopByIndex(int index, bool loop){
		AudioSource sound = GetSound(index);
		if(sound != null){
			sound.loop = loop;
		}
	}

	/// <summary>
	/// 设置模型上所有音频的音量（0 静音，1 原音量）
	/// </summary>
	public static void setSoundVolumeByModel(GameObject model, float volume){
		if(model == null){
			return;
		}
		AudioSource[] audioSources = model.GetComponentsInChildren<AudioSource>(true);
		foreach(AudioSource audioSource in audioSources){
			audioSource.volume = volume;
		}
	}
}
