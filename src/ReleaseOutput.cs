/// <summary>
/// Passes Safe_In straight to ReleaseOut on each call, with no latch or delay.
/// </summary>
public class ReleaseOutput
{
    public bool Safe_In = default(bool);
    public bool ReleaseOut = default(bool);

    public void __ReleaseOutput()
    {
        this.ReleaseOut = this.Safe_In;
    }
}
