/*
 * ScriptableObject asset that holds a string array, which starts as an empty array rather than
 * null.
 */
using UnityEngine;
using KeJian.Data;

namespace KeJian
{
	/// <summary>
	/// 模型镜面脚本对象
	/// </summary>
	public class ModelMirrorData : ScriptableObject
	{
		/// <summary>
		/// 镜面对应的模型
		/// </summary>
		public string[] m_ModelMirrorObjs;

		public ModelMirrorData()
		{
            m_ModelMirrorObjs = new string[] { };
		}
		 
	}
}
