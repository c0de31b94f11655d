using System;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
#if SBLOG
using Lanmefen.Logging;
#endif
public class CheatUI : MonoBehaviour
{
	private const int NUMBER_OF_ELEMENTS_VISIBLE_AT_A_TIME = 5;	

	private Dictionary<string, CheatTupleData> cheats;
	private CheatManager cheatManager;

	private GameObject cheatGrid;
	private GameObject cheatGameObject;
	private GridLayoutGroup gridLayoutGroup;

	private float GRID_ENTRY_WIDTH;
	private float GRID_ENTRY_HEIGHT;

	public static Sprite buttonSprite;

	public void Initialize()
	{
		cheatManager = CheatManager.Instance;
		if( (cheatGameObject = GameObject.Find("Cheats")) == null )
		{
#if SBLOG
			Logger.LogError(LogGroups.Cheats, "Cheat GameObject Not Found");
#endif
		}

		setDimensionConstants();
		setGridCanvasProperties();
		setGridLayputGroupProperties();
		setCheatGOProperties();
		setCheatMenuBackground();
		setCheatScrollRectProperties();

		buttonSprite = Resources.Load <Sprite> ("Texture/Particles/vfx_confetti1");
	}

	private void setDimensionConstants()
	{
		GRID_ENTRY_WIDTH = (float)Screen.width;
		GRID_ENTRY_HEIGHT = Screen.height / NUMBER_OF_ELEMENTS_VISIBLE_AT_A_TIME;
		CheatTuple.setTupleDimensions((GRID_ENTRY_WIDTH - 10), (GRID_ENTRY_HEIGHT - 10));
	}

	private void setGridCanvasProperties()
	{
		cheatGrid = new GameObject("Cheats Grid", typeof(RectTransform));
		cheatGrid.layer =  LayerMask.NameToLayer("UI");
		cheatGrid.transform.localScale = Vector3.one;
		cheatGrid.transform.SetParent(cheatGameObject.transform);
		cheatGrid.transform.localPosition = Vector3.zero;
		cheatGrid.GetComponent<RectTransform>().pivot = new Vector2(0.5f, 0.5f);
	}

	private void setGridLayputGroupProperties()
	{
		gridLayoutGroup = cheatGrid.AddComponent<GridLayoutGroup>();
		gridLayoutGroup.cellSize = new Vector2(GRID_ENTRY_WIDTH, GRID_ENTRY_HEIGHT);
		gridLayoutGroup.constraint = GridLayoutGroup.Constraint.Flexible;
		gridLayoutGroup.startCorner = GridLayoutGroup.Corner.UpperLeft;
		gridLayoutGroup.startAxis = GridLayoutGroup.Axis.Horizontal;
		gridLayoutGroup.childAlignment = TextAnchor.UpperLeft;
	}

	private void setCheatGOProperties()
	{
		cheatGameObject.transform.SetParent(GameObject.Find("Canvas").transform);
		cheatGameObject.transform.SetAsLastSibling();
		cheatGameObject.transform.position = Vector3.zero;
		cheatGameObject.transform.localScale = Vector3.one;
		cheatGameObject.transform.localPosition = new Vector3(-Screen.width / 2f, -Screen.height / 2f, 0);
		cheatGameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(GRID_ENTRY_WIDTH, GRID_ENTRY_HEIGHT * NUMBER_OF_ELEMENTS_VISIBLE_AT_A_TIME);
		cheatGameObject.AddComponent<Mask>();
	}

	private void setCheatMenuBackground()
	{
		Image cheatMenuBG = cheatGameObject.AddComponent<Image>();
		cheatMenuBG.color = Color.black;
		cheatMenuBG.enabled = false;
	}

	private void setCheatScrollRectProperties()
	{
		ScrollRect cheatScrollRect = cheatGameObject.AddComponent<ScrollRect>();
		cheatScrollRect.horizontal = false;
		cheatScrollRect.content = cheatGrid.GetComponent<RectTransform>();
	}

	public void SetCheatData(Dictionary<string, CheatTupleData> cheatData)
	{
		cheats = new Dictionary<string, CheatTupleData>(cheatData);

		cheatGrid.GetComponent<RectTransform>().sizeDelta = new Vector2(GRID_ENTRY_WIDTH, GRID_ENTRY_HEIGHT * cheats.Count);
	}


