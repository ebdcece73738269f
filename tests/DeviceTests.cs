/*
 * xUnit tests for event fields, casts and queues, for broadcasting through the device tree, and
 * for buttons, axes, joysticks and drivers. Same compares wrappers by native pointer, since
 * wrappers handed back for one object need not be one managed instance.
 */
using System;
using Xunit;

public class DeviceTests {
  static bool Same(vrEventSender a, vrEventSender b) {
    return vrEventSender.getCPtr(a).Handle == vrEventSender.getCPtr(b).Handle;
  }

  [Fact]
  public void EventsCarryTheirFieldsAndCastByKind() {
    var obj = new vrObject("Source");
    var e = new vrEvent();
    // A new event starts with a nonzero timestamp. The fields set next read back through both
    // getters and fields, and the test expects the Destroy kind to be 1.
    Assert.True(e.GetTimestamp() > 0);
    e.timestamp = 12;
    e.eventType = (int)VRObjectEventEnum.VRObjectEvent_Destroy;
    e.source = obj;
    Assert.Equal(12u, e.GetTimestamp());
    Assert.Equal(1, e.GetEventType());
    Assert.True(Same(obj, e.GetSource()) && Same(obj, e.source));
    Assert.Null(e.originalSource);
    e.originalSource = obj;
    Assert.True(Same(obj, e.originalSource));
    // An AddRef and Release pair leaves the event usable, and disposing its source object sets the
    // source to null.
    e.AddRef();
    e.Release();
    obj.Dispose();
    Assert.Null(e.GetSource());

    var button = new vrButtonEvent { index = 2, state = 5 };
    var axis = new vrAxisEvent { index = 1, value = 0.5f };
    var plugin = new vrGenericPluginEvent("Ping");
    plugin.value = "payload";
    // Cast gives the event back as the named kind, or null when the kind differs; the values set
    // on it survive the cast.
    Assert.Equal(5, vrButtonEvent.Cast(button).state);
    Assert.Equal(2u, button.index);
    Assert.Equal(0.5f, vrAxisEvent.Cast(axis).value);
    Assert.Equal(1u, axis.index);
    Assert.Equal("Ping", vrGenericPluginEvent.Cast(plugin).GetName());
    Assert.Equal("payload", plugin.value.GetString());
    Assert.Null(vrAxisEvent.Cast(button));
    Assert.Null(vrButtonEvent.Cast(plugin));
    Assert.Null(vrGenericPluginEvent.Cast(new vrEvent()));
  }

  [Fact]
  public void QueuesAndBroadcastsFollowTheDeviceTree() {
    var obj = new vrObject("O");
    var e = new vrEvent();
    // Queue trace: AddEvent makes 1, HandleEvent returns true and queues the axis event as 2 at
    // index 1, index 2 is null, and ClearEvents empties the queue.
    obj.AddEvent(e);
    var axisEvent = new vrAxisEvent();
    Assert.True(obj.HandleEvent(axisEvent));
    Assert.Equal(2u, obj.GetEventsNb());
    Assert.NotNull(vrAxisEvent.Cast(obj.GetEvent(1)));
    Assert.Null(obj.GetEvent(2));
    obj.ClearEvents();
    Assert.Equal(0u, obj.GetEventsNb());
    // Keeps axisEvent's wrapper, and any native event it owns, from being collected before this
    // point.
    GC.KeepAlive(axisEvent);
    // BroadcastEvent records obj as the original source and queues the event once; disposing the
    // event then takes it off the queue.
    obj.BroadcastEvent(e);
    Assert.True(Same(obj, e.originalSource));
    Assert.Equal(1u, obj.GetEventsNb());
    e.Dispose();
    Assert.Equal(0u, obj.GetEventsNb());

    var root = new vrDevice("Root");
    var mid = new vrDevice("Mid", "Hub");
    var leaf = new vrDevice("Leaf");
    var other = new vrDevice("Other");
    root.AddChild(mid);
    mid.AddChild(leaf);
    root.AddChild(leaf);
    var ping = new vrGenericPluginEvent("Ping");
    // A broadcast reaches only the sender and its descendants: from Mid, Root and Other get
    // nothing, while Mid and Leaf get one event each.
    mid.BroadcastEvent(ping);
    Assert.Equal(new uint[] { 0, 1, 1, 0 }, new[] { root.GetEventsNb(), mid.GetEventsNb(), leaf.GetEventsNb(), other.GetEventsNb() });
    // From Root, Leaf is reached both directly and through Mid yet gains only one event, so each
    // device gets a broadcast once.
    root.BroadcastEvent(ping);
    Assert.Equal(new uint[] { 1, 2, 2 }, new[] { root.GetEventsNb(), mid.GetEventsNb(), leaf.GetEventsNb() });
    Assert.True(Same(mid, ping.originalSource) && Same(root, ping.source));
    mid.ClearEvents();
    Assert.Equal(0u, mid.GetEventsNb());
    Assert.Equal(2u, leaf.GetEventsNb());
  }

