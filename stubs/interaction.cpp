// Stand-in for the native VR kernel: interactions. Their Update works on the nodes they were given,
// by the nodes' world transforms.
// The wand-joystick navigation would move its nodes from a wand's joystick, and the API hands it
// no wand, so its Update moves nothing. The screen proximity warning measures watched nodes against
// the screens of a display configuration, which the stand-in does not have: no screen exists, so
// its contact lists stay empty.
#include "kernel.h"
#include <algorithm>

struct Interaction : Obj {
  std::vector<std::string> tags;
  Interaction(const char* n, const char* kind) : Obj(n) { cls("vrInteraction"); if (*kind) cls(kind); }
  virtual void update() {}
};

struct VirtualHand : Interaction {
  Node *hand = nullptr, *realHand = nullptr, *virtualHand = nullptr;
  VirtualHand(const char* n, const char* kind) : Interaction(n, "vrInteractionVirtualHand") { if (*kind) cls(kind); }

  // Where the virtual hand goes, from the real hand's world transform: the same place here.
  virtual bool place(Mat& w) { return true; }

  void update() override {
    if (!realHand || !virtualHand) return;
    Mat w = realHand->world();
    if (place(w)) virtualHand->setWorld(w);
  }

  void forget(Ref* dead) override {
    Obj::forget(dead);
    drop(hand, dead); drop(realHand, dead); drop(virtualHand, dead);
  }
};

// A gogo hand reaches further out along the line from the head through the real hand, once past
// the start distance.
struct GogoHand : VirtualHand {
  Node* head = nullptr;
  float gogoStart = 0.3f, realMax = 0.6f, virtualMax = 5;
  GogoHand(const char* n, const char* kind) : VirtualHand(n, kind) {}

  bool place(Mat& w) override {
    if (!head) return false;
    V3 h = pos(head->world()), r = pos(w), d{r.x - h.x, r.y - h.y, r.z - h.z};
    float real = std::sqrt(d.x * d.x + d.y * d.y + d.z * d.z), reach = real;
    if (real > gogoStart && realMax > gogoStart) {
      float x = std::min(real, realMax) - gogoStart;
      reach = std::min(real, realMax) + (virtualMax - realMax) * x * x / ((realMax - gogoStart) * (realMax - gogoStart));
    }
    if (real > 0) setPos(w, {h.x + d.x * reach / real, h.y + d.y * reach / real, h.z + d.z * reach / real});
    return true;
  }

  void forget(Ref* dead) override { VirtualHand::forget(dead); drop(head, dead); }
};

struct WandNavigation : Interaction {
  Node *direction = nullptr, *turnAround = nullptr;
  float translationSpeed = 1, rotationSpeed = 45;
  WandNavigation(const char* n) : Interaction(n, "vrInteractionNavigation") { cls("vrInteractionNavigationWandJoystick"); }
  void forget(Ref* dead) override { Obj::forget(dead); drop(direction, dead); drop(turnAround, dead); }
};

struct ProximityWarning : Interaction {
  float nearDistance = 0.1f;
  std::vector<Node*> watched;
  std::vector<std::pair<Node*, Obj*>> contacts[3];  // current, added and removed (node, screen)
  ProximityWarning(const char* n) : Interaction(n, "vrInteractionScreenProximityWarning") {}
  void forget(Ref* dead) override {
    Obj::forget(dead);
    drop(watched, dead);
    for (auto& list : contacts)
      for (size_t i = list.size(); i-- > 0;)
        if ((Ref*)list[i].first == dead || (Ref*)list[i].second == dead) list.erase(list.begin() + i);
  }
  Node* node(int list, unsigned i) { return i < contacts[list].size() ? contacts[list][i].first : nullptr; }
  Obj* screen(int list, unsigned i) { return i < contacts[list].size() ? contacts[list][i].second : nullptr; }
};

SF(void*, new_vrInteraction, (const char* n), return make<Interaction>(n, "");)
DELETE(vrInteraction)
UPCAST(vrInteraction)
FN(void, Interaction, vrInteraction_AddTag, (void* self_, const char* t), REQ(t) s->tags.push_back(t);)
GET(Interaction, vrInteraction_GetTagsNb, unsigned, (unsigned)s->tags.size())
FN(char*, Interaction, vrInteraction_GetTag, (void* self_, unsigned i), return i < s->tags.size() ? dup(s->tags[i]) : nullptr;)
FN(int, Interaction, vrInteraction_HasTag, (void* self_, const char* t), REQ(t)
   for (auto& tag : s->tags) if (tag == t) return 1;
   return 0;)
FN(int, Interaction, vrInteraction_TagsContain, (void* self_, const char* t), REQ(t)
   for (auto& tag : s->tags) if (tag.find(t) != std::string::npos) return 1;
   return 0;)
