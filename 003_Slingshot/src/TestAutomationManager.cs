using UnityEngine;
using UafServer;

/// <summary>
/// Singleton component that starts the automation server in debug builds or in the editor, and
/// reports whether a client is connected.
/// </summary>
public class TestAutomationManager : MonoBehaviour {
    private static bool mIsInitialized = false;
    private AutomationServerController mAutomationServerController;

    private static TestAutomationManager mInstance = null;
    public static TestAutomationManager Instance {
        get {
            createInstance();
            return mInstance;
        }
    }

    /// <summary>
    /// Reuses a manager already in the scene. Otherwise it creates a hidden, non-editable holder
    /// object that survives scene loads.
    /// </summary>
    public static void createInstance() {
        if (mInstance == null) {
            mInstance = FindObjectOfType(typeof(TestAutomationManager)) as TestAutomationManager;
            if (mInstance == null) {
                GameObject testAutomationManager = new GameObject("[TestAutomationManager]");
                testAutomationManager.hideFlags = HideFlags.HideInHierarchy | HideFlags.HideInInspector | HideFlags.NotEditable;
                DontDestroyOnLoad(testAutomationManager);
                mInstance = testAutomationManager.AddComponent<TestAutomationManager>();
            }
        }
    }

    /// <summary>
    /// The first instance is kept and later duplicates destroy themselves, so only one manager is
    /// live.
    /// </summary>
    public void Awake() {

        if (mInstance == null) {
            mInstance = this;
            DontDestroyOnLoad(transform.gameObject);
        } else {
            Destroy(gameObject);
        }
    }

    public void Start() {
        if (Debug.isDebugBuild || Application.isEditor) {
            // mIsInitialized is static, so the server starts at most once per process even if
            // another manager instance runs Start.
            if (!mIsInitialized) {
                mAutomationServerController = new UafServer.AutomationServerController();
                mAutomationServerController.StartServer(1337);
                mIsInitialized = true;
            }
        }
    }

    public bool IsTestAutomationClientConnected() {
        if (mAutomationServerController != null) {
            return mAutomationServerController.IsAutomationClientConnected();
        }

        return false;
    }
}
