/*
 * Exposes a native cluster-management object to C# through thin wrappers, where each method
 * forwards the stored native handle and its arguments to a matching QuaviTraPINVOKE entry point
 * and returns what comes back. The native object is reached through GetInstance, which wraps the
 * returned pointer without taking ownership, so disposing that wrapper never deletes the native
 * object. Methods returning nodes, clients, servers or synchronized objects likewise build a fresh
 * non-owning wrapper on every call. The methods taking a string rethrow any exception the native
 * side recorded during the call. There is no finalizer, so cleanup happens only through Dispose.
 */
using System;
using System.Runtime.InteropServices;

public class vrClusterManager : vrObject {
  /// <summary>
  /// Handle to the native object as this class sees it; the base receives the upcast pointer
  /// instead, so the two may hold different addresses for one object.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Ownership goes to the base, which keeps the inherited swigCMemOwn flag that Dispose checks;
  /// the HandleRef keeps this wrapper reachable for the length of each native call made with it.
  /// </summary>
  internal vrClusterManager(IntPtr cPtr, bool cMemoryOwn) : base(QuaviTraPINVOKE.vrClusterManager_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so native entry points receive a null pointer instead of
  /// the wrapper throwing.
  /// </summary>
  internal static HandleRef getCPtr(vrClusterManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on this wrapper so concurrent Dispose calls are serialized; it clears this
  /// class's handle, suppresses finalization and then lets the base release its own handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // An owning wrapper cannot be released from C#: the flag is cleared and an exception
        // thrown, which leaves the handle set and skips base.Dispose. Wrappers made by GetInstance
        // are non-owning and take the other path.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Each call builds a new wrapper, so two calls give distinct C# objects for the same native
  /// pointer and reference equality between them is false; a zero pointer gives null.
  /// </summary>
  public static vrClusterManager GetInstance() {
    IntPtr cPtr = QuaviTraPINVOKE.vrClusterManager_GetInstance();
    vrClusterManager ret = (cPtr == IntPtr.Zero) ? null : new vrClusterManager(cPtr, false);
    return ret;
  }

  public void Update() {
    QuaviTraPINVOKE.vrClusterManager_Update(swigCPtr);
  }

  public void EndFrameUpdate() {
    QuaviTraPINVOKE.vrClusterManager_EndFrameUpdate(swigCPtr);
  }

  public void PostFrameUpdate() {
    QuaviTraPINVOKE.vrClusterManager_PostFrameUpdate(swigCPtr);
  }

  public bool CheckConsistency() {
    bool ret = QuaviTraPINVOKE.vrClusterManager_CheckConsistency(swigCPtr);
    return ret;
  }

  public string GetInfoString() {
    string ret = QuaviTraPINVOKE.vrClusterManager_GetInfoString(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The two overloads reach separate native entry points, and this one passes iSynchroTime
  /// explicitly; a null object is sent as a zero pointer.
  /// </summary>
  public void AddSynchronizedObject(vrObject iObject, uint iSynchroTime) {
    QuaviTraPINVOKE.vrClusterManager_AddSynchronizedObject__SWIG_0(swigCPtr, vrObject.getCPtr(iObject), iSynchroTime);
  }

  /// <summary>
  /// Without iSynchroTime, the value used is left to the native side.
  /// </summary>
  public void AddSynchronizedObject(vrObject iObject) {
    QuaviTraPINVOKE.vrClusterManager_AddSynchronizedObject__SWIG_1(swigCPtr, vrObject.getCPtr(iObject));
  }

  public void RemoveSynchronizedObject(vrObject iObject) {
    QuaviTraPINVOKE.vrClusterManager_RemoveSynchronizedObject(swigCPtr, vrObject.getCPtr(iObject));
  }

  /// <summary>
  /// Counts per iSynchroTime here; the parameterless overload calls its own native entry point.
  /// </summary>
  public uint GetSynchronizedObjectsNb(uint iSynchroTime) {
    uint ret = QuaviTraPINVOKE.vrClusterManager_GetSynchronizedObjectsNb__SWIG_0(swigCPtr, iSynchroTime);
    return ret;
  }

  public uint GetSynchronizedObjectsNb() {
    uint ret = QuaviTraPINVOKE.vrClusterManager_GetSynchronizedObjectsNb__SWIG_1(swigCPtr);
    return ret;
  }

  /// <summary>
  /// iIndex is passed unchecked to native code; a zero pointer comes back as null, and the result
  /// never owns the native object.
  /// </summary>
  public vrObject GetSynchronizedObject(uint iIndex, uint iSynchroTime) {
    IntPtr cPtr = QuaviTraPINVOKE.vrClusterManager_GetSynchronizedObject__SWIG_0(swigCPtr, iIndex, iSynchroTime);
    vrObject ret = (cPtr == IntPtr.Zero) ? null : new vrObject(cPtr, false);
    return ret;
  }

  public vrObject GetSynchronizedObject(uint iIndex) {
    IntPtr cPtr = QuaviTraPINVOKE.vrClusterManager_GetSynchronizedObject__SWIG_1(swigCPtr, iIndex);
    vrObject ret = (cPtr == IntPtr.Zero) ? null : new vrObject(cPtr, false);
    return ret;
  }

  public bool IsCluster() {
    bool ret = QuaviTraPINVOKE.vrClusterManager_IsCluster(swigCPtr);
    return ret;
  }

  public bool IsClient() {
    bool ret = QuaviTraPINVOKE.vrClusterManager_IsClient(swigCPtr);
    return ret;
  }

  public bool IsServer() {
    bool ret = QuaviTraPINVOKE.vrClusterManager_IsServer(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Native code may record an exception while handling the string; it is checked right after the
  /// call and rethrown in C#.
  /// </summary>
  public void SetClusterID(string iID) {
    QuaviTraPINVOKE.vrClusterManager_SetClusterID(swigCPtr, iID);
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetClusterID() {
    string ret = QuaviTraPINVOKE.vrClusterManager_GetClusterID(swigCPtr);
    return ret;
  }

  public void SetDisableVSyncOnServer(bool iVal) {
    QuaviTraPINVOKE.vrClusterManager_SetDisableVSyncOnServer(swigCPtr, iVal);
  }

  public bool GetDisableVSyncOnServer() {
    bool ret = QuaviTraPINVOKE.vrClusterManager_GetDisableVSyncOnServer(swigCPtr);
    return ret;
  }

  public void SetForceOpenGLConversion(bool iVal) {
    QuaviTraPINVOKE.vrClusterManager_SetForceOpenGLConversion(swigCPtr, iVal);
  }

  public bool GetForceOpenGLConversion() {
    bool ret = QuaviTraPINVOKE.vrClusterManager_GetForceOpenGLConversion(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Non-owning wrapper, or null when the native side returns a zero pointer.
  /// </summary>
  public vrClusterNode GetMyClusterNode() {
    IntPtr cPtr = QuaviTraPINVOKE.vrClusterManager_GetMyClusterNode(swigCPtr);
    vrClusterNode ret = (cPtr == IntPtr.Zero) ? null : new vrClusterNode(cPtr, false);
    return ret;
  }

  public vrClusterServer GetClusterServer() {
    IntPtr cPtr = QuaviTraPINVOKE.vrClusterManager_GetClusterServer(swigCPtr);
    vrClusterServer ret = (cPtr == IntPtr.Zero) ? null : new vrClusterServer(cPtr, false);
    return ret;
  }

  public uint GetClusterClientNb() {
    uint ret = QuaviTraPINVOKE.vrClusterManager_GetClusterClientNb(swigCPtr);
    return ret;
  }

  public vrClusterClient GetMyClusterClient() {
    IntPtr cPtr = QuaviTraPINVOKE.vrClusterManager_GetMyClusterClient(swigCPtr);
    vrClusterClient ret = (cPtr == IntPtr.Zero) ? null : new vrClusterClient(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Unlike the string overload, no pending native exception is checked after this call.
  /// </summary>
  public vrClusterClient GetClusterClient(uint iIndex) {
    IntPtr cPtr = QuaviTraPINVOKE.vrClusterManager_GetClusterClient__SWIG_0(swigCPtr, iIndex);
    vrClusterClient ret = (cPtr == IntPtr.Zero) ? null : new vrClusterClient(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The pending exception is checked only after the wrapper is built, so on failure that wrapper
  /// is discarded and the exception thrown instead.
  /// </summary>
  public vrClusterClient GetClusterClient(string iID) {
    IntPtr cPtr = QuaviTraPINVOKE.vrClusterManager_GetClusterClient__SWIG_1(swigCPtr, iID);
    vrClusterClient ret = (cPtr == IntPtr.Zero) ? null : new vrClusterClient(cPtr, false);
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void AddClusterClient(vrClusterClient iClient) {
    QuaviTraPINVOKE.vrClusterManager_AddClusterClient(swigCPtr, vrClusterClient.getCPtr(iClient));
  }

  /// <summary>
  /// The returned wrapper does not own the new client, so disposing it never deletes the native
  /// client.
  /// </summary>
  public vrClusterClient CreateClusterClient() {
    IntPtr cPtr = QuaviTraPINVOKE.vrClusterManager_CreateClusterClient__SWIG_0(swigCPtr);
    vrClusterClient ret = (cPtr == IntPtr.Zero) ? null : new vrClusterClient(cPtr, false);
    return ret;
  }

  public vrClusterClient CreateClusterClient(string iName) {
    IntPtr cPtr = QuaviTraPINVOKE.vrClusterManager_CreateClusterClient__SWIG_1(swigCPtr, iName);
    vrClusterClient ret = (cPtr == IntPtr.Zero) ? null : new vrClusterClient(cPtr, false);
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void RemoveClusterClient(vrClusterClient iClient) {
    QuaviTraPINVOKE.vrClusterManager_RemoveClusterClient(swigCPtr, vrClusterClient.getCPtr(iClient));
  }

  public void AddClusterServer(vrClusterServer iServer) {
    QuaviTraPINVOKE.vrClusterManager_AddClusterServer(swigCPtr, vrClusterServer.getCPtr(iServer));
  }

  /// <summary>
  /// As with clients, the returned wrapper is non-owning and null stands for a zero pointer.
  /// </summary>
  public vrClusterServer CreateClusterServer() {
    IntPtr cPtr = QuaviTraPINVOKE.vrClusterManager_CreateClusterServer(swigCPtr);
    vrClusterServer ret = (cPtr == IntPtr.Zero) ? null : new vrClusterServer(cPtr, false);
    return ret;
  }

  public void RemoveClusterServer() {
    QuaviTraPINVOKE.vrClusterManager_RemoveClusterServer(swigCPtr);
  }

  /// <summary>
  /// Both overloads return the native boolean unchanged; the shorter one leaves iStartServer to the
  /// native side.
  /// </summary>
  public bool RemoteStartAll(vrClusterCommand iCommand, bool iStartServer) {
    bool ret = QuaviTraPINVOKE.vrClusterManager_RemoteStartAll__SWIG_0(swigCPtr, vrClusterCommand.getCPtr(iCommand), iStartServer);
    return ret;
  }

  public bool RemoteStartAll(vrClusterCommand iCommand) {
    bool ret = QuaviTraPINVOKE.vrClusterManager_RemoteStartAll__SWIG_1(swigCPtr, vrClusterCommand.getCPtr(iCommand));
    return ret;
  }

  /// <summary>
  /// A null node or command is sent as a zero pointer.
  /// </summary>
  public bool RemoteStart(vrClusterNode iNode, vrClusterCommand iCommand) {
    bool ret = QuaviTraPINVOKE.vrClusterManager_RemoteStart(swigCPtr, vrClusterNode.getCPtr(iNode), vrClusterCommand.getCPtr(iCommand));
    return ret;
  }

  public void RemoteKillAll() {
    QuaviTraPINVOKE.vrClusterManager_RemoteKillAll(swigCPtr);
  }

  public void RemoteKill(string iAddress) {
    QuaviTraPINVOKE.vrClusterManager_RemoteKill(swigCPtr, iAddress);
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetNVidiaSwapLock(bool iVal) {
    QuaviTraPINVOKE.vrClusterManager_SetNVidiaSwapLock(swigCPtr, iVal);
  }

  public bool GetNVidiaSwapLock() {
    bool ret = QuaviTraPINVOKE.vrClusterManager_GetNVidiaSwapLock(swigCPtr);
    return ret;
  }

  public void SetSoftSwapLock(bool iVal) {
    QuaviTraPINVOKE.vrClusterManager_SetSoftSwapLock(swigCPtr, iVal);
  }

  public bool GetSoftSwapLock() {
    bool ret = QuaviTraPINVOKE.vrClusterManager_GetSoftSwapLock(swigCPtr);
    return ret;
  }

  public void SetForceMTU(bool iVal) {
    QuaviTraPINVOKE.vrClusterManager_SetForceMTU(swigCPtr, iVal);
  }

  public bool GetForceMTU() {
    bool ret = QuaviTraPINVOKE.vrClusterManager_GetForceMTU(swigCPtr);
    return ret;
  }

  public void SetMultiGPUEnabled(bool iEnabled) {
    QuaviTraPINVOKE.vrClusterManager_SetMultiGPUEnabled(swigCPtr, iEnabled);
  }

  public bool IsMultiGPUEnabled() {
    bool ret = QuaviTraPINVOKE.vrClusterManager_IsMultiGPUEnabled(swigCPtr);
    return ret;
  }

  public void SwapLock() {
    QuaviTraPINVOKE.vrClusterManager_SwapLock(swigCPtr);
  }

  /// <summary>
  /// The value passes straight through; no range is checked on the C# side.
  /// </summary>
  public void SetImageDistributionMaxPacketSize(uint iVal) {
    QuaviTraPINVOKE.vrClusterManager_SetImageDistributionMaxPacketSize(swigCPtr, iVal);
  }

  public uint GetImageDistributionMaxPacketSize() {
    uint ret = QuaviTraPINVOKE.vrClusterManager_GetImageDistributionMaxPacketSize(swigCPtr);
    return ret;
  }

}
