/*
 * Checks the 3D node hierarchy and its transforms: parent–child links, and positions, orientations
 * and matrices set and read in local, world, relative-to-another-node, VR system and virtual world
 * spaces. Yaw turns about z, so a yaw of 90 takes +x to +y and +y to −x, which the worked
 * positions below follow. Trackers, filters and events attach to nodes, and null arguments throw
 * without changing the node.
 */
using System;
using Xunit;

public class NodeTests {
  /// <summary>
  /// Compares each component to three decimals, enough to absorb float error from rotations.
  /// </summary>
  static void Vec(float x, float y, float z, vrVec3 v) {
    Assert.Equal(x, v.x(), 3);
    Assert.Equal(y, v.y(), 3);
    Assert.Equal(z, v.z(), 3);
  }

  /// <summary>
  /// Builds the orientation for a yaw by letting a throwaway node convert the angle.
  /// </summary>
  static vrQuat Yaw(float degrees) {
    var n = new vrNode3D("Turn");
    n.SetYawLocal(degrees);
    return n.GetOrientationLocal();
  }

  [Fact]
  public void HierarchyLinksBothSidesAsAsked() {
    var root = new vrNode3D("Root");
    var a = new vrNode3D("A");
    // The second constructor argument is the node's type, shown by Dump in place of vrNode3D.
    var b = new vrNode3D("B", "Hand");
    var c = new vrNode3D("C");
    a.SetParent(root);
    root.AddChild(b);
    c.SetParent(a);
    Assert.Equal(2u, root.GetChildrenNb());
    Assert.Equal("Root", a.GetParent().GetName());
    // GetChild looks at direct children only, so C is not found from Root; GetChildByName also
    // searches deeper.
    Assert.Equal("B", root.GetChild(1).GetName());
    Assert.Equal("A", root.GetChild("A").GetName());
    Assert.Null(root.GetChild("C"));
    Assert.Null(root.GetChild(2));
    Assert.Equal("C", root.GetChildByName("C").GetName());
    // IsChildOf holds at any depth, and FindParentByTag walks up the ancestors.
    Assert.True(c.IsChildOf(root));
    Assert.False(root.IsChildOf(c));
    root.SetTag("scene");
    Assert.Equal("Root", c.FindParentByTag("scene").GetName());
    Assert.Null(c.FindParentByTag("none"));
    // Dump writes one line per node indented two spaces per depth; Dump(2) starts two levels in,
    // four spaces for A.
    Assert.Equal("Root (vrNode3D)\n  A (vrNode3D)\n    C (vrNode3D)\n  B (Hand)\n", root.Dump());
    Assert.Equal("    A (vrNode3D)\n      C (vrNode3D)\n", a.Dump(2));

    var oneSided = new vrNode3D("D");
    // With false only one side of the link is made: SetParent sets the child's parent without the
    // parent's list, and AddChild adds to the list without setting the child's parent.
    oneSided.SetParent(root, false);
    Assert.Equal("Root", oneSided.GetParent().GetName());
    Assert.Equal(2u, root.GetChildrenNb());
    root.AddChild(oneSided, false);
    Assert.Equal(3u, root.GetChildrenNb());
    var e = new vrNode3D("E");
    root.AddChild(e, false);
    Assert.Null(e.GetParent());

    // C is below Root, so this parent would form a cycle and is refused.
    root.SetParent(c);
    Assert.Null(root.GetParent());
    // RemoveChild reports whether the child was there.
    Assert.True(root.RemoveChild(b));
    Assert.False(root.RemoveChild(b));
    Assert.Null(b.GetParent());
    // Disposing A detaches C; Root still lists D and E, and RemoveAllChildren clears even D's
    // one-sided parent link.
    a.Dispose();
    Assert.Null(c.GetParent());
    Assert.Equal(2u, root.GetChildrenNb());
    root.RemoveAllChildren();
    Assert.Equal(0u, root.GetChildrenNb());
    Assert.Null(oneSided.GetParent());
  }

