/*
 * Wraps the native named object that vrDevice derives from: it carries a name, tag, numeric id,
 * type, read-only and dump flags, a list of named properties and a queue of events, and can be
 * serialized to and restored from text. Instance methods forward this wrapper's handle to
 * MiddleVRPINVOKE; those taking strings, plus HandleEvent and BroadcastEvent, check afterwards for
 * an error recorded natively and rethrow it. Object-valued results come back as new non-owning
 * wrappers.
 */
using System;
using System.Runtime.InteropServices;

public class vrObject : vrEventSender {
  private HandleRef swigCPtr;

  /// <summary>
  /// The pointer is upcast for vrEventSender while this level keeps its own, so this class's native
  /// calls use a pointer of its own type.
  /// </summary>
  internal vrObject(IntPtr cPtr, bool cMemoryOwn) : base(MiddleVRPINVOKE.vrObject_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vrObject obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vrObject() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Clearing the flag first means vrEventSender.Dispose, called below, does not delete the
        // same native object a second time.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MiddleVRPINVOKE.delete_vrObject(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The native object is created and owned before the pending check, so if a native error is
  /// rethrown here the finalizer still releases it.
  /// </summary>
  public vrObject(string iName) : this(MiddleVRPINVOKE.new_vrObject__SWIG_0(iName), true) {
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes no string, so no pending-error check follows.
  /// </summary>
  public vrObject() : this(MiddleVRPINVOKE.new_vrObject__SWIG_1(), true) {
  }

  public vrObject(string iName, string iType) : this(MiddleVRPINVOKE.new_vrObject__SWIG_2(iName, iType), true) {
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null iType is passed as a zero handle.
  /// </summary>
  public vrObject(string iName, vrType iType) : this(MiddleVRPINVOKE.new_vrObject__SWIG_3(iName, vrType.getCPtr(iType)), true) {
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public void DeleteLater() {
    MiddleVRPINVOKE.vrObject_DeleteLater(swigCPtr);
  }

  public string GetName() {
    string ret = MiddleVRPINVOKE.vrObject_GetName(swigCPtr);
    return ret;
  }

  public virtual void SetName(string iName) {
    MiddleVRPINVOKE.vrObject_SetName(swigCPtr, iName);
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetTag() {
    string ret = MiddleVRPINVOKE.vrObject_GetTag(swigCPtr);
    return ret;
  }

  public void SetTag(string iTag) {
    MiddleVRPINVOKE.vrObject_SetTag(swigCPtr, iTag);
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetId() {
    uint ret = MiddleVRPINVOKE.vrObject_GetId(swigCPtr);
    return ret;
  }

  public void SetId(uint iId) {
    MiddleVRPINVOKE.vrObject_SetId(swigCPtr, iId);
  }

  /// <summary>
  /// Returns the native type wrapped without ownership; it has the same signature as
  /// Object.GetType, so calls on a vrObject-typed reference reach this one.
  /// </summary>
  public vrType GetType() {
    IntPtr cPtr = MiddleVRPINVOKE.vrObject_GetType(swigCPtr);
    vrType ret = (cPtr == IntPtr.Zero) ? null : new vrType(cPtr, false);
    return ret;
  }

  public string GetTypeName() {
    string ret = MiddleVRPINVOKE.vrObject_GetTypeName(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The type can be set by name, which is checked for a native error, or by vrType, which is not.
  /// </summary>
  public void SetType(string iTypeName) {
    MiddleVRPINVOKE.vrObject_SetType__SWIG_0(swigCPtr, iTypeName);
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetType(vrType iType) {
    MiddleVRPINVOKE.vrObject_SetType__SWIG_1(swigCPtr, vrType.getCPtr(iType));
  }

  /// <summary>
  /// The string overload checks for a native error after the call; the vrType overload does not.
  /// </summary>
  public bool IsA(string iTypeName) {
    bool ret = MiddleVRPINVOKE.vrObject_IsA__SWIG_0(swigCPtr, iTypeName);
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsA(vrType iType) {
    bool ret = MiddleVRPINVOKE.vrObject_IsA__SWIG_1(swigCPtr, vrType.getCPtr(iType));
    return ret;
  }

  public string ToString() {
    string ret = MiddleVRPINVOKE.vrObject_ToString(swigCPtr);
    return ret;
  }

  public void FromString(string iString) {
    MiddleVRPINVOKE.vrObject_FromString__SWIG_0(swigCPtr, iString);
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes iIgnoreName to a separate native entry; the one-argument overload above calls a
  /// different entry without it.
  /// </summary>
  public void FromString(string iString, bool iIgnoreName) {
    MiddleVRPINVOKE.vrObject_FromString__SWIG_1(swigCPtr, iString, iIgnoreName);
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Virtual so subclasses can supply their own text; ToString and Serialize use separate native
  /// entries.
  /// </summary>
  public virtual string Serialize() {
    string ret = MiddleVRPINVOKE.vrObject_Serialize(swigCPtr);
    return ret;
  }

  public uint GetPropertiesNb() {
    uint ret = MiddleVRPINVOKE.vrObject_GetPropertiesNb(swigCPtr);
    return ret;
  }

  public vrProperty GetPropertyByIndex(uint iIndex) {
    IntPtr cPtr = MiddleVRPINVOKE.vrObject_GetPropertyByIndex(swigCPtr, iIndex);
    vrProperty ret = (cPtr == IntPtr.Zero) ? null : new vrProperty(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Lookup by name checks for a native error after wrapping; lookup by uint does not, and either
  /// gives null for a zero pointer.
  /// </summary>
  public vrProperty GetProperty(string iName) {
    IntPtr cPtr = MiddleVRPINVOKE.vrObject_GetProperty__SWIG_0(swigCPtr, iName);
    vrProperty ret = (cPtr == IntPtr.Zero) ? null : new vrProperty(cPtr, false);
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public vrProperty GetProperty(uint iIndex) {
    IntPtr cPtr = MiddleVRPINVOKE.vrObject_GetProperty__SWIG_1(swigCPtr, iIndex);
    vrProperty ret = (cPtr == IntPtr.Zero) ? null : new vrProperty(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The result is wrapped before the pending check, so if a native error is rethrown the
  /// non-owning wrapper is simply dropped without deleting anything.
  /// </summary>
  public vrProperty AddPropertyValue(string iName, vrValue iValue) {
    IntPtr cPtr = MiddleVRPINVOKE.vrObject_AddPropertyValue__SWIG_0(swigCPtr, iName, vrValue.getCPtr(iValue));
    vrProperty ret = (cPtr == IntPtr.Zero) ? null : new vrProperty(cPtr, false);
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public vrProperty AddPropertyValue(string iName) {
    IntPtr cPtr = MiddleVRPINVOKE.vrObject_AddPropertyValue__SWIG_1(swigCPtr, iName);
    vrProperty ret = (cPtr == IntPtr.Zero) ? null : new vrProperty(cPtr, false);
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void RemoveProperty(vrProperty iProp) {
    MiddleVRPINVOKE.vrObject_RemoveProperty__SWIG_0(swigCPtr, vrProperty.getCPtr(iProp));
  }

  public void RemoveProperty(string iPropName) {
    MiddleVRPINVOKE.vrObject_RemoveProperty__SWIG_1(swigCPtr, iPropName);
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAllProperties() {
    MiddleVRPINVOKE.vrObject_RemoveAllProperties(swigCPtr);
  }

  /// <summary>
  /// Overrides the sender's handler; errors raised while the native handler runs are rethrown here
  /// after the call returns.
  /// </summary>
  public override bool HandleEvent(vrEvent iEvent) {
    bool ret = MiddleVRPINVOKE.vrObject_HandleEvent(swigCPtr, vrEvent.getCPtr(iEvent));
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual so vrDevice can substitute its own native broadcast; calls through a vrObject
  /// reference reach that override.
  /// </summary>
  public virtual void BroadcastEvent(vrEvent iEvent) {
    MiddleVRPINVOKE.vrObject_BroadcastEvent(swigCPtr, vrEvent.getCPtr(iEvent));
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overridden by vrDevice and vrAxis, each forwarding to its own native clear.
  /// </summary>
  public virtual void ClearEvents() {
    MiddleVRPINVOKE.vrObject_ClearEvents(swigCPtr);
  }

  public void AddEvent(vrEvent iEvent) {
    MiddleVRPINVOKE.vrObject_AddEvent(swigCPtr, vrEvent.getCPtr(iEvent));
  }

  public uint GetEventsNb() {
    uint ret = MiddleVRPINVOKE.vrObject_GetEventsNb(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Wraps the result as a plain, non-owning vrEvent even for derived event kinds; use
  /// vrAxisEvent.Cast or vrButtonEvent.Cast to read type-specific fields.
  /// </summary>
  public vrEvent GetEvent(uint iIndex) {
    IntPtr cPtr = MiddleVRPINVOKE.vrObject_GetEvent(swigCPtr, iIndex);
    vrEvent ret = (cPtr == IntPtr.Zero) ? null : new vrEvent(cPtr, false);
    return ret;
  }

  /// <summary>
  /// A null owner is passed as a zero handle; GetOwner wraps its result without ownership, so
  /// disposing that wrapper leaves the owner alive.
  /// </summary>
  public void SetOwner(vrObject iOwner) {
    MiddleVRPINVOKE.vrObject_SetOwner(swigCPtr, vrObject.getCPtr(iOwner));
  }

  public vrObject GetOwner() {
    IntPtr cPtr = MiddleVRPINVOKE.vrObject_GetOwner(swigCPtr);
    vrObject ret = (cPtr == IntPtr.Zero) ? null : new vrObject(cPtr, false);
    return ret;
  }

  public void SetReadOnly(bool iRO) {
    MiddleVRPINVOKE.vrObject_SetReadOnly(swigCPtr, iRO);
  }

  public bool GetReadOnly() {
    bool ret = MiddleVRPINVOKE.vrObject_GetReadOnly(swigCPtr);
    return ret;
  }

  public bool GetDump() {
    bool ret = MiddleVRPINVOKE.vrObject_GetDump(swigCPtr);
    return ret;
  }

  public void SetDump(bool iDump) {
    MiddleVRPINVOKE.vrObject_SetDump(swigCPtr, iDump);
  }
}
