// Stand-in for the native VR kernel: the scene graph (vrNode3D), filters, and the transform math.
// Convention: right-handed, X right, Y forward, Z up. Yaw turns about Z, pitch about X and roll
// about Y, in degrees, counterclockwise looking down the axis; an orientation is
// yaw * pitch * roll applied in that order (R = Rz(yaw) Rx(pitch) Ry(roll)).
// A node made with the type "VRSystem" is a VR-system node: the …VRSystemWorld calls work relative
// to the nearest such ancestor (or the world when there is none), and the …VirtualWorld calls are
// the world calls.
#include "kernel.h"
#include <algorithm>

Mat mul(const Mat& a, const Mat& b) {
  Mat r;
  for (int i = 0; i < 4; ++i)
    for (int j = 0; j < 4; ++j) {
      float sum = 0;
      for (int k = 0; k < 4; ++k) sum += a.m[i * 4 + k] * b.m[k * 4 + j];
      r.m[i * 4 + j] = sum;
    }
  return r;
}

// Gauss-Jordan elimination with partial pivoting; a singular matrix gives the identity.
Mat inverse(const Mat& a) {
  double w[4][8];
  for (int i = 0; i < 4; ++i)
    for (int j = 0; j < 8; ++j) w[i][j] = j < 4 ? a.m[i * 4 + j] : (j - 4 == i);
  for (int c = 0; c < 4; ++c) {
    int p = c;
    for (int r = c + 1; r < 4; ++r) if (std::fabs(w[r][c]) > std::fabs(w[p][c])) p = r;
    if (std::fabs(w[p][c]) < 1e-12) return Mat();
    for (int j = 0; j < 8; ++j) std::swap(w[c][j], w[p][j]);
    double d = w[c][c];
    for (int j = 0; j < 8; ++j) w[c][j] /= d;
    for (int r = 0; r < 4; ++r)
      if (r != c) {
        double f = w[r][c];
        for (int j = 0; j < 8; ++j) w[r][j] -= f * w[c][j];
      }
  }
  Mat r;
  for (int i = 0; i < 16; ++i) r.m[i] = (float)w[i / 4][4 + i % 4];
  return r;
}

static Quat normalize(Quat q) {
  float n = std::sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
  if (n < 1e-12f) return Quat();
  return {q.x / n, q.y / n, q.z / n, q.w / n};
}

static Quat qmul(Quat a, Quat b) {
  return {a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
          a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z};
}

static Quat qinv(Quat q) { return {-q.x, -q.y, -q.z, q.w}; }

Quat rot(const Mat& a) {
  const float* m = a.m;
  float tr = m[0] + m[5] + m[10];
  Quat q;
  if (tr > 0) {
    float s = std::sqrt(tr + 1) * 2;
    q = {(m[9] - m[6]) / s, (m[2] - m[8]) / s, (m[4] - m[1]) / s, s / 4};
  } else if (m[0] > m[5] && m[0] > m[10]) {
    float s = std::sqrt(1 + m[0] - m[5] - m[10]) * 2;
    q = {s / 4, (m[1] + m[4]) / s, (m[2] + m[8]) / s, (m[9] - m[6]) / s};
  } else if (m[5] > m[10]) {
    float s = std::sqrt(1 + m[5] - m[0] - m[10]) * 2;
    q = {(m[1] + m[4]) / s, s / 4, (m[6] + m[9]) / s, (m[2] - m[8]) / s};
  } else {
    float s = std::sqrt(1 + m[10] - m[0] - m[5]) * 2;
    q = {(m[2] + m[8]) / s, (m[6] + m[9]) / s, s / 4, (m[4] - m[1]) / s};
  }
  return normalize(q);
}

void setRot(Mat& a, Quat q) {
  q = normalize(q);
  float x = q.x, y = q.y, z = q.z, w = q.w;
  float r[9] = {1 - 2 * (y * y + z * z), 2 * (x * y - z * w), 2 * (x * z + y * w),
                2 * (x * y + z * w), 1 - 2 * (x * x + z * z), 2 * (y * z - x * w),
                2 * (x * z - y * w), 2 * (y * z + x * w), 1 - 2 * (x * x + y * y)};
  for (int i = 0; i < 9; ++i) a.m[i / 3 * 4 + i % 3] = r[i];
}

static const float DEG = 3.14159265358979f / 180;

// Yaw, pitch and roll in degrees of a rotation.
static V3 euler(const Mat& a) {
  Mat r;
  setRot(r, rot(a));
  const float* m = r.m;
  float pitch = std::asin(std::fmax(-1.f, std::fmin(1.f, m[9])));
  if (std::fabs(m[9]) > 0.9999f) return {std::atan2(m[4], m[0]) / DEG, pitch / DEG, 0};
  return {std::atan2(-m[1], m[5]) / DEG, pitch / DEG, std::atan2(-m[8], m[10]) / DEG};
}

