// Stand-in for the native VR kernel: vrValue with its JSON text, and the vector, quaternion and
// matrix value types.
#include "kernel.h"

Value& Value::operator=(const Value& o) {
  if (this == &o) return *this;
  // Items are copied before anything is replaced, so o may be a part of this value or hold it.
  std::vector<std::unique_ptr<Value>> l;
  for (auto& i : o.list) l.push_back(std::make_unique<Value>(*i));
  std::map<std::string, std::unique_ptr<Value>> mp;
  for (auto& kv : o.map) mp[kv.first] = std::make_unique<Value>(*kv.second);
  type = o.type; b = o.b; n = o.n; s = o.s; v2 = o.v2; v3 = o.v3; v4 = o.v4; q = o.q; m = o.m;
  obj = o.obj; buf = o.buf;
  list = std::move(l);
  map = std::move(mp);
  return *this;
}

static Value& reset(Value* v, int type) {
  v->list.clear(); v->map.clear(); v->buf.clear(); v->s.clear();
  v->type = type;
  return *v;
}

static Value* make(int type) { Value* v = new Value; v->type = type; return v; }

// A container setter on an invalid value first turns it into that container.
static bool container(Value* v, int type) {
  if (v->type == T_INVALID) v->type = type;
  return v->type == type;
}

// ---- JSON text ----

static const char* g_extNames[] = {"vec2", "vec3", "vec4", "quat", "matrix", "vrObject", "buffer"};

static void number(std::string& o, double d, bool maxPrecision, bool single) {
  if (!std::isfinite(d)) { o += "null"; return; }
  char b[40];
  std::string best;
  int most = single ? 9 : 17;
  // Without maximum precision, the shortest text that reads back as the same number.
  for (int p = maxPrecision ? most : 1; p <= most; ++p) {
    snprintf(b, sizeof b, "%.*g", p, d);
    if ((single ? strtof(b, nullptr) == (float)d : strtod(b, nullptr) == d) && (best.empty() || strlen(b) <= best.size())) best = b;
  }
  o += best;
}

static void quote(std::string& o, const std::string& s) {
  o += '"';
  for (unsigned char c : s) {
    if (c == '"' || c == '\\') { o += '\\'; o += (char)c; }
    else if (c == '\n') o += "\\n";
    else if (c == '\t') o += "\\t";
    else if (c == '\r') o += "\\r";
    else if (c < 0x20) { char b[8]; snprintf(b, sizeof b, "\\u%04x", c); o += b; }
    else o += (char)c;
  }
  o += '"';
}

static void floats(std::string& o, const float* f, int count, bool maxPrecision) {
  o += '[';
  for (int i = 0; i < count; ++i) { if (i) o += ','; number(o, f[i], maxPrecision, true); }
  o += ']';
}

static void write(std::string& o, const Value& v, bool ext, bool maxP) {
  int t = v.type;
  if ((t >= T_VEC2 && t <= T_OBJECT) || t == T_BUFFER) {
    if (ext) { o += "{\"vrType\":"; quote(o, g_extNames[t == T_BUFFER ? 6 : t - T_VEC2]); o += ",\"value\":"; }
    if (t == T_VEC2) floats(o, &v.v2.x, 2, maxP);
    if (t == T_VEC3) floats(o, &v.v3.x, 3, maxP);
    if (t == T_VEC4) floats(o, &v.v4.x, 4, maxP);
    if (t == T_QUAT) floats(o, &v.q.x, 4, maxP);
    if (t == T_MATRIX) floats(o, v.m.m, 16, maxP);
    if (t == T_OBJECT) {
      auto it = g_live.find(v.obj);
      Obj* ob = it == g_live.end() ? nullptr : dynamic_cast<Obj*>(it->second);
      if (ob) quote(o, ob->name); else o += "null";
    }
    if (t == T_BUFFER) {
      o += '[';
      for (size_t i = 0; i < v.buf.size(); ++i) { if (i) o += ','; o += std::to_string(v.buf[i]); }
      o += ']';
    }
    if (ext) o += '}';
  }
  else if (t == T_BOOL) o += v.b ? "true" : "false";
  else if (t == T_NUMBER) number(o, v.n, maxP, false);
  else if (t == T_STRING) quote(o, v.s);
  else if (t == T_LIST) {
    o += '[';
    for (size_t i = 0; i < v.list.size(); ++i) { if (i) o += ','; write(o, *v.list[i], ext, maxP); }
    o += ']';
  }
  else if (t == T_MAP) {
    o += '{';
    bool first = true;
    for (auto& kv : v.map) {
      if (!first) o += ',';
      first = false;
      quote(o, kv.first);
      o += ':';
      write(o, *kv.second, ext, maxP);
    }
    o += '}';
  }
  else o += "null";
}

