using System;
using System.Collections.Generic;
using System.Linq;

namespace WiSafe2
{
    /**
     * @brief This class abstracts a command from the ST-630 controlller
     */
    public class Cmd
    {
        protected bool is_valid;
        protected readonly int expected_length;
        protected List<byte> raw_command = new List<byte>();

        /**
         * @param expected_len The expected length of the command
         */
        public Cmd( int expected_len )
        {
            expected_length = expected_len;
        }

        /**
         * @brief Copy constructor
         * @param rhs the object to copy
         */
        public Cmd( Cmd rhs )
        {
            // The copy gets a byte list of its own, so ReCreate or the finalizer of either one
            // leaves the other's bytes alone.
            this.raw_command = new List<byte>( rhs.raw_command );
            this.is_valid = rhs.is_valid;
            this.expected_length = rhs.expected_length;
        }

        /**
         * @brief destructor
         */
        ~Cmd()
        {
            raw_command.Clear();
        }

        /**
         * @brief rebuilds itself from a byte command
         * @param bytes the byte command which makes us valid or invalid
         */
        public void ReCreate( byte[] bytes )
        {
            raw_command.Clear();
            raw_command.AddRange( bytes );
            // Both short and over-long input are marked invalid. Incompleate separates the short
            // case, so a caller can wait for more bytes instead of discarding them.
            if( this.expected_length != this.raw_command.Count )
            {
                is_valid = false;
                return;
            }
            is_valid = true;
        }

        /**
         * @brief the command id byte, convert this into the command type
         */
        public Byte CommandID { get{return raw_command[0];} }

        /**
         * @brief gets the byte array ready for transmission
         * @return an array of bytes representing the command
         */
        public Byte[] GetByteCommand()
        {
            return raw_command.ToArray();
        }

        /**
         * @brief getter for property IsValid
         * @return true if a valid command
         */
        public bool Valid { get{ return is_valid; } }

        /**
         * @brief getter for property Incompleate
         * @return true if we don't have enough bytes
         */
        public bool Incompleate { get{ return raw_command.Count < this.expected_length; } }

        /**
         * @brief getter for property expected_length
         * @return the expected number of bytes
         */
        public int ExpectedLength { get { return expected_length; } }
    }

    /**
     * @brief Used for a command type which is not supported
     */
    class CmdUnrecognised : Cmd
    {
        /**
         * @brief constructor
         */
        public CmdUnrecognised()
            :base( -1 )
        {
            // A byte count can never equal -1, so ReCreate always leaves this command invalid and
            // Incompleate is always false.
            is_valid = false;
        }


    }

    /**
     * @brief Implements a ACK command
     */
    class CmdACK : Cmd
    {
        /**
         * @brief c'tor
         */
        public CmdACK()
            :base( 1 )
        {
            // A one-byte command is complete as soon as its id is added, so it is valid at once.
            raw_command.Add( 70 );
            is_valid = true;
        }
    }

    /**
     * @brief Implements a NACK command
     */
    class CmdNACK : Cmd
    {
        /**
         * @brief c'tor
         */
        public CmdNACK()
            :base( 1 )
        {
            raw_command.Add( 71 );
            is_valid = true;
        }
    }

    /**
     * @brief Implements a CmdStatusReq command
     */
    class CmdStatusReq : Cmd
    {
        /**
         * @brief c'tor
         */
        public CmdStatusReq()
            :base( 1 )
        {
            raw_command.Add( 65 );
            is_valid = true;
        }
    }

    /**
     * @brief Implements a CmdAlarmIdent command, issued when an alarm is bought in range
     */
    class CmdAlarmIdent : Cmd
    {
        /**
         * @brief c'tor
         */
        public CmdAlarmIdent()
            :base( 10 )
        {
            raw_command.Add( 145 );
            // Until ReCreate gives it all ten bytes, this holds only the id byte, and every getter
            // below would throw an index error. Check Valid before reading fields.
            is_valid = false;
        }

        /**
         * @brief getter for property DeviceID
         * @return the DeviceID part of the CmdAlarmIdent
         */
        public int DeviceID
        {
            get
            {
                // Three bytes, least significant first. For example, bytes 1..3 = 0x01, 0x02, 0x03
                // give 0x030201 = 197121. The result is always within 0..16777215.
                return ( ( ( raw_command[3] << 8 ) + raw_command[2] ) << 8 ) + raw_command[1];
            }
        }

        /**
         * @brief getter for property Model
         * @return the Model part of the CmdAlarmIdent
         */
        public int Model
        {
            get
            {
                // Two bytes, least significant first. For example, byte 4 = 0x10 and byte 5 = 0x00
                // give 16.
                return ( raw_command[5] << 8 ) + raw_command[4];
            }
        }

        /**
         * @brief getter for property Priority
         * @return the Priority part of the CmdAlarmIdent
         */
        public int Priority
        {
            get
            {
                return raw_command[6];
            }
        }

