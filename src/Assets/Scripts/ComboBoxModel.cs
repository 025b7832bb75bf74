/*
 * Holds data only; both arrays are set in the inspector and start empty.
 */
using UnityEngine;

/// <summary>
/// 课件知识点：模型上的标签挂点和知识点模型
/// </summary>
public class ComboBoxModel : MonoBehaviour {
	public GameObject[] tagObj = new GameObject[0];
	public GameObject[] childObj = new GameObject[0];
}
