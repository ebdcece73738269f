/// <summary>
/// Connects native code to an overridable C# Call method. The public constructor creates an owning
/// native object and, when the runtime type overrides Call, registers a managed callback with it.
/// Native calls then arrive in SwigDirectorCall, which wraps the incoming pointer, runs the
/// override and returns the result's raw handle. Without an override no callback is registered, and
/// Call goes straight to the native implementation.
/// </summary>
public class vrCommandDirectorInterface : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public delegate System.IntPtr SwigDelegatevrCommandDirectorInterface_0(System.IntPtr iValue);

  /// <summary>
  /// Kept in a field so the delegate is not collected while native code holds a pointer to it;
  /// stays null when Call is not overridden.
  /// </summary>
  private SwigDelegatevrCommandDirectorInterface_0 swigDelegate0;

  internal vrCommandDirectorInterface(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(vrCommandDirectorInterface obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~vrCommandDirectorInterface() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          QuaviTraPINVOKE.delete_vrCommandDirectorInterface(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// SwigDirectorConnect must follow creation, since it needs the native handle to register the
  /// callback.
  /// </summary>
  public vrCommandDirectorInterface() : this(QuaviTraPINVOKE.new_vrCommandDirectorInterface(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// When a subclass overrides Call, the explicit entry runs the native base implementation
  /// directly, so base.Call from an override does not loop back through the callback.
  /// </summary>
  public virtual vrValue Call(vrValue iValue) {
    vrValue ret = new vrValue(SwigDerivedClassHasMethod("Call", swigMethodTypes0) ? QuaviTraPINVOKE.vrCommandDirectorInterface_CallSwigExplicitvrCommandDirectorInterface(swigCPtr, vrValue.getCPtr(iValue)) : QuaviTraPINVOKE.vrCommandDirectorInterface_Call(swigCPtr, vrValue.getCPtr(iValue)), true);
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("Call", swigMethodTypes0))
      swigDelegate0 = new SwigDelegatevrCommandDirectorInterface_0(SwigDirectorCall);
    QuaviTraPINVOKE.vrCommandDirectorInterface_director_connect(swigCPtr, swigDelegate0);
  }

  /// <summary>
  /// Looks up a Call taking one vrValue on the runtime type; for vrCommandDirectorInterface itself
  /// the declaring type is this class, and IsSubclassOf is false for a type against itself, so the
  /// result is false, while for vrCommandDirectorImpl it is true.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, global::System.Type[] methodTypes) {
    global::System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(vrCommandDirectorInterface));
    return hasDerivedMethod;
  }

  /// <summary>
  /// The incoming value is wrapped without ownership, so native code keeps it; a null result from
  /// Call would give a zero handle.
  /// </summary>
  private global::System.IntPtr SwigDirectorCall(global::System.IntPtr iValue) {
    return vrValue.getCPtr(Call(new vrValue((global::System.IntPtr)iValue, false))).Handle;
  }

  /// <summary>
  /// Parameter list used to pick the one-argument Call overload by reflection.
  /// </summary>
  private static global::System.Type[] swigMethodTypes0 = new global::System.Type[] { typeof(vrValue) };
}
