/*
 * Exercises vrObject through xUnit facts: name, tag, id and type with IsA matching, text
 * serialization and restore, owner and flag round trips, property add, replace and remove, and
 * null-argument handling. Each fact builds its own objects, so no state is shared between them.
 */
using System;
using Xunit;

public class ObjectTests {
  [Fact]
  public void NamedObjectsKeepNameTagIdAndType() {
    var obj = new vrObject("Lamp");
    var typed = new vrObject("Sun", "Light");
    obj.SetTag("lights");
    obj.SetId(42);
    Assert.Equal("Lamp", obj.GetName());
    Assert.Equal("lights", obj.GetTag());
    Assert.Equal(42u, obj.GetId());
    // An object built from a name alone reports the type name vrObject; the two-argument
    // constructor sets the type instead.
    Assert.Equal("vrObject", obj.GetTypeName());
    Assert.Equal("Light", typed.GetTypeName());
    // IsA matches upward only: a Light is also a vrObject, but a plain vrObject is not a Light.
    Assert.True(typed.IsA("Light") && typed.IsA("vrObject"));
    Assert.False(obj.IsA("Light"));

    var node = new vrNode3D("Head");
    Assert.True(node.IsA("vrObject"));
    Assert.True(node.IsA(obj.GetType()));
    // The Type overload is directional too: vrNode3D passes the vrObject check, but a vrObject
    // fails the vrNode3D check.
    Assert.False(obj.IsA(node.GetType()));
    obj.SetType(typed.GetType());
    Assert.Equal("Light", obj.GetTypeName());
    // After setting the new type name Spot, the object is expected to match both Spot and its
    // former type Light.
    obj.SetType("Spot");
    Assert.True(obj.IsA("Spot") && obj.IsA("Light"));
    Assert.Equal("Lamp", new vrObject("Lamp", typed.GetType()).GetName());
  }

  [Fact]
  public void TextFormsAgreeAndRestoreTheObject() {
    var obj = new vrObject("Lamp", "Light");
    obj.SetTag("lights");
    obj.AddPropertyValue("Intensity", 0.5);
    string text = obj.ToString();
    Assert.Equal(text, obj.Serialize());

    var copy = new vrObject("Other");
    // With true, the tag and properties are restored but this object keeps its own name; the
    // one-argument call below copies the name too, so ToString then matches.
    copy.FromString(text, true);
    Assert.Equal("Other", copy.GetName());
    Assert.Equal("lights", copy.GetTag());
    Assert.Equal(0.5, copy.GetProperty("Intensity").GetValue().GetNumber());
    copy.FromString(text);
    Assert.Equal(text, copy.ToString());
    // A list, or text not in the serialized form, throws ArgumentException, and the final
    // assertion checks that the failed parses left the object unchanged.
    Assert.Throws<ArgumentException>(() => copy.FromString("[1, 2]"));
    Assert.Throws<ArgumentException>(() => copy.FromString("name: Lamp"));
    Assert.Equal(text, copy.ToString());
  }

  [Fact]
  public void OwnerAndFlagsRoundTrip() {
    var owner = new vrObject("Owner");
    var obj = new vrObject("Owned");
    Assert.Null(obj.GetOwner());
    obj.SetOwner(owner);
    Assert.Equal("Owner", obj.GetOwner().GetName());
    obj.SetReadOnly(true);
    obj.SetDump(false);
    Assert.True(obj.GetReadOnly());
    Assert.False(obj.GetDump());
    // Disposing the owner clears the owned object's link, so GetOwner returns null.
    owner.Dispose();
    Assert.Null(obj.GetOwner());
  }

  [Fact]
  public void PropertiesAreAddedReadAndRemoved() {
    var obj = new vrObject("Lamp");
    vrProperty intensity = obj.AddPropertyValue("Intensity", 0.5);
    obj.AddPropertyValue("Color", new vrVec3(1, 0.5f, 0));
    vrProperty empty = obj.AddPropertyValue("Empty");
    Assert.Equal(3u, obj.GetPropertiesNb());
    Assert.Equal("Intensity", intensity.GetName());
    Assert.Equal(0.5, obj.GetProperty("Intensity").GetValue().GetNumber());
    // Index 1 is Color because properties keep insertion order; the y of (1, 0.5, 0) is 0.5.
    Assert.Equal(0.5f, obj.GetProperty(1).GetValue().GetVec3().y());
    Assert.Equal("Empty", obj.GetPropertyByIndex(2).GetName());
    Assert.True(empty.GetValue().IsInvalid());
    Assert.Null(obj.GetProperty("Missing"));
    Assert.Null(obj.GetPropertyByIndex(3));

    // Adding an existing name replaces its value instead of adding a fourth property.
    obj.AddPropertyValue("Intensity", 1.0);
    Assert.Equal(3u, obj.GetPropertiesNb());
    Assert.Equal(1.0, obj.GetProperty("Intensity").GetValue().GetNumber());

    // Removal works by property instance and by name, leaving only Intensity.
    obj.RemoveProperty(empty);
    obj.RemoveProperty("Color");
    Assert.Equal(1u, obj.GetPropertiesNb());
    obj.RemoveAllProperties();
    Assert.Equal(0u, obj.GetPropertiesNb());
  }

  [Fact]
  public void NullArgumentsThrowAndChangeNothing() {
    Assert.Throws<ArgumentNullException>(() => new vrObject(null));
    var obj = new vrObject("Lamp");
    Assert.Throws<ArgumentNullException>(() => obj.SetName(null));
    Assert.Throws<ArgumentNullException>(() => obj.AddPropertyValue("P", null));
    // The cast selects the string overload; none of these throwing calls may change the name or
    // the property count checked below.
    Assert.Throws<ArgumentNullException>(() => obj.IsA((string)null));
    Assert.Equal("Lamp", obj.GetName());
    Assert.Equal(0u, obj.GetPropertiesNb());
    obj.Dispose();
    // After Dispose, getters remain callable and GetName returns null.
    Assert.Null(obj.GetName());
  }
}
