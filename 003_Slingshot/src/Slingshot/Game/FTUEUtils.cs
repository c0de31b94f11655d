/*
 * Places a RectTransform at one of nine spots on its parent, either just inside the parent's edge
 * or corner or just outside it. It does this by setting the anchors, the pivot and an
 * anchoredPosition offset of padding. AUTO and any unlisted value both centre the element with no
 * offset.
 */
using UnityEngine;

namespace Slingshot.Game
{
	public class FTUEUtils
	{
		public FTUEUtils()
		{
		}

		/// <summary>
		/// Anchors and pivot share one point, so the element's matching corner sits on the parent's
		/// corner and the element stays inside. Padding is signed to push the element toward the
		/// parent's centre. For BOTTOM_RIGHT with padding 10, anchor and pivot are (1,0) and the
		/// offset is (-10,10), so the element's bottom-right corner sits 10 units in from each
		/// edge.
		/// </summary>
		public static void positionInsideParent( RectTransform rt, FTUEAlignment alignment, float padding = 0 )
		{
			float xOffset = 0; float yOffset = 0;
			
			switch ( alignment )
			{
			case FTUEAlignment.TOP_LEFT:
				rt.anchorMax = rt.anchorMin = rt.pivot = new Vector2( 0, 1 );
				xOffset = padding; yOffset = -padding;
				break;
			case FTUEAlignment.TOP_CENTRE:
				rt.anchorMax = rt.anchorMin = rt.pivot = new Vector2( 0.5f, 1 );
				yOffset = -padding;
				break;
			case FTUEAlignment.TOP_RIGHT:
				rt.anchorMax = rt.anchorMin = rt.pivot = new Vector2( 1, 1 );
				xOffset = -padding; yOffset = -padding;
				break;
			case FTUEAlignment.MIDDLE_LEFT:
				rt.anchorMax = rt.anchorMin = rt.pivot = new Vector2( 0, 0.5f );
				xOffset = padding;
				break;
			case FTUEAlignment.MIDDLE_CENTRE:
				rt.anchorMax = rt.anchorMin = rt.pivot = new Vector2( 0.5f, 0.5f );
				break;
			case FTUEAlignment.MIDDLE_RIGHT:
				rt.anchorMax = rt.anchorMin = rt.pivot = new Vector2( 1, 0.5f );
				xOffset = -padding;
				break;
			case FTUEAlignment.BOTTOM_LEFT:
				rt.anchorMax = rt.anchorMin = rt.pivot = new Vector2( 0, 0 );
				xOffset = padding; yOffset = padding;
				break;
			case FTUEAlignment.BOTTOM_CENTRE:
				rt.anchorMax = rt.anchorMin = rt.pivot = new Vector2( 0.5f, 0 );
				yOffset = padding;
				break;
			case FTUEAlignment.BOTTOM_RIGHT:
				rt.anchorMax = rt.anchorMin = rt.pivot = new Vector2( 1, 0 );
				xOffset = -padding; yOffset = padding;
				break;
			case FTUEAlignment.AUTO:
				rt.anchorMax = rt.anchorMin = rt.pivot = new Vector2( 0.5f, 0.5f );
				break;
			default:
				rt.anchorMax = rt.anchorMin = rt.pivot = new Vector2( 0.5f, 0.5f );
				break;
			}
			
			// The offset is measured from the anchor point set in the switch above.
			rt.anchoredPosition = new Vector2( xOffset, yOffset );
		}
		
		/// <summary>
		/// Anchor and pivot lie on opposite sides: the anchor is on the parent's edge or corner and
		/// the pivot is on the element's far side. The element therefore sits just beyond the
		/// parent, and padding moves it further away. For TOP_LEFT with padding 10, the anchor is
		/// (0,1), the pivot is (1,0) and the offset is (-10,10), so the element's bottom-right
		/// corner sits 10 units up and left of the parent's top-left corner.
		/// </summary>
		public static void positionOutsideParent( RectTransform rt, FTUEAlignment alignment, float padding = 0 )
		{
			float xOffset = 0; float yOffset = 0;
			
			switch ( alignment )
			{
			case FTUEAlignment.TOP_LEFT:
				rt.pivot = new Vector2( 1, 0 );
				rt.anchorMax = rt.anchorMin = new Vector2( 0, 1 );
				xOffset = -padding; yOffset = padding;
				break;
			case FTUEAlignment.TOP_CENTRE:
				rt.pivot = new Vector2( 0.5f, 0 );
				rt.anchorMax = rt.anchorMin = new Vector2( 0.5f, 1 );
				yOffset = padding;
				break;
			case FTUEAlignment.TOP_RIGHT:
				rt.pivot = new Vector2( 0, 0 );
				rt.anchorMax = rt.anchorMin = new Vector2( 1, 1 );
				xOffset = yOffset = padding;
				break;
			case FTUEAlignment.MIDDLE_LEFT:
				rt.pivot = new Vector2( 1, 0.5f );
				rt.anchorMax = rt.anchorMin = new Vector2( 0, 0.5f );
				xOffset = -padding;
				break;
			// Here anchor and pivot coincide at the centre, so this case centres the element over
			// the parent just as the inside version does, and padding is ignored.
			case FTUEAlignment.MIDDLE_CENTRE:
				rt.anchorMax = rt.anchorMin = rt.pivot = new Vector2( 0.5f, 0.5f );
				break;
			case FTUEAlignment.MIDDLE_RIGHT:
				rt.pivot = new Vector2( 0, 0.5f );
				rt.anchorMax = rt.anchorMin = new Vector2( 1, 0.5f );
				xOffset = padding;
				break;
			case FTUEAlignment.BOTTOM_LEFT:
				rt.pivot = new Vector2( 1, 1 );
				rt.anchorMax = rt.anchorMin = new Vector2( 0, 0 );
				xOffset = yOffset = -padding;
				break;
			case FTUEAlignment.BOTTOM_CENTRE:
				rt.pivot = new Vector2( 0.5f, 1 );
				rt.anchorMax = rt.anchorMin = new Vector2( 0.5f, 0 );
				yOffset = -padding;
				break;
			case FTUEAlignment.BOTTOM_RIGHT:
				rt.pivot = new Vector2( 0, 1 );
				rt.anchorMax = rt.anchorMin = new Vector2( 1, 0 );
				xOffset = padding; yOffset = -padding;
				break;
			case FTUEAlignment.AUTO:
				rt.anchorMax = rt.anchorMin = rt.pivot = new Vector2( 0.5f, 0.5f );
				break;
			default:
				rt.anchorMax = rt.anchorMin = rt.pivot = new Vector2( 0.5f, 0.5f );
				break;
			}
			
			rt.anchoredPosition = new Vector2( xOffset, yOffset );
		}
	}
}
