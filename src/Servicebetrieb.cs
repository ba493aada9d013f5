/// <summary>
/// Grants service mode only while it is requested and the emergency stop is OK, and copies that
/// result to OUT_Servicebetrieb on each call.
/// </summary>
public class Servicebetrieb
{
    public bool NOTHALT_OK = default(bool);
    public bool REQ_SERVICE = default(bool);
    public bool S_Servicebetrieb = default(bool);
    public bool OUT_Servicebetrieb = default(bool);

    public void __Servicebetrieb()
    {
        this.S_Servicebetrieb = this.REQ_SERVICE & this.NOTHALT_OK;
        this.OUT_Servicebetrieb = this.S_Servicebetrieb;
    }
}
