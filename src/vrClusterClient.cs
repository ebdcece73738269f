/*
 * Wraps a native cluster client above vrClusterNode, which gets the pointer upcast to its type,
 * while this class keeps the client pointer for the delete.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// A client machine of the render cluster.
/// </summary>
public class vrClusterClient : vrClusterNode {
  private HandleRef swigCPtr;

  internal vrClusterClient(IntPtr cPtr, bool cMemoryOwn) : base(MiddleVRPINVOKE.vrClusterClient_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vrClusterClient obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vrClusterClient() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete, so the base Dispose below sees false and only zeroes its
          // handle, and the client is freed once.
          swigCMemOwn = false;
          MiddleVRPINVOKE.delete_vrClusterClient(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
}
