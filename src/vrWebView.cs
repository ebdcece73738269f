/// <summary>
/// Controls a native web view object by forwarding each call to a QuaviTraPINVOKE entry point along
/// with the native pointer kept in swigCPtr. The public constructors create the native object, and
/// the wrapper owns it. The internal constructor adopts an existing pointer with an ownership flag
/// chosen by the caller. Calls that pass strings or objects into native code check
/// SWIGPendingException afterwards and rethrow any error it holds. Dispose can run directly or from
/// the finalizer; it deletes the native object only while this wrapper owns it, then zeroes the
/// handle.
/// </summary>
public class vrWebView : vrObject {
  /// <summary>
  /// Native pointer used by every call in this class. HandleRef keeps this wrapper reachable for
  /// the duration of each native call, and Dispose resets the pointer to zero.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  
  /// <summary>
  /// The base class receives the pointer converted by vrWebView_SWIGUpcast, while swigCPtr keeps
  /// the unconverted one for this class's calls. cMemoryOwn decides whether Dispose deletes the
  /// native object.
  /// </summary>
  internal vrWebView(System.IntPtr cPtr, bool cMemoryOwn) : base(QuaviTraPINVOKE.vrWebView_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }
  
  internal static System.Runtime.InteropServices.HandleRef getCPtr(vrWebView obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer and nothing is
    // dereferenced here.
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~vrWebView() {
    // Runs only when Dispose was never called, because Dispose suppresses finalization.
    Dispose();
  }
  
  public override void Dispose() {
    // The lock stops an explicit Dispose and the finalizer from deleting at the same time, and the
    // zero check makes later calls do nothing.
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so the native object is deleted at most once
          // even if Dispose is reached again.
          swigCMemOwn = false;
          QuaviTraPINVOKE.delete_vrWebView(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
  
  public vrWebView(string iName, string iURL, uint iWidth, uint iHeight, vrImage iImage) : this(QuaviTraPINVOKE.new_vrWebView__SWIG_0(iName, iURL, iWidth, iHeight, vrImage.getCPtr(iImage)), true) {
    // Any error recorded by the native constructor call is rethrown here, at which point the
    // wrapper already holds the pointer with ownership.
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each shorter overload drops trailing arguments and calls its own native entry point, so an
  /// omitted value is whatever that entry point uses.
  /// </summary>
  public vrWebView(string iName, string iURL, uint iWidth, uint iHeight) : this(QuaviTraPINVOKE.new_vrWebView__SWIG_1(iName, iURL, iWidth, iHeight), true) {
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrWebView(string iName, string iURL, uint iWidth) : this(QuaviTraPINVOKE.new_vrWebView__SWIG_2(iName, iURL, iWidth), true) {
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrWebView(string iName, string iURL) : this(QuaviTraPINVOKE.new_vrWebView__SWIG_3(iName, iURL), true) {
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public vrWebView(string iName) : this(QuaviTraPINVOKE.new_vrWebView__SWIG_4(iName), true) {
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Resize(uint iWidth, uint iHeight) {
    QuaviTraPINVOKE.vrWebView_Resize(swigCPtr, iWidth, iHeight);
  }

  public void SetWidth(uint iWidth) {
    QuaviTraPINVOKE.vrWebView_SetWidth(swigCPtr, iWidth);
  }

  public void SetHeight(uint iHeight) {
    QuaviTraPINVOKE.vrWebView_SetHeight(swigCPtr, iHeight);
  }

  public uint GetWidth() {
    uint ret = QuaviTraPINVOKE.vrWebView_GetWidth(swigCPtr);
    return ret;
  }

  public uint GetHeight() {
    uint ret = QuaviTraPINVOKE.vrWebView_GetHeight(swigCPtr);
    return ret;
  }

  public string GetURL() {
    string ret = QuaviTraPINVOKE.vrWebView_GetURL(swigCPtr);
    return ret;
  }

  public void SetURL(string iURL) {
    QuaviTraPINVOKE.vrWebView_SetURL(swigCPtr, iURL);
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

  public float GetZoom() {
    float ret = QuaviTraPINVOKE.vrWebView_GetZoom(swigCPtr);
    return ret;
  }

  public void SetZoom(float iZoom) {
    QuaviTraPINVOKE.vrWebView_SetZoom(swigCPtr, iZoom);
  }

  public vrImage GetImage() {
    System.IntPtr cPtr = QuaviTraPINVOKE.vrWebView_GetImage(swigCPtr);
    // A zero pointer yields null. Otherwise the image is wrapped without ownership, so disposing
    // the result leaves the native image alive.
    vrImage ret = (cPtr == System.IntPtr.Zero) ? null : new vrImage(cPtr, false);
    return ret;
  }

  public void SetImage(vrImage iImage) {
    QuaviTraPINVOKE.vrWebView_SetImage(swigCPtr, vrImage.getCPtr(iImage));
  }

  public bool CanGoBack() {
    bool ret = QuaviTraPINVOKE.vrWebView_CanGoBack(swigCPtr);
    return ret;
  }

  public void GoBack() {
    QuaviTraPINVOKE.vrWebView_GoBack(swigCPtr);
  }

  public bool CanGoForward() {
    bool ret = QuaviTraPINVOKE.vrWebView_CanGoForward(swigCPtr);
    return ret;
  }

  public void GoForward() {
    QuaviTraPINVOKE.vrWebView_GoForward(swigCPtr);
  }

  public void Reload() {
    QuaviTraPINVOKE.vrWebView_Reload(swigCPtr);
  }

  public void SendMouseButtonPressed(int iX, int iY, VRMouseButton iMouseButton) {
    // The enum is passed as its int value, so the native side must use the same numbering.
    QuaviTraPINVOKE.vrWebView_SendMouseButtonPressed__SWIG_0(swigCPtr, iX, iY, (int)iMouseButton);
  }

  public void SendMouseButtonPressed(int iX, int iY) {
    // With no button argument, this separate native entry point decides which button is meant.
    QuaviTraPINVOKE.vrWebView_SendMouseButtonPressed__SWIG_1(swigCPtr, iX, iY);
  }

  public void SendMouseButtonReleased(int iX, int iY, VRMouseButton iMouseButton) {
    QuaviTraPINVOKE.vrWebView_SendMouseButtonReleased__SWIG_0(swigCPtr, iX, iY, (int)iMouseButton);
  }

  public void SendMouseButtonReleased(int iX, int iY) {
    QuaviTraPINVOKE.vrWebView_SendMouseButtonReleased__SWIG_1(swigCPtr, iX, iY);
  }

  public void SendMouseMove(int iX, int iY) {
    QuaviTraPINVOKE.vrWebView_SendMouseMove(swigCPtr, iX, iY);
  }

  public void SendChar(uint iChar) {
    QuaviTraPINVOKE.vrWebView_SendChar(swigCPtr, iChar);
  }

  public bool IsReady() {
    bool ret = QuaviTraPINVOKE.vrWebView_IsReady(swigCPtr);
    return ret;
  }

  public void ExecuteJavascript(string iJS) {
    QuaviTraPINVOKE.vrWebView_ExecuteJavascript(swigCPtr, iJS);
    if (QuaviTraPINVOKE.SWIGPendingException.Pending) throw QuaviTraPINVOKE.SWIGPendingException.Retrieve();
  }

}
