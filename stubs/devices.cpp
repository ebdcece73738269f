// Stand-in for the native VR kernel: events, and input devices with their drivers. There is no
// hardware: a device's state comes only from its setters (SetPressedState, SetValue,
// SetButtonState, SetAxisValue), and a driver never connects.
#include "kernel.h"
#include <algorithm>

struct ButtonEvent : Event { unsigned index = 0; int state = 0; };
struct AxisEvent : Event { unsigned index = 0; float value = 0; };
struct PluginEvent : Event { std::string name; Value value; };
enum { PRESSED = 1, RELEASED = 2, STATE_CHANGED = 4, AXIS_MOVED = 1 };

// A device tree node: a device may have several children and several parents.
struct Device : Obj {
  std::vector<Device*> children, parents;
  Obj* driver = nullptr;
  Device(const char* n) : Obj(n) { cls("vrDevice"); }

  // The event goes to this device and everything below it, once each.
  void broadcast(Event* e) override {
    if (!e->originalSource) e->originalSource = this;
    e->source = this;
    std::vector<Device*> todo{this}, seen;
    while (!todo.empty()) {
      Device* d = todo.back();
      todo.pop_back();
      bool again = false;
      for (Device* x : seen) again |= x == d;
      if (again) continue;
      seen.push_back(d);
      d->handle(e);
      todo.insert(todo.end(), d->children.rbegin(), d->children.rend());
    }
  }

  bool below(Device* root) {
    if (this == root) return true;
    for (Device* c : root->children) if (below(c)) return true;
    return false;
  }

  void forget(Ref* dead) override {
    Obj::forget(dead);
    drop(children, dead);
    drop(parents, dead);
    drop(driver, dead);
  }
};

struct Buttons : Device {
  std::vector<std::string> names;
  std::vector<char> pressed, toggledPressed, toggledReleased;
  Buttons(const char* n) : Device(n) { cls("vrButtons"); }
  void resize(unsigned n) { names.resize(n); pressed.resize(n); toggledPressed.resize(n); toggledReleased.resize(n); }
  bool has(unsigned i) { return i < pressed.size(); }
  bool isPressed(unsigned i) { return has(i) && pressed[i]; }

  void setPressed(unsigned i, bool p) {
    if (!has(i) || pressed[i] == p) return;
    pressed[i] = p;
    (p ? toggledPressed : toggledReleased)[i] = true;
    ButtonEvent* e = new ButtonEvent;
    e->index = i;
    e->eventType = e->state = (p ? PRESSED : RELEASED) | STATE_CHANGED;
    queue(e);
  }

  bool toggled(unsigned i, int which) {  // which: 1 pressed, 0 released, -1 either
    return has(i) && ((which != 0 && toggledPressed[i]) || (which != 1 && toggledReleased[i]));
  }

  void clearEvents() override {
    Obj::clearEvents();
    std::fill(toggledPressed.begin(), toggledPressed.end(), 0);
    std::fill(toggledReleased.begin(), toggledReleased.end(), 0);
  }
};

struct Axis : Device {
  std::vector<std::string> names;
  std::vector<float> values;
  std::vector<char> moved;
  Axis(const char* n) : Device(n) { cls("vrAxis"); }
  void resize(unsigned n) { names.resize(n); values.resize(n); moved.resize(n); }
  float value(unsigned i) { return i < values.size() ? values[i] : 0; }
  bool hasMoved(unsigned i) { return i < moved.size() && moved[i]; }

  void setValue(unsigned i, float v) {
    if (i >= values.size() || values[i] == v) return;
    values[i] = v;
    moved[i] = true;
    AxisEvent* e = new AxisEvent;
    e->index = i;
    e->value = v;
    e->eventType = AXIS_MOVED;
    queue(e);
  }

  void clearEvents() override {
    Obj::clearEvents();
    std::fill(moved.begin(), moved.end(), 0);
  }
};

static void addChild(Device* s, Device* c) {
  if (!c || s->below(c)) return;  // no cycles, and each child once
  for (Device* x : s->children) if (x == c) return;
  s->children.push_back(c);
  c->parents.push_back(s);
}

// A joystick keeps its axes and buttons in two sub-devices below it.
struct Joystick : Device {
  Axis* axis;
  Buttons* buttons;
  Joystick(const char* n) : Device(n), axis(new Axis("")), buttons(new Buttons("")) {
    cls("vrJoystick");
    rename(n);
    addChild(this, axis);
    addChild(this, buttons);
  }
  ~Joystick() { delete axis; delete buttons; }
  void rename(const std::string& n) { name = n; axis->name = n + ".Axis"; buttons->name = n + ".Buttons"; }

  void clearEvents() override {
    Obj::clearEvents();
    axis->clearEvents();
    buttons->clearEvents();
  }
};