  [Fact]
  public void LocalTransformFollowsSetters() {
    var n = new vrNode3D("N");
    // A new node starts clean and any transform setter marks it dirty.
    Assert.False(n.IsDirty());
    n.SetPositionLocal(new vrVec3(1, 2, 3));
    Assert.True(n.IsDirty());
    n.SetDirty(false);
    n.SetYawLocal(90);
    Assert.True(n.IsDirty());
    Assert.Equal(90f, n.GetYawLocal(), 3);
    n.SetPitchLocal(30);
    n.SetRollLocal(-20);
    Assert.Equal(new[] { 90f, 30f, -20f }, new[] { (float)Math.Round(n.GetYawLocal(), 3), (float)Math.Round(n.GetPitchLocal(), 3), (float)Math.Round(n.GetRollLocal(), 3) });
    Vec(1, 2, 3, n.GetPositionLocal());
    n.SetOrientationLocal(Yaw(90));
    // Local translation runs in the node's own axes: after yaw 90, y = 1 moves along −x, taking
    // (1, 2, 3) to (0, 2, 3).
    n.TranslateLocal(new vrVec3(0, 1, 0));
    Vec(0, 2, 3, n.GetPositionLocal());
    n.SetXLocal(4); n.SetYLocal(5); n.SetZLocal(6);
    Assert.Equal(new[] { 4f, 5f, 6f }, new[] { n.GetXLocal(), n.GetYLocal(), n.GetZLocal() });
    // RotateLocal composes with the current yaw, 90 + 45 = 135; the matrix's column 3 holds the
    // position.
    n.RotateLocal(Yaw(45));
    Assert.Equal(135f, n.GetYawLocal(), 3);
    Assert.Equal(4f, n.GetMatrixLocal().GetValue(0, 3));

    var m = new vrMatrix();
    m.SetValue(1, 3, 7);
    // A matrix with only (1, 3) = 7 set gives position (0, 7, 0) and no rotation.
    n.SetMatrixLocal(m);
    Vec(0, 7, 0, n.GetPositionLocal());
    n.SetYawLocal(30);
    // Each neutral setter resets only its part; SetNeutralTransformation resets both.
    n.SetNeutralPosition();
    Vec(0, 0, 0, n.GetPositionLocal());
    Assert.Equal(30f, n.GetYawLocal(), 3);
    n.SetPositionLocal(new vrVec3(1, 1, 1));
    n.SetNeutralOrientation();
    Assert.Equal(0f, n.GetYawLocal(), 3);
    Vec(1, 1, 1, n.GetPositionLocal());
    n.SetNeutralTransformation();
    Vec(0, 0, 0, n.GetPositionLocal());
    n.SetDirty(false);
    n.SetDirty();
    Assert.True(n.IsDirty());
  }

  [Fact]
  public void WorldTransformComesFromTheParentChain() {
    var parent = new vrNode3D("P");
    var child = new vrNode3D("C");
    child.SetParent(parent);
    // The parent at (1, 0, 0) with yaw 90 turns the child's local (0, 1, 0) into (−1, 0, 0), so
    // the child sits at the world origin with yaw 90 + 10 = 100.
    parent.SetPositionLocal(new vrVec3(1, 0, 0));
    parent.SetYawLocal(90);
    child.SetPositionLocal(new vrVec3(0, 1, 0));
    child.SetYawLocal(10);
    Vec(0, 0, 0, child.GetPositionWorld());
    Assert.Equal(100f, child.GetYawWorld(), 3);
    // Entry (0, 1) of the world rotation is −sin 100° ≈ −0.985.
    Assert.Equal(-0.985f, child.GetMatrixWorld().GetValue(0, 1), 3);

    // World setters solve for the local value: (5, 5, 5) minus the parent's (1, 0, 0) is (4, 5,
    // 5), turned back by 90 to (5, −4, 5); world yaw 0 needs local −90.
    child.SetPositionWorld(new vrVec3(5, 5, 5));
    Vec(5, 5, 5, child.GetPositionWorld());
    Vec(5, -4, 5, child.GetPositionLocal());
    child.SetYawWorld(0);
    Assert.Equal(-90f, child.GetYawLocal(), 3);
    child.SetXWorld(2); child.SetYWorld(3); child.SetZWorld(4);
    Assert.Equal(new[] { 2f, 3f, 4f }, new[] { (float)Math.Round(child.GetXWorld(), 3), (float)Math.Round(child.GetYWorld(), 3), (float)Math.Round(child.GetZWorld(), 3) });
    child.SetPitchWorld(20); child.SetRollWorld(5);
    Assert.Equal(20f, child.GetPitchWorld(), 3);
    Assert.Equal(5f, child.GetRollWorld(), 3);

    child.SetOrientationWorld(new vrQuat());
    // With world orientation reset, world translation adds directly: (2, 3, 4) + (0, 1, 0).
    child.TranslateWorld(new vrVec3(0, 1, 0));
    Vec(2, 4, 4, child.GetPositionWorld());
    child.RotateWorld(Yaw(30));
    Assert.Equal(30f, child.GetYawWorld(), 3);
    child.SetMatrixWorld(new vrMatrix());
    Vec(0, 0, 0, child.GetPositionWorld());
    Assert.Equal(0f, child.GetOrientationWorld().z(), 3);
  }

