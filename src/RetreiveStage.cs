using WiSafe2;
using System.Diagnostics;
using System.Threading;

namespace ST630
{
    /// <summary>
    /// Stage used in different data read from devices connection proccess.
    /// </summary>
    class RetreiveStage
    {
        /// <summary>
        /// Command used to enter this stage. Used for identification.
        /// </summary>
        private Cmd entry_command;
        /// <summary>
        /// Command to exit the stage. Used to filter all messages. 
        /// </summary>
        private Cmd exit_command;
        /// <summary>
        /// Number of retries before failing the stage.
        /// </summary>
        private int retry_count;
        /// <summary>
        /// The timeout duration of a try.
        /// </summary>
        private int stage_timeout;
        /// <summary>
        /// Set to true when the exit command is received.
        /// </summary>
        private bool compleated;
        /// <summary>
        /// Stopwatch to limit the timeout duration.
        /// </summary>
        private Stopwatch sw;

        /// <summary>
        /// The constructor for the RetreiveStage class. Fills agruments and creates stopwatch.
        /// </summary>
        /// <param name="entry_cmd">The command used to enter the stage.</param>
        /// <param name="exit_cmd">The command used to exit the stage.</param>
        /// <param name="timeout">The time for a single attemt for procceeding.</param>
        /// <param name="retry_count">Number of retries for execution.</param>
        public RetreiveStage(Cmd entry_cmd, Cmd exit_cmd, int timeout, int retry_count = 1)
        {
            entry_command = entry_cmd;
            exit_command = exit_cmd;
            stage_timeout = timeout;
            compleated = false;
            this.retry_count = retry_count;
            sw = new Stopwatch();

        }


        /// <summary>
        /// Event handler for message receiving - Checks if the message is the exit message and signals for success.
        /// </summary>
        /// <param name="sender">The sending element - should be command.</param>
        /// <param name="e">Event parameters.</param>
        public void CommandReceivedHandler(object sender, System.EventArgs e)
        {
            // The sender must be a Cmd. Anything else gives null and throws on the next line.
            Cmd cmd = sender as Cmd;
            // Only the command ID is matched. The received command replaces the template, so
            // Response returns the reply with its data.
            if (cmd.CommandID == exit_command.CommandID)
            {
                compleated = true;
                exit_command = cmd;
            }
        }
        /// <summary>
        /// Executes the retreivement stage.
        /// </summary>
        /// <param name="handler">Pointer of the virutall ST630 messenger.</param>
        /// <returns></returns>
        public bool ExecuteStage(CommandHandler handler)
        {
            // retry_count is the total number of attempts. The default 1 means a single send, and
            // 0 sends nothing and returns false.
            int rcount = retry_count;
            /**
             * Subscribes the event handler for command received. 
             * The handler is responcible for signals if the stage is compleated.
             */
            handler.CommandReceivedEvent += new CommandReceived(this.CommandReceivedHandler);

            /**
             * Loops for certain number of times, untill stage is compleate.
             * Uses the retreivement handler to send the command.
             * Uses a stopwatch to wait for certain time for the retreive stage is compleated.
             */ 
            try
            {
                while (rcount > 0 && compleated == false)
                {
                    // Every attempt clears the buffer and resends the entry command.
                    handler.ClearBuffer();
                    handler.Send(entry_command);
                    sw.Restart();
                    // This polls every millisecond. The worst case is about retry_count times the
                    // timeout, e.g. 3 × 500 ms = 1.5 s.
                    while (sw.ElapsedMilliseconds < stage_timeout && compleated == false)
                    {
                        Thread.Sleep(1);
                    }
                    sw.Stop();
                    rcount--;
                }
            }
            finally
            {
                /**
                 * Unscuscibes the handler, reported as memory leak, also when sending throws.
                 */
                handler.CommandReceivedEvent -= new CommandReceived(this.CommandReceivedHandler);
            }
            // compleated is never reset, so calling ExecuteStage again after a success returns
            // true without sending.
            return compleated;
        }

        /// <summary>
        /// Property for accessing the response command (Used when unit returns response)
        /// </summary>
        public Cmd Response
        {
            // Before completion this is the exit command passed to the constructor.
            get { return exit_command; }
        }
    }
}
