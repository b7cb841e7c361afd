/*
 * Holds one flat set of option values in memory: six integers, 111 booleans and one string. Each
 * value sits in a private field behind a public property whose getter returns the field and whose
 * setter writes it with no check. The constructor is the only code here that chooses values: it
 * writes starting values for the integers and many of the flags, and anything it leaves alone
 * keeps the language default. No member reads one setting to decide another, so callers may read
 * or write properties in any order after construction. Nothing in this class loads, saves or
 * validates the values.
 */
using System.Windows.Forms;
using System.Security.Permissions;



namespace App.Options
{
    /// <summary>
    /// The class has no access modifier, so as a top-level type it is internal to its assembly. It
    /// has one constructor and no other methods, so every value a caller sees is either a
    /// constructor default or whatever was last written through a setter.
    /// </summary>
    class FeatureSettings
    {
        /// <summary>
        /// Backing field for IntSetting1, which the constructor sets to 10. The setter stores the
        /// value unchanged, so this property, like the other integer settings, accepts any int,
        /// including zero and negative values.
        /// </summary>
        private int intSetting1;
        public int IntSetting1 { get { return intSetting1; } set { intSetting1 = value; } }

        private int intSetting2;
        public int IntSetting2 { get { return intSetting2; } set { intSetting2 = value; } }

        private int intSetting3;
        public int IntSetting3 { get { return intSetting3; } set { intSetting3 = value; } }

        /// <summary>
        /// The constructor never assigns Flag1, so a new instance reports false here until a caller
        /// sets it. The same holds for Flag8, Flag9, Flag11, Flag14, Flag15, Flag20 to Flag22,
        /// Flag32 to Flag37, Flag50, Flag78 to Flag80, Flag87, Flag88, Flag91, Flag97, Flag98,
        /// Flag103, Flag110 and Flag111.
        /// </summary>
        private bool flag1;
        public bool Flag1 { get { return flag1; } set { flag1 = value; } }


        /// <summary>
        /// IntSetting4 is the one integer whose default is 0. The constructor writes 0 explicitly,
        /// which matches the value the field already has.
        /// </summary>
        private int intSetting4;
        public int IntSetting4 { get { return intSetting4; } set { intSetting4 = value; } }

        private int intSetting5;
        public int IntSetting5 { get { return intSetting5; } set { intSetting5 = value; } }

        /// <summary>
        /// Flag2 is the first flag the constructor turns on, so a fresh instance reports true.
        /// </summary>
        private bool flag2;
        public bool Flag2 { get { return flag2; } set { flag2 = value; } }

        private int intSetting6;
        public int IntSetting6 { get { return intSetting6; } set { intSetting6 = value; } }

        private bool flag3;
        public bool Flag3 { get { return flag3; } set { flag3 = value; } }

        private bool flag4;
        public bool Flag4 { get { return flag4; } set { flag4 = value; } }

        private bool flag5;
        public bool Flag5 { get { return flag5; } set { flag5 = value; } }

        private bool flag6;
        public bool Flag6 { get { return flag6; } set { flag6 = value; } }

        private bool flag7;
        public bool Flag7 { get { return flag7; } set { flag7 = value; } }

        private bool flag8;
        public bool Flag8 { get { return flag8; } set { flag8 = value; } }

        private bool flag9;
        public bool Flag9 { get { return flag9; } set { flag9 = value; } }

        private bool flag10;
        public bool Flag10 { get { return flag10; } set { flag10 = value; } }

        private bool flag11;
        public bool Flag11 { get { return flag11; } set { flag11 = value; } }

        private bool flag12;
        public bool Flag12 { get { return flag12; } set { flag12 = value; } }

        private bool flag13;
        public bool Flag13 { get { return flag13; } set { flag13 = value; } }

        private bool flag14;
        public bool Flag14 { get { return flag14; } set { flag14 = value; } }

        private bool flag15;
        public bool Flag15 { get { return flag15; } set { flag15 = value; } }

        private bool flag16;
        public bool Flag16 { get { return flag16; } set { flag16 = value; } }

        private bool flag17;
        public bool Flag17 { get { return flag17; } set { flag17 = value; } }

        private bool flag18;
        public bool Flag18 { get { return flag18; } set { flag18 = value; } }

        private bool flag19;
        public bool Flag19 { get { return flag19; } set { flag19 = value; } }

        private bool flag20;
        public bool Flag20 { get { return flag20; } set { flag20 = value; } }

        private bool flag21;
        public bool Flag21 { get { return flag21; } set { flag21 = value; } }

        private bool flag22;
        public bool Flag22 { get { return flag22; } set { flag22 = value; } }

