using UnityEngine;

/// <summary>
/// 课件模型的知识点列表（每个知识点一个 ComboBoxModel 节点）
/// </summary>
public class ComboBoxCourseware : MonoBehaviour {
	public GameObject[] ComboBoxModels = new GameObject[0];
}
