using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO.Ports;
using System.Windows.Forms;
using WiSafe2;

namespace ST630
{
    /// <summary>
    /// The main window: shows one unit, its identification, flags, current faults, meters and the
    /// history kept in its EEPROM, in English or German.
    /// </summary>
    public partial class MainForm : TranslatedForm
    {
        #region Fields
        /// <summary>
        /// The unit shown; until one is read it is not communicating and its EEPROM not acquired.
        /// </summary>
        private VirtualST630 unit = new VirtualST630();
        /// <summary>
        /// The workshop's return information, kept current by the group box's text boxes.
        /// </summary>
        private UnitReturnInfo returnInfo = new UnitReturnInfo();
        private TablePanelStylesHandler meterStyles;

        /// <summary>
        /// The time a try of one read step waits for the unit's reply, and the number of tries.
        /// </summary>
        private const int STAGE_TIMEOUT = 500;
        private const int STAGE_TRIES = 3;
        #endregion //Fields

        #region Initialisation
        public MainForm()
        {
            InitializeComponent();
            this.Icon = Properties.Resources.logo1;
            meterStyles = new TablePanelStylesHandler( tableLayoutPanelMeters );

            // ResourceHandler and DeviceStatusXML read Culture, so it is set before the form shows.
            resManager = new ComponentResourceManager( typeof( MainForm ) );
            Culture = CultureInfo.GetCultureInfo( "en" );
            CultureChanged += new EventHandler( MainForm_CultureChanged );
        }

        /// <summary>
        /// The unit is first shown here: translation needs Program.mainForm, which is set only
        /// once the constructor has returned.
        /// </summary>
        protected override void OnLoad( EventArgs e )
        {
            base.OnLoad( e );
            ShowUnit();
        }
        #endregion Initialisation

        #region Culture handling
        private void MainForm_CultureChanged( object sender, EventArgs e )
        {
            // ApplyResources puts the resource texts back on the controls, so the unit is shown again.
            meterStyles.ResetStyles();
            ShowUnit();
        }

        private void englishToolStripMenuItem_Click( object sender, EventArgs e )
        {
            SetCulture( "en" );
        }

        private void deutschToolStripMenuItem_Click( object sender, EventArgs e )
        {
            SetCulture( "de" );
        }

        /// <summary>
        /// ApplyResources puts textBoxComment's resource text back, so the return information is
        /// kept aside while the culture changes and shown again afterwards.
        /// </summary>
        private void SetCulture( string name )
        {
            UnitReturnInfo info = returnInfo;
            returnInfo = new UnitReturnInfo();
            Culture = CultureInfo.GetCultureInfo( name );
            returnInfo = info;
            ShowReturnInfo();
        }
        #endregion Culture handling

