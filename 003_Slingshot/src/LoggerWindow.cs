/*
 * Collects every Unity log message into an in-memory list and, when shown, draws the list as a
 * full-screen IMGUI window with Clear, Toggle and SaveToFile buttons. OnEnable subscribes
 * HandleLog to Application.logMessageReceived and builds the styles. OnGUI draws the window only
 * while _show is true, and ConsoleWindow lays out the list and the buttons. Update and
 * ConsoleWindow share scrollPosition, so a touch drag moves the same scroll view that IMGUI draws.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Object = UnityEngine.Object;

using System.IO;

public class LoggerWindow : MonoBehaviour
{
    private Vector2 scrollPosition;
	private List<string> logs = new List<string>();
	/// <summary>
	/// Starts at the screen size read when the component is created; OnGUI then stores back
	/// whatever rect GUILayout.Window returns.
	/// </summary>
	private Rect windowRect = new Rect(0, 0, Screen.width, Screen.height);
	private bool _show = false;
	
	public bool show
	{
		get {return this._show;}
		set {this._show = value;}
	}
	
	private GUIContent clearLabel = new GUIContent("Clear");
	private GUIContent toggle = new GUIContent("Toggle");

    private GUIContent saveToFile = new GUIContent("SaveToFile");
	
	public GUIStyle style;

	private GUIStyle styleButton;
	public GUIStyle styleWindow;

    #region events

    private void OnEnable() 
	{
		Application.logMessageReceived += HandleLog;
		
		style = new GUIStyle();
		style.fontSize = 30;
		style.normal.textColor = Color.black;

		styleWindow = new GUIStyle();
		styleWindow.normal.background = Resources.Load<Texture2D>("Texture/Particles/vfx_confetti1");

		styleButton = new GUIStyle();
		styleButton.alignment = TextAnchor.MiddleCenter;
		styleButton.fontSize = 30;
	}
	
	private void OnDestroy()
	{
        Application.logMessageReceived -= HandleLog;
	}
	
	void OnGUI()
	{
		if(!this._show)
		{
			return;
		}
		// Window id 123 identifies this IMGUI window, and assigning the returned rect keeps any
		// layout change across frames.
		windowRect = GUILayout.Window(123, windowRect, ConsoleWindow, Texture2D.blackTexture, styleWindow);
	}
	
	//have to put it in our Update function because its different than 1st touch input
	void Update () 
	{
		//Let's do our own touch management to avoid landing on the close button since scroll has priority.
		if(Input.touchCount == 0)
		{
			return;
		}
		Touch touch = Input.touches[0];
		if(touch.phase == TouchPhase.Moved)
		{
			// Ratio of frame time to the touch's own sample interval; for example, a 0.016 s frame
			// with a 0.032 s touch delta gives 0.5, which halves the applied drag.
			float dt = Time.deltaTime/touch.deltaTime;
			if( dt == 0f || float.IsNaN(dt) || float.IsInfinity(dt))
			{
				//Fix to keep it working at high framerate when dt is  0 and division is invalid
				dt = 1f;
			}
			//if touch has crazy delta time, divide by dT to slow speed back to correct.
			Vector2 delta = touch.deltaPosition * dt;
			// scrollPosition feeds BeginScrollView on the next OnGUI; x is never changed here, so
			// drags only scroll vertically.
			scrollPosition.y += delta.y;
        }
	}

    #endregion
	
	//==================================================================================================
	//			PRIVATE METHODS
	//==================================================================================================
	#region private methods
	private void ConsoleWindow(int windowID) 
	{
		scrollPosition = GUILayout.BeginScrollView(scrollPosition);
        for (int i = 0; i < logs.Count; i++)
        {
			string log = logs[i];
			GUILayout.Label("" + log, style);
		}
		GUILayout.EndScrollView();
		
		GUILayout.BeginHorizontal();
		
		// Each button is a tenth of the screen height tall. Clear empties the list but keeps the
		// log subscription, so new messages keep arriving.
		if(GUILayout.Button(this.clearLabel, styleButton, GUILayout.Height(Screen.height/10f)))
		{
			this.logs.Clear();
		}
		if(GUILayout.Button(toggle, styleButton, GUILayout.Height(Screen.height/10f)))
		{
			// Toggle only hides the window; showing it again needs the show property or
			// toggleVisibility from other code.
			this._show = false;
        }

        if (GUILayout.Button(saveToFile, styleButton, GUILayout.Height(Screen.height / 10f)))
        {
            // Overwrites LogDump.txt in the persistent data folder, one line per stored message.
            System.IO.File.WriteAllLines(Application.persistentDataPath + "/LogDump.txt", this.logs.ToArray());
        }
		
		GUILayout.EndHorizontal();
	}
	
	private void HandleLog(string message, string stackTrace, LogType type) {
		// Only the text before a "Stack Trace:" marker is kept. A marker at index 0 fails the > 0
		// test, so that message is kept whole. The stackTrace and type arguments are not stored.
		int index = message.IndexOf("Stack Trace:");
		if (index > 0)
		{
			message = message.Substring(0, index);
		}
	    // Keeps the list at no more than 101 entries: when it holds 101, the next message drops
	    // the oldest 10 and is then added, leaving 92.
	    if (this.logs.Count > 100)
		{
			this.logs.RemoveRange(0, 10);
		}
		this.logs.Add(message);
	}

    #endregion setters getters
	
	/// <summary>
	/// Flips visibility and returns the new state; true means the window is drawn on the next
	/// OnGUI.
	/// </summary>
	public bool toggleVisibility()
	{
		this._show = !this._show;
		return(this._show);
	}
}