std::string toJSON(const Value& v, bool extended, bool maxPrecision) {
  std::string o;
  write(o, v, extended, maxPrecision);
  return o;
}

struct Parser {
  const char* p;
  bool failed = false;

  void ws() { while (*p == ' ' || *p == '\t' || *p == '\n' || *p == '\r') ++p; }
  bool fail() { failed = true; return false; }
  bool lit(const char* w) { size_t n = strlen(w); if (strncmp(p, w, n)) return fail(); p += n; return true; }

  bool hex4(unsigned& u) {
    u = 0;
    for (int i = 0; i < 4; ++i) {
      char h = *++p;
      if (!isxdigit((unsigned char)h)) return fail();
      u = u * 16 + (h <= '9' ? h - '0' : (h | 32) - 'a' + 10);
    }
    return true;
  }

  static void utf8(std::string& out, unsigned u) {
    if (u < 0x80) { out += (char)u; return; }
    if (u < 0x800) out += (char)(0xC0 | u >> 6);
    else {
      if (u < 0x10000) out += (char)(0xE0 | u >> 12);
      else { out += (char)(0xF0 | u >> 18); out += (char)(0x80 | (u >> 12 & 63)); }
      out += (char)(0x80 | (u >> 6 & 63));
    }
    out += (char)(0x80 | (u & 63));
  }

  bool str(std::string& out) {
    static const char escapes[] = "\"\\/bfnrt", meanings[] = "\"\\/\b\f\n\r\t";
    if (*p != '"') return fail();
    for (++p; *p != '"'; ++p) {
      if (!*p || (unsigned char)*p < 0x20) return fail();
      if (*p != '\\') { out += *p; continue; }
      char c = *++p;
      const char* e = c ? strchr(escapes, c) : nullptr;
      if (e) { out += meanings[e - escapes]; continue; }
      unsigned u, low;
      if (c != 'u' || !hex4(u)) return fail();
      if (u >= 0xD800 && u < 0xDC00) {  // a surrogate pair
        if (p[1] != '\\' || p[2] != 'u') return fail();
        p += 2;
        if (!hex4(low) || low < 0xDC00 || low > 0xDFFF) return fail();
        u = 0x10000 + ((u - 0xD800) << 10) + (low - 0xDC00);
      }
      utf8(out, u);
    }
    ++p;
    return true;
  }

  // Turns {"vrType": name, "value": [...]} back into the value type that wrote it.
  void typed(Value& v) {
    if (v.map.size() != 2 || !v.map.count("vrType") || !v.map.count("value")) return;
    Value& name = *v.map["vrType"];
    Value val = *v.map["value"];
    int k = -1;
    for (int i = 0; i < 7; ++i) if (name.type == T_STRING && name.s == g_extNames[i]) k = i;
    static const int counts[] = {2, 3, 4, 4, 16};
    if (k < 0) return;
    if (k == 5) {
      Obj* o = val.type == T_STRING ? findObject(val.s) : nullptr;
      reset(&v, T_OBJECT).obj = o ? o->serial : 0;
      return;
    }
    if (val.type != T_LIST) return;
    for (auto& i : val.list) if (i->type != T_NUMBER) return;
    if (k == 6) {
      reset(&v, T_BUFFER);
      for (auto& i : val.list) v.buf.push_back((unsigned char)i->n);
      return;
    }
    if (val.list.size() != (size_t)counts[k]) return;
    float* f[] = {&v.v2.x, &v.v3.x, &v.v4.x, &v.q.x, v.m.m};
    reset(&v, T_VEC2 + k);
    for (int i = 0; i < counts[k]; ++i) f[k][i] = (float)val.list[i]->n;
  }

