// Stand-in for the controller's standard on-delay timer: Q turns true once IN has been true for PT ms
// of Main.__timer, and false at once when IN falls.
public class TON
{
    public bool IN = default(bool);
    public int PT = default(int);
    public bool Q = default(bool);
    private bool lastIN = default(bool);
    private int start = default(int);

    public void __TON()
    {
        if (this.IN & !this.lastIN)
        {
            this.start = Main.__timer;
        }
        this.lastIN = this.IN;
        this.Q = this.IN & Main.__timer - this.start >= this.PT;
    }
}
