/*
 * Exercises the image, web view, widget and web GUI renderer wrappers through xUnit facts. Each
 * fact builds its own objects and reads state back through getters right after each setter or
 * call. Images are sized from width, height and a per-pixel byte count, and web views own an image
 * that follows their size. Widgets form parent–child trees with optional one-sided links, and
 * commands attached to widgets receive the values the widgets report. The renderer creates
 * per-widget renderers only after Create, and null string arguments throw before any state
 * changes.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

public class GuiTests {
  /// <summary>
  /// Short aliases for the four pixel formats keep the asserts on one line; RGB and BGR take three
  /// bytes per pixel and the alpha formats four, as ImageFormatsAndSizes checks.
  /// </summary>
  const VRImagePixelFormat RGB = VRImagePixelFormat.VRImagePixelFormat_RGB, RGBA = VRImagePixelFormat.VRImagePixelFormat_RGBA,
                           BGR = VRImagePixelFormat.VRImagePixelFormat_BGR, BGRA = VRImagePixelFormat.VRImagePixelFormat_BGRA;

  [Fact]
  public void ImageFormatsAndSizes() {
    // The full constructor sets all four fields; the shorter overloads checked next fall back to a
    // height of 0 and to top-down rows.
    var f = new vrImageFormat(4, 2, BGR, true);
    // Boxed values are compared, so the expected width and height must be uint literals for Equal
    // to match.
    Assert.Equal(new object[] { 4u, 2u, BGR, true }, new object[] { f.GetWidth(), f.GetHeight(), f.GetPixelFormat(), f.IsBottomUp() });
    Assert.Equal(RGB, new vrImageFormat(4, 2, RGB).GetPixelFormat());
    Assert.False(new vrImageFormat(4, 2).IsBottomUp());
    Assert.Equal(0u, new vrImageFormat(4).GetHeight());
    // A default-constructed format is filled in through setters alone, each field set
    // independently.
    var empty = new vrImageFormat();
    empty.SetWidth(8); empty.SetHeight(3); empty.SetPixelFormat(BGRA); empty.SetBottomUp(true);
    Assert.Equal(new object[] { 8u, 3u, BGRA, true }, new object[] { empty.GetWidth(), empty.GetHeight(), empty.GetPixelFormat(), empty.IsBottomUp() });
    Assert.Equal(new uint[] { 3, 4, 3, 4 }, new[] { vrImage.GetPixelSize(RGB), vrImage.GetPixelSize(RGBA), vrImage.GetPixelSize(BGR), vrImage.GetPixelSize(BGRA) });
    // Line size is width times pixel size, 10 × 3 = 30 bytes for BGR, with no row padding; buffer
    // size multiplies in the height, 10 × 2 × 4 = 80 bytes for RGBA.
    Assert.Equal(30u, vrImage.GetLineSize(10, BGR));
    Assert.Equal(80u, vrImage.GetBufferSize(10, 2, RGBA));
  }

  [Fact]
  public void ImagesHoldPixelsOfTheirFormat() {
    // A 2 × 2 RGBA image needs 2 × 2 × 4 = 16 bytes; a fresh image reports no change yet.
    var image = new vrImage("Img", 2, 2, RGBA, false);
    Assert.False(image.HasChanged());
    // Writes straight into the pixel buffer with every fourth byte, the alpha slot of each RGBA
    // pixel, set to 10, 20, 30 and 40 in buffer order, so alpha reads show which pixel a
    // coordinate maps to.
    Marshal.Copy(new byte[] { 0, 0, 0, 10, 0, 0, 0, 20, 0, 0, 0, 30, 0, 0, 0, 40 }, 0, image.GetReadBuffer(), 16);
    // With top-down rows, point (1, 0) is the second pixel of the first row, alpha 20; x = 2 is
    // past the width and reads as 0 rather than failing.
    Assert.Equal(20, image.GetAlphaAtPoint(1, 0));
    Assert.Equal(0, image.GetAlphaAtPoint(2, 0));
    // Flipping to bottom-up changes only how rows are addressed, not the bytes, and raises the
    // change flag.
    image.SetBottomUp(true);
    Assert.True(image.IsBottomUp());
    Assert.True(image.HasChanged());
    // Reading the change flag clears it, so a second read right after reports false.
    Assert.False(image.HasChanged());
    // Row 0 now maps to the last buffer row, so (1, 0) is buffer pixel 3 with alpha 40.
    Assert.Equal(40, image.GetAlphaAtPoint(1, 0));
    IntPtr copy = Marshal.AllocHGlobal(16);
    // Fills memory the test allocates and frees with the 16 pixel bytes; byte 11 is the alpha of
    // pixel 2, still 30, since the flip moved no data.
    image.GetReadBufferData(copy);
    byte[] bytes = new byte[16];
    Marshal.Copy(copy, bytes, 0, 16);
    Marshal.FreeHGlobal(copy);
    Assert.Equal(30, bytes[11]);

    image.SetPixelFormat(RGB);
    Assert.Equal(RGB, image.GetPixelFormat());
    // RGB has no alpha channel, so alpha reads give 0 after the format change.
    Assert.Equal(0, image.GetAlphaAtPoint(0, 0));
    image.Resize(3, 5);
    image.SetWidth(4);
    Assert.Equal(4u, image.GetWidth());
    image.SetHeight(6);
    // The height set on the image is also what its format object reports.
    Assert.Equal(6u, image.GetImageFormat().GetHeight());
    // Replacing the whole format overrides pixel format and size at once.
    image.SetImageFormat(new vrImageFormat(1, 1, BGRA));
    Assert.Equal(BGRA, image.GetPixelFormat());
    Assert.Equal(1u, image.GetHeight());

    // Constructor defaults: RGBA when the format is left out and a width of 0 when size is left
    // out; a given format object is used whole, bottom-up flag included.
    Assert.Equal(RGBA, new vrImage("A", 1, 1).GetPixelFormat());
    Assert.Equal(BGR, new vrImage("B", 1, 1, BGR).GetPixelFormat());
    Assert.Equal(5u, new vrImage("C", 5).GetWidth());
    Assert.Equal(0u, new vrImage("D").GetWidth());
    Assert.True(new vrImage("E", new vrImageFormat(2, 2, RGB, true)).IsBottomUp());

    // Distribution settings are stored values read back unchanged.
    image.SetDistributionCodec(2); image.SetDistributionThreads(4); image.SetDistributionLossyQuality(80);
    Assert.Equal(new uint[] { 2, 4, 80 }, new[] { image.GetDistributionCodec(), image.GetDistributionThreads(), image.GetDistributionLossyQuality() });
    var e = new vrEvent();
    // An event handed to the image is accepted and counted.
    Assert.True(image.HandleEvent(e));
    Assert.Equal(1u, image.GetEventsNb());
  }

  [Fact]
  public void WebViewKeepsItsHistorySizeAndImage() {
    // The view creates its own RGBA image of the requested size: 64 × 32 × 4 = 8192 bytes.
    var view = new vrWebView("View", "http://localhost/a", 64, 32);
    Assert.Equal("http://localhost/a", view.GetURL());
    Assert.Equal(64u * 32 * 4, vrImage.GetBufferSize(view.GetImage().GetWidth(), view.GetImage().GetHeight(), view.GetImage().GetPixelFormat()));
    // Size changes on the view pass through to its image, one side at a time as well as together.
    view.Resize(16, 8);
    view.SetWidth(20);
    Assert.Equal(20u, view.GetImage().GetWidth());
    view.SetHeight(10);
    Assert.Equal(10u, view.GetHeight());
    Assert.Equal(10u, view.GetImage().GetHeight());

    // History starts with only the first URL and each SetURL appends one entry, so two GoBack
    // calls from c land on a, the start.
    Assert.False(view.CanGoBack());
    view.SetURL("http://localhost/b");
    view.SetURL("http://localhost/c");
    view.GoBack();
    view.GoBack();
    Assert.Equal("http://localhost/a", view.GetURL());
    Assert.False(view.CanGoBack());
    // GoForward moves to b and Reload stays there, leaving c ahead, so going forward is possible.
    view.GoForward();
    view.Reload();
    Assert.Equal("http://localhost/b", view.GetURL());
    Assert.True(view.CanGoForward());
    // Navigating to a new URL from the middle drops the forward entries: history becomes a, b, d,
    // and going back from d reaches b.
    view.SetURL("http://localhost/d");
    Assert.False(view.CanGoForward());
    view.GoBack();
    Assert.Equal("http://localhost/b", view.GetURL());

    view.SetZoom(1.5f);
    Assert.Equal(1.5f, view.GetZoom());
    // An image handed to the view is adopted and resized to the view's current 20 × 10, so its
    // width 1 becomes 20.
    var image = new vrImage("Mine", 1, 1);
    view.SetImage(image);
    Assert.Equal("Mine", view.GetImage().GetName());
    Assert.Equal(20u, image.GetWidth());
    // Handing the view back its own image does not detach it: disposing the view still disposes
    // that image, so a JSON object reference by its name resolves to null.
    var keeper = new vrWebView("Keeper", "", 4, 4);
    keeper.SetImage(keeper.GetImage());
    keeper.Dispose();
    Assert.Null(vrValue.FromJSON("{\"vrType\":\"vrObject\",\"value\":\"Keeper.Image\"}").GetVrObject());
    // Disposing an image the view holds clears the view's reference.
    image.Dispose();
    Assert.Null(view.GetImage());
    var given = new vrImage("Given", 1, 1);
    // An image passed to the constructor is resized to the view's 8 × 4; the shorter constructors
    // default the URL to an empty string.
    Assert.Equal(8u, new vrWebView("V0", "", 8, 4, given).GetImage().GetWidth());
    Assert.Equal(4u, given.GetHeight());
    Assert.Equal(7u, new vrWebView("V2", "", 7).GetWidth());
    Assert.Equal("", new vrWebView("V4").GetURL());
    Assert.Equal("x", new vrWebView("V3", "x").GetURL());

    // Input calls are checked only for not throwing, and the button argument can be left out; no
    // page has loaded, so the view reports not ready.
    view.SendMouseButtonPressed(1, 1, VRMouseButton.VRMouseButton_Left);
    view.SendMouseButtonPressed(1, 1);
    view.SendMouseButtonReleased(1, 1, VRMouseButton.VRMouseButton_Right);
    view.SendMouseButtonReleased(1, 1);
    view.SendMouseMove(2, 2);
    view.SendChar('a');
    view.ExecuteJavascript("1 + 1");
    Assert.False(view.IsReady());
  }

  [Fact]
  public void WidgetTree() {
    // Builds Menu holding Group (with Ok) and Cancel; a parent passed to the constructor links
    // both ways, and the label defaults to an empty string.
    var menu = new vrWidgetMenu("Menu");
    var group = new vrWidgetGroup("Group", menu, "Options");
    var button = new vrWidgetButton("Ok", group);
    var other = new vrWidgetButton("Cancel", menu, "Cancel");
    var loose = new vrWidgetGroup("Loose");
    Assert.Equal("Options", group.GetLabel());
    Assert.Equal("", button.GetLabel());
    button.SetLabel("OK");
    Assert.Equal("OK", button.GetLabel());
    Assert.Equal("Group", button.GetParent().GetName());
    // Counting and indexing cover direct children only, in insertion order; lookup by name also
    // stays one level deep, so Ok under Group is not found from Menu.
    Assert.Equal(2u, menu.GetChildrenNb());
    Assert.Equal("Cancel", menu.GetChild(1).GetName());
    Assert.Equal("Group", menu.GetChildByIndex(0).GetName());
    Assert.Equal("Cancel", menu.GetChild("Cancel").GetLabel());
    Assert.Null(menu.GetChild("Ok"));

    // Moving a child to index 0 shifts the rest; an index past the end, 9, places it last, at 1 of
    // 2.
    menu.SetChildIndex(other, 0);
    Assert.Equal("Cancel", menu.GetChild(0).GetName());
    menu.SetChildIndex(other, 9);
    Assert.Equal("Cancel", menu.GetChild(1).GetName());
    // Widgets start visible.
    Assert.True(menu.IsVisible());
    menu.SetVisible(false);
    Assert.False(menu.IsVisible());

    // With false, SetParent sets only the child's side, so Menu's count stays 2; AddChild with
    // false then adds it to Menu's list, making 3.
    loose.SetParent(menu, false);
    Assert.Equal(2u, menu.GetChildrenNb());
    menu.AddChild(loose, false);
    Assert.Equal(3u, menu.GetChildrenNb());
    var orphan = new vrWidgetGroup("Orphan");
    // The default AddChild links both ways; reparenting Orphan under Group removes it from Menu,
    // so the count goes to 4 and back to 3.
    menu.AddChild(orphan);
    Assert.Equal("Menu", orphan.GetParent().GetName());
    orphan.SetParent(group);
    Assert.Equal(3u, menu.GetChildrenNb());
    // Ok sits below Menu, so this parent would form a cycle and is refused; Menu stays without a
    // parent.
    menu.SetParent(button);
    Assert.Null(menu.GetParent());
    // Removing a child or disposing its parent clears the child's parent link.
    menu.RemoveChild(other);
    Assert.Null(other.GetParent());
    group.Dispose();
    Assert.Null(button.GetParent());
    menu.RemoveAllChildren();
    Assert.Equal(0u, menu.GetChildrenNb());
    // IsParentRoot is false for a widget with no parent.
    Assert.False(button.IsParentRoot());
  }

  [Fact]
  public void WidgetsTellTheirCommands() {
    vrValue told = null;
    // Every command in this fact uses this delegate, which stores a value built from its argument
    // so the asserts can see what a widget sent.
    vrCommand.Delegate record = v => { told = new vrValue(v); return null; };
    var clicked = new vrCommand("Clicked", record);
    var again = new vrCommand("Again", record);
    var button = new vrWidgetButton("Ok", null, "OK", clicked);
    // Adding the same command twice keeps one entry, so the button holds Clicked and Again.
    button.AddCommand(again);
    button.AddCommand(again);
    Assert.Equal(2u, button.GetCommandsNb());
    Assert.Equal("Again", button.GetCommand("Again").GetName());
    Assert.Equal("Again", button.GetCommand(1).GetName());
    Assert.Equal("Clicked", button.GetCommandByIndex(0).GetName());
    // Index 2 is past the two commands and gives null.
    Assert.Null(button.GetCommand(2));
    // Trigger hands the commands an invalid value; ExecuteCommands also reaches them.
    button.Trigger();
    Assert.True(told.IsInvalid());
    told = null;
    button.ExecuteCommands();
    Assert.NotNull(told);
    // Commands leave the button by removal or when disposed, bringing the count to 0.
    button.RemoveCommand(clicked);
    again.Dispose();
    Assert.Equal(0u, button.GetCommandsNb());

    // The picker starts at the given color; the default color has w = 1 and x = 0.
    var picker = new vrWidgetColorPicker("Color", null, "Color", clicked, new vrVec4(1, 0, 0, 1));
    Assert.Equal(1f, picker.GetColor().x());
    Assert.Equal(1f, new vrWidgetColorPicker("Default").GetColor().w());
    Assert.Equal(0f, new vrWidgetColorPicker("P3", null).GetColor().x());
    Assert.Equal("L", new vrWidgetColorPicker("P2", null, "L").GetLabel());
    Assert.Equal(1u, new vrWidgetColorPicker("P1", null, "L", clicked).GetCommandsNb());
    // Setting the color runs the picker's command with the new color, so the recorder sees y = 1.
    picker.SetColor(new vrVec4(0, 1, 0, 1));
    Assert.Equal(1f, picker.GetColor().y());
    Assert.Equal(1f, told.GetVec4().y());

    vrValue items = vrValue.CreateList();
    items.AddListItem("a");
    items.AddListItem("b");
    // The list starts with items a, b and item 1 selected; selecting 0 sends that index to the
    // command.
    var list = new vrWidgetList("List", null, "Pick", clicked, items, 1);
    Assert.Equal(1, list.GetSelectedIndex());
    Assert.Equal("b", list.GetList()[1].GetString());
    list.SetSelectedIndex(0);
    Assert.Equal(0, told.GetInt());
    list.SetList(vrValue.CreateList());
    Assert.Equal(0u, list.GetList().GetListItemsNb());
    // Shorter list constructors default to no selection (-1), an empty list, no commands and an
    // empty label.
    Assert.Equal(-1, new vrWidgetList("L1", null, "L", clicked, items).GetSelectedIndex());
    Assert.Equal(0u, new vrWidgetList("L2", null, "L", clicked).GetList().GetListItemsNb());
    Assert.Equal(0u, new vrWidgetList("L3", null, "L").GetCommandsNb());
    Assert.Equal("", new vrWidgetList("L4", null).GetLabel());
    Assert.True(new vrWidgetList("L5").GetList().IsList());
  }

  [Fact]
  public void WebRendererHoldsTheWidgetRoot() {
    var view = new vrWebView("View", "http://localhost/gui");
    // The renderer is bound to the given web view; without one, GetWebView is null.
    var renderer = new vrGUIRendererWeb("Gui", view);
    Assert.Equal("View", renderer.GetWebView().GetName());
    Assert.Null(new vrGUIRendererWeb("Bare").GetWebView());
    // A menu parented to the renderer hangs under the renderer's widget root, which IsParentRoot
    // reports.
    var menu = new vrWidgetMenu("Menu", renderer, "Main");
    var button = new vrWidgetButton("Ok", menu);
    Assert.True(menu.IsParentRoot());
    Assert.Equal(1u, renderer.GetWidgetRoot().GetChildrenNb());

    // Per-widget renderers exist only after Create: Update before it builds none, while Update
    // after it picks up widgets added since.
    Assert.Null(renderer.GetWidgetRenderer(button));
    renderer.Update();
    Assert.Null(renderer.GetWidgetRenderer(button));
    renderer.Create();
    SWIGTYPE_p_MiddleVR__vrWidgetRenderer buttonRenderer = renderer.GetWidgetRenderer(button);
    Assert.NotNull(buttonRenderer);
    var late = new vrWidgetButton("Late", menu);
    renderer.Update();
    renderer.PostFrameUpdate();
    Assert.NotNull(renderer.GetWidgetRenderer(late));
    renderer.SetWidgetRenderer(late, buttonRenderer);
    // Compares the native pointers held by the wrappers rather than the wrapper objects
    // themselves.
    Assert.Equal(vrWidgetRendererHandle(buttonRenderer), vrWidgetRendererHandle(renderer.GetWidgetRenderer(late)));
    // Null clears the entry for that widget; Destroy clears them all.
    renderer.SetWidgetRenderer(late, null);
    Assert.Null(renderer.GetWidgetRenderer(late));
    renderer.Destroy();
    Assert.Null(renderer.GetWidgetRenderer(button));

    Assert.False(renderer.IsReady());
    // SetIsReady with no argument sets the flag to true.
    renderer.SetIsReady();
    Assert.True(renderer.IsReady());
    renderer.SetIsReady(false);
    Assert.False(renderer.IsReady());
    renderer.SetWebView(null);
    Assert.Null(renderer.GetWebView());
  }

  /// <summary>
  /// Reads the raw native pointer out of the HandleRef returned for the wrapper, so two wrappers
  /// can be compared by what they point to.
  /// </summary>
  static IntPtr vrWidgetRendererHandle(SWIGTYPE_p_MiddleVR__vrWidgetRenderer r) {
    return SWIGTYPE_p_MiddleVR__vrWidgetRenderer.getCPtr(r).Handle;
  }

  [Fact]
  public void NullLabelsAndUrlsThrow() {
    // Null strings are rejected with ArgumentNullException in constructors and setters alike; the
    // last two asserts show the failed calls left the label and URL as they were.
    var button = new vrWidgetButton("Ok");
    Assert.Throws<ArgumentNullException>(() => new vrWidgetButton("B", null, null));
    Assert.Throws<ArgumentNullException>(() => button.SetLabel(null));
    Assert.Throws<ArgumentNullException>(() => new vrWebView("V", null));
    var view = new vrWebView("V", "http://localhost/");
    Assert.Throws<ArgumentNullException>(() => view.SetURL(null));
    Assert.Throws<ArgumentNullException>(() => view.ExecuteJavascript(null));
    Assert.Throws<ArgumentNullException>(() => new vrWidgetColorPicker("C", null, "C", null, null));
    Assert.Equal("", button.GetLabel());
    Assert.Equal("http://localhost/", view.GetURL());
  }
}
