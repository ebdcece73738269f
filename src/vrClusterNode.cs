/*
 * Wraps a native cluster node as a vrObject, keeping the node pointer while the base holds the one
 * from vrClusterNode_SWIGUpcast.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// A machine of the render cluster: the server or one of its clients.
/// </summary>
public class vrClusterNode : vrObject {
  private HandleRef swigCPtr;

  internal vrClusterNode(IntPtr cPtr, bool cMemoryOwn) : base(MiddleVRPINVOKE.vrClusterNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vrClusterNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vrClusterNode() {
    Dispose();
  }

  /// <summary>
  /// vrClusterClient.Dispose calls this after clearing the shared flag, so for a client wrapper it
  /// only zeroes this handle and passes on to vrObject.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MiddleVRPINVOKE.delete_vrClusterNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
}
