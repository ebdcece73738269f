/*
 * Checks vrValue as a tagged value across all its kinds: construction and implicit conversion,
 * kind predicates and GetType, setters that switch kind, lists and maps, byte buffers, JSON
 * writing and parsing, the vector, quaternion and matrix helpers, and rejection of null or
 * malformed input. Each fact uses only the values it builds. A value holding a vrObject reference
 * is expected to read null once that object is disposed.
 */
using System;
using System.Linq;
using Xunit;

public class ValueTests {
  [Fact]
  public void EveryKindIsMadeTestedAndReadBack() {
    var obj = new vrObject("Lamp");
    // The three arrays are parallel: values[i] has the kind types[i] and is recognised by
    // tests[i]. The bool, int, float, double and string literals rely on implicit conversions to
    // vrValue.
    vrValue[] values = { new vrValue(), true, 3, 2.5f, 0.25, "text", new vrVec2(1, 2), new vrVec3(1, 2, 3),
                         new vrVec4(1, 2, 3, 4), new vrQuat(0, 0, 1, 0), new vrMatrix(), new vrValue(obj),
                         vrValue.CreateList(), vrValue.CreateMap(), vrValue.CreateBuffer(4) };
    Func<vrValue, bool>[] tests = { v => v.IsInvalid(), v => v.IsBool(), v => v.IsNumber(), v => v.IsNumber(),
                                    v => v.IsNumber(), v => v.IsString(), v => v.IsVec2(), v => v.IsVec3(), v => v.IsVec4(),
                                    v => v.IsQuat(), v => v.IsMatrix(), v => v.IsVrObject(), v => v.IsList(),
                                    v => v.IsMap(), v => v.IsBuffer() };
    vrValueType[] types = { vrValueType.VRValueType_Invalid, vrValueType.VRValueType_Bool, vrValueType.VRValueType_Number,
                            vrValueType.VRValueType_Number, vrValueType.VRValueType_Number, vrValueType.VRValueType_String,
                            vrValueType.VRValueType_Vec2, vrValueType.VRValueType_Vec3, vrValueType.VRValueType_Vec4,
                            vrValueType.VRValueType_Quat, vrValueType.VRValueType_Matrix, vrValueType.VRValueType_VrObject,
                            vrValueType.VRValueType_List, vrValueType.VRValueType_Map, vrValueType.VRValueType_Buffer };
    for (int i = 0; i < values.Length; ++i) {
      Assert.Equal(types[i], values[i].GetType());
      for (int j = 0; j < tests.Length; ++j)
        Assert.True(tests[j](values[i]) == (types[j] == types[i]), "value " + i + ", test " + j);
      // The copy constructor must keep the kind for every entry, including the object reference
      // and the containers.
      Assert.Equal(types[i], new vrValue(values[i]).GetType());
    }
    Assert.True(values[1].GetBool());
    Assert.Equal(3, values[2].GetInt());
    Assert.Equal(2.5f, values[3].GetFloat());
    Assert.Equal(0.25, values[4].GetDouble());
    Assert.Equal("text", values[5].GetString());
    Assert.Equal("text", values[5].GetCString());
    Assert.Equal(2f, values[6].GetVec2().y());
    Assert.Equal(3f, values[7].GetVec3().z());
    Assert.Equal(4f, values[8].GetVec4().w());
    Assert.Equal(1f, values[9].GetQuat().z());
    // A default vrMatrix is the identity, so element (3, 3) is 1.
    Assert.Equal(1f, values[10].GetMatrix().GetValue(3, 3));
    Assert.Equal("Lamp", values[11].GetVrObject().GetName());
    Assert.Equal(4u, values[14].GetBufferSize());
  }

