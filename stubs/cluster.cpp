// Stand-in for the native VR kernel: the render cluster. The real cluster spreads a render over
// other machines and starts programs on them; this stand-in opens no socket and starts no process.
// It keeps the cluster's configuration and a record of what it was asked to do, and answers from
// that: nothing is ever started, and no client ever connects.
#include "kernel.h"

struct ClusterNode : Obj {
  ClusterNode(const char* n, const char* kind) : Obj(n) { cls("vrClusterNode"); cls(kind); }
};

struct ClusterServer : ClusterNode {
  unsigned bytes = 0;
  int imageServer = 0;  // stands for the server's image distribution, which has no members
  ClusterServer(const char* n) : ClusterNode(n, "vrClusterServer") {}
};

struct ClusterCommand { std::string commandLine; };

static std::vector<std::string> g_requests;  // what the cluster was asked to do on other machines

static void request(const std::string& what) { g_requests.push_back(what + ": not done, there are no other machines"); }

struct ClusterManager : Obj {
  std::string id;
  bool vsyncOff = false, openGL = false, nvidiaLock = false, softLock = false, mtu = false, multiGPU = false;
  unsigned maxPacket = 0;
  std::map<unsigned, std::vector<Obj*>> synced;  // by VRSynchroTimeEnum value
  std::vector<ClusterNode*> clients;
  ClusterServer* server = nullptr;
  ClusterManager() : Obj("ClusterManager") { cls("vrClusterManager"); }

  ClusterNode* client(const std::string& n) {
    for (ClusterNode* c : clients) if (c->name == n) return c;
    return nullptr;
  }
  void synchronize(Obj* o, unsigned time) {
    if (o) { drop(synced[time], o); synced[time].push_back(o); }
  }
  ClusterNode* mine() { return server && !id.empty() && server->name == id ? server : client(id); }
  bool consistent() {
    std::vector<std::string> names;
    for (ClusterNode* c : clients) names.push_back(c->name);
    if (server) names.push_back(server->name);
    for (size_t i = 0; i < names.size(); ++i)
      for (size_t j = 0; j < i; ++j) if (names[i] == names[j]) return false;
    return clients.empty() || server;
  }
  std::string info() {
    std::string s = "Cluster ID: " + id + "\nServer: " + (server ? server->name : "none") + "\nClients:";
    for (ClusterNode* c : clients) s += " " + c->name;
    s += "\nSynchronized objects:";
    for (auto& t : synced) s += " " + std::to_string(t.second.size()) + " at time " + std::to_string(t.first) + ";";
    s += std::string("\nConsistent: ") + (consistent() ? "yes" : "no") + "\n";
    for (auto& r : g_requests) s += r + "\n";
    return s;
  }
  void forget(Ref* dead) override {
    Obj::forget(dead);
    for (auto& t : synced) drop(t.second, dead);
    drop(clients, dead);
    drop(server, dead);
  }
};

static ClusterManager* g_manager;