  bool value(Value& v) {
    ws();
    if (*p == '{') {
      v.type = T_MAP;
      ++p; ws();
      if (*p == '}') { ++p; return true; }
      for (;;) {
        std::string key;
        ws();
        if (!str(key)) return false;
        ws();
        if (*p++ != ':') return fail();
        auto item = std::make_unique<Value>();
        if (!value(*item)) return false;
        v.map[key] = std::move(item);
        ws();
        if (*p == ',') { ++p; continue; }
        if (*p++ != '}') return fail();
        typed(v);
        return true;
      }
    }
    if (*p == '[') {
      v.type = T_LIST;
      ++p; ws();
      if (*p == ']') { ++p; return true; }
      for (;;) {
        v.list.push_back(std::make_unique<Value>());
        if (!value(*v.list.back())) return false;
        ws();
        if (*p == ',') { ++p; continue; }
        if (*p++ != ']') return fail();
        return true;
      }
    }
    if (*p == '"') { v.type = T_STRING; return str(v.s); }
    if (*p == 't') { v.type = T_BOOL; v.b = true; return lit("true"); }
    if (*p == 'f') { v.type = T_BOOL; return lit("false"); }
    if (*p == 'n') return lit("null");
    if (*p != '-' && !isdigit((unsigned char)*p)) return fail();
    char* end;
    v.type = T_NUMBER;
    v.n = strtod(p, &end);
    for (; p < end; ++p) if (!strchr("0123456789+-.eE", *p)) return fail();
    return true;
  }
};

Value* fromJSON(const char* text) {
  Parser ps{text};
  auto v = std::make_unique<Value>();
  if (ps.value(*v)) ps.ws();
  if (ps.failed || *ps.p) {
    std::string msg = "The text is not JSON (at character " + std::to_string(ps.p - text) + ").";
    argError(msg.c_str(), "iString");
    return nullptr;
  }
  return v.release();
}

// ---- vrValue ----

