// Stand-in for the native VR kernel: the scene graph (vrNode3D), trackers and filters.
#include "kernel.h"

struct Node : Obj {
  Node(const char* n) : Obj(n) { cls("vrNode3D"); }
};

SF(void*, new_vrNode3D__SWIG_0, (const char* n), return make<Node>(n);)
SF(void*, new_vrNode3D__SWIG_1, (const char* n, const char* t), REQ(t) Node* o = make<Node>(n); if (o) o->cls(t); return o;)
DELETE(vrNode3D)
UPCAST(vrNode3D)
