/*
 * Names the one-byte codes that identify WiSafe2 device types and the bits of a one-byte alarm
 * status field. AlarmTypes groups its codes by numeric range, with each member's hex value written
 * beside it. AlarmIdentFlags gives each member its own bit, so a single status byte can carry
 * several conditions at once.
 */
using System;

namespace WiSafe2
{
    /// <summary>
    /// Enum for WiSafe2 alarm types
    /// </summary>
    public enum AlarmTypes
    {
        /// <summary>
        /// Zero names no device type. Casting any unlisted byte, such as 0x42, still gives an
        /// AlarmTypes value, but one with no name, and Enum.IsDefined returns false for it.
        /// </summary>
        None = 0X0,
        /// <summary>
        /// Codes in this block run consecutively from 0xC1 (193) to 0xC9 (201).
        /// </summary>
        MasterHandHeldDiagnosticDevice = 193,                           //0xC1
        NetworkRestrictedDiagnosticDevice = 194,                        //0xC2 
        IntelligentControlPanel = 195,                                  //0xC3
        TestLocateAndHushControl = 196,                                 //0xC4
        TestOnlyControl = 197,                                          //0xC5
        HushOnlyControl = 198,                                          //0xC6
        InterfaceGatewaySingleKnock = 199,                              //0xC7
        InterfaceGatewayDoubleKnock = 200,                              //0xC8
        WiSafe2InternetGateway = 201,                                   //0xC9

        /// <summary>
        /// This block fills the top of the byte range, from 0xFA (250) to 0xFF (255), so no code in
        /// this enum exceeds one byte.
        /// </summary>
        SystemMonitorLowFrequencySounder = 250,                         //0xFA
        SystemMonitorCynoliaRelayOutput = 251,                             //0xFB
        SystemMonitorRelayOutput = 252,                                 //0xFC
        SystemMonitorPad = 253,                                         //0xFD
        SystemMonitorStrobe = 254,                                      //0xFE
        SystemMonitorPadAndStrobe = 255,                                //0xFF

        SmokeAlarms = 129,                                              //0x81
        HeatAlarms = 130,                                               //0x82 
        CallPoints = 131,                                               //0x83
        CombinedHeatandSmokeAlarms = 132,                               //0x84
        CombinedSmokeandCOAlarms = 133,                                 //0x85
        ACSmokeAlarms = 134,                                            //0x86
        ACHeatAlarms = 135,                                             //0x87
        CynoliaSmokeAlarm = 187,                                           //0xBB 

        COAlarms = 65,                                                  //0x41 
        CynoliaCOAlarm = 123,                                              //0x7B

        ColdAlarms = 0x01,                                              //0x01
        FloodAlarms = 0x02                                              //0x02
    };

   /// <summary>
   /// Enum for Alarm Indentifiers 
   /// </summary>
    public enum AlarmIdentFlags
    {
        /// <summary>
        /// A status byte of 0x05 reads as Calibarted plus OnBase, since 0x01 | 0x04 = 0x05. Test a
        /// single condition with (status &amp; flag) != 0.
        /// </summary>
        Calibarted      = 0x01,                        // bit 0
        Faulty          = 0x02,                        // bit 1
        OnBase          = 0x04,                        // bit 2
        BatteryFault    = 0x08,                        // bit 3
        ACFailed        = 0x10,                        // bit 4
        RMBatteryFault  = 0x20,                        // bit 5
        Spaer1          =0x40,                         // bit 6
        Spare2          = 0x80                         // bit 7
    }
}
