/*
 * Models a connected ST630 as the commands read from it, adding operational and live data commands
 * to the base identification command. Setting OperationalData also rebuilds the current fault list
 * from its fourth variable, and the fault flags test membership in that list. The other properties
 * expose single variables of the two commands, some split or joined across byte boundaries. Both
 * commands must be assigned before their properties are read, since none of the getters checks for
 * null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WiSafe2;

namespace ST630
{
    /// <summary>
    /// This class represents a UUT. No matter what comports are used the 
    /// UUT should be able to fill in the information to all the properties
    /// </summary>
    internal class VirtualST630 : UUTBase
    {
        #region Fields
        private CmdOppData operational_data;

        private CmdLiveData live_data;
        
        private ST630Faults fault_parser;
        #endregion //Fields

        #region Constructors
        public VirtualST630()
        {
            // Starts with an empty fault list, so every fault flag reads false until operational
            // data is set.
            fault_parser = new ST630Faults( 0 );
        }
        #endregion //Constructors

        #region Communication
        public override List<Cmd> GetAllCommands()
        {
            List<Cmd> cmds = base.GetAllCommands();

            // Adds whatever is currently assigned, so a command not yet set goes into the list as
            // null.
            cmds.Add( operational_data );
            cmds.Add( live_data );

            return cmds;
        }
        #endregion Communication

        #region Properties
        public ST630Faults Faults
        {
            get { return fault_parser; }
        }
        public CmdOppData OperationalData
        {
            get { return operational_data; }
            set
            {
                operational_data = value;
                // Reads Variable4 of the new value, so assigning null throws; the previous fault
                // list is replaced, not merged.
                fault_parser = new ST630Faults( operational_data.Variable4 );
            }
        }

        public CmdLiveData LiveData
        {
            get { return live_data; }
            set { live_data = value; }
        }

        public int ReflectionThreshold
        {
            // Variables 1 to 3 of operational data are exposed as values, while Variable4 is the
            // fault mask parsed in the setter.
            get { return operational_data.Variable1; }
        }

        public int SmokeThreshold
        {
            get { return operational_data.Variable2; }
        }

        public int TemperatureReference
        {
            get { return operational_data.Variable3; }
        }
        #endregion

        #region ST0x0 data
        #region "Current faults"
        public bool DegradedChamberFault
        {
            get { return fault_parser.Contains( ST630Fault.DegradedChamber ); }
        }

        public bool CorruptedCalibartionFault
        {
            get { return fault_parser.Contains( ST630Fault.CorruptedCalibartion ); }
        }

        public bool LowBatteryFault
        {
            get { return fault_parser.Contains( ST630Fault.LowBattery ); }
        }

        public bool HighImpedanceBatteryFault
        {
            get { return fault_parser.Contains( ST630Fault.HighImpedanceBattery ); }
        }

        public bool TemperatureDiodeFault
        {
            get { return fault_parser.Contains( ST630Fault.TemperatureDiode ); }
        }

        public bool ThermoptekFault
        {
            get { return fault_parser.Contains( ST630Fault.Thermoptek ); }
        }

        public bool RadioModuleFault
        {
            get { return fault_parser.Contains( ST630Fault.RadioModule ); }
        }

        public bool RedioModuleBatteryFault
        {
            get { return fault_parser.Contains( ST630Fault.RedioModuleBattery ); }
        }

        public bool MicrocontrollerFault
        {
            get
            {
                // Any one of the four processor-related faults sets this single flag.
                return fault_parser.Contains( ST630Fault.ADC ) ||
                       fault_parser.Contains( ST630Fault.SPIBufferOverflow ) ||
                       fault_parser.Contains( ST630Fault.EEPROM ) ||
                       fault_parser.Contains( ST630Fault.EEPROMBufferOverflow );
            }
        }
        #endregion //Current faults

        #region "Live Data + Variable3 of operational data"
        public int LiveSmokeThreshold
        {
            get { return live_data.Variable1; }
        }

        public int LiveThermptekDifference
        {
            get { return live_data.Variable2; }
        }

        public short TempDifference
        {
            // The cast keeps the low 16 bits as a signed value, so 0xFFFE reads as -2.
            get { return (short) live_data.Variable3; }
        }

        public int SmokeLevel
        {
            get { return live_data.Variable4; }
        }

        public int SignalReference
        {
            get { return live_data.Variable5; }
        }

        public int Signal
        {
            get { return live_data.Variable6; }
        }

        public int IRCurrent
        {
            get { return live_data.Variable7; }
        }

        public int BatteryVoltage
        {
            get { return live_data.Variable8; }
        }

        public int DiodeVolts
        {
            get { return live_data.Variable9; }
        }

        public int HighSmokeCount
        {
            // Only the low byte of Variable10 is used, because its high byte belongs to
            // Thermoptek.
            get { return (live_data.Variable10 & 0xff); }
        }

        public int Thermoptek
        {
            // Joins the low byte of Variable11, as the high byte, with the high byte of
            // Variable10, as the low byte. Example: Variable10 0x3412 and Variable11 0x0056 give
            // 0x5634.
            get { return ( ( live_data.Variable11 & 0xff ) << 8 ) + ( live_data.Variable10 >> 8 ); }
        }
        public int ThermoptekOld
        {
            // This is the same split shifted one variable on, taking Variable12's low byte and
            // Variable11's high byte.
            get { return ( ( live_data.Variable12 & 0xff ) << 8 ) + ( live_data.Variable11 >> 8 ); }
        }
        public int RatioTemperatureCompensation
        {
            // This is the same split again, taking Variable13's low byte and Variable12's high
            // byte.
            get { return ( ( live_data.Variable13 & 0xff ) << 8 ) + ( live_data.Variable12 >> 8 ); }
        }
        #endregion // Live Data
        #endregion // ST0x0 data
    }
}