        /**
         * @brief getter for property Version
         * @return the VersionNumber part of the CmdAlarmIdent
         */
        public string VersionNumber
        {
            get
            {
                // Byte 9 is the major part and byte 8 the minor part, padded to two digits. For
                // example, 2 and 5 give "2.05", but 2 and 123 give "2.123".
                return raw_command[9].ToString() + "." + raw_command[8].ToString().PadLeft(2,'0');
            }
        }

        /**
         * @brief getter for property Calibarted
         * @return true if the calibarted bit if set
         */
        public bool Calibarted
        {
            get
            {
                // Byte 7 holds one flag per bit, with bits 0 to 5 read by these properties. Bits 6
                // and 7 are not read.
                return ( raw_command[7] & (int) AlarmIdentFlags.Calibarted ) > 0;
            }
        }

        /**
         * @brief getter for property Faulty
         * @return true if the faulty bit if set
         */
        public bool Faulty
        {
            get
            {
                return ( raw_command[7] & (int) AlarmIdentFlags.Faulty ) > 0;
            }
        }

        /**
         * @brief getter for property OnBase
         * @return true if the 'On base' bit if set
         */
        public bool OnBase
        {
            get
            {
                return ( raw_command[7] & (int) AlarmIdentFlags.OnBase ) > 0;
            }
        }

        /**
         * @brief getter for property BatteryFault
         * @return true if the battery fault bit if set
         */
        public bool BatteryFault
        {
            get
            {
                return ( raw_command[7] & (int) AlarmIdentFlags.BatteryFault ) > 0;
            }
        }

        /**
         * @brief getter for property ACFailed
         * @return true if the AC_Failed bit if set
         */
        public bool ACFailed
        {
            get
            {
                return ( raw_command[7] & (int) AlarmIdentFlags.ACFailed ) > 0;
            }
        }

        /**
         * @brief getter for property RMBatteryFault
         * @return true if the RM_Battery_fault bit if set
         */
        public bool RMBatteryFault
        {
            get
            {
                return ( raw_command[7] & (int) AlarmIdentFlags.RMBatteryFault ) > 0;
            }
        }
    }

    class CmdSendOppData : Cmd
    {
        public CmdSendOppData()
            : base( 1 )
        {
            raw_command.Add( 0x81 );
            is_valid = true;
        }
    }

    class CmdOppData : Cmd
    {
        public CmdOppData()
            : base( 9 )
        {
            raw_command.Add( 0x94 );
            is_valid = false;
        }

        public int Variable1
        {
            // Each value is two bytes, least significant first. For example, byte 1 = 0x34 and
            // byte 2 = 0x12 give 0x1234 = 4660, in the range 0..65535.
            get { return ( raw_command[2] << 8 ) + raw_command[1]; }
        }

        public int Variable2
        {
            get { return ( raw_command[4] << 8 ) + raw_command[3]; }
        }

        public int Variable3
        {
            get { return ( raw_command[6] << 8 ) + raw_command[5]; }
        }

        public int Variable4
        {
            get { return ( raw_command[8] << 8 ) + raw_command[7]; }
        }
    }

    class CmdSendLiveData : Cmd
    {
        public CmdSendLiveData()
            : base( 1 )
        {
            raw_command.Add( 0x83 );
            is_valid = true;
        }
    }

    class CmdStopLiveData : Cmd
    {
        public CmdStopLiveData()
            : base( 1 )
        {
            raw_command.Add( 0x84 );
            is_valid = true;
        }
    }

    class CmdLiveData : Cmd
    {
        public CmdLiveData()
            : base( 26 )
        {
            raw_command.Add( 0x93 );
            is_valid = false;
        }

        public int Variable1
        {
            get { return ( raw_command[2] << 8 ) + raw_command[1]; }
        }

        public int Variable2
        {
            get { return ( raw_command[4] << 8 ) + raw_command[3]; }
        }

        public int Variable3
        {
            get { return ( raw_command[6] << 8 ) + raw_command[5]; }
        }

        public int Variable4
        {
            get { return ( raw_command[8] << 8 ) + raw_command[7]; }
        }

        public int Variable5
        {
            get { return ( raw_command[10] << 8 ) + raw_command[9]; }
        }

        public int Variable6
        {
            get { return ( raw_command[12] << 8 ) + raw_command[11]; }
        }

        public int Variable7
        {
            get { return ( raw_command[14] << 8 ) + raw_command[13]; }
        }

        public int Variable8
        {
            get { return ( raw_command[16] << 8 ) + raw_command[15]; }
        }

        public int Variable9
        {
            get { return ( raw_command[18] << 8 ) + raw_command[17]; }
        }

        public int Variable10
        {
            get { return ( raw_command[20] << 8 ) + raw_command[19]; }
        }

        public int Variable11
        {
            get { return ( raw_command[22] << 8 ) + raw_command[21]; }
        }

        public int Variable12
        {
            get { return ( raw_command[24] << 8 ) + raw_command[23]; }
        }

        public int Variable13
        {
            // The last field is a single byte, so it is within 0..255.
            get { return raw_command[25]; }
        }
    }

