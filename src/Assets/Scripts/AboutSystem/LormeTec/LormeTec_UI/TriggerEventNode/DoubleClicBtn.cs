/*
 * Forwards every pointer click the EventSystem reports on this object to the public onClick event,
 * whose listeners can be set in the Inspector or from code.
 */
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine;
/// <summary>
/// 双击按钮事件
/// </summary>

namespace lormetec
{
	public class DoubleClicBtn : MonoBehaviour, IPointerClickHandler
	{
		private float lastTime;
		private bool isDoubleClick;

		public ButtonClickedEvent onClick = new ButtonClickedEvent();

		//当按下时
		public void OnPointerClick(PointerEventData eventData)
		{
			onClick.Invoke();
		}

		public class ButtonClickedEvent : UnityEvent
		{
		}
	}
}
