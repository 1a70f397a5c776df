using System;

namespace ST630
{ 
    /// <summary>
    /// enum to define the communication status between PC and ST630
    /// </summary>
    public enum UUTComStatus
    {
        /// <summary>
        /// Zero is the value of an unset field, so a status never assigned reads as
        /// CommunicationError.
        /// </summary>
        CommunicationError = 0,
        CommunicationOK = 1
    }


    /// <summary>
    /// enum to define EEPROM status
    /// </summary>
    public enum EepromStatus
    {
        /// <summary>
        /// Acquired is zero, so a default-initialized EepromStatus reads as Acquired until
        /// something assigns it.
        /// </summary>
        Acquired = 0,
        FailedToAcquire = 1,
        NotAcquired = 2,
        Corrupted = 3                        // Faults Corrupted.
    }


    /// <summary>
    /// delegate event
    /// </summary>
    public delegate void CommandReceived(object sender, EventArgs e);




   /// <summary>
   /// 
   /// To define the state indicator values
   /// 
   /// </summary>
    [Flags]
    public enum StateIndicatorValue
    {
        /// <summary>
        /// Zero means no flag is set, and HasFlag(NotChecked) is true for every value, so test
        /// NotChecked with equality.
        /// </summary>
        NotChecked = 0,
        OK = 1,
        Fault = 2,
    }



    //Invert the meter Indicator for Analog (Analog style green is from top)
    //For digital style, green is from the bottom
    [Flags]
    public enum MeterIndicatorType
    {
        Analog = 0,
          Digital = 1
    }



    
    /// <summary>
    ///To define the ST630 faults
    /// </summary>
    public enum ST630Fault
    {
        /// <summary>
        /// Each member is one bit of a 16-bit fault word, so faults combine by OR; LowBattery with
        /// EEPROM gives 0x0004 | 0x0400 = 0x0404.
        /// </summary>
        ADC = 0x0001,                        // Bit.
        TemperatureDiode = 0x0002,           // Bit.
        LowBattery = 0x0004,                 // Bit.
        HighImpedanceBattery = 0x0008,       // Bit.
        DegradedChamber = 0x0010,            // Bit.
        CorruptedCalibartion = 0x0020,       // Bit.
        RadioModule = 0x0040,                // Bit.
        RedioModuleBattery = 0x0080,         // Bit.
        Spare2 = 0x0100,                     // Bit.
        SPIBufferOverflow = 0x200,           // Bit.
        EEPROM = 0x400,                      // Bit.
        EEPROMBufferOverflow = 0x800,        // Bit.
        Thermoptek = 0x1000,                 // Bit.
        Spare3 = 0x2000,                     // Bit.
        Spare6 = 0x4000,                     // Bit.
        Spare7 = 0x8000,                     // Bit.
    }
}
