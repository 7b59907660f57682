/*
 * Emulates DVR channel presets: a text request naming a channel arrives on one serial input, and
 * the module answers by pulsing one of 25 digital outputs. When the name is unknown, it writes an
 * error message and pulses an error output instead. LogosSplusInitialize creates and registers
 * every input and output, and attaches the change handler last, so it has to run before any
 * request can be handled. Each request is first checked against the BUSY output, and while BUSY
 * reads nonzero the request is dropped with no output at all. Matching ignores letter case but
 * otherwise compares whole strings, and the first equal name decides which pulse fires.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;

namespace UserModule_DVRPRESETEMULATOR_V2_0
{
    /// <summary>
    /// Holds the signal objects as instance fields shared between two places: initialization fills
    /// them, and the change handler reads REQUESTIN and BUSY and writes ERRORMSG, ERROR and the
    /// channel outputs. The nested classes give the runtime an NVRAM structure with no members, and
    /// wrappers that return integers for the event and mutex primitives.
    /// </summary>
    public class UserModuleClass_DVRPRESETEMULATOR_V2_0 : SplusObject
    {
        /// <summary>
        /// Signal indices count separately for each kind of signal, so the string input, BUSY and
        /// ERRORMSG can all use index 0 without clashing. Each of them is registered in a different
        /// list: m_StringInputList, m_DigitalOutputList or m_StringOutputList.
        /// </summary>
        private const uint REQUESTIN__AnalogSerialInput__ = 0;
        /// <summary>
        /// BUSY and ERROR take digital output indices 0 and 1, which is why the channel block below
        /// starts at 2.
        /// </summary>
        private const uint BUSY__DigitalOutput__ = 0;
        private const uint ERROR__DigitalOutput__ = 1;
        /// <summary>
        /// Base index for the channel block: SELECTCHANNEL[n] is registered at 2 + (n - 1), so
        /// SELECTCHANNEL[1] sits at 2 and SELECTCHANNEL[25] at 26. Lowering this base without
        /// moving BUSY and ERROR would put two outputs under the same key in the digital output
        /// list.
        /// </summary>
        private const uint SELECTCHANNEL__DigitalOutput__ = 2;
        /// <summary>
        /// The only string output; after a rejected request it carries that request's error text.
        /// </summary>
        private const uint ERRORMSG__AnalogSerialOutput__ = 0;
        
        /// <summary>
        /// The channel request text, registered with a capacity of 255 characters in
        /// LogosSplusInitialize.
        /// </summary>
        StringInput REQUESTIN;
        /// <summary>
        /// The handler only reads this output's current value, and a nonzero value makes it ignore
        /// the incoming request completely.
        /// </summary>
        DigitalOutput BUSY;
        /// <summary>
        /// Pulsed high and then low once for each request that equals no channel name, after
        /// ERRORMSG has been written.
        /// </summary>
        DigitalOutput ERROR;
        /// <summary>
        /// One-based array of 25 preset outputs. Initialization fills slots 1 to 25, and the
        /// handler uses only those slots, one per channel name.
        /// </summary>
        InOutArray<DigitalOutput> SELECTCHANNEL;
        StringOutput ERRORMSG;
        /// <summary>
        /// Holds the module's nonvolatile structure, whose class declares no members; it is created
        /// first and published last during initialization.
        /// </summary>
        private SplusNVRAM _SplusNVRAM;
        
        /// <summary>
        /// Handles each change of REQUESTIN with a chain of case-insensitive comparisons against 25
        /// channel names in a fixed order. The first equal name pulses its SELECTCHANNEL output and
        /// ends the chain; a request that equals none of them reaches the final else, which reports
        /// it through ERRORMSG and ERROR. Example: the text "cnn" fails "ESPN", equals "CNN" and
        /// pulses SELECTCHANNEL[2]. The method returns this in every case.
        /// </summary>
        object REQUESTIN_OnChange_0 (object __EventInfo__)
        
            { 
            // The cast sits outside the try block, so a non-SignalEventArgs argument would throw
            // before either handler below runs. Declaring __Args__ here is what lets the finally
            // block pass it to ObjectFinallyHandler.
            SignalEventArgs __Args__ = (SignalEventArgs) __EventInfo__;
            // Any exception inside the matching goes to ObjectCatchHandler instead of leaving the
            // method, and ObjectFinallyHandler runs after both normal and failed passes.
            try
            {
                // Starts the execution context for this event; below, the context is used only to
                // record the position of each step and never affects which output fires.
                SplusExecutionContext __context__ = SplusThreadStartCode(__Args__);
                // Local buffer for the request, with the same 255-character ASCII capacity as
                // REQUESTIN, so every comparison and the error message read this one value.
                CrestronString Req;
                Req  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 255, this );
                
                
                __context__.SourceCodeLine = 42;
                // A nonzero BUSY skips the whole body: no comparison runs, no output pulses, and
                // ERRORMSG keeps its previous text. A request that arrives while busy is therefore
                // lost, not held for later.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( BUSY  .Value == 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 44;
                    // The request is loaded only after the BUSY check passes, so a dropped request
                    // leaves Req empty and unused.
                    Req  .UpdateValue ( REQUESTIN  ) ; 
                    __context__.SourceCodeLine = 46;
                    // CompareStringsNoCase yields 0 for equal text, so each test checks for
                    // equality with case ignored, and "espn", "Espn" and "ESPN" all select slot 1.
                    // The whole string must match, so a request with extra characters, such as a
                    // trailing space or line ending, fails every test and lands in the error
                    // branch.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.CompareStringsNoCase( Req , "ESPN" ) == 0 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 48;
                        // Each match drives its output high and then low in the same handler, a
                        // momentary pulse, so anything watching the output must react to the
                        // rising edge, not to a held level. SELECTCHANNEL[1] is digital output
                        // index 2.
                        SELECTCHANNEL [ 1] .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 49;
                        // Returning the output to 0 readies it for the next request with the same
                        // name. Without this step, a second ESPN request would find the output
                        // already high and produce no new rising edge.
                        SELECTCHANNEL [ 1] .Value = (ushort) ( 0 ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 51;
                        // CNN maps to SELECTCHANNEL[2], digital output index 3. Every later test
                        // follows the same pattern: array slot n is output index n + 1.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.CompareStringsNoCase( Req , "CNN" ) == 0 ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 53;
                            SELECTCHANNEL [ 2] .Value = (ushort) ( 1 ) ; 
                            __context__.SourceCodeLine = 54;
                            SELECTCHANNEL [ 2] .Value = (ushort) ( 0 ) ; 
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 56;
                            // TNT selects slot 3, output index 4.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.CompareStringsNoCase( Req , "TNT" ) == 0 ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 58;
                                SELECTCHANNEL [ 3] .Value = (ushort) ( 1 ) ; 
                                __context__.SourceCodeLine = 59;
                                SELECTCHANNEL [ 3] .Value = (ushort) ( 0 ) ; 
                                } 
                            
                            else 
                                {
                                __context__.SourceCodeLine = 61;
                                // Names with spaces must match with the same spacing: "national
                                // geographic" selects slot 4 (output index 5), but
                                // "NationalGeographic" or a version with a double space falls
                                // through to the error branch.
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.CompareStringsNoCase( Req , "National Geographic" ) == 0 ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 64;
                                    SELECTCHANNEL [ 4] .Value = (ushort) ( 1 ) ; 
                                    __context__.SourceCodeLine = 65;
                                    SELECTCHANNEL [ 4] .Value = (ushort) ( 0 ) ; 
                                    } 
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 67;
                                    // MTV selects slot 5, output index 6.
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.CompareStringsNoCase( Req , "MTV" ) == 0 ))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 69;
                                        SELECTCHANNEL [ 5] .Value = (ushort) ( 1 ) ; 
                                        __context__.SourceCodeLine = 70;
                                        SELECTCHANNEL [ 5] .Value = (ushort) ( 0 ) ; 
                                        } 
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 72;
                                        // Fox News is tested before FOX, but the order makes no
                                        // difference because whole-string equality keeps "FOX
                                        // NEWS" (slot 6, index 7) and "fox" (slot 12) apart.
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.CompareStringsNoCase( Req , "Fox News" ) == 0 ))  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 74;
                                            SELECTCHANNEL [ 6] .Value = (ushort) ( 1 ) ; 
                                            __context__.SourceCodeLine = 75;
                                            SELECTCHANNEL [ 6] .Value = (ushort) ( 0 ) ; 
                                            } 
                                        
                                        else 
                                            {
                                            __context__.SourceCodeLine = 77;
                                            // Weather Channel selects slot 7, output index 8; the
                                            // space is part of the name to be matched.
                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.CompareStringsNoCase( Req , "Weather Channel" ) == 0 ))  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 79;
                                                SELECTCHANNEL [ 7] .Value = (ushort) ( 1 ) ; 
                                                __context__.SourceCodeLine = 80;
                                                SELECTCHANNEL [ 7] .Value = (ushort) ( 0 ) ; 
                                                } 
                                            
                                            else 
                                                {
                                                __context__.SourceCodeLine = 82;
                                                // CBS selects slot 8, output index 9.
                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.CompareStringsNoCase( Req , "CBS" ) == 0 ))  ) ) 
                                                    { 
                                                    __context__.SourceCodeLine = 84;
                                                    SELECTCHANNEL [ 8] .Value = (ushort) ( 1 ) ; 
                                                    __context__.SourceCodeLine = 85;
                                                    SELECTCHANNEL [ 8] .Value = (ushort) ( 0 ) ; 
                                                    } 
                                                
                                                else 
                                                    {
                                                    __context__.SourceCodeLine = 87;
                                                    // BBC selects slot 9, output index 10.
                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.CompareStringsNoCase( Req , "BBC" ) == 0 ))  ) ) 
                                                        { 
                                                        __context__.SourceCodeLine = 89;
                                                        SELECTCHANNEL [ 9] .Value = (ushort) ( 1 ) ; 
                                                        __context__.SourceCodeLine = 90;
                                                        SELECTCHANNEL [ 9] .Value = (ushort) ( 0 ) ; 
                                                        } 
                                                    
                                                    else 
                                                        {
                                                        __context__.SourceCodeLine = 92;
                                                        // Only a request of exactly these three letters
                                                        // equals NBC, so "NBC SPORTS" fails here and is
                                                        // caught later at slot 18. NBC itself is slot 10,
                                                        // output index 11.
                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.CompareStringsNoCase( Req , "NBC" ) == 0 ))  ) ) 
                                                            { 
                                                            __context__.SourceCodeLine = 95;
                                                            SELECTCHANNEL [ 10] .Value = (ushort) ( 1 ) ; 
                                                            __context__.SourceCodeLine = 96;
                                                            SELECTCHANNEL [ 10] .Value = (ushort) ( 0 ) ; 
                                                            } 
                                                        
                                                        else 
                                                            {
                                                            __context__.SourceCodeLine = 98;
                                                            // ABC selects slot 11, output index 12.
                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.CompareStringsNoCase( Req , "ABC" ) == 0 ))  ) ) 
                                                                { 
                                                                __context__.SourceCodeLine = 100;
                                                                SELECTCHANNEL [ 11] .Value = (ushort) ( 1 ) ; 
                                                                __context__.SourceCodeLine = 101;
                                                                SELECTCHANNEL [ 11] .Value = (ushort) ( 0 ) ; 
                                                                } 
                                                            
                                                            else 
                                                                {
                                                                __context__.SourceCodeLine = 103;
                                                                // FOX selects slot 12, output index 13. It stays
                                                                // distinct from FX at slot 22 because the two
                                                                // strings differ in length.
                                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.CompareStringsNoCase( Req , "FOX" ) == 0 ))  ) ) 
                                                                    { 
                                                                    __context__.SourceCodeLine = 105;
                                                                    SELECTCHANNEL [ 12] .Value = (ushort) ( 1 ) ; 
                                                                    __context__.SourceCodeLine = 106;
                                                                    SELECTCHANNEL [ 12] .Value = (ushort) ( 0 ) ; 
                                                                    } 
                                                                
                                                                else 
                                                                    {
                                                                    __context__.SourceCodeLine = 108;
                                                                    // PBS selects slot 13, output index 14.
                                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.CompareStringsNoCase( Req , "PBS" ) == 0 ))  ) ) 
                                                                        { 
                                                                        __context__.SourceCodeLine = 110;
                                                                        SELECTCHANNEL [ 13] .Value = (ushort) ( 1 ) ; 
                                                                        __context__.SourceCodeLine = 111;
                                                                        SELECTCHANNEL [ 13] .Value = (ushort) ( 0 ) ; 
                                                                        } 
                                                                    
                                                                    else 
                                                                        {
                                                                        __context__.SourceCodeLine = 113;
                                                                        // The names from here on are written in upper case,
                                                                        // which changes nothing because case is ignored. MLB
                                                                        // NETWORK selects slot 14, output index 15.
                                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.CompareStringsNoCase( Req , "MLB NETWORK" ) == 0 ))  ) ) 
                                                                            { 
                                                                            __context__.SourceCodeLine = 115;
                                                                            SELECTCHANNEL [ 14] .Value = (ushort) ( 1 ) ; 
                                                                            __context__.SourceCodeLine = 116;
                                                                            SELECTCHANNEL [ 14] .Value = (ushort) ( 0 ) ; 
                                                                            } 
                                                                        
                                                                        else 
                                                                            {
                                                                            __context__.SourceCodeLine = 118;
                                                                            // NFL NETWORK selects slot 15, output index 16.
                                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.CompareStringsNoCase( Req , "NFL NETWORK" ) == 0 ))  ) ) 
                                                                                { 
                                                                                __context__.SourceCodeLine = 120;
                                                                                SELECTCHANNEL [ 15] .Value = (ushort) ( 1 ) ; 
                                                                                __context__.SourceCodeLine = 121;
                                                                                SELECTCHANNEL [ 15] .Value = (ushort) ( 0 ) ; 
                                                                                } 
                                                                            
                                                                            else 
                                                                                {
                                                                                __context__.SourceCodeLine = 123;
                                                                                // NBA TV selects slot 16, output index 17.
                                                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.CompareStringsNoCase( Req , "NBA TV" ) == 0 ))  ) ) 
                                                                                    { 
                                                                                    __context__.SourceCodeLine = 125;
                                                                                    SELECTCHANNEL [ 16] .Value = (ushort) ( 1 ) ; 
                                                                                    __context__.SourceCodeLine = 126;
                                                                                    SELECTCHANNEL [ 16] .Value = (ushort) ( 0 ) ; 
                                                                                    } 
                                                                                
                                                                                else 
                                                                                    {
                                                                                    __context__.SourceCodeLine = 128;
                                                                                    // GOLF CHANNEL selects slot 17, output index 18.
                                                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.CompareStringsNoCase( Req , "GOLF CHANNEL" ) == 0 ))  ) ) 
                                                                                        { 
                                                                                        __context__.SourceCodeLine = 130;
                                                                                        SELECTCHANNEL [ 17] .Value = (ushort) ( 1 ) ; 
                                                                                        __context__.SourceCodeLine = 131;
                                                                                        SELECTCHANNEL [ 17] .Value = (ushort) ( 0 ) ; 
                                                                                        } 
                                                                                    
                                                                                    else 
                                                                                        {
                                                                                        __context__.SourceCodeLine = 133;
                                                                                        // NBC SPORTS selects slot 18, output index 19, and
                                                                                        // is reached only after the three-letter NBC test
                                                                                        // has failed.
                                                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.CompareStringsNoCase( Req , "NBC SPORTS" ) == 0 ))  ) ) 
                                                                                            { 
                                                                                            __context__.SourceCodeLine = 135;
                                                                                            SELECTCHANNEL [ 18] .Value = (ushort) ( 1 ) ; 
                                                                                            __context__.SourceCodeLine = 136;
                                                                                            SELECTCHANNEL [ 18] .Value = (ushort) ( 0 ) ; 
                                                                                            } 
                                                                                        
                                                                                        else 
                                                                                            {
                                                                                            __context__.SourceCodeLine = 138;
                                                                                            // FOOD NETWORK selects slot 19, output index 20.
                                                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.CompareStringsNoCase( Req , "FOOD NETWORK" ) == 0 ))  ) ) 
                                                                                                { 
                                                                                                __context__.SourceCodeLine = 140;
                                                                                                SELECTCHANNEL [ 19] .Value = (ushort) ( 1 ) ; 
                                                                                                __context__.SourceCodeLine = 141;
                                                                                                SELECTCHANNEL [ 19] .Value = (ushort) ( 0 ) ; 
                                                                                                } 
                                                                                            
                                                                                            else 
                                                                                                {
                                                                                                __context__.SourceCodeLine = 143;
                                                                                                // SPIKE selects slot 20, output index 21.
                                                                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.CompareStringsNoCase( Req , "SPIKE" ) == 0 ))  ) ) 
                                                                                                    { 
                                                                                                    __context__.SourceCodeLine = 145;
                                                                                                    SELECTCHANNEL [ 20] .Value = (ushort) ( 1 ) ; 
                                                                                                    __context__.SourceCodeLine = 146;
                                                                                                    SELECTCHANNEL [ 20] .Value = (ushort) ( 0 ) ; 
                                                                                                    } 
                                                                                                
                                                                                                else 
                                                                                                    {
                                                                                                    __context__.SourceCodeLine = 148;
                                                                                                    // TBS selects slot 21, output index 22.
                                                                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.CompareStringsNoCase( Req , "TBS" ) == 0 ))  ) ) 
                                                                                                        { 
                                                                                                        __context__.SourceCodeLine = 150;
                                                                                                        SELECTCHANNEL [ 21] .Value = (ushort) ( 1 ) ; 
                                                                                                        __context__.SourceCodeLine = 151;
                                                                                                        SELECTCHANNEL [ 21] .Value = (ushort) ( 0 ) ; 
                                                                                                        } 
                                                                                                    
                                                                                                    else 
                                                                                                        {
                                                                                                        __context__.SourceCodeLine = 153;
                                                                                                        // FX selects slot 22, output index 23.
                                                                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.CompareStringsNoCase( Req , "FX" ) == 0 ))  ) ) 
                                                                                                            { 
                                                                                                            __context__.SourceCodeLine = 155;
                                                                                                            SELECTCHANNEL [ 22] .Value = (ushort) ( 1 ) ; 
                                                                                                            __context__.SourceCodeLine = 156;
                                                                                                            SELECTCHANNEL [ 22] .Value = (ushort) ( 0 ) ; 
                                                                                                            } 
                                                                                                        
                                                                                                        else 
                                                                                                            {
                                                                                                            __context__.SourceCodeLine = 158;
                                                                                                            // COMEDY CENTRAL selects slot 23, output index 24.
                                                                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.CompareStringsNoCase( Req , "COMEDY CENTRAL" ) == 0 ))  ) ) 
                                                                                                                { 
                                                                                                                __context__.SourceCodeLine = 160;
                                                                                                                SELECTCHANNEL [ 23] .Value = (ushort) ( 1 ) ; 
                                                                                                                __context__.SourceCodeLine = 161;
                                                                                                                SELECTCHANNEL [ 23] .Value = (ushort) ( 0 ) ; 
                                                                                                                } 
                                                                                                            
                                                                                                            else 
                                                                                                                {
                                                                                                                __context__.SourceCodeLine = 163;
                                                                                                                // SHOWTIME selects slot 24, output index 25.
                                                                                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.CompareStringsNoCase( Req , "SHOWTIME" ) == 0 ))  ) ) 
                                                                                                                    { 
                                                                                                                    __context__.SourceCodeLine = 165;
                                                                                                                    SELECTCHANNEL [ 24] .Value = (ushort) ( 1 ) ; 
                                                                                                                    __context__.SourceCodeLine = 166;
                                                                                                                    SELECTCHANNEL [ 24] .Value = (ushort) ( 0 ) ; 
                                                                                                                    } 
                                                                                                                
                                                                                                                else 
                                                                                                                    {
                                                                                                                    __context__.SourceCodeLine = 168;
                                                                                                                    // This is the last name and uses the last slot: CNBC
                                                                                                                    // WORLD pulses SELECTCHANNEL[25], digital output
                                                                                                                    // index 26. A further channel would need a larger
                                                                                                                    // array in LogosSplusInitialize as well as a new
                                                                                                                    // test in this chain.
                                                                                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.CompareStringsNoCase( Req , "CNBC WORLD" ) == 0 ))  ) ) 
                                                                                                                        { 
                                                                                                                        __context__.SourceCodeLine = 170;
                                                                                                                        SELECTCHANNEL [ 25] .Value = (ushort) ( 1 ) ; 
                                                                                                                        __context__.SourceCodeLine = 171;
                                                                                                                        SELECTCHANNEL [ 25] .Value = (ushort) ( 0 ) ; 
                                                                                                                        } 
                                                                                                                    
                                                                                                                    else 
                                                                                                                        { 
                                                                                                                        __context__.SourceCodeLine = 175;
                                                                                                                        // Reached only when the request equals none of the
                                                                                                                        // 25 names, which also covers an empty request if
                                                                                                                        // one arrives. The request is embedded between
                                                                                                                        // single quotes, so an unmatched "HBO" produces
                                                                                                                        // Invalid channel received.  'HBO'. The message is
                                                                                                                        // written before ERROR rises, so a listener reacting
                                                                                                                        // to the edge already reads the new text.
                                                                                                                        MakeString ( ERRORMSG , "Invalid channel received.  \'{0}\'", Req ) ; 
                                                                                                                        __context__.SourceCodeLine = 176;
                                                                                                                        // ERROR is pulsed in the same way as the channel
                                                                                                                        // outputs, and ERRORMSG keeps its text after the
                                                                                                                        // pulse until the next unmatched request replaces
                                                                                                                        // it.
                                                                                                                        ERROR . Value = (ushort) ( 1 ) ; 
                                                                                                                        __context__.SourceCodeLine = 177;
                                                                                                                        ERROR . Value = (ushort) ( 0 ) ; 
                                                                                                                        } 
                                                                                                                    
                                                                                                                    }
                                                                                                                
                                                                                                                }
                                                                                                            
                                                                                                            }
                                                                                                        
                                                                                                        }
                                                                                                    
                                                                                                    }
                                                                                                
                                                                                                }
                                                                                            
                                                                                            }
                                                                                        
                                                                                        }
                                                                                    
                                                                                    }
                                                                                
                                                                                }
                                                                            
                                                                            }
                                                                        
                                                                        }
                                                                    
                                                                    }
                                                                
                                                                }
                                                            
                                                            }
                                                        
                                                        }
                                                    
                                                    }
                                                
                                                }
                                            
                                            }
                                        
                                        }
                                    
                                    }
                                
                                }
                            
                            }
                        
                        }
                    
                    }
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __Args__ ); }
            // The same value is returned for matched, unmatched, ignored and failed requests, so
            // callers cannot tell these outcomes apart from the result.
            return this;
            
        }
        
    /// <summary>
    /// Runs only the module's start-up code; all matching and output work happens in the change
    /// handler, so this method writes no signal.
    /// </summary>
    public override object FunctionMain (  object __obj__ ) 
        { 
        // A failure in start-up goes to ObjectCatchHandler, and ObjectFinallyHandler runs whether
        // start-up succeeded or not.
        try
        {
            SplusFunctionMainStartCode();
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        // Hands back the object it was given, without changes.
        return __obj__;
        
    }
    
    /// <summary>
    /// Builds every signal object and registers each one in the runtime list for its kind under its
    /// index constant. Only after that does it attach the REQUESTIN handler, so the outputs the
    /// handler writes already exist when it is attached.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        // Created first so it can be populated and assigned to NVRAM at the end of this method.
        _SplusNVRAM = new SplusNVRAM( this );
        
        // Each output is built with its index constant and then added to the list under that same
        // constant, which keeps object and key consistent.
        BUSY = new DigitalOutput( BUSY__DigitalOutput__, this );
        m_DigitalOutputList.Add( BUSY__DigitalOutput__, BUSY );
        
        ERROR = new DigitalOutput( ERROR__DigitalOutput__, this );
        m_DigitalOutputList.Add( ERROR__DigitalOutput__, ERROR );
        
        // The array is sized for 25 slots and filled from slot 1, which matches the handler's
        // one-based indexing.
        SELECTCHANNEL = new InOutArray<DigitalOutput>( 25, this );
        for( uint i = 0; i < 25; i++ )
        {
            // Slot i + 1 gets output index 2 + i: for i = 0 that is slot 1 at index 2, and for i =
            // 24 it is slot 25 at index 26, directly after ERROR at 1.
            SELECTCHANNEL[i+1] = new DigitalOutput( SELECTCHANNEL__DigitalOutput__ + i, this );
            // Registered under the same index the output was built with, so a lookup by index
            // finds this slot's object.
            m_DigitalOutputList.Add( SELECTCHANNEL__DigitalOutput__ + i, SELECTCHANNEL[i+1] );
        }
        
        // The 255 here sets the input's size; Req in the handler is built with the same 255
        // capacity.
        REQUESTIN = new StringInput( REQUESTIN__AnalogSerialInput__, 255, this );
        m_StringInputList.Add( REQUESTIN__AnalogSerialInput__, REQUESTIN );
        
        // Registered in the string output list, separate from the string input list that also uses
        // index 0.
        ERRORMSG = new StringOutput( ERRORMSG__AnalogSerialOutput__, this );
        m_StringOutputList.Add( ERRORMSG__AnalogSerialOutput__, ERRORMSG );
        
        
        // The module's only event hookup: every serial change on REQUESTIN calls
        // REQUESTIN_OnChange_0.
        REQUESTIN.OnSerialChange.Add( new InputChangeHandlerWrapper( REQUESTIN_OnChange_0, false ) );
        
        // Runs after all signals are registered and before the structure is assigned to NVRAM.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        // Publishes the structure through the base class's NVRAM member once it has been
        // populated.
        NVRAM = _SplusNVRAM;
    }
    
    /// <summary>
    /// Does nothing; all set-up for this module is in LogosSplusInitialize.
    /// </summary>
    public override void LogosSimplSharpInitialize()
    {
        
        
    }
    
     /// <summary>
     /// Passes the instance name, reference id and encoding to the base class and does nothing
     /// else. The signal fields stay null until LogosSplusInitialize creates them.
     /// </summary>
     public UserModuleClass_DVRPRESETEMULATOR_V2_0 ( string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    
    /// <summary>
    /// Returns 1 for null and 0 otherwise, giving an integer flag in place of a bool.
    /// </summary>
    public int IsNull( Object obj ) 
        { 
        return obj == null ? 1 : 0;
            
        }
        
    /// <summary>
    /// Marks the NVRAM structure class for the runtime with these attribute arguments.
    /// </summary>
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        /// <summary>
        /// The class declares no fields, so the structure carries no data; the constructor only
        /// hands the owning module to the base class.
        /// </summary>
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) { }
        
        
    };
    
     /// <summary>
     /// Wraps CEvent so that each operation with a bool result returns 1 for true and 0 for false;
     /// Close passes straight through.
     /// </summary>
     public class __CEvent__ : CEvent
     {
         public __CEvent__() {}
         public void Close() { base.Close(); }
         /// <summary>
         /// Reset and Set return 1 when the base call reports true and 0 when it reports false.
         /// </summary>
         public int Reset() { return base.Reset() ? 1 : 0; }
         public int Set() { return base.Set() ? 1 : 0; }
         /// <summary>
         /// Returns 1 when base.Wait reports true for the given timeOutInMs and 0 when it reports
         /// false.
         /// </summary>
         public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
     }
     /// <summary>
     /// Wraps CMutex in the same way: ReleaseMutex and Close pass through, and the bool result of
     /// waiting becomes an integer.
     /// </summary>
     public class __CMutex__ : CMutex
     {
         public __CMutex__() {}
         public void Close() { base.Close(); }
         public void ReleaseMutex() { base.ReleaseMutex(); }
         /// <summary>
         /// Returns 1 when base.WaitForMutex reports true and 0 when it reports false.
         /// </summary>
         public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
     }
}
}
