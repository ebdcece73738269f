/*
 * Wraps a native joystick device. Axis values and button states are read and written by index, and
 * the axis and button counts are also set and read through the wrapper. Each call forwards
 * swigCPtr to MiddleVRPINVOKE. Only the constructor and SetName check for a pending native
 * exception. The axis and button sub-devices come back as wrappers without ownership. Disposal
 * releases this class's pointer before vrDevice's.
 */
using System;
using System.Runtime.InteropServices;

public class vrJoystick : vrDevice {
  private HandleRef swigCPtr;

  /// <summary>
  /// vrDevice receives the upcast address; swigCPtr keeps the joystick address.
  /// </summary>
  internal vrJoystick(IntPtr cPtr, bool cMemoryOwn) : base(MiddleVRPINVOKE.vrJoystick_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vrJoystick obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vrJoystick() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          MiddleVRPINVOKE.delete_vrJoystick(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public vrJoystick(string iName) : this(MiddleVRPINVOKE.new_vrJoystick(iName), true) {
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overrides the base SetName so the joystick entry point is used, and rethrows any exception the
  /// native call left pending.
  /// </summary>
  public override void SetName(string iName) {
    MiddleVRPINVOKE.vrJoystick_SetName(swigCPtr, iName);
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public float GetAxisValue(uint iIndex) {
    // The index is passed as is; no range check against GetAxisNb is made here.
    float ret = MiddleVRPINVOKE.vrJoystick_GetAxisValue(swigCPtr, iIndex);
    return ret;
  }

  public bool IsButtonPressed(uint iIndex) {
    bool ret = MiddleVRPINVOKE.vrJoystick_IsButtonPressed(swigCPtr, iIndex);
    return ret;
  }

  public bool HasAxisMoved(uint iIndex) {
    bool ret = MiddleVRPINVOKE.vrJoystick_HasAxisMoved(swigCPtr, iIndex);
    return ret;
  }

  public bool IsButtonToggled(uint iIndex, bool iPressed) {
    // The overload with iPressed and the one without it call two different native entry points, so
    // they are not interchangeable.
    bool ret = MiddleVRPINVOKE.vrJoystick_IsButtonToggled__SWIG_0(swigCPtr, iIndex, iPressed);
    return ret;
  }

  public bool IsButtonToggled(uint iIndex) {
    bool ret = MiddleVRPINVOKE.vrJoystick_IsButtonToggled__SWIG_1(swigCPtr, iIndex);
    return ret;
  }

  public uint GetAxisNb() {
    uint ret = MiddleVRPINVOKE.vrJoystick_GetAxisNb(swigCPtr);
    return ret;
  }

  public uint GetButtonsNb() {
    uint ret = MiddleVRPINVOKE.vrJoystick_GetButtonsNb(swigCPtr);
    return ret;
  }

  public void SetAxisValue(uint iIndex, float iValue) {
    // Writes go to native state by index with no range check here; the counts are set separately
    // through SetAxisNb and SetButtonsNb.
    MiddleVRPINVOKE.vrJoystick_SetAxisValue(swigCPtr, iIndex, iValue);
  }

  public void SetButtonState(uint iIndex, bool iState) {
    MiddleVRPINVOKE.vrJoystick_SetButtonState(swigCPtr, iIndex, iState);
  }

  public void SetAxisNb(uint iNb) {
    MiddleVRPINVOKE.vrJoystick_SetAxisNb(swigCPtr, iNb);
  }

  public void SetButtonsNb(uint iNb) {
    MiddleVRPINVOKE.vrJoystick_SetButtonsNb(swigCPtr, iNb);
  }

  public vrAxis GetAxisDevice() {
    IntPtr cPtr = MiddleVRPINVOKE.vrJoystick_GetAxisDevice(swigCPtr);
    // The axis sub-device is wrapped with ownership false, and a zero pointer returns null.
    vrAxis ret = (cPtr == IntPtr.Zero) ? null : new vrAxis(cPtr, false);
    return ret;
  }

  public vrButtons GetButtonsDevice() {
    IntPtr cPtr = MiddleVRPINVOKE.vrJoystick_GetButtonsDevice(swigCPtr);
    // Buttons follow the same rule: no ownership is taken, and a zero pointer becomes null.
    vrButtons ret = (cPtr == IntPtr.Zero) ? null : new vrButtons(cPtr, false);
    return ret;
  }

}
