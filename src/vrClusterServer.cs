/*
 * Wraps a native cluster server: the public constructor creates and owns a native instance, while
 * the internal constructor wraps an existing pointer with whatever ownership it is given. Every
 * other member forwards the stored handle to a QuaviTraPINVOKE entry point. Ownership decides
 * teardown, since Dispose, whether called directly or from the finalizer, deletes the native
 * server only when this wrapper owns it and then hands off to vrClusterNode.Dispose.
 */
using System;
using System.Runtime.InteropServices;

public class vrClusterServer : vrClusterNode {
  private HandleRef swigCPtr;

  internal vrClusterServer(IntPtr cPtr, bool cMemoryOwn) : base(QuaviTraPINVOKE.vrClusterServer_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vrClusterServer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, since Dispose suppresses finalization.
  /// </summary>
  ~vrClusterServer() {
    Dispose();
  }

  /// <summary>
  /// Clearing the flag before the delete and the handle after it keeps a second call from deleting
  /// the native server again.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          QuaviTraPINVOKE.delete_vrClusterServer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The wrapper owns the new native server; an exception recorded during native construction is
  /// rethrown here, after the wrapper already exists.
  /// </summary>
  public vrClusterServer(string iName) : this(QuaviTraPINVOKE.new_vrClusterServer(iName), true) {
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Start() {
    QuaviTraPINVOKE.vrClusterServer_Start(swigCPtr);
  }

  public void Run() {
    QuaviTraPINVOKE.vrClusterServer_Run(swigCPtr);
  }

  public void ReadData() {
    QuaviTraPINVOKE.vrClusterServer_ReadData(swigCPtr);
  }

  public void ReadDataSwapLock() {
    QuaviTraPINVOKE.vrClusterServer_ReadDataSwapLock(swigCPtr);
  }

  public void Synchronize(uint iSynchroTime) {
    QuaviTraPINVOKE.vrClusterServer_Synchronize__SWIG_0(swigCPtr, iSynchroTime);
  }

  public void Synchronize() {
    QuaviTraPINVOKE.vrClusterServer_Synchronize__SWIG_1(swigCPtr);
  }

  public void Sleep() {
    QuaviTraPINVOKE.vrClusterServer_Sleep(swigCPtr);
  }

  public bool IsStarted() {
    bool ret = QuaviTraPINVOKE.vrClusterServer_IsStarted(swigCPtr);
    return ret;
  }

  public uint GetSessionsNb() {
    uint ret = QuaviTraPINVOKE.vrClusterServer_GetSessionsNb(swigCPtr);
    return ret;
  }

  public void RemoveSession(SWIGTYPE_p_QuaviTra__vrClusterSession iSession) {
    QuaviTraPINVOKE.vrClusterServer_RemoveSession(swigCPtr, SWIGTYPE_p_QuaviTra__vrClusterSession.getCPtr(iSession));
  }

  public void RemoteStartClients() {
    QuaviTraPINVOKE.vrClusterServer_RemoteStartClients(swigCPtr);
  }

  public void SendTestPacket(uint iPacketSize) {
    QuaviTraPINVOKE.vrClusterServer_SendTestPacket(swigCPtr, iPacketSize);
  }

  /// <summary>
  /// iData and iSize travel separately to native code; the C# side does not compare iSize with the
  /// string's length.
  /// </summary>
  public void SendPacket(string iData, uint iSize, string iType) {
    QuaviTraPINVOKE.vrClusterServer_SendPacket(swigCPtr, iData, iSize, iType);
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public void WaitForAck() {
    QuaviTraPINVOKE.vrClusterServer_WaitForAck(swigCPtr);
  }

  public void SendBarrierOk() {
    QuaviTraPINVOKE.vrClusterServer_SendBarrierOk(swigCPtr);
  }

  public uint GetBytesCount(bool iReset) {
    uint ret = QuaviTraPINVOKE.vrClusterServer_GetBytesCount__SWIG_0(swigCPtr, iReset);
    return ret;
  }

  /// <summary>
  /// Calls a separate native entry point and passes no reset choice.
  /// </summary>
  public uint GetBytesCount() {
    uint ret = QuaviTraPINVOKE.vrClusterServer_GetBytesCount__SWIG_1(swigCPtr);
    return ret;
  }

  public bool AreAllClientsConnected() {
    bool ret = QuaviTraPINVOKE.vrClusterServer_AreAllClientsConnected(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns an opaque pointer wrapper without ownership, or null for a zero pointer.
  /// </summary>
  public SWIGTYPE_p_QuaviTra__vrImageServer GetImageServer() {
    IntPtr cPtr = QuaviTraPINVOKE.vrClusterServer_GetImageServer(swigCPtr);
    SWIGTYPE_p_QuaviTra__vrImageServer ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_QuaviTra__vrImageServer(cPtr, false);
    return ret;
  }

}