static Quat fromEuler(V3 e) {
  auto axis = [](float deg, int i) {
    float h = deg * DEG / 2, c[3] = {0, 0, 0};
    c[i] = std::sin(h);
    return Quat{c[0], c[1], c[2], std::cos(h)};
  };
  return qmul(qmul(axis(e.x, 2), axis(e.y, 0)), axis(e.z, 1));
}

void Node::forget(Ref* dead) {
  Obj::forget(dead);
  drop(parent, dead);
  drop(children, dead);
  drop(tracker, dead);
  drop(filter, dead);
}

static Node* vrSystemNode(Node* s) {
  for (Node* p = s->parent; p; p = p->parent) if (p->isA("VRSystem")) return p;
  return nullptr;
}

enum { LOCAL, WORLD, VRSYSTEM };

static Node* frameNode(Node* s, int frame) {
  return frame == LOCAL ? s->parent : frame == VRSYSTEM ? vrSystemNode(s) : nullptr;
}

// The node's transform relative to a frame node; a null frame is the world.
static Mat relativeTo(Node* s, Node* f) { return f ? mul(inverse(f->world()), s->world()) : s->world(); }
static void setRelativeTo(Node* s, Node* f, const Mat& m) { s->setWorld(f ? mul(f->world(), m) : m); }
static Mat get(Node* s, int frame) { return frame == LOCAL ? s->local : relativeTo(s, frameNode(s, frame)); }

static void set(Node* s, int frame, const Mat& m) {
  if (frame == LOCAL) { s->local = m; s->dirty = true; }
  else setRelativeTo(s, frameNode(s, frame), m);
}

// Moves the node along the axes of the frame whose world matrix is f.
static void translateIn(Node* s, V3 t, const Mat& f) {
  Mat w = s->world(), axes = f;
  setPos(axes, V3());
  Mat d;
  setPos(d, t);
  V3 p = pos(w), by = pos(mul(axes, d));
  setPos(w, {p.x + by.x, p.y + by.y, p.z + by.z});
  s->setWorld(w);
}

// Turns the node in place by q about the axes of the frame whose world matrix is f.
static void rotateIn(Node* s, Quat q, const Mat& f) {
  Quat qf = rot(f);
  Mat w = s->world();
  setRot(w, qmul(qmul(qmul(qf, normalize(q)), qinv(qf)), rot(w)));
  s->setWorld(w);
}

static Mat worldOf(Node* n) { return n ? n->world() : Mat(); }

static void dump(Node* s, int level, std::string& out) {
  out += std::string(2 * std::max(level, 0), ' ') + s->name + " (" + s->type->name + ")\n";
  for (Node* c : s->children) dump(c, level + 1, out);
}

SF(void*, new_vrNode3D__SWIG_0, (const char* n), return make<Node>(n);)
SF(void*, new_vrNode3D__SWIG_1, (const char* n, const char* t), REQ(t) Node* o = make<Node>(n); if (o) o->cls(t); return o;)
DELETE(vrNode3D)
UPCAST(vrNode3D)
FN(char*, Node, vrNode3D_Dump__SWIG_0, (void* self_, int level), std::string out; dump(s, level, out); return dup(out);)
FN(char*, Node, vrNode3D_Dump__SWIG_1, (void* self_), std::string out; dump(s, 0, out); return dup(out);)
FN(int, Node, vrNode3D_HandleEvent, (void* self_, Event* e), REQ(e) return s->handle(e);)
GET(Node, vrNode3D_IsDirty, int, s->dirty)
FN(void, Node, vrNode3D_SetDirty__SWIG_0, (void* self_, int d), s->dirty = d;)
FN(void, Node, vrNode3D_SetDirty__SWIG_1, (void* self_), s->dirty = true;)
FN(void, Node, vrNode3D_SetParent__SWIG_0, (void* self_, Node* p), setParent(s, p, true);)
FN(void, Node, vrNode3D_SetParent__SWIG_1, (void* self_, Node* p, int update), setParent(s, p, update);)
GET(Node, vrNode3D_GetParent, void*, s->parent)
FN(void, Node, vrNode3D_AddChild__SWIG_0, (void* self_, Node* c), addChild(s, c, true);)
FN(void, Node, vrNode3D_AddChild__SWIG_1, (void* self_, Node* c, int update), addChild(s, c, update);)
FN(int, Node, vrNode3D_RemoveChild, (void* self_, Node* c), return removeChild(s, c);)
FN(void, Node, vrNode3D_RemoveAllChildren, (void* self_), removeAllChildren(s);)
FN(void*, Node, vrNode3D_GetChild__SWIG_0, (void* self_, unsigned i), return at(s->children, i);)
FN(void*, Node, vrNode3D_GetChild__SWIG_1, (void* self_, const char* n), REQ(n) return childNamed(s, n, false);)
FN(void*, Node, vrNode3D_GetChildByName, (void* self_, const char* n), REQ(n) return childNamed(s, n, true);)
GET(Node, vrNode3D_GetChildrenNb, unsigned, (unsigned)s->children.size())
FN(int, Node, vrNode3D_IsChildOf, (void* self_, Node* n),
   for (Node* p = s->parent; p; p = p->parent) if (p == n) return 1;
   return 0;)