SF(void, delete_vrValue, (void* p), delete (Value*)p;)
SF(void*, new_vrValue__SWIG_0, (), return new Value;)
SF(void*, new_vrValue__SWIG_1, (int b), Value* v = make(T_BOOL); v->b = b; return v;)
SF(void*, new_vrValue__SWIG_2, (double d), Value* v = make(T_NUMBER); v->n = d; return v;)
SF(void*, new_vrValue__SWIG_3, (float d), Value* v = make(T_NUMBER); v->n = d; return v;)
SF(void*, new_vrValue__SWIG_4, (int d), Value* v = make(T_NUMBER); v->n = d; return v;)
SF(void*, new_vrValue__SWIG_5, (const char* s), REQ(s) Value* v = make(T_STRING); v->s = s; return v;)
SF(void*, new_vrValue__SWIG_7, (V2* x), REQ(x) Value* v = make(T_VEC2); v->v2 = *x; return v;)
SF(void*, new_vrValue__SWIG_8, (V3* x), REQ(x) Value* v = make(T_VEC3); v->v3 = *x; return v;)
SF(void*, new_vrValue__SWIG_9, (V4* x), REQ(x) Value* v = make(T_VEC4); v->v4 = *x; return v;)
SF(void*, new_vrValue__SWIG_10, (Quat* x), REQ(x) Value* v = make(T_QUAT); v->q = *x; return v;)
SF(void*, new_vrValue__SWIG_11, (Mat* x), REQ(x) Value* v = make(T_MATRIX); v->m = *x; return v;)
SF(void*, new_vrValue__SWIG_12, (Obj* o), Value* v = make(T_OBJECT); v->obj = o ? o->serial : 0; return v;)
SF(void*, new_vrValue__SWIG_13, (Value* o), REQ(o) return new Value(*o);)
SF(void*, vrValue_CreateList, (), return make(T_LIST);)
SF(void*, vrValue_CreateMap, (), return make(T_MAP);)
SF(void*, vrValue_CreateBuffer, (unsigned size), Value* v = make(T_BUFFER); v->buf.resize(size); return v;)
SF(void*, vrValue_FromJSON, (const char* text), REQ(text) return fromJSON(text);)
GET(Value, vrValue_GetType, int, s->type)
// A wrapper over a missing list or map item has no value behind it, which reads as invalid.
SF(int, vrValue_IsInvalid, (Value* s), return !s || s->type == T_INVALID;)
GET(Value, vrValue_IsBool, int, s->type == T_BOOL)
GET(Value, vrValue_IsNumber, int, s->type == T_NUMBER)
GET(Value, vrValue_IsString, int, s->type == T_STRING)
GET(Value, vrValue_IsVec2, int, s->type == T_VEC2)
GET(Value, vrValue_IsVec3, int, s->type == T_VEC3)
GET(Value, vrValue_IsVec4, int, s->type == T_VEC4)
GET(Value, vrValue_IsQuat, int, s->type == T_QUAT)
GET(Value, vrValue_IsMatrix, int, s->type == T_MATRIX)
GET(Value, vrValue_IsVrObject, int, s->type == T_OBJECT)
GET(Value, vrValue_IsList, int, s->type == T_LIST)
GET(Value, vrValue_IsMap, int, s->type == T_MAP)
GET(Value, vrValue_IsBuffer, int, s->type == T_BUFFER)
FN(void, Value, vrValue_SetBool, (void* self_, int b), reset(s, T_BOOL).b = b;)
FN(void, Value, vrValue_SetNumber, (void* self_, double d), reset(s, T_NUMBER).n = d;)
FN(void, Value, vrValue_SetInt, (void* self_, int d), reset(s, T_NUMBER).n = d;)
FN(void, Value, vrValue_SetFloat, (void* self_, float d), reset(s, T_NUMBER).n = d;)
FN(void, Value, vrValue_SetDouble, (void* self_, double d), reset(s, T_NUMBER).n = d;)
FN(void, Value, vrValue_SetString__SWIG_0, (void* self_, const char* x), REQ(x) reset(s, T_STRING).s = x;)
FN(void, Value, vrValue_SetVec2, (void* self_, V2* x), REQ(x) reset(s, T_VEC2).v2 = *x;)
FN(void, Value, vrValue_SetVec3, (void* self_, V3* x), REQ(x) reset(s, T_VEC3).v3 = *x;)
FN(void, Value, vrValue_SetVec4, (void* self_, V4* x), REQ(x) reset(s, T_VEC4).v4 = *x;)
FN(void, Value, vrValue_SetQuat, (void* self_, Quat* x), REQ(x) reset(s, T_QUAT).q = *x;)
FN(void, Value, vrValue_SetMatrix, (void* self_, Mat* x), REQ(x) reset(s, T_MATRIX).m = *x;)
FN(void, Value, vrValue_SetVrObject, (void* self_, Obj* o), reset(s, T_OBJECT).obj = o ? o->serial : 0;)
GET(Value, vrValue_GetBool, int, s->type == T_BOOL && s->b)
GET(Value, vrValue_GetNumber, double, s->type == T_NUMBER ? s->n : 0)
GET(Value, vrValue_GetInt, int, s->type == T_NUMBER ? (int)s->n : 0)
GET(Value, vrValue_GetFloat, float, s->type == T_NUMBER ? (float)s->n : 0)
GET(Value, vrValue_GetDouble, double, s->type == T_NUMBER ? s->n : 0)
GET(Value, vrValue_GetString, char*, dup(s->s))
GET(Value, vrValue_GetCString, char*, dup(s->s))
// The vector getters hand over a new object; a value of another kind gives the default one.
SF(void*, vrValue_GetVec2, (Value* s), return new V2(s && s->type == T_VEC2 ? s->v2 : V2());)
SF(void*, vrValue_GetVec3, (Value* s), return new V3(s && s->type == T_VEC3 ? s->v3 : V3());)
SF(void*, vrValue_GetVec4, (Value* s), return new V4(s && s->type == T_VEC4 ? s->v4 : V4());)
SF(void*, vrValue_GetQuat, (Value* s), return new Quat(s && s->type == T_QUAT ? s->q : Quat());)
SF(void*, vrValue_GetMatrix, (Value* s), return new Mat(s && s->type == T_MATRIX ? s->m : Mat());)
FN(void*, Value, vrValue_GetVrObject, (void* self_),
   auto it = g_live.find(s->obj);
   return s->type == T_OBJECT && it != g_live.end() ? dynamic_cast<Obj*>(it->second) : nullptr;)
GET(Value, vrValue_GetListItemsNb, unsigned, (unsigned)s->list.size())
FN(void*, Value, vrValue_GetListItem__SWIG_0, (void* self_, unsigned i), return i < s->list.size() ? s->list[i].get() : nullptr;)
FN(void, Value, vrValue_SetListItem, (void* self_, unsigned i, Value* v), REQ(v) if (i < s->list.size()) *s->list[i] = *v;)
FN(void, Value, vrValue_AddListItem, (void* self_, Value* v), REQ(v) if (container(s, T_LIST)) s->list.push_back(std::make_unique<Value>(*v));)
FN(void, Value, vrValue_InsertListItem, (void* self_, unsigned i, Value* v), REQ(v)
   if (container(s, T_LIST) && i <= s->list.size()) s->list.insert(s->list.begin() + i, std::make_unique<Value>(*v));)
FN(void, Value, vrValue_RemoveListItem, (void* self_, unsigned i), if (i < s->list.size()) s->list.erase(s->list.begin() + i);)
FN(void, Value, vrValue_ClearList, (void* self_), s->list.clear();)
FN(void*, Value, vrValue_GetMapItem__SWIG_0, (void* self_, const char* k), REQ(k)
   auto it = s->map.find(k);
   return it == s->map.end() ? nullptr : it->second.get();)