    class CmdDoExtDigEeprom : Cmd
    {
        /**
         * @brief c'tor for an invalid command
         */
        public CmdDoExtDigEeprom()
            : base( 7 )
        {
            raw_command.Add( 197 );
            is_valid = false;
        }

        /**
         * @brief c'tor
         */
        public CmdDoExtDigEeprom( int targetid, int model, byte address )
            : base( 7 )
        {
            raw_command.Add( 197 );
            is_valid = true;
            // The six zero bytes must be added before the setters run, because the setters write
            // by index into positions 1 to 6.
            raw_command.AddRange( new byte[6] );
            this.TargetDeviceID = targetid;
            this.TargetModel = model;
            this.EepromIndex = address;
        }

        /**
         * @brief getter/setter for property DeviceID
         * @return the DeviceID part of the command
         */
        public int TargetDeviceID
        {
            get
            {
                return ( ( ( raw_command[3] << 8 ) + raw_command[2] ) << 8 ) + raw_command[1];
            }

            set
            {
                // Only the low 24 bits are kept. For example, 0x01030201 is stored as 01 02 03,
                // and the getter returns 0x030201.
                raw_command[1] = ( byte )value;
                raw_command[2] = ( byte )( value >> 8 );
                raw_command[3] = ( byte )( value >> 16 );
            }
        }

        /**
         * @brief getter/setter for property Model
         * @return the Model part of the command
         */
        public int TargetModel
        {
            get
            {
                return ( raw_command[5] << 8 ) + raw_command[4];
            }

            set
            {
                // Only the low 16 bits are kept. For example, 0x12345 is stored as 0x45, 0x23, and
                // the getter returns 0x2345.
                raw_command[4] = ( byte )value;
                raw_command[5] = ( byte )( value >> 8 );
            }
        }

        /**
         * @brief getter/setter for property EepromIndex
         * @return the EepromIndex part of the command
         */
        public byte EepromIndex
        {
            get
            {
                return raw_command[6];
            }

            set
            {
                raw_command[6] = value;
            }
        }
    }

    class CmdExtDigEepromResult : Cmd
    {
        /**
         * @brief c'tor
         */
        public CmdExtDigEepromResult()
            : base( 9 )
        {
            raw_command.Add( 198 );
            is_valid = false;
        }

        /**
         * @brief getter for property DeviceID
         * @return the DeviceID part of the CmdExtDigEepromResult
         */
        public int TargetDeviceID
        {
            get
            {
                return ( ( ( raw_command[3] << 8 ) + raw_command[2] ) << 8 ) + raw_command[1];
            }
        }

        /**
         * @brief getter for property MemoryIndex
         * @return the MemoryIndex part of the CmdExtDigEepromResult
         */
        public int MemoryIndex
        {
            get
            {
                return raw_command[4];
            }
        }

        /**
         * @brief getter for property MemData
         * @return the MemData part of the CmdExtDigEepromResult
         */
        public List<byte> Data
        {
            get
            {
                // This returns a new list holding bytes 5 to 8, so editing it does not change the
                // command. Fewer than nine bytes makes GetRange throw.
                return raw_command.GetRange( 5, 4 );
            }
        }
    }

    /**
     * @brief Used to produce a suitable command from some bytes
     */
    static class CommandFactory
    {
        /// <summary>
        /// These instances serve only as templates, giving the CommandID and type that Get matches
        /// against.
        /// </summary>
        static List<Cmd> supported_commands;
        static CommandFactory()
        {
            supported_commands = new List<Cmd>();
            supported_commands.Add( new CmdACK() );
            supported_commands.Add( new CmdNACK() );
            supported_commands.Add( new CmdStatusReq() );
            supported_commands.Add( new CmdAlarmIdent() );
            supported_commands.Add( new CmdSendOppData() );
            supported_commands.Add( new CmdOppData() );
            supported_commands.Add( new CmdSendLiveData() );
            supported_commands.Add( new CmdStopLiveData() );
            supported_commands.Add( new CmdLiveData() );
            supported_commands.Add( new CmdDoExtDigEeprom() );
            supported_commands.Add( new CmdExtDigEepromResult() );
        }

        /**
         * @brief returns the a Cmd given a byte array
         * @param command array of bytes
         * @return A command, which may not be valid
         */
        public static Cmd Get( byte[] command )
        {
            Cmd ans = null;
            foreach( Cmd cmd in supported_commands )
            {
                // The first template whose id byte matches wins, so each id must appear only once
                // in the list. An empty array throws here before any template is checked.
                if( cmd.CommandID == command[0] )
                {
                    // A fresh instance is built so that ReCreate never overwrites the shared
                    // templates. Every registered type therefore needs a public parameterless
                    // constructor that adds its id byte.
                    ans = ( Cmd )Activator.CreateInstance( cmd.GetType() );
                    ans.ReCreate( command );
                    break;
                }
            }

            // Unknown ids still keep their bytes so callers can inspect them, but the result is
            // never valid.
            if( ans == null )
            {
                ans = new CmdUnrecognised();
                ans.ReCreate( command );
            }

            return ans;
        }
    }
}
