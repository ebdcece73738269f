/*
 * Builds a map holding a true flag and a three-item list of a number, a string and a vector, and
 * prints it as JSON twice, the second time with false passed. Then it makes a named object with
 * one property and prints what that object reports about itself.
 */
using System;

// Makes a few kernel objects and prints what comes back.
class Program {
  static void Main() {
    vrValue value = vrValue.CreateMap();
    vrValue list = vrValue.CreateList();
    list.AddListItem(1);
    list.AddListItem("two");
    list.AddListItem(new vrVec3(1, 2, 3));
    value["list"] = list;
    value["ok"] = true;
    Console.WriteLine("value as JSON: " + value.ToJSON());
    Console.WriteLine("plain JSON:    " + value.ToJSON(false));

    vrObject obj = new vrObject("Lamp", "Light");
    obj.AddPropertyValue("Intensity", 0.75);
    Console.WriteLine("object: " + obj.GetName() + ", a " + obj.GetTypeName() + ", IsA vrObject: " + obj.IsA("vrObject"));
    Console.WriteLine("property Intensity: " + obj.GetProperty("Intensity").GetValue().GetNumber());
    Console.WriteLine("object as text: " + obj.ToString());

    Console.WriteLine("vrVec2(3, 4).Length(): " + new vrVec2(3, 4).Length());
  }
}