// Nothing in the API deactivates an interaction, so each one is active.
GET(Interaction, vrInteraction_IsActive, int, true)
FN(void, Interaction, vrInteraction_Update, (void* self_), s->update();)

SF(void*, new_vrInteractionVirtualHand, (const char* n), return make<VirtualHand>(n, "");)
DELETE(vrInteractionVirtualHand)
UPCAST(vrInteractionVirtualHand)
PROP(VirtualHand, vrInteractionVirtualHand, HandNode, Node*, hand)
// The raw transform is the real hand's world transform, or the hand node's without a real hand.
FN(void*, VirtualHand, vrInteractionVirtualHand_GetHandRawTransform, (void* self_),
   Node* n = s->realHand ? s->realHand : s->hand;
   return new Mat(n ? n->world() : Mat());)

#define HANDS(cls, T) \
  SF(void*, new_##cls, (const char* n), return make<T>(n, #cls);) \
  DELETE(cls) \
  UPCAST(cls) \
  PROP(VirtualHand, cls, RealHandNode, Node*, realHand) \
  PROP(VirtualHand, cls, VirtualHandNode, Node*, virtualHand)
HANDS(vrInteractionVirtualHandDirect, VirtualHand)
HANDS(vrInteractionVirtualHandGogo, GogoHand)
PROP(GogoHand, vrInteractionVirtualHandGogo, HeadNode, Node*, head)
PROP(GogoHand, vrInteractionVirtualHandGogo, GogoStartDistance, float, gogoStart)
PROP(GogoHand, vrInteractionVirtualHandGogo, RealDistanceMax, float, realMax)
PROP(GogoHand, vrInteractionVirtualHandGogo, VirtualDistanceMax, float, virtualMax)

DELETE(vrInteractionNavigation)
UPCAST(vrInteractionNavigation)
SF(void*, new_vrInteractionNavigationWandJoystick, (const char* n), return make<WandNavigation>(n);)
DELETE(vrInteractionNavigationWandJoystick)
UPCAST(vrInteractionNavigationWandJoystick)
PROP(WandNavigation, vrInteractionNavigationWandJoystick, DirectionReferenceNode, Node*, direction)
PROP(WandNavigation, vrInteractionNavigationWandJoystick, TurnAroundNode, Node*, turnAround)
PROP(WandNavigation, vrInteractionNavigationWandJoystick, TranslationSpeed, float, translationSpeed)
PROP(WandNavigation, vrInteractionNavigationWandJoystick, RotationSpeed, float, rotationSpeed)

DELETE(vrScreen)
UPCAST(vrScreen)
SF(void*, new_vrInteractionScreenProximityWarning, (const char* n), return make<ProximityWarning>(n);)
DELETE(vrInteractionScreenProximityWarning)
UPCAST(vrInteractionScreenProximityWarning)
#define PW(name) vrInteractionScreenProximityWarning_##name
PROP(ProximityWarning, vrInteractionScreenProximityWarning, NearDistance, float, nearDistance)
FN(void, ProximityWarning, PW(StartWatchingNode), (void* self_, Node* n), if (n && std::find(s->watched.begin(), s->watched.end(), n) == s->watched.end()) s->watched.push_back(n);)
FN(void, ProximityWarning, PW(StopWatchingNode), (void* self_, Node* n), drop(s->watched, n);)
FN(int, ProximityWarning, PW(IsNodeWatched), (void* self_, Node* n),
   for (Node* w : s->watched) if (n && w == n) return 1;
   return 0;)
GET(ProximityWarning, PW(GetNodesToWatchNb), unsigned, (unsigned)s->watched.size())
FN(void*, ProximityWarning, PW(GetNodeToWatch), (void* self_, unsigned i), return at(s->watched, i);)
GET(ProximityWarning, PW(GetContactsNb), unsigned, (unsigned)s->contacts[0].size())
FN(void*, ProximityWarning, PW(GetContactNode), (void* self_, unsigned i), return s->node(0, i);)
FN(void*, ProximityWarning, PW(GetContactScreen), (void* self_, unsigned i), return s->screen(0, i);)
GET(ProximityWarning, PW(GetAddedContactsNb), unsigned, (unsigned)s->contacts[1].size())
FN(void*, ProximityWarning, PW(GetAddedContactNode), (void* self_, unsigned i), return s->node(1, i);)
FN(void*, ProximityWarning, PW(GetAddedContactScreen), (void* self_, unsigned i), return s->screen(1, i);)
GET(ProximityWarning, PW(GetRemovedContactsNb), unsigned, (unsigned)s->contacts[2].size())
FN(void*, ProximityWarning, PW(GetRemovedContactNode), (void* self_, unsigned i), return s->node(2, i);)
FN(void*, ProximityWarning, PW(GetRemovedContactScreen), (void* self_, unsigned i), return s->screen(2, i);)
FN(void, ProximityWarning, PW(ClearContactsEvents), (void* self_), s->contacts[1].clear(); s->contacts[2].clear();)