        private bool flag23;
        public bool Flag23 { get { return flag23; } set { flag23 = value; } }

        private bool flag24;
        public bool Flag24 { get { return flag24; } set { flag24 = value; } }

        private bool flag25;
        public bool Flag25 { get { return flag25; } set { flag25 = value; } }

        private bool flag26;
        public bool Flag26 { get { return flag26; } set { flag26 = value; } }

        private bool flag27;
        public bool Flag27 { get { return flag27; } set { flag27 = value; } }

        private bool flag28;
        public bool Flag28 { get { return flag28; } set { flag28 = value; } }

        private bool flag29;
        public bool Flag29 { get { return flag29; } set { flag29 = value; } }

        private bool flag30;
        public bool Flag30 { get { return flag30; } set { flag30 = value; } }

        private bool flag31;
        public bool Flag31 { get { return flag31; } set { flag31 = value; } }

        private bool flag32;
        public bool Flag32 { get { return flag32; } set { flag32 = value; } }

        private bool flag33;
        public bool Flag33 { get { return flag33; } set { flag33 = value; } }

        private bool flag34;
        public bool Flag34 { get { return flag34; } set { flag34 = value; } }

        private bool flag35;
        public bool Flag35 { get { return flag35; } set { flag35 = value; } }

        private bool flag36;
        public bool Flag36 { get { return flag36; } set { flag36 = value; } }

        private bool flag37;
        public bool Flag37 { get { return flag37; } set { flag37 = value; } }

        private bool flag38;
        public bool Flag38 { get { return flag38; } set { flag38 = value; } }

        private bool flag39;
        public bool Flag39 { get { return flag39; } set { flag39 = value; } }

        private bool flag40;
        public bool Flag40 { get { return flag40; } set { flag40 = value; } }

        private bool flag41;
        public bool Flag41 { get { return flag41; } set { flag41 = value; } }

        private bool flag42;
        public bool Flag42 { get { return flag42; } set { flag42 = value; } }

        private bool flag43;
        public bool Flag43 { get { return flag43; } set { flag43 = value; } }

        private bool flag44;
        public bool Flag44 { get { return flag44; } set { flag44 = value; } }

        private bool flag45;
        public bool Flag45 { get { return flag45; } set { flag45 = value; } }

        private bool flag46;
        public bool Flag46 { get { return flag46; } set { flag46 = value; } }

        private bool flag47;
        public bool Flag47 { get { return flag47; } set { flag47 = value; } }

        private bool flag48;
        public bool Flag48 { get { return flag48; } set { flag48 = value; } }

        private bool flag49;
        public bool Flag49 { get { return flag49; } set { flag49 = value; } }

        private bool flag50;
        public bool Flag50 { get { return flag50; } set { flag50 = value; } }

        private bool flag51;
        public bool Flag51 { get { return flag51; } set { flag51 = value; } }

        private bool flag52;
        public bool Flag52 { get { return flag52; } set { flag52 = value; } }

        private bool flag53;
        public bool Flag53 { get { return flag53; } set { flag53 = value; } }

        private bool flag54;
        public bool Flag54 { get { return flag54; } set { flag54 = value; } }

        private bool flag55;
        public bool Flag55 { get { return flag55; } set { flag55 = value; } }

        private bool flag56;
        public bool Flag56 { get { return flag56; } set { flag56 = value; } }

        private bool flag57;
        public bool Flag57 { get { return flag57; } set { flag57 = value; } }

        private bool flag58;
        public bool Flag58 { get { return flag58; } set { flag58 = value; } }

        private bool flag59;
        public bool Flag59 { get { return flag59; } set { flag59 = value; } }

        private bool flag60;
        public bool Flag60 { get { return flag60; } set { flag60 = value; } }

        private bool flag61;
        public bool Flag61 { get { return flag61; } set { flag61 = value; } }

        private bool flag62;
        public bool Flag62 { get { return flag62; } set { flag62 = value; } }

        private bool flag63;
        public bool Flag63 { get { return flag63; } set { flag63 = value; } }

        private bool flag64;
        public bool Flag64 { get { return flag64; } set { flag64 = value; } }

        private bool flag65;
        public bool Flag65 { get { return flag65; } set { flag65 = value; } }

        private bool flag66;
        public bool Flag66 { get { return flag66; } set { flag66 = value; } }

        private bool flag67;
        public bool Flag67 { get { return flag67; } set { flag67 = value; } }

        private bool flag68;
        public bool Flag68 { get { return flag68; } set { flag68 = value; } }

        private bool flag69;
        public bool Flag69 { get { return flag69; } set { flag69 = value; } }

