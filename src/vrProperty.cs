using System;
using System.Runtime.InteropServices;

/// <summary>
/// Named value held by a vrObject. The object owns its properties, so the wrappers it hands out
/// never free them.
/// </summary>
public class vrProperty : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal vrProperty(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vrProperty obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vrProperty() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MiddleVRPINVOKE.delete_vrProperty(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public string GetName() {
    string ret = MiddleVRPINVOKE.vrProperty_GetName(swigCPtr);
    return ret;
  }

  /// <summary>
  /// A copy of the property's value, owned by the returned wrapper.
  /// </summary>
  public vrValue GetValue() {
    vrValue ret = new vrValue(MiddleVRPINVOKE.vrProperty_GetValue(swigCPtr), true);
    return ret;
  }
}
