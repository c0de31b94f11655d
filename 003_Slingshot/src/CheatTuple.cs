using System;
using UnityEngine;
using UnityEngine.UI;
#if SBLOG
using Lanmefen.Logging;
#endif

public class CheatTuple : MonoBehaviour
{
	public Button singleButton;
	public Button doubleGroupButton1;
	public Button doubleGroupButton2;
	public Slider slider;
	public Text cheatName;
	public Text label;

	private static float ELEMENT_HEIGHT;
	private static float ELEMENT_WIDTH;

	Action currentSliderCallback;

	public static void setTupleDimensions(float width, float height)
	{
		ELEMENT_WIDTH = width;
		ELEMENT_HEIGHT = height;
	}

	#region Create Cheat Row
	public static GameObject makeNewCheatRow(GameObject cheatGrid)
	{
		GameObject cheatRow = new GameObject("Cheat Row", typeof(RectTransform));
		cheatRow.transform.SetParent(cheatGrid.transform);
		cheatRow.transform.SetAsLastSibling();
		cheatRow.transform.position = Vector3.zero;
		cheatRow.transform.localScale = Vector3.one;
		cheatRow.AddComponent<LayoutElement>();
		cheatRow.AddComponent<CheatTuple>();

		setCheatRowBG(cheatRow);

		return cheatRow;
	}

	private static void setCheatRowBG(GameObject cheatRow)
	{
		Image cheatRowBG = cheatRow.AddComponent<Image>();
		cheatRowBG.fillCenter = true;
		cheatRowBG.color = Color.black;
	}

	#endregion

	#region Cheat View Setup
	public void setCheatName(string name)
	{
		GameObject cheatNameGO = new GameObject("Name", typeof(RectTransform));
		cheatNameGO.GetComponent<RectTransform>().sizeDelta = new Vector2(ELEMENT_WIDTH / 4, ELEMENT_HEIGHT);
		cheatNameGO.transform.SetParent(this.gameObject.transform);
		cheatNameGO.transform.localPosition = new Vector2(-ELEMENT_WIDTH * 3 / 8, 0);
		cheatNameGO.transform.localScale = Vector3.one;
		cheatName = setCheatNameText(cheatNameGO, name);
	}

	private Text setCheatNameText(GameObject cheatName, string name)
	{
		Text cheatNameText = setCommonTextProperties(cheatName);
		cheatNameText.text = name;
		cheatNameText.alignment = TextAnchor.MiddleLeft;
		return cheatNameText;
	}

	public void setCheatInfo(string info)
	{
		GameObject cheatInfoGO = new GameObject("Info", typeof(RectTransform));
		cheatInfoGO.GetComponent<RectTransform>().sizeDelta = new Vector2(ELEMENT_WIDTH * 3 / 4, ELEMENT_HEIGHT);
		cheatInfoGO.transform.SetParent(this.gameObject.transform);
		cheatInfoGO.transform.localPosition = new Vector2(ELEMENT_WIDTH * 1 / 8, 0);
		cheatInfoGO.transform.localScale = Vector3.one;

		label = setCheatInfoText(cheatInfoGO, info);
	}

	private Text setCheatInfoText(GameObject cheatInfo, string info)
	{
		Text cheatInfoText = setCommonTextProperties(cheatInfo);
		cheatInfoText.text = info;
		cheatInfoText.alignment = TextAnchor.MiddleRight;
		return cheatInfoText;
	}

	public void setCheatButton(string buttonLabel, Action buttonCallback, int buttonNumber = 0)
	{
		GameObject cheatButton = new GameObject("Button" + buttonNumber.ToString(), typeof(RectTransform));
		cheatButton.transform.SetParent(this.gameObject.transform);

		switch(buttonNumber)
		{
		case 0:
			cheatButton.transform.localPosition = new Vector2(ELEMENT_WIDTH / 8, 0);
			singleButton = setCommonButtonProperties(cheatButton, buttonLabel);
			singleButton.onClick.AddListener (() => { OnClick(buttonCallback, cheatName.text); } );
			break;
		case 1:
			cheatButton.transform.localPosition = new Vector2(-5, 0);
			doubleGroupButton1 = setCommonButtonProperties(cheatButton, buttonLabel);
			doubleGroupButton1.onClick.AddListener (() => { OnClick(buttonCallback, cheatName.text); } );
			break;
		case 2:
			cheatButton.transform.localPosition = new Vector2(ELEMENT_WIDTH / 4 + 5, 0);
			doubleGroupButton2 = setCommonButtonProperties(cheatButton, buttonLabel);
			doubleGroupButton2.onClick.AddListener (() => { OnClick(buttonCallback, cheatName.text); } );
			break;
		default:
#if SBLOG
			Logger.LogError(LogGroups.Cheats, "Incorrect Button Type");
#endif
			break;
		}
	}

	public void setCheatSlider(Action sliderCallback)
	{
		GameObject cheatSlider = new GameObject("Slider", typeof(RectTransform));
		cheatSlider.GetComponent<RectTransform>().sizeDelta = new Vector2(ELEMENT_WIDTH / 4, ELEMENT_HEIGHT / 2);
		cheatSlider.transform.SetParent(this.gameObject.transform);
		cheatSlider.transform.localScale = Vector3.one;
		cheatSlider.transform.localPosition = new Vector2(ELEMENT_WIDTH / 8, 0);
		setSliderBG(cheatSlider);
		slider = setSliderComponent(cheatSlider);

		currentSliderCallback = sliderCallback;
	}

	private void setSliderBG(GameObject cheatSlider)
	{
		Image sliderBG = cheatSlider.AddComponent<Image>();
		sliderBG.color = Color.grey;
		sliderBG.fillCenter = false;
		sliderBG.sprite = CheatUI.buttonSprite;
	}