  [Fact]
  public void RelativeTransformsUseTheOtherNodesFrame() {
    var reference = new vrNode3D("Ref");
    reference.SetPositionWorld(new vrVec3(0, 0, 10));
    reference.SetYawWorld(90);
    var n = new vrNode3D("N");
    n.SetPositionWorld(new vrVec3(-1, 0, 10));
    // Relative values use the reference node's frame: the offset (−1, 0, 0) from Ref, with Ref's
    // yaw 90 undone, is (0, 1, 0); a null reference means world space.
    Vec(0, 1, 0, n.GetPositionRelative(reference));
    Vec(-1, 0, 10, n.GetPositionRelative(null));
    // Relative to Ref the node is turned by −90, quaternion z = sin(−45°) ≈ −0.7071.
    Assert.Equal(-0.7071f, n.GetOrientationRelative(reference).z(), 3);
    Assert.Equal(10f, n.GetMatrixRelative(null).GetValue(2, 3), 3);

    // Relative setters go the other way: (0, 2, 0) turned by Ref's 90 is (−2, 0, 0), plus Ref's
    // (0, 0, 10); an identity orientation or matrix relative to Ref takes on Ref's yaw 90 or
    // position.
    n.SetPositionRelative(new vrVec3(0, 2, 0), reference);
    Vec(-2, 0, 10, n.GetPositionWorld());
    n.SetOrientationRelative(new vrQuat(), reference);
    Assert.Equal(90f, n.GetYawWorld(), 3);
    n.SetMatrixRelative(new vrMatrix(), reference);
    Vec(0, 0, 10, n.GetPositionWorld());
    // Translating by x = 1 in Ref's frame moves along world +y.
    n.TranslateRelative(new vrVec3(1, 0, 0), reference);
    Vec(0, 1, 10, n.GetPositionWorld());

    n.RotateRelative(Yaw(10), reference);
    Assert.Equal(100f, n.GetYawWorld(), 3);
    var parent = new vrNode3D("P");
    parent.SetPitchWorld(90);
    n.SetParent(parent);
    n.SetOrientationLocal(new vrQuat());
    // With no reference given, the result lands as a local yaw of 90 under a parent pitched 90; an
    // identity matrix as the frame acts as world axes, giving world yaw 45.
    n.RotateRelative(Yaw(90));
    Assert.Equal(90f, n.GetYawLocal(), 3);
    var frame = new vrMatrix();
    n.SetOrientationWorld(new vrQuat());
    n.RotateRelative(Yaw(45), frame);
    Assert.Equal(45f, n.GetYawWorld(), 3);
  }

  [Fact]
  public void VRSystemSpaceIsRelativeToTheVRSystemNode() {
    // The ancestor of type VRSystem is the reference for VR system space; the node's own type does
    // not count.
    var system = new vrNode3D("System", "VRSystem");
    var head = new vrNode3D("Head");
    head.SetParent(system);
    Assert.Null(system.GetParentVRSystemNode());
    Assert.Equal("System", head.GetParentVRSystemNode().GetName());
    system.SetPositionWorld(new vrVec3(10, 0, 0));
    system.SetYawWorld(90);
    // VR system (0, 1, 0) turned by the system's yaw 90 is (−1, 0, 0), plus (10, 0, 0) gives world
    // (9, 0, 0); virtual world matches world in this scene.
    head.SetPositionVRSystemWorld(new vrVec3(0, 1, 0));
    Vec(0, 1, 0, head.GetPositionVRSystemWorld());
    Vec(9, 0, 0, head.GetPositionWorld());
    Vec(9, 0, 0, head.GetPositionVirtualWorld());
    // A yaw of 10 in system space gives quaternion z = sin 5° ≈ 0.0872 and world yaw 90 + 10 =
    // 100.
    head.SetOrientationVRSystemWorld(Yaw(10));
    Assert.Equal(0.0872f, head.GetOrientationVRSystemWorld().z(), 3);
    Assert.Equal(100f, head.GetYawWorld(), 3);
    head.TranslateVRSystemWorld(new vrVec3(1, 0, 0));
    Vec(1, 1, 0, head.GetPositionVRSystemWorld());
    head.RotateVRSystemWorld(Yaw(10));
    Assert.Equal(110f, head.GetYawWorld(), 3);
    // An identity VR system matrix puts the head on the system node at (10, 0, 0).
    head.SetMatrixVRSystemWorld(new vrMatrix());
    Vec(10, 0, 0, head.GetPositionWorld());
    Assert.Equal(10f, head.GetMatrixVirtualWorld().GetValue(0, 3), 3);

    // The virtual world setters land on the same world values here.
    head.SetPositionVirtualWorld(new vrVec3(1, 2, 3));
    Vec(1, 2, 3, head.GetPositionWorld());
    head.SetOrientationVirtualWorld(new vrQuat());
    Assert.Equal(0f, head.GetYawWorld(), 3);
    head.TranslateVirtualWorld(new vrVec3(1, 0, 0));
    Vec(2, 2, 3, head.GetPositionWorld());
    head.RotateVirtualWorld(Yaw(20));
    Assert.Equal(20f, head.GetYawWorld(), 3);
    head.SetMatrixVirtualWorld(new vrMatrix());
    Vec(0, 0, 0, head.GetPositionWorld());
    Assert.Equal(0f, head.GetOrientationVirtualWorld().z(), 3);
  }

