/*
 * xUnit tests that drive the shared cluster manager through its settings, nodes, synchronized
 * objects and remote requests. Each test starts with Fresh, because the manager is one instance:
 * clients, a server or a cluster ID left by one test would change the counts and names the next
 * one checks.
 */
using System;
using Xunit;

public class ClusterTests {
  /// <summary>
  /// Removes clients, always at index 0, until none remain, so the loop ends only because each
  /// removal lowers the count. It then drops the server and empties the cluster ID.
  /// </summary>
  static vrClusterManager Fresh() {
    vrClusterManager manager = vrClusterManager.GetInstance();
    while (manager.GetClusterClientNb() > 0) manager.RemoveClusterClient(manager.GetClusterClient(0));
    manager.RemoveClusterServer();
    manager.SetClusterID("");
    return manager;
  }

  [Fact]
  public void ManagerIsOneObjectWithItsSettings() {
    vrClusterManager manager = Fresh();
    // Wrappers from two GetInstance calls hold the same native pointer, which shows there is a
    // single manager.
    Assert.Equal(vrClusterManager.getCPtr(manager).Handle, vrClusterManager.getCPtr(vrClusterManager.GetInstance()).Handle);
    manager.Update(); manager.EndFrameUpdate(); manager.PostFrameUpdate(); manager.SwapLock();
    manager.SetClusterID("Node1");
    Assert.Equal("Node1", manager.GetClusterID());
    manager.SetDisableVSyncOnServer(true); manager.SetForceOpenGLConversion(true); manager.SetNVidiaSwapLock(true);
    manager.SetSoftSwapLock(true); manager.SetForceMTU(true); manager.SetMultiGPUEnabled(true);
    manager.SetImageDistributionMaxPacketSize(1400);
    Assert.True(manager.GetDisableVSyncOnServer() && manager.GetForceOpenGLConversion() && manager.GetNVidiaSwapLock()
                && manager.GetSoftSwapLock() && manager.GetForceMTU() && manager.IsMultiGPUEnabled());
    Assert.Equal(1400u, manager.GetImageDistributionMaxPacketSize());
    manager.SetMultiGPUEnabled(false);
    Assert.False(manager.IsMultiGPUEnabled());
    // Consistency trace: an empty setup is consistent, a lone client Left is not, adding the
    // server makes it consistent, and a client named Server, the default server name, breaks it
    // again.
    Assert.True(manager.CheckConsistency());
    manager.CreateClusterClient("Left");
    Assert.False(manager.CheckConsistency());
    manager.CreateClusterServer();
    Assert.True(manager.CheckConsistency());
    manager.CreateClusterClient("Server");
    Assert.False(manager.CheckConsistency());
    string info = manager.GetInfoString();
    Assert.Contains("Cluster ID: Node1", info);
    Assert.Contains("Clients: Left Server", info);
    Assert.Contains("Consistent: no", info);
    // Disposing this wrapper leaves the singleton in place: the next GetInstance still reports
    // Node1.
    manager.Dispose();
    Assert.Equal("Node1", vrClusterManager.GetInstance().GetClusterID());
    Assert.Throws<ArgumentNullException>(() => vrClusterManager.GetInstance().SetClusterID(null));
  }

  [Fact]
  public void SynchronizedObjectsAreKeptByTime() {
    vrClusterManager manager = Fresh();
    var a = new vrObject("A");
    var b = new vrObject("B");
    uint endFrame = (uint)VRSynchroTimeEnum.VRSynchroTime_EndFrame, preFrame = (uint)VRSynchroTimeEnum.VRSynchroTime_PreFrame;
    uint before = manager.GetSynchronizedObjectsNb();
    // Adding a twice counts only once. With no time given, a goes to the pre-frame list: the
    // pre-frame count and the count taken with no argument both come to before plus one.
    manager.AddSynchronizedObject(a);
    manager.AddSynchronizedObject(a);
    manager.AddSynchronizedObject(b, endFrame);
    Assert.Equal(before + 1, manager.GetSynchronizedObjectsNb(preFrame));
    Assert.Equal(before + 1, manager.GetSynchronizedObjectsNb());
    Assert.Equal("A", manager.GetSynchronizedObject(before).GetName());
    // B is the last end-frame entry, read at that list's count minus one.
    Assert.Equal("B", manager.GetSynchronizedObject(manager.GetSynchronizedObjectsNb(endFrame) - 1, endFrame).GetName());
    manager.RemoveSynchronizedObject(a);
    Assert.Equal(before, manager.GetSynchronizedObjectsNb());
    uint ends = manager.GetSynchronizedObjectsNb(endFrame);
    // Disposing b's wrapper takes b off the end-frame list, lowering that count by one.
    b.Dispose();
    Assert.Equal(ends - 1, manager.GetSynchronizedObjectsNb(endFrame));
    // An index past the end gives null rather than throwing.
    Assert.Null(manager.GetSynchronizedObject(1000));
  }