SF(void*, vrClusterManager_GetInstance, (), if (!g_manager) g_manager = new ClusterManager; return g_manager;)
UPCAST(vrClusterManager)
// With no other machines, a frame has nothing to send, wait for or swap.
FN(void, ClusterManager, vrClusterManager_Update, (void* self_), )
FN(void, ClusterManager, vrClusterManager_EndFrameUpdate, (void* self_), )
FN(void, ClusterManager, vrClusterManager_PostFrameUpdate, (void* self_), )
FN(void, ClusterManager, vrClusterManager_SwapLock, (void* self_), )
GET(ClusterManager, vrClusterManager_CheckConsistency, int, s->consistent())
GET(ClusterManager, vrClusterManager_GetInfoString, char*, dup(s->info()))
FN(void, ClusterManager, vrClusterManager_AddSynchronizedObject__SWIG_0, (void* self_, Obj* o, unsigned t), s->synchronize(o, t);)
FN(void, ClusterManager, vrClusterManager_AddSynchronizedObject__SWIG_1, (void* self_, Obj* o), s->synchronize(o, 0);)
FN(void, ClusterManager, vrClusterManager_RemoveSynchronizedObject, (void* self_, Obj* o), for (auto& t : s->synced) drop(t.second, o);)
FN(unsigned, ClusterManager, vrClusterManager_GetSynchronizedObjectsNb__SWIG_0, (void* self_, unsigned t), return (unsigned)s->synced[t].size();)
GET(ClusterManager, vrClusterManager_GetSynchronizedObjectsNb__SWIG_1, unsigned, (unsigned)s->synced[0].size())
FN(void*, ClusterManager, vrClusterManager_GetSynchronizedObject__SWIG_0, (void* self_, unsigned i, unsigned t), return at(s->synced[t], i);)
FN(void*, ClusterManager, vrClusterManager_GetSynchronizedObject__SWIG_1, (void* self_, unsigned i), return at(s->synced[0], i);)
GET(ClusterManager, vrClusterManager_IsCluster, int, s->server && !s->clients.empty())
GET(ClusterManager, vrClusterManager_IsClient, int, s->mine() && s->mine() != s->server)
GET(ClusterManager, vrClusterManager_IsServer, int, s->server && s->mine() == s->server)
FN(void, ClusterManager, vrClusterManager_SetClusterID, (void* self_, const char* n), REQ(n) s->id = n;)
GET(ClusterManager, vrClusterManager_GetClusterID, char*, dup(s->id))
PROP(ClusterManager, vrClusterManager, DisableVSyncOnServer, int, vsyncOff)
PROP(ClusterManager, vrClusterManager, ForceOpenGLConversion, int, openGL)
PROP(ClusterManager, vrClusterManager, NVidiaSwapLock, int, nvidiaLock)
PROP(ClusterManager, vrClusterManager, SoftSwapLock, int, softLock)
PROP(ClusterManager, vrClusterManager, ForceMTU, int, mtu)
FN(void, ClusterManager, vrClusterManager_SetMultiGPUEnabled, (void* self_, int v), s->multiGPU = v;)
GET(ClusterManager, vrClusterManager_IsMultiGPUEnabled, int, s->multiGPU)
PROP(ClusterManager, vrClusterManager, ImageDistributionMaxPacketSize, unsigned, maxPacket)
GET(ClusterManager, vrClusterManager_GetMyClusterNode, void*, s->mine())
GET(ClusterManager, vrClusterManager_GetMyClusterClient, void*, s->mine() != s->server ? s->mine() : nullptr)
GET(ClusterManager, vrClusterManager_GetClusterServer, void*, s->server)
GET(ClusterManager, vrClusterManager_GetClusterClientNb, unsigned, (unsigned)s->clients.size())
FN(void*, ClusterManager, vrClusterManager_GetClusterClient__SWIG_0, (void* self_, unsigned i), return at(s->clients, i);)
FN(void*, ClusterManager, vrClusterManager_GetClusterClient__SWIG_1, (void* self_, const char* n), REQ(n) return s->client(n);)
FN(void, ClusterManager, vrClusterManager_AddClusterClient, (void* self_, ClusterNode* c), if (c) { drop(s->clients, c); s->clients.push_back(c); })
// The manager keeps the clients it makes for as long as it lives.
FN(void*, ClusterManager, vrClusterManager_CreateClusterClient__SWIG_0, (void* self_),
   size_t i = s->clients.size();
   while (s->client("Client" + std::to_string(i))) ++i;
   s->clients.push_back(new ClusterNode(("Client" + std::to_string(i)).c_str(), "vrClusterClient"));
   return s->clients.back();)
FN(void*, ClusterManager, vrClusterManager_CreateClusterClient__SWIG_1, (void* self_, const char* n), REQ(n)
   s->clients.push_back(new ClusterNode(n, "vrClusterClient"));
   return s->clients.back();)