	#endregion

	#region Setup Cheat Slider
	private Slider setSliderComponent(GameObject cheatSlider)
	{
		Slider cheatSliderComp = cheatSlider.AddComponent<Slider>();
		cheatSliderComp.transition = Selectable.Transition.None;
		cheatSliderComp.interactable = true;
		cheatSliderComp.direction = Slider.Direction.LeftToRight;
		cheatSliderComp.onValueChanged.AddListener(OnSliderMoved);
		cheatSliderComp.fillRect = setSliderFill(cheatSlider);
		cheatSliderComp.handleRect = setSliderHandle(cheatSlider);
		cheatSliderComp.targetGraphic = setSliderTargetGraphic(cheatSliderComp.handleRect.gameObject);
		cheatSliderComp.value = 0;
		cheatSliderComp.maxValue = 600;
		cheatSliderComp.wholeNumbers = true;

		return cheatSliderComp;
	}

	private RectTransform setSliderFill(GameObject cheatSlider)
	{
		GameObject sliderFillArea = new GameObject("Fill Area", typeof(RectTransform));
		sliderFillArea.transform.SetParent(cheatSlider.transform);
		sliderFillArea.GetComponent<RectTransform>().sizeDelta = Vector3.zero;
		sliderFillArea.transform.localScale = Vector3.one;
		sliderFillArea.transform.localPosition = Vector3.zero;
		sliderFillArea.transform.SetAsLastSibling();

		Image sliderFillBG = sliderFillArea.AddComponent<Image>();
		sliderFillBG.color = Color.grey;
		sliderFillBG.sprite = CheatUI.buttonSprite;

		return sliderFillArea.GetComponent<RectTransform>();
	}

	private RectTransform setSliderHandle(GameObject cheatSlider)
	{
		GameObject sliderHandleArea = new GameObject("Handle Area", typeof(RectTransform));
		sliderHandleArea.GetComponent<RectTransform>().sizeDelta = new Vector2(ELEMENT_WIDTH / 50, 0);
		sliderHandleArea.transform.SetParent(cheatSlider.transform);
		sliderHandleArea.transform.localScale = Vector3.one;
		sliderHandleArea.transform.localPosition = Vector3.zero;
		sliderHandleArea.transform.SetAsLastSibling();

		return sliderHandleArea.GetComponent<RectTransform>();
	}

	private Graphic setSliderTargetGraphic(GameObject handleArea)
	{
		Image sliderHandle = handleArea.AddComponent<Image>();
		sliderHandle.color = Color.white;
		sliderHandle.sprite = CheatUI.buttonSprite;

		return sliderHandle;
	}
	#endregion

	#region Common Setup
	private Text setCommonTextProperties(GameObject go)
	{
		Text text = go.AddComponent<Text>();
		text.font = Resources.GetBuiltinResource (typeof(Font), "Arial.ttf") as Font;
		text.fontStyle = FontStyle.Bold;
		text.lineSpacing = 1;
		text.supportRichText = true;
		text.horizontalOverflow = HorizontalWrapMode.Wrap;
		text.resizeTextForBestFit = true;
		text.color = Color.white;
		return text;
	}

	private Button setCommonButtonProperties(GameObject cheatButton, string buttonLabel)
	{
		cheatButton.GetComponent<RectTransform>().sizeDelta = new Vector2(ELEMENT_WIDTH / 4, ELEMENT_HEIGHT);
		cheatButton.transform.localScale = Vector3.one;

		setButtonImage(cheatButton);
		setButtonText(setButtonLabel(cheatButton), buttonLabel);

		return setButtonComponent(cheatButton);
	}
	#endregion

	#region Setup Cheat Button Visuals
	private void setButtonImage(GameObject cheatButton)
	{
		Image buttonImage = cheatButton.AddComponent<Image>();
		buttonImage.color = Color.grey;
		buttonImage.type = Image.Type.Sliced;
		buttonImage.fillCenter = true;
		buttonImage.sprite = CheatUI.buttonSprite;
	}

	private GameObject setButtonLabel(GameObject cheatButton)
	{
		GameObject cheatButtonLabel = new GameObject("Button Label", typeof(RectTransform));
		cheatButtonLabel.GetComponent<RectTransform>().sizeDelta = cheatButton.GetComponent<RectTransform>().sizeDelta;
		cheatButtonLabel.transform.SetParent(cheatButton.transform);
		cheatButtonLabel.transform.localPosition = Vector2.zero;
		cheatButtonLabel.transform.localScale = Vector3.one;

		return cheatButtonLabel;
	}

	private void setButtonText(GameObject buttonLabelGO, string buttonLabel)
	{
		Text label = setCommonTextProperties(buttonLabelGO);
		label.text = buttonLabel;
		label.alignment = TextAnchor.MiddleCenter;
		label.color = Color.black;
	}

	private Button setButtonComponent(GameObject cheatButton)
	{
		Button setButton = cheatButton.AddComponent<Button>();
		setButton.transition = Selectable.Transition.ColorTint;

		ColorBlock buttonColor = new ColorBlock();
		buttonColor = ColorBlock.defaultColorBlock;
		buttonColor.normalColor = Color.grey;
		buttonColor.pressedColor = Color.white;
		setButton.colors = buttonColor;
		setButton.interactable = true;
		return setButton;
	}
	#endregion

	#region Event Handling

	void OnClick(Action callbackFunc, string buttonLabel = "")
	{
		CheatCallbacks.currentButtonLabel = buttonLabel;
		callbackFunc();
	}

	void OnSliderMoved(float val)
	{
		CheatCallbacks.currentSliderValue = val;

		if( currentSliderCallback != null )
		{
			currentSliderCallback();
		}
	}

	#endregion
}
