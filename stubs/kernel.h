// Stand-in for the native VR kernel that the C# proxies in src/ call: the shared part.
// Every exported function takes the kernel lock, and answers R() (0, false or null) for a null
// object pointer. Objects that hold pointers to other objects are registered, and a deleted one
// is detached from every other registered object through forget().
#pragma once
#include <cmath>
#include <cstdint>
#include <cstdlib>
#include <cstring>
#include <map>
#include <memory>
#include <mutex>
#include <string>
#include <vector>

#define API extern "C" __attribute__((visibility("default")))
extern std::recursive_mutex g_mutex;

// FN defines an exported function whose first parameter self_ is an object of class T, named s.
#define FN(R, T, name, params, ...) \
  API R name params { using Ret_ [[maybe_unused]] = R; std::lock_guard<std::recursive_mutex> lock_(g_mutex); \
    T* s = (T*)self_; if (!s) return Ret_(); __VA_ARGS__ }
// SF defines an exported function without an object.
#define SF(R, name, params, ...) \
  API R name params { using Ret_ [[maybe_unused]] = R; std::lock_guard<std::recursive_mutex> lock_(g_mutex); __VA_ARGS__ }
// A reference argument that is null, or a null string, leaves an ArgumentNullException pending.
#define REQ(p) if (!(p)) { argNull(#p); return Ret_(); }
// A property with an exported setter and getter.
#define PROP(T, cls, Name, type, field) \
  FN(void, T, cls##_Set##Name, (void* self_, type v), s->field = v;) \
  FN(type, T, cls##_Get##Name, (void* self_), return s->field;)
// A public data member, read and written as cls_field_get and cls_field_set.
#define FIELD(T, cls, field, type) \
  FN(void, T, cls##_##field##_set, (void* self_, type v), s->field = v;) \
  FN(type, T, cls##_##field##_get, (void* self_), return s->field;)
#define GET(T, name, type, expr) FN(type, T, name, (void* self_), return expr;)
#define UPCAST(cls) SF(void*, cls##_SWIGUpcast, (void* p), return p;)
#define DELETE(cls) SF(void, delete_##cls, (void* p), delete (Ref*)p;)

void argNull(const char* param);
void argError(const char* message, const char* param);
char* dup(const std::string& s);  // a malloc'ed copy, which the managed side frees

struct Ref {
  uint64_t serial;
  Ref();
  virtual ~Ref();
  virtual void forget(Ref* dead) {}
};
extern std::map<uint64_t, Ref*> g_live;

template <class T> void drop(std::vector<T*>& v, Ref* dead) {
  for (size_t i = v.size(); i-- > 0;) if ((Ref*)v[i] == dead) v.erase(v.begin() + i);
}
template <class T> void drop(T*& p, Ref* dead) { if ((Ref*)p == dead) p = nullptr; }
template <class T> T* at(std::vector<T*>& v, unsigned i) { return i < v.size() ? v[i] : nullptr; }

// Links of a tree whose nodes have parent and children members. With update false, only the side
// the call is made on changes. No node can go below itself.
template <class T> bool below(T* n, T* root) {
  if (n == root) return true;
  for (T* c : root->children) if (below(n, c)) return true;
  for (T* p = n->parent; p; p = p->parent) if (p == root) return true;
  return false;
}
template <class T> void setParent(T* s, T* p, bool update) {
  if (p && below(p, s)) return;
  if (update && s->parent) drop(s->parent->children, s);
  s->parent = p;
  if (update && p) { drop(p->children, s); p->children.push_back(s); }
}
template <class T> void addChild(T* s, T* c, bool update) {
  if (!c || below(s, c)) return;
  drop(s->children, c);
  s->children.push_back(c);
  if (update && c->parent != s) {
    if (c->parent) drop(c->parent->children, c);
    c->parent = s;
  }
}
template <class T> bool removeChild(T* s, T* c) {
  size_t n = s->children.size();
  drop(s->children, c);
  if (n == s->children.size()) return false;
  if (c->parent == s) c->parent = nullptr;
  return true;
}
template <class T> void removeAllChildren(T* s) {
  for (T* c : s->children) if (c->parent == s) c->parent = nullptr;
  s->children.clear();
}
template <class T> T* childNamed(T* s, const std::string& n, bool deep) {
  for (T* c : s->children) if (c->name == n) return c;
  if (deep) for (T* c : s->children) if (T* f = childNamed(c, n, true)) return f;
  return nullptr;
}

// Math: single precision, matrices row-major with the translation in column 3, points as column
// vectors, so a parent's world matrix times a child's local matrix is the child's world matrix.
struct V2 { float x = 0, y = 0; };
struct V3 { float x = 0, y = 0, z = 0; };
struct V4 { float x = 0, y = 0, z = 0, w = 0; };
struct Quat { float x = 0, y = 0, z = 0, w = 1; };
struct Mat { float m[16] = {1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1}; };
Mat mul(const Mat& a, const Mat& b);
Mat inverse(const Mat& a);
inline V3 pos(const Mat& a) { return {a.m[3], a.m[7], a.m[11]}; }
inline void setPos(Mat& a, V3 p) { a.m[3] = p.x; a.m[7] = p.y; a.m[11] = p.z; }
Quat rot(const Mat& a);
void setRot(Mat& a, Quat q);

struct Value {
  int type = 0;  // a vrValueType
  bool b = false;
  double n = 0;
  std::string s;
  V2 v2; V3 v3; V4 v4; Quat q; Mat m;
  uint64_t obj = 0;  // serial of the vrObject held
  std::vector<std::unique_ptr<Value>> list;
  std::map<std::string, std::unique_ptr<Value>> map;
  std::vector<unsigned char> buf;
  Value() {}
  Value(const Value& o) { *this = o; }
  Value& operator=(const Value& o);
};
enum { T_INVALID, T_BOOL, T_NUMBER, T_STRING, T_VEC2, T_VEC3, T_VEC4, T_QUAT, T_MATRIX, T_OBJECT,
       T_LIST, T_MAP, T_BUFFER };
std::string toJSON(const Value& v, bool extended, bool maxPrecision);
Value* fromJSON(const char* text);  // null, with an ArgumentException pending, for bad text

struct Type { std::string name; Type* parent; };
struct Prop { std::string name; Value value; };

struct Sender;
struct Event : Ref {
  unsigned timestamp;
  int eventType = 0, refs = 1;
  bool queued = false;  // made by a queue, which holds one reference; else its owning wrapper deletes it
  Sender *source = nullptr, *originalSource = nullptr;
  Event();
  void release() { if (--refs == 0 && queued) delete this; }
  void forget(Ref* dead) override { drop(source, dead); drop(originalSource, dead); }
};

struct Sender : Ref {
  virtual bool handle(Event* e) { return false; }
};

struct Obj : Sender {
  std::string name, tag;
  unsigned id;
  Type* type;
  std::vector<Prop*> props;
  Obj* owner = nullptr;
  bool readOnly = false, dump = true;
  std::vector<Event*> events, ownEvents;  // the queue, and those of its events it holds a reference to
  Obj(const char* n);
  ~Obj();
  void cls(const char* typeName);  // the object's class, derived from its current type
  bool isA(const std::string& typeName) const;
  bool handle(Event* e) override;
  virtual void broadcast(Event* e);
  virtual void clearEvents();
  void queue(Event* e);  // adds an event this object made and releases on ClearEvents
  void forget(Ref* dead) override;
};
Obj* findObject(const std::string& name);
Value doCommand(Obj* command, const Value& v);  // Do on a vrCommand

struct Node : Obj {
  Node* parent = nullptr;
  std::vector<Node*> children;
  Mat local;
  bool dirty = false, filtered = false, useTracker[6] = {true, true, true, true, true, true};
  Obj *tracker = nullptr, *filter = nullptr;
  Node(const char* n) : Obj(n) { cls("vrNode3D"); }
  Mat world() const { return parent ? mul(parent->world(), local) : local; }
  void setWorld(const Mat& w) { local = parent ? mul(inverse(parent->world()), w) : w; dirty = true; }
  void forget(Ref* dead) override;
};

// Makes an object of class T named n, or leaves an ArgumentNullException pending for a null n.
template <class T, class... A> T* make(const char* n, A... a) {
  if (!n) { argNull("iName"); return nullptr; }
  return new T(n, a...);
}
