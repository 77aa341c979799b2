/*
 * Sizes widget once, in Start, to its parent's size less the four pixel margins; e.g. parent width
 * 200 with left 10 and right 20 gives 170, and later parent resizes are not followed.
 */
using UnityEngine;

public class NinePatchScale : MonoBehaviour
{

	public int leftPx;
	public int rightPx;
	public int topPx;
	public int bottomPx;

	public UIWidget parentWidget;
	public UIWidget widget;

	void Start ()
	{
		//9-Patch
		int parentWidgetWidth = parentWidget.width;
		widget.width = parentWidgetWidth - leftPx - rightPx;
		
		int parentWidgetHeight = parentWidget.height;
		widget.height = parentWidgetHeight - topPx - bottomPx;
	}
	
}
