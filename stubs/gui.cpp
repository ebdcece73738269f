// Stand-in for the native VR kernel: images, the web view, web GUI widgets and their renderer.
// There is no browser engine: a web view renders nothing and is never ready, runs no JavaScript
// and takes no input, but keeps its URL history, zoom and size, and its image is a real buffer of
// its size. A GUI renderer makes an opaque widget renderer for each widget when it is created and
// updated, and is ready only when told so.
#include "kernel.h"
#include <algorithm>

enum { RGB, RGBA, BGR, BGRA };
static unsigned pixelSize(int f) { return f == RGB || f == BGR ? 3 : f == RGBA || f == BGRA ? 4 : 0; }

struct ImageFormat { unsigned width = 0, height = 0; int format = RGBA; bool bottomUp = false; };

struct Image : Obj {
  ImageFormat f;
  std::vector<unsigned char> data;
  bool changed = false;
  unsigned codec = 0, threads = 0, quality = 0;
  Image(const char* n, ImageFormat format) : Obj(n) { cls("vrImage"); reformat(format); changed = false; }
  void reformat(ImageFormat format) {
    f = format;
    data.resize((size_t)f.width * f.height * pixelSize(f.format));
    changed = true;
  }
};

static Image* image(const char* n, unsigned w, unsigned h, int format = RGBA, bool bottomUp = false) {
  return make<Image>(n, ImageFormat{w, h, format, bottomUp});
}

struct WebView : Obj {
  std::vector<std::string> history;
  size_t at = 0;  // the current page in history
  unsigned width, height;
  float zoom = 1;
  Image* image;
  bool ownsImage;
  WebView(const char* n, const char* url, unsigned w, unsigned h, Image* img)
      : Obj(n), width(w), height(h), image(img ? img : new Image((std::string(n) + ".Image").c_str(), ImageFormat())),
        ownsImage(!img) {
    cls("vrWebView");
    if (*url) history.push_back(url);
    resize(w, h);
  }
  ~WebView() { if (ownsImage) delete image; }
  void resize(unsigned w, unsigned h) {
    width = w;
    height = h;
    if (image) image->reformat({w, h, image->f.format, image->f.bottomUp});
  }
  void forget(Ref* dead) override {
    Obj::forget(dead);
    if (image == dead) image = nullptr, ownsImage = false;
  }
};

static WebView* webView(const char* n, const char* url, unsigned w = 1024, unsigned h = 768, Image* img = nullptr) {
  if (!url) { argNull("iURL"); return nullptr; }
  return make<WebView>(n, url, w, h, img);
}

struct Widget : Obj {
  std::string label;
  Widget* parent = nullptr;
  std::vector<Widget*> children;
  std::vector<Obj*> commands;
  bool root = false, visible = true;
  Widget(const char* n, const char* kind) : Obj(n) { cls("vrWidget"); if (*kind) cls(kind); }
  virtual Value current() { return Value(); }  // the value its commands are told
  void execute() { for (Obj* c : std::vector<Obj*>(commands)) doCommand(c, current()); }
  void forget(Ref* dead) override {
    Obj::forget(dead);
    drop(parent, dead);
    drop(children, dead);
    drop(commands, dead);
  }
};

struct ColorPicker : Widget {
  V4 color{0, 0, 0, 1};
  ColorPicker(const char* n, const char* kind) : Widget(n, kind) {}
  Value current() override { Value v; v.type = T_VEC4; v.v4 = color; return v; }
};

struct List : Widget {
  Value list;
  int selected = -1;
  List(const char* n, const char* kind) : Widget(n, kind) { list.type = T_LIST; }
  Value current() override { Value v; v.type = T_NUMBER; v.n = selected; return v; }
};

