// The start: does the controller's part for lines "<ms> NAME=0|1 ..." from standard input. It runs a
// cycle every 10 ms until that time, then sets those fields, and prints each change of an output.
using System.Reflection;

Controller controller = new Controller();
FieldInfo[] outputs = Array.FindAll(typeof(Main).GetFields(), field =>
    field.GetCustomAttribute<__FieldAttribute>()?.Type is FieldType.Output or FieldType.SafeOutput);
bool[] last = new bool[outputs.Length];
string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    for (int time = int.Parse(words[0]); controller.Time < time; controller.Time += 10)
    {
        controller.__Controller();
        for (int i = 0; i < outputs.Length; i++)
        {
            bool value = (bool)outputs[i].GetValue(null);
            if (value != last[i])
            {
                last[i] = value;
                Console.WriteLine($"{controller.Time} {outputs[i].Name}={(value ? 1 : 0)}");
            }
        }
    }
    foreach (string word in words.Skip(1))
    {
        string[] pair = word.Split('=');
        typeof(Main).GetField(pair[0]).SetValue(null, pair[1] == "1");
    }
}