        #region Read
        private void readToolStripMenuItem_Click( object sender, EventArgs e )
        {
            Cursor = Cursors.WaitCursor;
            string error = ReadUnit();
            Cursor = Cursors.Default;
            ShowUnit();
            if ( error != null )
            {
                MessageBox.Show( ResourceHandler.GetTranslatedString( error ), Text, MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }

        /// <summary>
        /// Reads the unit through the diagnostic cable on the port of the settings, one stage per
        /// step. The replies arrive on the handler's reading thread, which touches no control.
        /// </summary>
        /// <returns>The GenericResource key of the error, or null.</returns>
        private string ReadUnit()
        {
            VirtualST630 read = new VirtualST630();
            // Until the read completes, the unit shown is not communicating.
            unit = read;
            string port = Properties.Settings.Default.PortName;
            if ( Array.IndexOf( SerialPort.GetPortNames(), port ) < 0 )
            {
                return "COMUnableToFIndDiagnosticCable";
            }

            CommandHandler handler = new CommandHandler();
            try
            {
                handler.Open( port );
            }
            catch ( Exception ex )
            {
                Logger.Write( "Unable to open " + port + ": " + ex.Message );
                return "COMUnableToOpenConnection";
            }

            try
            {
                RetreiveStage stage = new RetreiveStage( new CmdStatusReq(), new CmdAlarmIdent(), STAGE_TIMEOUT, STAGE_TRIES );
                if ( !stage.ExecuteStage( handler ) )
                {
                    return "FailedToAcquire";
                }
                read.AlarmID = (CmdAlarmIdent) stage.Response;
                if ( !read.AlarmID.OnBase )
                {
                    return "DeviceNotOnBase_UnableToCommunicate";
                }

                stage = new RetreiveStage( new CmdSendOppData(), new CmdOppData(), STAGE_TIMEOUT, STAGE_TRIES );
                if ( !stage.ExecuteStage( handler ) )
                {
                    return "FailedToAcquire";
                }
                read.OperationalData = (CmdOppData) stage.Response;

                stage = new RetreiveStage( new CmdSendLiveData(), new CmdLiveData(), STAGE_TIMEOUT, STAGE_TRIES );
                if ( !stage.ExecuteStage( handler ) )
                {
                    return "FailedToAcquire";
                }
                read.LiveData = (CmdLiveData) stage.Response;
                handler.Send( new CmdStopLiveData() );

                read.COMStatus = UUTComStatus.CommunicationOK;
                read.reference_save_time = DateTime.Now;

                // 64 reads of four bytes; a missing one leaves fewer than 64, which EEPROM marks
                // as FailedToAcquire.
                List<Cmd> dump = new List<Cmd>();
                for ( int i = 0; i < 64; i++ )
                {
                    stage = new RetreiveStage( new CmdDoExtDigEeprom( read.AlarmID.DeviceID, read.AlarmID.Model, (byte) ( i * 4 ) ),
                                               new CmdExtDigEepromResult(), STAGE_TIMEOUT, STAGE_TRIES );
                    if ( !stage.ExecuteStage( handler ) )
                    {
                        break;
                    }
                    dump.Add( stage.Response );
                }
                read.EEPROM = new EEPROM( dump );
                return read.EEPROM.Status == EepromStatus.FailedToAcquire ? "EEpromDownloadFailed" : null;
            }
            finally
            {
                handler.Close();
            }
        }
        #endregion Read

        #region Report
        private void saveToolStripMenuItem_Click( object sender, EventArgs e )
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "XML (*.xml)|*.xml";
            if ( dialog.ShowDialog( this ) != DialogResult.OK )
            {
                return;
            }
            try
            {
                // One DeviceStatusXML for each save; return_info is written only when it is valid.
                new DeviceStatusXML( dialog.FileName ).Serialise( unit, returnInfo.Valid ? returnInfo : null );
            }
            catch ( Exception ex )
            {
                Logger.Write( "Unable to save report file: " + ex.Message );
                MessageBox.Show( ResourceHandler.GetTranslatedString( "SaveError" ), Text, MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }

        private void openToolStripMenuItem_Click( object sender, EventArgs e )
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = ResourceHandler.GetTranslatedString( "OpenReportFileTitle" );
            dialog.Filter = "XML (*.xml)|*.xml";
            if ( dialog.ShowDialog( this ) != DialogResult.OK )
            {
                return;
            }
            // Deserialise reports a file that it cannot read itself.
            new DeviceStatusXML( dialog.FileName ).Deserialise( ref unit, ref returnInfo );
            ShowUnit();
            ShowReturnInfo();
        }

        private void printToolStripMenuItem_Click( object sender, EventArgs e )
        {
            using ( PrintHandler printer = new PrintHandler() )
            {
                printer.PrintST630( unit, returnInfo );
            }
        }

        private void returnInfo_TextChanged( object sender, EventArgs e )
        {
            returnInfo.BatchNumber = textBoxBatchNumber.Text;
            returnInfo.RAN = textBoxRAN.Text;
            returnInfo.Comment = textBoxComment.Text;
        }

        private void ShowReturnInfo()
        {
            // Each assignment raises TextChanged, which reads all three boxes: the values are
            // taken first.
            string batchNumber = returnInfo.BatchNumber;
            string ran = returnInfo.RAN;
            string comment = returnInfo.Comment;
            textBoxBatchNumber.Text = batchNumber;
            textBoxRAN.Text = ran;
            textBoxComment.Text = comment;
        }
        #endregion Report

        #region Display
        /// <summary>
        /// Fills every control from the unit.
        /// </summary>
        private void ShowUnit()
        {
            bool communicating = unit.COMStatus == UUTComStatus.CommunicationOK;
            CmdAlarmIdent id = unit.AlarmID;

            // Identification, "?" without communication as in the printed report.
            labelFirmwareValue.Text = communicating ? id.VersionNumber : "?";
            labelSerialNumberValue.Text = communicating ? id.DeviceID.ToString( "X" ) : "?";
            labelModelValue.Text = communicating ? ST630ModelDisctionary.GetModel( id.Model ) : "?";
            communicationError.Visible = !communicating;

            // The unit's flags and the EEPROM status, each as its translated name and value.
            string flags = "";
            string[] names = { "Calibrated", "Faulty", "OnBase", "BatteryFault", "ACFailed", "RMBatteryFault" };
            bool[] values = communicating ?
                new bool[] { id.Calibarted, id.Faulty, id.OnBase, id.BatteryFault, id.ACFailed, id.RMBatteryFault } : null;
            for ( int i = 0; i < names.Length; i++ )
            {
                string value = communicating ? ResourceHandler.GetTranslatedString( values[i] ? "Yes" : "No" ) : "?";
                flags += ResourceHandler.GetTranslatedString( names[i] ) + ": " + value + "\r\n";
            }
            flags += ResourceHandler.GetTranslatedString( "EEPROM" ) + ": " +
                     ResourceHandler.GetTranslatedString( unit.EEPROM.Status.ToString() );
            labelFlagsValue.Text = flags;

            // Current faults.
            stateDegradedChamber.State = FaultState( communicating, unit.DegradedChamberFault );
            stateCorruptedCalibartion.State = FaultState( communicating, unit.CorruptedCalibartionFault );
            stateLowBattery.State = FaultState( communicating, unit.LowBatteryFault );
            stateHighImpedanceBattery.State = FaultState( communicating, unit.HighImpedanceBatteryFault );
            stateTemperatureDiode.State = FaultState( communicating, unit.TemperatureDiodeFault );
            stateThermoptek.State = FaultState( communicating, unit.ThermoptekFault );
            stateRadioModule.State = FaultState( communicating, unit.RadioModuleFault );
            stateRedioModuleBattery.State = FaultState( communicating, unit.RedioModuleBatteryFault );
            stateMicrocontroller.State = FaultState( communicating, unit.MicrocontrollerFault );

            // Meters.
            if ( communicating )
            {
                reflectionTreshold.Value = unit.ReflectionThreshold;
                thermoptekVoltage.Value = unit.Thermoptek;
                IRCurrent.Value = unit.IRCurrent;
                smokeThreshold.Value = unit.SmokeThreshold;
                batteryVoltage.Value = unit.BatteryVoltage;
                smokeLevel.Value = unit.SmokeLevel;
            }
            else
            {
                reflectionTreshold.Reset();
                thermoptekVoltage.Reset();
                IRCurrent.Reset();
                smokeThreshold.Reset();
                batteryVoltage.Reset();
                smokeLevel.Reset();
            }

            ShowEepromHistory();
        }

        /// <summary>
        /// The alarm and fault history, activations, self-tests and counters, when the EEPROM was
        /// acquired; otherwise these stay empty.
        /// </summary>
        private void ShowEepromHistory()
        {
            dataGridViewAlarms.Rows.Clear();
            dataGridViewFaults.Rows.Clear();
            listBoxActivations.Items.Clear();
            listBoxSelfTests.Items.Clear();
            labelSelfTestCountValue.Text = "";
            labelHoursSinceManufactureValue.Text = "";
            labelEstimatedProductionDateValue.Text = "";
            labelProductionDateValue.Text = "";
            if ( unit.EEPROM.Status != EepromStatus.Acquired )
            {
                return;
            }

            ST630EepromMap eeprom = new ST630EepromMap( unit.EEPROM );
            foreach ( ST630EepromALarm alarm in eeprom.Alarms() )
            {
                dataGridViewAlarms.Rows.Add( alarm.ToStringList( unit ).ToArray() );
            }
            foreach ( ST630EepromFault fault in eeprom.Faults() )
            {
                dataGridViewFaults.Rows.Add( fault.ToStringList( unit ).ToArray() );
            }
            foreach ( TimeEvent activation in eeprom.LastFiveActivationsLog() )
            {
                listBoxActivations.Items.Add( activation.ToStringList( unit )[0] );
            }
            foreach ( TimeEvent selfTest in eeprom.LastFiveSelfTests() )
            {
                listBoxSelfTests.Items.Add( selfTest.ToStringList( unit )[0] );
            }

            // Computed as the printed report computes them.
            labelSelfTestCountValue.Text = eeprom.SelfTestCounter.ToString();
            labelHoursSinceManufactureValue.Text = eeprom.HoursSinceProduction.ToString();
            labelEstimatedProductionDateValue.Text = DateTime.Now.AddHours( -eeprom.HoursSinceProduction ).ToLongDateString();
            labelProductionDateValue.Text = eeprom.ProductionTime.HasValue ?
                eeprom.ProductionTime.Value.ToLongDateString() : ResourceHandler.GetTranslatedString( "Unknown" );
        }

        private static StateIndicatorValue FaultState( bool communicating, bool fault )
        {
            if ( !communicating )
            {
                return StateIndicatorValue.NotChecked;
            }
            return fault ? StateIndicatorValue.Fault : StateIndicatorValue.OK;
        }
        #endregion Display
    }
}
