/*
 * Provides a lazily created singleton component on a hidden GameObject named "DontSaveKiller". The
 * component holds two serialized object lists, and an index picks which one is current.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Lanmefen.Util {

public class DontSaveKiller : MonoBehaviour {

  static public void SetHideFlags(Object obj, HideFlags hideFlags) {
  }

  static private DontSaveKiller s_instance = null;
  static public DontSaveKiller Instance {
    get {
      if( s_instance == null ) {
        // An object that already exists is reused, so repeated access does not create duplicates.
        // A found object may lack the component, which is why the component is added again below.
        GameObject go = GameObject.Find( "DontSaveKiller" );

        if( go == null ) {
          go = new GameObject( "DontSaveKiller" );
          go.hideFlags = HideFlags.HideAndDontSave;
          go.AddComponent<DontSaveKiller>();
        }

        s_instance = go.GetComponent<DontSaveKiller>();

        if( s_instance == null )
          s_instance = go.AddComponent<DontSaveKiller>();

        // The component's flags are set on the first access, whether the object was found or newly
        // created.
        s_instance.hideFlags = HideFlags.DontSave;
      }

      return s_instance;
    }
  }

  const int NUM_LISTS = 2;
  int m_iCurrentList = 0;

  [SerializeField]
  public List<Object> m_objects = new List<Object>();

  [SerializeField]
  public List<Object> m_objects1 = new List<Object>();

  List<Object> GetCurrentObjectList() {
    switch( m_iCurrentList ) {
    case 0:
      return m_objects;
    case 1:
      return m_objects1;
    // Any index other than 0 or 1 yields null.
    default:
      return null;
    }
  }

}

}
