/*
 * Drives interaction objects through xUnit facts: tag bookkeeping, virtual hands that place a
 * virtual node from a real hand node on Update, wand navigation and a screen proximity warning.
 * Each fact builds its nodes, hands them to the interaction by setter, calls Update and reads back
 * world transforms or lists. Positions are checked to four decimals and angles to three.
 */
using System;
using Xunit;

public class InteractionTests {
  [Fact]
  public void TagsAndState() {
    var interaction = new vrInteraction("Grab");
    // Tags keep insertion order; index 2 is past the two tags and gives null.
    interaction.AddTag("Hand.Left");
    interaction.AddTag("Navigation");
    Assert.Equal(2u, interaction.GetTagsNb());
    Assert.Equal("Navigation", interaction.GetTag(1));
    Assert.Null(interaction.GetTag(2));
    // HasTag wants an exact tag and TagsContain a substring of any tag: Hand.Left contains Left
    // but is not Hand.
    Assert.True(interaction.HasTag("Hand.Left"));
    Assert.False(interaction.HasTag("Hand"));
    Assert.True(interaction.TagsContain("Left"));
    Assert.False(interaction.TagsContain("Right"));
    Assert.True(interaction.IsActive());
    interaction.Update();
    // Null tags throw and add nothing, so the count stays 2.
    Assert.Throws<ArgumentNullException>(() => interaction.AddTag(null));
    Assert.Throws<ArgumentNullException>(() => interaction.HasTag(null));
    Assert.Throws<ArgumentNullException>(() => interaction.TagsContain(null));
    Assert.Equal(2u, interaction.GetTagsNb());
  }

  [Fact]
  public void DirectHandFollowsTheRealHand() {
    var direct = new vrInteractionVirtualHandDirect("Direct");
    var parent = new vrNode3D("Tracking");
    var real = new vrNode3D("Real");
    var hand = new vrNode3D("Hand");
    var virt = new vrNode3D("Virtual");
    // The real hand sits under a parent at x = 1 with local offset y = 2 and yaw 30, so its world
    // position is (1, 2, 0).
    real.SetParent(parent);
    parent.SetPositionWorld(new vrVec3(1, 0, 0));
    real.SetPositionLocal(new vrVec3(0, 2, 0));
    real.SetYawLocal(30);
    direct.SetHandNode(hand);
    // With no real hand node set, the raw transform has no translation.
    Assert.Equal(0f, direct.GetHandRawTransform().GetValue(0, 3));
    direct.SetRealHandNode(real);
    direct.SetVirtualHandNode(virt);
    Assert.Equal("Hand", direct.GetHandNode().GetName());
    Assert.Equal("Real", direct.GetRealHandNode().GetName());
    Assert.Equal("Virtual", direct.GetVirtualHandNode().GetName());
    // Once set, the raw transform carries the real hand's y offset of 2.
    Assert.Equal(2f, direct.GetHandRawTransform().GetValue(1, 3));
    // Update puts the virtual node on the real hand's world pose: x = 1, y = 2, yaw 30.
    direct.Update();
    Assert.Equal(1f, virt.GetPositionWorld().x(), 4);
    Assert.Equal(2f, virt.GetPositionWorld().y(), 4);
    Assert.Equal(30f, virt.GetYawWorld(), 3);
    Assert.Equal(0f, new vrInteractionVirtualHand("Plain").GetHandRawTransform().GetValue(0, 3));
    // Disposing the virtual node clears the interaction's reference, and Update still runs without
    // it.
    virt.Dispose();
    Assert.Null(direct.GetVirtualHandNode());
    direct.Update();
  }

