/*
 * Wraps a native command base with flag access, an undo query and do, undo and redo calls, each
 * forwarded through QuaviTraPINVOKE with the stored handle. Do and Redo return vrValue wrappers
 * that own their native results, so disposing those wrappers deletes the results.
 */
using System;
using System.Runtime.InteropServices;

public class vrCommandBase : vrObject {
  private HandleRef swigCPtr;

  internal vrCommandBase(IntPtr cPtr, bool cMemoryOwn) : base(QuaviTraPINVOKE.vrCommandBase_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vrCommandBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vrCommandBase() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object only when owned, then passes on to vrObject.Dispose.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          QuaviTraPINVOKE.delete_vrCommandBase(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public uint GetFlags() {
    uint ret = QuaviTraPINVOKE.vrCommandBase_GetFlags(swigCPtr);
    return ret;
  }

  public void SetFlags(uint iFlags) {
    QuaviTraPINVOKE.vrCommandBase_SetFlags(swigCPtr, iFlags);
  }

  public bool IsUndoable() {
    bool ret = QuaviTraPINVOKE.vrCommandBase_IsUndoable(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The pending native exception is checked only after the owning result wrapper is built, so on
  /// failure that wrapper is never returned.
  /// </summary>
  public vrValue Do(vrValue iValue) {
    vrValue ret = new vrValue(QuaviTraPINVOKE.vrCommandBase_Do(swigCPtr, vrValue.getCPtr(iValue)), true);
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Undo() {
    QuaviTraPINVOKE.vrCommandBase_Undo(swigCPtr);
  }

  public vrValue Redo() {
    vrValue ret = new vrValue(QuaviTraPINVOKE.vrCommandBase_Redo(swigCPtr), true);
    return ret;
  }

}