GET(Node, vrNode3D_GetParentVRSystemNode__SWIG_0, void*, vrSystemNode(s))
FN(void*, Node, vrNode3D_FindParentByTag, (void* self_, const char* t), REQ(t)
   for (Node* p = s->parent; p; p = p->parent) if (p->tag == t) return p;
   return nullptr;)
PROP(Node, vrNode3D, Tracker, Obj*, tracker)
PROP(Node, vrNode3D, UseTrackerX, int, useTracker[0])
PROP(Node, vrNode3D, UseTrackerY, int, useTracker[1])
PROP(Node, vrNode3D, UseTrackerZ, int, useTracker[2])
PROP(Node, vrNode3D, UseTrackerYaw, int, useTracker[3])
PROP(Node, vrNode3D, UseTrackerPitch, int, useTracker[4])
PROP(Node, vrNode3D, UseTrackerRoll, int, useTracker[5])

// Matrix, position, orientation and their parts in one space.
#define SPACE(Space, frame) \
  FN(void*, Node, vrNode3D_GetMatrix##Space, (void* self_), return new Mat(get(s, frame));) \
  FN(void, Node, vrNode3D_SetMatrix##Space, (void* self_, Mat* m), REQ(m) set(s, frame, *m);) \
  FN(void*, Node, vrNode3D_GetPosition##Space, (void* self_), return new V3(pos(get(s, frame)));) \
  FN(void, Node, vrNode3D_SetPosition##Space, (void* self_, V3* p), REQ(p) Mat m = get(s, frame); setPos(m, *p); set(s, frame, m);) \
  FN(void*, Node, vrNode3D_GetOrientation##Space, (void* self_), return new Quat(rot(get(s, frame)));) \
  FN(void, Node, vrNode3D_SetOrientation##Space, (void* self_, Quat* q), REQ(q) Mat m = get(s, frame); setRot(m, *q); set(s, frame, m);)
#define PART(Part, Space, frame, make, read, i) \
  FN(float, Node, vrNode3D_Get##Part##Space, (void* self_), V3 v = read(get(s, frame)); return (&v.x)[i];) \
  FN(void, Node, vrNode3D_Set##Part##Space, (void* self_, float x), \
     Mat m = get(s, frame); V3 v = read(m); (&v.x)[i] = x; make; set(s, frame, m);)
#define PARTS(Space, frame) \
  PART(X, Space, frame, setPos(m, v), pos, 0) PART(Y, Space, frame, setPos(m, v), pos, 1) \
  PART(Z, Space, frame, setPos(m, v), pos, 2) PART(Yaw, Space, frame, setRot(m, fromEuler(v)), euler, 0) \
  PART(Pitch, Space, frame, setRot(m, fromEuler(v)), euler, 1) PART(Roll, Space, frame, setRot(m, fromEuler(v)), euler, 2)
SPACE(Local, LOCAL)
SPACE(World, WORLD)
SPACE(VirtualWorld, WORLD)
SPACE(VRSystemWorld, VRSYSTEM)
PARTS(Local, LOCAL)
PARTS(World, WORLD)

FN(void, Node, vrNode3D_TranslateLocal, (void* self_, V3* t), REQ(t) translateIn(s, *t, s->world());)
FN(void, Node, vrNode3D_RotateLocal, (void* self_, Quat* q), REQ(q) rotateIn(s, *q, s->world());)
FN(void, Node, vrNode3D_TranslateWorld, (void* self_, V3* t), REQ(t) translateIn(s, *t, Mat());)
FN(void, Node, vrNode3D_RotateWorld, (void* self_, Quat* q), REQ(q) rotateIn(s, *q, Mat());)
FN(void, Node, vrNode3D_TranslateVirtualWorld, (void* self_, V3* t), REQ(t) translateIn(s, *t, Mat());)
FN(void, Node, vrNode3D_RotateVirtualWorld, (void* self_, Quat* q), REQ(q) rotateIn(s, *q, Mat());)
FN(void, Node, vrNode3D_TranslateVRSystemWorld, (void* self_, V3* t), REQ(t) translateIn(s, *t, worldOf(vrSystemNode(s)));)
FN(void, Node, vrNode3D_RotateVRSystemWorld, (void* self_, Quat* q), REQ(q) rotateIn(s, *q, worldOf(vrSystemNode(s)));)
FN(void, Node, vrNode3D_TranslateRelative, (void* self_, V3* t, Node* r), REQ(t) translateIn(s, *t, worldOf(r));)
FN(void, Node, vrNode3D_RotateRelative__SWIG_0, (void* self_, Quat* q, Node* r), REQ(q) rotateIn(s, *q, worldOf(r));)
FN(void, Node, vrNode3D_RotateRelative__SWIG_1, (void* self_, Quat* q), REQ(q) rotateIn(s, *q, worldOf(s->parent));)
FN(void, Node, vrNode3D_RotateRelative__SWIG_2, (void* self_, Quat* q, Mat* m), REQ(q) REQ(m) rotateIn(s, *q, *m);)
FN(void*, Node, vrNode3D_GetMatrixRelative, (void* self_, Node* r), return new Mat(relativeTo(s, r));)
FN(void, Node, vrNode3D_SetMatrixRelative, (void* self_, Mat* m, Node* r), REQ(m) setRelativeTo(s, r, *m);)
FN(void*, Node, vrNode3D_GetPositionRelative, (void* self_, Node* r), return new V3(pos(relativeTo(s, r)));)
FN(void, Node, vrNode3D_SetPositionRelative, (void* self_, V3* p, Node* r), REQ(p)
   Mat m = relativeTo(s, r); setPos(m, *p); setRelativeTo(s, r, m);)
FN(void*, Node, vrNode3D_GetOrientationRelative, (void* self_, Node* r), return new Quat(rot(relativeTo(s, r)));)
FN(void, Node, vrNode3D_SetOrientationRelative, (void* self_, Quat* q, Node* r), REQ(q)
   Mat m = relativeTo(s, r); setRot(m, *q); setRelativeTo(s, r, m);)
FN(void, Node, vrNode3D_SetNeutralPosition, (void* self_), setPos(s->local, V3()); s->dirty = true;)
FN(void, Node, vrNode3D_SetNeutralOrientation, (void* self_), setRot(s->local, Quat()); s->dirty = true;)
FN(void, Node, vrNode3D_SetNeutralTransformation, (void* self_), s->local = Mat(); s->dirty = true;)
// Moves the parent so that this node, with its local transform, stands at the world origin.
FN(int, Node, vrNode3D_CalibrateParent, (void* self_),
   if (!s->parent) return 0;
   s->parent->setWorld(inverse(s->local));
   return 1;)
GET(Node, vrNode3D_IsFiltered, int, s->filtered)
FN(void, Node, vrNode3D_SetFiltered__SWIG_0, (void* self_, int f), s->filtered = f;)
FN(void, Node, vrNode3D_SetFiltered__SWIG_1, (void* self_), s->filtered = true;)
PROP(Node, vrNode3D, Filter, Obj*, filter)

// A low-pass filter: each output moves halfway from the previous output to the input, in position
// and in orientation; the first input passes unchanged.
struct Filter : Obj {
  bool primed = false;
  Mat last;
  Filter(const char* n) : Obj(n) { cls("vrFilter"); }
};

SF(void*, new_vrFilter__SWIG_0, (const char* n), return make<Filter>(n);)
SF(void*, new_vrFilter__SWIG_1, (const char* n, const char* t), REQ(t) Filter* o = make<Filter>(n); if (o) o->cls(t); return o;)
DELETE(vrFilter)
UPCAST(vrFilter)
FN(void*, Filter, vrFilter_Filter, (void* self_, Mat* in), REQ(in)
   if (s->primed) {
     V3 a = pos(s->last), b = pos(*in);
     Quat p = rot(s->last), q = rot(*in);
     if (p.x * q.x + p.y * q.y + p.z * q.z + p.w * q.w < 0) q = {-q.x, -q.y, -q.z, -q.w};
     setRot(s->last, {(p.x + q.x) / 2, (p.y + q.y) / 2, (p.z + q.z) / 2, (p.w + q.w) / 2});
     setPos(s->last, {(a.x + b.x) / 2, (a.y + b.y) / 2, (a.z + b.z) / 2});
   } else s->last = *in;
   s->primed = true;
   return new Mat(s->last);)
