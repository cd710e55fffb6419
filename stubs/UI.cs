// Stand-in for Unity's UI, its events and its pointer handlers: buttons, texts and images that the
// host shows and taps. Only the members that the game uses.
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		List<UnityAction> listeners = new List<UnityAction>();

		public void AddListener(UnityAction call)
		{
			listeners.Add(call);
		}

		public void Invoke()
		{
			foreach (UnityAction call in listeners.ToArray())
			{
				call();
			}
		}
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData
	{
	}

	public interface IPointerDownHandler
	{
		void OnPointerDown(PointerEventData eventData);
	}

	public interface IPointerUpHandler
	{
		void OnPointerUp(PointerEventData eventData);
	}
}

namespace UnityEngine.UI
{
	public class Button : Behaviour
	{
		public Events.UnityEvent onClick = new Events.UnityEvent();
		public bool interactable = true;
	}

	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public float fillAmount = 1;
		public Sprite sprite;
		public Sprite overrideSprite;
	}

	public class Dropdown : Behaviour
	{
	}
}
