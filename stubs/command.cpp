// Stand-in for the native VR kernel: undoable commands whose steps call back into managed code
// through directors.
#include "kernel.h"

typedef Value* (*DirectorCallback)(Value* v);

// Calls the managed Call when a subclass connected one; otherwise the base Call answers with an
// empty value. The managed result is copied at once.
struct Director : Ref {
  DirectorCallback callback = nullptr;
  Value call(Value* v) {
    Value* r = callback ? callback(v) : nullptr;
    return r ? *r : Value();
  }
};

struct Command : Obj {
  Director *doer, *undoer;
  unsigned flags;
  Value last;  // the value of the last step done, for Undo and Redo
  bool done = false;
  Command(const char* n, Director* d, Director* u, unsigned f) : Obj(n), doer(d), undoer(u), flags(f) {
    cls("vrCommandBase");
    cls("vrCommand");
  }
  Value run() { return doer ? doer->call(&last) : Value(); }
  void forget(Ref* dead) override { Obj::forget(dead); drop(doer, dead); drop(undoer, dead); }
};

Value doCommand(Obj* command, const Value& v) {
  Command* c = (Command*)command;
  c->last = v;
  c->done = true;
  return c->run();
}

SF(void*, new_vrCommandDirectorInterface, (), return new Director;)
DELETE(vrCommandDirectorInterface)
FN(void, Director, vrCommandDirectorInterface_director_connect, (void* self_, DirectorCallback cb), s->callback = cb;)
FN(void*, Director, vrCommandDirectorInterface_Call, (void* self_, Value* v), REQ(v) return new Value(s->call(v));)
FN(void*, Director, vrCommandDirectorInterface_CallSwigExplicitvrCommandDirectorInterface, (void* self_, Value* v), REQ(v) return new Value;)

SF(void*, new_vrCommand__SWIG_0, (const char* n, Director* d, Director* u, unsigned f), return make<Command>(n, d, u, f);)
SF(void*, new_vrCommand__SWIG_1, (const char* n, Director* d, Director* u), return make<Command>(n, d, u, 0u);)
SF(void*, new_vrCommand__SWIG_2, (const char* n, Director* d), return make<Command>(n, d, (Director*)nullptr, 0u);)
DELETE(vrCommand)
UPCAST(vrCommand)
DELETE(vrCommandBase)
UPCAST(vrCommandBase)
PROP(Command, vrCommandBase, Flags, unsigned, flags)
GET(Command, vrCommandBase_IsUndoable, int, s->undoer != nullptr)
FN(void*, Command, vrCommandBase_Do, (void* self_, Value* v), REQ(v) return new Value(doCommand(s, *v));)
FN(void, Command, vrCommandBase_Undo, (void* self_), if (s->done && s->undoer) s->undoer->call(&s->last);)
GET(Command, vrCommandBase_Redo, void*, new Value(s->done ? s->run() : Value()))