  [Fact]
  public void SettersChangeKindAndContent() {
    var v = new vrValue();
    v.SetBool(true); Assert.True(v.GetBool());
    v.SetInt(7); Assert.Equal(7.0, v.GetNumber());
    // All numbers share one kind and the getters convert: 1.5f read as an int gives 1, and 0.125
    // read as a float gives 0.125f.
    v.SetFloat(1.5f); Assert.Equal(1, v.GetInt());
    v.SetDouble(0.125); Assert.Equal(0.125f, v.GetFloat());
    v.SetNumber(-2); Assert.Equal(-2.0, v.GetDouble());
    v.SetString("s"); Assert.Equal("s", v.GetString());
    v.SetVec2(new vrVec2(5, 6)); Assert.Equal(5f, v.GetVec2().x());
    v.SetVec3(new vrVec3(5, 6, 7)); Assert.Equal(7f, v.GetVec3().z());
    v.SetVec4(new vrVec4(5, 6, 7, 8)); Assert.Equal(8f, v.GetVec4().w());
    v.SetQuat(new vrQuat(0, 1, 0, 0)); Assert.Equal(1f, v.GetQuat().y());
    var m = new vrMatrix();
    m.SetValue(0, 3, 9);
    v.SetMatrix(m); Assert.Equal(9f, v.GetMatrix().GetValue(0, 3));
    var obj = new vrObject("Target");
    v.SetVrObject(obj); Assert.Equal("Target", v.GetVrObject().GetName());
    obj.Dispose();
    // Disposing the referenced object clears the reference. Getters for other kinds then return
    // defaults (0, an empty string, a zero vector) rather than throwing.
    Assert.Null(v.GetVrObject());
    Assert.Equal(0, v.GetInt());
    Assert.Equal("", v.GetString());
    Assert.Equal(0f, v.GetVec3().x());
  }

  [Fact]
  public void ListsAndMapsHoldCopies() {
    vrValue list = vrValue.CreateList();
    vrValue item = 1;
    list.AddListItem(item);
    list.AddListItem("b");
    list.InsertListItem(0, 0);
    list.SetListItem(2, "c");
    // The list stores copies: after the insert and set it is [0, 1, "c"], and changing item
    // afterwards leaves list[1] at 1.
    item.SetInt(5);
    Assert.Equal(3u, list.GetListItemsNb());
    Assert.Equal(1, list[1].GetInt());
    list[1] = 2;
    // ToJSON quotes strings but not numbers, and the indexer has replaced the middle item with 2.
    Assert.Equal(new[] { "0", "2", "\"c\"" }, list.GetList().Select(x => x.ToJSON()).ToArray());
    list.RemoveListItem(0);
    Assert.Equal("[2,\"c\"]", list.ToJSON());
    // Index 9 is past the end of the two-item list, so set and insert change nothing and the
    // indexer yields an invalid value instead of throwing.
    list.SetListItem(9, 1);
    list.InsertListItem(9, 1);
    Assert.True(list[9].IsInvalid());
    list.ClearList();
    Assert.Equal(0u, list.GetListItemsNb());

    vrValue map = vrValue.CreateMap();
    map.SetMapItem("b", 2);
    map["a"] = list;
    Assert.True(map.HasMapItem("a"));
    // The expected order a, b differs from insertion order. GetMapKeys returns the keys as a list
    // of string values.
    Assert.Equal(new[] { "a", "b" }, map.GetMap().Select(kv => kv.Key).ToArray());
    Assert.Equal("b", map.GetMapKeys()[1].GetString());
    Assert.Equal(2, map.GetMapItem("b").GetInt());
    Assert.True(map["missing"].IsInvalid());
    map.RemoveMapItem("a");
    Assert.False(map.HasMapItem("a"));
    map.ClearMap();
    Assert.Equal(0u, map.GetMapKeys().GetListItemsNb());

    var empty = new vrValue();
    // An invalid value turns into a list on its first AddListItem, while a number ignores list and
    // map calls and keeps its content.
    empty.AddListItem(1);
    Assert.True(empty.IsList());
    vrValue number = 3;
    number.AddListItem(1);
    number.SetMapItem("k", 1);
    Assert.Equal(3, number.GetInt());
  }

  [Fact]
  public void BuffersCopyTheirBytes() {
    byte[] bytes = { 1, 2, 3, 250 };
    var v = new vrValue(bytes);
    Assert.True(v.IsBuffer());
    // The constructor copies the array, so later changes to bytes do not reach the buffer.
    bytes[0] = 9;
    Assert.Equal(new byte[] { 1, 2, 3, 250 }, v.GetBuffer());
    v.SetBuffer(new byte[0]);
    Assert.Equal(0u, v.GetBufferSize());
    Assert.Empty(v.GetBuffer());
    // CreateBuffer fills its bytes with zeros.
    Assert.Equal(new byte[3], vrValue.CreateBuffer(3).GetBuffer());
  }

