/// <summary>
/// On each call, Sperre is set whenever EStopOK is false, and EStopReset is passed through
/// unchanged as EStopReset2.
/// </summary>
public class SP1130Sperre
{
    public bool EStopOK = default(bool);
    public bool EStopReset = default(bool);
    public bool Sperre = default(bool);
    public bool EStopReset2 = default(bool);

    public void __SP1130Sperre()
    {
        this.Sperre = !this.EStopOK;
        this.EStopReset2 = this.EStopReset;
    }
}
