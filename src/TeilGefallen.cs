public class TeilGefallen
{
    public bool S_ResetNothalt = default(bool);
    public bool S_Kein_Teil_gefallen = default(bool);
    public bool Kein_Teil_gefallen = default(bool);

    public void __TeilGefallen()
    {
        // A sensor reads true while no part has dropped. Its flag holds until the reset comes while
        // the sensor reads true again.
        Main.TeilGefallenB1 = !Main.IN_TNG_39B1 | (Main.TeilGefallenB1 & !this.S_ResetNothalt);
        Main.TeilGefallenB2 = !Main.IN_TNG_39B2 | (Main.TeilGefallenB2 & !this.S_ResetNothalt);
        Main.TeilGefallenB3 = !Main.IN_TNG_39B3 | (Main.TeilGefallenB3 & !this.S_ResetNothalt);
        Main.TeilGefallenB4 = !Main.IN_TNG_39B4 | (Main.TeilGefallenB4 & !this.S_ResetNothalt);
        Main.TeilGefallenB5 = !Main.IN_TNG_39B5 | (Main.TeilGefallenB5 & !this.S_ResetNothalt);
        this.S_Kein_Teil_gefallen = !(Main.TeilGefallenB1 | Main.TeilGefallenB2 | Main.TeilGefallenB3
            | Main.TeilGefallenB4 | Main.TeilGefallenB5);
        this.Kein_Teil_gefallen = this.S_Kein_Teil_gefallen;
    }
}