	public void HideMenu()
	{
		DestroyExistingMenuEntriesIfAny();
		cheatGameObject.GetComponent<Image>().enabled = false;
	}

	void DestroyExistingMenuEntriesIfAny()
	{
		foreach( Transform child in cheatGrid.transform )
		{
			Destroy(child.gameObject);
		}
	}

	public void CreateUI()
	{
		DestroyExistingMenuEntriesIfAny();
		cheatGameObject.GetComponent<Image>().enabled = true;

		foreach(KeyValuePair<string, CheatTupleData> pair in cheats)
		{
			BetterList<CheatButtonData> cheatButtonData = null; 

			if(pair.Value.ButtonData != null )
			{
				cheatButtonData = new BetterList<CheatButtonData>();

				foreach( CheatButtonData data in pair.Value.ButtonData )
				{
					CheatButtonData newCheatButtonData = new CheatButtonData(data.ButtonText, data.ButtonAction);
					cheatButtonData.Add(newCheatButtonData);
				}
			}

			createCheatTupleView(CheatTuple.makeNewCheatRow(cheatGrid), pair, cheatButtonData);
		}
	}

#region UI Setup
	private void createCheatTupleView(GameObject cheatRow, KeyValuePair<string, CheatTupleData> pair, BetterList<CheatButtonData> cheatButtonDataList)
	{
		cheatRow.GetComponent<CheatTuple>().setCheatName(pair.Key);

		switch(pair.Value.Widget)
		{
		case CheatWidget.TEXT:
			cheatRow.GetComponent<CheatTuple>().setCheatInfo(cheatButtonDataList != null ? cheatButtonDataList[0].ButtonText : "Placeholder text");

				if(CheatManager.Instance.TextToLabelMap.ContainsKey(pair.Key) == false )
				{
					CheatManager.Instance.TextToLabelMap.Add(pair.Key, cheatRow.GetComponent<CheatTuple>().label);
				}
				else
				{
					CheatManager.Instance.TextToLabelMap[pair.Key] = cheatRow.GetComponent<CheatTuple>().label;
				}

			break;
		case CheatWidget.SINGLE_BUTTON:
			cheatRow.GetComponent<CheatTuple>().setCheatButton((cheatButtonDataList != null ? cheatButtonDataList[0].ButtonText : "Placeholder text"), cheatButtonDataList[0].ButtonAction, 0);
			setCallbackToButton(cheatRow.GetComponent<CheatTuple>().singleButton, cheatButtonDataList[0].ButtonAction);
			break;
		case CheatWidget.DOUBLE_BUTTON:
			cheatRow.GetComponent<CheatTuple>().setCheatButton((cheatButtonDataList != null ? cheatButtonDataList[0].ButtonText : "Placeholder text"), cheatButtonDataList[0].ButtonAction, 1);
			setCallbackToButton(cheatRow.GetComponent<CheatTuple>().doubleGroupButton1, cheatButtonDataList[0].ButtonAction);

			cheatRow.GetComponent<CheatTuple>().setCheatButton((cheatButtonDataList != null ? cheatButtonDataList[1].ButtonText : "Placeholder text"), cheatButtonDataList[1].ButtonAction, 2);
			setCallbackToButton(cheatRow.GetComponent<CheatTuple>().doubleGroupButton2, cheatButtonDataList[1].ButtonAction);
			break;
		case CheatWidget.SLIDER:
			cheatRow.GetComponent<CheatTuple>().setCheatSlider((cheatButtonDataList != null ? cheatButtonDataList[0].ButtonAction : null));
			break;
		default:
#if SBLOG
			Logger.LogError(LogGroups.Cheats, "Incorrect Cheat Type");
#endif
			break;
		}
	}

	private void setCallbackToButton(Button button, Action buttonCallback)
	{
		if(CheatManager.Instance.CallbackToButtonMap.ContainsKey(buttonCallback) == false )
		{
			CheatManager.Instance.CallbackToButtonMap.Add(buttonCallback, button);
		}
	}
#endregion
}
