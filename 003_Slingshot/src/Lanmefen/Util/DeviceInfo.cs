/*
 * Exposes the device's IP address and screen width and height as static values, each tagged with a
 * Command attribute that gives a path and a description.
 */
using Lanmefen.Command;
using UnityEngine;

namespace Lanmefen.Util {

public class DeviceInfo {

  [Command("Internal/Device Info/IP", "The devices current IP")]
  public static string CurrentIp {
    get { return Network.player.ipAddress; }
    // The setter is empty, so assigning has no effect and reads still come from Unity.
    set { }
  }

  [Command("Internal/Device Info/Screen Width", "The devices screen width")]
  public static int ScreenWidth {
    get { return Screen.width; }
    set { }
  }

  [Command("Internal/Device Info/Screen Height", "The devices screen height")]
  public static int ScreenHeight {
    get { return Screen.height; }
    set { }
  }

}

}
