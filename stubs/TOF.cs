// Stand-in for the controller's standard off-delay timer: Q is true while IN is, and stays true for
// PT ms of Main.__timer after IN falls.
public class TOF
{
    public bool IN = default(bool);
    public int PT = default(int);
    public bool Q = default(bool);
    private bool lastIN = default(bool);
    private int start = default(int);

    public void __TOF()
    {
        if (!this.IN & this.lastIN)
        {
            this.start = Main.__timer;
        }
        this.lastIN = this.IN;
        this.Q = this.IN | this.Q & Main.__timer - this.start < this.PT;
    }
}