// Makes a widget of class W under parent p, labelled, and with a first command.
template <class W = Widget> W* widget(const char* kind, const char* n, Widget* p = nullptr, const char* label = "", Obj* command = nullptr) {
  if (!label) { argNull("iLabel"); return nullptr; }
  W* w = make<W>(n, kind);
  if (!w) return nullptr;
  w->label = label;
  if (p) addChild<Widget>(p, w, true);
  if (command) w->commands.push_back(command);
  return w;
}

struct WidgetRenderer { Widget* widget; };

struct GUIRenderer : Obj {
  Widget* rootWidget;
  WebView* view;
  bool ready = false, created = false;
  std::vector<std::unique_ptr<WidgetRenderer>> made;
  std::map<Widget*, WidgetRenderer*> renderers;
  GUIRenderer(const char* n, WebView* v) : Obj(n), rootWidget(new Widget((std::string(n) + ".Root").c_str(), "")), view(v) {
    cls("vrGUIRenderer");
    cls("vrGUIRendererWeb");
    rootWidget->root = true;
  }
  ~GUIRenderer() { delete rootWidget; }
  void renderAll(Widget* w) {
    if (!renderers.count(w)) {
      made.push_back(std::make_unique<WidgetRenderer>(WidgetRenderer{w}));
      renderers[w] = made.back().get();
    }
    for (Widget* c : w->children) renderAll(c);
  }
  void forget(Ref* dead) override {
    Obj::forget(dead);
    drop(view, dead);
    for (auto it = renderers.begin(); it != renderers.end(); ++it) if ((Ref*)it->first == dead) { renderers.erase(it); break; }
  }
};

// Image formats
SF(void*, new_vrImageFormat__SWIG_0, (unsigned w, unsigned h, int f, int b), return new ImageFormat{w, h, f, (bool)b};)
SF(void*, new_vrImageFormat__SWIG_1, (unsigned w, unsigned h, int f), return new ImageFormat{w, h, f};)
SF(void*, new_vrImageFormat__SWIG_2, (unsigned w, unsigned h), return new ImageFormat{w, h};)
SF(void*, new_vrImageFormat__SWIG_3, (unsigned w), return new ImageFormat{w};)
SF(void*, new_vrImageFormat__SWIG_4, (), return new ImageFormat;)
SF(void, delete_vrImageFormat, (void* p), delete (ImageFormat*)p;)
PROP(ImageFormat, vrImageFormat, Width, unsigned, width)
PROP(ImageFormat, vrImageFormat, Height, unsigned, height)
PROP(ImageFormat, vrImageFormat, PixelFormat, int, format)
FN(void, ImageFormat, vrImageFormat_SetBottomUp, (void* self_, int b), s->bottomUp = b;)
GET(ImageFormat, vrImageFormat_IsBottomUp, int, s->bottomUp)