  [Fact]
  public void ButtonsQueueEventsAndToggleUntilCleared() {
    var buttons = new vrButtons("Pad");
    buttons.SetButtonsNb(2);
    buttons.SetButtonName(1, "Fire");
    Assert.Equal(2u, buttons.GetButtonsNb());
    Assert.Equal("Fire", buttons.GetButtonName(1));
    Assert.Equal("", buttons.GetButtonName(0));
    Assert.Null(buttons.GetButtonName(2));

    // Pressing twice queues one event, and the test expects its state to be the pressed and
    // state-changed flags combined.
    buttons.SetPressedState(1, true);
    buttons.SetPressedState(1, true);
    Assert.True(buttons.IsPressed(1));
    Assert.True(buttons.IsToggled(1) && buttons.IsToggled(1, true) && buttons._IsToggledPressed(1));
    // A toggle has a direction: button 1 is toggled pressed but not released, and neither button 0
    // nor out-of-range 5 is toggled.
    Assert.False(buttons.IsToggled(1, false) || buttons.IsToggled(0) || buttons.IsToggled(5));
    Assert.Equal(1u, buttons.GetEventsNb());
    var pressed = vrButtonEvent.Cast(buttons.GetEvent(0));
    Assert.Equal(1u, pressed.index);
    Assert.Equal((int)(VRButtonEventFlags.VRButtonEventPressedFlag | VRButtonEventFlags.VRButtonEventStateChangedFlag), pressed.state);

    // AddRef keeps the event alive past ClearEvents and further allocations, and its state still
    // reads 5, the value of the combined flags.
    pressed.AddRef();
    buttons.ClearEvents();
    for (int i = 0; i < 50; i++) new vrObject("Filler" + i);
    Assert.Equal(5, pressed.state);
    pressed.Release();
    Assert.False(buttons.IsToggled(1));
    Assert.Equal(0u, buttons.GetEventsNb());
    // Release sets the released toggle and queues an event with state 6.
    buttons.SetPressedState(1, false);
    Assert.False(buttons.IsPressed(1));
    Assert.True(buttons.IsToggled(1, false) && buttons._IsToggledReleased(1));
    Assert.Equal(6, vrButtonEvent.Cast(buttons.GetEvent(0)).state);
    buttons._SetToggledReleased(1, false);
    buttons._SetToggledPressed(0, true);
    Assert.False(buttons.IsToggled(1));
    Assert.True(buttons.IsToggled(0, true));
    buttons.SetPressedState(7, true);
    Assert.False(buttons.IsPressed(7));
  }

  [Fact]
  public void AxesReportMovesUntilCleared() {
    var axis = new vrAxis("Stick");
    axis.SetAxisNb(2);
    axis.SetAxisName(0, "X");
    Assert.Equal(2u, axis.GetAxisNb());
    Assert.Equal("X", axis.GetAxisName(0));
    // Setting the same value twice queues one Moved event, and only axis 0 has moved.
    axis.SetValue(0, 0.25f);
    axis.SetValue(0, 0.25f);
    Assert.Equal(0.25f, axis.GetValue(0));
    Assert.True(axis.HasMoved(0));
    Assert.False(axis.HasMoved(1));
    Assert.Equal(1u, axis.GetEventsNb());
    var moved = vrAxisEvent.Cast(axis.GetEvent(0));
    Assert.Equal((int)VRAxisEventFlags.VRAxisEvent_Moved, moved.eventType);
    Assert.Equal(0.25f, moved.value);
    axis.ClearEvents();
    Assert.False(axis.HasMoved(0));
    Assert.Equal(0f, axis.GetValue(4));
  }