FN(void, Value, vrValue_SetMapItem__SWIG_0, (void* self_, const char* k, Value* v), REQ(k) REQ(v)
   if (container(s, T_MAP)) s->map[k] = std::make_unique<Value>(*v);)
FN(int, Value, vrValue_HasMapItem__SWIG_0, (void* self_, const char* k), REQ(k) return s->map.count(k) > 0;)
FN(void, Value, vrValue_RemoveMapItem__SWIG_0, (void* self_, const char* k), REQ(k) s->map.erase(k);)
FN(void, Value, vrValue_ClearMap, (void* self_), s->map.clear();)
FN(void*, Value, vrValue_GetMapKeys, (void* self_),
   Value* keys = make(T_LIST);
   for (auto& kv : s->map) { keys->list.push_back(std::make_unique<Value>()); reset(keys->list.back().get(), T_STRING).s = kv.first; }
   return keys;)
GET(Value, vrValue_GetBufferSize, unsigned, (unsigned)s->buf.size())
FN(void, Value, vrValue_SetBufferSize, (void* self_, unsigned size),
   if (s->type != T_BUFFER) reset(s, T_BUFFER);
   s->buf.resize(size);)
GET(Value, vrValue_GetBufferData__SWIG_0, void*, s->buf.empty() ? nullptr : s->buf.data())
// Without the arguments, the text keeps the value types and uses the shortest exact numbers.
FN(char*, Value, vrValue_ToJSON__SWIG_0, (void* self_, int ext, int maxP), return dup(toJSON(*s, ext, maxP));)
FN(char*, Value, vrValue_ToJSON__SWIG_1, (void* self_, int ext), return dup(toJSON(*s, ext, false));)
GET(Value, vrValue_ToJSON__SWIG_2, char*, dup(toJSON(*s, true, false)))

// ---- vectors, quaternions and matrices ----

SF(void*, new_vrVec2__SWIG_0, (float x, float y), return new V2{x, y};)
SF(void*, new_vrVec2__SWIG_1, (), return new V2;)
SF(void, delete_vrVec2, (void* p), delete (V2*)p;)
FN(void, V2, vrVec2_SetX, (void* self_, float v), s->x = v;)
FN(void, V2, vrVec2_SetY, (void* self_, float v), s->y = v;)
GET(V2, vrVec2_x, float, s->x)
GET(V2, vrVec2_y, float, s->y)
GET(V2, vrVec2_Length, float, std::sqrt(s->x * s->x + s->y * s->y))
SF(void*, new_vrVec3__SWIG_0, (float x, float y, float z), return new V3{x, y, z};)
SF(void*, new_vrVec3__SWIG_1, (), return new V3;)
SF(void, delete_vrVec3, (void* p), delete (V3*)p;)
GET(V3, vrVec3_x, float, s->x)
GET(V3, vrVec3_y, float, s->y)
GET(V3, vrVec3_z, float, s->z)
SF(void*, new_vrVec4__SWIG_0, (float x, float y, float z, float w), return new V4{x, y, z, w};)
SF(void*, new_vrVec4__SWIG_1, (), return new V4;)
SF(void, delete_vrVec4, (void* p), delete (V4*)p;)
GET(V4, vrVec4_x, float, s->x)
GET(V4, vrVec4_y, float, s->y)
GET(V4, vrVec4_z, float, s->z)
GET(V4, vrVec4_w, float, s->w)
SF(void*, new_vrQuat__SWIG_0, (float x, float y, float z, float w), return new Quat{x, y, z, w};)
SF(void*, new_vrQuat__SWIG_1, (), return new Quat;)
SF(void, delete_vrQuat, (void* p), delete (Quat*)p;)
GET(Quat, vrQuat_x, float, s->x)
GET(Quat, vrQuat_y, float, s->y)
GET(Quat, vrQuat_z, float, s->z)
GET(Quat, vrQuat_w, float, s->w)
SF(void*, new_vrMatrix, (), return new Mat;)
SF(void, delete_vrMatrix, (void* p), delete (Mat*)p;)
FN(float, Mat, vrMatrix_GetValue, (void* self_, unsigned r, unsigned c), return r < 4 && c < 4 ? s->m[r * 4 + c] : 0;)
FN(void, Mat, vrMatrix_SetValue, (void* self_, unsigned r, unsigned c, float v), if (r < 4 && c < 4) s->m[r * 4 + c] = v;)