  [Fact]
  public void GogoHandReachesFurtherPastTheStartDistance() {
    var gogo = new vrInteractionVirtualHandGogo("Gogo");
    var head = new vrNode3D("Head");
    var real = new vrNode3D("Real");
    var virt = new vrNode3D("Virtual");
    // The head stands at z = 1 and the real hand moves along y at the head's height, so d is both
    // the y coordinate and the head–hand distance.
    head.SetPositionWorld(new vrVec3(0, 0, 1));
    gogo.SetHeadNode(head);
    gogo.SetRealHandNode(real);
    gogo.SetVirtualHandNode(virt);
    gogo.SetGogoStartDistance(0.5f);
    gogo.SetRealDistanceMax(1);
    gogo.SetVirtualDistanceMax(3);
    Assert.Equal(new[] { 0.5f, 1f, 3f }, new[] { gogo.GetGogoStartDistance(), gogo.GetRealDistanceMax(), gogo.GetVirtualDistanceMax() });
    Assert.Equal("Head", gogo.GetHeadNode().GetName());
    Assert.Equal("Real", gogo.GetRealHandNode().GetName());
    Assert.Equal("Virtual", gogo.GetVirtualHandNode().GetName());

    // Moves the real hand to d, runs Update and returns the virtual hand's y; x and z must stay 0
    // and 1, so reach extends only along the head-to-hand line.
    Func<float, float> reach = d => {
      real.SetPositionWorld(new vrVec3(0, d, 1));
      gogo.Update();
      Assert.Equal(0f, virt.GetXWorld(), 4);
      Assert.Equal(1f, virt.GetZWorld(), 4);
      return virt.GetYWorld();
    };
    // Up to the start distance 0.5 the virtual hand matches the real one.
    Assert.Equal(0.3f, reach(0.3f), 4);
    Assert.Equal(0.5f, reach(0.5f), 4);
    // Past it the results fit d + k(d − 0.5)² with k = (3 − 1) / (1 − 0.5)² = 8: d = 0.51 gives
    // 0.5108 and d = 0.75 gives 0.75 + 8 × 0.0625 = 1.25.
    Assert.InRange(reach(0.51f), 0.51f, 0.512f);
    Assert.Equal(1.25f, reach(0.75f), 4);
    // At the real maximum 1 the virtual hand reaches the virtual maximum 3, and farther real
    // distances stay at 3.
    Assert.Equal(3f, reach(1f), 4);
    Assert.Equal(3f, reach(2f), 4);
    // A hand 0.5 on the other side of the head is within the start distance and keeps its signed
    // position.
    Assert.Equal(-0.5f, reach(-0.5f), 4);
  }

  [Fact]
  public void WandNavigationKeepsItsSettingsAndMovesNothingWithoutAWand() {
    var nav = new vrInteractionNavigationWandJoystick("Nav");
    var direction = new vrNode3D("Direction");
    var turn = new vrNode3D("Turn");
    nav.SetDirectionReferenceNode(direction);
    nav.SetTurnAroundNode(turn);
    nav.SetTranslationSpeed(2);
    nav.SetRotationSpeed(90);
    Assert.Equal("Direction", nav.GetDirectionReferenceNode().GetName());
    Assert.Equal("Turn", nav.GetTurnAroundNode().GetName());
    Assert.Equal(2f, nav.GetTranslationSpeed());
    Assert.Equal(90f, nav.GetRotationSpeed());
    // IsA accepts the base type name too.
    Assert.True(nav.IsA("vrInteractionNavigation"));
    // With no wand, Update moves and turns nothing.
    nav.Update();
    Assert.Equal(0f, turn.GetPositionWorld().x());
    Assert.Equal(0f, turn.GetYawWorld());
  }

  [Fact]
  public void ProximityWarningWatchesNodesButHasNoScreens() {
    var warning = new vrInteractionScreenProximityWarning("Warn");
    var head = new vrNode3D("Head");
    var hand = new vrNode3D("Hand");
    warning.SetNearDistance(0.2f);
    Assert.Equal(0.2f, warning.GetNearDistance());
    warning.StartWatchingNode(head);
    warning.StartWatchingNode(hand);
    // Watching a node twice keeps one entry, so Head stays first and Hand second.
    warning.StartWatchingNode(head);
    Assert.Equal(2u, warning.GetNodesToWatchNb());
    Assert.Equal("Hand", warning.GetNodeToWatch(1).GetName());
    Assert.Null(warning.GetNodeToWatch(2));
    warning.StopWatchingNode(head);
    Assert.False(warning.IsNodeWatched(head));
    Assert.True(warning.IsNodeWatched(hand));
    // A null node is never watched; disposing a watched node drops it from the list.
    Assert.False(warning.IsNodeWatched(null));
    hand.Dispose();
    Assert.Equal(0u, warning.GetNodesToWatchNb());

    // With no screens, Update finds no contacts, and every contact getter returns null for index
    // 0.
    warning.StartWatchingNode(head);
    warning.Update();
    Assert.Equal(new uint[] { 0, 0, 0 }, new[] { warning.GetContactsNb(), warning.GetAddedContactsNb(), warning.GetRemovedContactsNb() });
    Assert.Null(warning.GetContactNode(0));
    Assert.Null(warning.GetContactScreen(0));
    Assert.Null(warning.GetAddedContactNode(0));
    Assert.Null(warning.GetAddedContactScreen(0));
    Assert.Null(warning.GetRemovedContactNode(0));
    Assert.Null(warning.GetRemovedContactScreen(0));
    // Clearing contact events on empty lists leaves them at 0.
    warning.ClearContactsEvents();
    Assert.Equal(0u, warning.GetAddedContactsNb());
  }
}