  [Fact]
  public void TrackersFiltersAndEventsAttachToNodes() {
    var hand = new vrNode3D("Hand");
    var tracker = new vrTracker("Wand");
    Assert.Null(hand.GetTracker());
    hand.SetTracker(tracker);
    Assert.Equal("Wand", hand.GetTracker().GetName());
    // All six tracker axes are used by default, each switchable on its own; disposing the tracker
    // clears the node's reference.
    Assert.True(hand.GetUseTrackerX() && hand.GetUseTrackerRoll());
    hand.SetUseTrackerX(false); hand.SetUseTrackerY(false); hand.SetUseTrackerZ(false);
    hand.SetUseTrackerYaw(false); hand.SetUseTrackerPitch(false); hand.SetUseTrackerRoll(false);
    Assert.False(hand.GetUseTrackerX() || hand.GetUseTrackerY() || hand.GetUseTrackerZ()
                 || hand.GetUseTrackerYaw() || hand.GetUseTrackerPitch() || hand.GetUseTrackerRoll());
    tracker.Dispose();
    Assert.Null(hand.GetTracker());

    var origin = new vrNode3D("Origin");
    // CalibrateParent fails without a parent; with one, it succeeds and leaves the node at the
    // world origin with yaw 0.
    Assert.False(hand.CalibrateParent());
    hand.SetParent(origin);
    hand.SetPositionLocal(new vrVec3(1, 2, 3));
    hand.SetYawLocal(30);
    Assert.True(hand.CalibrateParent());
    Vec(0, 0, 0, hand.GetPositionWorld());
    Assert.Equal(0f, hand.GetYawWorld(), 3);

    var filter = new vrFilter("Smooth");
    Assert.True(new vrFilter("Kalman", "KalmanFilter").IsA("vrFilter"));
    var m = new vrMatrix();
    m.SetValue(0, 3, 4);
    // Outputs 4, 2, 1 for inputs 4, 0, 0 fit the mean of each new input and the previous output:
    // (0 + 4) / 2 = 2, (0 + 2) / 2 = 1.
    Assert.Equal(4f, filter.Filter(m).GetValue(0, 3));
    Assert.Equal(2f, filter.Filter(new vrMatrix()).GetValue(0, 3));
    Assert.Equal(1f, filter.Filter(new vrMatrix()).GetValue(0, 3));
    // Setting a filter does not turn filtering on; SetFiltered with no argument does.
    hand.SetFilter(filter);
    Assert.Equal("Smooth", hand.GetFilter().GetName());
    Assert.False(hand.IsFiltered());
    hand.SetFiltered();
    Assert.True(hand.IsFiltered());
    hand.SetFiltered(false);
    Assert.False(hand.IsFiltered());

    var e = new vrEvent();
    Assert.True(hand.HandleEvent(e));
    Assert.Equal(1u, hand.GetEventsNb());
  }

  [Fact]
  public void NullTransformsThrowAndLeaveTheNodeAlone() {
    var n = new vrNode3D("N");
    n.SetPositionLocal(new vrVec3(1, 2, 3));
    // Each null argument throws before the node changes, so its position stays (1, 2, 3) and its
    // yaw 0.
    Assert.Throws<ArgumentNullException>(() => n.SetPositionWorld(null));
    Assert.Throws<ArgumentNullException>(() => n.SetOrientationLocal(null));
    Assert.Throws<ArgumentNullException>(() => n.SetMatrixRelative(null, null));
    Assert.Throws<ArgumentNullException>(() => n.TranslateLocal(null));
    Assert.Throws<ArgumentNullException>(() => n.RotateRelative(new vrQuat(), (vrMatrix)null));
    Assert.Throws<ArgumentNullException>(() => new vrFilter("F").Filter(null));
    Assert.Throws<ArgumentNullException>(() => n.GetChild((string)null));
    Vec(1, 2, 3, n.GetPositionWorld());
    Assert.Equal(0f, n.GetYawWorld(), 3);
  }
}
