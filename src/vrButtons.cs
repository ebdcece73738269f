/*
 * Exposes a native button device to managed code: each member forwards the wrapped pointer and its
 * arguments to a matching QuaviTraPINVOKE entry point and returns the native result unchanged. A
 * wrapper built from a name owns its native object, and Dispose deletes the native object only in
 * that owning case.
 */
using System;
using System.Runtime.InteropServices;

public class vrButtons : vrDevice {
  /// <summary>
  /// Handle to the native object as this class sees it; the base class keeps its own handle built
  /// from the upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;

  internal vrButtons(IntPtr cPtr, bool cMemoryOwn) : base(QuaviTraPINVOKE.vrButtons_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vrButtons obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vrButtons() {
    Dispose();
  }

  /// <summary>
  /// The ownership flag is cleared before the native delete, so a second call from user code or the
  /// finalizer deletes nothing. The handle is then zeroed, so later calls skip the whole block.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          QuaviTraPINVOKE.delete_vrButtons(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The native constructor reports errors as a pending exception rather than a return value, so it
  /// is rethrown here after the wrapper exists.
  /// </summary>
  public vrButtons(string iName) : this(QuaviTraPINVOKE.new_vrButtons(iName), true) {
   if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsPressed(uint iIndex) {
    bool ret = QuaviTraPINVOKE.vrButtons_IsPressed(swigCPtr, iIndex);
    return ret;
  }

  public bool IsToggled(uint iIndex, bool iPressed) {
    bool ret = QuaviTraPINVOKE.vrButtons_IsToggled__SWIG_0(swigCPtr, iIndex, iPressed);
    return ret;
  }

  /// <summary>
  /// Uses a separate native entry point from the two-argument form, so the value it implies for
  /// iPressed is decided natively.
  /// </summary>
  public bool IsToggled(uint iIndex) {
    bool ret = QuaviTraPINVOKE.vrButtons_IsToggled__SWIG_1(swigCPtr, iIndex);
    return ret;
  }

  public override void ClearEvents() {
    QuaviTraPINVOKE.vrButtons_ClearEvents(swigCPtr);
  }

  public uint GetButtonsNb() {
    uint ret = QuaviTraPINVOKE.vrButtons_GetButtonsNb(swigCPtr);
    return ret;
  }

  public string GetButtonName(uint iIndex) {
    string ret = QuaviTraPINVOKE.vrButtons_GetButtonName(swigCPtr, iIndex);
    return ret;
  }

  public void SetButtonsNb(uint iSize) {
    QuaviTraPINVOKE.vrButtons_SetButtonsNb(swigCPtr, iSize);
  }

  public void SetButtonName(uint iIndex, string iName) {
    QuaviTraPINVOKE.vrButtons_SetButtonName(swigCPtr, iIndex, iName);
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetPressedState(uint iIndex, bool iPressed) {
    QuaviTraPINVOKE.vrButtons_SetPressedState(swigCPtr, iIndex, iPressed);
  }

  public bool _IsToggledPressed(uint iIndex) {
    bool ret = QuaviTraPINVOKE.vrButtons__IsToggledPressed(swigCPtr, iIndex);
    return ret;
  }

  public void _SetToggledPressed(uint iIndex, bool iValue) {
    QuaviTraPINVOKE.vrButtons__SetToggledPressed(swigCPtr, iIndex, iValue);
  }

  public bool _IsToggledReleased(uint iIndex) {
    bool ret = QuaviTraPINVOKE.vrButtons__IsToggledReleased(swigCPtr, iIndex);
    return ret;
  }

  public void _SetToggledReleased(uint iIndex, bool iValue) {
    QuaviTraPINVOKE.vrButtons__SetToggledReleased(swigCPtr, iIndex, iValue);
  }

}
