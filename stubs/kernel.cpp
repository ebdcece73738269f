// Stand-in for the native VR kernel: the registry of live objects, error reporting, the type
// registry, vrEventSender, vrObject with its properties and event queue, vrType and vrProperty.
#include "kernel.h"
#include <chrono>

std::recursive_mutex g_mutex;
std::map<uint64_t, Ref*> g_live;
static uint64_t g_serial = 0;

Ref::Ref() : serial(++g_serial) { g_live[serial] = this; }

Ref::~Ref() {
  g_live.erase(serial);
  for (auto& live : g_live) live.second->forget(this);
}

typedef void (*ArgumentCallback)(const char* message, const char* param);
static ArgumentCallback g_argument, g_argumentNull;

SF(void, SWIGRegisterExceptionArgumentCallbacks_quavitra, (ArgumentCallback argument, ArgumentCallback argumentNull),
   g_argument = argument; g_argumentNull = argumentNull;)

void argNull(const char* param) { if (g_argumentNull) g_argumentNull("Value cannot be null.", param); }
void argError(const char* message, const char* param) { if (g_argument) g_argument(message, param); }

char* dup(const std::string& s) {
  char* r = (char*)malloc(s.size() + 1);
  memcpy(r, s.c_str(), s.size() + 1);
  return r;
}

// Types live as long as the kernel; an unknown name becomes a new type derived from parent.
static Type* typeNamed(const std::string& name, Type* parent) {
  static std::map<std::string, Type*> types;
  Type*& t = types[name];
  if (!t) t = new Type{name, parent};
  return t;
}

static bool isA(Type* t, Type* of) {
  for (; t; t = t->parent) if (t == of) return true;
  return false;
}

Event::Event() : timestamp((unsigned)std::chrono::duration_cast<std::chrono::milliseconds>(
      std::chrono::steady_clock::now().time_since_epoch()).count()) {}

Obj::Obj(const char* n) : name(n), id((unsigned)serial), type(typeNamed("vrObject", nullptr)) {}

Obj::~Obj() {
  for (Prop* p : props) delete p;
  clearEvents();
}

void Obj::cls(const char* typeName) { type = typeNamed(typeName, type); }

bool Obj::isA(const std::string& typeName) const {
  for (Type* t = type; t; t = t->parent) if (t->name == typeName) return true;
  return false;
}

bool Obj::handle(Event* e) {
  events.push_back(e);
  return true;
}

void Obj::broadcast(Event* e) {
  if (!e->originalSource) e->originalSource = this;
  e->source = this;
  handle(e);
}

void Obj::clearEvents() {
  std::vector<Event*> own;
  own.swap(ownEvents);
  for (Event* e : own) e->release();
  events.clear();
}

void Obj::queue(Event* e) {
  e->source = e->originalSource = this;
  e->queued = true;
  events.push_back(e);
  ownEvents.push_back(e);
}

void Obj::forget(Ref* dead) {
  drop(owner, dead);
  drop(events, dead);
  drop(ownEvents, dead);
}

Obj* findObject(const std::string& name) {
  for (auto& live : g_live) {
    Obj* o = dynamic_cast<Obj*>(live.second);
    if (o && o->name == name) return o;
  }
  return nullptr;
}

static Prop* findProp(Obj* o, const std::string& name) {
  for (Prop* p : o->props) if (p->name == name) return p;
  return nullptr;
}

static Prop* addProp(Obj* o, const char* name, const Value* v) {
  Prop* p = findProp(o, name);
  if (!p) o->props.push_back(p = new Prop{name, Value()});
  if (v) p->value = *v;
  return p;
}

// The text of an object: a JSON map of its name, type, tag and properties.
static std::string describe(Obj* s) {
  Value d, *props;
  d.type = T_MAP;
  const char* keys[] = {"name", "type", "tag"};
  const std::string* texts[] = {&s->name, &s->type->name, &s->tag};
  for (int i = 0; i < 3; ++i) {
    Value* v = (d.map[keys[i]] = std::make_unique<Value>()).get();
    v->type = T_STRING;
    v->s = *texts[i];
  }
  (props = (d.map["properties"] = std::make_unique<Value>()).get())->type = T_MAP;
  for (Prop* p : s->props) props->map[p->name] = std::make_unique<Value>(p->value);
  return toJSON(d, true, true);
}

static void applyDescription(Obj* s, const char* text, bool ignoreName) {
  if (!text) return argNull("iString");
  std::unique_ptr<Value> d(fromJSON(text));
  if (!d) return;
  if (d->type != T_MAP) return argError("The text does not describe an object.", "iString");
  auto text_of = [&](const char* key, std::string& out) {
    auto it = d->map.find(key);
    if (it != d->map.end() && it->second->type == T_STRING) out = it->second->s;
  };
  if (!ignoreName) text_of("name", s->name);
  text_of("tag", s->tag);
  std::string typeName;
  text_of("type", typeName);
  if (!typeName.empty()) s->type = typeNamed(typeName, s->type);
  auto props = d->map.find("properties");
  if (props == d->map.end()) return;
  for (Prop* p : s->props) delete p;
  s->props.clear();
  for (auto& kv : props->second->map) addProp(s, kv.first.c_str(), kv.second.get());
}

