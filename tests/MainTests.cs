using Xunit;

// One class, so that the tests, which share Main's static fields, run one after another.
public class MainTests
{
    private readonly Controller controller = new Controller();

    private void Run(int milliseconds)
    {
        // Time steps 10 ms per cycle, so Run(100) makes ten cycles and leaves Time 100 ms later.
        for (int end = this.controller.Time + milliseconds; this.controller.Time < end; this.controller.Time += 10)
        {
            this.controller.__Controller();
        }
    }

    private void CloseAll()
    {
        foreach (var field in typeof(Main).GetFields())
        {
            // True is the closed, no-part-dropped level of these inputs.
            if (field.Name.StartsWith("IN_NH_OK") || field.Name.StartsWith("IN_TNG"))
            {
                field.SetValue(null, true);
            }
        }
        Main.IN_Fehler_Servo_15F1 = true;
        this.Run(100);
    }

    private void PressReset()
    {
        // One full pulse, 100 ms high then 100 ms low, so each press is a fresh rising edge.
        Main.IN_ResetNOTHALT = true;
        this.Run(100);
        Main.IN_ResetNOTHALT = false;
        this.Run(100);
    }

    private static void AssertStop(bool on)
    {
        Assert.Equal(on, Main.S_NOTHALT_OK);
        Assert.Equal(on, Main.R_NOTHALT_OK);
        Assert.Equal(!on, Main.OUT_Sperre);
    }

    [Fact]
    public void LifesignBlinksOneSecondOnOneSecondOff()
    {
        // The samples fall at 500, 1500, 2500, 3500 and 4500 ms, half a second from each
        // one-second boundary.
        this.Run(500);
        Assert.False(Main.Lifesign);
        foreach (bool on in new[] { true, false, true, false })
        {
            this.Run(1000);
            Assert.Equal(on, Main.Lifesign);
        }
    }

    [Fact]
    public void CarriageReleasesFollowTheStopWithOffDelayAndDropWithTheServoInput()
    {
        this.CloseAll();
        this.PressReset();
        bool[] Releases() => new[] { Main.S_WAGEN_OK, Main.R_WAGEN_OK, Main.S_WAGEN2_OK, Main.R_WAGEN2_OK };
        Assert.All(Releases(), Assert.True);
        Main.IN_NH_OK_X22 = false;
        // After 1900 ms the releases still hold, and by 2100 ms they have dropped, so their
        // off-delay ends between the two.
        this.Run(1900);
        Assert.False(Main.S_NOTHALT_OK);
        Assert.All(Releases(), Assert.True);
        this.Run(200);
        Assert.All(Releases(), Assert.False);

        Main.IN_NH_OK_X22 = true;
        this.PressReset();
        Assert.All(Releases(), Assert.True);
        Main.IN_Fehler_Servo_15F1 = false;
        // The servo input drops them within a single 10 ms cycle.
        this.Run(10);
        Assert.All(Releases(), Assert.False);
    }

    [Fact]
    public void EmergencyStopComesOnlyWithResetAndDropsWithAnyOpening()
    {
        this.CloseAll();
        // A closed chain alone, even for a second, does not bring the stop back without a reset.
        this.Run(1000);
        AssertStop(false);
        this.PressReset();
        AssertStop(true);

        Main.IN_NH_OK_38S5_2 = false;
        this.Run(100);
        AssertStop(false);
        // A reset while the input is still open does not count; a new one is needed after closing.
        this.PressReset();
        Main.IN_NH_OK_38S5_2 = true;
        this.Run(100);
        AssertStop(false);
        this.PressReset();
        AssertStop(true);

        // S_AUS opens the stop like any chain input.
        Main.S_AUS = true;
        this.Run(100);
        AssertStop(false);
        Main.S_AUS = false;
        this.Run(100);
        AssertStop(false);
        this.PressReset();
        AssertStop(true);
    }

    [Fact]
    public void DroppedPartHoldsUntilResetWithSensorBack()
    {
        this.CloseAll();
        this.PressReset();
        Main.IN_TNG_39B3 = false;
        this.Run(100);
        Assert.True(Main.TeilGefallenB3);
        Assert.False(Main.OUT_Kein_Teil_gefallen);
        AssertStop(false);

        // The flag stays, because while the sensor reads false its term sets the flag again each
        // cycle.
        this.PressReset();
        Assert.True(Main.TeilGefallenB3);
        Main.IN_TNG_39B3 = true;
        this.Run(100);
        Assert.True(Main.TeilGefallenB3);
        AssertStop(false);

        this.PressReset();
        Assert.False(Main.TeilGefallenB3);
        Assert.True(Main.OUT_Kein_Teil_gefallen);
        AssertStop(true);
    }

    [Fact]
    public void ServiceModeOnlyWithStopOnAndKeepsStopOnDroppedPart()
    {
        this.CloseAll();
        this.PressReset();
        Main.IN_REQ_SERVICE = true;
        this.Run(100);
        Assert.True(Main.IsServicebetrieb);
        Main.IN_TNG_39B1 = false;
        this.Run(100);
        Assert.True(Main.TeilGefallenB1);
        // The stop stays on with a part flagged, since service mode stands in for the dropped-part
        // term of the chain.
        AssertStop(true);

        Main.IN_REQ_SERVICE = false;
        this.Run(100);
        AssertStop(false);
        Main.IN_REQ_SERVICE = true;
        // Service is refused now because Servicebetrieb needs NOTHALT_OK, which stays off until a
        // reset.
        this.Run(100);
        Assert.False(Main.IsServicebetrieb);
    }

    [Fact]
    public void OhneStation2FollowsItsInput()
    {
        Main.S_OhneStation2 = true;
        // One 10 ms cycle is enough here, and no CloseAll is needed.
        this.Run(10);
        Assert.True(Main.OhneStation2);
        Main.S_OhneStation2 = false;
        this.Run(10);
        Assert.False(Main.OhneStation2);
    }
}
