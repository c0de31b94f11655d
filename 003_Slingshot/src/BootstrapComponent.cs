/*
 * Keeps one persistent BootstrapComponent on a GameObject named "__Bootstrap". Create or
 * CreateInjectedInstance finds or builds that object and attaches the component. In Unity,
 * AddComponent runs Awake immediately, so the first component registers itself as s_instance,
 * calls Bootstrap.Initialize and starts an additive load of scene index 1. Any later duplicate
 * destroys its GameObject in Awake and skips Bootstrap.OnDestroy, which leaves teardown to the
 * surviving instance.
 */
using System;
using Lanmefen;
using Lanmefen.ClientLib;
using Lanmefen.Logging;
using Lanmefen.Util;
using UnityEngine;

public class BootstrapComponent : MonoBehaviour
{
    #region Public Members
        
    public static bool forcedRestart;
    public StringDictionary BuildSettings = new StringDictionary();

    //gives us access to the singleton instance for other functionality.
    public static BootstrapComponent Instance
    {
        get
        {
            return s_instance;
        }
    }

    public static uint dlcVersion;
    public static string dlcBranch;
    
    /// <summary>
    /// Does the same lookup as CreateInstance, but does not mark the object persistent here and
    /// does not touch the Updater or log reading. Awake still applies DontDestroyOnLoad to the
    /// first instance.
    /// </summary>
    public static void CreateInjectedInstance()
    {
        GameObject gameObject = GameObject.Find(BM_GAMEOBJECT_NAME);
        if (gameObject == null)
        {
            gameObject = new GameObject(BM_GAMEOBJECT_NAME);
            AttachBootstrapToGameObject(gameObject);
        }
            
        s_instance = gameObject.GetComponent<BootstrapComponent>();

        // Covers an existing "__Bootstrap" object that lacks the component.
        if (s_instance == null)
        {
            AttachBootstrapToGameObject(gameObject);     
            s_instance = gameObject.GetComponent<BootstrapComponent>();
        }
    }

    #endregion

    #region Creation

    static void CreateInstance()
    {
        GameObject gameObject = GameObject.Find(BM_GAMEOBJECT_NAME);
        if (gameObject == null)
        {
            gameObject = new GameObject(BM_GAMEOBJECT_NAME);
            GameObject.DontDestroyOnLoad(gameObject);
            AttachBootstrapToGameObject(gameObject);
        }
        else
        {
            GameObject.DontDestroyOnLoad(gameObject);
        }
            
        s_instance = gameObject.GetComponent<BootstrapComponent>();

        if (s_instance == null)
        {
            AttachBootstrapToGameObject(gameObject);     
            s_instance = gameObject.GetComponent<BootstrapComponent>();
        }

        // Reading Updater.Instance and starting Unity log reading happen only on this creation
        // path.
        Lanmefen.Util.Updater updater = Lanmefen.Util.Updater.Instance;
        Lanmefen.Logging.Logger.StartReadingUnityLogEvents();
    }

    /// <summary>
    /// Creates the bootstrap game component.
    /// </summary>
    /// <param name="gameObject">Game object to attach the Bootstrap component to.</param>
    static void AttachBootstrapToGameObject(GameObject gameObject)
    {
        gameObject.AddComponent<BootstrapComponent>();     
    }

    static void DestroyInstance()
    {

    }

    /// <summary>
    /// Exceptions from creation are logged with their message and are not rethrown.
    /// </summary>
    public static void Create()
    {
        try
        {
            CreateInstance();
        }
        catch (System.Exception e)
        {
            Lanmefen.Logging.Logger.LogError(LogGroups.Lanmefen, "Exception: " + e.Message);
        }
    }

    #endregion

    #region Lifetime

    void OnEnable()
    {
    }

    void Awake()
    {
        // A second component would repeat the initialization, so it destroys its object instead.
        // The flag keeps its OnDestroy from tearing down Bootstrap state that belongs to the first
        // instance.
        if (s_instance != null)
        {
            m_bSuppressCleanup = true;
            Destroy(gameObject);
            return;
        }
        
        DontDestroyOnLoad(gameObject);
        s_instance = this;

        Bootstrap.Initialize();

        OnDoneLoading();
    }

    /// <summary>
    /// OnDoneLoading sets m_bInitialized, so this triggers at most one extra call, and none after a
    /// completed Awake.
    /// </summary>
    void Update()
    {
        if (m_bInitialized == false)
        {
            m_bInitialized = true;
            OnDoneLoading();
        }

    }

    void OnGUI()
    {

         if (m_bInitialized)
         {
         }
    }

    void OnDoneLoading()
    {
        m_bInitialized = true;
        // Loads the scene at build index 1 additively, so this persistent object stays loaded
        // alongside it.
        Application.LoadLevelAdditiveAsync(1);
    }
    #endregion

    void OnDestroy()
    {
        if(m_bSuppressCleanup)
        {
            return;
        }

            
        Bootstrap.OnDestroy();
    }

    #region Private Members

    private const string BM_GAMEOBJECT_NAME = "__Bootstrap";

    private bool m_bInitialized;
    private bool m_bSuppressCleanup = false;

    //singleton instance of the bootstrap component.
    static BootstrapComponent s_instance = null;
    #endregion
}
