// Stands in for the HockeyApp crash-reporting component: there is no crash service here, so it only sits on its object.
using UnityEngine;

public class HockeyApp : MonoBehaviour
{
}