        private bool flag70;
        public bool Flag70 { get { return flag70; } set { flag70 = value; } }

        private bool flag71;
        public bool Flag71 { get { return flag71; } set { flag71 = value; } }

        private bool flag72;
        public bool Flag72 { get { return flag72; } set { flag72 = value; } }

        private bool flag73;
        public bool Flag73 { get { return flag73; } set { flag73 = value; } }

        private bool flag74;
        public bool Flag74 { get { return flag74; } set { flag74 = value; } }

        private bool flag75;
        public bool Flag75 { get { return flag75; } set { flag75 = value; } }

        private bool flag76;
        public bool Flag76 { get { return flag76; } set { flag76 = value; } }

        private bool flag77;
        public bool Flag77 { get { return flag77; } set { flag77 = value; } }

        private bool flag78;
        public bool Flag78 { get { return flag78; } set { flag78 = value; } }

        private bool flag79;
        public bool Flag79 { get { return flag79; } set { flag79 = value; } }

        private bool flag80;
        public bool Flag80 { get { return flag80; } set { flag80 = value; } }

        private bool flag81;
        public bool Flag81 { get { return flag81; } set { flag81 = value; } }

        private bool flag82;
        public bool Flag82 { get { return flag82; } set { flag82 = value; } }

        private bool flag83;
        public bool Flag83 { get { return flag83; } set { flag83 = value; } }

        private bool flag84;
        public bool Flag84 { get { return flag84; } set { flag84 = value; } }

        private bool flag85;
        public bool Flag85 { get { return flag85; } set { flag85 = value; } }

        private bool flag86;
        public bool Flag86 { get { return flag86; } set { flag86 = value; } }

        private bool flag87;
        public bool Flag87 { get { return flag87; } set { flag87 = value; } }

        private bool flag88;
        public bool Flag88 { get { return flag88; } set { flag88 = value; } }

        /// <summary>
        /// TextSetting is the only reference-typed setting, and the constructor never assigns it,
        /// so the getter returns null on a new instance. Code that reads it before anything sets it
        /// must handle null. The setter also accepts null or an empty string without complaint.
        /// </summary>
        private string textSetting;
        public string TextSetting { get { return textSetting; } set { textSetting = value; } }

        /// <summary>
        /// Flag89 is declared after TextSetting, but the numbering of the flags continues as
        /// before. The constructor sets it false explicitly, which is also its default.
        /// </summary>
        private bool flag89;
        public bool Flag89 { get { return flag89; } set { flag89 = value; } }

        private bool flag90;
        public bool Flag90 { get { return flag90; } set { flag90 = value; } }

        private bool flag91;
        public bool Flag91 { get { return flag91; } set { flag91 = value; } }

        private bool flag92;
        public bool Flag92 { get { return flag92; } set { flag92 = value; } }

        private bool flag93;
        public bool Flag93 { get { return flag93; } set { flag93 = value; } }

        private bool flag94;
        public bool Flag94 { get { return flag94; } set { flag94 = value; } }

        private bool flag95;
        public bool Flag95 { get { return flag95; } set { flag95 = value; } }

        private bool flag96;
        public bool Flag96 { get { return flag96; } set { flag96 = value; } }

        private bool flag97;
        public bool Flag97 { get { return flag97; } set { flag97 = value; } }

        private bool flag98;
        public bool Flag98 { get { return flag98; } set { flag98 = value; } }

        private bool flag99;
        public bool Flag99 { get { return flag99; } set { flag99 = value; } }

        private bool flag100;
        public bool Flag100 { get { return flag100; } set { flag100 = value; } }

        private bool flag101;
        public bool Flag101 { get { return flag101; } set { flag101 = value; } }

        private bool flag102;
        public bool Flag102 { get { return flag102; } set { flag102 = value; } }

        private bool flag103;
        public bool Flag103 { get { return flag103; } set { flag103 = value; } }

        private bool flag104;
        public bool Flag104 { get { return flag104; } set { flag104 = value; } }

        private bool flag105;
        public bool Flag105 { get { return flag105; } set { flag105 = value; } }

        private bool flag106;
        public bool Flag106 { get { return flag106; } set { flag106 = value; } }

        private bool flag107;
        public bool Flag107 { get { return flag107; } set { flag107 = value; } }

        private bool flag108;
        public bool Flag108 { get { return flag108; } set { flag108 = value; } }

        private bool flag109;
        public bool Flag109 { get { return flag109; } set { flag109 = value; } }

        private bool flag110;
        public bool Flag110 { get { return flag110; } set { flag110 = value; } }

