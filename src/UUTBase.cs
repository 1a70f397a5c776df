using System;
using System.Collections.Generic;
using WiSafe2;

namespace ST630
{
    /// <summary>
    /// This class represents a UUT. No matter what comports are used the 
    /// UUT should be able to fill in the information to all the properties
    /// </summary>
    internal class UUTBase
    {
        #region Fields
        private DateTime dt;

        private CmdAlarmIdent alarm_identification;

        private EEPROM eeprom;

        private UUTComStatus com;
        /// <summary>
        /// The moment the unit's hour counters are measured against; TimeEvent copies it when
        /// formatting.
        /// </summary>
        public DateTime reference_save_time 
        {
            get { return dt; }
            set { dt = value; }
        }

        #endregion //Fields

        public UUTBase()
        {
            // The EEPROM starts as NotAcquired so callers can tell that no memory has been read
            // yet.
            eeprom = new EEPROM( EepromStatus.NotAcquired );
        }

        #region Communication
        public UUTComStatus COMStatus
        {
            get { return com; }
            set { com = value; }
        }

        public CmdAlarmIdent AlarmID
        {
            get { return alarm_identification; }
            set { alarm_identification = value; }
        }

        /// <summary>
        /// The identification command is always in the list, even while it is still null.
        /// </summary>
        public virtual List<Cmd> GetAllCommands()
        {
            return new List<Cmd> { alarm_identification };
        }
        #endregion Communication

        #region Eep
        public EEPROM EEPROM
        {
            get { return eeprom; }
            set { eeprom = value; }
        }
        #endregion Eep
    }
}
