/*
 * Registers its own game object as the metrics UI root on start.
 */
using UnityEngine;

public class GameMetricsUIElements : MonoBehaviour {
  private void Start () {
    GameMetricsManager.Instance.InitializeUIComponents (gameObject);
  }
}
