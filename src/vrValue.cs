/*
 * Wraps a native value handle, reached through MiddleVRPINVOKE, that can hold a bool, number,
 * string, vector, quaternion, matrix, vrObject, list, map or byte buffer. Most members forward
 * swigCPtr to one native entry point and return its result. swigCMemOwn decides whether Dispose
 * deletes the native value. Constructors, factories, GetMapKeys and FromJSON produce owning
 * wrappers, while GetListItem and GetMapItem produce non-owning views. Calls that pass strings or
 * wrapper handles then check MiddleVRPINVOKE.SWIGPendingException and rethrow in managed code.
 * GetList, GetMap, the indexers, the implicit conversions and the buffer copy helpers are built
 * from these primitive calls.
 */
using System;
using System.Runtime.InteropServices;

public class vrValue : IDisposable {
  /// <summary>
  /// Native pointer held in a HandleRef, which keeps this wrapper reachable by the garbage
  /// collector while a native call that uses it is still running. It becomes zero after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native value. Dispose clears it before deleting,
  /// so a later Dispose or the finalizer never deletes the value a second time.
  /// </summary>
  protected bool swigCMemOwn;

  internal vrValue(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so null arguments reach native code as a zero pointer.
  /// </summary>
  internal static HandleRef getCPtr(vrValue obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Routes to Dispose so that an owned native value is released even when Dispose is never called
  /// explicitly.
  /// </summary>
  ~vrValue() {
    Dispose();
  }

  /// <summary>
  /// Under a lock, the native value is deleted only if the handle is nonzero and owned. The handle
  /// is then zeroed, so repeat calls do nothing, and members called afterwards pass a zero handle
  /// to native code.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MiddleVRPINVOKE.delete_vrValue(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
  /// <summary>
  /// Yields lazily. The count is read once, before the first item, so items added during
  /// enumeration are not visited. A value that is not a list yields nothing. Each item is a
  /// non-owning wrapper from GetListItem.
  /// </summary>
  public System.Collections.Generic.IEnumerable<vrValue> GetList() {
      if (IsList()) {
          uint numItems = this.GetListItemsNb();
          for (uint i = 0; i < numItems; ++i) {
              vrValue item = this.GetListItem(i);
              yield return item;
          }
      }
  }
  /// <summary>
  /// Reads the keys as an owned list, converts each key with GetString and looks up its value by
  /// name. For example, a map with keys "a" and "b" yields two pairs in the order GetMapKeys lists
  /// them. A non-map yields nothing. The keys list is left to its finalizer.
  /// </summary>
  public System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, vrValue>> GetMap() {
      if (IsMap()) {
          vrValue keys = this.GetMapKeys();
          uint numKeys = keys.GetListItemsNb();
          for (uint i = 0; i < numKeys; ++i) {
              string key = keys.GetListItem(i).GetString();
              yield return new System.Collections.Generic.KeyValuePair<string, vrValue>(key, this.GetMapItem(key));
          }
      }
  }
  /// <summary>
  /// The int index is cast to uint, so -1 reaches native code as 4294967295.
  /// </summary>
  public vrValue this[int i] {
    get {
      return GetListItem((uint) i);
    }
    set {
      SetListItem((uint) i, value);
    }
  }

  /// <summary>
  /// Forwards to GetMapItem and SetMapItem, so the getter returns a non-owning view of the stored
  /// item.
  /// </summary>
  public vrValue this[string s] {
    get {
      return GetMapItem(s);
    }
    set {
      SetMapItem(s, value);
    }
  }

  /// <summary>
  /// Chains to the parameterless constructor to create an owned native value, then sizes and fills
  /// it through SetBuffer. A null array throws on .Length.
  /// </summary>
  public vrValue(byte[] iBuffer) : this()
  {
    SetBuffer(iBuffer);
  }

  /// <summary>
  /// Copies the native bytes into a new managed array. A size of 0 returns an empty array and skips
  /// the pointer read. The uint size is cast to int because Marshal.Copy takes an int length.
  /// </summary>
  public byte[] GetBuffer()
  {
    System.UInt32 size = GetBufferSize();
    byte[] ret_value = new byte[size];

    if (size > 0)
    {
      Marshal.Copy(GetBufferData(), ret_value, 0, (int)size);
    }

    return ret_value;
  }

  /// <summary>
  /// Resizes first so that the pointer from GetBufferData refers to storage of the new length, then
  /// copies into it. An empty array only sets the size to 0.
  /// </summary>
  public void SetBuffer(byte[] iBuffer)
  {
    SetBufferSize((System.UInt32)iBuffer.Length);

    if (iBuffer.Length > 0)
    {
      Marshal.Copy(iBuffer, 0, GetBufferData(), iBuffer.Length);
    }
  }

  /// <summary>
  /// These conversions let plain values stand where a vrValue is expected, for example
  /// list.AddListItem(3) or map["k"] = "text". Each conversion creates a new owned native value.
  /// </summary>
  public static implicit operator vrValue(bool iBool)
  {
    return new vrValue(iBool);
  }

  public static implicit operator vrValue(string iString)
  {
    return new vrValue(iString);
  }

  public static implicit operator vrValue(int iNumber)
  {
    return new vrValue(iNumber);
  }

  public static implicit operator vrValue(float iNumber)
  {
    return new vrValue(iNumber);
  }

  public static implicit operator vrValue(double iNumber)
  {
    return new vrValue(iNumber);
  }

  public static implicit operator vrValue(vrVec2 iVec2)
  {
    return new vrValue(iVec2);
  }

  public static implicit operator vrValue(vrVec3 iVec3)
  {
    return new vrValue(iVec3);
  }

  public static implicit operator vrValue(vrVec4 iVec4)
  {
    return new vrValue(iVec4);
  }

  public static implicit operator vrValue(vrQuat iQuat)
  {
    return new vrValue(iQuat);
  }

  public static implicit operator vrValue(vrMatrix iMatrix)
  {
    return new vrValue(iMatrix);
  }

  /// <summary>
  /// Creates an owned native value with the native default contents.
  /// </summary>
  public vrValue() : this(MiddleVRPINVOKE.new_vrValue__SWIG_0(), true) {
  }

  public vrValue(bool iBool) : this(MiddleVRPINVOKE.new_vrValue__SWIG_1(iBool), true) {
  }

  public vrValue(double iNumber) : this(MiddleVRPINVOKE.new_vrValue__SWIG_2(iNumber), true) {
  }

  public vrValue(float iNumber) : this(MiddleVRPINVOKE.new_vrValue__SWIG_3(iNumber), true) {
  }

  public vrValue(int iNumber) : this(MiddleVRPINVOKE.new_vrValue__SWIG_4(iNumber), true) {
  }

  /// <summary>
  /// After the native constructor returns, any pending native exception is rethrown here, once the
  /// wrapper already exists.
  /// </summary>
  public vrValue(string iString) : this(MiddleVRPINVOKE.new_vrValue__SWIG_5(iString), true) {
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrValue(vrVec2 iVec2) : this(MiddleVRPINVOKE.new_vrValue__SWIG_7(vrVec2.getCPtr(iVec2)), true) {
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrValue(vrVec3 iVec3) : this(MiddleVRPINVOKE.new_vrValue__SWIG_8(vrVec3.getCPtr(iVec3)), true) {
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrValue(vrVec4 iVec4) : this(MiddleVRPINVOKE.new_vrValue__SWIG_9(vrVec4.getCPtr(iVec4)), true) {
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrValue(vrQuat iQuat) : this(MiddleVRPINVOKE.new_vrValue__SWIG_10(vrQuat.getCPtr(iQuat)), true) {
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrValue(vrMatrix iMatrix) : this(MiddleVRPINVOKE.new_vrValue__SWIG_11(vrMatrix.getCPtr(iMatrix)), true) {
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrValue(vrObject iObject) : this(MiddleVRPINVOKE.new_vrValue__SWIG_12(vrObject.getCPtr(iObject)), true) {
  }

  /// <summary>
  /// Returns an owned, natively created list container, which can be filled with AddListItem or
  /// InsertListItem.
  /// </summary>
  public static vrValue CreateList() {
    vrValue ret = new vrValue(MiddleVRPINVOKE.vrValue_CreateList(), true);
    return ret;
  }

  public static vrValue CreateMap() {
    vrValue ret = new vrValue(MiddleVRPINVOKE.vrValue_CreateMap(), true);
    return ret;
  }

  /// <summary>
  /// Returns an owned buffer value of iSize bytes. GetBuffer and SetBuffer read and replace its
  /// contents.
  /// </summary>
  public static vrValue CreateBuffer(uint iSize) {
    vrValue ret = new vrValue(MiddleVRPINVOKE.vrValue_CreateBuffer(iSize), true);
    return ret;
  }

  /// <summary>
  /// Builds a new owned native value from iOther's handle. A null iOther passes a zero handle.
  /// </summary>
  public vrValue(vrValue iOther) : this(MiddleVRPINVOKE.new_vrValue__SWIG_13(vrValue.getCPtr(iOther)), true) {
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Declared without new or override, so it hides object.GetType. A call made through an object
  /// reference still returns System.Type. The native integer is cast to vrValueType.
  /// </summary>
  public vrValueType GetType() {
    vrValueType ret = (vrValueType)MiddleVRPINVOKE.vrValue_GetType(swigCPtr);
    return ret;
  }

  public bool IsInvalid() {
    bool ret = MiddleVRPINVOKE.vrValue_IsInvalid(swigCPtr);
    return ret;
  }

  public bool IsBool() {
    bool ret = MiddleVRPINVOKE.vrValue_IsBool(swigCPtr);
    return ret;
  }

  public bool IsNumber() {
    bool ret = MiddleVRPINVOKE.vrValue_IsNumber(swigCPtr);
    return ret;
  }

  public bool IsString() {
    bool ret = MiddleVRPINVOKE.vrValue_IsString(swigCPtr);
    return ret;
  }

  public bool IsVec2() {
    bool ret = MiddleVRPINVOKE.vrValue_IsVec2(swigCPtr);
    return ret;
  }

  public bool IsVec3() {
    bool ret = MiddleVRPINVOKE.vrValue_IsVec3(swigCPtr);
    return ret;
  }

  public bool IsVec4() {
    bool ret = MiddleVRPINVOKE.vrValue_IsVec4(swigCPtr);
    return ret;
  }

  public bool IsQuat() {
    bool ret = MiddleVRPINVOKE.vrValue_IsQuat(swigCPtr);
    return ret;
  }

  public bool IsMatrix() {
    bool ret = MiddleVRPINVOKE.vrValue_IsMatrix(swigCPtr);
    return ret;
  }

  public bool IsVrObject() {
    bool ret = MiddleVRPINVOKE.vrValue_IsVrObject(swigCPtr);
    return ret;
  }

  public bool IsList() {
    bool ret = MiddleVRPINVOKE.vrValue_IsList(swigCPtr);
    return ret;
  }

  public bool IsMap() {
    bool ret = MiddleVRPINVOKE.vrValue_IsMap(swigCPtr);
    return ret;
  }

  public bool IsBuffer() {
    bool ret = MiddleVRPINVOKE.vrValue_IsBuffer(swigCPtr);
    return ret;
  }

  public void SetBool(bool iBool) {
    MiddleVRPINVOKE.vrValue_SetBool(swigCPtr, iBool);
  }

  public void SetNumber(double iNumber) {
    MiddleVRPINVOKE.vrValue_SetNumber(swigCPtr, iNumber);
  }

  public void SetInt(int iInt) {
    MiddleVRPINVOKE.vrValue_SetInt(swigCPtr, iInt);
  }

  public void SetFloat(float iFloat) {
    MiddleVRPINVOKE.vrValue_SetFloat(swigCPtr, iFloat);
  }

  public void SetDouble(double iDouble) {
    MiddleVRPINVOKE.vrValue_SetDouble(swigCPtr, iDouble);
  }

  public void SetString(string iString) {
    MiddleVRPINVOKE.vrValue_SetString__SWIG_0(swigCPtr, iString);
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetVec2(vrVec2 iVec2) {
    MiddleVRPINVOKE.vrValue_SetVec2(swigCPtr, vrVec2.getCPtr(iVec2));
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetVec3(vrVec3 iVec3) {
    MiddleVRPINVOKE.vrValue_SetVec3(swigCPtr, vrVec3.getCPtr(iVec3));
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetVec4(vrVec4 iVec4) {
    MiddleVRPINVOKE.vrValue_SetVec4(swigCPtr, vrVec4.getCPtr(iVec4));
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetQuat(vrQuat iQuat) {
    MiddleVRPINVOKE.vrValue_SetQuat(swigCPtr, vrQuat.getCPtr(iQuat));
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetMatrix(vrMatrix iMatrix) {
    MiddleVRPINVOKE.vrValue_SetMatrix(swigCPtr, vrMatrix.getCPtr(iMatrix));
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetVrObject(vrObject iObject) {
    MiddleVRPINVOKE.vrValue_SetVrObject(swigCPtr, vrObject.getCPtr(iObject));
  }

  /// <summary>
  /// Each scalar getter returns the native result directly, with no type check on the managed side.
  /// </summary>
  public bool GetBool() {
    bool ret = MiddleVRPINVOKE.vrValue_GetBool(swigCPtr);
    return ret;
  }

  public double GetNumber() {
    double ret = MiddleVRPINVOKE.vrValue_GetNumber(swigCPtr);
    return ret;
  }

  public int GetInt() {
    int ret = MiddleVRPINVOKE.vrValue_GetInt(swigCPtr);
    return ret;
  }

  public float GetFloat() {
    float ret = MiddleVRPINVOKE.vrValue_GetFloat(swigCPtr);
    return ret;
  }

  public double GetDouble() {
    double ret = MiddleVRPINVOKE.vrValue_GetDouble(swigCPtr);
    return ret;
  }

  public string GetString() {
    string ret = MiddleVRPINVOKE.vrValue_GetString(swigCPtr);
    return ret;
  }

  public string GetCString() {
    string ret = MiddleVRPINVOKE.vrValue_GetCString(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns a new owning wrapper, so disposing it never affects this value.
  /// </summary>
  public vrVec2 GetVec2() {
    vrVec2 ret = new vrVec2(MiddleVRPINVOKE.vrValue_GetVec2(swigCPtr), true);
    return ret;
  }

  public vrVec3 GetVec3() {
    vrVec3 ret = new vrVec3(MiddleVRPINVOKE.vrValue_GetVec3(swigCPtr), true);
    return ret;
  }

  public vrVec4 GetVec4() {
    vrVec4 ret = new vrVec4(MiddleVRPINVOKE.vrValue_GetVec4(swigCPtr), true);
    return ret;
  }

  public vrQuat GetQuat() {
    vrQuat ret = new vrQuat(MiddleVRPINVOKE.vrValue_GetQuat(swigCPtr), true);
    return ret;
  }

  public vrMatrix GetMatrix() {
    vrMatrix ret = new vrMatrix(MiddleVRPINVOKE.vrValue_GetMatrix(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// A zero pointer becomes null. Any other pointer gets a non-owning wrapper, so disposing it
  /// never deletes the native object.
  /// </summary>
  public vrObject GetVrObject() {
    IntPtr cPtr = MiddleVRPINVOKE.vrValue_GetVrObject(swigCPtr);
    vrObject ret = (cPtr == IntPtr.Zero) ? null : new vrObject(cPtr, false);
    return ret;
  }

  public uint GetListItemsNb() {
    uint ret = MiddleVRPINVOKE.vrValue_GetListItemsNb(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Non-owning view of the stored item: disposing it never deletes the native item.
  /// </summary>
  public vrValue GetListItem(uint iIndex) {
    vrValue ret = new vrValue(MiddleVRPINVOKE.vrValue_GetListItem__SWIG_0(swigCPtr, iIndex), false);
    return ret;
  }

  /// <summary>
  /// A null iVal passes a zero handle. A pending native exception is rethrown after the call.
  /// </summary>
  public void SetListItem(uint iIndex, vrValue iVal) {
    MiddleVRPINVOKE.vrValue_SetListItem(swigCPtr, iIndex, vrValue.getCPtr(iVal));
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddListItem(vrValue iVal) {
    MiddleVRPINVOKE.vrValue_AddListItem(swigCPtr, vrValue.getCPtr(iVal));
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertListItem(uint iIndex, vrValue iVal) {
    MiddleVRPINVOKE.vrValue_InsertListItem(swigCPtr, iIndex, vrValue.getCPtr(iVal));
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveListItem(uint iIndex) {
    MiddleVRPINVOKE.vrValue_RemoveListItem(swigCPtr, iIndex);
  }

  public void ClearList() {
    MiddleVRPINVOKE.vrValue_ClearList(swigCPtr);
  }

  /// <summary>
  /// Non-owning view, like GetListItem. The pending-exception check runs after the wrapper is
  /// created.
  /// </summary>
  public vrValue GetMapItem(string iItemName) {
    vrValue ret = new vrValue(MiddleVRPINVOKE.vrValue_GetMapItem__SWIG_0(swigCPtr, iItemName), false);
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMapItem(string iItemName, vrValue iVal) {
    MiddleVRPINVOKE.vrValue_SetMapItem__SWIG_0(swigCPtr, iItemName, vrValue.getCPtr(iVal));
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool HasMapItem(string iItemName) {
    bool ret = MiddleVRPINVOKE.vrValue_HasMapItem__SWIG_0(swigCPtr, iItemName);
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Owned list of the key strings, which GetMap reads with GetListItem and GetString.
  /// </summary>
  public vrValue GetMapKeys() {
    vrValue ret = new vrValue(MiddleVRPINVOKE.vrValue_GetMapKeys(swigCPtr), true);
    return ret;
  }

  public void RemoveMapItem(string iItemName) {
    MiddleVRPINVOKE.vrValue_RemoveMapItem__SWIG_0(swigCPtr, iItemName);
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
  }

  public void ClearMap() {
    MiddleVRPINVOKE.vrValue_ClearMap(swigCPtr);
  }

  public uint GetBufferSize() {
    uint ret = MiddleVRPINVOKE.vrValue_GetBufferSize(swigCPtr);
    return ret;
  }

  public void SetBufferSize(uint iNewSize) {
    MiddleVRPINVOKE.vrValue_SetBufferSize(swigCPtr, iNewSize);
  }

  /// <summary>
  /// Raw native pointer to the buffer bytes. GetBuffer and SetBuffer fetch it again after any
  /// resize rather than keeping it.
  /// </summary>
  public IntPtr GetBufferData() {
    IntPtr ret = MiddleVRPINVOKE.vrValue_GetBufferData__SWIG_0(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The three ToJSON overloads call three separate native entry points. The shorter ones leave the
  /// omitted flags to native code.
  /// </summary>
  public string ToJSON(bool iUseExtendedVRTypes, bool iUseMaxNumberPrecision) {
    string ret = MiddleVRPINVOKE.vrValue_ToJSON__SWIG_0(swigCPtr, iUseExtendedVRTypes, iUseMaxNumberPrecision);
    return ret;
  }

  public string ToJSON(bool iUseExtendedVRTypes) {
    string ret = MiddleVRPINVOKE.vrValue_ToJSON__SWIG_1(swigCPtr, iUseExtendedVRTypes);
    return ret;
  }

  public string ToJSON() {
    string ret = MiddleVRPINVOKE.vrValue_ToJSON__SWIG_2(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Parses into a new owned value. A pending native exception is rethrown after the wrapper is
  /// built.
  /// </summary>
  public static vrValue FromJSON(string iString) {
    vrValue ret = new vrValue(MiddleVRPINVOKE.vrValue_FromJSON(iString), true);
    if (MiddleVRPINVOKE.SWIGPendingException.Pending) throw MiddleVRPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