  [Fact]
  public void JoystickStateShowsThroughItsSubDevices() {
    // The joystick forwards to its child axis and buttons devices, so state set on either side
    // shows on the other.
    var joy = new vrJoystick("Joy");
    joy.SetAxisNb(2);
    joy.SetButtonsNb(3);
    Assert.Equal(2u, joy.GetAxisNb());
    Assert.Equal(3u, joy.GetButtonsDevice().GetButtonsNb());
    joy.SetAxisValue(1, -1);
    joy.SetButtonState(2, true);
    Assert.Equal(-1f, joy.GetAxisValue(1));
    Assert.Equal(-1f, joy.GetAxisDevice().GetValue(1));
    Assert.True(joy.HasAxisMoved(1) && joy.IsButtonPressed(2));
    Assert.True(joy.IsButtonToggled(2) && joy.IsButtonToggled(2, true) && !joy.IsButtonToggled(2, false));
    Assert.True(joy.GetButtonsDevice().IsPressed(2));
    joy.GetButtonsDevice().SetPressedState(0, true);
    Assert.True(joy.IsButtonPressed(0));
    Assert.Equal(3u, joy.GetButtonsNb());
    joy.ClearEvents();
    Assert.False(joy.HasAxisMoved(1) || joy.IsButtonToggled(2));
    // Renaming the joystick renames its children too, which gives the path Gamepad/Gamepad.Axis.
    joy.SetName("Gamepad");
    Assert.Equal("Gamepad", joy.GetName());
    Assert.Equal("Gamepad/Gamepad.Axis", joy.GetAxisDevice().GetPathName());
    Assert.Equal(2u, joy.GetChildrenNb());
  }

  [Fact]
  public void DeviceTreeAndDrivers() {
    var a = new vrDevice("A");
    var b = new vrDevice("B");
    var c = new vrDevice("C", "Tracker");
    a.AddChild(c);
    // C gets parents A and B. C.AddChild(A) would close a loop and is refused, so C keeps no
    // children.
    b.AddChild(c);
    c.AddChild(a);
    Assert.Equal(2u, c.GetParentsNb());
    Assert.Equal("B", c.GetParent(1).GetName());
    Assert.Equal("A", c.GetParent().GetName());
    Assert.Equal("C", a.GetChild().GetName());
    Assert.Null(a.GetChild(1));
    Assert.Equal(0u, c.GetChildrenNb());
    // The path goes through the first parent. After A drops C the path runs through B, and a
    // second removal returns false.
    Assert.Equal("A/C", c.GetPathName());
    Assert.True(a.RemoveChild(c));
    Assert.False(a.RemoveChild(c));
    Assert.Equal("B/C", c.GetPathName());
    b.Dispose();
    Assert.Equal(0u, c.GetParentsNb());
    Assert.Null(c.GetParent());

    var driver = new vrDriver("Driver");
    Assert.False(driver.Connect());
    Assert.False(driver.Update());
    Assert.False(driver.Disconnect());
    Assert.False(driver.SupportsMultipleConnections());
    a.SetDriver(driver);
    Assert.Equal("Driver", a.GetDriver().GetName());
  }

  [Fact]
  public void NullNamesThrowAndKeepTheDevice() {
    // Null names throw ArgumentNullException, and the joystick keeps both its own name and its
    // button device's name.
    Assert.Throws<ArgumentNullException>(() => new vrButtons(null));
    Assert.Throws<ArgumentNullException>(() => new vrGenericPluginEvent(null));
    var joy = new vrJoystick("Joy");
    Assert.Throws<ArgumentNullException>(() => joy.SetName(null));
    Assert.Throws<ArgumentNullException>(() => joy.BroadcastEvent(null));
    Assert.Equal("Joy", joy.GetName());
    Assert.Equal("Joy.Buttons", joy.GetButtonsDevice().GetName());
  }
}