// vrEventSender
DELETE(vrEventSender)
FN(int, Sender, vrEventSender_HandleEvent, (void* self_, Event* e), REQ(e) return s->handle(e);)

// vrObject
SF(void*, new_vrObject__SWIG_0, (const char* n), return make<Obj>(n);)
SF(void*, new_vrObject__SWIG_1, (), return new Obj("");)
SF(void*, new_vrObject__SWIG_2, (const char* n, const char* t), REQ(t) Obj* o = make<Obj>(n); if (o) o->cls(t); return o;)
SF(void*, new_vrObject__SWIG_3, (const char* n, Type* t), Obj* o = make<Obj>(n); if (o && t) o->type = t; return o;)
DELETE(vrObject)
UPCAST(vrObject)
// The stand-in has no frame loop to delete the object at; its owning wrapper deletes it.
FN(void, Obj, vrObject_DeleteLater, (void* self_), )
GET(Obj, vrObject_GetName, char*, dup(s->name))
FN(void, Obj, vrObject_SetName, (void* self_, const char* n), REQ(n) s->name = n;)
GET(Obj, vrObject_GetTag, char*, dup(s->tag))
FN(void, Obj, vrObject_SetTag, (void* self_, const char* t), REQ(t) s->tag = t;)
PROP(Obj, vrObject, Id, unsigned, id)
GET(Obj, vrObject_GetType, void*, s->type)
GET(Obj, vrObject_GetTypeName, char*, dup(s->type->name))
FN(void, Obj, vrObject_SetType__SWIG_0, (void* self_, const char* t), REQ(t) s->type = typeNamed(t, s->type);)
FN(void, Obj, vrObject_SetType__SWIG_1, (void* self_, Type* t), if (t) s->type = t;)
FN(int, Obj, vrObject_IsA__SWIG_0, (void* self_, const char* t), REQ(t) return s->isA(t);)
FN(int, Obj, vrObject_IsA__SWIG_1, (void* self_, Type* t), return t && isA(s->type, t);)
GET(Obj, vrObject_ToString, char*, dup(describe(s)))
GET(Obj, vrObject_Serialize, char*, dup(describe(s)))
FN(void, Obj, vrObject_FromString__SWIG_0, (void* self_, const char* t), applyDescription(s, t, false);)
FN(void, Obj, vrObject_FromString__SWIG_1, (void* self_, const char* t, int ignoreName), applyDescription(s, t, ignoreName);)
GET(Obj, vrObject_GetPropertiesNb, unsigned, (unsigned)s->props.size())
FN(void*, Obj, vrObject_GetPropertyByIndex, (void* self_, unsigned i), return at(s->props, i);)
FN(void*, Obj, vrObject_GetProperty__SWIG_1, (void* self_, unsigned i), return at(s->props, i);)
FN(void*, Obj, vrObject_GetProperty__SWIG_0, (void* self_, const char* n), REQ(n) return findProp(s, n);)
FN(void*, Obj, vrObject_AddPropertyValue__SWIG_0, (void* self_, const char* n, Value* v), REQ(n) REQ(v) return addProp(s, n, v);)
FN(void*, Obj, vrObject_AddPropertyValue__SWIG_1, (void* self_, const char* n), REQ(n) return addProp(s, n, nullptr);)
FN(void, Obj, vrObject_RemoveProperty__SWIG_0, (void* self_, Prop* p),
   for (size_t i = 0; i < s->props.size(); ++i) if (s->props[i] == p) { s->props.erase(s->props.begin() + i); delete p; break; })
FN(void, Obj, vrObject_RemoveProperty__SWIG_1, (void* self_, const char* n), REQ(n)
   for (size_t i = 0; i < s->props.size(); ++i) if (s->props[i]->name == n) { delete s->props[i]; s->props.erase(s->props.begin() + i); break; })
FN(void, Obj, vrObject_RemoveAllProperties, (void* self_), for (Prop* p : s->props) delete p; s->props.clear();)
FN(int, Obj, vrObject_HandleEvent, (void* self_, Event* e), REQ(e) return s->handle(e);)
FN(void, Obj, vrObject_BroadcastEvent, (void* self_, Event* e), REQ(e) s->broadcast(e);)
FN(void, Obj, vrObject_ClearEvents, (void* self_), s->clearEvents();)
FN(void, Obj, vrObject_AddEvent, (void* self_, Event* e), if (e) s->events.push_back(e);)
GET(Obj, vrObject_GetEventsNb, unsigned, (unsigned)s->events.size())
FN(void*, Obj, vrObject_GetEvent, (void* self_, unsigned i), return at(s->events, i);)
PROP(Obj, vrObject, Owner, Obj*, owner)
PROP(Obj, vrObject, ReadOnly, int, readOnly)
PROP(Obj, vrObject, Dump, int, dump)

// vrType: types belong to the registry and are never deleted.
SF(void, delete_vrType, (void* p), )

// vrProperty: properties belong to their object and leave it only through RemoveProperty.
SF(void, delete_vrProperty, (void* p), )
GET(Prop, vrProperty_GetName, char*, dup(s->name))
GET(Prop, vrProperty_GetValue, void*, new Value(s->value))
