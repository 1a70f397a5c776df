/*
 * Writes a unit's status to an XML report file and reads it back. Serialise builds an SA_report
 * root holding the reference save time in two culture-formatted copies, a uut element with the
 * communication status, each command as a hex string and an eeprom element, plus optional
 * return_info, then saves to the path given to the constructor. Deserialise reloads that file into
 * a fresh VirtualST630 and UnitReturnInfo, rebuilding commands through CommandFactory and checking
 * the EEPROM image with EEPROM.IsValidEEPROMData. Serialise appends its root to the document made
 * by the constructor, so it can run once per instance; Deserialise replaces the document on each
 * call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using System.Globalization;

using WiSafe2;

namespace ST630
{
    class DeviceStatusXML
    {
        private XmlDocument document;
        private string file_path;

        /// <summary>
        /// BitConverter gives text such as "0A-FF"; removing the dashes leaves "0AFF", two hex
        /// digits per byte, which is the form HEXStringtoBytes reads back.
        /// </summary>
        private XmlNode ConvertCommand(Cmd cmd)
        {
            XmlElement node = document.CreateElement("command");
            node.InnerText = BitConverter.ToString(cmd.GetByteCommand()).Replace("-", "");
            return node;
        }

        /*
         * Convert string with hex data
         * into array of numbers
         */
        private byte[] HEXStringtoBytes(string str)
        {
            // Reads the text two characters at a time, so "0AFF" becomes {0x0A, 0xFF} and an empty
            // string gives an empty array. An odd length makes the last Substring throw, and a
            // non-hex pair makes Convert.ToByte throw; inside Deserialise both land in its catch.
            int size = str.Length;
            byte[] values = new byte[size / 2];
            for (int i = 0; i < size; i += 2)
            {
                values[i / 2] = Convert.ToByte(str.Substring(i, 2), 16);
            }
            return values;
        }


        private Cmd ConvertCommand(XmlNode node)
        {
            // A command that CommandFactory marks as not valid is returned as null, so the type
            // tests in Deserialise skip it.
            Cmd cmd = CommandFactory.Get(HEXStringtoBytes(node.InnerText));
            if (!cmd.Valid) cmd = null;
            return cmd;
        }

        /*
         * Serialise UUT status data into XML file.
         * Additionally Serialises 'UnitReturnInfo' data is provided
         * 
         * Input:
         *  uut: UUTBase type object containing all the communication commands received from UUT
         *  info: Additional 'UnitReturnInfo' object containing additional data for the UUt status file
         */
        public void Serialise(UUTBase uut, UnitReturnInfo info)
        {
            // The time is written twice, once per culture, so Deserialise can parse the copy
            // matching the user interface language. The pattern keeps only the hour and writes the
            // minutes as a literal "00", so minutes are lost on the round trip.
            CultureInfo culture_DE = new CultureInfo("de");
            CultureInfo culture_EN = new CultureInfo("en");

            XmlNode report = document.CreateElement("SA_report");
            document.AppendChild(report);

            // generate new node to store current reference save time (reset time)
            XmlElement de_ref_time = document.CreateElement("ref_time_de");
            de_ref_time.InnerText = uut.reference_save_time.ToString("dd.MM.yy H:00", culture_DE);// "dd.MM.yy H:00"
            report.AppendChild(de_ref_time);
            XmlElement en_ref_time = document.CreateElement("ref_time_en");
            en_ref_time.InnerText = uut.reference_save_time.ToString("dd.MM.yy H:00", culture_EN);// "dd.MM.yy H:00"
            report.AppendChild(en_ref_time);


            XmlElement xml_uut = document.CreateElement("uut");
            report.AppendChild(xml_uut);
            // The status is stored by its enum name so Deserialise can turn it back with
            // Enum.Parse.
            xml_uut.SetAttribute("ComStatus", uut.COMStatus.ToString());

            foreach (Cmd cmd in uut.GetAllCommands())
            {
                // Null entries are skipped, so the file can hold fewer commands than
                // GetAllCommands returns.
                if (cmd!=null) xml_uut.AppendChild(ConvertCommand(cmd));
            }


            XmlElement xml_eeprom = document.CreateElement("eeprom");
            xml_eeprom.SetAttribute("Status", uut.EEPROM.Status.ToString());
            // Only an acquired EEPROM writes its bytes; any other status leaves the element empty
            // and records just the status.
            if (uut.EEPROM.Status == EepromStatus.Acquired)
            {
                xml_eeprom.InnerText = BitConverter.ToString(uut.EEPROM.Value.ToArray()).Replace("-", "");
            }
            xml_uut.AppendChild(xml_eeprom);


            // With no return info the return_info element is left out, and Deserialise then keeps
            // empty strings for all three fields.
            if (info != null)
            {
                XmlNode info_node = document.CreateElement("return_info");

                XmlElement batch_number = document.CreateElement("batch_number");
                batch_number.InnerText = info.BatchNumber;
                XmlElement ran = document.CreateElement("ran");
                ran.InnerText = info.RAN;
                XmlElement comment = document.CreateElement("comment");
                comment.InnerText = info.Comment;

                info_node.AppendChild(batch_number);
                info_node.AppendChild(ran);
                info_node.AppendChild(comment);

                report.AppendChild(info_node);
            }
            document.Save(file_path);
        }

        public DeviceStatusXML(string file)
        {
            this.document = new XmlDocument();
            this.file_path = file;
        }

        
        /*
         * Load the UUt status data from the XML file
         * 
         * Input:
         *  uut: 'VirtualST630' object containing extracted UUT data from the file
         *  info: 'UnitReturnInfo' object containing additional data from the status file
         */
        public void Deserialise(ref VirtualST630 uut, ref UnitReturnInfo info)
        {
            CultureInfo culture_DE = new CultureInfo("de");
            CultureInfo culture_EN = new CultureInfo("en");
            // The main form's culture decides which of the two stored time copies is parsed.
            CultureInfo dash_culture = Program.mainForm.Culture;

            // Each command recognised as one of the three types adds one, so two alarm ident
            // commands plus one live data command also reach 3; the last command of each type
            // wins.
            int individual_commands = 0; //counter for individual commands must be 3
            // Both ref arguments are replaced before anything is read, so the caller always
            // receives new objects, even when loading fails.
            uut = new VirtualST630();
            info = new UnitReturnInfo("", "", "");

            try
            {
                this.document = new XmlDocument();
                // With no resolver the loader does not fetch external resources, such as a DTD,
                // that the file refers to.
                document.XmlResolver = null;
                document.Load(this.file_path);

                XmlNode de_ref_time = document.SelectSingleNode("SA_report/ref_time_de");
                XmlNode en_ref_time = document.SelectSingleNode("SA_report/ref_time_en");
                // A file without both time elements is rejected; the catch reports it and the
                // counter stays 0, so the unit ends as CommunicationError.
                if ((de_ref_time == null) || (en_ref_time == null)) throw new Exception("Incompatible File Format");
                if (dash_culture.TwoLetterISOLanguageName == "de")
                {
                    // ParseExact throws on text that does not match the pattern exactly, which
                    // also ends in the catch.
                    uut.reference_save_time = DateTime.ParseExact(de_ref_time.InnerText, "dd.MM.yy H:00", culture_DE);
                }
                else
                {
                    uut.reference_save_time = DateTime.ParseExact(en_ref_time.InnerText, "dd.MM.yy H:00", culture_EN);
                }

                XmlNode xml_uut = document.SelectSingleNode("SA_report/uut");
                if (xml_uut != null)
                {
                    // A missing attribute leaves CommunicationError; an unknown name makes
                    // Enum.Parse throw.
                    UUTComStatus comStatus = UUTComStatus.CommunicationError;
                    XmlAttribute status_attribute = xml_uut.Attributes["ComStatus"];
                    if (status_attribute != null)
                    {
                        comStatus = (UUTComStatus)Enum.Parse(typeof(UUTComStatus), status_attribute.Value);
                    }
                    uut.COMStatus = comStatus;


                    // Commands and EEPROM are read only for a unit that communicated; otherwise
                    // the counter stays 0.
                    if (uut.COMStatus == UUTComStatus.CommunicationOK)
                    {// if UUT communication is OK

                        // The search covers the whole document, not only the uut element.
                        foreach (XmlNode node in document.GetElementsByTagName("command"))
                        {
                            Cmd cmd = ConvertCommand(node);

                            if (cmd is CmdAlarmIdent)
                            {
                                individual_commands++;
                                uut.AlarmID = (CmdAlarmIdent)cmd;
                            }
                            if (cmd is CmdOppData)
                            {
                                individual_commands++;
                                uut.OperationalData = (CmdOppData)cmd;
                            }
                            if (cmd is CmdLiveData)
                            {
                                individual_commands++;
                                uut.LiveData = (CmdLiveData)cmd;
                            }
                        }

                        XmlNode xml_eeprom = document.SelectSingleNode("SA_report/uut/eeprom");
                        if (xml_eeprom != null)
                        {//the eeprom is parsed from the file
                            status_attribute = xml_eeprom.Attributes["Status"];
                            if (status_attribute != null)
                            {
                                // The EEPROM object is replaced only when the Status attribute
                                // exists; otherwise the unit keeps whatever the new VirtualST630
                                // set up.
                                uut.EEPROM = new EEPROM(EepromStatus.NotAcquired);
                                EepromStatus eeprom_status = (EepromStatus)Enum.Parse(typeof(EepromStatus), status_attribute.Value);
                                // Enum.Parse also accepts a number with no matching member, for
                                // example "99", so this check sends such values to NotAcquired.
                                if (Enum.IsDefined(typeof(EepromStatus), eeprom_status))
                                {
                                    uut.EEPROM.Status = eeprom_status;
                                    if (uut.EEPROM.Status == EepromStatus.Acquired)
                                    {
                                        string eeprom_string = xml_eeprom.InnerText;
                                        List<byte> eeprom_data = new List<byte>(HEXStringtoBytes(eeprom_string));

                                        // Only a 256-byte image, that is 512 hex characters, is
                                        // kept; any other length marks the EEPROM as Corrupted.
                                        if (EEPROM.IsValidEEPROMData(eeprom_data))
                                        {
                                            uut.EEPROM.Value = eeprom_data;
                                        }
                                        else
                                        {//data is not in correct format
                                            uut.EEPROM.Status = EepromStatus.Corrupted;
                                        }
                                    }
                                }
                                else
                                {//invalid eeprom code found
                                    uut.EEPROM.Status = EepromStatus.NotAcquired;
                                }
                            }
                        }
                    }
                }

                // The return info is read even when the unit status is not OK.
                XmlNode info_node = document.SelectSingleNode("SA_report/return_info");
                if (info_node != null)
                {
                    String batch_number = "", ran = "", comment = "";
                    XmlElement entry = (XmlElement)info_node.SelectSingleNode("batch_number");
                    if (entry != null) batch_number = entry.InnerText;

                    entry = (XmlElement)info_node.SelectSingleNode("ran");
                    if (entry != null) ran = entry.InnerText;

                    entry = (XmlElement)info_node.SelectSingleNode("comment");
                    if (entry != null) comment = entry.InnerText;

                    info = new UnitReturnInfo(batch_number, ran, comment);
                }


            }catch(Exception e)
            {
                // Errors are logged and shown to the user but not rethrown, so the caller gets
                // whatever was filled in before the failure.
                Logger.Write(("Unable to deserialize report file: " + e.Message));
                MessageBox.Show(e.Message, "FILE Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // This runs after the catch as well, so any load that did not rebuild exactly three
            // commands ends as CommunicationError.
            if (individual_commands != 3)
            {
                uut.COMStatus = UUTComStatus.CommunicationError;
            }

        }

    }
}