// Images
SF(void*, new_vrImage__SWIG_0, (const char* n, unsigned w, unsigned h, int f, int b), return image(n, w, h, f, b);)
SF(void*, new_vrImage__SWIG_1, (const char* n, unsigned w, unsigned h, int f), return image(n, w, h, f);)
SF(void*, new_vrImage__SWIG_2, (const char* n, unsigned w, unsigned h), return image(n, w, h);)
SF(void*, new_vrImage__SWIG_3, (const char* n, unsigned w), return image(n, w, 0);)
SF(void*, new_vrImage__SWIG_4, (const char* n), return image(n, 0, 0);)
SF(void*, new_vrImage__SWIG_5, (const char* n, ImageFormat* f), REQ(f) return make<Image>(n, *f);)
DELETE(vrImage)
UPCAST(vrImage)
SF(unsigned, vrImage_GetPixelSize, (int f), return pixelSize(f);)
SF(unsigned, vrImage_GetLineSize, (unsigned w, int f), return w * pixelSize(f);)
SF(unsigned, vrImage_GetBufferSize, (unsigned w, unsigned h, int f), return w * h * pixelSize(f);)
FN(void, Image, vrImage_SetImageFormat, (void* self_, ImageFormat* f), REQ(f) s->reformat(*f);)
GET(Image, vrImage_GetImageFormat, void*, new ImageFormat(s->f))
FN(void, Image, vrImage_Resize, (void* self_, unsigned w, unsigned h), s->reformat({w, h, s->f.format, s->f.bottomUp});)
FN(void, Image, vrImage_SetWidth, (void* self_, unsigned w), s->reformat({w, s->f.height, s->f.format, s->f.bottomUp});)
FN(void, Image, vrImage_SetHeight, (void* self_, unsigned h), s->reformat({s->f.width, h, s->f.format, s->f.bottomUp});)
GET(Image, vrImage_GetWidth, unsigned, s->f.width)
GET(Image, vrImage_GetHeight, unsigned, s->f.height)
FN(void, Image, vrImage_SetPixelFormat, (void* self_, int f), s->reformat({s->f.width, s->f.height, f, s->f.bottomUp});)
GET(Image, vrImage_GetPixelFormat, int, s->f.format)
FN(void, Image, vrImage_SetBottomUp, (void* self_, int b), s->reformat({s->f.width, s->f.height, s->f.format, (bool)b});)
GET(Image, vrImage_IsBottomUp, int, s->f.bottomUp)
// Whether the image changed since the last time this was asked.
FN(int, Image, vrImage_HasChanged, (void* self_), bool c = s->changed; s->changed = false; return c;)
GET(Image, vrImage_GetReadBuffer, void*, s->data.empty() ? nullptr : s->data.data())
FN(void, Image, vrImage_GetReadBufferData, (void* self_, void* out), if (out) memcpy(out, s->data.data(), s->data.size());)
// (x, y) counts rows from the top; a bottom-up image keeps its last row first.
FN(unsigned char, Image, vrImage_GetAlphaAtPoint, (void* self_, int x, int y),
   ImageFormat& f = s->f;
   if ((f.format != RGBA && f.format != BGRA) || x < 0 || y < 0 || (unsigned)x >= f.width || (unsigned)y >= f.height) return 0;
   size_t row = f.bottomUp ? f.height - 1 - y : y;
   return s->data[(row * f.width + x) * 4 + 3];)
FN(int, Image, vrImage_HandleEvent, (void* self_, Event* e), REQ(e) return s->handle(e);)
PROP(Image, vrImage, DistributionCodec, unsigned, codec)
PROP(Image, vrImage, DistributionThreads, unsigned, threads)
PROP(Image, vrImage, DistributionLossyQuality, unsigned, quality)

// Web view
SF(void*, new_vrWebView__SWIG_0, (const char* n, const char* u, unsigned w, unsigned h, Image* i), return webView(n, u, w, h, i);)
SF(void*, new_vrWebView__SWIG_1, (const char* n, const char* u, unsigned w, unsigned h), return webView(n, u, w, h);)
SF(void*, new_vrWebView__SWIG_2, (const char* n, const char* u, unsigned w), return webView(n, u, w);)
SF(void*, new_vrWebView__SWIG_3, (const char* n, const char* u), return webView(n, u);)
SF(void*, new_vrWebView__SWIG_4, (const char* n), return webView(n, "");)
DELETE(vrWebView)
UPCAST(vrWebView)
FN(void, WebView, vrWebView_Resize, (void* self_, unsigned w, unsigned h), s->resize(w, h);)
FN(void, WebView, vrWebView_SetWidth, (void* self_, unsigned w), s->resize(w, s->height);)
FN(void, WebView, vrWebView_SetHeight, (void* self_, unsigned h), s->resize(s->width, h);)
GET(WebView, vrWebView_GetWidth, unsigned, s->width)
GET(WebView, vrWebView_GetHeight, unsigned, s->height)
GET(WebView, vrWebView_GetURL, char*, dup(s->history.empty() ? "" : s->history[s->at]))
FN(void, WebView, vrWebView_SetURL, (void* self_, const char* u), REQ(u)
   if (!s->history.empty()) s->history.resize(s->at + 1);
   s->history.push_back(u);
   s->at = s->history.size() - 1;)