  [Fact]
  public void JsonFormsReadBackAsTheSameValue() {
    vrValue v = vrValue.CreateMap();
    v["n"] = 0.1;
    v["s"] = "quote \" tab \t é";
    v["vec"] = new vrVec3(0.1f, 2, 3);
    v["q"] = new vrQuat();
    v["m"] = new vrMatrix();
    v["buf"] = new vrValue(new byte[] { 0, 255 });
    var target = new vrObject("JsonTarget");
    v["obj"] = new vrValue(target);
    vrValue list = vrValue.CreateList();
    list.AddListItem(true);
    list.AddListItem(new vrValue());
    v["list"] = list;

    string json = v.ToJSON();
    // ToJSON() matches ToJSON(true), and parsing then writing again gives the same text.
    Assert.Equal(json, v.ToJSON(true));
    Assert.Equal(json, vrValue.FromJSON(json).ToJSON());
    Assert.Contains("\"n\":0.1,", json);
    Assert.Equal("100", new vrValue(100).ToJSON());
    Assert.Contains("[100,1000,-300]", new vrValue(new vrVec3(100, 1000, -300)).ToJSON());
    // The second true asks for full precision: the double nearest 0.1 is written with 17
    // significant digits, and that form also round-trips.
    Assert.Contains("\"n\":0.10000000000000001,", v.ToJSON(true, true));
    Assert.Equal(v.ToJSON(true, true), vrValue.FromJSON(v.ToJSON(true, true)).ToJSON(true, true));
    // The object reference reads back as JsonTarget while target is still alive, which the
    // GC.KeepAlive at the end ensures.
    Assert.Equal("JsonTarget", vrValue.FromJSON(json)["obj"].GetVrObject().GetName());
    Assert.Equal(0.1f, vrValue.FromJSON(json)["vec"].GetVec3().x());

    // With false, kind tags are dropped: the vec3 is written as a bare array and parses back as a
    // list.
    string plain = v.ToJSON(false);
    Assert.Contains("\"vec\":[0.1,2,3]", plain);
    Assert.True(vrValue.FromJSON(plain)["vec"].IsList());
    // Escapes, including a surrogate pair, must decode to the same UTF-16 string.
    Assert.Equal("\u00e9\ud83d\ude00", vrValue.FromJSON("\"\\u00e9\\ud83d\\ude00\"").GetString());
    GC.KeepAlive(target);
  }

  [Fact]
  public void VectorsAreMadeAndRead() {
    var v2 = new vrVec2(3, 4);
    // Length is the Euclidean norm: (3, 4) gives 5 and (6, 8) gives 10.
    Assert.Equal(5f, v2.Length());
    v2.SetX(6);
    v2.SetY(8);
    Assert.Equal(6f, v2.x());
    Assert.Equal(10f, v2.Length());
    Assert.Equal(0f, new vrVec2().y());
    var v3 = new vrVec3(1, 2, 3);
    Assert.Equal(new[] { 1f, 2f, 3f }, new[] { v3.x(), v3.y(), v3.z() });
    var v4 = new vrVec4(1, 2, 3, 4);
    Assert.Equal(new[] { 1f, 2f, 3f, 4f }, new[] { v4.x(), v4.y(), v4.z(), v4.w() });
    // A default quaternion is the identity, with w equal to 1.
    Assert.Equal(1f, new vrQuat().w());
    var m = new vrMatrix();
    Assert.Equal(1f, m.GetValue(2, 2));
    Assert.Equal(0f, m.GetValue(2, 1));
    // Row 4 is outside the 4x4 matrix, so the write is ignored and the read returns 0.
    m.SetValue(4, 0, 5);
    Assert.Equal(0f, m.GetValue(4, 0));
  }

  [Fact]
  public void NullAndBadTextThrow() {
    var v = new vrValue();
    Assert.Throws<ArgumentNullException>(() => new vrValue((vrVec3)null));
    Assert.Throws<ArgumentNullException>(() => v.SetVec3(null));
    Assert.Throws<ArgumentNullException>(() => new vrValue((string)null));
    Assert.Throws<ArgumentNullException>(() => v.AddListItem(null));
    Assert.Throws<ArgumentNullException>(() => v.SetMapItem(null, 1));
    // None of the throwing calls above may have changed v.
    Assert.True(v.IsInvalid());
    // Each malformed text, including the empty string, must throw ArgumentException.
    foreach (string bad in new[] { "{not json", "[1,]", "01x", "\"open", "{\"a\" 1}", "0x10", "" })
      Assert.Throws<ArgumentException>(() => vrValue.FromJSON(bad));
  }
}
