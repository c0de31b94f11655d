// Stands in for the Fabric Crashlytics crash-reporting component: there is no crash service here, so it only sits on its object.
using UnityEngine;

public class Crashlytics : MonoBehaviour
{
}
