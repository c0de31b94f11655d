/*
 * Extends Unity's ScrollRect so an owning view can react to drag start, drag end, enable, disable
 * and destroy through plain Action fields. Each override runs its action, if one is set, before
 * the base handler. setContentPosition exposes the protected SetContentAnchoredPosition so the
 * owner can place the content directly.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace Slingshot.Display
{
	public class CustomScrollRect : ScrollRect
	{
		/// <summary>
		/// Each action is a single delegate slot, so assigning one replaces any earlier hook.
		/// </summary>
		public Action onBeginDragAction;
		public Action onEndDragAction;
		public Action onEnableAction;
		public Action onDisableAction;
		public Action onDestroyAction;

		public override void OnBeginDrag(PointerEventData eventData)
		{
			if (onBeginDragAction != null)
			{
				onBeginDragAction();
			}

			base.OnBeginDrag(eventData);
		}

		public override void OnEndDrag(PointerEventData eventData)
		{
			if (onEndDragAction != null)
			{
				onEndDragAction();
			}

			base.OnEndDrag(eventData);
		}

		protected override void OnEnable()
		{
			if (onEnableAction != null)
			{
				onEnableAction();
			}

			base.OnEnable();
		}

		protected override void OnDisable()
		{
			if (onDisableAction != null)
			{
				onDisableAction();
			}

			base.OnDisable();
		}

		protected override void OnDestroy()
		{
			if (onDestroyAction != null)
			{
				onDestroyAction();
			}

			base.OnDestroy();
		}

		public void setContentPosition(Vector2 pos)
		{
			SetContentAnchoredPosition(pos);
		}
	}
}
