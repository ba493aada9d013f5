// Stand-in for the controller's standard emergency-stop block. The output comes back only in a call
// where S_EStopIn is true: through S_StartReset after activation, S_AutoReset after a demand, or a
// rising edge of Reset. Reset true while S_EStopIn is false is a reset error until Reset falls.
public class SF_EmergencyStop_V1_00
{
    public bool Activate = default(bool);
    public bool S_EStopIn = default(bool);
    public bool S_StartReset = default(bool);
    public bool S_AutoReset = default(bool);
    public bool Reset = default(bool);
    public bool S_EStopOut = default(bool);
    public bool Error = default(bool);
    public ushort DiagCode = default(ushort);
    private bool lastReset = default(bool);
    private bool demand = default(bool);

    public void __SF_EmergencyStop_V1_00()
    {
        bool resetEdge = this.Reset & !this.lastReset;
        this.lastReset = this.Reset;
        if (!this.Activate)
        {
            this.S_EStopOut = false;
            this.Error = false;
            this.demand = false;
            this.DiagCode = 0x0000;
            return;
        }
        if (!this.S_EStopIn)
        {
            this.demand |= this.S_EStopOut;
            this.S_EStopOut = false;
            this.Error |= this.Reset;
        }
        else if (!this.S_EStopOut & !this.Error)
        {
            this.S_EStopOut = resetEdge | (this.demand ? this.S_AutoReset : this.S_StartReset);
        }
        this.Error &= this.Reset;
        int way = this.demand ? 0x0004 : 0x0002;
        if (this.Error)
        {
            this.DiagCode = (ushort)(this.demand ? 0xC011 : 0xC001);
        }
        else if (this.S_EStopOut)
        {
            this.DiagCode = 0x8000;
        }
        else
        {
            this.DiagCode = (ushort)((this.S_EStopIn ? 0x8400 : 0x8800) | way);
        }
    }
}