FN(void, ClusterManager, vrClusterManager_RemoveClusterClient, (void* self_, ClusterNode* c), drop(s->clients, c);)
FN(void, ClusterManager, vrClusterManager_AddClusterServer, (void* self_, ClusterServer* c), s->server = c;)
FN(void*, ClusterManager, vrClusterManager_CreateClusterServer, (void* self_), return s->server = new ClusterServer("Server");)
FN(void, ClusterManager, vrClusterManager_RemoveClusterServer, (void* self_), s->server = nullptr;)
FN(int, ClusterManager, vrClusterManager_RemoteStartAll__SWIG_0, (void* self_, ClusterCommand* c, int withServer),
   if (c) request("start \"" + c->commandLine + "\" on all clients" + (withServer ? " and the server" : ""));
   return 0;)
FN(int, ClusterManager, vrClusterManager_RemoteStartAll__SWIG_1, (void* self_, ClusterCommand* c),
   if (c) request("start \"" + c->commandLine + "\" on all clients and the server");
   return 0;)
FN(int, ClusterManager, vrClusterManager_RemoteStart, (void* self_, ClusterNode* n, ClusterCommand* c),
   if (n && c) request("start \"" + c->commandLine + "\" on " + n->name);
   return 0;)
FN(void, ClusterManager, vrClusterManager_RemoteKillAll, (void* self_), request("kill on all machines");)
FN(void, ClusterManager, vrClusterManager_RemoteKill, (void* self_, const char* a), REQ(a) request(std::string("kill on ") + a);)

DELETE(vrClusterNode)
UPCAST(vrClusterNode)
DELETE(vrClusterClient)
UPCAST(vrClusterClient)
SF(void*, new_vrClusterCommand, (const char* c), REQ(c) return new ClusterCommand{c};)
SF(void, delete_vrClusterCommand, (void* p), delete (ClusterCommand*)p;)

SF(void*, new_vrClusterServer, (const char* n), return make<ClusterServer>(n);)
DELETE(vrClusterServer)
UPCAST(vrClusterServer)
// Start would open the server's socket and Run would serve its clients; neither happens here.
FN(void, ClusterServer, vrClusterServer_Start, (void* self_), request("start the server " + s->name);)
FN(void, ClusterServer, vrClusterServer_Run, (void* self_), )
FN(void, ClusterServer, vrClusterServer_ReadData, (void* self_), )
FN(void, ClusterServer, vrClusterServer_ReadDataSwapLock, (void* self_), )
FN(void, ClusterServer, vrClusterServer_Synchronize__SWIG_0, (void* self_, unsigned t), )
FN(void, ClusterServer, vrClusterServer_Synchronize__SWIG_1, (void* self_), )
FN(void, ClusterServer, vrClusterServer_Sleep, (void* self_), )
FN(void, ClusterServer, vrClusterServer_WaitForAck, (void* self_), )
FN(void, ClusterServer, vrClusterServer_SendBarrierOk, (void* self_), )
GET(ClusterServer, vrClusterServer_IsStarted, int, false)
GET(ClusterServer, vrClusterServer_GetSessionsNb, unsigned, 0)
FN(void, ClusterServer, vrClusterServer_RemoveSession, (void* self_, void* session), )
FN(void, ClusterServer, vrClusterServer_RemoteStartClients, (void* self_), request("start the clients of " + s->name);)
FN(void, ClusterServer, vrClusterServer_SendTestPacket, (void* self_, unsigned size), s->bytes += size;)
FN(void, ClusterServer, vrClusterServer_SendPacket, (void* self_, const char* data, unsigned size, const char* type), REQ(data) REQ(type) s->bytes += size;)
FN(unsigned, ClusterServer, vrClusterServer_GetBytesCount__SWIG_0, (void* self_, int reset),
   unsigned b = s->bytes;
   if (reset) s->bytes = 0;
   return b;)
GET(ClusterServer, vrClusterServer_GetBytesCount__SWIG_1, unsigned, s->bytes)
// No client is ever connected, so only a cluster without clients has them all.
GET(ClusterServer, vrClusterServer_AreAllClientsConnected, int, !g_manager || g_manager->server != s || g_manager->clients.empty())
GET(ClusterServer, vrClusterServer_GetImageServer, void*, &s->imageServer)
