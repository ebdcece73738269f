using System;

/// <summary>
/// The module's free functions.
/// </summary>
public class QuaviTra {
  /// <summary>
  /// Sends iText to every log listener alive at the time; iLevel is a VRLogLevelEnum value.
  /// </summary>
  public static void VRLog(int iLevel, string iText) {
    QuaviTraPINVOKE.VRLog(iLevel, iText);
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }
}
