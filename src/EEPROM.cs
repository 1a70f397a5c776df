/*
 * Holds a device EEPROM image as a byte list together with its acquisition status. One constructor
 * sets only a status; the other assembles the image from a list of read-result commands and marks
 * it Acquired only when every check passes. IsValidEEPROMData is the length check that
 * DeviceStatusXML applies to images loaded from a file.
 */
using System.Collections.Generic;
using WiSafe2;


namespace ST630
{
    class EEPROM
    {
        public EEPROM(EepromStatus status)
        {
            this.status = status;
        }

        public EepromStatus Status
        {
            get { return status; }
            set { status = value; }
        }

        public EEPROM(List<Cmd> commands)
        {

            // The list needs exactly 64 entries, each a CmdExtDigEepromResult whose MemoryIndex is
            // four times its position, so entry 3 must start at 12. Any failure sets
            // FailedToAcquire, and the loop continues through the remaining entries.
            if (commands.Count != 64) status = EepromStatus.FailedToAcquire;
            for (int i = 0; i < commands.Count; i++)
            {
                CmdExtDigEepromResult entry = commands[i] as CmdExtDigEepromResult;
                if (entry == null)
                {
                    status = EepromStatus.FailedToAcquire;
                    continue;
                }
                if (entry.MemoryIndex != i * 4) status = EepromStatus.FailedToAcquire;
            }

            if (status != EepromStatus.FailedToAcquire)
            {//no errors found, EEPROM is acuired correctly
                // Reached only when every entry passed the type check, so the foreach cast in
                // ConvertCMDtoEEPROM cannot fail.
                eeprom = ConvertCMDtoEEPROM(commands);
                status = EepromStatus.Acquired;
            }
        }

        /*
         * Verifies if 'data' is a valid EEPROM data
         */
        public static bool IsValidEEPROMData(List<byte> data)
        {
            bool valid = false;
            if (data.Count == 256) valid = true;
            return valid;
        }

        /*
         * Reads the data in List<Cmd> form and return the data as List<byte>
         */
        private List<byte> ConvertCMDtoEEPROM(List<Cmd> commands)
        {
            List<byte> eeprom = new List<byte>();

            // The data of each command is appended in list order, which the index check has
            // already tied to rising memory addresses.
            foreach (CmdExtDigEepromResult entry in commands)
            {
                eeprom.AddRange(entry.Data);
            }

            return eeprom;
        }

        public List<byte> Value
        {
            get { return eeprom; }
            set { eeprom = value; }
        }

        public int this[int index]
        {
            get { return eeprom[index]; }
        }

        private List<byte> eeprom;
        private EepromStatus status;
    }
}