PROP(WebView, vrWebView, Zoom, float, zoom)
GET(WebView, vrWebView_GetImage, void*, s->image)
FN(void, WebView, vrWebView_SetImage, (void* self_, Image* i),
   if (i == s->image) return;
   if (s->ownsImage) delete s->image;
   s->image = i;
   s->ownsImage = false;
   s->resize(s->width, s->height);)
GET(WebView, vrWebView_CanGoBack, int, s->at > 0)
FN(void, WebView, vrWebView_GoBack, (void* self_), if (s->at > 0) --s->at;)
GET(WebView, vrWebView_CanGoForward, int, s->at + 1 < s->history.size())
FN(void, WebView, vrWebView_GoForward, (void* self_), if (s->at + 1 < s->history.size()) ++s->at;)
FN(void, WebView, vrWebView_Reload, (void* self_), )
FN(void, WebView, vrWebView_SendMouseButtonPressed__SWIG_0, (void* self_, int x, int y, int b), )
FN(void, WebView, vrWebView_SendMouseButtonPressed__SWIG_1, (void* self_, int x, int y), )
FN(void, WebView, vrWebView_SendMouseButtonReleased__SWIG_0, (void* self_, int x, int y, int b), )
FN(void, WebView, vrWebView_SendMouseButtonReleased__SWIG_1, (void* self_, int x, int y), )
FN(void, WebView, vrWebView_SendMouseMove, (void* self_, int x, int y), )
FN(void, WebView, vrWebView_SendChar, (void* self_, unsigned c), )
GET(WebView, vrWebView_IsReady, int, false)
FN(void, WebView, vrWebView_ExecuteJavascript, (void* self_, const char* js), REQ(js))

// Widgets
DELETE(vrWidget)
UPCAST(vrWidget)
GET(Widget, vrWidget_GetLabel, char*, dup(s->label))
FN(void, Widget, vrWidget_SetLabel, (void* self_, const char* l), REQ(l) s->label = l;)
GET(Widget, vrWidget_IsParentRoot, int, s->parent && s->parent->root)
GET(Widget, vrWidget_GetParent, void*, s->parent)
FN(void, Widget, vrWidget_SetParent__SWIG_0, (void* self_, Widget* p), setParent(s, p, true);)
FN(void, Widget, vrWidget_SetParent__SWIG_1, (void* self_, Widget* p, int update), setParent(s, p, update);)
FN(void, Widget, vrWidget_AddChild__SWIG_0, (void* self_, Widget* c), addChild(s, c, true);)
FN(void, Widget, vrWidget_AddChild__SWIG_1, (void* self_, Widget* c, int update), addChild(s, c, update);)
FN(void, Widget, vrWidget_RemoveChild, (void* self_, Widget* c), removeChild(s, c);)
FN(void, Widget, vrWidget_RemoveAllChildren, (void* self_), removeAllChildren(s);)
FN(void*, Widget, vrWidget_GetChild__SWIG_0, (void* self_, const char* n), REQ(n) return childNamed(s, n, false);)
FN(void*, Widget, vrWidget_GetChild__SWIG_1, (void* self_, unsigned i), return at(s->children, i);)
FN(void*, Widget, vrWidget_GetChildByIndex, (void* self_, unsigned i), return at(s->children, i);)
GET(Widget, vrWidget_GetChildrenNb, unsigned, (unsigned)s->children.size())
FN(void*, Widget, vrWidget_GetCommand__SWIG_0, (void* self_, const char* n), REQ(n)
   for (Obj* c : s->commands) if (c->name == n) return c;
   return nullptr;)