        private bool flag111;
        public bool Flag111 { get { return flag111; } set { flag111 = value; } }

        /// <summary>
        /// Builds an instance with its defaults by calling each property setter in turn. Each
        /// setter writes only its own backing field, and nothing reads another setting, so the
        /// order of the assignments below has no effect and regrouping them is harmless. For
        /// example, new FeatureSettings() gives IntSetting1 10, IntSetting2 5, IntSetting3 10,
        /// IntSetting4 0, IntSetting5 2, IntSetting6 2, Flag1 false, Flag2 true and TextSetting
        /// null.
        /// </summary>
        public FeatureSettings()
        {
            // IntSetting1 and IntSetting3 both start at 10, and IntSetting2 starts at 5. These are
            // only starting values: no code here keeps them in a range or ties them to each other.
            IntSetting1 = 10;
            IntSetting2 = 5;
            IntSetting3 = 10;
            IntSetting4 = 0;
            // IntSetting5 and IntSetting6 both start at 2.
            IntSetting5 = 2;
            IntSetting6 = 2;
            Flag2 = true;
            Flag3 = true;
            Flag4 = true;
            Flag5 = true;
            // The assignments are not in numeric order: Flag24, Flag10 and Flag23 come between
            // Flag5 and Flag12. To check a flag's default, search by name rather than scanning a
            // range.
            Flag24 = true;
            Flag10 = true;
            Flag23 = true;
            Flag12 = true;
            Flag6 = true;
            Flag13 = true;
            Flag7 = true;
            // Flag25 to Flag28 are set false explicitly. A bool field already starts false, so
            // these four lines change nothing but make the default visible. Changing one of them
            // to true would change what a new instance reports.
            Flag25 = false;
            Flag26 = false;
            Flag27 = false;
            Flag28 = false;
            Flag16 = true;
            Flag17 = true;
            Flag18 = true;
            Flag19 = true;
            Flag29 = true;
            Flag30 = true;
            Flag31 = true;
            // Flag39 to Flag49 are turned on as a run. Flag38 is turned on separately at the end
            // of this block, and Flag50 is skipped, so it stays false.
            Flag39 = true;
            Flag40 = true;
            Flag41 = true;
            Flag42 = true;
            Flag43 = true;
            Flag44 = true;
            Flag45 = true;
            Flag46 = true;
            Flag47 = true;
            Flag48 = true;
            Flag49 = true;
            Flag51 = true;
            Flag52 = true;
            Flag53 = true;
            Flag54 = true;
            // Flag69 is written before Flag66, but all of Flag65 to Flag69 end up true either way.
            Flag65 = true;
            Flag69 = true;
            Flag66 = true;
            Flag67 = true;
            Flag68 = true;
            Flag55 = true;
            Flag64 = true;
            Flag56 = true;
            Flag57 = true;
            Flag58 = true;
            // Flag59 is the only flag from Flag55 to Flag64 that is written false; all its
            // neighbors in that range are set true.
            Flag59 = false;
            Flag60 = true;
            Flag61 = true;
            Flag62 = true;
            Flag63 = true;
            Flag38 = true;

            // Flag72 and Flag75 are missing from this run but are set true further down, so every
            // flag from Flag70 to Flag77 ends up true.
            Flag70 = true;
            Flag71 = true;
            Flag73 = true;
            Flag74 = true;
            // Flag83 is written false explicitly. Flag84 is set true in the next block and Flag85
            // just below, while Flag78 to Flag80 are not assigned at all.
            Flag83 = false;
            Flag76 = true;
            Flag77 = true;
            Flag85 = true;
            Flag81 = true;
            Flag82 = true;


            // Flag105, Flag90 and Flag86 are turned on first in this block. Flag86 belongs to the
            // lower numbering but is grouped with these.
            Flag105 = true;
            Flag90 = true;
            Flag86 = true;
            // Flag89, Flag106 and Flag107 are set false explicitly, which matches their default.
            // Flag108, set right after them, is true.
            Flag89 = false;
            Flag106 = false;
            Flag107 = false;
            Flag108 = true;
            Flag72 = true;
            Flag92 = true;
            Flag75 = true;
            Flag93 = true;
            Flag94 = true;
            Flag96 = true;
            Flag95 = true;
            // Flag84 is turned on here rather than next to Flag83 and Flag85.
            Flag84 = true;
            Flag99 = true;
            Flag101 = true;
            Flag102 = true;
            Flag100 = true;
            Flag104 = true;
            // Flag109 is the last assignment. Since Flag110, Flag111 and TextSetting are never
            // written here, a caller gets false, false and null for them until it sets them.
            Flag109 = true;
        }
    }

}
