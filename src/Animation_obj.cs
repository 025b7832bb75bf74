/*
 * Serializable pairing of an Animation_obj with a collider name.
 */
using UnityEngine;

[System.Serializable]
public class objPathClass_V103 {
    public Animation_obj animation;
    public string colliderName;
}
