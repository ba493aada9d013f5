// Stand-in for the safety controller's field marks: what each static or instance field of Main is.
public enum FieldType
{
    Input = 1,
    SafeInput = 2,
    Output = 4,
    SafeOutput = 5,
    Variable = 9,
    Constant = 10,
    System = 11,
}