FN(void*, Widget, vrWidget_GetCommand__SWIG_1, (void* self_, unsigned i), return at(s->commands, i);)
FN(void*, Widget, vrWidget_GetCommandByIndex, (void* self_, unsigned i), return at(s->commands, i);)
GET(Widget, vrWidget_GetCommandsNb, unsigned, (unsigned)s->commands.size())
FN(void, Widget, vrWidget_AddCommand, (void* self_, Obj* c), if (c) { drop(s->commands, c); s->commands.push_back(c); })
FN(void, Widget, vrWidget_RemoveCommand, (void* self_, Obj* c), drop(s->commands, c);)
FN(void, Widget, vrWidget_ExecuteCommands, (void* self_), s->execute();)

SF(void*, new_vrWidgetButton__SWIG_0, (const char* n, Widget* p, const char* l, Obj* c), return widget("vrWidgetButton", n, p, l, c);)
SF(void*, new_vrWidgetButton__SWIG_1, (const char* n, Widget* p, const char* l), return widget("vrWidgetButton", n, p, l);)
SF(void*, new_vrWidgetButton__SWIG_2, (const char* n, Widget* p), return widget("vrWidgetButton", n, p);)
SF(void*, new_vrWidgetButton__SWIG_3, (const char* n), return widget("vrWidgetButton", n);)
DELETE(vrWidgetButton)
UPCAST(vrWidgetButton)
FN(void, Widget, vrWidgetButton_Trigger, (void* self_), s->execute();)

SF(void*, new_vrWidgetColorPicker__SWIG_0, (const char* n, Widget* p, const char* l, Obj* c, V4* d), REQ(d)
   ColorPicker* w = widget<ColorPicker>("vrWidgetColorPicker", n, p, l, c);
   if (w) w->color = *d;
   return w;)
SF(void*, new_vrWidgetColorPicker__SWIG_1, (const char* n, Widget* p, const char* l, Obj* c), return widget<ColorPicker>("vrWidgetColorPicker", n, p, l, c);)
SF(void*, new_vrWidgetColorPicker__SWIG_2, (const char* n, Widget* p, const char* l), return widget<ColorPicker>("vrWidgetColorPicker", n, p, l);)
SF(void*, new_vrWidgetColorPicker__SWIG_3, (const char* n, Widget* p), return widget<ColorPicker>("vrWidgetColorPicker", n, p);)
SF(void*, new_vrWidgetColorPicker__SWIG_4, (const char* n), return widget<ColorPicker>("vrWidgetColorPicker", n);)
DELETE(vrWidgetColorPicker)
UPCAST(vrWidgetColorPicker)
FN(void, ColorPicker, vrWidgetColorPicker_SetColor, (void* self_, V4* c), REQ(c) s->color = *c; s->execute();)
GET(ColorPicker, vrWidgetColorPicker_GetColor, void*, new V4(s->color))

SF(void*, new_vrWidgetGroup__SWIG_0, (const char* n, Widget* p, const char* l), return widget("vrWidgetGroup", n, p, l);)
SF(void*, new_vrWidgetGroup__SWIG_1, (const char* n, Widget* p), return widget("vrWidgetGroup", n, p);)
SF(void*, new_vrWidgetGroup__SWIG_2, (const char* n), return widget("vrWidgetGroup", n);)
DELETE(vrWidgetGroup)
UPCAST(vrWidgetGroup)

static List* list(const char* n, Widget* p, const char* l, Obj* c, Value* v, int selected) {
  List* w = widget<List>("vrWidgetList", n, p, l, c);
  if (w && v) w->list = *v;
  if (w) w->selected = selected;
  return w;
}
SF(void*, new_vrWidgetList__SWIG_0, (const char* n, Widget* p, const char* l, Obj* c, Value* v, int i), REQ(v) return list(n, p, l, c, v, i);)
SF(void*, new_vrWidgetList__SWIG_1, (const char* n, Widget* p, const char* l, Obj* c, Value* v), REQ(v) return list(n, p, l, c, v, -1);)
SF(void*, new_vrWidgetList__SWIG_2, (const char* n, Widget* p, const char* l, Obj* c), return list(n, p, l, c, nullptr, -1);)
SF(void*, new_vrWidgetList__SWIG_3, (const char* n, Widget* p, const char* l), return list(n, p, l, nullptr, nullptr, -1);)
SF(void*, new_vrWidgetList__SWIG_4, (const char* n, Widget* p), return list(n, p, "", nullptr, nullptr, -1);)
SF(void*, new_vrWidgetList__SWIG_5, (const char* n), return list(n, nullptr, "", nullptr, nullptr, -1);)
DELETE(vrWidgetList)
UPCAST(vrWidgetList)
GET(List, vrWidgetList_GetList, void*, new Value(s->list))
FN(void, List, vrWidgetList_SetList, (void* self_, Value* v), REQ(v) s->list = *v;)
GET(List, vrWidgetList_GetSelectedIndex, int, s->selected)
FN(void, List, vrWidgetList_SetSelectedIndex, (void* self_, int i), s->selected = i; s->execute();)