  [Fact]
  public void NodesMakeUpTheConfiguration() {
    vrClusterManager manager = Fresh();
    Assert.False(manager.IsCluster() || manager.IsServer() || manager.IsClient());
    vrClusterClient left = manager.CreateClusterClient("Left");
    vrClusterClient unnamed = manager.CreateClusterClient();
    // A client created without a name is called Client1 here, with Left already present.
    Assert.Equal("Client1", unnamed.GetName());
    Assert.Equal(2u, manager.GetClusterClientNb());
    Assert.Equal("Left", manager.GetClusterClient(0).GetName());
    Assert.Equal("Client1", manager.GetClusterClient("Client1").GetName());
    Assert.Null(manager.GetClusterClient("Right"));
    Assert.Null(manager.GetClusterClient(2));
    // Clients alone are no cluster; IsCluster turns true once a server exists, and that server is
    // named Server by default.
    Assert.False(manager.IsCluster());
    vrClusterServer server = manager.CreateClusterServer();
    Assert.Equal("Server", manager.GetClusterServer().GetName());
    Assert.True(manager.IsCluster());

    // The cluster ID picks which node this machine is: a client's name makes it that client. The
    // server's name makes it the server, where GetMyClusterClient is null but GetMyClusterNode
    // still finds the server.
    manager.SetClusterID("Left");
    Assert.True(manager.IsClient() && !manager.IsServer());
    Assert.Equal("Left", manager.GetMyClusterClient().GetName());
    Assert.Equal("Left", manager.GetMyClusterNode().GetName());
    manager.SetClusterID("Server");
    Assert.True(manager.IsServer() && !manager.IsClient());
    Assert.Null(manager.GetMyClusterClient());
    Assert.Equal("Server", manager.GetMyClusterNode().GetName());

    manager.RemoveClusterClient(left);
    Assert.Equal(1u, manager.GetClusterClientNb());
    vrClusterClient another = manager.CreateClusterClient();
    Assert.True(manager.CheckConsistency());
    // The new client's name is not asserted; a lookup by that name must find the same id.
    Assert.Equal(another.GetId(), manager.GetClusterClient(another.GetName()).GetId());
    manager.RemoveClusterClient(another);
    // Re-adding Left appends it after Client1, at index 1.
    manager.AddClusterClient(left);
    Assert.Equal("Left", manager.GetClusterClient(1).GetName());
    var own = new vrClusterServer("Master");
    manager.AddClusterServer(own);
    Assert.Equal("Master", manager.GetClusterServer().GetName());
    // Disposing the owned server that replaced the default leaves the manager with none.
    own.Dispose();
    Assert.Null(manager.GetClusterServer());
    manager.AddClusterServer(server);
    // Without a server the setup is no longer a cluster, though Client1 and Left remain.
    manager.RemoveClusterServer();
    Assert.Null(manager.GetClusterServer());
    Assert.False(manager.IsCluster());
    Assert.Throws<ArgumentNullException>(() => manager.GetClusterClient(null));
    Assert.Throws<ArgumentNullException>(() => manager.CreateClusterClient(null));
  }

  [Fact]
  public void RemoteStartsAndKillsAreRecordedNotDone() {
    vrClusterManager manager = Fresh();
    vrClusterClient left = manager.CreateClusterClient("Left");
    var command = new vrClusterCommand("viewer --fullscreen");
    // Every remote start returns false, including the one for a null client.
    Assert.False(manager.RemoteStartAll(command, false));
    Assert.False(manager.RemoteStartAll(command));
    Assert.False(manager.RemoteStart(left, command));
    Assert.False(manager.RemoteStart(null, command));
    // Nothing is run: each request is written to the info string ending in not done, and the
    // substring checks below look for those entries.
    manager.RemoteKillAll();
    manager.RemoteKill("127.0.0.1");
    string info = manager.GetInfoString();
    Assert.Contains("start \"viewer --fullscreen\" on all clients: not done", info);
    Assert.Contains("on all clients and the server: not done", info);
    Assert.Contains("start \"viewer --fullscreen\" on Left: not done", info);
    Assert.Contains("kill on 127.0.0.1: not done", info);
    Assert.Throws<ArgumentNullException>(() => manager.RemoteKill(null));
    Assert.Throws<ArgumentNullException>(() => new vrClusterCommand(null));
  }

  [Fact]
  public void ServerCountsWhatItSendsAndConnectsNoClient() {
    vrClusterManager manager = Fresh();
    var server = new vrClusterServer("Master");
    manager.AddClusterServer(server);
    // A server with no clients counts all clients as connected; once Left exists, it does not.
    Assert.True(server.AreAllClientsConnected());
    manager.CreateClusterClient("Left");
    server.Start();
    server.Run(); server.ReadData(); server.ReadDataSwapLock(); server.Synchronize(1); server.Synchronize();
    server.Sleep(); server.WaitForAck(); server.SendBarrierOk(); server.RemoteStartClients();
    // Start and the loop calls run without error, yet the server never reports started and opens
    // no session.
    Assert.False(server.IsStarted());
    Assert.Equal(0u, server.GetSessionsNb());
    server.RemoveSession(null);
    Assert.False(server.AreAllClientsConnected());
    Assert.Contains("start the server Master: not done", manager.GetInfoString());
    Assert.Contains("start the clients of Master: not done", manager.GetInfoString());

    // Byte count trace: 100 from the test packet plus 3 from abc gives 103. The count with true
    // matches that total, and the count with false is 0.
    server.SendTestPacket(100);
    server.SendPacket("abc", 3, "data");
    Assert.Equal(103u, server.GetBytesCount());
    Assert.Equal(103u, server.GetBytesCount(true));
    Assert.Equal(0u, server.GetBytesCount(false));
    Assert.NotNull(server.GetImageServer());
    Assert.Throws<ArgumentNullException>(() => server.SendPacket(null, 0, "data"));
    Assert.Throws<ArgumentNullException>(() => new vrClusterServer(null));
    server.Dispose();
  }
}
