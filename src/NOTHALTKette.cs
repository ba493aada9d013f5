public class NOTHALTKette
{
    public bool Einrichtbetrieb = default(bool);
    public bool KeinTeilGefallen = default(bool);
    public bool NH_KETTE_OK = default(bool);

    public void __NOTHALTKette()
    {
        // Every emergency stop opens the chain; a dropped part opens it only outside service mode.
        this.NH_KETTE_OK = Main.IN_NH_OK_37S1 & Main.IN_NH_OK_37S4 & Main.IN_NH_OK_38S1_1
            & Main.IN_NH_OK_38S1_2 & Main.IN_NH_OK_38S5_1 & Main.IN_NH_OK_38S5_2 & Main.IN_NH_OK_X15
            & Main.IN_NH_OK_X22 & Main.IN_NH_OK_X25 & Main.IN_NH_OK_X29
            & (this.KeinTeilGefallen | this.Einrichtbetrieb);
    }
}