SF(void*, new_vrWidgetMenu__SWIG_0, (const char* n, Widget* p, const char* l), return widget("vrWidgetMenu", n, p, l);)
SF(void*, new_vrWidgetMenu__SWIG_1, (const char* n, Widget* p), return widget("vrWidgetMenu", n, p);)
SF(void*, new_vrWidgetMenu__SWIG_2, (const char* n), return widget("vrWidgetMenu", n);)
DELETE(vrWidgetMenu)
UPCAST(vrWidgetMenu)
FN(void, Widget, vrWidgetMenu_SetVisible, (void* self_, int v), s->visible = v;)
GET(Widget, vrWidgetMenu_IsVisible, int, s->visible)
// Moves a child to an index; an index past the end moves it last.
FN(void, Widget, vrWidgetMenu_SetChildIndex, (void* self_, Widget* c, unsigned i),
   size_t n = s->children.size();
   drop(s->children, c);
   if (n == s->children.size()) return;
   s->children.insert(s->children.begin() + std::min<size_t>(i, n - 1), c);)

// GUI renderer
SF(void*, new_vrGUIRendererWeb__SWIG_0, (const char* n, WebView* v), return make<GUIRenderer>(n, v);)
SF(void*, new_vrGUIRendererWeb__SWIG_1, (const char* n), return make<GUIRenderer>(n, (WebView*)nullptr);)
DELETE(vrGUIRendererWeb)
UPCAST(vrGUIRendererWeb)
DELETE(vrGUIRenderer)
UPCAST(vrGUIRenderer)
PROP(GUIRenderer, vrGUIRendererWeb, WebView, WebView*, view)
FN(void, GUIRenderer, vrGUIRenderer_SetWidgetRenderer, (void* self_, Widget* w, WidgetRenderer* r),
   if (!w) return;
   if (r) s->renderers[w] = r; else s->renderers.erase(w);)
FN(void*, GUIRenderer, vrGUIRenderer_GetWidgetRenderer, (void* self_, Widget* w),
   auto it = s->renderers.find(w);
   return it == s->renderers.end() ? nullptr : it->second;)
GET(GUIRenderer, vrGUIRenderer_GetWidgetRoot, void*, s->rootWidget)
FN(void, GUIRenderer, vrGUIRenderer_Create, (void* self_), s->created = true; s->renderAll(s->rootWidget);)
FN(void, GUIRenderer, vrGUIRenderer_Update, (void* self_), if (s->created) s->renderAll(s->rootWidget);)
FN(void, GUIRenderer, vrGUIRenderer_PostFrameUpdate, (void* self_), )
FN(void, GUIRenderer, vrGUIRenderer_Destroy, (void* self_), s->created = false; s->renderers.clear(); s->made.clear();)
FN(void, GUIRenderer, vrGUIRenderer_SetIsReady__SWIG_0, (void* self_, int r), s->ready = r;)
FN(void, GUIRenderer, vrGUIRenderer_SetIsReady__SWIG_1, (void* self_), s->ready = true;)
GET(GUIRenderer, vrGUIRenderer_IsReady, int, s->ready)