struct Driver : Obj {
  Driver(const char* n) : Obj(n) { cls("vrDriver"); }
};

static std::string pathName(Device* d) { return d->parents.empty() ? d->name : pathName(d->parents[0]) + "/" + d->name; }

// Events
SF(void*, new_vrEvent, (), return new Event;)
DELETE(vrEvent)
GET(Event, vrEvent_GetTimestamp, unsigned, s->timestamp)
GET(Event, vrEvent_GetEventType, int, s->eventType)
GET(Event, vrEvent_GetSource, void*, s->source)
FIELD(Event, vrEvent, timestamp, unsigned)
FIELD(Event, vrEvent, eventType, int)
FIELD(Event, vrEvent, source, Sender*)
FIELD(Event, vrEvent, originalSource, Sender*)
FN(void, Event, vrEvent_AddRef, (void* self_), ++s->refs;)
FN(void, Event, vrEvent_Release, (void* self_), s->release();)

#define EVENT(cls, T) \
  SF(void*, cls##_Cast, (Ref* e), return dynamic_cast<T*>(e);) \
  DELETE(cls) \
  UPCAST(cls)
EVENT(vrButtonEvent, ButtonEvent)
EVENT(vrAxisEvent, AxisEvent)
EVENT(vrGenericPluginEvent, PluginEvent)
SF(void*, new_vrButtonEvent, (), return new ButtonEvent;)
FIELD(ButtonEvent, vrButtonEvent, index, unsigned)
FIELD(ButtonEvent, vrButtonEvent, state, int)
SF(void*, new_vrAxisEvent, (), return new AxisEvent;)
FIELD(AxisEvent, vrAxisEvent, index, unsigned)
FIELD(AxisEvent, vrAxisEvent, value, float)
SF(void*, new_vrGenericPluginEvent, (const char* n), REQ(n) PluginEvent* e = new PluginEvent; e->name = n; return e;)
GET(PluginEvent, vrGenericPluginEvent_GetName, char*, dup(s->name))
GET(PluginEvent, vrGenericPluginEvent_value_get, void*, &s->value)
FN(void, PluginEvent, vrGenericPluginEvent_value_set, (void* self_, Value* v), s->value = v ? *v : Value();)

// Devices
SF(void*, new_vrDevice__SWIG_0, (const char* n), return make<Device>(n);)
SF(void*, new_vrDevice__SWIG_1, (const char* n, const char* t), REQ(t) Device* d = make<Device>(n); if (d) d->cls(t); return d;)
DELETE(vrDevice)
UPCAST(vrDevice)
GET(Device, vrDevice_GetPathName, char*, dup(pathName(s)))
FN(void, Device, vrDevice_AddChild, (void* self_, Device* c), addChild(s, c);)
FN(int, Device, vrDevice_RemoveChild, (void* self_, Device* c),
   size_t n = s->children.size();
   drop(s->children, c);
   if (n == s->children.size()) return 0;
   drop(c->parents, s);
   return 1;)
GET(Device, vrDevice_GetChildrenNb, unsigned, (unsigned)s->children.size())
GET(Device, vrDevice_GetParentsNb, unsigned, (unsigned)s->parents.size())
FN(void*, Device, vrDevice_GetChild__SWIG_0, (void* self_, unsigned i), return at(s->children, i);)
GET(Device, vrDevice_GetChild__SWIG_1, void*, at(s->children, 0))
FN(void*, Device, vrDevice_GetParent__SWIG_0, (void* self_, unsigned i), return at(s->parents, i);)
GET(Device, vrDevice_GetParent__SWIG_1, void*, at(s->parents, 0))
PROP(Device, vrDevice, Driver, Obj*, driver)
FN(void, Device, vrDevice_BroadcastEvent, (void* self_, Event* e), REQ(e) s->broadcast(e);)
FN(void, Device, vrDevice_ClearEvents, (void* self_), s->clearEvents();)
SF(void*, new_vrTracker, (const char* n), Device* d = make<Device>(n); if (d) d->cls("vrTracker"); return d;)
DELETE(vrTracker)
UPCAST(vrTracker)

// Buttons
SF(void*, new_vrButtons, (const char* n), return make<Buttons>(n);)
DELETE(vrButtons)
UPCAST(vrButtons)
FN(int, Buttons, vrButtons_IsPressed, (void* self_, unsigned i), return s->isPressed(i);)
FN(int, Buttons, vrButtons_IsToggled__SWIG_0, (void* self_, unsigned i, int p), return s->toggled(i, p);)
FN(int, Buttons, vrButtons_IsToggled__SWIG_1, (void* self_, unsigned i), return s->toggled(i, -1);)
FN(void, Buttons, vrButtons_ClearEvents, (void* self_), s->clearEvents();)
GET(Buttons, vrButtons_GetButtonsNb, unsigned, (unsigned)s->pressed.size())
FN(char*, Buttons, vrButtons_GetButtonName, (void* self_, unsigned i), return s->has(i) ? dup(s->names[i]) : nullptr;)
FN(void, Buttons, vrButtons_SetButtonsNb, (void* self_, unsigned n), s->resize(n);)
FN(void, Buttons, vrButtons_SetButtonName, (void* self_, unsigned i, const char* n), REQ(n) if (s->has(i)) s->names[i] = n;)
FN(void, Buttons, vrButtons_SetPressedState, (void* self_, unsigned i, int p), s->setPressed(i, p);)
FN(int, Buttons, vrButtons__IsToggledPressed, (void* self_, unsigned i), return s->toggled(i, 1);)
FN(int, Buttons, vrButtons__IsToggledReleased, (void* self_, unsigned i), return s->toggled(i, 0);)
FN(void, Buttons, vrButtons__SetToggledPressed, (void* self_, unsigned i, int v), if (s->has(i)) s->toggledPressed[i] = v;)
FN(void, Buttons, vrButtons__SetToggledReleased, (void* self_, unsigned i, int v), if (s->has(i)) s->toggledReleased[i] = v;)

// Axes
SF(void*, new_vrAxis, (const char* n), return make<Axis>(n);)
DELETE(vrAxis)
UPCAST(vrAxis)
FN(float, Axis, vrAxis_GetValue, (void* self_, unsigned i), return s->value(i);)
FN(int, Axis, vrAxis_HasMoved, (void* self_, unsigned i), return s->hasMoved(i);)
GET(Axis, vrAxis_GetAxisNb, unsigned, (unsigned)s->values.size())
FN(char*, Axis, vrAxis_GetAxisName, (void* self_, unsigned i), return i < s->names.size() ? dup(s->names[i]) : nullptr;)
FN(void, Axis, vrAxis_SetValue, (void* self_, unsigned i, float v), s->setValue(i, v);)
FN(void, Axis, vrAxis_SetAxisNb, (void* self_, unsigned n), s->resize(n);)
FN(void, Axis, vrAxis_SetAxisName, (void* self_, unsigned i, const char* n), REQ(n) if (i < s->names.size()) s->names[i] = n;)
FN(void, Axis, vrAxis_ClearEvents, (void* self_), s->clearEvents();)

// Joystick
SF(void*, new_vrJoystick, (const char* n), return make<Joystick>(n);)
DELETE(vrJoystick)
UPCAST(vrJoystick)
FN(void, Joystick, vrJoystick_SetName, (void* self_, const char* n), REQ(n) s->rename(n);)
FN(float, Joystick, vrJoystick_GetAxisValue, (void* self_, unsigned i), return s->axis->value(i);)
FN(int, Joystick, vrJoystick_IsButtonPressed, (void* self_, unsigned i), return s->buttons->isPressed(i);)
FN(int, Joystick, vrJoystick_HasAxisMoved, (void* self_, unsigned i), return s->axis->hasMoved(i);)
FN(int, Joystick, vrJoystick_IsButtonToggled__SWIG_0, (void* self_, unsigned i, int p), return s->buttons->toggled(i, p);)
FN(int, Joystick, vrJoystick_IsButtonToggled__SWIG_1, (void* self_, unsigned i), return s->buttons->toggled(i, -1);)
GET(Joystick, vrJoystick_GetAxisNb, unsigned, (unsigned)s->axis->values.size())
GET(Joystick, vrJoystick_GetButtonsNb, unsigned, (unsigned)s->buttons->pressed.size())
FN(void, Joystick, vrJoystick_SetAxisValue, (void* self_, unsigned i, float v), s->axis->setValue(i, v);)
FN(void, Joystick, vrJoystick_SetButtonState, (void* self_, unsigned i, int p), s->buttons->setPressed(i, p);)
FN(void, Joystick, vrJoystick_SetAxisNb, (void* self_, unsigned n), s->axis->resize(n);)
FN(void, Joystick, vrJoystick_SetButtonsNb, (void* self_, unsigned n), s->buttons->resize(n);)
GET(Joystick, vrJoystick_GetAxisDevice, void*, s->axis)
GET(Joystick, vrJoystick_GetButtonsDevice, void*, s->buttons)

// Drivers: with no hardware to reach, nothing connects, updates or disconnects.
SF(void*, new_vrDriver, (const char* n), return make<Driver>(n);)
DELETE(vrDriver)
UPCAST(vrDriver)
FN(int, Driver, vrDriver_Connect, (void* self_), return 0;)
FN(int, Driver, vrDriver_Update, (void* self_), return 0;)
FN(int, Driver, vrDriver_Disconnect, (void* self_), return 0;)
FN(int, Driver, vrDriver_SupportsMultipleConnections, (void* self_), return 0;)
