// Stand-in for the safety controller that hosts Main: it loads Main (every static field of Main
// cleared, every constant given its attribute's value, then one new Main) and runs one cycle at Time.
using System.Reflection;

public class Controller
{
    public Main Program = default(Main);
    public int Time = default(int);

    public Controller()
    {
        foreach (FieldInfo field in typeof(Main).GetFields(BindingFlags.Public | BindingFlags.Static))
        {
            __FieldAttribute mark = field.GetCustomAttribute<__FieldAttribute>();
            int value = mark.Type == FieldType.Constant ? mark.Value : 0;
            field.SetValue(null, Convert.ChangeType(value, field.FieldType));
        }
        this.Program = new Main();
    }

    public void __Controller()
    {
        Main.__timer = this.Time;
        this.Program.__Main();
    }
}
