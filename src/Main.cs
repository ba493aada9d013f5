/// <summary>
/// Runs one cycle of an emergency-stop safety chain each time __Main is called. It reads input
/// fields, passes them through function-block instances in a fixed order, and writes the results
/// back to static output fields. A lock block and a fallen-part block produce the reset signal. The
/// chain block and the inverted S_AUS input form the input of the emergency-stop block, whose
/// output drives the service-mode block, a release output and two off-delayed cart signals. Two
/// on-delay timers that feed each other produce a blinking life sign, and several values are read
/// before they are written in the same call, so they carry the previous cycle's result and the call
/// order matters.
/// </summary>
public class Main
{
    [__FieldAttribute((FieldType)11, 0, 0, 0, false)]
    public static int __timer = 0;
    [__FieldAttribute((FieldType)11, 0, 0, 0, false)]
    public static int __error = 0;
    [__FieldAttribute((FieldType)2, 0, 16, 3, false)]
    public static bool IN_Fehler_Servo_15F1 = default(bool);
    [__FieldAttribute((FieldType)2, 0, 16, 2, false)]
    public static bool IN_NH_OK_37S1 = default(bool);
    [__FieldAttribute((FieldType)2, 0, 16, 4, false)]
    public static bool IN_NH_OK_37S4 = default(bool);
    [__FieldAttribute((FieldType)2, 0, 16, 7, false)]
    public static bool IN_NH_OK_38S1_1 = default(bool);
    [__FieldAttribute((FieldType)2, 0, 16, 8, false)]
    public static bool IN_NH_OK_38S1_2 = default(bool);
    [__FieldAttribute((FieldType)2, 0, 17, 1, false)]
    public static bool IN_NH_OK_38S5_1 = default(bool);
    [__FieldAttribute((FieldType)2, 0, 17, 2, false)]
    public static bool IN_NH_OK_38S5_2 = default(bool);
    [__FieldAttribute((FieldType)2, 0, 17, 8, false)]
    public static bool IN_NH_OK_X15 = default(bool);
    [__FieldAttribute((FieldType)2, 0, 18, 1, false)]
    public static bool IN_NH_OK_X22 = default(bool);
    [__FieldAttribute((FieldType)2, 0, 16, 6, false)]
    public static bool IN_NH_OK_X25 = default(bool);
    [__FieldAttribute((FieldType)2, 0, 16, 5, false)]
    public static bool IN_NH_OK_X29 = default(bool);
    [__FieldAttribute((FieldType)2, 0, 16, 1, false)]
    public static bool IN_REQ_SERVICE = default(bool);
    [__FieldAttribute((FieldType)1, 0, 0, 1, false)]
    public static bool IN_ResetNOTHALT = default(bool);
    [__FieldAttribute((FieldType)2, 0, 17, 3, false)]
    public static bool IN_TNG_39B1 = default(bool);
    [__FieldAttribute((FieldType)2, 0, 17, 4, false)]
    public static bool IN_TNG_39B2 = default(bool);
    [__FieldAttribute((FieldType)2, 0, 17, 5, false)]
    public static bool IN_TNG_39B3 = default(bool);
    [__FieldAttribute((FieldType)2, 0, 17, 6, false)]
    public static bool IN_TNG_39B4 = default(bool);
    [__FieldAttribute((FieldType)2, 0, 17, 7, false)]
    public static bool IN_TNG_39B5 = default(bool);
    [__FieldAttribute((FieldType)4, 0, 0, 7, false)]
    public static bool IsServicebetrieb = default(bool);
    [__FieldAttribute((FieldType)4, 0, 1, 1, false)]
    public static bool Lifesign = default(bool);
    [__FieldAttribute((FieldType)4, 0, 1, 2, false)]
    public static bool OhneStation2 = default(bool);
    [__FieldAttribute((FieldType)4, 0, 0, 1, false)]
    public static bool OUT_Kein_Teil_gefallen = default(bool);
    [__FieldAttribute((FieldType)4, 0, 0, 8, false)]
    public static bool OUT_Sperre = default(bool);
    [__FieldAttribute((FieldType)4, 0, 20, 1, false)]
    public static bool R_NOTHALT_OK = default(bool);
    [__FieldAttribute((FieldType)4, 0, 21, 2, false)]
    public static bool R_WAGEN2_OK = default(bool);
    [__FieldAttribute((FieldType)4, 0, 21, 1, false)]
    public static bool R_WAGEN_OK = default(bool);
    [__FieldAttribute((FieldType)1, 0, 0, 2, false)]
    public static bool S_AUS = default(bool);
    [__FieldAttribute((FieldType)5, 0, 14, 1, false)]
    public static bool S_NOTHALT_OK = default(bool);
    [__FieldAttribute((FieldType)2, 0, 62, 1, false)]
    public static bool S_OhneStation2 = default(bool);
    [__FieldAttribute((FieldType)5, 0, 15, 2, false)]
    public static bool S_WAGEN2_OK = default(bool);
    [__FieldAttribute((FieldType)5, 0, 15, 1, false)]
    public static bool S_WAGEN_OK = default(bool);
    [__FieldAttribute((FieldType)4, 0, 0, 2, false)]
    public static bool TeilGefallenB1 = default(bool);
    [__FieldAttribute((FieldType)4, 0, 0, 3, false)]
    public static bool TeilGefallenB2 = default(bool);
    [__FieldAttribute((FieldType)4, 0, 0, 4, false)]
    public static bool TeilGefallenB3 = default(bool);
    [__FieldAttribute((FieldType)4, 0, 0, 5, false)]
    public static bool TeilGefallenB4 = default(bool);
    [__FieldAttribute((FieldType)4, 0, 0, 6, false)]
    public static bool TeilGefallenB5 = default(bool);
    [__FieldAttribute((FieldType)9, 0, 0, 0, false)]
    public bool S_Kein_Teil_gefallen = default(bool);
    [__FieldAttribute((FieldType)9, 0, 0, 0, false)]
    public bool S_ESTOP_OK = default(bool);
    [__FieldAttribute((FieldType)9, 0, 0, 0, false)]
    public bool Error_Estop = default(bool);
    [__FieldAttribute((FieldType)9, 0, 0, 0, false)]
    public ushort DiagCode_EStop = default(ushort);
    [__FieldAttribute((FieldType)9, 0, 0, 0, false)]
    public bool S_Nicht_AUS = default(bool);
    [__FieldAttribute((FieldType)9, 0, 0, 0, false)]
    public bool Reset_Estop = default(bool);
    [__FieldAttribute((FieldType)9, 0, 0, 0, false)]
    public bool S_Reset_Estop = default(bool);
    [__FieldAttribute((FieldType)9, 0, 0, 0, false)]
    public bool S_IsServicebetrieb = default(bool);
    /// <summary>
    /// _NOTHALT_OK is written near the end of __Main and read at its start, so the lock block
    /// always sees the emergency-stop state of the previous cycle.
    /// </summary>
    [__FieldAttribute((FieldType)9, 0, 0, 0, false)]
    public bool _NOTHALT_OK = default(bool);
    /// <summary>
    /// _on and _off are the outputs of the two life-sign timers; they must survive between calls
    /// because each timer's input is derived from the other's last output.
    /// </summary>
    [__FieldAttribute((FieldType)9, 0, 0, 0, false)]
    public bool _on = default(bool);
    [__FieldAttribute((FieldType)9, 0, 0, 0, false)]
    public bool _off = default(bool);
    /// <summary>
    /// These function-block instances belong to this Main object and keep their internal state
    /// between calls to __Main, which the timers need to measure elapsed time across cycles; each
    /// is called once per cycle below.
    /// </summary>
    public NOTHALTKette NOTHALTKette_1 = new NOTHALTKette();
    public ReleaseOutput ROut_NOTHALT_OK = new ReleaseOutput();
    public ReleaseOutput ROut_WAGEN2_OK = new ReleaseOutput();
    public ReleaseOutput ROut_WAGEN_OK = new ReleaseOutput();
    public Servicebetrieb Servicebetrieb_1 = new Servicebetrieb();
    public SF_EmergencyStop_V1_00 SF_EStop_Maschine = new SF_EmergencyStop_V1_00();
    public SP1130Sperre SP1130Sperre_1 = new SP1130Sperre();
    public TeilGefallen TeilGefallen_1 = new TeilGefallen();
    public TOF TOF_S_WAGEN = new TOF();
    public TOF TOF_S_WAGEN2 = new TOF();
    public TON TON_off = new TON();
    public TON TON_on = new TON();
    [__FieldAttribute((FieldType)10, 0, 0, 0, false)]
    public static bool __CONST_BOOL_0 = default(bool);
    [__FieldAttribute((FieldType)10, 1, 0, 0, false)]
    public static bool __CONST_BOOL_1 = default(bool);
    [__FieldAttribute((FieldType)10, 0, 0, 0, false)]
    public static bool __CONST_SAFEBOOL_0 = default(bool);
    [__FieldAttribute((FieldType)10, 1, 0, 0, false)]
    public static bool __CONST_SAFEBOOL_1 = default(bool);
    [__FieldAttribute((FieldType)10, 2000, 0, 0, false)]
    public static int __CONST_SAFETIME_2000 = default(int);
    [__FieldAttribute((FieldType)10, 1000, 0, 0, false)]
    public static int __CONST_TIME_1000 = default(int);
    [__FieldAttribute((FieldType)10, 0, 0, 0, false)]
    public static ushort __CONST_WORD_0 = default(ushort);
    public void __Main()
    {
        // _NOTHALT_OK still holds last cycle's S_NOTHALT_OK here, since it is only updated in the
        // life-sign section; on the very first call it is false.
        this.SP1130Sperre_1.EStopOK = this._NOTHALT_OK;
        this.SP1130Sperre_1.EStopReset = Main.IN_ResetNOTHALT;
        this.SP1130Sperre_1.__SP1130Sperre();
        Main.OUT_Sperre = this.SP1130Sperre_1.Sperre;
        // The reset produced by the lock block is used twice: as the fallen-part block's reset and
        // as the Reset input of the emergency-stop block further down.
        this.Reset_Estop = this.SP1130Sperre_1.EStopReset2;
        this.S_Reset_Estop = this.Reset_Estop;
        // S_AUS is inverted so that a false S_AUS counts as healthy in the emergency-stop input
        // below.
        this.S_Nicht_AUS = !Main.S_AUS;
        this.TeilGefallen_1.S_ResetNothalt = this.S_Reset_Estop;
        // TeilGefallen must run before the chain block because its S_Kein_Teil_gefallen output is
        // passed in as KeinTeilGefallen.
        this.TeilGefallen_1.__TeilGefallen();
        this.S_Kein_Teil_gefallen = this.TeilGefallen_1.S_Kein_Teil_gefallen;
        Main.OUT_Kein_Teil_gefallen = this.TeilGefallen_1.Kein_Teil_gefallen;
        // S_IsServicebetrieb is only set after the service-mode block runs, so the chain block
        // receives the service state from the previous cycle; this breaks the loop in which
        // service mode depends on S_ESTOP_OK, which in turn depends on the chain.
        this.NOTHALTKette_1.Einrichtbetrieb = this.S_IsServicebetrieb;
        this.NOTHALTKette_1.KeinTeilGefallen = this.S_Kein_Teil_gefallen;
        this.NOTHALTKette_1.__NOTHALTKette();

        this.SF_EStop_Maschine.Activate = Main.__CONST_BOOL_1;
        // The emergency-stop input is true only when S_AUS is false and the chain block reports
        // NH_KETTE_OK; either condition failing removes it.
        this.SF_EStop_Maschine.S_EStopIn = this.S_Nicht_AUS & this.NOTHALTKette_1.NH_KETTE_OK;
        this.SF_EStop_Maschine.S_StartReset = Main.__CONST_SAFEBOOL_0;
        this.SF_EStop_Maschine.S_AutoReset = Main.__CONST_SAFEBOOL_0;
        this.SF_EStop_Maschine.Reset = this.Reset_Estop;
        this.SF_EStop_Maschine.__SF_EmergencyStop_V1_00();
        // S_EStopOut becomes S_ESTOP_OK, which every section below uses; Error and DiagCode are
        // only stored in fields here.
        this.S_ESTOP_OK = this.SF_EStop_Maschine.S_EStopOut;
        this.Error_Estop = this.SF_EStop_Maschine.Error;
        this.DiagCode_EStop = this.SF_EStop_Maschine.DiagCode;

        //#region ==Servicebetrieb Anstoß==
        this.Servicebetrieb_1.NOTHALT_OK = this.S_ESTOP_OK;
        // The service-mode block's safe output is fed back into the chain block on the next cycle,
        // while its plain output is copied to IsServicebetrieb.
        this.Servicebetrieb_1.REQ_SERVICE = Main.IN_REQ_SERVICE;
        this.Servicebetrieb_1.__Servicebetrieb();
        this.S_IsServicebetrieb = this.Servicebetrieb_1.S_Servicebetrieb;
        Main.IsServicebetrieb = this.Servicebetrieb_1.OUT_Servicebetrieb;
        //#endregion

        //#region ==Normales Signal==
        Main.S_NOTHALT_OK = Main.__CONST_BOOL_1 & this.S_ESTOP_OK;
        // S_NOTHALT_OK is routed through a ReleaseOutput block to R_NOTHALT_OK, and is also copied
        // to _NOTHALT_OK later for the next cycle's lock block.
        this.ROut_NOTHALT_OK.Safe_In = Main.S_NOTHALT_OK;
        this.ROut_NOTHALT_OK.__ReleaseOutput();
        Main.R_NOTHALT_OK = this.ROut_NOTHALT_OK.ReleaseOut;
        //#endregion

        //#region ==Typ2 WAGEN OK==
        this.TOF_S_WAGEN2.IN = this.S_ESTOP_OK;
        this.TOF_S_WAGEN2.PT = Main.__CONST_SAFETIME_2000;
        this.TOF_S_WAGEN2.__TOF();

        this.TOF_S_WAGEN.IN = this.S_ESTOP_OK;
        this.TOF_S_WAGEN.PT = Main.__CONST_SAFETIME_2000;
        this.TOF_S_WAGEN.__TOF();

        // Each cart signal needs both the delayed emergency-stop state and IN_Fehler_Servo_15F1; a
        // false servo input drops it at once, without the delay.
        Main.S_WAGEN_OK = this.TOF_S_WAGEN.Q & Main.IN_Fehler_Servo_15F1;
        this.ROut_WAGEN_OK.Safe_In = Main.S_WAGEN_OK;
        this.ROut_WAGEN_OK.__ReleaseOutput();
        Main.R_WAGEN_OK = this.ROut_WAGEN_OK.ReleaseOut;

        Main.S_WAGEN2_OK = this.TOF_S_WAGEN2.Q & Main.IN_Fehler_Servo_15F1;
        this.ROut_WAGEN2_OK.Safe_In = Main.S_WAGEN2_OK;
        this.ROut_WAGEN2_OK.__ReleaseOutput();
        Main.R_WAGEN2_OK = this.ROut_WAGEN2_OK.ReleaseOut;
        //#endregion

        //#region ==Lifesignal==
        this._NOTHALT_OK = Main.S_NOTHALT_OK;

        // The two on-delay timers form an oscillator: with _off false, TON_on runs and sets _on
        // after its preset, then TON_off times and sets _off; in the next call TON_on's input goes
        // false, clearing _on, and because TON_off runs afterwards in the same call, _off clears
        // too and the sequence restarts, so _on spends about one preset on and one preset plus a
        // cycle off.
        this.TON_on.IN = !this._off;
        this.TON_on.PT = Main.__CONST_TIME_1000;
        this.TON_on.__TON();
        this._on = this.TON_on.Q;

        this.TON_off.IN = this._on;
        this.TON_off.PT = Main.__CONST_TIME_1000;
        this.TON_off.__TON();
        this._off = this.TON_off.Q;

        // Lifesign follows _on, so it blinks at the rate produced by the timer pair above.
        Main.Lifesign = Main.__CONST_BOOL_1 & this._on;
        //#endregion

        Main.OhneStation2 = Main.S_OhneStation2;
    }
}
