// Stand-in for the safety controller's field attribute: the mark of a field of Main, the constant's
// value, the address and the last flag, kept as the controller hands them in.
[AttributeUsage(AttributeTargets.Field)]
public class __FieldAttribute : Attribute
{
    public FieldType Type = default(FieldType);
    public int Value = default(int);
    public int Byte = default(int);
    public int Bit = default(int);
    public bool Flag = default(bool);

    public __FieldAttribute(FieldType type, int value, int @byte, int bit, bool flag)
    {
        this.Type = type;
        this.Value = value;
        this.Byte = @byte;
        this.Bit = bit;
        this.Flag = flag;
    }
}
