/*
 * Wraps a native driver behind a managed handle. Each call passes the stored pointer to the
 * matching MiddleVRPINVOKE entry point and returns its result unchanged. The name constructor
 * creates the native object, and this wrapper owns it. Dispose or the finalizer releases it.
 */
using System;
using System.Runtime.InteropServices;

public class vrDriver : vrObject {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer, so each class level keeps its own handle to the same
  /// native object.
  /// </summary>
  internal vrDriver(IntPtr cPtr, bool cMemoryOwn) : base(MiddleVRPINVOKE.vrDriver_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vrDriver obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vrDriver() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is inherited, since it is not declared here. Clearing it before the
          // delete means base.Dispose below sees it false and does not delete the same native
          // object again.
          swigCMemOwn = false;
          MiddleVRPINVOKE.delete_vrDriver(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public vrDriver(string iName) : this(MiddleVRPINVOKE.new_vrDriver(iName), true) {
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Update() {
    bool ret = MiddleVRPINVOKE.vrDriver_Update(swigCPtr);
    return ret;
  }

  public bool Connect() {
    bool ret = MiddleVRPINVOKE.vrDriver_Connect(swigCPtr);
    return ret;
  }

  public bool Disconnect() {
    bool ret = MiddleVRPINVOKE.vrDriver_Disconnect(swigCPtr);
    return ret;
  }

  public virtual bool SupportsMultipleConnections() {
    bool ret = MiddleVRPINVOKE.vrDriver_SupportsMultipleConnections(swigCPtr);
    return ret;
  }

}
